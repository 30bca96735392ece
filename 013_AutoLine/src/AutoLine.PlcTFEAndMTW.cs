/*
 * Turns polled PLC status snapshots of one device into readable status lines and passes them to
 * SendTip, with one handler per PLC kind. Most handlers follow the same pattern. They first gate
 * on _config flags, the start mode or the device ID. They then compare the current snapshot with
 * the device's backup copy and build a message only for the slots that differ. Finally they clone
 * the current snapshot into the backup, so the next poll reports only new changes. The first
 * argument to SendTip is a listen-info index derived from the device ID and the per-device fixture
 * count in _config.
 */
using System;
using Common;
using static Common.Log;
using Common.Resource;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Reports TFE status changes, and only when _config.OneZwjSomeFix is set; otherwise it
        /// returns without touching the backup.
        /// </summary>
        private void OnPlcTFE(Common.Device dev)
        {
            if (!this._config.OneZwjSomeFix)
            {
                return;
            }
            // Each device carries three groups. Index i selects that group's bed state, smoke
            // value and row of four tray states, while Auto and SafeDoor are shared and show up in
            // every group's message.
            for (int i = 0; i < 3; i++)
            {
                // A group is reported only when its slot in plcStatusTFEBackup differs from
                // PlcStatusTFE, so an unchanged group costs nothing beyond the comparison.
                if (!dev.plcStatusTFEBackup.Equal(dev.PlcStatusTFE, i))
                {
                    // Fields are appended in a fixed order, each followed by a space, so the tip
                    // reads as one line.
                    string TFEMessage = "";
                    TFEMessage += Resource.PressState + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.BedSttus[i]) + " ";
                    TFEMessage += Resource.NetWorkMsg0Send97 + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.Smoke[i]) + " ";
                    TFEMessage += Common.Device.PlcTFE.Text(dev.PlcStatusTFE.Auto) + " ";
                    TFEMessage += Resource.SafetyDoor + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.SafeDoor) + " ";
                    TFEMessage += Resource.Tray + "1" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.TrayStatus[i, 0]) + " ";
                    TFEMessage += Resource.Tray + "2" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.TrayStatus[i, 1]) + " ";
                    TFEMessage += Resource.Tray + "3" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.TrayStatus[i, 2]) + " ";
                    TFEMessage += Resource.Tray + "4" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.TrayStatus[i, 3]) + " ";
                    TFEMessage += Resource.SmokeAlarm + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.Smoke[i]) + " ";
                    // Groups of one device get consecutive indexes after those of lower devices.
                    // For example, DevID 2 with FixCountEachDev 3 and i = 1 gives (2-1)*3+1+1 = 5.
                    int ListenInfoIndex = (dev.DevID - 1) * this._config.FixCountEachDev + 1 + i;
                    // In 100 Hz mode every group of the device shares the base index. With the
                    // same numbers this is (2-1)*3+1 = 4.
                    if (this._config.Is100HZ)
                    {
                        ListenInfoIndex = (dev.DevID - 1) * this._config.FixCountEachDev + 1;
                    }
                    
                    this.SendTip(ListenInfoIndex, Leaver.Ordin, TFEMessage);
                    // In 100 Hz mode only the first changed group is sent, because all groups
                    // would land on the same index.
                    if (this._config.Is100HZ)
                    {
                        break;
                    }
                }
            }
            // The backup is refreshed after the loop, even when nothing was sent, so a change is
            // reported once and not on every poll.
            dev.plcStatusTFEBackup.Clone(dev.PlcStatusTFE);
        }
        /// <summary>
        /// Reports the state of the JN DCR unit for devices 1 and 2 as one long space-separated
        /// tip, and only when its first status item has changed.
        /// </summary>
        private void OnPlcJNDCR(Common.Device dev)
        {
            // Only the first status item is read and compared; any further items in ListStatus are
            // ignored.
            int nGroupOrder = 0;

            //add begin 2020-06-14 异常处理，测试一半dev.DevID==0 造成进度条崩溃
            if (Common.TestSimuIni.IsBTSClientDebug())
            {
                // In BTS client debug mode with one of the two IR charge/discharge start modes,
                // the PLC is forced online with a fixed status and tray type, so the code below
                // has data to work with when no real PLC answers.
                if ((StartModee == Common.SystemSet.StartMode.IR_SeqNumber_ChargeDischarge) || (StartModee == Common.SystemSet.StartMode.IR_Pressure_ChargeDischarge))
                {
                    dev.PlcJN.ConnectStatus = Common.Device.PlcBase.ConnectType.Online;
                    // An item is added when the list is empty, so that index 0 is valid for the
                    // two assignments below.
                    if(dev.PlcJN.ListStatus.Count<1)
                    {
                        dev.PlcJN.ListStatus.Add(new Common.Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[nGroupOrder].Status = 1;
                    dev.PlcJN.ListStatus[nGroupOrder].nTrayStatuType = 3;                    
                }
            }
            //add end
           
            if (dev.DevID != 1 && dev.DevID != 2)
            {
                // Any device other than 1 or 2 is not reported here, and its backup stays
                // untouched.
                return;
            }
            // An empty status list means there is nothing to show yet.
            if (dev.PlcJN.ListStatus.Count < 1)
            {
                return;
            }
             // The early exit needs a backup item to compare against. While PlcJNBackup.ListStatus
             // is empty, as before the first clone, the state is always reported.
             if(dev.PlcJN.ListStatus.Count >0 && dev.PlcJNBackup.ListStatus.Count >0 && dev.PlcJN.ListStatus[nGroupOrder].Equal(dev.PlcJNBackup.ListStatus[nGroupOrder]))
             {
                 return;
             }

            // The message starts with the connection status, then lists every flag as one of two
            // texts, so its field order stays the same on every report.
            string message = string.Empty;

            message += " " + dev.PlcJN.ConnectStatusStr + " ";
            Common.Device.JNDcrItem tmpItem = dev.PlcJN.ListStatus[nGroupOrder];

            // Each flag from here on is tested with Enable on the same item. A set flag selects
            // the first text and a clear flag the second, so every field is always present.
            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJNewDataFlag))
            {
                message += " " + Common.Resource.Resource.HaveRequest;
            }
            else
            {
                message += " " + Common.Resource.Resource.NoRequest;
            }

            // The channel flags 1 to 4 each append the shared finish or testing text with the
            // channel number attached, for example the finish text plus "2" for channel 2.
            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJChannel1TestFinish))
            {
                message += " " + Common.Resource.Resource.finish + "1";
            }
            else
            {
                message += " " + Common.Resource.Resource.Testing + "1";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJChannel2TestFinish))
            {
                message += " " + Common.Resource.Resource.finish + "2";
            }
            else
            {
                message += " " + Common.Resource.Resource.Testing + "2";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJChannel3TestFinish))
            {
                message += " " + Common.Resource.Resource.finish + "3";
            }
            else
            {
                message += " " + Common.Resource.Resource.Testing + "3";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJChannel4TestFinish))
            {
                message += " " + Common.Resource.Resource.finish + "4";
            }
            else
            {
                message += " " + Common.Resource.Resource.Testing + "4";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJExistMovingFlag1))
            {
                message += " " + Common.Resource.Resource.HaveTransplan + "1";
            }
            else
            {
                message += " " + Common.Resource.Resource.NoTransplan + "1";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJExistMovingFlag2))
            {
                message += " " + Common.Resource.Resource.HaveTransplan + "2";
            }
            else
            {
                message += " " + Common.Resource.Resource.NoTransplan + "2";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJExistMovingFlag3))
            {
                message += " " + Common.Resource.Resource.HaveTransplan + "3";
            }
            else
            {
                message += " " + Common.Resource.Resource.NoTransplan + "3";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJExistMovingFlag4))
            {
                message += " " + Common.Resource.Resource.HaveTransplan + "4";
            }
            else
            {
                message += " " + Common.Resource.Resource.NoTransplan + "4";
            }

            // After the per-channel flags come single flags for the device, its cylinders and its
            // alarms, each again rendered as one of a fixed pair of texts.
            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJDeviceAbnormity))
            {
                message += " " + Common.Resource.Resource.Abnormal;
            }
            else
            {
                message += " " + Common.Resource.Resource.notAbnormalSign;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJChargeModuleWorkingFlag1))
            {
                message += " " + Common.Resource.Resource.chargeModuleTesting + "1";
            }
            else
            {
                message += " " + Common.Resource.Resource.chargeModuleTested + "1";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJChargeModuleWorkingFlag2))
            {
                message += " " + Common.Resource.Resource.chargeModuleTesting + "2";
            }
            else
            {
                message += " " + Common.Resource.Resource.chargeModuleTested + "2";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJChargeModuleWorkingFlag3))
            {
                message += " " + Common.Resource.Resource.chargeModuleTesting + "3";
            }
            else
            {
                message += " " + Common.Resource.Resource.chargeModuleTested + "3";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJChargeModuleWorkingFlag4))
            {
                message += " " + Common.Resource.Resource.chargeModuleTesting + "4";
            }
            else
            {
                message += " " + Common.Resource.Resource.chargeModuleTested + "4";
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJJackingCylState))
            {
                message += " " + Common.Resource.Resource.JackingCylCylExtended;
            }
            else
            {
                message += " " + Common.Resource.Resource.JackingCylCylRetracted;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJLefPushAirCylState))
            {
                message += " " + Common.Resource.Resource.LeftPushAirCylExtended;
            }
            else
            {
                message += " " + Common.Resource.Resource.LeftPushAirCylRetracted;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJRightPushAirCylState))
            {
                message += " " + Common.Resource.Resource.RightPushAirCylExtended;
            }
            else
            {
                message += " " + Common.Resource.Resource.RightPushAirCylRetracted;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJLefGrip1CylState))
            {
                message += " " + Common.Resource.Resource.LeftGrip1CylExtended;
            }
            else
            {
                message += " " + Common.Resource.Resource.LeftGrip1CylRetracted;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJLefGrip2CylState))
            {
                message += " " + Common.Resource.Resource.LeftGrip2CylExtended;
            }
            else
            {
                message += " " + Common.Resource.Resource.LeftGrip2CylRetracted;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJRightClamp1CylState))
            {
                message += " " + Common.Resource.Resource.RightClamp1CylExtended;
            }
            else
            {
                message += " " + Common.Resource.Resource.RightClamp1CylRetracted;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJRightClamp2CylState))
            {
                message += " " + Common.Resource.Resource.RightGrip2CylExtended;
            }
            else
            {
                message += " " + Common.Resource.Resource.RightClamp2CylRetracted;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJUpProCylState))
            {
                message += " " + Common.Resource.Resource.UpProCylExtension;
            }
            else
            {
                message += " " + Common.Resource.Resource.UpproCylRetState;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJLowProCylState))
            {
                message += " " + Common.Resource.Resource.LowProCylExtension;
            }
            else
            {
                message += " " + Common.Resource.Resource.LowProCylRetState;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJCylAlarmFlag))
            {
                message += " " + Common.Resource.Resource.CylinderIsFaulty;
            }
            else
            {
                message += " " + Common.Resource.Resource.CylinderNotFaulty;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJServoAlarmFlag))
            {
                message += " " + Common.Resource.Resource.ServoFaulty;
            }
            else
            {
                message += " " + Common.Resource.Resource.ServoNotFaulty;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJLogicAlarmFlag))
            {
                message += " " + Common.Resource.Resource.NetWorkMsg0Send55;
            }
            else
            {
                message += " " + Common.Resource.Resource.NetWorkMsg0Send56;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJMotFlowTimeoutAlarm))
            {
                message += " " + Common.Resource.Resource.ActionTimeoutAlarm;
            }
            else
            {
                message += " " + Common.Resource.Resource.MotFlowNotAlarm;
            }

            if (tmpItem.Enable(Common.Device.JNDcrItem.type.ZWJEmergstopalarm))
            {
                message += " " + Common.Resource.Resource.Emergstopalarm;
            }
            else
            {
                message += " " + Common.Resource.Resource.EmergstopNotAlarm;
            }

            // After the flags come the current test channel position and three status texts built
            // by the item itself.
            message += " " + Common.Resource.Resource.curChlPos + tmpItem.CurrTestChlPosition.ToString();

            message += " " + tmpItem.GetAutoType();
            message += " " + tmpItem.GetTrayStatuType();
            message += " " + tmpItem.GetRollerLineStatus();


            // Device 1 goes to index 1 with the charge process status. Device 2 goes to index 2
            // with the discharge process status. No other ID gets this far.
            int ListenInfoIndex = 0;
            if (dev.DevID == 1)
            {
                ListenInfoIndex = 1;

                message += " " + tmpItem.GetProcessStatus_Charge();
            }
            else
            {
                ListenInfoIndex = 2;

                message += " " + tmpItem.GetProcessStatus_Discharge();
            }

            // The device text and its ID are put in front of the message so the tip names its
            // source.
            this.SendTip(ListenInfoIndex, Leaver.Ordin, Common.Resource.Resource.device + dev.DevID.ToString() + message);

            // Cloning after sending makes the next call return early until the first item changes
            // again.
            dev.PlcJNBackup.Clone(dev.PlcJN);
        }
        /// <summary>
        /// Reports shorting-module status per group when _config.OneZwjSomeFix is set, using the
        /// same compare, send and clone pattern as the TFE handler.
        /// </summary>
        private void OnplcShortingM(Common.Device dev)
        {
            if (!this._config.OneZwjSomeFix)
            {
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                // Here the current snapshot is compared with the backup for group i, so only
                // groups that changed produce a message.
                if (!dev.PlcStatus_shortingM.Equal(dev.PlcStatus_shortingMBackup, i))
                {
                    string TFEMessage = "";

                    // Per-group flags are found by adding the group index to the first member of a
                    // run in StatusType. PushAirCyl1 + i is the press control flag of group i, and
                    // Pressing1 + i is its press bed flag.
                    if (dev.PlcStatus_shortingM.GetStatus((Common.Device.PlcStatusshortingM.StatusType)(Common.Device.PlcStatusshortingM.StatusType.PushAirCyl1 + i)))
                        TFEMessage += Resource.PressControl + Resource.Testing + " ";
                    else
                        TFEMessage += Resource.PressControl + Resource.finish + " ";

                    if (dev.PlcStatus_shortingM.GetStatus((Common.Device.PlcStatusshortingM.StatusType)(Common.Device.PlcStatusshortingM.StatusType.Pressing1 + i)))
                        TFEMessage += Resource.PressBed + Resource.close + " ";
                    else
                        TFEMessage += Resource.PressBed + Resource.Open + " ";
                    
                    // Each group has four tray positions, and the text numbers them 1 to 4.
                    for (int j = 0; j < 4; j++)
                    {
                        // Tray flags are laid out four per group. For example, group i = 2 and
                        // tray j = 3 read StatusType Have1 + 3 + 8 = Have1 + 11.
                        if (dev.PlcStatus_shortingM.GetStatus((Common.Device.PlcStatusshortingM.StatusType)(Common.Device.PlcStatusshortingM.StatusType.Have1 + j + i * 4)))
                            TFEMessage += Resource.Have + Resource.Tray + ((int)j + 1).ToString() + " ";
                        else
                            TFEMessage += Resource.NoTray + ((int)j + 1).ToString() + " ";
                    }
                    // Mode, SafeDoor, Smoke, FanAbnormal, SafeDoorAbnormal and Arrived are read
                    // without the group offset, so every group's message shows the same values for
                    // them.
                    if (dev.PlcStatus_shortingM.GetStatus(Common.Device.PlcStatusshortingM.StatusType.Mode))
                        TFEMessage += Resource.Automatic + " ";
                    else
                        TFEMessage += Resource.Manual + " ";
                    
                    if (dev.PlcStatus_shortingM.GetStatus(Common.Device.PlcStatusshortingM.StatusType.SafeDoor))
                        TFEMessage += Resource.SafetyDoor + Resource.close + " ";
                    else
                        TFEMessage += Resource.SafetyDoor + Resource.Open + " ";

                    // The fire, smoke and CO alarms are per group again, using the same run-plus-i
                    // offset as the press flags.
                    if (dev.PlcStatus_shortingM.GetStatus((Common.Device.PlcStatusshortingM.StatusType)(Common.Device.PlcStatusshortingM.StatusType.FireAlarm1 + i)))
                        TFEMessage += Resource.HaveFireAlarm + " ";
                    else
                        TFEMessage += Resource.NoFireAlarm + " ";
                    
                    if (dev.PlcStatus_shortingM.GetStatus((Common.Device.PlcStatusshortingM.StatusType)(Common.Device.PlcStatusshortingM.StatusType.SmokeAlarm1 + i)))
                        TFEMessage += Resource.SmokeAlarm + Resource.HaveAlarm + " ";
                    else
                        TFEMessage += Resource.SmokeAlarm + Resource.NoAlarm + " ";

                    if (dev.PlcStatus_shortingM.GetStatus((Common.Device.PlcStatusshortingM.StatusType)(Common.Device.PlcStatusshortingM.StatusType.COAlarm1 + i)))
                        TFEMessage += Resource.COAlarm + Resource.HaveAlarm + " ";
                    else
                        TFEMessage += Resource.COAlarm + Resource.NoAlarm + " ";

                    if (dev.PlcStatus_shortingM.GetStatus(Common.Device.PlcStatusshortingM.StatusType.Smoke))
                        TFEMessage += Resource.Have + Resource.SmokeAlarm + " ";
                    else
                        TFEMessage += Resource.Nix + Resource.SmokeAlarm + " ";


                    if (dev.PlcStatus_shortingM.GetStatus(Common.Device.PlcStatusshortingM.StatusType.FanAbnormal))
                        TFEMessage += Resource.CoolFanState + Resource.Abnormal + " ";
                    else
                        TFEMessage += Resource.CoolFanState + Resource.Normal + " ";

                    if (dev.PlcStatus_shortingM.GetStatus(Common.Device.PlcStatusshortingM.StatusType.SafeDoorAbnormal))
                        TFEMessage += Resource.Abnormal + " ";
                    else
                        TFEMessage += Resource.Normal + " ";

                    if (dev.PlcStatus_shortingM.GetStatus(Common.Device.PlcStatusshortingM.StatusType.Arrived))
                        TFEMessage += Resource.ArrLocation + " ";
                    else
                        TFEMessage += Resource.NoArrLocation + " ";

                    // The index is the same as in the TFE handler. For example, DevID 1 with
                    // FixCountEachDev 3 and group 2 gives 0*3+1+2 = 3.
                    int ListenInfoIndex = (dev.DevID - 1) * this._config.FixCountEachDev + 1 + i;

                    // In 100 Hz mode the index is the device ID itself. Only the group whose
                    // number equals (DevID-1) % 3 is sent; for example, DevID 5 gives 4 % 3 = 1,
                    // so only group 1 is reported.
                    if (this._config.Is100HZ)
                    {
                        ListenInfoIndex = dev.DevID;
                        if (((dev.DevID - 1) % 3) != i)
                        {
                            continue;
                        }
                    }

                    // The message is sent under the index chosen above.
                    this.SendTip(ListenInfoIndex, Leaver.Ordin, TFEMessage);
                }
            }
            // The backup is refreshed once, after all three groups, so a skipped group's change is
            // not reported again on the next poll.
            dev.PlcStatus_shortingMBackup.Clone(dev.PlcStatus_shortingM);
        }

        /// <summary>
        /// Reports changes of the cooling press slots on the shared mini-cell PLC. It runs only
        /// when OneZwjSomeFix is off and at least one cooling fixture is configured.
        /// </summary>
        private void OnPlcMiniCellCoolData(Common.Device dev)
        {
            if (this._config.OneZwjSomeFix || this._config.CoolFixCount < 1)
            {
                return;
            }

            // Cooling fixtures are numbered from 1 to CoolFixCount inclusive.
            for (int i = 1; i <= this._config.CoolFixCount; i++)
            {
                // Only slot positions below 16 are handled, counting the normal fixtures first.
                // For example, with TotalFixCount 14 the loop stops at i = 2, because 2 + 14 = 16;
                // it returns, so every later cooling fixture is skipped as well.
                if(i + this._config.TotalFixCount >= 16)
                {
                    return;
                }
                // offsetWrite is the slot of cooling fixture i in the mini-cell data. It is used
                // for the change check and for every field read below.
                int offsetWrite = this.PlcMiniCellCoolIndex(i);
                int backupComeform = dev.PlcMiniCellBackup.GetCoolComeFrom(offsetWrite);
                int offsetcomform = dev.PlcMiniCellStatus.GetCoolComeFrom(offsetWrite);
                // A slot counts as changed when its status differs from the backup or when the
                // cooling source value differs. The source value is compared separately, as its
                // own condition.
                if (!dev.PlcMiniCellBackup.Equal(dev.PlcMiniCellStatus, offsetWrite) || (backupComeform != offsetcomform))
                {
                    string Message = string.Empty;
                    // The slot is reported only when no device with a lower ID is online. Devices
                    // that LookForDev cannot find count as offline, so among devices polling the
                    // same data only the lowest-numbered online one sends.
                    bool AllLowDevOffline = true;
                    for (int j = 1; j < dev.DevID; j++)
                    {
                        Common.Device FormerDev = this.Client.LookForDev(this.DeviceType, (ushort)(byte)j);
                        if (FormerDev != null)
                        {
                            if (FormerDev.IsOnline)
                            {
                                AllLowDevOffline = false;
                                break;
                            }
                        }
                    }
                    // The non-short-circuit & evaluates both sides; a report needs the mini-cell
                    // PLC online and no lower device online.
                    if ((dev.PlcMiniCellStatus.IsOnline()) & AllLowDevOffline)
                    {
                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Clamp, offsetWrite))
                        {
                            Message += Resource.Clamp + " ";
                        }
                        else
                        {
                            Message += Resource.FRelease + " ";
                        }

                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Material, offsetWrite))
                        {
                            Message += Resource.Materials + " ";
                        }
                        else
                        {
                            Message += Resource.NoMaterial + " ";
                        }

                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.TransplanL, offsetWrite))
                        {
                            Message += Resource.HaveTransplan + "1 ";
                        }
                        else
                        {
                            Message += Resource.NoTransplan + "1 ";
                        }

                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.TransplanR, offsetWrite))
                        {
                            Message += Resource.HaveTransplan + "2  ";
                        }
                        else
                        {
                            Message += Resource.NoTransplan + "2  ";
                        }

                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.AutoState, offsetWrite))
                        {
                            Message += Resource.Automatic + " ";
                        }
                        else
                        {
                            Message += Resource.Manual + " ";
                        }

                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Have, offsetWrite))
                        {
                            Message += Resource.NetWorkMsg0Send7 + " ";
                        }
                        else
                        {
                            Message += Resource.NetWorkMsg0Send8 + " ";
                        }

                        // IsTempOutofRangeSet1 swaps how the temperature alarm bit is read. With
                        // the setting on, a set bit gives NetWorkMsg0Send100. With it off, the
                        // same set bit gives NetWorkMsg0Send101.
                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.TemperatureAlarm, offsetWrite))
                        {
                            if (this._config.IsTempOutofRangeSet1)
                            {
                                Message += Resource.NetWorkMsg0Send100 + " ";
                            }
                            else
                            {
                                Message += Resource.NetWorkMsg0Send101 + " ";
                            }
                        }
                        else
                        {
                            if (this._config.IsTempOutofRangeSet1)
                            {
                                Message += Resource.NetWorkMsg0Send101 + " ";
                            }
                            else
                            {
                                Message += Resource.NetWorkMsg0Send100 + " ";
                            }
                        }

                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.FlowAbnormal, offsetWrite))
                        {
                            Message += Resource.NetWorkMsg0Send11 + " ";
                        }
                        else
                        {
                            Message += Resource.NetWorkMsg0Send12 + " ";
                        }

                        // The cooling source value is appended last, as a number.
                        Message += Resource.ColdPreSource + " " + dev.PlcMiniCellStatus.GetCoolComeFrom(offsetWrite).ToString();

                        // Cooling tips always go to index 0, tagged with the cooling press text
                        // and the 1-based cooling fixture number i.
                        this.SendTip(0, Leaver.Ordin, string.Format("{0}{1} {2}", Resource.ColdPress, i, Message));

                    }
                }
            }
        }

        /// <summary>
        /// Reports MTW status changes for a device. It has two paths: one fixture per device group
        /// when OneZwjSomeFix is off, and a scan of every fixture the device owns when it is on.
        /// Any exception is caught and logged, so a bad index does not escape to the caller.
        /// </summary>
        private void OnplcMTW(Common.Device dev)
        {
            try
            {
                // Only group 0 is passed to OutPutPlcStatuMTWs.
                byte nGroupOrder = 0;

                // Slot 0 is used in the start modes that collapse every fixture onto one PLC slot.
                const byte NoUseChl = 0;
                if (!this._config.OneZwjSomeFix)
                {
                    // In these three modes several devices share one fixture, and only the device
                    // whose ID is a multiple of DevCountEachFixture reports for it.
                    if ((StartModee == Common.SystemSet.StartMode.ConnectResistance) || (StartModee == Common.SystemSet.StartMode.JyotiRatingSingle) || (StartModee == Common.SystemSet.StartMode.UpgradeFactory))
                    {
                        if (dev.DevID % this._config.DevCountEachFixture != 0)
                        {
                            return;
                        }
                    }

                    int index = 0;
                    // index is the 1-based fixture number of the device. For example,
                    // DevCountEachFixture 4 and DevID 8 give 1 + 7/4 = 2, and with FixCountEachPlc
                    // 2 the slot in the PLC is (2-1) % 2 = 1.
                    index = 1 + ((dev.DevID - 1) / this._config.DevCountEachFixture);
                    int nFixIndexInPlc = (index - 1) % this._config.FixCountEachPlc;

                    // Slots outside 0..15 are skipped. A negative slot is possible, for example
                    // DevID 0 with DevCountEachFixture 1 gives index 0 and slot -1 % n = -1.
                    if (nFixIndexInPlc < 0 || nFixIndexInPlc >= 16)
                    {
                        return;
                    }

                    // These start modes read every fixture from slot 0, after the range check
                    // above.
                    if ((StartModee == Common.SystemSet.StartMode.MultBoardTest) || (StartModee == Common.SystemSet.StartMode.ConnectResistance)
                        || (StartModee == Common.SystemSet.StartMode.JyotiRatingSingle) || (StartModee == Common.SystemSet.StartMode.SelfDiscSmallRate) || (StartModee == Common.SystemSet.StartMode.UpgradeFactory))
                    {
                        nFixIndexInPlc = NoUseChl;
                    }
                    
                   

                    // Output and backup refresh touch only this one slot, so other fixtures' slots
                    // keep their own change state.
                    if (!dev.PlcMTWBackup.Equal(dev.PlcStatusMTWs, nFixIndexInPlc))
                    {
                        OutPutPlcStatuMTWs(dev.PlcStatusMTWs, nGroupOrder, nFixIndexInPlc, index);

                        dev.PlcMTWBackup.Clone(dev.PlcStatusMTWs, nFixIndexInPlc);
                    }
                }
                else
                {
                    // Every configured fixture number is visited, but only those in this device's
                    // range are acted on.
                    for (int i = 0; i < this._config.TotalFixCount; i++)
                    {
                        // The device owns fixtures startIndex up to, but not including, endIndex.
                        // For example, DevID 2 with FixCountEachDev 3 owns 3, 4 and 5.
                        int startIndex = (dev.DevID - 1) * this._config.FixCountEachDev;
                        int endIndex = dev.DevID * this._config.FixCountEachDev;

                        // The slot is the position of the fixture within its device. For example,
                        // fixture i = 4 with FixCountEachDev 3 maps to slot 1.
                        int nFixIndexInPlc = i % this._config.FixCountEachDev;

                        // In the DZDS negative-form mode the slot is recalculated from the 1-based
                        // fixture number by CalcDZDSNegaFormFixIndexInDev.
                        if ((StartModee == Common.SystemSet.StartMode.DZDS_NegaFormFixtureIndexInPlc))
                        {
                            nFixIndexInPlc = CalcDZDSNegaFormFixIndexInDev(i + 1, this._config.FixCountEachDev, nFixIndexInPlc, false);
                        }
                        else if (StartModee == Common.SystemSet.StartMode.SingleChlTest)
                        {
                            nFixIndexInPlc = NoUseChl;
                        }

                        // Output happens only for fixtures of this device whose slot differs from
                        // the backup.
                        if ((i >= startIndex) && (i < endIndex) && (!dev.PlcMTWBackup.Equal(dev.PlcStatusMTWs, nFixIndexInPlc)))
                        {
                            // The inner try keeps a failed output for one fixture from stopping
                            // the loop; the error is logged with the device ID, slot and loop
                            // index.
                            try  // 测试异常 dev.DevID =0,Fixid=-1
                            {
                                OutPutPlcStatuMTWs(dev.PlcStatusMTWs, nGroupOrder, nFixIndexInPlc, i + 1);
                            }
                            catch (Exception ex)
                            {
                                LogFile.LogErr(string.Format("MTW读取状态时超出范围, 设备ID = {0}, nFixIndexInPlc = {1}, i = {2}, 异常信息:{3}", dev.DevID, nFixIndexInPlc, i, System.Environment.NewLine + ex.ToString()));
                            }
                            // The backup is cloned even after a failed output, so the same change
                            // is not retried on every poll.
                            dev.PlcMTWBackup.Clone(dev.PlcStatusMTWs, nFixIndexInPlc);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the rest of the method, including the path without
                // OneZwjSomeFix, end here and are written with LogHit.
                LogFile.LogHit(ex.ToString());
            }
        }
    }
}
