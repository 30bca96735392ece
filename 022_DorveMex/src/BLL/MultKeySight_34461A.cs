/*
 * Drives the meter over a raw TCP socket by writing text commands and polling for text replies.
 * Connect opens the socket. Config picks DC voltage or DC current measurement from the calibration
 * type and settings. The reading thread then calls GetMultValue over and over; it sends READ?
 * through SendRecv and parses the reply into _dActualMultValue. Every write goes through Send,
 * which spaces writes by SendIntervalTime using _lastSendTime, and Send returns false until
 * Connect has succeeded.
 */
using Common.Cail;
using Calculate = Common.Cail.Calculate;
using System;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;

namespace DorveMex.BLL
{
public class MultKeySight_34461A : MultimeterImp
{
    private string _ip = string.Empty;
    /// <summary>
    /// TCP port used on every Connect attempt; the host comes from the box passed to Connect.
    /// </summary>
    private int _port = 5025;
    private TcpClient _tcpClient;
    /// <summary>
    /// Minimum spacing in milliseconds between writes, enforced by Send; at its default of 0, Send
    /// never sleeps.
    /// </summary>
    private int _senIntervalTime;
    /// <summary>
    /// Set by Connect and after each write; Send measures elapsed time from it.
    /// </summary>
    private DateTime _lastSendTime = DateTime.MinValue;
    /// <summary>
    /// Query sent for each reading; the trailing newline ends the command.
    /// </summary>
    private const string ReadCmd = "READ?\n";
    private const int ComparisonAttempts = 6; //连接万用表的最大尝试次数
    private string _id = string.Empty;
    private string _serialNumber = string.Empty;

    private string _assetNumber = string.Empty;


    /// <summary>
    /// Serializes SendRecv, so one caller's drain, write and reply poll finish before another
    /// caller's start.
    /// </summary>
    private readonly object _writeLock = new Object();

    public MultKeySight_34461A(CaliSystemConfig configCali , CaliFunction caliFunction, Common.ITipLog logInfo = null) : base(configCali , caliFunction , logInfo)
    {
    }

    /// <summary>
    /// Chooses the measurement mode. DV calibrations read DC voltage on a range sized from the
    /// channel box's largest voltage range. Otherwise IsGetDCI selects DC current on the box's
    /// current range for nRangeIndex. When IsGetDCI is false, the meter reads DC voltage on a range
    /// derived from that current range and the split-flow value GetSplitFlow returns for the tool
    /// box, meter box and tool range.
    /// </summary>
    public override void Config(CaliChannel caliChl, CailBox toolBox , CailBox multiBox , int nRangeIndex, Byte byCaliType ,int nToolRangeIndex)
    {
        CailEnum.MeterVolRange mcr;
        CailEnum.MeterCurrRange meterCurrRange;
        if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.DV)
        {
            mcr = GetAppropMeterVoltRange(Calculate.BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box));
            CaliDVConfig(mcr, _configCali.DVPrecision);
        }
        else
        {
            if (_configCali.IsGetDCI)
            {
                meterCurrRange = GetAppropMeterCurRange(Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex));
                CaliDCConfig(meterCurrRange, _configCali.DVPrecision , true);
            }
            else
            {

                double dRange = Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
                double dNumberOfSplitFlow = this.GetSplitFlow(toolBox, multiBox, nToolRangeIndex, caliChl.ChlID);
                mcr = GetAppropMeterVoltRange(dRange, dNumberOfSplitFlow);
                CaliDVConfig(mcr, _configCali.DVPrecision);

            }

        }
    }

    /// <summary>
    /// Same mode choice without tool boxes. For non-DV types a caller-supplied split-flow value is
    /// checked first. Next, auto-calibration mode with MultReadShuntVolt reads voltage sized from
    /// DicNoToolImpedance for this range; the dictionary must contain nRangeIndex or the lookup
    /// throws. Only otherwise does the meter measure DC current.
    /// </summary>
    public override void Config(CaliChannel caliChl, int nRangeIndex, Byte byCaliType , bool IsSplitflow = false , double dSplitFlow = 0)
    {
        CailEnum.MeterVolRange mcr;
        CailEnum.MeterCurrRange meterCurrRange;
        if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.DV)
        {
            mcr = GetAppropMeterVoltRange(Calculate.BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box));
            CaliDVConfig(mcr, _configCali.DVPrecision);
        }
        else
        {
            if (IsSplitflow)
            {
                double dRange = Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
                mcr = GetAppropMeterVoltRange(dRange, dSplitFlow);
                CaliDVConfig(mcr, _configCali.DVPrecision);
            }
            else
            {
                if (_configCali.autoCaliMode == Common.Cail.NwCaliEnum.AutoCaliMode.AUTO_CALIBRATION_MODE && _configCali.MultReadShuntVolt == true)
                {
                    double dRange = Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
                    double dShuntImp = _configCali.DicNoToolImpedance[nRangeIndex];
                    mcr = GetAppropMeterVoltRange(dRange, dShuntImp);
                    CaliDVConfig(mcr, _configCali.DVPrecision);
                }
                else
                {
                    meterCurrRange = GetAppropMeterCurRange(Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex));
                    CaliDCConfig(meterCurrRange, _configCali.DVPrecision , true);
                }
            }

        }
    }


    /// <summary>
    /// 校准DV时，设置多功表为直流电压测量，NPLC
    /// </summary>
    /// <param name="mvr"></param>
    /// <param name="mp"></param>
    public void CaliDVConfig(CailEnum.MeterVolRange mvr, CailEnum.MeterPrecision mp)
    {
        string cmdString;
        // Two separate writes, each subject to Send's spacing; NPLC is sent after CONF so it
        // applies to the function just selected.
        string buff = "CONF:VOLT:DC " + "\n";
        Send(Encoding.Default.GetBytes(buff));

        cmdString = string.Format("VOLT:DC:NPLC {0}\n", CailEnum.GetValue(mp));
        Send(Encoding.Default.GetBytes(cmdString));
    }


    /// <summary>
    /// 校准DI时，设置多功表测量范围，NPLC
    /// </summary>
    /// <param name="mcr"></param>
    /// <param name="mp"></param>
    void CaliDCConfig(CailEnum.MeterCurrRange mcr, CailEnum.MeterPrecision mp , bool IsChangeRange = false)
    {
        string cmdString;

        // Without IsChangeRange only the function is selected; with it, the range value from mcr
        // is appended to CONF:CURR:DC. Both Config overloads pass true.
        if (!IsChangeRange)
        {
            string buff = "CONF:CURR:DC " + "\n";
            Send(Encoding.Default.GetBytes(buff));
        }
        else
        {
            string buff = string.Format("CONF:CURR:DC {0}\n" , CailEnum.GetValue(mcr));
            Send(Encoding.Default.GetBytes(buff));
        }

        cmdString = string.Format("CURR:DC:NPLC {0}\n", CailEnum.GetValue(mp));
        Send(Encoding.Default.GetBytes(cmdString));
    }

    /// <summary>
    /// Runs until aborted. Each pass blocks in GetMultValue for up to the read timeout and then
    /// overwrites _dActualMultValue, so a failed or overloaded read stores 0. An abort ends the
    /// loop quietly; any other exception is logged and also ends the thread.
    /// </summary>
    protected override void GetMultValueThread()
    {
        try
        {
            while (true)
            {
                double dMultValue = 0;
                GetMultValue(out dMultValue);
                _dActualMultValue = dMultValue;
            }
        }
        catch (ThreadAbortException )
        {
        }
        catch (Exception ex)
        {
            Common.LogNC.LogErr("DireConnMutl GetMultValueThread Exception:" + ex.ToString());
        }
    }


    public string Ip { get { return _ip; } }

    public int Port { get { return _port; } }

    public int SendIntervalTime
    {
        get { return _senIntervalTime; }
        set { _senIntervalTime = value; }
    }

    public MultimeterEnum.MeterTypes MeterType { get { return MultimeterEnum.MeterTypes.KeySight_34461A; } }

    /// <summary>
    /// TcpClient.Connected reflects the last socket operation, so a dropped link can still read
    /// true until a write or read fails.
    /// </summary>
    public bool IsConnected
    {
        get
        {
            if (_tcpClient != null && _tcpClient.Connected)
            {
                return true;
            }
            return false;
        }
    }


    public string SerialNumber
    {
        get { return _serialNumber; }
        set { _serialNumber = value; }
    }

    public bool HasAssetNumber
    {
        get
        {
            if (string.IsNullOrWhiteSpace(_serialNumber))
            {
                return false;
            }
            return true;
        }
    }



    public string AssetNumber
    {
        get { return _assetNumber; }
        set { _assetNumber = value; }
    }

    /// <summary>
    /// Returns at once when already connected. Otherwise it creates a fresh TcpClient to
    /// multiBox.conMultIP up to ComparisonAttempts times, 50 ms apart; six failures log six tips
    /// and return false.
    /// </summary>
    public override bool Connect(CailBox multiBox)
    {
        try
        {
            if (IsConnected)
            {
                return true;
            }
            int nTryCount = 0;
            while (nTryCount < ComparisonAttempts)
            {
                try
                {
                    _tcpClient = new TcpClient(multiBox.conMultIP , _port);
                    // Starts the spacing clock, so the first command after connecting also waits
                    // out SendIntervalTime.
                    _lastSendTime = DateTime.Now;
                    break;
                }
                catch (SocketException ex)
                {
                    _logInfo.SendTip(Common.Log.Leaver.ForeServer , "MultKeySight_34461A::Connect SocketException:" + ex.Message);
                    nTryCount++;
                    if (nTryCount >= ComparisonAttempts)
                    {
                        return false;
                    }
                    else
                    {
                        Thread.Sleep(50);
                    }
                }
            }
            // Reports the socket state after the loop rather than assuming the connection
            // succeeded.
            return IsConnected;
        }
        catch (Exception ex)
        {
            _logInfo.SendTip(Common.Log.Leaver.ForeServer, "MultKeySight_34461A::Connect Exception:" + ex.Message);
            return false;
        }
    }

    protected bool Send(byte[] data)
    {
        try
        {
            if (data == null || data.Length == 0)
            {
                return false;
            }
            if (!IsConnected)
            {
                return false;
            }
            // Wait calculation: with SendIntervalTime 100 and the last write 30 ms ago, the wait
            // is 100 - 30 = 70 ms; with an interval of 0, nothing sleeps.
            int nWaitTimes = _senIntervalTime;
            double dIntervalMilSeconds = (DateTime.Now - _lastSendTime).TotalMilliseconds;
            if (dIntervalMilSeconds > 0 && dIntervalMilSeconds < _senIntervalTime)
            {
                nWaitTimes = (int)(_senIntervalTime - dIntervalMilSeconds);
            }
            if (nWaitTimes > 0)
            {
                Thread.Sleep(nWaitTimes);
            }
            if (_tcpClient != null)
            {
                _tcpClient.GetStream().Write(data, 0, data.Length);
            }
            // Recorded after the write, so the next call's spacing is measured from when this
            // command actually went out.
            _lastSendTime = DateTime.Now;
            return true;
        }
        catch (ThreadAbortException )
        {
            return true;
        }
        catch (Exception ex)
        {
            Common.LogNC.LogErr(string.Format("向万用表{0}发送数据异常:{1}", _id, ex.ToString()));
            return false;
        }
    }

    /// <summary>
    /// Non-blocking: returns null when no bytes are buffered. Otherwise it reads the bytes
    /// Available reported at that moment, so a reply still arriving can be split across calls.
    /// </summary>
    protected byte[] Receive()
    {
        try
        {
            if (_tcpClient == null || _tcpClient?.Available == 0)
            {
                return null;
            }
            byte[] buff = new byte[_tcpClient.Available];
            _tcpClient.GetStream().Read(buff, 0, _tcpClient.Available);
            return buff;
        }
        catch (ThreadAbortException )
        {
            return null;
        }
        catch (Exception ex)
        {
            Common.LogNC.LogErr(string.Format("从万用表{0}接收数据异常:{1}", _id, ex.ToString()));
            return null;
        }
    }

    protected byte[] SendRecv(byte[] sendData , int nReceiveTimeOut)
    {
        try
        {
            lock (_writeLock )
            {
                // Discards stale bytes first, such as a late reply to an earlier timed-out query,
                // so they are not taken as this command's answer.
                Receive();
                if (Send(sendData))
                {
                    DateTime dtNow = DateTime.Now;
                    // Polls every 10 ms and returns the first non-empty chunk; after
                    // nReceiveTimeOut ms with nothing received, it falls through and returns null.
                    while (true)
                    {
                        byte[] recvData = Receive();
                        if (recvData != null && recvData.Length != 0)
                        {
                            return recvData;
                        }
                        else
                        {
                            if ((DateTime.Now - dtNow).TotalMilliseconds > nReceiveTimeOut)
                            {
                                break;
                            }
                            Thread.Sleep(10);
                        }
                    }
                }
                return null;
            }
        }
        catch (ThreadAbortException )
        {
            return null;
        }
        catch (Exception ex)
        {
            Common.LogNC.LogErr(string.Format("向万用表{0}发送数据异常:{1}", _id, ex.ToString()));
            return null;
        }
    }

    /// <summary>
    /// Sends READ? and parses the reply as a double after trimming the newline; dMultValue stays 0
    /// on timeout, overload or error. The timeout always uses the NPLC 10 wait time for this meter
    /// type, whatever precision Config set.
    /// </summary>
    public bool GetMultValue(out double dMultValue)
    {
        dMultValue = 0;
        try
        {
            int nReceiveTimeOut = MultimeterEnum.GetWaitTime(MultimeterEnum.NplcTypes.NPLC_10 , MultimeterEnum.MeterTypes.KeySight_34461A);
            byte[] buff = SendRecv(Encoding.Default.GetBytes(ReadCmd), nReceiveTimeOut);
            if (buff != null && buff.Length != 0)
            {
                string strMultValue = Encoding.Default.GetString(buff);
                // This exact reply marks an overload: it is logged, dMultValue stays 0 and the
                // method still returns true.
                if (strMultValue != "+9.90000000E+37\n")
                {
                    strMultValue = strMultValue.Trim();
                    dMultValue = double.Parse(strMultValue);
                }
                else
                {
                    Common.LogNC.LogHit(string.Format("万用表值过载Overload:{0};", strMultValue));
                }
                return true;
            }
            return false;
        }
        catch (ThreadAbortException )
        {
            return true;
        }
        catch (Exception ex)
        {
            Common.LogNC.LogErr(ex.ToString());
            return false;
        }
    }

    /// <summary>
    /// Stops the base measurement only; the socket stays open, so a later Connect returns
    /// immediately.
    /// </summary>
    public override void Stop()
    {
        try
        {
            StopMeasurement();
        }
        catch (Exception ex)
        {
            Common.LogNC.LogErr(ex.ToString());
        }
    }
}
}
