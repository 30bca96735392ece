/*
 * Builds one space-separated status text for a single fixture from a PLC status object and sends
 * it as an informative tip addressed by the fixture ID. The method first works out an index local
 * to the fixture's device, with the rule chosen by the current start mode. It then queries the PLC
 * object field by field using that device ID and index. Boolean flags choose one of two localized
 * resource strings. Numeric codes choose among several strings, and a code outside the handled
 * values adds nothing. Some groups appear only in certain start modes, and one pair of labels is
 * swapped by a configuration setting, so both the content and the length of the text depend on
 * StartModee and _config.
 */
using Common;
using static Common.Device;
using static Common.Log;
using Common.Resource;
using static Common.SystemSet;
using CommonCtrl;
using Bramedor.BTS.Service;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Reads one fixture's statuses and joins their labels in a fixed order; the order of the
        /// appends below is the order of fields in the text. nDevID and the computed index locate
        /// the data, while nFixID only addresses the outgoing tip. The method returns nothing; its
        /// only effect is the SendTip call at the end.
        /// </summary>
        private void OutPutPlcStatuMTWs(PlcStatusMTW plc, byte nDevID, int nFixIndexInDev, int nFixID)
        {
            // The index stays 0 for the modes excluded below (IFacture, IFacture_2, pretest and
            // the others listed), so in those modes every fixture on a device is queried at index
            // 0.
            int index = 0;
            if (StartModee != StartMode.IFacture && StartModee != StartMode.IFacture_2 && StartModee != StartMode.pretest
                && StartModee != StartMode.oneInOneOutAcceptSub && StartModee != StartMode.FormationTransplanPretest && StartModee != StartMode.FormationTransplanAging && StartModee != StartMode.BurnInForOneInOneOut)
            {
                // Turns a line-wide fixture position into one relative to its device. Example:
                // with FixCountEachDev 8, nDevID 3 and nFixIndexInDev 20, the index is 20 - 8 * 2
                // = 4. nDevID is a byte promoted to int, so nDevID 0 gives a multiplier of -1 and
                // adds FixCountEachDev instead of subtracting it.
                index = nFixIndexInDev - _config.FixCountEachDev * (nDevID - 1);
            }
            // These three modes are not in the exclusion list above, so the subtraction runs first
            // and is then overwritten with the raw position. This check must stay after the
            // subtraction; if the order were reversed, the device offset would replace the raw
            // position for these modes.
            if (StartModee == StartMode.NanjingZhongcHANG || StartModee == StartMode.JIAOYANKUN || StartModee == StartMode.N20)
            {
                index = nFixIndexInDev;
            }
            // Every fragment appended below ends in a single space, so fields come out
            // space-separated and the finished text carries a trailing space.
            string str = string.Empty;
            // GetPlcStatus returns a bool here: true appends the left label and false the right
            // one. All the two-way fields below follow this pattern.
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixAutoOrManual, nDevID, index) ? (Resource.Automatic + " ") : (Resource.Manual + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixCuveStatus, nDevID, index) ? (Resource.NetWorkMsg0Send7 + " ") : (Resource.NetWorkMsg0Send8 + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixAlarmClearBtnStatus, nDevID, index) ? (Resource.NetWorkMsg0Send45 + " ") : (Resource.NetWorkMsg0Send46 + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixClampReleaseStatus, nDevID, index) ? (Resource.Clamp + " ") : (Resource.FRelease + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixMaterialsExistStatus, nDevID, index) ? (Resource.Materials + " ") : (Resource.NoMaterial + " ");
            // IsTempOutofRangeSet1 swaps the labels for the same flag. With the setting false, a
            // true flag gives NetWorkMsg0Send10; with the setting true, a true flag gives
            // NetWorkMsg0Send9, and the reverse holds for a false flag.
            if (!_config.IsTempOutofRangeSet1)
            {
                str += plc.GetPlcStatus(PlcStatusMTW.type.FixTempOutOfRangeStatus, nDevID, index) ? (Resource.NetWorkMsg0Send10 + " ") : (Resource.NetWorkMsg0Send9 + " ");
            }
            else
            {
                str += plc.GetPlcStatus(PlcStatusMTW.type.FixTempOutOfRangeStatus, nDevID, index) ? (Resource.NetWorkMsg0Send9 + " ") : (Resource.NetWorkMsg0Send10 + " ");
            }
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixPressSensonOnOffStatus, nDevID, index) ? (Resource.NetWorkMsg0Send2 + " ") : (Resource.NetWorkMsg0Send3 + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixKnifeGateOpenClosedStatus, nDevID, index) ? (Resource.NetWorkMsg0Send11 + " ") : (Resource.NetWorkMsg0Send12 + " ");
            // GetStatus returns a numeric code. Codes 0 to 4 each map to a label, and any other
            // code appends nothing, so the field drops out of the text instead of showing a
            // placeholder. Each branch makes its own GetStatus call with the same arguments.
            if (plc.GetStatus(PlcStatusMTW.type.FixFormationFinishedStatus, nDevID, index) == 0)
            {
                // Unfinished and formation are joined with no space between them, so code 0
                // appears as one composite word followed by the separator.
                str = str + Resource.Unfinished + Resource.formation + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FixFormationFinishedStatus, nDevID, index) == 1)
            {
                str = str + Resource.finish + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FixFormationFinishedStatus, nDevID, index) == 2)
            {
                str = str + Resource.exportData + Resource.finish + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FixFormationFinishedStatus, nDevID, index) == 3)
            {
                // Code 3 joins three resources directly, and only the last one is followed by the
                // separating space.
                str = str + Resource.fixture + Resource.GetResults + Resource.finish + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FixFormationFinishedStatus, nDevID, index) == 4)
            {
                str = str + Resource.SoftGetResultFinish + " ";
            }
            // Operation status uses the same 0 to 3 mapping that the port statuses use below. A
            // code outside 0 to 3 adds nothing.
            if (plc.GetStatus(PlcStatusMTW.type.FixOperationStatus, nDevID, index) == 0)
            {
                str = str + Resource.Standby + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FixOperationStatus, nDevID, index) == 1)
            {
                str = str + Resource.BeingFormation + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FixOperationStatus, nDevID, index) == 2)
            {
                str = str + Resource.Alarm + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FixOperationStatus, nDevID, index) == 3)
            {
                str = str + Resource.Mal + " ";
            }
            // The Have or Nix prefix is joined directly to the same heartBeat resource, so only
            // the prefix differs between the two outcomes.
            str += plc.GetPlcStatus(PlcStatusMTW.type.PCHeartbeatStatusPLCSnd, nDevID, index) ? (Resource.Have + Resource.heartBeat + " ") : (Resource.Nix + Resource.heartBeat + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixPLCAlarmStatus, nDevID, index) ? (Resource.NetWorkMsg0Send31 + " ") : (Resource.NetWorkMsg0Send32 + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixModeCAP_CAL, nDevID, index) ? (Resource.AutoLineN20Send47 + " ") : (Resource.caliing + " ");
            // Uses the same Have or Nix prefix pattern, with NetWorkMsg0Send27 as the shared word.
            str += plc.GetPlcStatus(PlcStatusMTW.type.FixCSVFileExist, nDevID, index) ? (Resource.Have + Resource.NetWorkMsg0Send27 + " ") : (Resource.Nix + Resource.NetWorkMsg0Send27 + " ");
            // Only the two IFacture modes append this block. The numeric suffixes such as "-2" or
            // "2-1" keep labels apart that would otherwise be identical, because many lines reuse
            // NetWorkMsg0Send11/12, HaveTransplan/NoTransplan or finish/Unfinished. In these modes
            // the index was left at 0.
            if (StartModee == StartMode.IFacture || StartModee == StartMode.IFacture_2)
            {
                // Suffixes -2 to -6 follow the line order, so a reader matches a label to its flag
                // by position.
                str += plc.GetPlcStatus(PlcStatusMTW.type.HasCabinetStart_2, nDevID, index) ? (Resource.NetWorkMsg0Send11 + "-2 ") : (Resource.NetWorkMsg0Send12 + "-2 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.FeedCabinetLight_2, nDevID, index) ? (Resource.NetWorkMsg0Send11 + "-3 ") : (Resource.NetWorkMsg0Send12 + "-3 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.ErrorCabinetLight_2, nDevID, index) ? (Resource.NetWorkMsg0Send11 + "-4 ") : (Resource.NetWorkMsg0Send12 + "-4 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.IFactureDoorLight_2, nDevID, index) ? (Resource.NetWorkMsg0Send11 + "-5 ") : (Resource.NetWorkMsg0Send12 + "-5 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.Manchine_A04_Vision_LIGHT_2, nDevID, index) ? (Resource.NetWorkMsg0Send11 + "-6 ") : (Resource.NetWorkMsg0Send12 + "-6 ");
                // The tray and transfer flags are numbered 2-1 to 2-6, and that numbering is
                // separate from the -2 to -6 numbering used for the cabinet flags above.
                str += plc.GetPlcStatus(PlcStatusMTW.type.FixtureHaveTray_2, nDevID, index) ? (Resource.HaveTransplan + "2-1 ") : (Resource.NoTransplan + "2-1 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.IsExportFinish_2, nDevID, index) ? (Resource.HaveTransplan + "2-2 ") : (Resource.NoTransplan + "2-2 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.IsExactReceiveFinish_2, nDevID, index) ? (Resource.HaveTransplan + "2-3 ") : (Resource.NoTransplan + "2-3 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.IFactureFinish_2, nDevID, index) ? (Resource.HaveTransplan + "2-4 ") : (Resource.NoTransplan + "2-4 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.WheatherNeedExportData_2, nDevID, index) ? (Resource.HaveTransplan + "2-5 ") : (Resource.NoTransplan + "2-5 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.OrginalDataConvertInfoFinish_2, nDevID, index) ? (Resource.HaveTransplan + "2-6 ") : (Resource.NoTransplan + "2-6 ");
                // A true flag appends finish; a false flag appends Unfinished joined with
                // formation. Each carries a suffix from -2 to -6 that matches its place in this
                // run of lines.
                str += plc.GetPlcStatus(PlcStatusMTW.type.FinishAndNoNeedExportDataOrFixture_2, nDevID, index) ? (Resource.finish + "-2 ") : (Resource.Unfinished + Resource.formation + "-2 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.ClearFixCacheOrErrorFlag_2, nDevID, index) ? (Resource.finish + "-3 ") : (Resource.Unfinished + Resource.formation + "-3 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.SoftVoltageSet_2, nDevID, index) ? (Resource.finish + "-4 ") : (Resource.Unfinished + Resource.formation + "-4 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.SoftCurrentSet_2, nDevID, index) ? (Resource.finish + "-5 ") : (Resource.Unfinished + Resource.formation + "-5 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.OCVTestResult_2, nDevID, index) ? (Resource.finish + "-6 ") : (Resource.Unfinished + Resource.formation + "-6 ");
                // Five port statuses, _2 to _6, are each decoded with the 0 to 3 mapping used for
                // FixOperationStatus, and each label's suffix matches its port suffix. An unlisted
                // code for a port leaves that port out of the text.
                if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_2, nDevID, index) == 0)
                {
                    str = str + Resource.Standby + "-2 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_2, nDevID, index) == 1)
                {
                    str = str + Resource.BeingFormation + "-2 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_2, nDevID, index) == 2)
                {
                    str = str + Resource.Alarm + "-2 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_2, nDevID, index) == 3)
                {
                    str = str + Resource.Mal + "-2 ";
                }
                if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_3, nDevID, index) == 0)
                {
                    str = str + Resource.Standby + "-3 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_3, nDevID, index) == 1)
                {
                    str = str + Resource.BeingFormation + "-3 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_3, nDevID, index) == 2)
                {
                    str = str + Resource.Alarm + "-3 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_3, nDevID, index) == 3)
                {
                    str = str + Resource.Mal + "-3 ";
                }
                if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_4, nDevID, index) == 0)
                {
                    str = str + Resource.Standby + "-4 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_4, nDevID, index) == 1)
                {
                    str = str + Resource.BeingFormation + "-4 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_4, nDevID, index) == 2)
                {
                    str = str + Resource.Alarm + "-4 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_4, nDevID, index) == 3)
                {
                    str = str + Resource.Mal + "-4 ";
                }
                if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_5, nDevID, index) == 0)
                {
                    str = str + Resource.Standby + "-5 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_5, nDevID, index) == 1)
                {
                    str = str + Resource.BeingFormation + "-5 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_5, nDevID, index) == 2)
                {
                    str = str + Resource.Alarm + "-5 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_5, nDevID, index) == 3)
                {
                    str = str + Resource.Mal + "-5 ";
                }
                if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_6, nDevID, index) == 0)
                {
                    str = str + Resource.Standby + "-6 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_6, nDevID, index) == 1)
                {
                    str = str + Resource.BeingFormation + "-6 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_6, nDevID, index) == 2)
                {
                    str = str + Resource.Alarm + "-6 ";
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FormationPortStatus_6, nDevID, index) == 3)
                {
                    str = str + Resource.Mal + "-6 ";
                }
                // The base FanAlarm gets no number, while FanAlarm_2 to FanAlarm_6 carry -2 to -6.
                // A true flag appends HaveAlarm after the fan word; a false flag appends NoAlarm.
                str += plc.GetPlcStatus(PlcStatusMTW.type.FanAlarm, nDevID, index) ? (Resource.fan + Resource.HaveAlarm + " ") : (Resource.fan + Resource.NoAlarm + " ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.FanAlarm_2, nDevID, index) ? (Resource.fan + Resource.HaveAlarm + "-2 ") : (Resource.fan + Resource.NoAlarm + "-2 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.FanAlarm_3, nDevID, index) ? (Resource.fan + Resource.HaveAlarm + "-3 ") : (Resource.fan + Resource.NoAlarm + "-3 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.FanAlarm_4, nDevID, index) ? (Resource.fan + Resource.HaveAlarm + "-4 ") : (Resource.fan + Resource.NoAlarm + "-4 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.FanAlarm_5, nDevID, index) ? (Resource.fan + Resource.HaveAlarm + "-5 ") : (Resource.fan + Resource.NoAlarm + "-5 ");
                str += plc.GetPlcStatus(PlcStatusMTW.type.FanAlarm_6, nDevID, index) ? (Resource.fan + Resource.HaveAlarm + "-6 ") : (Resource.fan + Resource.NoAlarm + "-6 ");
                // A true preHasTray appends pretesting; a false one appends pretestFinish.
                str += plc.GetPlcStatus(PlcStatusMTW.type.preHasTray, nDevID, index) ? (Resource.pretesting + " ") : (Resource.pretestFinish + " ");
            }
            else if (StartModee == StartMode.FormationTransplanAging)
            {
                // FormationTransplanAging skips the IFacture block and adds only this one tray
                // flag, with suffix "2". Its index was also left at 0.
                str += plc.GetPlcStatus(PlcStatusMTW.type.FixtureHaveTray_2, nDevID, index) ? (Resource.HaveTransplan + "2 ") : (Resource.NoTransplan + "2 ");
            }
            // COSMPAlarm is tested for 1, then 2, then 0. The codes are mutually exclusive, so the
            // order of tests does not change the outcome, and any other code appends nothing.
            if (plc.GetStatus(PlcStatusMTW.type.COSMPAlarm, nDevID, index) == 1)
            {
                str = str + Resource.COAlarm + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.COSMPAlarm, nDevID, index) == 2)
            {
                str = str + Resource.Abnormal + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.COSMPAlarm, nDevID, index) == 0)
            {
                str = str + Resource.NoAlarm + " ";
            }
            // fSetClamp reuses the NetWorkMsg0Send45/46 labels also appended for the alarm-clear
            // button flag, so the same words can appear twice in one text. Code 2 maps to
            // Abnormal.
            if (plc.GetStatus(PlcStatusMTW.type.fSetClamp, nDevID, index) == 1)
            {
                str = str + Resource.NetWorkMsg0Send45 + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.fSetClamp, nDevID, index) == 2)
            {
                str = str + Resource.Abnormal + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.fSetClamp, nDevID, index) == 0)
            {
                str = str + Resource.NetWorkMsg0Send46 + " ";
            }
            // There are nine off/online message slots. A nonzero code is formatted into
            // Resource2.eventt with the slot number 1 to 9 as the first argument and
            // DZDSDevOffOnline.GetDevOffOnline of the code as the second. Example: slot 3 holding
            // code 5 appends eventt filled with 3 and GetDevOffOnline(5). A zero code leaves the
            // slot out entirely.
            if (plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus, nDevID, index) != 0)
            {
                str = str + string.Format(Resource2.eventt, 1, DZDSDevOffOnline.GetDevOffOnline(plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus, nDevID, index))) + " ";
            }
            if (plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_2, nDevID, index) != 0)
            {
                str = str + string.Format(Resource2.eventt, 2, DZDSDevOffOnline.GetDevOffOnline(plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_2, nDevID, index))) + " ";
            }
            if (plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_3, nDevID, index) != 0)
            {
                str = str + string.Format(Resource2.eventt, 3, DZDSDevOffOnline.GetDevOffOnline(plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_3, nDevID, index))) + " ";
            }
            if (plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_4, nDevID, index) != 0)
            {
                str = str + string.Format(Resource2.eventt, 4, DZDSDevOffOnline.GetDevOffOnline(plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_4, nDevID, index))) + " ";
            }
            if (plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_5, nDevID, index) != 0)
            {
                str = str + string.Format(Resource2.eventt, 5, DZDSDevOffOnline.GetDevOffOnline(plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_5, nDevID, index))) + " ";
            }
            if (plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_6, nDevID, index) != 0)
            {
                str = str + string.Format(Resource2.eventt, 6, DZDSDevOffOnline.GetDevOffOnline(plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_6, nDevID, index))) + " ";
            }
            if (plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_7, nDevID, index) != 0)
            {
                str = str + string.Format(Resource2.eventt, 7, DZDSDevOffOnline.GetDevOffOnline(plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_7, nDevID, index))) + " ";
            }
            if (plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_8, nDevID, index) != 0)
            {
                str = str + string.Format(Resource2.eventt, 8, DZDSDevOffOnline.GetDevOffOnline(plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_8, nDevID, index))) + " ";
            }
            if (plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_9, nDevID, index) != 0)
            {
                str = str + string.Format(Resource2.eventt, 9, DZDSDevOffOnline.GetDevOffOnline(plc.GetStatus(PlcStatusMTW.type.SndDevOffAndOnLineMsgFixStatus_9, nDevID, index))) + " ";
            }
            // Box door codes 0 to 6 each map to a label, and code 0 appends statusUnknow rather
            // than nothing. Codes above 6 add nothing.
            if (plc.GetStatus(PlcStatusMTW.type.BoxDoorStatus, nDevID, index) == 0)
            {
                str = str + Resource.statusUnknow + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.BoxDoorStatus, nDevID, index) == 1)
            {
                str = str + Resource.pressClosing + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.BoxDoorStatus, nDevID, index) == 2)
            {
                str = str + Resource.CloseInplace + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.BoxDoorStatus, nDevID, index) == 3)
            {
                str = str + Resource.CloseErr + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.BoxDoorStatus, nDevID, index) == 4)
            {
                str = str + Resource.pressOpening + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.BoxDoorStatus, nDevID, index) == 5)
            {
                str = str + Resource.openInplace + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.BoxDoorStatus, nDevID, index) == 6)
            {
                str = str + Resource.openErr + " ";
            }
            // Code 0 appends NoResponse, and codes 1 to 3 append FireFighting1 to FireFighting3 in
            // order.
            if (plc.GetStatus(PlcStatusMTW.type.FirefightingLocation, nDevID, index) == 0)
            {
                str = str + Resource.NoResponse + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FirefightingLocation, nDevID, index) == 1)
            {
                str = str + Resource.FireFighting1 + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FirefightingLocation, nDevID, index) == 2)
            {
                str = str + Resource.FireFighting2 + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.FirefightingLocation, nDevID, index) == 3)
            {
                str = str + Resource.FireFighting3 + " ";
            }
            // Code 0 appends Normal, 1 appends Abnormal and 2 appends stop; any other value adds
            // nothing.
            if (plc.GetStatus(PlcStatusMTW.type.PowerSensor_s, nDevID, index) == 0)
            {
                str = str + Resource.Normal + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.PowerSensor_s, nDevID, index) == 1)
            {
                str = str + Resource.Abnormal + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.PowerSensor_s, nDevID, index) == 2)
            {
                str = str + Resource.stop + " ";
            }
            // Only codes 1 and 2 add text, so a board update code of 0 contributes no field.
            if (plc.GetStatus(PlcStatusMTW.type.BoardUpdate, nDevID, index) == 1)
            {
                str = str + Resource.formation + " ";
            }
            else if (plc.GetStatus(PlcStatusMTW.type.BoardUpdate, nDevID, index) == 2)
            {
                str = str + Resource.capGrading + " ";
            }
            // This line and the next test the same AutoChlCheckStatus flag, so they always change
            // together. A true flag gives haveChlCheck and then chlChecking; a false flag gives
            // noChlCheck and then chlCheckFinish.
            str += plc.GetPlcStatus(PlcStatusMTW.type.AutoChlCheckStatus, nDevID, index) ? (Resource.haveChlCheck + " ") : (Resource.noChlCheck + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.AutoChlCheckStatus, nDevID, index) ? (Resource.chlChecking + " ") : (Resource.chlCheckFinish + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.Cathode, nDevID, index) ? (Resource.Cathode + " ") : (Resource.Anode + " ");
            // The numeric alarm code is turned into text by plc.GetFixAlarmTxt. Unlike the
            // multi-way fields above, this text is appended whatever the code is.
            str = str + plc.GetFixAlarmTxt(plc.GetStatus(PlcStatusMTW.type.AlarmTxt, nDevID, index)) + " ";
            str += plc.GetPlcStatus(PlcStatusMTW.type.NoAllowFeed, nDevID, index) ? (Resource.NoAllowFeed + " ") : (Resource.AllowFeed + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.fHasFireAlarm, nDevID, index) ? (Resource.HaveFireAlarm + " ") : (Resource.NoFireAlarm + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.BoxDoorOpen, nDevID, index) ? (Resource.NotClose + " ") : (Resource.close + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.fFireAlarmState, nDevID, index) ? (Resource.stop + " ") : (Resource.Normal + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.fHaveNwAlarm, nDevID, index) ? (Resource.Open + " ") : (Resource.NotOpen + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.MCUStatus, nDevID, index) ? (Resource.start + " ") : (Resource.close + " ");
            // A true HasPower appends powOff and a false one appends Normal.
            str += plc.GetPlcStatus(PlcStatusMTW.type.HasPower, nDevID, index) ? (Resource.powOff + " ") : (Resource.Normal + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.LoadOrSelf, nDevID, index) ? (Resource.remote + " ") : (Resource.local + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.ReadyCart1, nDevID, index) ? (Resource.TrayInPlace + " ") : (Resource.NetWorkMsg0Send40 + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.CapInsertFlag, nDevID, index) ? (Resource.start + " ") : (Resource.notIitiated + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.powerConsumResult, nDevID, index) ? (Resource.ExistMal + " ") : (Resource.Normal + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.CapGraFlag, nDevID, index) ? (Resource.onlinee + " ") : (Resource.offline + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.BoardET, nDevID, index) ? (Resource.SuddenChange + " ") : (Resource.Normal + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.fPressSensorWarn, nDevID, index) ? (Resource.Alarm + " ") : (Resource.Normal + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.fPullTrayFanWarn, nDevID, index) ? (Resource.Alarm + " ") : (Resource.Normal + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.fPressureLowWarn, nDevID, index) ? (Resource.Alarm + " ") : (Resource.Normal + " ");
            // WhetherUpWarn reuses the transfer labels with suffix 1-1, which sets it apart from
            // the 2-x labels of the IFacture block.
            str += plc.GetPlcStatus(PlcStatusMTW.type.WhetherUpWarn, nDevID, index) ? (Resource.HaveTransplan + "1-1 ") : (Resource.NoTransplan + "1-1 ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.fPowerAGetResults, nDevID, index) ? (Resource.protect + " ") : (Resource.Normal + " ");
            // Only NanjingZhongcHANG reads AutoChlCheckStatus as a number. Code 4 appends
            // voltAutoCheckBeforeAfterTest, and every other code appends no, so this field is
            // always present in that mode.
            if (StartModee == StartMode.NanjingZhongcHANG)
            {
                str += plc.GetStatus(PlcStatusMTW.type.AutoChlCheckStatus, nDevID, index) == 4 ? (Resource.voltAutoCheckBeforeAfterTest + " ") : (Resource.no + " ");
            }
            // These last three flags are appended in every mode, after all the mode-dependent
            // groups.
            str += plc.GetPlcStatus(PlcStatusMTW.type.HostWarnState, nDevID, index) ? (Resource.Alarm + " ") : (Resource.Normal + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.shield, nDevID, index) ? (Resource.Shield + " ") : (Resource.Unshielded + " ");
            str += plc.GetPlcStatus(PlcStatusMTW.type.AlarmMutex, nDevID, index) ? (Resource.Alarm + " ") : (Resource.Normal + " ");
            // The text goes to nFixID, not to the device-relative index, at Informative level.
            // Formatting with "{0}" passes str through unchanged, trailing space included.
            SendTip(nFixID, Leaver.Informative, string.Format("{0}", str));
        }
    }
}
