/*
 * Talks to a current meter over TCP. It connects to the configured address and port, encodes
 * fixed-format command frames, and reads back replies, decoding current readings into a shared
 * field. Every command goes through SendRecv, which holds a lock, drains stale bytes, writes the
 * frame through the pacing in Send, then polls Receive until a reply arrives or a timeout expires.
 * Send refuses while unconnected, so Connect must succeed before commands have any effect. Config
 * sets DC mode, range, sample rate and display in that order. StartMeasurement runs a background
 * loop that keeps requesting readings, so GetAmmeterValue returns the latest decoded value until
 * StopMeasurement aborts the loop and zeroes it.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using Common;
using Common.Cail;
using Common.Resource;
using static Common.Unit;
using Common.Cail.Calculate;

namespace DorveMex.BLL
{
    public class AmperMeterTCPHelper
    {
        /// <summary>
        /// Serialises whole request-reply exchanges in SendRecv, so the polling thread and
        /// configuration calls from other threads do not interleave frames or read each other's
        /// replies.
        /// </summary>
        private readonly object _writeLock = new object();
        private TcpClient _tcpClient = null;
        /// <summary>
        /// Minimum gap in milliseconds between two writes; zero, the default, turns pacing off in
        /// Send.
        /// </summary>
        private int _senIntervalTime;
        /// <summary>
        /// Time of the last write or connection, from which Send measures how long to wait.
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        string _serialPort = string.Empty;
        string _baudRate = string.Empty;
        // 默认的电流表量程
        public DLB_1000D_CurrRange[] defDLBCurrRange { get; } =
        {
            DLB_1000D_CurrRange.MCR_10A,
            DLB_1000D_CurrRange.MCR_100A,
            DLB_1000D_CurrRange.MCR_1000A,
        };
        
        /// <summary>
        /// Number of socket connection attempts Connect makes before it gives up.
        /// </summary>
        private const int ComparisonAttempts = 6;

        CaliSystemConfig _configCali = null;

        /// <summary>
        /// Only stores the configuration, whose meter IP address and port Connect reads later;
        /// nothing is opened here.
        /// </summary>
        public AmperMeterTCPHelper(CaliSystemConfig configCali)
        {
            _configCali = configCali;
        }

        /// <summary>
        /// 获取或设置发送数据间隔时间，单位毫秒
        /// </summary>
        public int SendIntervalTime { get => _senIntervalTime; set => _senIntervalTime = value; }

        // 电流表获取值线程
        Thread _threadGetAmmeterValue;
        // 电流
        byte _currSign;
        /// <summary>
        /// dCurrent, together with _currSign and _currUnit, holds the parts of the last decoded
        /// reply. _dActualCurrValue holds the scaled result that GetAmmeterValue returns; SendRecv
        /// writes it, and StartMeasurement and StopMeasurement reset it to zero.
        /// </summary>
        double dCurrent;
        byte _currUnit;
        double _dActualCurrValue;
        
        /// <summary>
        /// 是否已连接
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

        /// <summary>
        /// 连接电流表
        /// </summary>
        /// <returns>true:成功 false:失败</returns>
        public bool Connect()
        {
            try
            {
                // 如果已经连接，则直接返回
                if (IsConnected)
                {
                    return true;
                }
                
                // 如果重试连接次数小于ComparisonAttempts，则重试连接
                for (int I = 0; I < ComparisonAttempts; )
                {
                    try
                    {
                        // 使用TCP连接
                        _tcpClient = new TcpClient(_configCali.IPAddr_DLB, _configCali.IPPort_DLB);
                        // Marks the connection time so the first command waits out about one send
                        // interval.
                        _lastSendTime = DateTime.Now;

                        // The read command goes through SendRecv, which decodes the reply into
                        // _dActualCurrValue; after the short pause that value is checked, and no
                        // reply or a reading of exactly 0 returns false.
                        ConfigReadCurrCmd();
                        Thread.Sleep(20);
                        // 测试读取电流值
                        if(GetAmmeterValue() !=0)
                        {
                            LogNC.LogHit(Resource.ConnectAmeterSuccessed);
                            return true;
                        }
                        else
                        {
                            LogNC.LogErr("电流表获取值异常");
                            return false;
                        }
                    }
                    catch (SocketException ex)
                    {
                        LogNC.LogErr("AmperMeterTCPHelper::Connect SocketException:" + ex.Message);
                        ++I;
                        if ((I >= ComparisonAttempts))
                        {
                            return false;
                        }
                        Thread.Sleep(50);
                    }
                }
                return IsConnected;
            }
            catch (Exception ex)
            {
                LogNC.LogErr("AmperMeterTCPHelper::Connect Exception:" + ex.Message);
                return false;
            }            
        }
        /// <summary>
        /// 发送数据到电流表
        /// </summary>
        /// <param name="data"></param>
        /// <returns>true:成功 false:失败</returns>
        protected bool Send(byte[] data)
        {
            try
            {
                if (data == null || data.Length == 0)
                {
                    return false;
                }

                // 判断是否已连接
                if (!IsConnected) { return false; }

                // 控制向电流表发送数据的时间间隔
                int t = _senIntervalTime;
                // Sleeps only the remainder if the last write was less than one interval ago,
                // otherwise the full interval. With an interval of 100 ms, a write 30 ms ago gives
                // a 70 ms sleep and a write 500 ms ago gives 100 ms.
                double nSpan = (DateTime.Now - _lastSendTime).TotalMilliseconds;
                if (nSpan > 0 && nSpan < _senIntervalTime)
                {
                    t = (int)(_senIntervalTime - nSpan);
                }
                if(t > 0)
                {
                    Thread.Sleep(t);
                }
                
                if(_tcpClient != null) {
                    _tcpClient.GetStream().Write(data, 0, data.Length);
                }
                
                _lastSendTime = DateTime.Now;
                
                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // An abort of the polling thread during the sleep or the write returns true and
                // logs nothing.
                return true;
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("向电流表发送数据异常:{0}", ex.ToString()));
                return false;
            }

        }


        /// <summary>
        /// Returns the bytes waiting right now, or null when nothing has arrived, there is no
        /// client, or the read fails. It does not wait for more data, so one call may return part
        /// of a reply or several replies joined together.
        /// </summary>
        protected byte[] Receive()
        {
            try
            {
                if (_tcpClient == null || _tcpClient?.Available == 0)
                {
                    return null;
                }
                byte[] buffer = new byte[_tcpClient.Available];
                _tcpClient.GetStream().Read(buffer, 0, _tcpClient.Available);
                return buffer;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("从电流表接收数据异常:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Sends one frame and returns the first nonempty chunk received within nReceiveTimeOut ms,
        /// or null on send failure, timeout or exception. A chunk of at least 16 bytes with 0xA2 at
        /// index 3 is also decoded into _dActualCurrValue, which is how readings reach
        /// GetAmmeterValue.
        /// </summary>
        protected byte[] SendRecv(List<byte> listData, int nReceiveTimeOut = 2000)
        {
            try
            {
                lock (_writeLock)
                {
                    // 发送命令之前擦除可能存在的旧数据
                    byte[] data = listData.ToArray(); ;
                    // Drains and discards bytes left from earlier exchanges so the reply read
                    // below belongs to this command.
                    Receive();
                    if (Send(data))
                    {
                        DateTime dtStart = DateTime.Now;
                        while (true)
                        {
                            byte[] dataRes = Receive();
                            if (dataRes != null && dataRes.Length != 0)
                            {                                
                                if (dataRes.Length >= 16 && dataRes[3] == 0xA2)
                                {
                                    // 电流值                                                                      
                                    _dActualCurrValue = DecodeReadCurrRes(dataRes);
                                }
                                return dataRes;
                            }

                            if ((DateTime.Now - dtStart).TotalMilliseconds > nReceiveTimeOut)
                            {
                                break;
                            }

                            // Polls every 10 ms, so the default 2000 ms timeout allows about 200
                            // polls before giving up.
                            Thread.Sleep(10);
                        }
                    }
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("向电流表发送数据异常:{0}", ex.ToString()));
                return null;
            }
        }
        
        /// <summary>
        /// Only stops the polling thread; the TCP client stays open.
        /// </summary>
        public void Stop() 
        {
            StopMeasurement(); 
        }
        
        /// <summary>
        /// Applies settings in a fixed order: DC mode, the channel's range, sample rate 1 and
        /// display 2, with a 20 ms pause after each. Each step blocks in SendRecv until a reply or
        /// its 2000 ms timeout.
        /// </summary>
        public void Config(CaliChannel caliChl, int nRangeIndex)
        {
            ConfigDCOrACMode(true);
            Thread.Sleep(20);
            ConfigCurrRange(caliChl, nRangeIndex);
            Thread.Sleep(20);
            ConfigSampleRate(1);
            Thread.Sleep(20);
            ConfigDisplay(2);
            Thread.Sleep(20);
        }
        // 配置AC/DC Mode
        public void ConfigDCOrACMode(bool IsDCMode)
        {
            // 编码
            List<byte> data = new List<byte>();
            byte cmd = 0xa4;
            // true sends value 1, false sends value 0.
            byte value = IsDCMode == true ? (byte)1 : (byte)0;
            EncodeSetCmd(data, cmd, value);
            // 发送
            var res = SendRecv(data, 2000);
        }
        //  配置连续读电流
        public void ConfigReadCurrCmd()
        {
            // 编码
            List<byte> data = new List<byte>();
            // The same command serves as the polling request, and its reply carries 0xA2 at index
            // 3, which SendRecv recognises as a reading.
            byte cmd = 0xa2;
            byte value = 0;
            EncodeSetCmd(data, cmd, value);
            // 发送
            var res = SendRecv(data, 2000);
        }
        // 配置采样率
        public void ConfigSampleRate(byte rate)
        {
            // 编码
            List<byte> data = new List<byte>();
            byte cmd = 0xa6;
            EncodeSetCmd(data, cmd, rate);
            // 发送
            var res = SendRecv(data, 2000);
        }
        // 配置电流显示分辨率
        public void ConfigDisplay(byte rate)
        {
            // 编码
            List<byte> data = new List<byte>();
            byte cmd = 0xa7;
            EncodeSetCmd(data, cmd, rate);
            // 发送
            var res = SendRecv(data, 2000);
        }
        // 设置量程
        public void ConfigCurrRange(CaliChannel caliChl, int nRangeIndex)
        {
            // 通道对应的量程值（配置值）
            double rangeVal = BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
            // 电流表量程
            var appropectMeterCurRange = GetAppropMeterCurRange(rangeVal);
            // For example, a channel range that converts to 3 selects MCR_10A and sends range byte
            // 0x00, while 50 selects MCR_100A and byte 0x01.
            byte cmdRangeVal = GetCurrRangeCmd(appropectMeterCurRange);
            // 编码
            List<byte> data = new List<byte>();
            byte cmd = 0xa5;
            EncodeSetCmd(data, cmd, cmdRangeVal);
            // 发送
            var res = SendRecv(data, 2000);
        }
        /// <summary>
        /// Ordinals 0 to 2 follow the order of defDLBCurrRange and equal the range bytes
        /// GetCurrRangeCmd returns.
        /// </summary>
        public enum DLB_1000D_CurrRange    // 量程选择
        {
            MCR_10A = 0,
            MCR_100A,
            MCR_1000A,
        }
        // 获取指定电流表对应的值
        public double GetCurrRangeValue(DLB_1000D_CurrRange t)
        {
            // Full-scale value of each range: 10, 100 or 1000. A value outside the enum falls to
            // default and yields 1.
            double v = 1;
            switch (t)
            {
                case (DLB_1000D_CurrRange.MCR_10A):
                    v = 10;
                    break;
                case AmperMeterTCPHelper.DLB_1000D_CurrRange.MCR_100A:
                    v = 100;
                    break;
                case AmperMeterTCPHelper.DLB_1000D_CurrRange.MCR_1000A:
                    v = 1000;
                    break;
                default:
                    break;
            }
            return v;
        }
        /// <summary>
        /// 获取对应量程的电流表指令
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public byte GetCurrRangeCmd(DLB_1000D_CurrRange t)
        {
            // An undefined range value yields 0x00, the same byte as MCR_10A.
            byte v = 0;
            switch (t)
            {
                case (DLB_1000D_CurrRange.MCR_10A):
                    v = 0x00;
                    break;
                case AmperMeterTCPHelper.DLB_1000D_CurrRange.MCR_100A:
                    v = 0x01;
                    break;
                case AmperMeterTCPHelper.DLB_1000D_CurrRange.MCR_1000A:
                    v = 0x02;
                    break;
            }
            return v;
        }
        /// <summary>
        /// 获取配置值所对应的电流表量程  3A通道电流设为3A,电流表设为10A
        /// </summary>
        /// <param name="nCurrRangeValue">配置值</param>
        /// <returns></returns>
        protected DLB_1000D_CurrRange GetAppropMeterCurRange(double nCurrRangeValue)
        {
            // The value is converted with SystemUnit.ToDisplayValue in UnitIndex.A. The first
            // range in defDLBCurrRange, ordered smallest first, whose full scale is at least that
            // value is chosen. A value above 1000 matches none and keeps MCR_10A.
            double dRangeValue = SystemUnit.ToDisplayValue(nCurrRangeValue, UnitIndex.A);
            DLB_1000D_CurrRange r = DLB_1000D_CurrRange.MCR_10A;
            foreach (DLB_1000D_CurrRange t in defDLBCurrRange)
            {
                if (dRangeValue <= GetCurrRangeValue(t))
                {
                    r = t;
                    break;
                }
            }
            return r;
        }
        // 编码值
        private void EncodeSetCmd(List<byte> data, byte cmd, byte value)
        {
            // Frame order: 0xAA, 0xAB, length 0x05, command, value, three zero bytes, checksum,
            // 0x55.
            byte head1 = 0xAA;
            byte head2 = 0xAB;
            EncodeDecodeBase.EncodeValue(data, head1);
            EncodeDecodeBase.EncodeValue(data, head2);

            byte dataLen = 0x05;
            EncodeDecodeBase.EncodeValue(data, dataLen);
            EncodeDecodeBase.EncodeValue(data, cmd);
            EncodeDecodeBase.EncodeValue(data, value);
            byte reserved = 0;
            for (int I = 0; I < 3; ++I)
            {
                EncodeDecodeBase.EncodeValue(data, reserved);
            }
            // Checksum is the low byte of length + command + value. Range command 0xA5 with value
            // 0x02 gives 0x05 + 0xA5 + 0x02 = 0xAC; sample-rate command 0xA6 with value 255 gives
            // 426, truncated to 0xAA.
            byte sum = (byte)(dataLen + cmd + value);
            EncodeDecodeBase.EncodeValue(data, sum);
            byte end = 0x55;
            EncodeDecodeBase.EncodeValue(data, end);

        }

        // 开始测试，检查电流表，如果有误，发出告警
        // 在任务开始之前调用
        public void StartMeasurement()
        {
            // Clears the last reading so GetAmmeterValue reports 0 until the polling loop gets a
            // fresh reply.
            _dActualCurrValue = 0;
            // A second call while the thread is alive starts no new thread.
            if (_threadGetAmmeterValue == null || !_threadGetAmmeterValue.IsAlive)
            {
                _threadGetAmmeterValue = new Thread(GetAmmeterValueThread);
                // Background thread, so it does not keep the process running at exit.
                _threadGetAmmeterValue.IsBackground = true;
                _threadGetAmmeterValue.Start();
            }
        }
        // 停止测试
        public void StopMeasurement()
        {
            if (_threadGetAmmeterValue != null && _threadGetAmmeterValue.IsAlive)
            {
                // Abort raises ThreadAbortException inside the polling loop, where the catch
                // blocks in Send, SendRecv and GetAmmeterValueThread absorb it.
                _threadGetAmmeterValue?.Abort();
                _threadGetAmmeterValue = null;
            }
            _dActualCurrValue = 0;
        }
        /// <summary>
        /// 从电流表获取数据
        /// </summary>
        private void GetAmmeterValueThread()
        {

            try
            {
                while (true)
                {
                    // Each pass blocks in SendRecv until a reply or the timeout, so one cycle
                    // lasts the reply time plus 50 ms.
                    if (this.IsConnected)
                    {
                        ConfigReadCurrCmd();
                    }
                    Thread.Sleep(50);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {

                LogNC.LogErr("GetAmmeterValueThread Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 获取电流表读数  A
        /// </summary>
        /// <returns></returns>
        public double GetAmmeterValue()
        {
            // Returns the latest value SendRecv decoded, as scaled by ChangeToUnit_mA, or 0 when
            // nothing has been decoded since the last reset.
            if(_dActualCurrValue == 0)
            {
                return 0;
            }

            return _dActualCurrValue;
        }
        /// <summary>
        /// 解码读取当前的电流
        /// </summary>
        /// <param name="data"></param>
        private double DecodeReadCurrRes(byte[] data)
        {
            // 读到的数值
            double dVal = 0;
            // Decoding skips the four leading bytes and then reads the sign byte, eight bytes of
            // text parsed as a number, and the unit code. Each position advances by what
            // DecodeValue returns.
            int nBeginIndex = 4;
            // 判断结果如果有头部数据
            if (data.Length >= 16)
            {
                // 符号
                nBeginIndex += EncodeDecodeBase.DecodeValue(data, nBeginIndex, ref _currSign);
                byte[] datavalue = new byte[8];
                for (int I = 0; I < 8; ++I)
                {
                    datavalue[I] = data[nBeginIndex + I];
                }
                // The bytes are read with the system default encoding. If double.Parse rejects the
                // text it throws, SendRecv catches and logs the exception, and the previous
                // reading stays in place.
                string strTmp = System.Text.Encoding.Default.GetString(datavalue);
                dCurrent = double.Parse(strTmp);
                nBeginIndex += 8;
                nBeginIndex += EncodeDecodeBase.DecodeValue(data, nBeginIndex, ref _currUnit);
                dVal = dCurrent;
                // Sign byte 0x2D negates the value; any other sign byte leaves it positive.
                if (_currSign == 0x2D)
                {
                    dVal = -dVal;
                }
                dVal = ChangeToUnit_mA(dVal, _currUnit);
            }
            return dVal;
        }
        /// <summary>
        /// 将电流表的电流转换为mA为单位
        /// </summary>
        /// <param name="dCurr"></param>
        /// <param name="currUnit"></param>
        /// <returns></returns>
        private double ChangeToUnit_mA(double dCurr, byte currUnit)
        {
            double d = 0;
            // Unit code 1 divides by 1000, code 2 keeps the value, code 3 multiplies by 1000 and
            // code 4 by 1,000,000; any other code yields 0. For example, 1.5 with code 3 gives
            // 1500.
            if (currUnit == 1)
            {
                d = dCurr / 1000;
            }
            else if (currUnit == 2)
            {
                d = dCurr;
            }
            else if (currUnit == 3)
            {
                d = dCurr * 1000;
            }
            else if (currUnit == 4)
            {
                d = dCurr * 1000 * 1000;
            }
            return d;
        }
    }
}
