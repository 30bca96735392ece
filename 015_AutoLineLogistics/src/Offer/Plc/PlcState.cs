/*
 * Turns PLC status events from the network into per-row signal dictionaries held on
 * ConfigVariable.Instance. Heat rows are keyed by grid index and cold fixtures by cold index, and
 * signal changes are logged. UpdatePlcStatus picks one parser by devPlcType. Each parser refreshes
 * fixture connection flags and LastPlcConnectionTime, fills dicDataGridIndex_dicPlcStatus_Heat or
 * dicCoolFixIndex_dicPlcStatus_Cool, and calls PrintLog. PrintLog uses StateChange against the
 * backup dictionaries to log only signals that changed. CheckPLCCommunication is the timeout side:
 * it marks fixtures disconnected on a reported disconnect or after 30 silent seconds. The
 * device-object parsers compare live status with a backup copy and clone live into backup only
 * after every comparison for that event is done.
 */
using Common;
using static Common.AutoLinePlusConfig;
using static Common.AutoLinePlusConfig.ConfigInterface;
using static Common.Device;
using static Common.Log;
using Common.Resource;
using static Common.SystemSet;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using AutoLineLogistics.Static;
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Offer.Plc.MitsubiShiPLC;
using static Common.AutoLinePlusConfig.ConfigGroup;

using PlcStatus = Common.PlcStatus;

namespace AutoLineLogistics.Offer.Plc
{
    /// <summary>
    /// PLC设备状态
    /// 1、依旧设备通过网络连接
    /// </summary>
    public static class PlcState
    {
        #region Syrenex
        /// <summary>
        /// 每个工装PLC点位数量
        /// </summary>
        private const int plcSyrenex_FixTotalPoint = 32;

        //PLC点位总数量
        private static readonly int plcSyrenex_TotalPoint = plcSyrenex_FixTotalPoint * ConfigVariable.Instance.ListFixStatusPlus.Count;
        #endregion

        /// <summary>
        /// Per-device snapshot of the 112-type status, keyed by DevID. It is created on first use
        /// in Plc112_UpdatePlcStatus_Heat and refreshed only after a change has been logged, so it
        /// holds the last logged state rather than the last received one.
        /// </summary>
        private static Dictionary<int, Device.PlcStatus> _dicPlcStatus112 = new Dictionary<int, Device.PlcStatus>();

        /// <summary>
        /// 检查PLC设备的连接状态
        /// </summary>
        public static void CheckPLCCommunication(bool IsCommunicationDisconnect)
        {
            // Heat fixtures carry a list of device ids. Cold fixtures carry one connection entry
            // keyed by their own FixtureID, which is why the two lists are handled in separate
            // loops.
            var listFix = ConfigVariable.Instance.ListFixStatusPlus;

            var listCoolFix = ConfigVariable.Instance.ListCoolFixStatusPlus;

            foreach (var fix in listFix)
            {
                // A disconnect reported by the caller wins over the timeout check. Every device id
                // of the fixture is marked down with the disconnect reason.
                if (IsCommunicationDisconnect)
                {
                    foreach (var item in fix.ListDevID)
                    {
                        // Connection flags and reasons are indexed by each device id listed in
                        // ListDevID, not by the fixture id.
                        fix.PlcState.bPlcConnection[item] = false;
                        fix.PlcState.dicDisconnectionReason[item] = "通讯断开";
                    }
                    // Skipping the timeout check keeps the disconnect reason from being
                    // overwritten by the timeout reason in the same pass.
                    continue;
                }

                //如果超过30秒没有与设备交互过，断开
                if ((DateTime.Now - fix.PlcState.LastPlcConnectionTime).TotalSeconds > 30.0)
                {
                    // Runs only when the last interaction is more than 30 seconds old. For
                    // example, 31 s gives TotalSeconds 31 > 30 and marks the devices down, while
                    // exactly 30.0 s does not. This method only ever clears flags; the update
                    // parsers set them back to true.
                    foreach (var item in fix.ListDevID)
                    {
                        fix.PlcState.bPlcConnection[item] = false;
                        fix.PlcState.dicDisconnectionReason[item] = "通讯长时间未交互";
                    }
                }
            }

            // Same two cases as the heat loop, but with a single entry keyed by coolfix.FixtureID.
            // Here an else branch takes the place of the continue.
            foreach (var coolfix in listCoolFix)
            {
                if (IsCommunicationDisconnect)
                {
                    coolfix.PlcState.bPlcConnection[coolfix.FixtureID] = false;
                    coolfix.PlcState.dicDisconnectionReason[coolfix.FixtureID] = "通讯断开";
                }
                else
                {
                    //如果超过30秒没有与设备交互过，断开
                    if ((DateTime.Now - coolfix.PlcState.LastPlcConnectionTime).TotalSeconds > 30.0)
                    {
                        coolfix.PlcState.bPlcConnection[coolfix.FixtureID] = false;
                        coolfix.PlcState.dicDisconnectionReason[coolfix.FixtureID] = "通讯长时间未交互";
                    }
                }
            }
        }

        /// <summary>
        /// 根据设备类型更新设备的状态
        /// </summary>
        public static void UpdatePlcStatus(NetEvent e)
        {
            // Any exception thrown inside a parser is written through LogFile.LogErr and not
            // rethrown, so a bad frame ends only this event's processing.
            try
            {
                // A PLC type with no case here ignores the event entirely, and no connection time
                // is refreshed for it.
                switch (ConfigVariable.Instance.ConfigPlus.devPlcType)
                {
                    case PlcType._Ly_JingJi:
                        plcSyrenex_UpdatePlcStatus(e);
                        break;

                    case PlcType._MiniCell:
                        plcMiniCell_UpdatePlcStatus(e);
                        break;

                    case PlcType._M2AU:
                        plcM2AU_UpdatePlcStatus(e);
                        break;

                    case PlcType._117:
                        plc3PT_UpdatePlcStatus(e);
                        break;

                    case PlcType._CalriVo:
                        plcCalriVo_UpdatePlcStatus(e);
                        break;

                    case PlcType._112:
                        plc112_UpdatePlcStatus(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes to the error log.
                LogFile.LogErr("UpdatePlcStatus:" + ex.ToString());
            }
        }

        /// <summary>
        /// 请求PLC信息
        /// </summary>
        /// <param name="obj"></param>
        public static void RequestPlcStatus(object obj)
        {
            // Only the Syrenex and CalriVo types send a poll from here; for every other type this
            // call does nothing. obj is expected to be the TcpNega connection, and each helper
            // checks it with an as-cast.
            switch (ConfigVariable.Instance.ConfigPlus.devPlcType)
            {
                case PlcType._Ly_JingJi:
                    plcSyrenex_RequestPlcStatus(obj);
                    break;

                case PlcType._CalriVo:
                    plcCalriVo_RequestPlcStatus(obj);
                    break;
            }
        }

        /// <summary>
        /// 判断该网络数据是不是PLC设备的
        /// </summary>
        private static bool devIsOnline(NetEvent e, ref Device dev)
        {
            // Returns true only when three checks pass: the event's DevType equals the configured
            // devType, Client.LookForDev finds the device, and that device reports IsOnline. The
            // caller passes dev as null.
            bool bResult = false;
            if (e.DevType != (Byte)ConfigVariable.Instance.devType)
            {
                bResult = false;
                return bResult;
            }
            // dev is assigned before the online check, so an offline device still comes back
            // through ref while the method returns false; callers stop on false either way.
            dev = (Device)ConfigVariable.Instance.Client.LookForDev((DevType.type)e.DevType, e.DevID);
            if (dev == null)
            {
                return bResult;
            }
            if (!dev.IsOnline)
            {
                return bResult;
            }

            bResult = true;
            return bResult;
        }

        /// <summary>
        /// PLC状态改变的处理
        /// </summary>
        /// <param name="coolfix"></param>
        /// <param name="dev"></param>
        /// <param name="conStatus"></param>
        /// <param name="conStatusBackup"></param>
        /// <returns></returns>
        private static void PLCStatusChanged_Cool(CoolFixStatusPlus coolfix, Device dev, PlcBase conStatus, PlcBase conStatusBackup)
        {
            // Reacts only to a transition of ConnectStatus between the live object and its backup.
            // Because callers clone live into backup after each event, a steady state produces no
            // log and no flag change.
            string nStas1Log = string.Empty;
            if (conStatus.ConnectStatus != conStatusBackup.ConnectStatus)
            {
                // Level _1 is used for a transition to Normal and _3 for any other new state. The
                // message is sent with fixture id 0 and names the cold fixture id and the status
                // text.
                Leaver level = Leaver._3;
                if (conStatus.ConnectStatus == PlcBase.ConnectType.Normal)
                {
                    coolfix.PlcState.bPlcConnection[coolfix.FixtureID] = true;
                    level = Leaver._1;
                }
                else
                {
                    coolfix.PlcState.bPlcConnection[coolfix.FixtureID] = false;
                }

                ConfigVariable.Instance.logInfo.SendDpl(0, level, string.Format("冷压:{0},{1}", coolfix.FixtureID, conStatus.ConnectStatusStr));
                // The reason is stored for both directions, so after a reconnect it holds the
                // Normal status text rather than the old failure text.
                coolfix.PlcState.dicDisconnectionReason[coolfix.FixtureID] = conStatus.ConnectStatusStr;
            }
        }

        /// <summary>
        /// PLC状态改变的处理
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dev"></param>
        /// <param name="conStatus"></param>
        /// <param name="conStatusBackup"></param>
        /// <returns></returns>
        private static void PLCStatusChanged_Heat(FixStatusPlus fix, Device dev, PlcBase conStatus, PlcBase conStatusBackup)
        {
            // Heat variant of the transition handler. The flag and reason are keyed by dev.DevID,
            // and the log goes to fix.FixtureID using the Resource2.NetWorkMsg2Send2 format with
            // the device id and status text.
            string nStas1Log = string.Empty;
            if (conStatus.ConnectStatus != conStatusBackup.ConnectStatus)
            {
                Leaver level = Leaver._3;
                if (conStatus.ConnectStatus == PlcBase.ConnectType.Normal)
                {
                    fix.PlcState.bPlcConnection[dev.DevID] = true;
                    level = Leaver._1;
                }
                else
                {
                    fix.PlcState.bPlcConnection[dev.DevID] = false;
                }

                ConfigVariable.Instance.logInfo.SendDpl(fix.FixtureID, level, string.Format(Resource2.NetWorkMsg2Send2, dev.DevID, conStatus.ConnectStatusStr));
                fix.PlcState.dicDisconnectionReason[dev.DevID] = conStatus.ConnectStatusStr;
            }
        }
        /// <summary>
        /// Used by the 112 type. It sets the connection flag from IsOnline on every call, with no
        /// transition check, no log and no reason text.
        /// </summary>
        private static void PLCStatusChanged_Heat1(FixStatusPlus fix, Device dev, Device.PlcStatus conStatus)
        {
            string nStas1Log = string.Empty;
            if (conStatus.IsOnline())
            {
                fix.PlcState.bPlcConnection[dev.DevID] = true;
            }
            else
            {
                fix.PlcState.bPlcConnection[dev.DevID] = false;
            }
        }

        #region Syrenex
        /// <summary>
        /// Parses the ASCII reply to the RDS poll: space-separated tokens with 32 consecutive
        /// points per heat fixture, fixtures in FixtureID order.
        /// </summary>
        private static void plcSyrenex_UpdatePlcStatus(NetEvent e)
        {
            byte[] res = e.Msg1 as byte[];
            if (res == null) return;

            var listFix = ConfigVariable.Instance.ListFixStatusPlus;

            // The whole reply is decoded as ASCII before splitting, so any non-ASCII byte becomes
            // a '?' character in the text.
            string StrTemp = Encoding.ASCII.GetString(res);
            // This exact text is the reply to a write command, not a status frame, so it is
            // discarded without touching connection state.
            if (StrTemp == "OK\r\n") //写入
            {
                return;
            }

            // Splits on single spaces only. Any trailing characters stay on the last token, which
            // is offset 31 of the last fixture, and GetPoint never reads that offset.
            string[] AllFixNewPoint = StrTemp.Split(' ');


            // The token count must equal 32 times the heat fixture count; for example, three
            // fixtures need exactly 96 tokens. Any other count drops the whole frame, including
            // the connection-time refresh.
            if (AllFixNewPoint.Length != plcSyrenex_TotalPoint)
            {
                return;
            }

            foreach (var fix in listFix)
            {
                // Takes this fixture's 32-token block from the 1-based FixtureID. For example,
                // FixtureID 2 skips 32 and takes tokens 32 to 63.
                var NewPoint = AllFixNewPoint.Skip((fix.FixtureID - 1) * plcSyrenex_FixTotalPoint).Take(plcSyrenex_FixTotalPoint).ToArray();

                //如果相同
                //如果长度不足，也要赋值
                if (!fix.PlcStatePoint.Length.Equals(plcSyrenex_FixTotalPoint) || !ValueValidate.ArrayIsEquals(fix.PlcStatePoint, NewPoint))
                {
                    int nStartPlcPoint = (fix.FixtureID - 1) * plcSyrenex_FixTotalPoint;
                    // Maps an offset inside the fixture block to 1 when the token is exactly "1"
                    // and to 0 for anything else. Offset 16 of FixtureID 2, for example, reads
                    // token 48.
                    Func<int, int> GetPoint = (i) =>
                    {
                        return AllFixNewPoint[nStartPlcPoint + i] == "1" ? 1 : 0;
                    };

                    var devDevice = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID);
                    // With no mapping rows for this fixture the whole method returns. Later
                    // fixtures in the frame are then not updated and not marked connected.
                    if (devDevice.Count() < 1) return;

                    foreach (var item in devDevice)
                    {
                        // The inner dictionary for a grid row is created on first use, because
                        // PrintLog later indexes nowPlcPoint[nIndex] directly.
                        if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(item.nIndex))
                        {
                            ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex] = new Dictionary<PlcStatus.type, int>();
                        }

                        // Every mapping row of the fixture receives the same seven values, read
                        // from offsets 0 to 3 and 16 to 18 of the fixture's block; the other
                        // offsets are not stored.
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.HeatOrCooled] = GetPoint(0);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureType] = GetPoint(1);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.HeatPressureUpLimit] = GetPoint(2);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.HeatPressureLowerLimit] = GetPoint(3);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.HeatCompletion] = GetPoint(16);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TimeCompletion] = GetPoint(17);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.PressureCompletion] = GetPoint(18);
                    }

                    // Logged once per fixture under the first mapping row's grid index with an
                    // empty title, since all rows of the fixture hold identical values.
                    PrintLog(devDevice.ToList()[0].nIndex, "", fix.FixtureID);

                    // Storing the new block only after writing and logging makes the next
                    // identical frame skip this branch.
                    fix.PlcStatePoint = NewPoint;
                }

                // Runs for every fixture of a well-formed frame, changed or not. Only the first
                // device in ListDevID is marked connected, and the timestamp keeps
                // CheckPLCCommunication from timing the fixture out.
                fix.PlcState.bPlcConnection[fix.ListDevID[0]] = true;
                fix.PlcState.LastPlcConnectionTime = DateTime.Now;

            }
        }

        private static void plcSyrenex_RequestPlcStatus(object obj)
        {
            TcpNega nComm = obj as TcpNega;

            if (nComm != null && nComm.IsTcpConnect)
            {
                //MR30100,N是连续的N个整合继电器。
                string strSendTemp = string.Format("RDS MR30100 {0}\r", plcSyrenex_TotalPoint);

                // The point count sent equals plcSyrenex_TotalPoint, the same count the update
                // parser demands. With three fixtures the command reads "RDS MR30100 96" followed
                // by a carriage return.
                nComm.Send(Encoding.ASCII.GetBytes(strSendTemp));
            }
        }
        #endregion

        #region MiniCell
        /// <summary>
        /// Heat is parsed first, then cool, and only then is live status cloned into
        /// PlcMiniCellBackup. Both helpers compare against the backup, so cloning earlier would
        /// hide every change from the cool pass.
        /// </summary>
        private static void plcMiniCell_UpdatePlcStatus(NetEvent e)
        {

            Device dev = null;

            if (!devIsOnline(e, ref dev)) return;

            plcMiniCell_UpdatePlcStatus_Heat(dev);
            plcMiniCell_UpdatePlcStatus_Cool(dev);
            dev.PlcMiniCellBackup.Clone(dev.PlcMiniCellStatus);
        }

        /// <summary>
        /// Reads one MiniCell device's status into the grid rows mapped to that device. Connection
        /// and log handling are attributed to the fixture of the first mapping row.
        /// </summary>
        private static void plcMiniCell_UpdatePlcStatus_Heat(Device dev)
        {
            //配置文件中的对应关系
            var devDevice = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == dev.DevID);
            // A device with no mapping rows in the configuration produces no heat data and no
            // connection update.
            if (devDevice.Count() < 1) return;

            // Only the first mapping row's FixID picks the fixture for the connection time, the
            // transition check and the log target. The remaining rows are still written under
            // their own nIndex.
            int fixID = devDevice.ToList()[0].FixID;

            // FixID is 1-based, so FixID 1 maps to list index 0. An out-of-range id ends the heat
            // pass before any flag or timestamp changes.
            int fixIndex = fixID - 1;
            if (fixIndex < 0 || fixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                return;
            }

            var fix = ConfigVariable.Instance.ListFixStatusPlus[fixIndex];
            // The timestamp is refreshed even when the PLC status reports offline. That offline
            // state is then reported through PLCStatusChanged_Heat rather than by the 30-second
            // timeout.
            fix.PlcState.LastPlcConnectionTime = DateTime.Now;
            if (dev.PlcMiniCellStatus.IsOnline())
            {
                foreach (var item in devDevice)
                {
                    // ExtensionName 1 to 4 becomes index 0 to 3 and selects the per-channel flag
                    // variant below; every heat value is read from cell 0.
                    int index = item.ExtensionName - 1; //索引

                    int cell_index = 0;

                    if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(item.nIndex))
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex] = new Dictionary<PlcStatus.type, int>();
                    }

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.FixtureLockEnable] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.FixtureLockEnable, cell_index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.ForbidEnable] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.plc2pc_ForbidEnable, cell_index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.AlarmEnable] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.plc2pc_AlarmEnable, cell_index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TimeCompletion] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TimeCompletionFlg, cell_index) ? 1 : 0;

                    // For index 0 to 2 the flag is Flg1 plus index, which relies on Flg1, Flg2 and
                    // Flg3 being consecutive enum members; for example, ExtensionName 3 reads
                    // Flg3. Index 3 reads Flg4 by name, and any higher index leaves this key
                    // untouched.
                    if (index < 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureCompletion] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TemperatureCompletionFlg1 + index, cell_index) ? 1 : 0;
                    }
                    else if (index == 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureCompletion] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TemperatureCompletionFlg4, cell_index) ? 1 : 0;
                    }

                    // Countdown is a single flag for the cell, the same for every extension of the
                    // device.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureCountdown] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TemperatureCountdown, cell_index) ? 1 : 0;


                    // Same Flg1 plus index rule for the temperature setting flag, with Flg4 read
                    // by name for index 3.
                    if (index < 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureSetting] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TemperatureSettingFlg1 + index, cell_index) ? 1 : 0;
                    }
                    else if (index == 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureSetting] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TemperatureSettingFlg4, cell_index) ? 1 : 0;
                    }



                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureErrCode] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_ErrCode, cell_index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureType] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqCoolTempCtrl_TemperatureType, cell_index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperaLowerLimit] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqCoolTempCtrl_TemperaLowerLimit, cell_index) ? 1 : 0;

                    // Same per-extension selection for the time-setting flag.
                    if (index < 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureTimeSetting] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TemperatureTimeSettingFlg1 + index, cell_index) ? 1 : 0;
                    }
                    else if (index == 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureTimeSetting] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TemperatureTimeSettingFlg4, cell_index) ? 1 : 0;
                    }

                    // Same per-extension selection for the sensor abnormality flag.
                    if (index < 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.SensorAbnormaly] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_SensorAbnormalyFlg1 + index, cell_index) ? 1 : 0;
                    }
                    else if (index == 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.SensorAbnormaly] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_SensorAbnormalyFlg4, cell_index) ? 1 : 0;
                    }


                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.BarometricPressureLimit] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_BarometricPressureLimit, cell_index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.BarometricPressureCountdown] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_BarometricPressureCountdown, cell_index) ? 1 : 0;


                    // PressureLevels reads the pressure slot for this extension (index + 1, so
                    // ExtensionName 2 reads slot 2), while PressureSetting always reads slot 0.
                    // Both are cast to int.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.PressureLevels] = (int)dev.PlcMiniCellStatus.GetPressure(index + 1, cell_index);
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.PressureSetting] = (int)dev.PlcMiniCellStatus.GetPressure(0, cell_index);

                    // Cell 0 of the live status is compared with the backup, and PrintLog runs
                    // only on a difference. PrintLog then logs only if a configured signal
                    // actually changed value.
                    if (!dev.PlcMiniCellBackup.Equal(dev.PlcMiniCellStatus, 0))
                    {
                        PrintLog(item.nIndex, string.Format("设备{0}", item.DevID), fixID);
                    }
                }
            }

            // Runs whether or not the device is online, so both directions of a connection
            // transition are logged and flagged.
            PLCStatusChanged_Heat(fix, dev, dev.PlcMiniCellStatus, dev.PlcMiniCellBackup);
        }

        /// <summary>
        /// Cold fixture i reads a cell counted down from 16: cold 0 uses cell 16 and cold 1 uses
        /// cell 15. Its data comes from the lowest-numbered online device.
        /// </summary>
        private static void plcMiniCell_UpdatePlcStatus_Cool(Device dev)
        {
            for (int i = 0; i < ConfigVariable.Instance.ListCoolFixStatusPlus.Count; i++)
            {
                // Heat fixtures and cold fixtures share 16 slots. With 10 heat fixtures, cold
                // indexes 0 to 5 are processed and index 6 ends the method; with 16 or more heat
                // fixtures, no cold fixture is processed. This also keeps i below 16, so the cell
                // is always 16 - i.
                if (i + ConfigVariable.Instance.ListFixStatusPlus.Count >= 16)
                {
                    return;
                }

                //冷压0,是从通道16取值，冷压1是从通道15取值
                int cell_index = i > 16 ? 0 : 16 - i;
                //记录之前冷压来料状态
                int ComeFromBak = dev.PlcMiniCellBackup.GetCoolComeFrom(cell_index);
                //记录当前冷压来料状态
                int ComeFromNow = dev.PlcMiniCellStatus.GetCoolComeFrom(cell_index);

                //如果两次状态不相通，发送命令到PLC
                if (!dev.PlcMiniCellBackup.Equal(dev.PlcMiniCellStatus, cell_index) || (ComeFromBak != ComeFromNow))
                {
                    string coolStrFixLog = string.Empty;

                    // The flag stays true only when no device with a lower id, 1 up to DevID - 1,
                    // is online. For example, device 3 with device 1 online sets it false, and
                    // device 3's cold values are not written.
                    bool pre_devicesOnLine = true;
                    for (int j = 1; j < dev.DevID; j++)
                    {
                        // Device ids are looked up as bytes, so the scan assumes DevID fits in a
                        // byte.
                        Device preDev = (Device)ConfigVariable.Instance.Client.LookForDev(ConfigVariable.Instance.devType, (byte)j);
                        if (preDev != null && preDev.IsOnline)
                        {
                            pre_devicesOnLine = false;
                            break;
                        }
                    }

                    //分选机断开链接后PLC连接会断开，所以不用判断
                    var coolfix = ConfigVariable.Instance.ListCoolFixStatusPlus[i];
                    // Inside the change test, so a cold fixture's timestamp and transition check
                    // advance only when its cell data or come-from value differs from the backup.
                    coolfix.PlcState.LastPlcConnectionTime = DateTime.Now;
                    PLCStatusChanged_Cool(coolfix, dev, dev.PlcMiniCellStatus, dev.PlcMiniCellBackup);

                    // Values are written only while the device is online and no lower-id device is
                    // online.
                    if (dev.PlcMiniCellStatus.IsOnline() && pre_devicesOnLine)
                    {
                        // Cold values are keyed by cold-fixture index i, not by a grid index;
                        // PrintLog reads them with bHeat set to false.
                        if (!ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool.ContainsKey(i))
                        {
                            ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i] = new Dictionary<PlcStatus.type, int>();
                        }

                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ForbidEnable] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.plc2pc_ForbidEnable, cell_index) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.AlarmEnable] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.plc2pc_AlarmEnable, cell_index) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.TemperatureCountdown] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqCoolTempCtrl_TemperatureCountdown, cell_index) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.TemperatureSetting] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TemperatureSettingFlg1, cell_index) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.TemperatureErrCode] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_ErrCode, cell_index) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.TemperatureType] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqCoolTempCtrl_TemperatureType, cell_index) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.TemperaLowerLimit] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqCoolTempCtrl_TemperaLowerLimit, cell_index) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.TemperatureTimeSetting] = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.ReqHeatTempCtrl_TemperatureTimeSettingFlg1, cell_index) ? 1 : 0;
                        // CoolComeFrom is stored as the raw integer from the cell, not reduced to
                        // 0 or 1, so its change is caught by PrintLog like any other value.
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.CoolComeFrom] = dev.PlcMiniCellStatus.GetCoolComeFrom(cell_index);

                        // Logged as a cold entry titled with the ColdPress resource text plus the
                        // index, sent with fixture id 0.
                        PrintLog(i, string.Format("{0}{1}", Resource.ColdPress, i), 0, false);
                    }
                }
            }
        }
        #endregion

        #region M2AU
        /// <summary>
        /// Same order as MiniCell: heat, then cool, then cloning live into PlcM2AUBackup_Plus, so
        /// both passes see the previous event's state.
        /// </summary>
        private static void plcM2AU_UpdatePlcStatus(NetEvent e)
        {

            Device dev = null;

            if (!devIsOnline(e, ref dev)) return;

            PlcM2AU_UpdatePlcStatus_Heat(dev);
            PlcM2AU_UpdatePlcStatus_Cool(dev);
            dev.PlcM2AUBackup_Plus.Clone(dev.PlcM2AUStatus_Plus);
        }

        private static void PlcM2AU_UpdatePlcStatus_Heat(Device dev)
        {
            // Unlike MiniCell, each mapping row resolves its own fixture. A device mapped to
            // several fixtures therefore refreshes and checks each of them.
            var var = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == dev.DevID);
            foreach (var deviceMapping in var)
            {
                var fixID = deviceMapping.FixID;

                var fixIndex = fixID - 1;
                // A FixID outside the heat fixture list skips only that row.
                if (fixIndex < 0 || fixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                {
                    continue;
                }

                var fix = ConfigVariable.Instance.ListFixStatusPlus[fixIndex];
                fix.PlcState.LastPlcConnectionTime = DateTime.Now;
                // Called once per mapping row, so when several rows share a device, a connection
                // transition is logged once per row.
                PLCStatusChanged_Heat(fix, dev, dev.PlcM2AUStatus_Plus, dev.PlcM2AUBackup_Plus);
                // Offline status still refreshes the timestamp and runs the transition check
                // above, but writes no signal values.
                if (!dev.PlcM2AUStatus_Plus.IsOnline()) continue;

                int cell_index = 0, cell_Fixindex = 0, index = deviceMapping.ExtensionName - 1;

                // OneZwjSomeFix decides what ExtensionName selects. For ExtensionName 3, true
                // reads ListHotStatus[2] at cell 0, while false reads ListHotStatus[0] at cell 2.
                if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
                {
                    cell_Fixindex = index;
                }
                else
                {
                    cell_index = index;
                }

                // Only the list index is range-checked here; the cell index is passed straight to
                // Enable.
                if (cell_Fixindex >= dev.PlcM2AUStatus_Plus.ListHotStatus.Count)
                {
                    continue;
                }

                if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(deviceMapping.nIndex))
                {
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex] = new Dictionary<PlcStatus.type, int>();
                }

                // Every M2AU flag is stored as 1 when Enable reports set and 0 otherwise.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.FixtureLockEnable] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.FixtureLockEnable) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.HeatOrCooled] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.plc2pc_IsChiller) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.SensorAbnormaly] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.plc2pc_ErrFlg_SensorAbnormaly) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.FixtureAlarm] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.plc2pc_ErrFlg_HeatAbnormaly) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.HardwareAlarm] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.plc2pc_ErrFlg_HardwareAbnormaly) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.HardwareAbnormalLimit] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.plc2pc_ErrFlg_HardwareMaxRetAbnormaly) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ForbidEnable] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.plc2pc_ForbidEnable) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.AlarmEnable] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.plc2pc_AlarmEnable) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqPreMTempCtrl_RampingFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqPreMTempCtrl_RampingFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqPreMTempCtrl_HoldingFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqPreMTempCtrl_HoldingFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqPreMTempCtrl_CompleteFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqPreMTempCtrl_CompleteFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqPreMTempCtrl_ErrFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqPreMTempCtrl_ErrFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqMoldCtrl_RampFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqMoldCtrl_RampFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqMoldCtrl_HoldFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqMoldCtrl_HoldFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqMoldCtrl_CompletionFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqMoldCtrl_CompletionFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqMoldCtrl_ErrFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqMoldCtrl_ErrFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqMainMold_RampingFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqMainMold_RampingFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqMainMold_HoldingFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqMainMold_HoldingFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqMainMold_CompleteFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqMainMold_CompleteFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqMainMold_ErrFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqMainMold_ErrFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqForMold_RampFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqForMold_RampFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqForMold_HoldFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqForMold_HoldFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqForMold_CompletionFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqForMold_CompletionFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqForMold_ErrFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqForMold_ErrFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqBackMoldCtrl_RampingFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqBackMoldCtrl_RampingFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqBackMoldCtrl_HoldingFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqBackMoldCtrl_HoldingFlg) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ReqBackMoldCtrl_CompleteFlg] = dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex].Enable(cell_index, PlcM2AU_Plus.type.ReqBackMoldCtrl_CompleteFlg) ? 1 : 0;

                // Logs when the backup list does not yet hold this entry, as on the first event,
                // or when the entry differs from the backup.
                if (dev.PlcM2AUBackup_Plus.ListHotStatus.Count <= cell_Fixindex ||
                    !dev.PlcM2AUBackup_Plus.ListHotStatus[cell_Fixindex].Equal(dev.PlcM2AUStatus_Plus.ListHotStatus[cell_Fixindex]))
                {
                    PrintLog(deviceMapping.nIndex, string.Format("设备{0}", deviceMapping.DevID), fixID);
                }
            }
        }

        /// <summary>
        /// Cold fixture i reads ListCoolStatus[i] directly. It uses the same lower-id-online gate
        /// as MiniCell, but its timestamp and transition check run on every event.
        /// </summary>
        private static void PlcM2AU_UpdatePlcStatus_Cool(Device dev)
        {
            for (int i = 0; i < ConfigVariable.Instance.ListCoolFixStatusPlus.Count; i++)
            {
                // Cold fixtures beyond the device's cold list are skipped rather than ending the
                // loop.
                if (i >= dev.PlcM2AUStatus_Plus.ListCoolStatus.Count)
                {
                    continue;
                }

                string coolStrFixLog = string.Empty;

                // True only when no device with a lower id is online; for example, DevID 1 always
                // passes because the loop body never runs.
                bool pre_devicesOnLine = true;
                for (int j = 1; j < dev.DevID; j++)
                {
                    Device preDev = (Device)ConfigVariable.Instance.Client.LookForDev(ConfigVariable.Instance.devType, (byte)j);
                    if (preDev != null && preDev.IsOnline)
                    {
                        pre_devicesOnLine = false;
                        break;
                    }
                }

                {
                    //分选机断开链接后PLC连接会断开，所以不用判断
                    var coolfix = ConfigVariable.Instance.ListCoolFixStatusPlus[i];
                    coolfix.PlcState.LastPlcConnectionTime = DateTime.Now;
                    // Transition check against the backup object; it logs only when ConnectStatus
                    // differs.
                    PLCStatusChanged_Cool(coolfix, dev, dev.PlcM2AUStatus_Plus, dev.PlcM2AUBackup_Plus);

                    // Values are written only while this device is online and no lower-id device
                    // is online.
                    if (dev.PlcM2AUStatus_Plus.IsOnline() && pre_devicesOnLine)
                    {
                        if (!ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool.ContainsKey(i))
                        {
                            ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i] = new Dictionary<PlcStatus.type, int>();
                        }

                        // The same flag set as the heat rows, read without a cell index from this
                        // cold entry.
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.FixtureLockEnable] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.FixtureLockEnable) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.HeatOrCooled] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.plc2pc_IsChiller) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.SensorAbnormaly] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.plc2pc_ErrFlg_SensorAbnormaly) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.FixtureAlarm] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.plc2pc_ErrFlg_HeatAbnormaly) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.HardwareAlarm] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.plc2pc_ErrFlg_HardwareAbnormaly) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.HardwareAbnormalLimit] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.plc2pc_ErrFlg_HardwareMaxRetAbnormaly) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ForbidEnable] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.plc2pc_ForbidEnable) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.AlarmEnable] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.plc2pc_AlarmEnable) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqPreMTempCtrl_RampingFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqPreMTempCtrl_RampingFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqPreMTempCtrl_HoldingFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqPreMTempCtrl_HoldingFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqPreMTempCtrl_CompleteFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqPreMTempCtrl_CompleteFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqPreMTempCtrl_ErrFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqPreMTempCtrl_ErrFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqMoldCtrl_RampFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqMoldCtrl_RampFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqMoldCtrl_HoldFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqMoldCtrl_HoldFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqMoldCtrl_CompletionFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqMoldCtrl_CompletionFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqMoldCtrl_ErrFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqMoldCtrl_ErrFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqMainMold_RampingFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqMainMold_RampingFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqMainMold_HoldingFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqMainMold_HoldingFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqMainMold_CompleteFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqMainMold_CompleteFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqMainMold_ErrFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqMainMold_ErrFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqForMold_RampFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqForMold_RampFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqForMold_HoldFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqForMold_HoldFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqForMold_CompletionFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqForMold_CompletionFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqForMold_ErrFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqForMold_ErrFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqBackMoldCtrl_RampingFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqBackMoldCtrl_RampingFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqBackMoldCtrl_HoldingFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqBackMoldCtrl_HoldingFlg) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.ReqBackMoldCtrl_CompleteFlg] = dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Enable(PlcM2AU_Plus.type.ReqBackMoldCtrl_CompleteFlg) ? 1 : 0;

                        // Both pressure values are converted with an int cast before storage.
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.PressureLevels] = (int)dev.PlcM2AUStatus_Plus.ListCoolStatus[i].PressSet;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[i][PlcStatus.type.PressureSetting] = (int)dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Press;

                        // Logs when the backup cold list is shorter than i + 1 or the entry
                        // differs, as a cold entry with fixture id 0.
                        if (dev.PlcM2AUBackup_Plus.ListCoolStatus.Count <= i ||
                            !dev.PlcM2AUBackup_Plus.ListCoolStatus[i].Equal(dev.PlcM2AUStatus_Plus.ListCoolStatus[i]))
                        {
                            PrintLog(i, string.Format("{0}{1}", Resource.ColdPress, i), 0, false);
                        }
                    }
                }
            }
        }

        #endregion

        #region 1-17
        /// <summary>
        /// This type has heat rows only. The clone into Plc3PTBackup comes after the heat pass so
        /// that pass compares against the previous event.
        /// </summary>
        private static void plc3PT_UpdatePlcStatus(NetEvent e)
        {
            Device dev = null;

            if (!devIsOnline(e, ref dev)) return;

            Plc3PT_UpdatePlcStatus_Heat(dev);
            dev.Plc3PTBackup.Clone(dev.Plc3PT);
        }

        /// <summary>
        /// Each mapping row resolves its own fixture. Device-wide machine states are copied to
        /// every row, and item states come from ListStatus[ExtensionName - 1].
        /// </summary>
        private static void Plc3PT_UpdatePlcStatus_Heat(Device dev)
        {
            var var = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == dev.DevID);
            foreach (var deviceMapping in var)
            {
                var fixID = deviceMapping.FixID;

                var fixIndex = fixID - 1;
                if (fixIndex < 0 || fixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                {
                    continue;
                }

                var fix = ConfigVariable.Instance.ListFixStatusPlus[fixIndex];
                fix.PlcState.LastPlcConnectionTime = DateTime.Now;
                // Runs before the online test so both directions of a connection transition are
                // logged.
                PLCStatusChanged_Heat(fix, dev, dev.Plc3PT, dev.Plc3PTBackup);
                if (!dev.Plc3PT.IsOnline()) continue;


                int index = deviceMapping.ExtensionName - 1;
                // ExtensionName beyond the item list skips the row after the transition check.
                if (index >= dev.Plc3PT.ListStatus.Count)
                {
                    continue;
                }

                if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(deviceMapping.nIndex))
                {
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex] = new Dictionary<PlcStatus.type, int>();
                }

                // General arm states and whole-machine states are device-wide, so every mapping
                // row of the device gets identical values here.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.MainArmRetract] = dev.Plc3PT.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.MainArmRetractInplace) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.MainArmStretched] = dev.Plc3PT.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.MainArmStretchInplace) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.MainArmUp] = dev.Plc3PT.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.MainArmGoUpInplace) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.MainArmDown] = dev.Plc3PT.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.MainArmGoDownInplace) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.PreArmMovePrepare] = dev.Plc3PT.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.PreArmMovePrepareInplace) ? 1 : 0;

                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.WholeMachineRun] = dev.Plc3PT.WholeStatusEnable(PlcLY3PT.WholeStatusType.WholeMachineRun) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.WholeMachinePause] = dev.Plc3PT.WholeStatusEnable(PlcLY3PT.WholeStatusType.WholeMachinePause) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.WholeMachineReset] = dev.Plc3PT.WholeStatusEnable(PlcLY3PT.WholeStatusType.WholeMachineReset) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.WholeMachineEmergencyStop] = dev.Plc3PT.WholeStatusEnable(PlcLY3PT.WholeStatusType.WholeMachineEmergencyStop) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.WholeMachineAutoRun] = dev.Plc3PT.WholeStatusEnable(PlcLY3PT.WholeStatusType.WholeMachineAutoRun) ? 1 : 0;

                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.SignalPCB] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.SignalPCB) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.SignalArriveInplace] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.SignalArriveInplace) ? 1 : 0;

                bool leftOutExist = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.LeftInExist); //出料左边是否有料盘
                bool rightOutExist = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.RightInExist); //出料右边是否有料盘
                // OutSignalLOrRExist is 1 only when both the left and right presence flags are
                // set; the two sides are also stored separately below.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.OutSignalLOrRExist] = leftOutExist && rightOutExist ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.SignalLExist] = leftOutExist ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.SignalRExist] = rightOutExist ? 1 : 0;

                // Encodes missing material as 1 for left only and 2 for right only. Both sides
                // missing, or neither, gives 0; the both-missing case is reported through
                // LAndRMissingmaterial.
                int leftorRightMissing = 0;
                if (dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.LeftMissingMaterial) && !dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.RightMissingMaterial))
                {
                    //缺少左边的料
                    leftorRightMissing = 1;
                }
                else if (!dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.LeftMissingMaterial) && dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.RightMissingMaterial))
                {
                    //缺少右料
                    leftorRightMissing = 2;
                }

                //左边或右边缺料
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.LOrRMissingmaterial] = leftorRightMissing;


                bool leftMissMaterial = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.LeftMissingMaterial);
                bool rightMissMaterial = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.RightMissingMaterial);

                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.LMissingmaterial] = (leftMissMaterial ? 1 : 0);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.RMissingmaterial] = (rightMissMaterial ? 1 : 0);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.LAndRMissingmaterial] = (leftMissMaterial && rightMissMaterial ? 1 : 0);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.SingalPreArmBlocking] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.SingalPreArmBlocking) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.WeightingRecovery] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.CntWeightingRecovery) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.WeightingReject] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.CntWeightingReject) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.WeightingRejectFull] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.DelWeightingRejectFull) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.InsideFixtureBarrier] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.CntInsideFixtureBarriers) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ItemSignal11] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal11) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ItemSignal12] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal12) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ItemSignal13] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal13) ? 1 : 0;
                // The TemperatureErrCode key carries the ItemSignal14 flag for this PLC type.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.TemperatureErrCode] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal14) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ItemSignal15] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal15) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ItemSignal16] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal16) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ItemSignal17] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal17) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ItemSignal18] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal18) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ItemSignal19] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal19) ? 1 : 0;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.ItemSignal20] = dev.Plc3PT.ListStatus[index].Enable(PlcLY3PTItem.type.ItemSignal20) ? 1 : 0;
                // Air pressure, the two environment temperatures, control type and error code are
                // stored as raw values, not as 0 or 1 flags.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.AirPressure] = dev.Plc3PT.ListStatus[index].AirPressure;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.EnvTempLeft] = dev.Plc3PT.ListStatus[index].EvnTempLeft;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.EnvTempRight] = dev.Plc3PT.ListStatus[index].EvnTempRight;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.CurrentControlType] = dev.Plc3PT.ListStatus[index].CtrlType;
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.CurrentErrorCode] = dev.Plc3PT.ListStatus[index].ErrCode;

                // Fixed at 1 for every row of this type instead of being read from the PLC.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[deviceMapping.nIndex][PlcStatus.type.HeatOrCooled] = 1;


                // Logs when the backup list lacks this index, as on the first event, or the item
                // differs from its backup.
                if (dev.Plc3PTBackup.ListStatus.Count <= index || !dev.Plc3PTBackup.ListStatus[index].Equal(dev.Plc3PT.ListStatus[index]))
                {
                    PrintLog(deviceMapping.nIndex, string.Format("设备{0}", deviceMapping.DevID), fixID);
                }
            }
        }
        #endregion

        #region CalriVo
        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="e"></param>
        private static void plcCalriVo_UpdatePlcStatus(NetEvent e)
        {
            // Parses an MC 3E binary reply to the D700 block read and applies it to the first heat
            // fixture only, writing into grid row 0.
            byte[] res = e.Msg1 as byte[];
            if (res == null) return;

            var listFix = ConfigVariable.Instance.ListFixStatusPlus;

            // Without a heat fixture there is nowhere to store the values, so the frame is
            // ignored.
            if (listFix.Count < 1) return;

            var fix = listFix[0];

            McCommand nResponse = new McCommand(McFrame.MC3E);


            // SetResponse extracts the data part into Response. Its return value is kept so a
            // nonzero result can zero the words below instead of dropping the frame.
            int iRResult = nResponse.SetResponse(res);


            byte[] buff = nResponse.Response;

            if (buff.Length < 1) return;

            //每个值2字节
            var Length = buff.Length / 2;
            // Frames with fewer than 54 16-bit words are dropped; a 120-byte data part, for
            // example, gives 60 words.
            if (Length < 54) return;


            // Each pair of bytes becomes one signed word in the platform's byte order. When
            // SetResponse returned nonzero, every word is 0, which still counts as a change if
            // earlier values were nonzero.
            short[] dicPlcStatus = new short[Length];
            for (int i = 0; i < Length; i++)
            {
                dicPlcStatus[i] = iRResult == 0 ? (short)BitConverter.ToInt16(buff, i * 2) : (short)0;
            }

            //地址： D700-761
            //开始值 0
            //加2个偏移 2
            int[] NeedIndex = new int[]
            {
               0,2,4,6,8,10,12,14,16,34,36,37,38,39,40,41,42,43,44,45,46,47,48,49,50,51,52,53,54
            };

            //截取特定位置
            var AimVaule = new int[NeedIndex.Length];
            // Only the words listed in NeedIndex take part in change detection. A change in an
            // unlisted word, such as word 20, leaves the stored values and the log untouched.
            for (int i = 0; i < NeedIndex.Length; i++)
            {
                AimVaule[i] = dicPlcStatus[NeedIndex[i]];
            }

            // The selected words are joined as a comma string and compared with the last stored
            // string; the first frame always differs from an empty or unset value.
            string NewPoint = String.Join(",", AimVaule);
            if (NewPoint != fix.PlcStateAllPoint)
            {
                // This type always uses grid row 0 regardless of the fixture mapping.
                if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(0))
                {
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0] = new Dictionary<PlcStatus.type, int>();
                }

                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.TemperatureCompletion] = dicPlcStatus[0];// D700
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.HeatPressureUpLimit] = dicPlcStatus[2];//D702  
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.OldTemperatureCompletion] = dicPlcStatus[4];//D704  
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.OldPressureUpper] = dicPlcStatus[6];//D706  
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.OldHeatCompletion] = dicPlcStatus[8];//D708  
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.TemperatureTimeCompletion] = dicPlcStatus[10];//D710  
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.OldPressureLowerLimit] = dicPlcStatus[12];//D712  
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.PressureCompletion] = dicPlcStatus[14];//D714  
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.PressureTimeCompletion] = dicPlcStatus[16];//D716  

                //带进站条码和SN绑定的信号
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.ScanWorkOrder] = dicPlcStatus[34];//D734 （工单扫码回块状态）   
                // Each barcode value joins two consecutive words into one 32-bit integer through
                // GetBarcode.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Bar_code1] = GetBarcode(dicPlcStatus[36], dicPlcStatus[37]);//D736  D737（条码1接收值）
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Bar_code2] = GetBarcode(dicPlcStatus[38], dicPlcStatus[39]);//D738  D739（条码2接收值）
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Bar_code3] = GetBarcode(dicPlcStatus[40], dicPlcStatus[41]);//D740  D741（条码3接收值）
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Bar_code4] = GetBarcode(dicPlcStatus[42], dicPlcStatus[43]);//D742  D743（条码4接收值）
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Bar_code5] = GetBarcode(dicPlcStatus[44], dicPlcStatus[45]);//D744  D745（条码5接收值）
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Bar_code6] = GetBarcode(dicPlcStatus[46], dicPlcStatus[47]);//D746  D747（条码6接收值）
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Bar_code7] = GetBarcode(dicPlcStatus[48], dicPlcStatus[49]);//D748  D749（条码7接收值）
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Bar_code8] = GetBarcode(dicPlcStatus[50], dicPlcStatus[51]);//D750  D751（条码8接收值）
                //只要一个条码 D752 （设备回块状态） D753 （设备回块值）
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.ScanCompletion7] = dicPlcStatus[52];
                // Words 52, 53 and 54 are copied raw into their keys.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.BarCode7State] = dicPlcStatus[53];
                //只要一个条码 D754 （触发工单接收扫码ng）
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.HeatOrCooled] = dicPlcStatus[54];
                // Logged under row 0 with an empty title and the first fixture's id.
                PrintLog(0, "", fix.FixtureID);

                // Saving the new string after logging lets the next identical frame skip the
                // rewrite and log.
                fix.PlcStateAllPoint = NewPoint;
            }
            // Any frame that passes the length check marks the first device of the fixture
            // connected and refreshes its timestamp, changed or not.
            fix.PlcState.bPlcConnection[fix.ListDevID[0]] = true;
            fix.PlcState.LastPlcConnectionTime = DateTime.Now;

        }
        /// <summary>
        /// 获取条码值
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private static int GetBarcode(short s1, short s2)
        {
            // The bytes of s1 come first and those of s2 second, so on a little-endian machine s1
            // is the low word and s2 the high word. For example, s1 = 0x1234 and s2 = 0x0001 give
            // 0x00011234, which is 70196; s1 = -1 with s2 = 0 gives 65535.
            List<byte> bytes = new List<byte>();
            bytes.AddRange(BitConverter.GetBytes(s1));
            bytes.AddRange(BitConverter.GetBytes(s2));
            return BitConverter.ToInt32(bytes.ToArray(), 0);
        }
        /// <summary>
        /// 请求状态
        /// </summary>
        /// <param name="obj"></param>
        private static void plcCalriVo_RequestPlcStatus(object obj)
        {
            TcpNega nComm = obj as TcpNega;

            if (nComm != null && nComm.IsTcpConnect)
            {
                // Builds a binary MC read of 60 consecutive D words starting at D700, which covers
                // the highest word the parser uses, word 54 at D754.
                byte[] res = McProtocolBinary.ReadDeviceBlock(PLCDeviceType.D, 700, 60);
                nComm.Send(res);
            }
        }

        /// <summary>
        /// Writes one D register. The write is dropped when the type is not CalriVo or the shared
        /// client is not connected, and no error is reported.
        /// </summary>
        public static void plcCalriVo_WritePlcState(FixStatusPlus fix, int iAddress, int nState)
        {
            if (ConfigVariable.Instance.ConfigPlus.devPlcType == PlcType._CalriVo)
            {
                // Builds a block write of length 1, so only the single D word at iAddress receives
                // nState.
                byte[] res = McProtocolBinary.WriteDeviceBlock(PLCDeviceType.D, iAddress, 1, new[] { nState });

                // The write goes through ConfigVariable.Instance.TcpClient, not through a
                // connection passed in as the poll requests do.
                if (ConfigVariable.Instance.TcpClient != null && ConfigVariable.Instance.TcpClient.IsTcpConnect)
                {
                    ConfigVariable.Instance.TcpClient.Send(res);
                }
            }
        }
        #endregion

        #region M2AU CMD 新PLC 全部指令
        /// <summary>
        /// 更新PLC状态
        /// </summary>
        /// <param name="e"></param>
        private static void plc112_UpdatePlcStatus(NetEvent e)
        {
            // This type parses only heat rows and keeps its comparison snapshot in
            // _dicPlcStatus112 instead of a backup object on the device.
            Device dev = null;
            if (!devIsOnline(e, ref dev))
                return;
            Plc112_UpdatePlcStatus_Heat(dev);
        }

        /// <summary>
        /// 加热信号
        /// </summary>
        /// <param name="dev"></param>
        private static void Plc112_UpdatePlcStatus_Heat(Device dev)
        {
            //配置文件中的对应关系
            var devDevice = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == dev.DevID);
            // A device with no mapping rows produces no data and no timestamp refresh.
            if (devDevice.Count() < 1) return;

            // As with MiniCell, the first mapping row's FixID chooses the fixture for the
            // timestamp and the log target.
            int fixID = devDevice.ToList()[0].FixID;

            int fixIndex = fixID - 1;
            // A FixID of 0 or one beyond the heat fixture list ends processing for this event.
            if (fixIndex < 0 || fixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                return;
            }

            var fix = ConfigVariable.Instance.ListFixStatusPlus[fixIndex];
            // The timestamp is refreshed even when the status reports offline; in that case no
            // values are written and the connection flag is not touched.
            fix.PlcState.LastPlcConnectionTime = DateTime.Now;
            if (dev.PlcStatuss.IsOnline())
            {
                foreach (var item in devDevice)
                {
                    int extension = item.ExtensionName;
                    // The slot index comes from the fixture id, not from ExtensionName, so every
                    // mapping row of the device reads the same slot; FixID 2, for example, reads
                    // slot 1.
                    int index = fix.FixtureID - 1; //索引

                    if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(item.nIndex))
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex] = new Dictionary<PlcStatus.type, int>();
                    }

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.FixtureLockEnable] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.FixtureLockEnable, index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.ForbidEnable] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.ForbidEnable, index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.ForbidOven] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.ForbidOven, index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.AlarmEnable] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.AlarmEnable, index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.AlarmEnableOven] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.AlarmEnableOven, index) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.TemperatureCompletion] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.TemperatureCompletion, index) ? 1 : 0;
                    // BarCode holds the integer from GetBarcodeIndex rather than a 0 or 1 flag.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.BarCode] = dev.PlcStatuss.GetBarcodeIndex(index);
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.Cool] = dev.PlcStatuss.GetIcOrAg(index) ? 1 : 0;
                    // CoolComeFrom is read without a slot index, so every row gets the same value.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[item.nIndex][PlcStatus.type.CoolComeFrom] = dev.PlcStatuss.GetCoolComeFrom();
                    // On the first event for a device the snapshot is a new, default-constructed
                    // status, so the first comparison is made against that object.
                    if (!_dicPlcStatus112.ContainsKey(dev.DevID))
                    {
                        _dicPlcStatus112[dev.DevID] = new Device.PlcStatus();
                    }

                    bool PrintLogFlag = false;
                    // The comparison uses item.nIndex + 1 and the multi-mold start mode. On a
                    // difference the row is logged and the snapshot is refreshed from the live
                    // status.
                    if(!dev.PlcStatuss.Equal(_dicPlcStatus112[dev.DevID], item.nIndex+1, StartMode._MultipMold))
                    {
                        PrintLogFlag = true;
                   
                        PrintLog(item.nIndex, string.Format("设备{0}", item.DevID), fixID);
                    }
                    if (PrintLogFlag)
                    {
                        // The snapshot is refreshed inside the row loop, so for a device with
                        // several rows, later rows compare against the just-updated snapshot and
                        // usually log nothing.
                        _dicPlcStatus112[dev.DevID].Clone(dev.PlcStatuss);
                    }
                        // Runs only inside the IsOnline block, so here it always sets the device's
                        // connection flag to true.
                        PLCStatusChanged_Heat1(fix, dev, dev.PlcStatuss);
                }
            }
       
        }
        #endregion

        #region 日志管理
        /// <summary>
        /// 从BUFFER中拿到的PLC状态和信号：根据第一条状态信息显示 并记录到数据库
        /// </summary>
        /// <param name="nIndex">设备上一层的按键索引</param>
        /// <param name="strlogTitle">日志记录打印的内容 设备上一层的名称  老化温湿度工装1</param>
        /// <param name="nFixID">工装号</param>
        /// <param name="bHeat">是老化还是冷压</param>
        private static void PrintLog(int nIndex, string strlogTitle, int nFixID, bool bHeat = true)
        {
            // Two texts are built in parallel: the display text, where changed values are
            // bracketed, and the database text, which gets the "****_" prefix and log-format
            // values.
            string strlogDesc = strlogTitle;
            string strlogDBDesc = "****_" + strlogTitle;
            Dictionary<int, Dictionary<PlcStatus.type, int>> nowPlcPoint = null;
            Dictionary<int, Dictionary<PlcStatus.type, int>> backPlcPoint = null;
            // bHeat picks the heat grid dictionaries or the cold-fixture dictionaries, together
            // with their backups; the cold callers pass false.
            if (bHeat)
            {
                nowPlcPoint = ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat;
                backPlcPoint = ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat_backups;
            }
            else
            {
                nowPlcPoint = ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool;
                backPlcPoint = ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool_backups;
            }

            bool bStas1Log = false;

            //输出产品状态变化的结果
            foreach (var item in ConfigVariable.Instance.ConfigPlus.listPlcStatustype)
            {
                // Walks the configured signal list in its own order. Callers create
                // nowPlcPoint[nIndex] before calling, because this indexer throws
                // KeyNotFoundException for a missing row.
                if (nowPlcPoint[nIndex].ContainsKey(item))
                {
                    int value = nowPlcPoint[nIndex][item];
                    //现在的PLC点位值和通过界面修改的  不一样，高亮
                    if (StateChange(ref backPlcPoint, nIndex, item, value))
                    {
                        // StateChange returns true only when a backup value existed and differed.
                        // The very first value seen for a signal only seeds the backup, so it is
                        // never bracketed or logged.
                        strlogDesc += string.Format(" 【{0}】", Other.Other.GetPlcSignalField(value, item));
                        bStas1Log = true;
                    }
                    else
                    {
                        strlogDesc += string.Format(" {0}", Other.Other.GetPlcSignalField(value, item));
                    }
                    // Every configured signal present in the row goes into the database text,
                    // changed or not.
                    strlogDBDesc += string.Format(" {0}", Other.Other.GetPlcSignalField_log(value, item));
                }
            }


            //如果有变化 则记录日志
            if (bStas1Log)
            {
                //输出剩下的产品状态
                foreach (var statusType in nowPlcPoint[nIndex])
                {
                    // Signals not in the configured list are appended only to the database text,
                    // and only when at least one configured signal changed.
                    var item = statusType.Key;
                    //从数据库和设备交互中获取的界面不统一
                    if (!ConfigVariable.Instance.ConfigPlus.listPlcStatustype.Contains(item))
                    {
                        strlogDBDesc += string.Format(" {0}", Other.Other.GetPlcSignalField_log(statusType.Value, item));
                    }
                }
                // The display text is sent at level _1 under nFixID, and the database text goes to
                // LogFile.LogHit; nothing is written when no configured signal changed.
                ConfigVariable.Instance.logInfo.SendDpl(nFixID, Leaver._1, strlogDesc);
                LogFile.LogHit(strlogDBDesc);
            }


        }

        /// <summary>
        /// 判断该数据是否状态变化了
        /// <para>判断上一次保存的值和当前的值不一样 就刷新</para>
        /// </summary>
        /// <param name="dic_backUp"></param>
        /// <param name="nIndex"></param>
        /// <param name="PlcStas"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private static bool StateChange(ref Dictionary<int, Dictionary<PlcStatus.type, int>> dic_backUp, int nIndex, PlcStatus.type PlcStas, int Value)
        {
            // Compares one signal with its saved value. With a saved 0 and a new 1, it stores 1
            // and returns true; a second 1 returns false. A signal with no saved value is stored
            // and returns false.
            if (dic_backUp != null && dic_backUp.ContainsKey(nIndex) && dic_backUp[nIndex].ContainsKey(PlcStas))
            {
                if (dic_backUp[nIndex][PlcStas] != Value)
                {
                    // Updating the backup in place means each change is reported once, and
                    // repeated equal values stay quiet.
                    dic_backUp[nIndex][PlcStas] = Value;
                    return true;
                }
            }
            else
            {
                // A null backup map gets a new dictionary through the ref parameter before the
                // signal is seeded.
                if (dic_backUp == null)
                    dic_backUp = new Dictionary<int, Dictionary<PlcStatus.type, int>>();

                if (!dic_backUp.ContainsKey(nIndex))
                    dic_backUp.Add(nIndex, new Dictionary<PlcStatus.type, int>());

                // Seeds or overwrites the saved value without reporting a change.
                dic_backUp[nIndex][PlcStas] = Value;
            }

            return false;
        }
        #endregion
    }
}
