using System;
using System.Collections.Generic;
using Common;
using static Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 则定架 (HX4) PLC 写信号.
        // Each HX4 signal's address is read from the
        // run INI, section "PLC", key = signal name (+ fixture ID for per-fixture signals).
        private string HX4PlcAddress(PlcStatus.type type, int nFixID = 0)
        {
            string key = nFixID > 0 ? string.Format("{0}{1}", type, nFixID) : type.ToString();
            return ReadIniStr("PLC", key, string.Empty);
        }

        /// <summary>
        /// 写 PLC 信号 (扫码枪+PLC方式, 整线一个地址)
        /// </summary>
        // Written through the Siemens S7 helpers that AutoLine.SiemensS7AndLTMes/HX4DCR use for the line PLC.
        private bool WritePLCData(PlcStatus.type type, int value)
        {
            string strAddress = HX4PlcAddress(type);
            if (string.IsNullOrWhiteSpace(strAddress))
            {
                SendTip(0, Leaver.PLC, string.Format("PLC address of {0} is not configured", type));
                return false;
            }
            return WriteShortToPlcSiemensS7(strAddress, (short)value);
        }

        /// <summary>
        /// 写夹具的 PLC 信号 (HFL 方式), 成功后更新夹具缓存的状态
        /// </summary>
        // Same S7 write as WritePLCData, the address per fixture; the value comes as text as the caller gives it.
        private bool SetPlcStatusValue(FixtureStatus fix, PlcStatus.type type, string value)
        {
            short sValue;
            if (!short.TryParse(value, out sValue))
            {
                LogFile.LogErr(string.Format("SetPlcStatusValue: {0} is not a number", value));
                return false;
            }
            string strAddress = HX4PlcAddress(type, fix.FixtureID);
            if (string.IsNullOrWhiteSpace(strAddress))
            {
                SendTip(fix.FixtureID, Leaver.PLC, string.Format("PLC address of {0} is not configured", type));
                return false;
            }
            if (!WriteShortToPlcSiemensS7(strAddress, sValue, fix.FixtureID))
            {
                return false;
            }
            fix.DicPlcStatus[type] = sValue;
            return true;
        }

        /// <summary>
        /// 写化成 PLC (汇川 H5U D 寄存器) 的信号 (WCS 方式), 成功后更新夹具缓存的状态
        /// </summary>
        // DicHCPlcStatus holds the words read from the H5U PLC (AutoLine.VoltCheckAndELTENO), so the write goes the same way;
        // the D register address per fixture comes from the run INI like the S7 addresses above.
        private bool SetHC_PLCStatusValue(FixtureStatus fix, PlcStatus.type type, List<short> lstValue)
        {
            int nAddress;
            if (!int.TryParse(HX4PlcAddress(type, fix.FixtureID), out nAddress))
            {
                SendTip(fix.FixtureID, Leaver.PLC, string.Format("PLC address of {0} is not configured", type));
                return false;
            }
            try
            {
                short[] pValue = lstValue.ToArray();
                int nRet = H5u_Write_Soft_Elem_Int16(SoftElemType.REGI_H5U_D, nAddress, pValue.Length, pValue, 0);
                if (nRet != 1)
                {
                    SendTip(fix.FixtureID, Leaver.PLC, string.Format(Common.Resource.Resource1.plcErrReturn, GetErrMsg(nRet)));
                    return false;
                }
                fix.DicHCPlcStatus[type] = new List<short>(lstValue);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetHC_PLCStatusValue()" + ex.ToString());
                return false;
            }
        }
    }
}
