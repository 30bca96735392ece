/*
 * Drives the meter through VISA COM objects, sending semicolon-joined command strings with
 * FormattedIO488 and reading ASCII numbers back. Connect opens the resource named by the
 * configured VISA interface and address and presets the meter to hold its trigger. Config selects
 * DC voltage or DC current with a range and NPLC, storing the NPLC in _CurNPLC. The reading thread
 * loops GetMultValue, which triggers one reading, reads it back and pauses for a time chosen from
 * _CurNPLC. Stop and failed connects release and null the COM objects, so Connect must run again
 * before further use.
 */
using Common.Cail;
using Calculate = Common.Cail.Calculate;
using Ivi.Visa.Interop;
using System;
using System.Threading;

namespace DorveMex.BLL
{
public class MultKeySight_3458A : MultimeterImp
{
    #region private

    private ResourceManager _ResourceManager;
    private FormattedIO488 _MultimeterImp;
    /// <summary>
    /// NPLC last written by a Config helper; GetMultValue uses it to pick its pause, and it stays
    /// 10 until Config runs.
    /// </summary>
    private double _CurNPLC = 10;

    #endregion


    #region Constructors

    /// <summary>
    /// Creates the VISA objects up front; Connect recreates them if ResourceRelease has nulled
    /// them.
    /// </summary>
    public MultKeySight_3458A(CaliSystemConfig configCali , CaliFunction caliFunction, Common.ITipLog logInfo = null) : base(configCali, caliFunction, logInfo)
    {
        _ResourceManager = new ResourceManager();
        _MultimeterImp = new FormattedIO488();
    }
    #endregion

    #region Public Methods


    /// <summary>
    /// DV types always read voltage on the box's largest voltage range. For other types,
    /// auto-calibration mode with MultReadShuntVolt is checked first and reads voltage sized with
    /// DicNoToolImpedance[nRangeIndex]. Otherwise IsGetDCI picks DC current, or else voltage sized
    /// from GetSplitFlow.
    /// </summary>
    public override void Config(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, Byte byCaliType ,int nToolRangeIndex)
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
            if (_configCali.autoCaliMode == Common.Cail.NwCaliEnum.AutoCaliMode.AUTO_CALIBRATION_MODE && _configCali.MultReadShuntVolt == true)
            {
                double dRange = Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
                double dShuntImp = _configCali.DicNoToolImpedance[nRangeIndex];
                mcr = GetAppropMeterVoltRange(dRange, dShuntImp);
                CaliDVConfig(mcr, _configCali.DVPrecision);
            }
            else
            {
                if (_configCali.IsGetDCI)
                {
                    meterCurrRange = GetAppropMeterCurRange(Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex));
                    CaliDCConfig(meterCurrRange, _configCali.DVPrecision);
                }
                else
                {
                    double dRange = Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box , nRangeIndex);
                    double dNumberOfSplitFlow = this.GetSplitFlow(toolBox, multiBox ,nToolRangeIndex , caliChl.ChlID);
                    mcr = GetAppropMeterVoltRange(dRange , dNumberOfSplitFlow);
                    CaliDVConfig(mcr, _configCali.DVPrecision);
                }
            }
        }
    }


    /// <summary>
    /// Unlike the 34461A version, the auto-calibration shunt check runs before IsSplitflow here, so
    /// in that mode the supplied dSplitFlow is ignored.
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
            if (_configCali.autoCaliMode == Common.Cail.NwCaliEnum.AutoCaliMode.AUTO_CALIBRATION_MODE && _configCali.MultReadShuntVolt == true)
            {
                double dRange = Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
                double dShuntImp = _configCali.DicNoToolImpedance[nRangeIndex];
                mcr = GetAppropMeterVoltRange(dRange, dShuntImp);
                CaliDVConfig(mcr, _configCali.DVPrecision);
            }
            else
            {
                if (IsSplitflow )
                {
                    double dRange = Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
                    mcr = GetAppropMeterVoltRange(dRange, dSplitFlow);
                    CaliDVConfig(mcr, _configCali.DVPrecision);
                }
                else
                {
                    meterCurrRange = GetAppropMeterCurRange(Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex));
                    CaliDCConfig(meterCurrRange, _configCali.DVPrecision);
                }
        
            }

        }
    }

    /// <summary>
    /// 校准DV时，设置多功表测量范围，NPLC
    /// </summary>
    /// <param name="mvr"></param>
    /// <param name="mp"></param>
    void CaliDVConfig(CailEnum.MeterVolRange mvr, CailEnum.MeterPrecision mp)
    {
        // Stores the NPLC before writing so GetMultValue paces to it, then sends function, range
        // and NPLC in one write, as FUNC DCV <range>;NPLC <n>.
        _CurNPLC = CailEnum.GetValue(mp);
        string cmdString = string.Format("FUNC DCV {0};", CailEnum.GetValue(mvr));
        cmdString += string.Format("NPLC {0}", _CurNPLC);
        _MultimeterImp.WriteString(cmdString, true);
    }

    /// <summary>
    /// 校准DI时，设置多功表测量范围，NPLC
    /// </summary>
    /// <param name="mcr"></param>
    /// <param name="mp"></param>
    void CaliDCConfig(CailEnum.MeterCurrRange mcr, CailEnum.MeterPrecision mp)
    {
        // Same pattern with FUNC DCI; the write throws when no IO session is open, and the
        // exception reaches the caller.
        _CurNPLC = CailEnum.GetValue(mp);
        string cmdString = string.Format("FUNC DCI {0};", CailEnum.GetValue(mcr));
        cmdString += string.Format("NPLC {0}", _CurNPLC);
        _MultimeterImp.WriteString(cmdString, true);
    }



    /// <summary>
    /// Any failure logs a tip, releases the COM objects and returns false. Success returns true
    /// without reading anything back from the meter.
    /// </summary>
    public override bool Connect(CailBox multiBox)
    {
        try
        {
            if (_ResourceManager == null)
            {
                _ResourceManager = new ResourceManager();
            }
            if (_MultimeterImp == null)
            {
                _MultimeterImp = new FormattedIO488();
            }

            //实例化识别地址
            //连接万用表
            string addr = string.Format("{0}::{1}::INSTR", _configCali.VISA_InterfaceID, _configCali.VISA_Address);
            // Session options enabling a read termination character; this string and the 3000
            // timeout are both passed to Open below.
            string terString = "TerminationCharacter = 13 ; TerminationCharacterEnabled = TRUE";
            //创建连接
            _MultimeterImp.IO = (IMessage)_ResourceManager.Open(addr, AccessMode.NO_LOCK, 3000, terString);

            // Clears the device before the init commands, so earlier pending input or output does
            // not affect them.
            _MultimeterImp.IO.Clear();
            //多功表初始化
            string intString = "PRESET NORM;";
                   // Written in one call. TRIG HOLD stops free-running readings, so each value
                   // comes from the TRIG SGL in GetMultValue, and OFORMAT ASCII matches the ASCII
                   // R8 parse used there.
                   intString += "NRDGS 1,AUTO;";
                   intString += "TARM AUTO;";
                   intString += "TRIG HOLD;";
                   intString += "MEM FIFO;";
                   intString += "MFORMAT DINT;";
                   intString += "OFORMAT ASCII;";

            _MultimeterImp.WriteString(intString, true);
            return true;
        }
        catch (Exception ex)
        {
            _logInfo.SendTip( Common.Log.Leaver.ForeServer , "MultKeySight_3458A::Connect Exception:" + ex.Message);
            ResourceRelease();
            return false;
        }
    }


    /// <summary>
    /// Loops until aborted, overwriting _dActualMultValue with each reading. GetMultValue catches
    /// its own errors and yields 0, so a failing meter keeps storing 0 rather than ending the
    /// thread.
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
            Common.LogNC.LogErr("MultKeySight_3458A::GetMultValueThread Exception:" + ex.ToString());
        }

    }

    void GetMultValue(out double dMultValue)
    {
        try
        {
            // Triggers one reading and reads it back as an ASCII double.
            _MultimeterImp.WriteString("TRIG SGL", true);
            dMultValue = (double)_MultimeterImp.ReadNumber(IEEEASCIIType.ASCIIType_R8, true);

            // The pause after a reading scales with NPLC: NPLC 1 sleeps 20 ms, NPLC 10 sleeps 200
            // ms, and above 10 sleeps 2000 ms.
            if (_CurNPLC < 0.2)
            {
                Thread.Sleep(2);
            }
            if (_CurNPLC <= 1)
            {
                Thread.Sleep(20);
            }
            else if (_CurNPLC <= 10)
            {
                Thread.Sleep(200);
            }
            else
            {
                Thread.Sleep(2000);
            }
        }
        catch (ThreadAbortException )
        {
            dMultValue = 0;
        }
        catch (Exception ex)
        {
            _logInfo.SendTip( Common.Log.Leaver.ForeServer , "MultKeySight_3458A::GetMultValue Exception:" + ex.Message);
            dMultValue = 0;
        }
    }

    /// <summary>
    /// Release closes the session and nulls the objects, so Connect must be called again before
    /// Config or new readings.
    /// </summary>
    public override void Stop()
    {
        StopMeasurement();
        ResourceRelease();
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// COM objects are released only when an IO session exists; either way, finally sets both
    /// fields to null so Connect rebuilds them.
    /// </summary>
    void ResourceRelease()
    {
        try
        {
            if(_MultimeterImp!=null && _MultimeterImp.IO != null )
            {
                _MultimeterImp.IO.Close();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_MultimeterImp);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_ResourceManager);
            }
          
        }
        catch (Exception ex)
        {
            _logInfo.SendTip( Common.Log.Leaver.ForeServer , "MultKeySight_3458A::ResourceRelease Exception:" + ex.Message);
        }
        finally
        {
            _ResourceManager = null;
            _MultimeterImp = null;
        }
    }

    #endregion

}
}
