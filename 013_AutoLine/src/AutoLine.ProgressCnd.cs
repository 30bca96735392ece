/*
 * Builds a ProgressCnd snapshot of one fixture's PLC-reported conditions, such as clamp closed or
 * open, material present, start request, pressure and form or capacity flow type, for whichever
 * start mode is active. GetProgressCnd turns the 1-based FixtureID into zero-based indexes and
 * derives a device ID through GetZwjDevID, which a few modes replace. It then looks the device up
 * through _client and enters exactly one mode branch, which reads the status structure that mode
 * uses: a per-device PLC object, the fixture's DicPlcStatus or DicHCPlcStatus dictionary, or a
 * helper method. The method returns null when the device is missing or a per-mode index falls
 * outside the status list. Any field a branch does not set keeps the default that new
 * ProgressCnd() gives it.
 */
using BatMes;
using BatMes.Service.Model;
using BatMes.Service.SDK;
using Interface;
using BTSDALib;
using CATL.MES.CellTest;
using Common;
using Resource = Common.Resource;
using CommonCtrl;
using Com.ATL.PIEF;
using System.Data.SqlClient;
using Drarira.Mass.Platform;
using Kel.IFactory.Mqtt.Client;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
using Network;
using RestSharp;
using System;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Web;
using System.Windows.Forms;
using Upgrade;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Returns one fixture's condition snapshot, or null, so callers must check for null.
        /// status supplies the 1-based FixtureID and, depending on mode, DicPlcStatus,
        /// DicHCPlcStatus, FormOrCap and ListDevID; sFirstDevID is only used to derive the device
        /// ID.
        /// </summary>
        public AutoLine.ProgressCnd GetProgressCnd(FixtureStatus status, ushort sFirstDevID)
        {
            // fixIndex is zero-based, so FixtureID 7 gives 6. With FixCountEachPlc 4, index is
            // then 6 % 4 = 2, the fixture's slot within its PLC. A FixCountEachPlc of zero throws
            // DivideByZeroException.
            int fixIndex = status.FixtureID - 1;
            int index = fixIndex % this._config.FixCountEachPlc;
            // GetZwjDevID receives the 1-based ID again (fixIndex + 1). Its result is kept unless
            // one of the two mode checks below replaces it.
            ushort zwjDevID = this.GetZwjDevID(fixIndex + 1, sFirstDevID);
            // This check reads the mode from _sysConfig.sysSet rather than from StartModee. In
            // this mode the device is fixed: fixture 1 maps to device 1, and every other fixture
            // maps to device 2, whatever sFirstDevID is.
            if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Hipot_电流内阻测试_剑网)
            {
                if (status.FixtureID == 1)
                {
                    zwjDevID = 1;
                }
                else
                {
                    zwjDevID = 2;
                }
            }
            else if ((int)this._sysConfig.sysSet.StartModee == 150)
            {
                // Mode 150 recomputes the device ID from the 1-based fixture ID, FixCountEachDev
                // and the ID just derived. The mode 150/151 branch further down then reads that
                // device.
                zwjDevID = (ushort)this.CalcDevIdByFixIdOfDZDSNegaForm(fixIndex + 1, this._config.FixCountEachDev, (int)zwjDevID, false);
            }
            // Both the ID and DeviceType must match. When no device is found, null is returned
            // before any ProgressCnd is created, so a missing device is never reported as a
            // snapshot full of defaults.
            Device device = this._client.LookForDev(this.DeviceType, zwjDevID);
            if (device == null)
            {
                return null;
            }
            AutoLine.ProgressCnd progressCnd = new AutoLine.ProgressCnd();
            // Mode 107 is excluded here even when Is10PPM accepts it, so that it reaches the later
            // MTW branch that lists 107 explicitly.
            if (SystemSet.Is10PPM(this.StartModee) && this.StartModee != (SystemSet.StartMode)107)
            {
                // hotIndex is the fixture's slot within its device. For example, FixCountEachDev 8
                // and fixIndex 10 give 2. If the device's ListHotStatus has no entry at that slot,
                // a tip is sent for the fixture and null is returned.
                int hotIndex = fixIndex % this._config.FixCountEachDev;
                if (hotIndex >= device.Plc10PPMStatus.ListHotStatus.Count)
                {
                    this.SendTip(status.FixtureID, Common.Log.Leaver.Driver, Resource.Resource.MakeProgress0Send10);
                    return null;
                }
                // One ListHotStatus entry feeds every Plc10PPM.GetPlcStatus call below, so all of
                // this branch's flags come from the same read of the list.
                int index2 = device.Plc10PPMStatus.ListHotStatus[hotIndex];
                progressCnd.bClose = Device.Plc10PPM.GetPlcStatus(index2, Device.Plc10PPM.type.DZQKEnable);
                progressCnd.bHaveMaterial = Device.Plc10PPM.GetPlcStatus(index2, Device.Plc10PPM.type.JXPX_JSEnable);
                progressCnd.bReq = Device.Plc10PPM.GetPlcStatus(index2, Device.Plc10PPM.type.YCJX_YQYCPEnable);
                progressCnd.bMov2 = Device.Plc10PPM.GetPlcStatus(index2, Device.Plc10PPM.type.DZYD_ZZDZYDPEnable);
                progressCnd.bFinish = Device.Plc10PPM.GetPlcStatus(index2, Device.Plc10PPM.type.DZDJTKYBZ_ZZD_JGPWYBZBXEnable);
                progressCnd.bLocatType = Device.Plc10PPM.GetPlcStatus(index2, Device.Plc10PPM.type.DWQH_DYQHEnable);
                // Pressure comes from Get10PPMTestPress for the fixture and is converted to
                // display units with Index10, unlike the GetPress6_1 branches, which divide by
                // 1000 first.
                progressCnd.dPressure = SystemUnit.ToDisplayValue(this.Get10PPMTestPress(status.FixtureID), Unit.UnitIndex.Index10);
                // bOpen is the negation of the same DZQKEnable flag that sets bClose, so in this
                // branch exactly one of the two is true.
                progressCnd.bOpen = !Device.Plc10PPM.GetPlcStatus(index2, Device.Plc10PPM.type.DZQKEnable);
                if (SystemSet.IsForm(this.StartModee))
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.FORM;
                }
                else
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.CAP;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.MTW || this.StartModee == SystemSet.StartMode.MTW_0FU || this.StartModee == SystemSet.StartMode.MTW_S3)
            {
                // The MTW family indexes PlcStatuss by the absolute fixture index (FixtureID - 1),
                // not by the per-PLC index computed at the top.
                progressCnd.bClose = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.JZEnable, status.FixtureID - 1);
                progressCnd.bHaveMaterial = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.FJYData, status.FixtureID - 1);
                progressCnd.bReq = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.MG_KSData, status.FixtureID - 1);
                progressCnd.bMov2 = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.YDKSEnable, status.FixtureID - 1);
                progressCnd.FlowType = AutoLine.FORM_TYPE.FORM;
                // The GetPress6_1 reading is divided by 1000 and cast to float before
                // ToDisplayValue converts it. The same scaling is used by the 走马灯_FDT, 涂CAP and
                // numeric-mode PlcStatuss branches.
                progressCnd.dPressure = SystemUnit.ToDisplayValue((float)(this.GetPress6_1(status.FixtureID) / 1000), Unit.UnitIndex.Index10);
                // As in the 10PPM branch, bOpen is just the inverse of the JZEnable flag read for
                // bClose.
                progressCnd.bOpen = !device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.JZEnable, status.FixtureID - 1);
            }
            else if (this.StartModee == (SystemSet.StartMode)26 || this.StartModee == (SystemSet.StartMode)25 || this.StartModee == SystemSet.StartMode.MTW_DL_PRETEST || this.StartModee == SystemSet.StartMode.MTW_DL_PRETEST_FIRE || this.StartModee == (SystemSet.StartMode)88 || this.StartModee == (SystemSet.StartMode)90 || this.StartModee == (SystemSet.StartMode)91 || this.StartModee == (SystemSet.StartMode)92 || SystemSet.IsTJ_Space(this.StartModee) || this.StartModee == (SystemSet.StartMode)95 || this.StartModee == (SystemSet.StartMode)99 || this.StartModee == (SystemSet.StartMode)100 || this.StartModee == (SystemSet.StartMode)113 || this.StartModee == (SystemSet.StartMode)114 || (int)this.StartModee == 130)
            {
                // Get3PTTrayIndexInDev maps the fixture to its tray slot in the device's Plc3PT
                // list. An out-of-range slot returns null without sending a tip, unlike the 10PPM
                // and M2AU branches.
                int plc3PTTrayIndexInDev = this.Get3PTTrayIndexInDev(status.FixtureID, zwjDevID);
                if (plc3PTTrayIndexInDev >= device.Plc3PT.ListStatus.Count)
                {
                    return null;
                }
                // Every mode in the outer branch enters this block except 25, 26, 113 and 114;
                // those four take the else path, which also fills bInplace and bNoInplace.
                if (this.StartModee == SystemSet.StartMode.MTW_DL_PRETEST || this.StartModee == SystemSet.StartMode.MTW_DL_PRETEST_FIRE || this.StartModee == (SystemSet.StartMode)88 || this.StartModee == (SystemSet.StartMode)90 || this.StartModee == (SystemSet.StartMode)91 || this.StartModee == (SystemSet.StartMode)92 || SystemSet.IsTJ_Space(this.StartModee) || this.StartModee == (SystemSet.StartMode)95 || this.StartModee == (SystemSet.StartMode)99 || this.StartModee == (SystemSet.StartMode)100 || (int)this.StartModee == 130)
                {
                    // In BTS client debug mode, material presence depends only on the two contact
                    // and ID flags. Otherwise the two JY flags must also agree. bHaveMaterial
                    // needs all the checked flags set and bNoMaterial needs them all clear, so a
                    // mixed reading leaves both false.
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        progressCnd.bHaveMaterial = device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.CorrFirstContactInPosition) && device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.ChecnIDtEnble);
                        progressCnd.bNoMaterial = (!device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.CorrFirstContactInPosition) && !device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.ChecnIDtEnble));
                    }
                    else
                    {
                        progressCnd.bHaveMaterial = (device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.CorrFirstContactInPosition) && device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.ChecnIDtEnble) && device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.JYPX_JSLEnableST) && device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.JYProcessCompletedEnableST));
                        progressCnd.bNoMaterial = (!device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.CorrFirstContactInPosition) && !device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.ChecnIDtEnble) && !device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.JYPX_JSLEnableST) && !device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.JYProcessCompletedEnableST));
                    }
                }
                else
                {
                    progressCnd.bHaveMaterial = (device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.CorrFirstContactInPosition) && device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.ChecnIDtEnble));
                    progressCnd.bNoMaterial = (!device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.CorrFirstContactInPosition) && !device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.ChecnIDtEnble));
                    // bInplace needs both process-completed flags set and bNoInplace needs both
                    // clear. With one flag set and one clear, neither is true.
                    progressCnd.bInplace = (device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.GetCDZDYProcessCompletedEnable) && device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.GetCDYProcessCompletedEnable));
                    progressCnd.bNoInplace = (!device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.GetCDZDYProcessCompletedEnable) && !device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.GetCDYProcessCompletedEnable));
                }
                // bOpen and bClose come from the same two DZQK flags in opposite patterns. When
                // both flags are set or both are clear, bOpen and bClose are both false.
                if (!device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.DZQK_HJZSX) && device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.DZQK_HJZJS))
                {
                    progressCnd.bOpen = true;
                }
                else
                {
                    progressCnd.bOpen = false;
                }
                if (device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.DZQK_HJZSX) && !device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.DZQK_HJZJS))
                {
                    progressCnd.bClose = true;
                }
                else
                {
                    progressCnd.bClose = false;
                }
                if (this.StartModee == SystemSet.StartMode.MTW_DL_PRETEST || this.StartModee == SystemSet.StartMode.MTW_DL_PRETEST_FIRE)
                {
                    // Only the two pretest modes read ManualFire; the other 3PT modes leave it at
                    // its default.
                    progressCnd.ManualFire = (device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.ManualFire) ? true : false);
                }
                // The door instruction comes from the Plc3PT general status, not from the tray
                // entry, so every fixture on the device sees the same value.
                progressCnd.nDoorInstruction = (device.Plc3PT.GeneralStatusEnable(Device.PlcLY3PT.GeneralStatusType.RequestStartEnable) ? 1 : 0);
                // nSmoke is 1 when either of the tray's two smoke alarm flags is set.
                progressCnd.nSmoke = (device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.SmokeAlarmEnable) || device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.SmokeAlarmEnable1) ? 1 : 0);
                // FireDoor and SolenoidValve are inverted: a set flag makes bFireDoorClose or
                // bSolenoidClose false.
                progressCnd.bFireDoorClose = !device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.FireDoor);
                progressCnd.bSolenoidClose = !device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.SolenoidValve);
                progressCnd.bAuto = device.Plc3PT.ListStatus[plc3PTTrayIndexInDev].Enable(Device.PlcLY3PTItem.type.AutomaticMode);
                // bReq is set true unconditionally for every 3PT mode, without any PLC read.
                progressCnd.bReq = true;
            }
            else if (this.StartModee == (SystemSet.StartMode)17 || SystemSet.IsQHAutoProject(this.StartModee) || SystemSet.IsL52AutoProject(this.StartModee) || SystemSet.IsC2AutoProject(this.StartModee))
            {
                // Only slots 0 to 3 are accepted. For example, FixCountEachDev 6 and fixIndex 10
                // give slot 4, which sends a tip and returns null.
                int trayIndex = fixIndex % this._config.FixCountEachDev;
                if (trayIndex >= 4)
                {
                    this.SendTip(status.FixtureID, Common.Log.Leaver.Driver, Resource.Resource.MakeProgress0Send10);
                    return null;
                }
                // Adding trayIndex to a _1 member selects that tray's member, so each of these
                // status groups must be laid out consecutively for trays 1 to 4 in
                // PlcStatus24Ch.StatusType.
                progressCnd.HaveTray = device.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.PLC_arrive_firstpos_1 + trayIndex);
                progressCnd.bHaveMaterial = device.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.J_ReadyForDJ_1 + trayIndex);
                // bOpen needs JYFH set with GT_ReadyForDZ clear, and bClose needs the reverse.
                // Equal flags leave both false.
                if (device.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.JYFH_1 + trayIndex) && !device.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.GT_ReadyForDZ_1 + trayIndex))
                {
                    progressCnd.bOpen = true;
                }
                else
                {
                    progressCnd.bOpen = false;
                }
                if (!device.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.JYFH_1 + trayIndex) && device.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.GT_ReadyForDZ_1 + trayIndex))
                {
                    progressCnd.bClose = true;
                }
                else
                {
                    progressCnd.bClose = false;
                }
                // The door instruction is read from one area-wide status rather than per tray,
                // while nSmoke uses the tray's own HH member.
                progressCnd.nDoorInstruction = (device.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.PLC_Area_2_can_start) ? 1 : 0);
                progressCnd.nSmoke = (device.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.HH_1 + trayIndex) ? 1 : 0);
            }
            else if (SystemSet.IsM2(this.StartModee) || this.StartModee == (SystemSet.StartMode)29 || SystemSet.IsFTW(this.StartModee) || SystemSet.IsWX(this.StartModee) || this.StartModee == (SystemSet.StartMode)43 || this.StartModee == (SystemSet.StartMode)42 || this.StartModee == (SystemSet.StartMode)54 || this.StartModee == (SystemSet.StartMode)69 || this.StartModee == SystemSet.StartMode.UBOX_VC_AGING || this.StartModee == (SystemSet.StartMode)76 || this.StartModee == (SystemSet.StartMode)74 || this.StartModee == (SystemSet.StartMode)80 || this.StartModee == SystemSet.StartMode.MTW_SPECIAL || this.StartModee == (SystemSet.StartMode)115)
            {
                // For M2 modes without OneZwjSomeFix, each device carries one fixture, so slot 0
                // is always read.
                int value = fixIndex % this._config.FixCountEachDev;
                if (SystemSet.IsM2(this.StartModee) && !this._config.OneZwjSomeFix)
                {
                    value = 0;
                }
                // Same bound rule as the 10PPM branch: a slot past ListHotStatus sends a tip and
                // returns null.
                if (value >= device.PlcM2AUStatus.ListHotStatus.Count)
                {
                    this.SendTip(status.FixtureID, Common.Log.Leaver.Driver, Resource.Resource.MakeProgress0Send10);
                    return null;
                }
                int index3 = device.PlcM2AUStatus.ListHotStatus[value];
                // bClose starts true and is only replaced for FTW modes and for modes 42, 54, 80
                // and the WX modes. Every other mode in this branch reports the clamp as closed.
                progressCnd.bClose = true;
                if (this.StartModee == (SystemSet.StartMode)29)
                {
                    // Mode 29 assumes material is present without reading DD_HJJCBZ.
                    progressCnd.bHaveMaterial = true;
                }
                else
                {
                    progressCnd.bHaveMaterial = Device.PlcM2AU.GetPlcStatus(index3, Device.PlcM2AU.type.DD_HJJCBZ);
                }
                progressCnd.bReq = Device.PlcM2AU.GetPlcStatus(index3, Device.PlcM2AU.type.DD_KSBZ);
                // Only the modes in this list get FORM; every other mode in this branch gets CAP.
                if (this.StartModee == SystemSet.StartMode.ZWJ_TJ || this.StartModee == (SystemSet.StartMode)123 || this.StartModee == (SystemSet.StartMode)74 || this.StartModee == SystemSet.StartMode.单子码_FDT || this.StartModee == SystemSet.StartMode.SEY_PackForm_FormRes)
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.FORM;
                }
                else
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.CAP;
                }
                if (SystemSet.IsFTW(this.StartModee))
                {
                    progressCnd.bClose = Device.PlcM2AU.GetPlcStatus(index3, Device.PlcM2AU.type.JZKSBZ);
                    // FTW pressure comes from GetFtwPress without the divide by 1000 used with
                    // GetPress6_1.
                    progressCnd.dPressure = SystemUnit.ToDisplayValue(this.GetFtwPress(status.FixtureID), Unit.UnitIndex.Index10);
                }
                else if (this.StartModee == (SystemSet.StartMode)42 || SystemSet.IsWX(this.StartModee) || this.StartModee == (SystemSet.StartMode)54 || this.StartModee == (SystemSet.StartMode)80)
                {
                    // For these modes bClose simply mirrors bHaveMaterial, so it depends on
                    // DD_HJJCBZ (or on the forced true of mode 29) rather than on a clamp flag.
                    if (progressCnd.bHaveMaterial)
                    {
                        progressCnd.bClose = true;
                    }
                    else
                    {
                        progressCnd.bClose = false;
                    }
                    if (SystemSet.IsWX(this.StartModee))
                    {
                        progressCnd.bAuto = Device.PlcM2AU.GetPlcStatus(index3, Device.PlcM2AU.type.AutoMode);
                    }
                }
                if (this.StartModee == SystemSet.StartMode.MTW_SPECIAL)
                {
                    // FixTestCount is read from listBatteryLoc at the same slot as the hot status.
                    // bLastRow is true only when that value is exactly 3.
                    progressCnd.FixTestCount = Convert.ToInt32(device.PlcM2AUStatus.listBatteryLoc[value]);
                    if (Convert.ToInt32(device.PlcM2AUStatus.listBatteryLoc[value]) == 3)
                    {
                        progressCnd.bLastRow = true;
                    }
                    else
                    {
                        progressCnd.bLastRow = false;
                    }
                }
                if (this.StartModee == SystemSet.StartMode.UBOX_VC_AGING)
                {
                    progressCnd.ManualFire = Device.PlcM2AU.GetPlcStatus(index3, Device.PlcM2AU.type.ManualFire);
                }
            }
            else if (this.StartModee == SystemSet.StartMode.走马灯_FDT || this.StartModee == SystemSet.StartMode.单子码)
            {
                // 走马灯_FDT uses the per-PLC index from the top of the method, while 单子码 always
                // reads slot 0. Both take FlowType from the fixture's own FormOrCap value.
                if (this.StartModee == SystemSet.StartMode.单子码)
                {
                    index = 0;
                }
                progressCnd.bClose = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.JZEnable, index);
                progressCnd.bHaveMaterial = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.FJYData, index);
                progressCnd.bReq = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.MG_KSData, index);
                progressCnd.dPressure = SystemUnit.ToDisplayValue((float)(this.GetPress6_1(status.FixtureID) / 1000), Unit.UnitIndex.Index10);
                progressCnd.FlowType = (AutoLine.FORM_TYPE)status.FormOrCap;
            }
            else if (this.StartModee == SystemSet.StartMode.单子码_TSC1)
            {
                // This branch uses the per-PLC index, and its pressure comes from
                // GetTsc132TestPress without the divide by 1000.
                progressCnd.bClose = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.JZEnable, index);
                progressCnd.bHaveMaterial = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.FJYData, index);
                progressCnd.bReq = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.MG_KSData, index);
                progressCnd.dPressure = SystemUnit.ToDisplayValue(this.GetTsc132TestPress(status.FixtureID), Unit.UnitIndex.Index10);
                progressCnd.FlowType = AutoLine.FORM_TYPE.FORM;
            }
            else if (this.StartModee == SystemSet.StartMode.涂CAP_激活扫)
            {
                // This index is the slot within the device (FixCountEachDev), not within the PLC.
                // The branch reads PlcTSC432 and always reports CAP.
                int index4 = (status.FixtureID - 1) % this._config.FixCountEachDev;
                progressCnd.bClose = device.PlcTSC432.GetPlcStatus(Device.PlcTSC42Status.type.JZEnable, index4);
                progressCnd.bHaveMaterial = device.PlcTSC432.GetPlcStatus(Device.PlcTSC42Status.type.FJYData, index4);
                progressCnd.bReq = device.PlcTSC432.GetPlcStatus(Device.PlcTSC42Status.type.MG_KSData, index4);
                progressCnd.dPressure = SystemUnit.ToDisplayValue((float)(this.GetPress6_1(status.FixtureID) / 1000), Unit.UnitIndex.Index10);
                progressCnd.FlowType = AutoLine.FORM_TYPE.CAP;
            }
            else if (this.StartModee == SystemSet.StartMode.剑网_214J密封)
            {
                // This mode reads only the first JN status entry, and returns null while the list
                // is empty, as the Hipot branch below does.
                if (device.PlcJN.ListStatus.Count < 1)
                {
                    return null;
                }
                // codeLocation takes the entry's CurrTestChlPosition. bHaveMaterial is false only
                // when nTrayStatuType is 0; any other tray status counts as material present.
                progressCnd.bReq = device.PlcJN.ListStatus[0].Enable(Device.JNDcrItem.type.KSBZ);
                progressCnd.codeLocation = device.PlcJN.ListStatus[0].CurrTestChlPosition;
                if (device.PlcJN.ListStatus[0].nTrayStatuType == 0)
                {
                    progressCnd.bHaveMaterial = false;
                }
                else
                {
                    progressCnd.bHaveMaterial = true;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.Hipot_电流内阻测试_剑网)
            {
                // This is the same read as the 剑网_214J密封 branch without codeLocation. Fixture 1
                // and all other fixtures read different devices because of the override at the
                // top, but each reads entry 0.
                if (device.PlcJN.ListStatus.Count < 1)
                {
                    return null;
                }
                progressCnd.bReq = device.PlcJN.ListStatus[0].Enable(Device.JNDcrItem.type.KSBZ);
                if (device.PlcJN.ListStatus[0].nTrayStatuType == 0)
                {
                    progressCnd.bHaveMaterial = false;
                }
                else
                {
                    progressCnd.bHaveMaterial = true;
                }
            }
            else if (this.StartModee == (SystemSet.StartMode)61 || this.StartModee == (SystemSet.StartMode)68 || this.StartModee == (SystemSet.StartMode)2 || this.StartModee == (SystemSet.StartMode)6 || this.StartModee == (SystemSet.StartMode)97 || this.StartModee == (SystemSet.StartMode)102 || this.StartModee == (SystemSet.StartMode)108)
            {
                // Only mode 6 switches to the slot within the device; the other listed modes keep
                // the per-PLC index.
                if (this.StartModee == (SystemSet.StartMode)6)
                {
                    index = fixIndex % this._config.FixCountEachDev;
                }
                progressCnd.bClose = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.JZEnable, index);
                progressCnd.bHaveMaterial = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.FJYData, index);
                progressCnd.bReq = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.MG_KSData, index);
                progressCnd.dPressure = SystemUnit.ToDisplayValue((float)(this.GetPress6_1(status.FixtureID) / 1000), Unit.UnitIndex.Index10);
                // With IsFixFormOrCap, the flow type is looked up by 1-based FixtureID in
                // DicFixFormOrCap. Otherwise GetIcOrAg picks 2 when true and 1 when false, cast to
                // FORM_TYPE.
                if (this._config.IsFixFormOrCap)
                {
                    progressCnd.FlowType = this._config.DicFixFormOrCap[status.FixtureID];
                }
                else
                {
                    progressCnd.FlowType = (AutoLine.FORM_TYPE)(device.PlcStatuss.GetIcOrAg(index) ? 2 : 1);
                }
                // bReq1 is read by absolute fixture index (FixtureID - 1), while the neighbouring
                // reads use index.
                progressCnd.bReq1 = device.PlcStatuss.GetReq1(status.FixtureID - 1);
                progressCnd.bCheckStart = device.PlcStatuss.GetCheckStart(index);
                progressCnd.barcodeBind = device.PlcStatuss.GetBarcodeBind(index);
            }
            else if (this.StartModee == (SystemSet.StartMode)60 || this.StartModee == (SystemSet.StartMode)73 || this.StartModee == (SystemSet.StartMode)77 || this.StartModee == (SystemSet.StartMode)89)
            {
                // These four modes read nothing from the PLC: clamp, material and request are all
                // reported true, and the flow is CAP.
                progressCnd.bClose = true;
                progressCnd.FlowType = AutoLine.FORM_TYPE.CAP;
                progressCnd.bHaveMaterial = true;
                progressCnd.bReq = true;
            }
            else if (this.StartModee == SystemSet.StartMode.Formation_simulation_DC || this.StartModee == SystemSet.StartMode.SEY_CELL_CAL || this.StartModee == SystemSet.StartMode.SEY_PackForm_CellCal)
            {
                // The two SEY cell-calibration modes always read slot 0 of PlcMiniCellStatus;
                // Formation_simulation_DC keeps the per-PLC index.
                if (this.StartModee == SystemSet.StartMode.SEY_CELL_CAL || this.StartModee == SystemSet.StartMode.SEY_PackForm_CellCal)
                {
                    index = 0;
                }
                progressCnd.bClose = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.JZEnable, index);
                progressCnd.bHaveMaterial = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.FJYData, index);
                progressCnd.bReq = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.MG_KSData, index);
                // Pressure comes from GetPressure(0, index) and is converted directly, with no
                // divide by 1000.
                progressCnd.dPressure = SystemUnit.ToDisplayValue((float)device.PlcMiniCellStatus.GetPressure(0, index), Unit.UnitIndex.Index10);
                progressCnd.bPretest = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.ReadyForPrefiring, index);
                // A set 申请流程 flag selects CAP and a clear one selects FORM. The ScrewDriver, 149
                // and fallback MiniCell branches use the same rule.
                if (device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.申请流程, index))
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.CAP;
                }
                else
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.FORM;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.DormeVel_SEY_CELL_CAL)
            {
                // This mode uses the slot within the device, and it always takes the flow type
                // from DicFixFormOrCap, regardless of IsFixFormOrCap.
                index = fixIndex % this._config.FixCountEachDev;
                progressCnd.bClose = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.JZEnable, index);
                progressCnd.bHaveMaterial = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.FJYData, index);
                progressCnd.bReq = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.MG_KSData, index);
                progressCnd.dPressure = SystemUnit.ToDisplayValue((float)device.PlcMiniCellStatus.GetPressure(0, index), Unit.UnitIndex.Index10);
                progressCnd.FlowType = this._config.DicFixFormOrCap[status.FixtureID];
            }
            else if (this.StartModee == SystemSet.StartMode.Hipot_Form_IR)
            {
                // This mode reads the fixture's DicPlcStatus rather than the device. Each flag
                // starts false and becomes true only when its key exists with a nonzero value;
                // bLastRow needs ModelNo to be exactly 1. bClose is not set.
                progressCnd.bHaveMaterial = false;
                progressCnd.bReq = false;
                progressCnd.bScanCodeReq = false;
                progressCnd.bLastRow = false;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc21DMW) && status.DicPlcStatus[Common.PlcStatus.type.Plc21DMW] != 0)
                {
                    progressCnd.bHaveMaterial = true;
                }
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc04DMB) && status.DicPlcStatus[Common.PlcStatus.type.Plc04DMB] != 0)
                {
                    progressCnd.bReq = true;
                }
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc44DMW) && status.DicPlcStatus[Common.PlcStatus.type.Plc44DMW] != 0)
                {
                    progressCnd.bScanCodeReq = true;
                }
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.ModelNo) && status.DicPlcStatus[Common.PlcStatus.type.ModelNo] == 1)
                {
                    progressCnd.bLastRow = true;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.Hipot_ScrewDriver)
            {
                // Slot 0 is always read, and no JZEnable read is made: bClose mirrors
                // bHaveMaterial.
                index = 0;
                progressCnd.bHaveMaterial = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.FJYData, index);
                progressCnd.bReq = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.MG_KSData, index);
                progressCnd.dPressure = SystemUnit.ToDisplayValue((float)device.PlcMiniCellStatus.GetPressure(0, index), Unit.UnitIndex.Index10);
                if (progressCnd.bHaveMaterial)
                {
                    progressCnd.bClose = true;
                }
                else
                {
                    progressCnd.bClose = false;
                }
                if (device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.申请流程, index))
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.CAP;
                }
                else
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.FORM;
                }
            }
            else if ((int)this.StartModee == 149)
            {
                index = 0;
                progressCnd.bClose = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.JZEnable, index);
                progressCnd.bHaveMaterial = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.FJYData, index);
                progressCnd.bReq = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.MG_KSData, index);
                progressCnd.bCheckStart = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.Bind, index);
                // IsTempOutofRangeSet1 chooses the polarity: when true, TempOK equals the
                // TempDeviationLarge flag; when false, it is that flag inverted.
                progressCnd.TempOK = (this._config.IsTempOutofRangeSet1 ? device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.TempDeviationLarge, index) : !device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.TempDeviationLarge, index));
                if (device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.申请流程, index))
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.CAP;
                }
                else
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.FORM;
                }
            }
            else if (this.StartModee == (SystemSet.StartMode)86 || this.StartModee == (SystemSet.StartMode)93 || (int)this.StartModee == 148 || this.StartModee == (SystemSet.StartMode)104 || this.StartModee == (SystemSet.StartMode)107 || this.StartModee == (SystemSet.StartMode)110 || this.StartModee == (SystemSet.StartMode)116 || (int)this.StartModee == 133 || (int)this.StartModee == 147 || (int)this.StartModee == 158)
            {
                progressCnd.bFixGetResult = false;
                // This gives the fixture's slot within its device from the device's own DevID. For
                // example, FixCountEachDev 4, DevID 3 and FixtureID 10 give 9 - 8 = 1.
                int fixIndexInDev = status.FixtureID - 1 - this._config.FixCountEachDev * (((ChlBase)device).DevID - 1);
                // For these six modes the status is held once per device, so slot 0 is read
                // whatever the fixture.
                if (this.StartModee == (SystemSet.StartMode)86 || this.StartModee == (SystemSet.StartMode)93 || (int)this.StartModee == 148 || this.StartModee == (SystemSet.StartMode)104 || this.StartModee == (SystemSet.StartMode)107 || (int)this.StartModee == 158)
                {
                    fixIndexInDev = 0;
                }
                // In this branch the output levels map as follows: OutLevel0 to bClose, OutLevel1
                // to material, OutLevel2 to request and OutLevel49 to pretest. Pressure comes from
                // OutFloat1, and FlowType comes from the fixture's FormOrCap. Later mode checks
                // may override some of these.
                progressCnd.bClose = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.OutLevel0, ((ChlBase)device).DevID, fixIndexInDev);
                progressCnd.bHaveMaterial = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.OutLevel1, ((ChlBase)device).DevID, fixIndexInDev);
                progressCnd.bReq = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.OutLevel2, ((ChlBase)device).DevID, fixIndexInDev);
                progressCnd.dPressure = SystemUnit.ToDisplayValue((float)device.PlcStatusMTWs.GetPressure(Device.PlcStatusMTW.type.OutFloat1, ((ChlBase)device).DevID, fixIndexInDev), Unit.UnitIndex.Index10);
                progressCnd.bPretest = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.OutLevel49, ((ChlBase)device).DevID, fixIndexInDev);
                progressCnd.FlowType = (AutoLine.FORM_TYPE)status.FormOrCap;
                progressCnd.bCheckStart = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel50, ((ChlBase)device).DevID, fixIndexInDev);
                if ((int)this.StartModee == 158)   // 获取是否完成校准命令执行的状态
                {
                    progressCnd.CalibrationStatus.Clear();
                    // CalibrationStatus receives one entry per element of status.ListDevID, in
                    // list order. Each element is passed as the device ID, with the same
                    // fixIndexInDev.
                    foreach (int fixID in status.ListDevID)
                    {
                        progressCnd.CalibrationStatus.Add(device.PlcStatusMTWs.GetStatus(Device.PlcStatusMTW.type.OutLevel30, (ushort)fixID, fixIndexInDev));
                    }
                }
                // bFixGetResult stays false unless the OutForm0 status is exactly 3. These
                // mode-specific reads pass zwjDevID, whereas the reads above pass the device's
                // DevID.
                if (this.StartModee == (SystemSet.StartMode)86 || this.StartModee == (SystemSet.StartMode)104 || this.StartModee == (SystemSet.StartMode)116)
                {
                    if (device.PlcStatusMTWs.GetStatus(Device.PlcStatusMTW.type.OutForm0, zwjDevID, fixIndexInDev) == 3)
                    {
                        progressCnd.bFixGetResult = true;
                    }
                }
                // For 104 and 116, bCheckStart is replaced: it is true only when the InLevel50
                // status equals 1, not merely when it is nonzero.
                if (this.StartModee == (SystemSet.StartMode)104 || this.StartModee == (SystemSet.StartMode)116)
                {
                    if (device.PlcStatusMTWs.GetStatus(Device.PlcStatusMTW.type.InLevel50, zwjDevID, fixIndexInDev) == 1)
                    {
                        progressCnd.bCheckStart = true;
                    }
                    else
                    {
                        progressCnd.bCheckStart = false;
                    }
                }
                // Mode 107 ignores the fixture's FormOrCap and always reports FORM.
                if (this.StartModee == (SystemSet.StartMode)107)
                {
                    progressCnd.FlowType = AutoLine.FORM_TYPE.FORM;
                }
                if (this.StartModee == (SystemSet.StartMode)110)
                {
                    // Mode 110 takes material from InLevel30 instead of OutLevel1, and reports the
                    // clamp closed only when the InForm0 status is exactly 2.
                    progressCnd.bHaveMaterial = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel30, ((ChlBase)device).DevID, fixIndexInDev);
                    if (device.PlcStatusMTWs.GetStatus(Device.PlcStatusMTW.type.InForm0, zwjDevID, fixIndexInDev) == 2)
                    {
                        progressCnd.bClose = true;
                    }
                    else
                    {
                        progressCnd.bClose = false;
                    }
                }
                // These copies run after all earlier overrides. Mode 133 reports material equal to
                // the OutLevel0 clamp flag, and mode 147 reports the clamp equal to the OutLevel1
                // material flag.
                if ((int)this.StartModee == 133)
                {
                    progressCnd.bHaveMaterial = progressCnd.bClose;
                }
                if ((int)this.StartModee == 147)
                {
                    progressCnd.bClose = progressCnd.bHaveMaterial;
                }
                // For mode 116, an InLevel50 status of 4 sets bVoltAutoCheck, while 1 sets
                // bCheckStart above, so at most one of the two is true.
                if (this.StartModee == (SystemSet.StartMode)116)
                {
                    if (device.PlcStatusMTWs.GetStatus(Device.PlcStatusMTW.type.InLevel50, zwjDevID, fixIndexInDev) == 4)
                    {
                        progressCnd.bVoltAutoCheck = true;
                    }
                    else
                    {
                        progressCnd.bVoltAutoCheck = false;
                    }
                }
            }
            else if (this.StartModee == SystemSet.StartMode.APACE_PRO)
            {
                // Both flags start false and are set only when their key exists in DicPlcStatus
                // with a nonzero value. bClose then copies bHaveMaterial.
                progressCnd.bHaveMaterial = false;
                progressCnd.bReq = false;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc1DMW) && status.DicPlcStatus[Common.PlcStatus.type.Plc1DMW] != 0)
                {
                    progressCnd.bHaveMaterial = true;
                }
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc04DMB) && status.DicPlcStatus[Common.PlcStatus.type.Plc04DMB] != 0)
                {
                    progressCnd.bReq = true;
                }
                progressCnd.bClose = progressCnd.bHaveMaterial;
            }
            else if (this.StartModee == (SystemSet.StartMode)112 || this.StartModee == (SystemSet.StartMode)120)
            {
                // This follows the same pattern as APACE_PRO but with the Plc2CDMW and Plc107DMB
                // keys.
                progressCnd.bHaveMaterial = false;
                progressCnd.bReq = false;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc2CDMW) && status.DicPlcStatus[Common.PlcStatus.type.Plc2CDMW] != 0)
                {
                    progressCnd.bHaveMaterial = true;
                }
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc107DMB) && status.DicPlcStatus[Common.PlcStatus.type.Plc107DMB] != 0)
                {
                    progressCnd.bReq = true;
                }
                progressCnd.bClose = progressCnd.bHaveMaterial;
            }
            else if ((int)this.StartModee == 150 || (int)this.StartModee == 151)
            {
                // For 150 and 151, a set request marks material and clamp true and records the
                // request through DZDSMTWTestReqUpdate. When the request is clear, both are
                // cleared only if CheckDZDSMTWFixReqFlag reports no recorded request; otherwise
                // both keep their defaults.
                int fixIndexInDev2 = this.GetFixIndexinDev(status.FixtureID, zwjDevID);
                progressCnd.bReq = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.OutLevel2, ((ChlBase)device).DevID, fixIndexInDev2);
                if (progressCnd.bReq)
                {
                    progressCnd.bHaveMaterial = true;
                    progressCnd.bClose = true;
                    this.DZDSMTWTestReqUpdate(status.FixtureID, true);
                }
                else if (!this.CheckDZDSMTWFixReqFlag(status.FixtureID))
                {
                    progressCnd.bHaveMaterial = false;
                    progressCnd.bClose = false;
                }
            }
            else if ((int)this.StartModee == 138)
            {
                // Mode 138 fills only bReq and EmeStop, each from a nonzero DicPlcStatus value.
                // Material and clamp keep their defaults.
                progressCnd.bReq = false;
                progressCnd.EmeStop = false;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc04DMB) && status.DicPlcStatus[Common.PlcStatus.type.Plc04DMB] != 0)
                {
                    progressCnd.bReq = true;
                }
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc89DMB) && status.DicPlcStatus[Common.PlcStatus.type.Plc89DMB] != 0)
                {
                    progressCnd.EmeStop = true;
                }
            }
            else if ((int)this.StartModee == 152)
            {
                // Mode 152 fills request and material from DicPlcStatus but leaves bClose at its
                // default.
                progressCnd.bReq = false;
                progressCnd.bHaveMaterial = false;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc04DMB) && status.DicPlcStatus[Common.PlcStatus.type.Plc04DMB] != 0)
                {
                    progressCnd.bReq = true;
                }
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.Plc1DMW) && status.DicPlcStatus[Common.PlcStatus.type.Plc1DMW] != 0)
                {
                    progressCnd.bHaveMaterial = true;
                }
            }
            else if ((int)this.StartModee == 128 || (int)this.StartModee == 153)
            {
                // Request and material come from the HZSX helpers, and the clamp state is taken to
                // be the same as material presence.
                progressCnd.bReq = this.HZSX_GetReqStatus(status);
                progressCnd.bHaveMaterial = this.HZSX_GetHaveMaterialAndCloseStatus(status);
                progressCnd.bClose = progressCnd.bHaveMaterial;
            }
            else if ((int)this.StartModee == 134 || (int)this.StartModee == 135)
            {
                // Each of the four conditions has its own AWLT helper; all but the request helper
                // also receive the device. bOpen reflects AWLT_GetPressBedStatus.
                progressCnd.bReq = this.AWLT_GetReqStatus(status);
                progressCnd.bHaveMaterial = this.AWLT_GetHaveMaterialStatus(status, device);
                progressCnd.bClose = this.AWLT_GetCloseStatus(status, device);
                progressCnd.bOpen = this.AWLT_GetPressBedStatus(status, device);
            }
            else if ((int)this.StartModee == 141)
            {
                // The XASF helpers supply request and material, and bClose mirrors material.
                progressCnd.bReq = this.XASFGetReqStatus(status);
                progressCnd.bHaveMaterial = this.XASFGetHaveMaterialStatus(status);
                progressCnd.bClose = progressCnd.bHaveMaterial;
            }
            else if (this.StartModee != SystemSet.StartMode.CPP && this.StartModee != SystemSet.StartMode.CPP_N2 && this.StartModee != SystemSet.StartMode.CCXX && this.StartModee != SystemSet.StartMode.Dortavio_Sampling && (int)this.StartModee != 140 && (int)this.StartModee != 156)
            {
                // This block is reached by any mode not matched above other than CPP, CPP_N2,
                // CCXX, Dortavio_Sampling, 140 and 156. Those six fill nothing and get back a
                // ProgressCnd holding only its defaults.
                if (this.StartModee == SystemSet.StartMode.SFE_15)
                {
                    // SFE_15 uses the slot within the device, or fixIndex % 3 when Is100HZ is set.
                    // For example, FixtureID 5 gives slot 1 in 100 Hz mode.
                    index = (status.FixtureID - 1) % this._config.FixCountEachDev;
                    if (this._config.Is100HZ)
                    {
                        index = (status.FixtureID - 1) % 3;
                    }
                    // Status types are computed from the slot. With slot 1, bClose reads type 3
                    // and the four checks read types 36 to 39; each slot owns a block of four
                    // starting at 32 + slot * 4.
                    progressCnd.bClose = device.PlcStatus_shortingM.GetStatus((Device.PlcStatusshortingM.StatusType)(2 + index));
                    bool release = device.PlcStatus_shortingM.GetStatus((Device.PlcStatusshortingM.StatusType)(32 + index * 4));
                    bool electrode = device.PlcStatus_shortingM.GetStatus((Device.PlcStatusshortingM.StatusType)(33 + index * 4));
                    bool voltage = device.PlcStatus_shortingM.GetStatus((Device.PlcStatusshortingM.StatusType)(34 + index * 4));
                    bool short_cricle = device.PlcStatus_shortingM.GetStatus((Device.PlcStatusshortingM.StatusType)(35 + index * 4));
                    // HaveTray is true only when all four of the slot's checks are set.
                    if (release && electrode && voltage && short_cricle)
                    {
                        progressCnd.HaveTray = true;
                    }
                    else
                    {
                        progressCnd.HaveTray = false;
                    }
                }
                else if (this.StartModee == SystemSet.StartMode.XY_212 || this.StartModee == SystemSet.StartMode.炬鑫_DCSIR)
                {
                    index = (status.FixtureID - 1) % this._config.FixCountEachDev;
                    // bClose is true only for the BedIn bed status. HaveTray is false only when
                    // all four TrayStatus positions for the slot are NO; any other status counts
                    // as a tray.
                    if (device.PlcStatusTFE.BedSttus[index] == Device.PlcTFE.BedStatusType.BedIn)
                    {
                        progressCnd.bClose = true;
                    }
                    else
                    {
                        progressCnd.bClose = false;
                    }
                    if (device.PlcStatusTFE.TrayStatus[index, 0] == Device.PlcTFE.TrayStatusType.NO && device.PlcStatusTFE.TrayStatus[index, 1] == Device.PlcTFE.TrayStatusType.NO && device.PlcStatusTFE.TrayStatus[index, 2] == Device.PlcTFE.TrayStatusType.NO && device.PlcStatusTFE.TrayStatus[index, 3] == Device.PlcTFE.TrayStatusType.NO)
                    {
                        progressCnd.HaveTray = false;
                    }
                    else
                    {
                        progressCnd.HaveTray = true;
                    }
                }
                else if (this.StartModee == (SystemSet.StartMode)123)
                {
                    // This mode uses the per-device slot without forcing it to 0. bHaveMaterial is
                    // always true, the initial false values for bClose and bReq are overwritten at
                    // once, and the remaining fields copy alarm and OK levels from input levels.
                    int fixIndexInDev3 = status.FixtureID - 1 - this._config.FixCountEachDev * (((ChlBase)device).DevID - 1);
                    progressCnd.bClose = false;
                    progressCnd.bReq = false;
                    progressCnd.bHaveMaterial = true;
                    progressCnd.bClose = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.OutLevel0, ((ChlBase)device).DevID, fixIndexInDev3);
                    progressCnd.bReq = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.OutLevel2, ((ChlBase)device).DevID, fixIndexInDev3);
                    progressCnd.PressureOK = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel80, ((ChlBase)device).DevID, fixIndexInDev3);
                    progressCnd.TempOK = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel79, ((ChlBase)device).DevID, fixIndexInDev3);
                    progressCnd.EmeStop = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel41, ((ChlBase)device).DevID, fixIndexInDev3);
                    progressCnd.SmokeAlarm = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel4, ((ChlBase)device).DevID, fixIndexInDev3);
                    progressCnd.entrance_guard = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel59, ((ChlBase)device).DevID, fixIndexInDev3);
                    progressCnd.FixTempCtrlAlarm = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel40, ((ChlBase)device).DevID, fixIndexInDev3);
                    progressCnd.PressAlarm = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel13, ((ChlBase)device).DevID, fixIndexInDev3);
                    progressCnd.TempAlarm = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.InLevel3, ((ChlBase)device).DevID, fixIndexInDev3);
                }
                else if ((int)this.StartModee == 129)
                {
                    // Mode 129 reads DicHCPlcStatus and looks only at the first element stored
                    // under each key. A missing key or a zero first value leaves the flag false,
                    // and bClose mirrors material.
                    progressCnd.bHaveMaterial = false;
                    progressCnd.bReq = false;
                    if (status.DicHCPlcStatus.ContainsKey(Common.PlcStatus.type.Plc04DMB) && status.DicHCPlcStatus[Common.PlcStatus.type.Plc04DMB][0] != 0)
                    {
                        progressCnd.bReq = true;
                    }
                    if (status.DicHCPlcStatus.ContainsKey(Common.PlcStatus.type.Plc1DMW) && status.DicHCPlcStatus[Common.PlcStatus.type.Plc1DMW][0] != 0)
                    {
                        progressCnd.bHaveMaterial = true;
                    }
                    progressCnd.bClose = progressCnd.bHaveMaterial;
                }
                else
                {
                    // The fallback reads PlcMiniCellStatus at the per-PLC index computed at the
                    // top, because no other branch on this path changes index.
                    progressCnd.bClose = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.JZEnable, index);
                    progressCnd.bHaveMaterial = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.FJYData, index);
                    progressCnd.bReq = device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.MG_KSData, index);
                    progressCnd.dPressure = SystemUnit.ToDisplayValue((float)device.PlcMiniCellStatus.GetPressure(0, index), Unit.UnitIndex.Index10);
                    if (device.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.申请流程, index))
                    {
                        progressCnd.FlowType = AutoLine.FORM_TYPE.CAP;
                    }
                    else
                    {
                        progressCnd.FlowType = AutoLine.FORM_TYPE.FORM;
                    }
                }
            }
            // Fields not set by the chosen branch keep the defaults of new ProgressCnd().
            return progressCnd;
        }
    }
}
