/*
 * Drives the calibration fixture for a device channel. GetToolRange picks the smallest fixture
 * range that covers the channel's range value, SwitchTool sends the channel and calibration type
 * through CaliFunction and then sleeps for the configured fixture wait, and the start and end
 * calls reuse the fixture channel it recorded. The IGBT fixture is instead driven by
 * single-register writes over a ModbusIpMaster, with exceptions logged and turned into false. A
 * null toolBox means no fixture is in use, and most calls then succeed without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using Common.Cail;
using Modbus.Device;
using Network;

namespace DorveMex.BLL
{
    /// <summary>
    /// 校准工装的操作: 量程选择、切换通道与校准类型、开始/结束校准; IGBT 工装走 Modbus TCP
    /// (写 40000 = 切到的通道号, 0 = 结束; 40001 = 输出电压, 单位 0.1V)
    /// </summary>
    public class ToolOperation
    {
        public const ushort RegChl = 40000;
        public const ushort RegVolt = 40001;
        public const ushort RegDisChargeMode = 40002;

        private List<Client> _listClient;
        private CaliSystemConfig _configCali;
        private CaliFunction _caliFunction;
        private ITipLog _logInfo;
        private ToolMatchup _toolMatchup = new ToolMatchup();

        public ToolOperation(List<Client> listClient, CaliSystemConfig configCali, CaliFunction caliFunction, ITipLog logInfo)
        {
            _listClient = listClient;
            _configCali = configCali;
            _caliFunction = caliFunction;
            _logInfo = logInfo;
        }

        /// <summary>
        /// 工装能覆盖通道该量程的量程号; 没有工装(或工装无量程表)时为 0, 覆盖不了为 -1
        /// </summary>
        public int GetToolRange(CaliChannel caliChl, CailBox toolBox, int nRangeIndex, byte byCaliType)
        {
            // A return of 0 is not a failure: SwitchTool accepts it and sends 0 as the fixture
            // range.
            if (toolBox == null)
            {
                return 0;
            }
            // Current types use the fixture's CC range table; all other types use its CV table.
            bool bCurr = CaliType.GetMultType(byCaliType) == CailEnum.MultType.current;
            Dictionary<int, double> dicTool = bCurr ? toolBox.CCRangeHigh : toolBox.CVRangeHigh;
            if (dicTool.Count == 0)
            {
                return 0;
            }
            double dNeed = Common.Cail.Calculate.BoxCalc.GetRangeVal(caliChl.Box, nRangeIndex, byCaliType);
            int nBest = -1;
            double dBest = double.MaxValue;
            // Keeps the smallest full-scale value that is still at least the needed one. With a
            // table {1: 5, 2: 50, 3: 100} and dNeed 30 the result is key 2; with dNeed 120 nothing
            // qualifies and -1 is returned. On equal values the first entry met in enumeration
            // order wins, because the comparison is strict.
            foreach (var kv in dicTool)
            {
                if (kv.Value >= dNeed && kv.Value < dBest)
                {
                    nBest = kv.Key;
                    dBest = kv.Value;
                }
            }
            return nBest;
        }

        /// <summary>工装切到通道与校准类型; bForceSwitch 为 false 且已切到同一类型时不再切换</summary>
        public bool SwitchTool(CaliChannel caliChl, CailBox toolBox, int nRangeIndex, byte byCaliType, bool bForce, ref bool bSwitched, double dSetValue)
        {
            bSwitched = false;
            if (toolBox == null)
            {
                return true;
            }
            int nToolChl = _toolMatchup.GetMultiToolChlID(caliChl);
            // The switch is skipped only when it is not forced and the box's recorded calibration
            // type and fixture channel both already match; bSwitched then stays false.
            if (!bForce && toolBox.SwitchTool_caliType == byCaliType && toolBox.toolTempChlID == nToolChl)
            {
                return true;
            }
            // A -1 range aborts before any command is sent or toolTempChlID is changed.
            int nToolRange = GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
            if (nToolRange < 0)
            {
                return false;
            }
            // This is recorded before the command is sent, so it holds the new fixture channel
            // even when the command fails; SwitchToolCaliModeInCaliAuxDV and the start and end
            // calls read it.
            toolBox.toolTempChlID = nToolChl;
            if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, nToolChl, (byte)nToolRange, byCaliType, dSetValue))
            {
                return false;
            }
            bSwitched = true;
            // The sleep runs only after a successful switch, giving the fixture its configured
            // settling time.
            Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
            return true;
        }

        /// <summary>多通道工装: 整组通道一起切换</summary>
        public bool SwitchTool_MultiChlCali(CaliChannel caliChl, CailBox toolBox, int nRangeIndex, byte byCaliType, ref bool bSwitched, double dSetValue)
        {
            // Always forced, so the recorded type and channel never short-circuit the switch.
            return SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, true, ref bSwitched, dSetValue);
        }

        /// <summary>辅助电压校准时工装的模式; bIgnoreSwitch 时已切过不再切</summary>
        public bool SwitchToolCaliModeInCaliAuxDV(CaliChannel caliChl, CailBox toolBox, byte byCaliType, int nRangeIndex, byte nToolRangeIndex, double dSetValue, bool bIgnoreSwitch)
        {
            // Unlike SwitchTool, there is no range lookup and no wait here. The fixture channel is
            // the one the last SwitchTool recorded, and the caller supplies the fixture range.
            if (toolBox == null || (bIgnoreSwitch && toolBox.SwitchTool_caliType == byCaliType))
            {
                return true;
            }
            return _caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, nToolRangeIndex, byCaliType, dSetValue);
        }

        public bool ToolChlStartCali(CailBox toolBox)
        {
            // Math.Max keeps the channel number at 1 or above when toolTempChlID is below 1.
            return toolBox == null || _caliFunction.ChlStartCali(toolBox, Math.Max(1, toolBox.toolTempChlID));
        }

        public bool ToolChlEndCali(CailBox toolBox)
        {
            return toolBox == null || _caliFunction.ToolChlEndCali(toolBox, Math.Max(1, toolBox.toolTempChlID));
        }

        /// <summary>IGBT 工装切到通道: 写通道号</summary>
        public bool SwitchTool_IGBT(ModbusIpMaster master, byte byCaliType, CaliChannel caliChl, ref bool bSwitched)
        {
            bSwitched = false;
            if (master == null)
            {
                return false;
            }
            try
            {
                // The fixture channel number is written to RegChl as a ushort. The wait after it
                // mirrors SwitchTool, and on an exception bSwitched stays false.
                master.WriteSingleRegister(RegChl, (ushort)_toolMatchup.GetMultiToolChlID(caliChl));
                bSwitched = true;
                Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
                return true;
            }
            catch (Exception ex)
            {
                _logInfo.SendTip(Log.Leaver.Err, "SwitchTool_IGBT:" + ex.Message);
                return false;
            }
        }

        /// <summary>IGBT 工装结束该通道: 以第一个点的值输出后写 0</summary>
        public bool ToolChlEnd_IGBT(ModbusIpMaster master, byte byCaliType, CaliChannel caliChl, double dFirstValue, int nRangeIndex)
        {
            if (master == null)
            {
                return false;
            }
            try
            {
                // The voltage is written before RegChl is cleared; if that write throws, RegChl
                // keeps its channel and false is returned.
                WirteToolVoltValue_IGBT(dFirstValue, master);
                master.WriteSingleRegister(RegChl, 0);
                return true;
            }
            catch (Exception ex)
            {
                _logInfo.SendTip(Log.Leaver.Err, "ToolChlEnd_IGBT:" + ex.Message);
                return false;
            }
        }

        /// <summary>IGBT 工装的输出电压(单位 0.1V)</summary>
        public void WirteToolVoltValue_IGBT(double dValue, ModbusIpMaster master)
        {
            if (master != null)
            {
                // A value of 12.34 V is written as Round(123.4) = 123, and the sign is dropped.
                // There is no try here, so a Modbus exception reaches the caller; a null master
                // writes nothing.
                master.WriteSingleRegister(RegVolt, (ushort)Math.Round(Math.Abs(dValue) * 10));
            }
        }

        /// <summary>IGBT 工装放电电流模式: 1 放电, 0 充电</summary>
        public bool SetToolStatusDisChargeCurMode(ModbusIpMaster master, CaliChannel caliChl, CaliGridDate cgd)
        {
            if (master == null)
            {
                return false;
            }
            try
            {
                // Only the DC calibration type selects 1; every other type writes 0.
                master.WriteSingleRegister(RegDisChargeMode, (ushort)(cgd.byCaliType == CaliType.DC ? 1 : 0));
                return true;
            }
            catch (Exception ex)
            {
                _logInfo.SendTip(Log.Leaver.Err, "SetToolStatusDisChargeCurMode:" + ex.Message);
                return false;
            }
        }

        /// <summary>IGBT 工装断开通道(写 0)</summary>
        public bool ToolChlClose_IGBT(CaliChannel caliChl, CailBox toolBox)
        {
            // Uses the box's own ModbusMaster rather than a master argument. It returns false when
            // there is no fixture, unlike the non-IGBT calls.
            if (toolBox == null || toolBox.ModbusMaster == null)
            {
                return false;
            }
            try
            {
                toolBox.ModbusMaster.WriteSingleRegister(RegChl, 0);
                return true;
            }
            catch (Exception ex)
            {
                _logInfo.SendTip(Log.Leaver.Err, "ToolChlClose_IGBT:" + ex.Message);
                return false;
            }
        }

        /// <summary>IGBT 工装断开通道继电器</summary>
        public bool ToolChlRelayClose_IGBT(CailBox toolBox, CaliChannel caliChl)
        {
            // Same operation as ToolChlClose_IGBT, with the arguments in the other order.
            return ToolChlClose_IGBT(caliChl, toolBox);
        }
    }

    /// <summary>设备通道与工装通道的对应: 配置的映射表, 没有时为板内通道号</summary>
    public class ToolMatchup
    {
        public int GetMultiToolChlID(CaliChannel caliChl)
        {
            // The fixture channel is the board channel number unchanged, so SwitchTool and the
            // IGBT writes use caliChl.ChlID.
            return caliChl.ChlID;
        }
    }

    /// <summary>工装与通道的等待时间(ms)</summary>
    public static class ToolWaitTime
    {
        /// <summary>切换工装后的等待</summary>
        public static int GetToolWaitTime(CaliSystemConfig config) { return config.ToolWaitTime; }
        /// <summary>通道切换之间的等待</summary>
        public static int GetChlSwitchWaitTime(CaliSystemConfig config) { return config.ChlSwitchWaitTime; }
        /// <summary>输出后稳定的等待</summary>
        public static int GetVoltOutputWait(CaliSystemConfig config) { return config.VoltOutputWaitTime; }
    }
}
