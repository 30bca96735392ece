/*
 * Turns PLC status words from production-line devices into readable status text and checks PLC
 * state before a fixture is switched. OnPlc112, OnPlcM2AUCellData and OnPlc10PPMCellData each
 * compare the device's current status with a stored copy: a per-device dictionary entry, backup
 * lists on the device, or the shared _listM2AUCoolStatus list. When an entry is new or differs,
 * they update the copy, build text through OutPutPlcStatus, GetM2Status or Get10PPMStatus, and
 * pass it to SendTip with a fixture number. GetDeviceMove_2Info reads mini-cell and MTW status
 * bits and returns true when any of them should block the switch.
 */
using BatMes;
using BatMes.Service.Model;
using Common;
using static Common.Log;
using Drarira.Mass.Platform;
using Network;
using Bramedor.BTS.Service;
using System;
using System.Linq;
using System.Windows.Forms;
using Resource = Common.Resource;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region PLC类型0773解析
        /// <summary>
        /// Handles only the OneZwjSomeFix layout. It walks every fixture number but acts only on
        /// the slice owned by this device, [(DevID-1)*FixCountEachDev, DevID*FixCountEachDev). With
        /// FixCountEachDev=4 and DevID=2, that slice is i=4..7.
        /// </summary>
        private void OnPlc112(Device dev)
        {
            if (!_config.OneZwjSomeFix)
            {
                return;
            }
            if (!_dicPlcStatus112.ContainsKey(dev.DevID))
            {
                // The first poll of a device stores a fresh PlcStatus as its baseline, so that
                // call compares against that new object.
                _dicPlcStatus112.Add(dev.DevID, new Device.PlcStatus());
            }
            bool nRet = false;
            for (int i = 0; i < _config.TotalFixCount; i++)
            {
                if (i >= (dev.DevID - 1) * _config.FixCountEachDev && i < dev.DevID * _config.FixCountEachDev)
                {
                    // Position of the fixture inside its PLC. With FixCountEachPlc=2, i=4..7 gives
                    // 0,1,0,1. The EMicrocosmicCouple case below instead counts positions per
                    // device, giving 0..3 for the same i.
                    int nIndex = i % _config.FixCountEachPlc;
                    if (dev.PlcTypee == Device.PlcType.EMicrocosmicCouple && StartModee != SystemSet.StartMode.OneAndTwoNOOffline)
                    {
                        nIndex = i % _config.FixCountEachDev;
                    }

                    // Equal takes a 1-based position (nIndex+1) and the start mode.
                    // OutPutPlcStatus gets the 0-based nIndex for reading bits and i for the
                    // fixture number.
                    if (!dev.PlcStatuss.Equal(_dicPlcStatus112[dev.DevID], nIndex + 1, StartModee))
                    {
                        nRet = true;
                        OutPutPlcStatus(dev.PlcStatuss, dev.DevID, nIndex, i);
                    }
                }
            }
            // The baseline is refreshed once, after the loop and only if some fixture differed.
            // This keeps every fixture of this device compared against the same stored snapshot
            // during one call.
            if (nRet)
            {
                // Clone is called on the stored baseline with the current status.
                _dicPlcStatus112[dev.DevID].Clone(dev.PlcStatuss);
            }
        }

        /// <summary>
        /// Builds one space-separated line from the status bits at position index. Each bit chooses
        /// between two resource strings. The line is prefixed with the device id and sent to the
        /// 1-based fixture iFix+1.
        /// </summary>
        private void OutPutPlcStatus(Device.PlcStatus plc, int nDevID, int index, int iFix)
        {
            string sText = string.Empty;
            sText += (plc.GetPlcStatus(Device.PlcStatus.type.ClampingRelease, index) ? Resource.Resource.Clamp : Resource.Resource.FRelease) + " ";
            sText += (plc.GetPlcStatus(Device.PlcStatus.type.Material, index) ? Resource.Resource.Materials : Resource.Resource.NoMaterial) + " ";
            // The suffixes "1", "2", "1_2" and "2_2" keep the four transfer flags apart, because
            // they share the same HaveTransplan/NoTransplan texts.
            sText += (plc.GetPlcStatus(Device.PlcStatus.type.Move, index) ? Resource.Resource.HaveTransplan : Resource.Resource.NoTransplan) + "1 ";
            sText += (plc.GetPlcStatus(Device.PlcStatus.type.NetWorkCmd, index) ? Resource.Resource.NetWorkMsg0Send2 : Resource.Resource.NetWorkMsg0Send3) + " ";
            sText += (plc.GetPlcStatus(Device.PlcStatus.type.Move2, index) ? Resource.Resource.HaveTransplan : Resource.Resource.NoTransplan) + "2 ";
            // With IsFixFormOrCap, the configured type of fixture index+1 decides between cap and
            // formation wording. Otherwise the PLC's own GetIcOrAg bit decides. The same rule is
            // repeated for the plain cap/formation label further down.
            if (_config.IsFixFormOrCap)
            {
                if (_config.DicFixFormOrCap[index + 1] == FORM_TYPE.CAP)
                {
                    sText += (plc.GetPlcStatus(Device.PlcStatus.type.IcOrAg, index) ? Resource.Resource.BeingCap : Resource.Resource.finish) + " ";
                }
                else
                {
                    sText += (plc.GetPlcStatus(Device.PlcStatus.type.IcOrAg, index) ? Resource.Resource.BeingFormation : Resource.Resource.finish) + " ";
                }
            }
            else
            {
                if (plc.GetIcOrAg(index))
                {
                    sText += (plc.GetPlcStatus(Device.PlcStatus.type.IcOrAg, index) ? Resource.Resource.BeingCap : Resource.Resource.finish) + " ";
                }
                else
                {
                    sText += (plc.GetPlcStatus(Device.PlcStatus.type.IcOrAg, index) ? Resource.Resource.BeingFormation : Resource.Resource.finish) + " ";
                }
            }
            // One online/offline word for the whole PLC, not per fixture.
            sText += (plc.IsOnline() ? Resource.Resource.NetWorkMsg0Send6 : Resource.Resource.NetWorkMsg0Send5) + " ";

            // EMicrocosmicCouple outside OneAndTwoNOOffline reads an auto/manual bit per fixture.
            // Every other case reads a single auto flag for the PLC.
            if (plc.PlcTypee == Device.PlcType.EMicrocosmicCouple && _sysConfig.sysSet.StartModee != SystemSet.StartMode.OneAndTwoNOOffline)
            {
                sText += plc.AutoStatus(index) ? Resource.Resource.Automatic + " " : Resource.Resource.Manual + " ";
            }
            else
            {
                sText += plc.GetAuto() ? Resource.Resource.Automatic + " " : Resource.Resource.Manual + " ";
            }
           
            // The resource string is a format string whose placeholder receives the barcode index
            // at this position.
            sText += string.Format(Resource.Resource1.NetWorkMsg1Send3 + " ", plc.GetBarcodeIndex(index));

            sText += plc.GetFixtureShield(index) ? Resource.Resource.NetWorkMsg0Send7 + " " : Resource.Resource.NetWorkMsg0Send8 + " ";
            // IsTempOutofRangeSet1 flips the meaning of the temperature bit. When true, a set bit
            // shows NetWorkMsg0Send9; when false, a set bit shows NetWorkMsg0Send10.
            // Get10PPMStatus and GetDeviceMove_2Info use the same polarity switch.
            if (_config.IsTempOutofRangeSet1)
            {
                sText += (plc.GetFixtureTemp(index) ? Resource.Resource.NetWorkMsg0Send9 : Resource.Resource.NetWorkMsg0Send10) + " ";
            }
            else
            {
                sText += (plc.GetFixtureTemp(index) ? Resource.Resource.NetWorkMsg0Send10 : Resource.Resource.NetWorkMsg0Send9) + " ";
            }
            sText += (plc.GetPressureChange(index) ? Resource.Resource.NetWorkMsg0Send11 : Resource.Resource.NetWorkMsg0Send12) + " ";
            sText += (plc.GetStepFinish(index) ? Resource.Resource.NetWorkMsg0Send13 : Resource.Resource.NetWorkMsg0Send14) + " ";
            sText += (plc.GetMaterial2(index) ? Resource.Resource.Materials + "2" : Resource.Resource.NoMaterial + "2") + " ";
            sText += (plc.GetMove1_2(index) ? Resource.Resource.HaveTransplan + "1_2" : Resource.Resource.NoTransplan + "1_2") + " ";
            if (_config.IsFixFormOrCap)
            {
                sText +=( _config.DicFixFormOrCap[index + 1] == FORM_TYPE.CAP? Resource.Resource.cap : Resource.Resource.formation) + " ";
            }
            else
            {
                sText += (plc.GetIcOrAg(index) ? Resource.Resource.cap : Resource.Resource.formation) + " ";
            }
            sText += (plc.GetMove2_2(index) ? Resource.Resource.HaveTransplan + "2_2" : Resource.Resource.NoTransplan + "2_2") + " ";
            sText += (plc.GetAllNg(index) ? Resource.Resource.NetWorkMsg0Send15 : Resource.Resource.NetWorkMsg0Send16) + " ";
            sText += (plc.GetBarcodeInvalid(index) ? Resource.Resource.NetWorkMsg0Send17 : Resource.Resource.NetWorkMsg0Send18) + " ";
            sText += (plc.GetPreFinish(index) ? Resource.Resource.NetWorkMsg0Send19 : Resource.Resource.NetWorkMsg0Send20) + " ";
            sText += (plc.GetPreChl5VErr(index) ? Resource.Resource.Abnormal : Resource.Resource.Normal) + " ";
            sText += (plc.GetPrePressErr(index) ? Resource.Resource.Abnormal : Resource.Resource.Normal) + " ";
            sText += (plc.GetPreTempHeatingSwitch(index) ? Resource.Resource.stop : Resource.Resource.Normal) + " ";
            sText += (plc.GetPolarity(index) ? Resource.Resource.Cathode : Resource.Resource.Anode) + " ";
            sText += (plc.GetCheckStart(index) ? Resource.Resource.HaveSignal : Resource.Resource.NoSignal) + " ";
            sText += (plc.GetCheckRuning(0) ? Resource.Resource.checkRuning : Resource.Resource.checkFinish) + " ";
            sText += (plc.GetCheckResult(index) ? "NG" : "OK") + " ";
            sText += (plc.GetBarcodeBind(index) ? Resource.Resource.HaveSignal : Resource.Resource.NoSignal) + " ";
            // A set emergency-stop bit is rendered as NoEmeStop, and a clear bit as EmeStop.
            sText += (plc.GetEmeStop(index) ? Resource.Resource.NoEmeStop : Resource.Resource.EmeStop) + " ";
            sText += (plc.GetReqPause(index) ? Resource.Resource.HavePause : Resource.Resource.NoSuspension) + " ";
            sText += (plc.GetBindFinish(index) ? Resource.Resource.finish : Resource.Resource.Unfinished) + " ";
            sText += (plc.GetPolarityErr(index) ? Resource.Resource.Abnormal : Resource.Resource.Normal) + " ";
            sText += (plc.GetPauseFinish(index) ? Resource.Resource.finish : Resource.Resource.Unfinished) + " ";
            sText += (plc.GetOnOffTest(index) ? Resource.Resource.Alarm : Resource.Resource.Normal) + " ";

            // SendTip receives the 1-based fixture number, so fixture i=0 is reported as 1.
            SendTip(iFix + 1, Leaver.Navigator, Resource.Resource.device + " " + nDevID.ToString() + " " + sText);
        }
        #endregion
        #region PLC类型0773START
        #region PLC类型1233解析
        /// <summary>
        /// Two layouts. With OneZwjSomeFix, hot entries map to consecutive fixtures and the cool
        /// entries are also reported. Otherwise only hot entries are processed, mapped by device
        /// grouping. Backup lists grow lazily: an entry past the end of the backup is appended and
        /// always reported, so the first poll reports every entry.
        /// </summary>
        private void OnPlcM2AUCellData(Device dev)
        {
            if (_config.OneZwjSomeFix)
            {
                for (int i = 0; i < dev.PlcM2AUStatus.ListHotStatus.Count; i++)
                {
                    // First fixture number of this device. It does not depend on i. With
                    // FixCountEachDev=4 and DevID=3, nIndex is 9, so hot entry i goes to fixture
                    // 9+i.
                    int nIndex = (dev.DevID - 1) * _config.FixCountEachDev + 1;
                    if (i >= dev.PlcM2AUBackup.ListHotStatus.Count)
                    {
                        // An appended entry becomes the baseline for later polls.
                        dev.PlcM2AUBackup.ListHotStatus.Add(dev.PlcM2AUStatus.ListHotStatus[i]);
                        string str = GetM2Status(dev.PlcM2AUStatus.ListHotStatus[i]);
                        SendTip(nIndex + i, Leaver.Navigator, Resource.Resource.device + dev.DevID.ToString() + str);
                    }
                    else if (!dev.PlcM2AUStatus.Equal(dev.PlcM2AUStatus.ListHotStatus[i], dev.PlcM2AUBackup.ListHotStatus[i], StartModee))
                    {
                        // The backup entry is replaced before the tip is sent, so the same
                        // difference is not reported again on the next poll.
                        dev.PlcM2AUBackup.ListHotStatus[i] = dev.PlcM2AUStatus.ListHotStatus[i];
                        string str = GetM2Status(dev.PlcM2AUStatus.ListHotStatus[i]);
                        SendTip(nIndex + i, Leaver.Navigator, Resource.Resource.device + dev.DevID.ToString() + str);
                    }
                }

                // Cool entries are compared with _listM2AUCoolStatus, a class-level list indexed
                // only by position. Every device that reaches this path therefore reads and writes
                // the same stored values.
                for (int i = 0; i < dev.PlcM2AUStatus.ListCoolStatus.Count; i++)
                {
                    if (i >= _listM2AUCoolStatus.Count)
                    {
                        _listM2AUCoolStatus.Add(dev.PlcM2AUStatus.ListCoolStatus[i].Status);
                        string str = GetM2Status(dev.PlcM2AUStatus.ListCoolStatus[i].Status);
                        // Cool-press tips go to target 0 rather than a fixture and are labelled
                        // with the 1-based cool index.
                        SendTip(0, Leaver.Navigator, Resource.Resource.ColdPress + (i + 1).ToString() + " " + str);
                    }
                    else if (_listM2AUCoolStatus[i] != dev.PlcM2AUStatus.ListCoolStatus[i].Status)
                    {
                        _listM2AUCoolStatus[i] = dev.PlcM2AUStatus.ListCoolStatus[i].Status;
                        string str = GetM2Status(dev.PlcM2AUStatus.ListCoolStatus[i].Status);
                        SendTip(0, Leaver.Navigator, Resource.Resource.ColdPress + (i + 1).ToString() + " " + str);
                    }
                }
                // Returning here keeps the hot-status loop below for the other layout from running
                // a second time.
                return;
            }

            for (int i = 0; i < dev.PlcM2AUStatus.ListHotStatus.Count; i++)
            {
                // Devices are grouped by integer division. With DevCountEachFixture=2, DevID 3 and
                // 4 both give nIndex 2, and hot entry i goes to fixture 2+i.
                int nIndex = 1 + (dev.DevID - 1) / _config.DevCountEachFixture;
                if (i >= dev.PlcM2AUBackup.ListHotStatus.Count)
                {
                    dev.PlcM2AUBackup.ListHotStatus.Add(dev.PlcM2AUStatus.ListHotStatus[i]);
                    string str = GetM2Status(dev.PlcM2AUStatus.ListHotStatus[i]);
                    SendTip(nIndex + i, Leaver.Navigator, Resource.Resource.device + dev.DevID.ToString() + str);
                }
                else  if (!dev.PlcM2AUStatus.Equal(dev.PlcM2AUStatus.ListHotStatus[i], dev.PlcM2AUBackup.ListHotStatus[i], StartModee))
                {
                    dev.PlcM2AUBackup.ListHotStatus[i] = dev.PlcM2AUStatus.ListHotStatus[i];
                    string str = GetM2Status(dev.PlcM2AUStatus.ListHotStatus[i]);
                    SendTip(nIndex + i, Leaver.Navigator, Resource.Resource.device + dev.DevID.ToString() + str);
                }
            }
        }

        /// <summary>
        /// Expands a packed status value into text by testing bit types 0 through 29 in order. In
        /// the listed M1ToM2AU and M3ToM2AU start modes, only types in typeFtw or typeFtwSOC
        /// respectively are shown. Every other mode shows all of them.
        /// </summary>
        private string GetM2Status(int nStatus)
        {
            string sText = string.Empty;
            for (int i = 0; i < 30; i++)
            {
                bool bValue = Device.PlcM2AU.GetPlcStatus(nStatus, (Device.PlcM2AU.type)i);
                if (StartModee == SystemSet.StartMode.M1ToM2AUIntMachToM12_M2ToM12IntMachAndSorting ||
                    StartModee == SystemSet.StartMode.M1ToM2AUIntMachToM12_M2ToM12OffLine)
                {
                    // continue skips both the text and the trailing space at the end of the loop,
                    // so filtered types leave no gap.
                    if (!Device.PlcM2AU.typeFtw.Contains((Device.PlcM2AU.type)i))
                        continue;
                }
                else if (StartModee == SystemSet.StartMode.M3ToM2AUIntMachToM12_M2ToM12IntMachAndSorting)
                {
                    if (!Device.PlcM2AU.typeFtwSOC.Contains((Device.PlcM2AU.type)i))
                        continue;
                }

                switch ((Device.PlcM2AU.type)i)
                {
                    case Device.PlcM2AU.type.Run:
                        sText += (bValue ? Resource.Resource.Work : Resource.Resource.Non_work) + " ";
                        break;
                    case Device.PlcM2AU.type.Req:
                        sText += (bValue ? Resource.Resource.HaveRequest : Resource.Resource.NoRequest) + " ";
                        break;
                    case Device.PlcM2AU.type.Finish:
                        sText += (bValue ? Resource.Resource.finish : Resource.Resource.Unfinished) + " ";
                        break;
                    case Device.PlcM2AU.type.NetWorkCmd:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send21 : Resource.Resource.NetWorkMsg0Send22) + " ";
                        break;
                    case Device.PlcM2AU.type.ReqData:
                        sText += (bValue ? Resource.Resource.Materials : Resource.Resource.NoMaterial) + " ";
                        break;
                    case Device.PlcM2AU.type.Err:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send23 : Resource.Resource.NetWorkMsg0Send24) + " ";
                        break;
                    case Device.PlcM2AU.type.HaveNG:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send25 : Resource.Resource.NetWorkMsg0Send26) + " ";
                        break;
                    case Device.PlcM2AU.type.IsFormat:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send27 : Resource.Resource.NetWorkMsg0Send28) + " ";
                        break;
                    case Device.PlcM2AU.type.Complete:
                        sText += (bValue ? Resource.Resource.AllNG : Resource.Resource.NetWorkMsg0Send16) + " ";
                        break;
                    case Device.PlcM2AU.type.Complete2:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send11 : Resource.Resource.NetWorkMsg0Send12) + " ";
                        break;
                    case Device.PlcM2AU.type.Eme:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send29 : Resource.Resource.NetWorkMsg0Send30) + " ";
                        break;
                    case Device.PlcM2AU.type.Sign:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send31 : Resource.Resource.NetWorkMsg0Send32) + " ";
                        break;
                    case Device.PlcM2AU.type.Auto:
                        sText += (bValue ? Resource.Resource.Automatic : Resource.Resource.Manual) + " ";
                        break;
                    case Device.PlcM2AU.type.Num:
                        // A set Num bit shows EvenPosition, and a clear bit shows OddPosition.
                        sText += (bValue ? Resource.Resource.EvenPosition : Resource.Resource.OddPosition) + " ";
                        break;
                    case Device.PlcM2AU.type.Mass:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send33 : Resource.Resource.NetWorkMsg0Send34) + " ";
                        break;
                    case Device.PlcM2AU.type.Shield:
                        sText += (bValue ? Resource.Resource.Shield : Resource.Resource.Unshielded) + " ";
                        break;
                    case Device.PlcM2AU.type.Sanitary:
                        // A set Sanitary bit shows NoAlarm, and a clear bit shows HaveAlarm.
                        sText += (bValue ? Resource.Resource.NoAlarm : Resource.Resource.HaveAlarm) + " ";
                        break;
                    case Device.PlcM2AU.type.ClampingRelease:
                        sText += (bValue ? Resource.Resource.Clamp : Resource.Resource.FRelease) + " ";
                        break;
                    case Device.PlcM2AU.type.Temperature:
                        sText += (bValue ? Resource.Resource.WithinScope : Resource.Resource.OutsideScope) + " ";
                        break;
                    case Device.PlcM2AU.type.AlarmCode:
                        // AlarmCode writes a bare "1" or "0" with no space of its own. The space
                        // added after the switch separates it from the next entry.
                        sText += (bValue ? "1" : "0");
                        break;
                    case Device.PlcM2AU.type.PortDoorSta:
                        sText += (bValue ? Resource.Resource.ExistMal : Resource.Resource.NoMal) + " ";
                        break;
                    case Device.PlcM2AU.type.Alarm:
                        sText += (bValue ? Resource.Resource.HaveFireAlarm : Resource.Resource.NoFireAlarm) + " ";
                        break;
                    case Device.PlcM2AU.type.Alarm1:
                        sText += (bValue ? Resource.Resource.close : Resource.Resource.NotClose) + " ";
                        break;
                    case Device.PlcM2AU.type.Alarm2:
                        sText += (bValue ? Resource.Resource.Open : Resource.Resource.NotOpen) + " ";
                        break;
                    case Device.PlcM2AU.type.Alarm3:
                        sText += (bValue ? Resource.Resource.Abnormal : Resource.Resource.Normal) + " ";
                        break;
                    case Device.PlcM2AU.type.Alarm4:
                        sText += (bValue ? Resource.Resource.HaveFireAlarm : Resource.Resource.NoFireAlarm) + " ";
                        break;
                    case Device.PlcM2AU.type.Alarm5:
                        sText += (bValue ? Resource.Resource.ManualFireControl : Resource.Resource.NoManualFireControl) + " ";
                        break;
                }

                // Added after every type that passes the filter, including types with no case.
                // This gives a double space after most entries and a single space after AlarmCode.
                sText += " ";
            }
            return sText;
        }
        #endregion
        #region PLC类型0808部分
        /// <summary>
        /// Only acts in the OneZwjSomeFix layout. Hot entries map to fixtures the same way as in
        /// OnPlcM2AUCellData: FixCountEachDev=4 and DevID=2 give fixtures 5, 6, and so on. Unlike
        /// that method, each new or changed hot entry also raises PlcStatusChanged with its fixture
        /// number.
        /// </summary>
        private void OnPlc10PPMCellData(Device dev)
        {
            if (!_config.OneZwjSomeFix)
            {
                return;
            }
            for (int i = 0; i < dev.Plc10PPMStatus.ListHotStatus.Count; i++)
            {
                int nIndex = (dev.DevID - 1) * _config.FixCountEachDev + 1;
                if (i >= dev.Plc10PPMBackup.ListHotStatus.Count)
                {
                    dev.Plc10PPMBackup.ListHotStatus.Add(dev.Plc10PPMStatus.ListHotStatus[i]);
                    string strText = Get10PPMStatus(dev.Plc10PPMStatus.ListHotStatus[i]);
                    SendTip(nIndex + i, Leaver.Navigator, Resource.Resource.device + dev.DevID.ToString() + strText);

                    // The event is raised only when a handler is attached, after the tip has been
                    // sent.
                    if (PlcStatusChanged != null)
                        PlcStatusChanged(this, new EventPlcStatusChanged(nIndex + i));
                }
                else if (dev.Plc10PPMStatus.ListHotStatus[i] != dev.Plc10PPMBackup.ListHotStatus[i])
                {
                    dev.Plc10PPMBackup.ListHotStatus[i] = dev.Plc10PPMStatus.ListHotStatus[i];
                    string strText = Get10PPMStatus(dev.Plc10PPMStatus.ListHotStatus[i]);
                    SendTip(nIndex + i, Leaver.Navigator, Resource.Resource.device + dev.DevID.ToString() + strText);

                    if (PlcStatusChanged != null)
                        PlcStatusChanged(this, new EventPlcStatusChanged(nIndex + i));
                }
            }

            for (int i = 0; i < dev.Plc10PPMStatus.ListCoolStatus.Count; i++)
            {
                // Cool entries are handled only while the PLC reports online. When it is offline,
                // neither the backup nor the tips are touched, so a difference that is still
                // present will be reported once the PLC comes back online.
                if (dev.Plc10PPMStatus.IsOnline())
                {
                    if (i >= dev.Plc10PPMBackup.ListCoolStatus.Count)
                    {
                        dev.Plc10PPMBackup.ListCoolStatus.Add(dev.Plc10PPMStatus.ListCoolStatus[i]);
                        string strText = Get10PPMStatus(dev.Plc10PPMStatus.ListCoolStatus[i].Status);
                        // The label carries the device id in brackets, because cool tips all go to
                        // target 0 and would otherwise be indistinguishable between devices.
                        SendTip(0, Leaver.Navigator, Resource.Resource.ColdPress + (i + 1).ToString() + "(" + Resource.Resource.device + dev.DevID.ToString() + ") " + strText);
                    }
                    else if (dev.Plc10PPMBackup.ListCoolStatus[i] != dev.Plc10PPMStatus.ListCoolStatus[i])
                    {
                        dev.Plc10PPMBackup.ListCoolStatus[i] = dev.Plc10PPMStatus.ListCoolStatus[i];
                        string strText = Get10PPMStatus(dev.Plc10PPMStatus.ListCoolStatus[i].Status);
                        SendTip(0, Leaver.Navigator, Resource.Resource.ColdPress + (i + 1).ToString() + "(" + Resource.Resource.device + dev.DevID.ToString() + ") " + strText);
                    }
                }
            }
        }
        /// <summary>
        /// Tests bit types 0 through 14 with no start-mode filter. Types without a case add
        /// nothing, and each shown entry ends with one space; Move ends with "1 ".
        /// </summary>
        private string Get10PPMStatus(int nStatus)
        {
            string sText = string.Empty;
            for (int i = 0; i < 15; i++)
            {
                bool bValue = Device.Plc10PPM.GetPlcStatus(nStatus, (Device.Plc10PPM.type)i);
                switch ((Device.Plc10PPM.type)i)
                {
                    case Device.Plc10PPM.type.Press:
                        sText += (bValue ? Resource.Resource.Clamp : Resource.Resource.FRelease) + " ";
                        break;
                    case Device.Plc10PPM.type.Material:
                        sText += (bValue ? Resource.Resource.Materials : Resource.Resource.NoMaterial) + " ";
                        break;
                    case Device.Plc10PPM.type.Move:
                        sText += (bValue ? Resource.Resource.HaveTransplan : Resource.Resource.NoTransplan) + "1 ";
                        break;
                    case Device.Plc10PPM.type.NetWorkCmd:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send2 : Resource.Resource.NetWorkMsg0Send3) + " ";
                        break;
                    case Device.Plc10PPM.type.Test:
                        sText += (bValue ? Resource.Resource.Testing : Resource.Resource.NotTest) + " ";
                        break;
                    case Device.Plc10PPM.type.Auto:
                        sText += (bValue ? Resource.Resource.Automatic : Resource.Resource.Manual) + " ";
                        break;
                    case Device.Plc10PPM.type.Shield:
                        sText += (bValue ? Resource.Resource.FixShield : Resource.Resource.NetWorkMsg0Send99) + " ";
                        break;
                    case Device.Plc10PPM.type.Temperature:
                        // The same temperature polarity switch as in OutPutPlcStatus, driven by
                        // IsTempOutofRangeSet1.
                        if (_config.IsTempOutofRangeSet1)
                        {
                            sText += (bValue ? Resource.Resource.NetWorkMsg0Send9 : Resource.Resource.NetWorkMsg0Send10) + " ";
                        }
                        else
                        {
                            sText += (bValue ? Resource.Resource.NetWorkMsg0Send10 : Resource.Resource.NetWorkMsg0Send9) + " ";
                        }
                        break;
                    case Device.Plc10PPM.type.Err:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send11 : Resource.Resource.NetWorkMsg0Send12) + " ";
                        break;
                    case Device.Plc10PPM.type.Finish:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send35 : Resource.Resource.NetWorkMsg0Send36) + " ";
                        break;
                    case Device.Plc10PPM.type.Complete:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send15 : Resource.Resource.NetWorkMsg0Send16) + " ";
                        break;
                    case Device.Plc10PPM.type.Move2:
                        sText += (bValue ? Resource.Resource.HaveTransplan + "2" : Resource.Resource.NoTransplan + "2") + " ";
                        break;
                    case Device.Plc10PPM.type.ReqData:
                        sText += (bValue ? Resource.Resource.NetWorkMsg0Send23 : Resource.Resource.NetWorkMsg0Send24) + " ";
                        break;
                    case Device.Plc10PPM.type.Num:
                        // A set Num bit shows BeSegment, and a clear bit shows FroSegment.
                        sText += (bValue ? Resource.Resource.BeSegment : Resource.Resource.FroSegment) + " ";
                        break;
                }
            }
            return sText;
        }
        #endregion
        #region 夹具开关后PLC状态
        /// <summary>
        /// bug0012105: 开关夹具前做校验，如果PLC有异常，返回true
        /// Modify 2018/1/6
        /// </summary>
        public bool GetDeviceMove_2Info(Device dev)
        {
            // Starts as false, meaning no error. It stays false for the OneZwjSomeFix layout and
            // when the computed position falls outside 0..15.
            bool bErr = false;
            if (_config.OneZwjSomeFix)
            {
                return bErr;
            }
            // Reduces to ((DevID-1)/DevCountEachFixture) % FixCountEachPlc. With
            // DevCountEachFixture=2 and FixCountEachPlc=4, DevID=7 gives 3 and DevID=9 gives 0.
            int nFixCondition = ((1 + (dev.DevID - 1) / _config.DevCountEachFixture) - 1) % _config.FixCountEachPlc;
            // Only positions 0..15 are read. A DevID below 1 can make the value negative, and this
            // guard returns false for it.
            if (nFixCondition < 0 || nFixCondition >= 16)
            {
                return bErr;
            }

            // In these two start modes, every device reads position 0.
            if (StartModee == SystemSet.StartMode.DM2SmallCellAUEachOneMini_Us_JuLi ||
                StartModee == SystemSet.StartMode.DM2AndMPPM_Lian)
            {
                nFixCondition = 0;
            }
            // The mini-cell checks run only while that PLC is online. An error is any set Move2,
            // Move3, Move4 or Auto bit, or a clear Shield bit.
            if (dev.PlcMiniCellStatus.IsOnline())
            {
                if (dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.Move2, nFixCondition) ||
                    dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.Move3, nFixCondition) ||
                    dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.Move4, nFixCondition) ||
                    dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.Auto, nFixCondition) ||
                    !dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.Shield, nFixCondition))
                {
                    bErr = true;
                }
                // The temperature bit's error polarity follows IsTempOutofRangeSet1. When false, a
                // set bit is an error; when true, a clear bit is an error.
                if (!_config.IsTempOutofRangeSet1)
                {
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.TemperatureOutofRange, nFixCondition))
                    {
                        bErr = true;
                    }
                }
                else
                {
                    if (!dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.TemperatureOutofRange, nFixCondition))
                    {
                        bErr = true;
                    }
                }
            }
            // The MTW check runs independently of the mini-cell result, so either source alone can
            // set the error.
            if (dev.PlcStatusMTWs.IsOnline())
            {
                // The device's position within its fixture group. With DevCountEachFixture=2,
                // DevID=7 gives 0 and DevID=8 gives 1. It selects which move bit GetMoveStatus
                // returns.
                int nMoveStatus = (dev.DevID - 1) % _config.DevCountEachFixture;
                // An error is a clear DeviceNormal bit, or a set move bit for this device's
                // position, both read at channel 0 of position nFixCondition.
                if (!dev.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.DeviceNormal, 0, nFixCondition) ||
                    dev.PlcStatusMTWs.GetPlcStatus(dev.PlcStatusMTWs.GetMoveStatus(nMoveStatus), 0, nFixCondition))
                {
                    bErr = true;
                }
            }

            return bErr;
        }
        #endregion
        #endregion
    }
}
