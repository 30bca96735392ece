/*
 * Decides whether a fixture can start under the current start mode and, when it cannot, passes
 * back a reason text through the ref string. IsFixOnLine first requires a connected server client
 * and a configured fixture index. It then dispatches on StartModee to one branch, which looks up
 * the fixture's bound devices through the client and checks that they are online, have the
 * expected PLC type, and report a PLC that is itself online. CheckDevOnline is the shared lookup
 * used by most single-device branches. The remaining methods create MySQL output-statistics tables
 * on the server at _client.SvrIP and find which table suffix belongs to a formation name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common;
using Network;
using Common.Resource;
using System.Windows.Forms;
using AutoLineLogistics;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 自动线的夹具是否在线
        /// </summary>
        public bool IsFixOnLine(int nFixIndex, ref string strOfflineType)
        {
            // These checks run in a fixed order and the first failure returns false with its
            // reason, so the reason text names only the earliest problem found. Without a
            // connected _client, no device lookup below could succeed.
            if (_client == null || _client.Connected == false)
            {
                strOfflineType = Resource.DisconServer;
                return false;
            }

            // nFixIndex is zero-based and must be below the number of fixture status entries.
            // Every later branch indexes _listFistureStatus with it, so this check must stay ahead
            // of them.
            if (nFixIndex >= _listFistureStatus.Count)
            {
                strOfflineType = Resource.FixNotConfig;
                return false;
            }

            // For these two modes the fixture number is checked on top of the mode branch below.
            // Both modes also reach a device-checking branch later: B3 falls into the
            // multi-PLC-type list and B4 has a branch of its own.
            if (StartModee == SystemSet.StartMode.压治具B3来料检验启动 || StartModee == SystemSet.StartMode.压裸电芯B4来料检验启动)
            {
                // Fixture IDs are one-based, so index 0 is checked as ID 1.
                if (!IsValidTscFixID(nFixIndex + 1))
                {
                    strOfflineType = Resource.InvalidFixNum;
                    return false;
                }
            }

            // Only the first matching branch runs. This mode does no device check at all and goes
            // straight to the final return true, so only the server and fixture-count checks above
            // apply to it.
            if (StartModee == SystemSet.StartMode.MES设定MESC3_NginA的AB面启动前轴机重组分Bin启动)
            {
                //此启动模式因为需要2个夹具，一个放OK品，一个放NG品，因此启动时不需要夹具是否在线
            }
            else if (SystemSet.Is10PPM(this.StartModee) && this.StartModee != SystemSet.StartMode.一拖一PACK化成出货检设备_10PPM)
            {              
                // Covers every mode that Is10PPM accepts except the one 10PPM mode excluded in the
                // condition. That mode is handled later by the branch for the 5V300A PLC type.
                // CheckDevOnline sets dev on success, so the PLC type test can read it.
                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }

                // The PLC type error message is formatted with both the numeric value of the type
                // and its enum name.
                if (dev.PlcTypee != Device.PlcType.i10PPM)
                {
                    strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                    return false;
                }
                // A device can be online while its PLC is not, so both conditions are tested. The
                // PLC status object's own connection text becomes the reason.
                if (!dev.Plc10PPMStatus.IsOnline())
                {
                    strOfflineType = string.Format("{0}", dev.Plc10PPMStatus.ConnectStatusStr);
                    return false;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.一拖五PACK化成流程分选启动_3PT || 
                this.StartModee == SystemSet.StartMode.一拖一PACK化成流程分选启动_3PT ||
                this.StartModee == SystemSet.StartMode.一拖一PACK化成出货异常放行流程 ||
                this.StartModee == SystemSet.StartMode.一拖二PACK化成出货异常放行流程 ||
                this.StartModee == SystemSet.StartMode.一拖五PACK化成流程A0分选启动_3PT ||
                this.StartModee == SystemSet.StartMode.一拖五PACK化成流程A0出货检启动_3PT ||
                this.StartModee == SystemSet.StartMode.一拖五PACK化成流程A0出货检启动_3PT_加贴SN ||
                this.StartModee == SystemSet.StartMode.一拖五PACK化成流程A0出货检启动_3PT_实验室MES ||
                this.StartModee == SystemSet.StartMode.一拖六PACK化成流程A0出货检启动_3PT||
                this.StartModee == SystemSet.StartMode.一拖六PACK化成流程A0出货检启动_3PT_加贴SN ||
                this.StartModee == SystemSet.StartMode.一拖八PACK化成流程A0出货检启动_3PT_加贴SN ||
                this.StartModee == SystemSet.StartMode.A10A20A30C21PACK化成出货检启动投料工序 ||
                this.StartModee == SystemSet.StartMode.一拖五PACK化成流程A0出货检异常发行启动_3PT ||
                this.StartModee == SystemSet.StartMode.一拖六PACK化成流程A0出货检启动_3PT_17串实验室MES ||
                this.StartModee == SystemSet.StartMode.一拖六PACK化成出货检启动_3PT_加贴SN_可换12串与17串)
            {
                // Inside the 3PT branch, only these two sorting modes also need a valid 3PT
                // fixture ID. The other modes in the list go straight to the device check.
                if (this.StartModee == SystemSet.StartMode.一拖五PACK化成流程分选启动_3PT ||
                    this.StartModee == SystemSet.StartMode.一拖一PACK化成流程分选启动_3PT)
                {
                    // As with the TSC check above, the index is turned into a one-based ID before
                    // validation.
                    if (!this.IsValid3PTFixID(nFixIndex + 1))
                    {
                        strOfflineType = Resource.InvalidFixNum;
                        return false;
                    }
                }

                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }

                // Every mode in this list expects an i3PT PLC, read through dev.Plc3PT.
                if (dev.PlcTypee != Device.PlcType.i3PT)
                {
                    strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                    return false;
                }
                if (!dev.Plc3PT.IsOnline())
                {
                    strOfflineType = string.Format("{0}", dev.Plc3PT.ConnectStatusStr);
                    return false;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.C2分容柜启动)
            {
                // This branch does not use CheckDevOnline. Instead it requires every device bound
                // to the fixture to be online and of PLC type i3PT. If ListDevID is empty, both
                // loops do nothing and the method returns true.
                List<Device> listDevFor = new List<Device>();

                // 夹治具绑定的柜子设备
                foreach (int zwjID in this._listFistureStatus[nFixIndex].ListDevID)
                {
                    // The cast through byte keeps only the low 8 bits of the bound ID, so 300 is
                    // looked up as device 44. The same cast is used in every bound-device loop in
                    // this file.
                    Device dev = _client.LookForDev(DeviceType, (ushort)(byte)zwjID);
                    listDevFor.Add(dev);
                }

                // 是否所有柜子都在线
                foreach (Device dev in listDevFor)
                {
                    // A null lookup result counts the same as an offline device, and both produce
                    // the zwjOffline reason.
                    if ((dev == null) || !dev.IsOnline)
                    {
                        strOfflineType = Resource.zwjOffline;
                        return false;
                    }

                    if (dev.PlcTypee != Device.PlcType.i3PT)
                    {
                        strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                        return false;
                    }
                    if (!dev.Plc3PT.IsOnline())
                    {
                        strOfflineType = string.Format("{0}", dev.Plc3PT.ConnectStatusStr);
                        return false;
                    }
                }
            }
            else if (this.StartModee == SystemSet.StartMode.极耳检压治具YD25A_2检测 ||
                     this.StartModee == SystemSet.StartMode.极耳检压治具YD25A_2撞击测试)
            {
                // If the config sets NoPLCConnect, only the device has to be online. The PLC type
                // and PLC status checks are skipped.
                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }

                if (!this._config.NoPLCConnect)
                {
                    if (dev.PlcTypee != Device.PlcType.TELESKY_GO)
                    {
                        strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                        return false;
                    }
                    if (!dev.PlcStatusTFE.IsOnline())
                    {
                        strOfflineType = string.Format("{0}", dev.PlcStatusTFE.ConnectStatusStr);
                        return false;
                    }
                }
            }            
            else if (this.StartModee == SystemSet.StartMode.密封钉启动)
            {
                // This mode only needs the device that CheckDevOnline resolves to be online. No
                // PLC type or PLC status is checked.
                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.KEL线压INDEX6A或INDEX5A项目OCV启动1A ||
                this.StartModee == SystemSet.StartMode.KEL线压INDEX6A项目OCV启动2A ||
                this.StartModee == SystemSet.StartMode.压治具高亚PLC52项目_B1启动 ||
                this.StartModee == SystemSet.StartMode.压治具流转卡高亚PLC启动 ||
                this.StartModee == SystemSet.StartMode.C2项目BMS测试治具位A夹具工作 ||
                this.StartModee == SystemSet.StartMode.极耳检压治具YD25A_2检测_Test ||
                SystemSet.IsL52AutoProject(this.StartModee) ||
                SystemSet.IsC2AutoProject(this.StartModee))
            {
                // Because the L52 and C2 project sets are tested here, a mode in those sets that
                // already matched an earlier branch never reaches this one.
                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }

                // Both KEL PLC variants are accepted.
                if (dev.PlcTypee != Device.PlcType.KEL机台PLC && dev.PlcTypee != Device.PlcType.KEL机台PLC_VT)
                {
                    strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                    return false;
                }

                // Unlike the IsOnline checks elsewhere, this one fails when GetStatus reports the
                // communication-status flag as set.
                if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.通讯状态))
                {
                    strOfflineType = Resource.NetWorkMsg0Send5;
                    return false;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.一拖二PACK化成TSC灌电解液拧注液口启动 ||
                     this.StartModee == SystemSet.StartMode.一拖二PACK化成TSC灌电解液拧注液口启动_测试 ||
                     this.StartModee == SystemSet.StartMode.一拖二PACK化成TSC灌电解液拧注液口启动_测试_手动OCV ||
                     this.StartModee == SystemSet.StartMode.压治具B3来料检验启动 ||
                     this.StartModee == SystemSet.StartMode.TSC灌电解液工序TSC柜1A启动 ||
                     this.StartModee == SystemSet.StartMode.一拖二PACK化成TSC灌电解液拧注液口启动_1A测试 ||
                     this.StartModee == SystemSet.StartMode.B3项目FQC测试治具1A启动 ||
                     this.StartModee == SystemSet.StartMode.B3OCV测试治具1A启动 ||
                     this.StartModee == SystemSet.StartMode.C2PACK入库工序8号测试柜启动 ||
                     this.StartModee == SystemSet.StartMode.C2PACK入库工序9号测试柜启动 ||
                     this.StartModee == SystemSet.StartMode.C3InitialNG电芯挑选工序 ||
                     this.StartModee == SystemSet.StartMode.C3活化夹治具投料工序 ||
                     this.StartModee == SystemSet.StartMode.C3首件测试OCV验证NG隔离工序)
            {
                // These modes accept any of the six PLC types listed below, and all of them share
                // the PlcStatuss status object.
                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }

                if (dev.PlcTypee != Device.PlcType.南京5V300A_N2 &&
                    dev.PlcTypee != Device.PlcType.台湾省电 &&
                    dev.PlcTypee != Device.PlcType.LYL24CH &&
                    dev.PlcTypee != Device.PlcType.KEL_GOLF机台PLC &&
                    dev.PlcTypee != Device.PlcType.高亚PLC &&
                    dev.PlcTypee != Device.PlcType.南京5V300A_N1)
                {
                    strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                    return false;
                }

                // When this PLC status is offline, the reason is the fixed resource text rather
                // than the status object's ConnectStatusStr.
                if (!dev.PlcStatuss.IsOnline())
                {
                    strOfflineType = Resource.NetWorkMsg0Send5;
                    return false;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.压裸电芯B4来料检验启动)
            {
                // B4 requires the TSC432 test-cabinet PLC and reports that PLC's own connection
                // text.
                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }

                if (dev.PlcTypee != Device.PlcType.TSC测试机测试工序PLC柜)
                {
                    strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                    return false;
                }

                if (!dev.PlcTSC432.IsOnline())
                {
                    strOfflineType = string.Format("{0}", dev.PlcTSC432.ConnectStatusStr);
                    return false;
                }
            }
            else if ((SystemSet.IsM2(this.StartModee) && !this._config.OneZwjSomeFix) ||
                     this.StartModee == SystemSet.StartMode.AP8_Ginaboc_贴膜贴镍带工序)
            {
                // M2 modes reach this per-device loop only when OneZwjSomeFix is off. With
                // OneZwjSomeFix on, they fall through to the next branch, where CheckDevOnline
                // maps several fixtures onto one shared device.
                List<Device> listDevFor = new List<Device>();

                // 夹治具绑定的柜子设备
                foreach (int zwjID in this._listFistureStatus[nFixIndex].ListDevID)
                {
                    Device dev = _client.LookForDev(DeviceType, (ushort)(byte)zwjID);
                    listDevFor.Add(dev);
                }

                // 是否所有柜子都在线
                foreach (Device dev in listDevFor)
                {
                    // Every bound device must be online, be of type AP and have its M2AU PLC
                    // status online. An empty ListDevID passes.
                    if ((dev == null) || !dev.IsOnline)
                    {
                        strOfflineType = Resource.zwjOffline;
                        return false;
                    }
                    if (dev.PlcTypee != Device.PlcType.AP)
                    {
                        strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                        return false;
                    }
                    if (!dev.PlcM2AUStatus.IsOnline())
                    {
                        strOfflineType = string.Format("{0}", dev.PlcM2AUStatus.ConnectStatusStr);
                        return false;
                    }
                }
            }
            else if (SystemSet.IsM2(this.StartModee) ||
                     SystemSet.IsFTW(this.StartModee) ||
                     SystemSet.IsWX(this.StartModee) ||
                     this.StartModee == SystemSet.StartMode.AP8_Ginaboc_自动下料贴膜工序 ||
                     this.StartModee == SystemSet.StartMode.AP8_Ginaboc_自动下料工序 ||
                     this.StartModee == SystemSet.StartMode.AP7_Ginaboc_自动下料工序 ||
                     this.StartModee == SystemSet.StartMode.AP6_Ginaboc_自动下料工序 ||
                     this.StartModee == SystemSet.StartMode.AP8_Ginaboc_贴膜贴镍带工序_工位拆分 ||
                     this.StartModee == SystemSet.StartMode.AP8_Ginaboc_贴镍带工序_工位拆分 ||
                     this.StartModee == SystemSet.StartMode.PACK工序隔离段工序 ||
                     this.StartModee == SystemSet.StartMode.匹配下料工序 ||
                     this.StartModee == SystemSet.StartMode.一拖二PACK化成OCVNG测试柜启动 ||
                     this.StartModee == SystemSet.StartMode.一拖四PACK化成OCVNG测试柜启动 ||
                     this.StartModee == SystemSet.StartMode.一拖五PACK化成分容启动)
            {
                // Here one device resolved by CheckDevOnline is checked for the AP type and an
                // online M2AU PLC status, instead of looping over all bound devices.
                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }

                if (dev.PlcTypee != Device.PlcType.AP)
                {
                    strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                    return false;
                }
                if (!dev.PlcM2AUStatus.IsOnline())
                {
                    strOfflineType = string.Format("{0}", dev.PlcM2AUStatus.ConnectStatusStr);
                    return false;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.TSC压机专用启动 ||
                     StartModee == SystemSet.StartMode.未知电芯水电专用启动 ||
                     this.StartModee == SystemSet.StartMode.备货上料A面启动 ||
                     this.StartModee == SystemSet.StartMode.备货上料B面启动)
            {
                //此模式不需要看柜子的工控机
                Device dev = null;
                // The device must still be online. Only the PLC checks are left out, as the
                // comment above says.
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }
            }
            else if (StartModee == SystemSet.StartMode.流程一拖五南京新输送启动 ||
                     StartModee == SystemSet.StartMode.浪高南京新输送启动 ||
                     StartModee == SystemSet.StartMode.一铅酸老输送启动 ||
                     StartModee == SystemSet.StartMode.五柜老输送启动 ||
                     StartModee == SystemSet.StartMode.Gen2南京新输送启动 ||
                     StartModee == SystemSet.StartMode.一拖五PACK化成处理柜启动 ||
                     StartModee == SystemSet.StartMode.测试工序新RP1001恒压压治具 ||
                     StartModee == SystemSet.StartMode.测试工序不写BMS_PACK条码西门子采数据 ||
                     StartModee == SystemSet.StartMode.测试工序不写BMS_PACK条码二维码 ||
                     StartModee == SystemSet.StartMode.测试工序BMS通讯PACK条码_程控电源_程控负载_万用表 ||
                     StartModee == SystemSet.StartMode.MOS测试工序BMS通讯铁牛)
            {
                // All devices bound to the fixture must be online, be of type PLC_MiniCell and
                // report an online MiniCell PLC status.
                List<Device> listDevFor = new List<Device>();

                // 夹治具绑定的柜子设备
                foreach (int zwjID in this._listFistureStatus[nFixIndex].ListDevID)
                {
                    Device dev = _client.LookForDev(DeviceType, (ushort)(byte)zwjID);
                    listDevFor.Add(dev);
                }

                // 是否所有柜子都在线
                foreach (Device dev in listDevFor)
                {
                    if ((dev == null) || !dev.IsOnline)
                    {
                        strOfflineType = Resource.zwjOffline;
                        return false;
                    }
                    if (dev.PlcTypee != Device.PlcType.PLC_MiniCell)
                    {
                        strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                        return false;
                    }
                    if (!dev.PlcMiniCellStatus.IsOnline())
                    {
                        strOfflineType = string.Format("{0}", dev.PlcMiniCellStatus.ConnectStatusStr);
                        return false;
                    }
                }
            }
            else if (this.StartModee == SystemSet.StartMode.查AirCore启动)
            {
                // This mode first needs the KBObjectconent client to exist and be connected. If it
                // was never created, the mode fails with a different reason than when it exists
                // but is disconnected.
                if (this.KBObjectconent != null)
                {
                    if (KBObjectconent.Connected == false)
                    {
                        strOfflineType = Resource.LogServerDisconnect;
                        return false;
                    }
                }
                else
                {
                    strOfflineType = Resource.LogclientNotCreated;
                    return false;
                }

                // Unlike the other loops, this one passes as soon as any single bound device is
                // online, so one device in three being up is enough. With no bound IDs,
                // alldisconnect stays true and the check fails.
                bool alldisconnect = true;
                foreach (int zwjID in this._listFistureStatus[nFixIndex].ListDevID)
                {
                    Device dev = _client.LookForDev(DeviceType, (ushort)(byte)zwjID);
                    if (dev != null && dev.IsOnline)
                    {
                        alldisconnect = false;
                        break;
                    }
                }

                if (alldisconnect)
                {
                    strOfflineType = Resource.AllzwjDisconnect;
                    return false;
                }
            }
            else if (StartModee == SystemSet.StartMode.C3Cell电芯在线粘贴SN全自动化_电压摸底 ||
                     StartModee == SystemSet.StartMode.C3Cell电芯在线粘贴SN全自动化_DC点检_FTE电压摸底)
            {
                // The device comes from the fixture configuration, matched on one-based FixID, and
                // not from _listFistureStatus. If several configs share the same FixID, the first
                // match is used.
                IEnumerable<FixtureConfig> bindFixture = _config.ListFixtureConfig.Where(f => f.FixID == (nFixIndex + 1));
                if (bindFixture.Count() < 1)
                {
                    // When no config matches, the method returns false and strOfflineType keeps
                    // whatever value the caller passed in.
                    return false;
                }

                // The DevID from the config is used as it is, without the byte cast used in the
                // loops.
                Device dev = Client.LookForDev(DeviceType, bindFixture.ToList()[0].DevID);
                if ((dev == null) || !dev.IsOnline)
                {
                    strOfflineType = Resource.zwjOffline;
                    return false;
                }

                // The device must be online and its JN PLC status must be online too.
                if (!dev.PlcJN.IsOnline())
                {
                    strOfflineType = string.Format("{0}", dev.PlcJN.ConnectStatusStr);
                    return false;
                }

            }
            else if (StartModee == SystemSet.StartMode.备货工序贴膜段)
            {
                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }

                // As in the tab-inspection branch, NoPLCConnect skips the PLC type and PLC status
                // checks and keeps only the device online check.
                if (!this._config.NoPLCConnect)
                {
                    if (dev.PlcTypee != Device.PlcType.三段式仓库)
                    {
                        strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                        return false;
                    }
                    if (!dev.PlcStatus_shortingM.IsOnline())
                    {
                        strOfflineType = string.Format("{0}", dev.PlcStatus_shortingM.ConnectStatusStr);
                        return false;
                    }
                }
            }
            else if (this.StartModee == SystemSet.StartMode.一拖二南京PACK冒窜测试含回流线到烟台工序启动 ||
                     this.StartModee == SystemSet.StartMode.QAZ_二段式立体库启动 ||
                     this.StartModee == SystemSet.StartMode.青岛二段式仓库B线启动 ||
                     this.StartModee == SystemSet.StartMode.青岛二段式仓库B线启动_Kei ||
                     this.StartModee == SystemSet.StartMode.临沂二段式仓库启动 ||
                     this.StartModee == SystemSet.StartMode.临沂二段式仓库启动_Kei ||
                     this.StartModee == SystemSet.StartMode.泰国二段式入库启动_Kei ||
                     this.StartModee == SystemSet.StartMode.二段式入库启动_A9_K23_Kei ||
                     this.StartModee == SystemSet.StartMode.C2InitImage100DerivedDataProductionProcess_OA_B区A面 ||
                     this.StartModee == SystemSet.StartMode.C2InitImage100DerivedDataProductionProcess_OA_B区B面 ||
                     this.StartModee == SystemSet.StartMode.OCV下降率OCV为下限工序启动 ||
                     this.StartModee == SystemSet.StartMode.陆续三段式入库启动PST_Kei ||
                     this.StartModee == SystemSet.StartMode.泰国二段式入库启动PST_Kei ||
                     this.StartModee == SystemSet.StartMode.二段式入库工序A6P4项目启动PST_Kei ||
                     this.StartModee == SystemSet.StartMode.二段式入库及终包工序A6P4项目启动PST_Kei)
            {
                // These warehouse and storage modes only require every bound device to be online.
                // No PLC type or PLC status is checked, and an empty binding list passes.
                List<Device> listDevFor = new List<Device>();

                // 夹治具绑定的柜子设备
                foreach (int zwjID in this._listFistureStatus[nFixIndex].ListDevID)
                {
                    Device dev = _client.LookForDev(DeviceType, (ushort)(byte)zwjID);
                    listDevFor.Add(dev);
                }

                // 是否所有柜子都在线
                foreach (Device dev in listDevFor)
                {
                    if ((dev == null) || !dev.IsOnline)
                    {
                        strOfflineType = Resource.zwjOffline;
                        return false;
                    }
                }
            }
            else if (this.StartModee == SystemSet.StartMode.所有类型PACK继续用治具站ID从1开始编号 ||
                     this.StartModee == SystemSet.StartMode.石油通用电芯注液柜键合工序2A测试 ||
                     this.StartModee == SystemSet.StartMode.C3CCCV测试单体静置_换夹剩余 ||
                     this.StartModee == SystemSet.StartMode.ABC_C3配组绑定MES属性AB面上下料启动_无视Cell ||
                     this.StartModee == SystemSet.StartMode.ABC_C3配组取消MES绑定AB面上下料启动_自动线机型映射 ||
                     this.StartModee == SystemSet.StartMode.ABC_C3分容柜分容工序化成工序启动_电芯电池码 ||
                     this.StartModee == SystemSet.StartMode.ABC_C3InitImage选择_电芯电池码 ||
                     this.StartModee == SystemSet.StartMode.ABC_C3真全自动化分容柜启动_电芯电池码_引导扫码 ||
                     this.StartModee == SystemSet.StartMode.ABC_C3半自动化分容柜启动_电芯电池码)
            {
                // After the device check, the fixture's own PLCOnline flag must also be set.
                Device dev = null;
                if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref dev))
                {
                    return false;
                }

                // When the fixture's PLC is offline this returns false without writing a reason.
                // strOfflineType keeps its incoming value, because CheckDevOnline writes it only
                // on failure.
                if (!this._listFistureStatus[nFixIndex].PLCOnline)
                {
                    return false;
                }
            }
            else if (this.StartModee == SystemSet.StartMode.一拖八PACK半自动工序启动 ||
                     this.StartModee == SystemSet.StartMode.一拖八PACK半自动工序启动_会话ID_MOS通信 ||
                     this.StartModee == SystemSet.StartMode.一拖八PACK半自动工序启动_自动线机型映射_产品型号长度与机型一致 ||
                     this.StartModee == SystemSet.StartMode.一拖二PACK半自动工序启动 ||
                     this.StartModee == SystemSet.StartMode.一拖一PACK化成出货检设备_10PPM ||
                     this.StartModee == SystemSet.StartMode.一拖六PACK半自动工序启动 ||
                     this.StartModee == SystemSet.StartMode.一箱四柜化成分容柜投料启动 ||
                     this.StartModee == SystemSet.StartMode.一拖二PACK投料A面启动 ||
                     this.StartModee == SystemSet.StartMode.一拖二PACK投料B面启动 ||
                     this.StartModee == SystemSet.StartMode.一拖八PACK半自动工序生产_线体方向顺时针_关税 ||
                     this.StartModee == SystemSet.StartMode.一拖一PACK投料工序
                     )
            {
                // This list includes the 10PPM mode that the earlier 10PPM branch excluded. Every
                // bound device must be of type 5V300A and have its MTW PLC status online.
                List<Device> listDevFor = new List<Device>();

                // 夹治具绑定的柜子设备
                foreach (int zwjID in this._listFistureStatus[nFixIndex].ListDevID)
                {
                    Device dev = _client.LookForDev(DeviceType, (ushort)(byte)zwjID);
                    listDevFor.Add(dev);
                }

                // 是否所有柜子都在线
                foreach (Device dev in listDevFor)
                {
                    if ((dev == null) || !dev.IsOnline)
                    {
                        strOfflineType = Resource.zwjOffline;
                        return false;
                    }
                    // Only this one PLC type is accepted here, even though the 5V300A variants N1
                    // and N2 are accepted in the earlier multi-type branch.
                    if (dev.PlcTypee != Device.PlcType.南京5V300A所有)
                    {
                        strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                        return false;
                    }
                    if (!dev.PlcStatusMTWs.IsOnline())
                    {
                        strOfflineType = string.Format("{0}", dev.PlcStatusMTWs.ConnectStatusStr);
                        return false;
                    }
                }
            }
            else
            {
                // Any start mode not named in a branch above ends up here. The reason is formatted
                // with the mode's display text from SystemSet.Text.
                strOfflineType = string.Format(Resource1.Unsupported, SystemSet.Text(StartModee));
                return false;
            }

            // The fixture reaches this line only if it passed the common checks and the checks of
            // its branch, or if its mode has no device check.
            return true;
        }

        /// <summary>
        /// Resolves the device that a fixture uses and checks that it is online. On failure it
        /// writes zwjOffline into strOfflineType, and on success it leaves strOfflineType untouched
        /// and returns the device through dev. The callers read dev only after a true result.
        /// </summary>
        private bool CheckDevOnline(int nFixIndex, ref string strOfflineType, ref Device dev)
        {
            if (_config.OneZwjSomeFix)
            {
                // When several fixtures share one device, the device ID is found by integer
                // division. With FixCountEachDev = 4, indices 0 to 3 map to device 1 and index 5
                // maps to 5 / 4 + 1 = 2.
                ushort ZwjID = (ushort)(nFixIndex / (Config.FixCountEachDev) + 1);
                dev = Client.LookForDev(DeviceType, ZwjID);
                if ((dev == null) || !dev.IsOnline)
                {
                    strOfflineType = Resource.zwjOffline;
                    return false;
                }
            }
            else
            {

                // Otherwise the device IDs bound to the fixture are looked up one by one. Every
                // one of them must be online.
                List<Device> listDevFor = new List<Device>();
                foreach (int zwjID in this._listFistureStatus[nFixIndex].ListDevID)
                {
                    Device pdev = _client.LookForDev(DeviceType, (ushort)(byte)zwjID);
                    listDevFor.Add(pdev);
                }

                foreach (Device pdev in listDevFor)
                {
                    // dev is assigned before the null check, so on success it ends up as the last
                    // bound device. With no bound devices the fixture is reported offline below.
                    dev = pdev;
                    if ((pdev == null) || !pdev.IsOnline)
                    {
                        strOfflineType = Resource.zwjOffline;
                        return false;
                    }
                }
                // This check runs after the loop, so an empty binding fails here instead of
                // passing as it does in the inline loops of IsFixOnLine.
                if (listDevFor.Count == 0)
                {
                    strOfflineType = Resource.zwjOffline;
                    return false;
                }
            }
            return true;
        }


        private void CreateOutPutTable(string strTableName)
        {
            // IF NOT EXISTS lets this run again without error for a table that already exists. The
            // primary key on formation_name and barcode allows only one row per barcode within a
            // formation. upd_dt is filled and refreshed by MySQL on every insert and update.
            string strSql ="CREATE TABLE IF NOT EXISTS "+strTableName+" "+
                " ( "+
                "`formation_name` varchar(40) NOT NULL DEFAULT '',"+
                "`barcode` varchar(40) NOT NULL DEFAULT '' ,"+
                "`fix_id` int(10) unsigned NOT NULL DEFAULT '0' ,"+
                "`fix_chl_id` int(10) unsigned NOT NULL DEFAULT '0' ,"+
                "`dev_type` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"+
                "`dev_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"+
                "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"+
                "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"+
                "`test_id` int(10) unsigned NOT NULL DEFAULT '0' , "+
                "`result` int(10) NOT NULL DEFAULT '0' , "+
                "`start_time` datetime DEFAULT NULL,"+
                "`upd_dt` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP , "+
                "PRIMARY KEY(`formation_name`,`barcode`),  "+
                "KEY `dev_type` (`dev_type`), "+
                "KEY `dev_id` (`dev_id`), "+
                "KEY `unit_id` (`unit_id`),"+
                "KEY `chl_id` (`chl_id`), "+
                "KEY `start_time` (`start_time`), "+
                "KEY `result` (`result`), "+
                "KEY `upd_dt` (`upd_dt`)"+
                ") ENGINE = InnoDB;";

            // The statement runs on the MySQL server at the client's server IP. strTableName is
            // inserted into the statement text as it is, so it must already be a valid table
            // identifier.
            MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
        }

        private void CreateOutPutTable_2(string strTableName_2)
        {
            // Mode is read from _sysConfig.sysSet rather than this.StartModee. The second table is
            // created only for L52 automation projects, and for every other mode the method does
            // nothing.
            if (!SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee))
            {
                return;
            }
            // This table has keys but no primary key, so repeated rows for the same channel can be
            // stored. The charset is set explicitly to latin1.
            string strSql = "CREATE TABLE IF NOT EXISTS " + strTableName_2 + " " +
                " ( " +
                "`tray` varchar(40) NOT NULL DEFAULT '' ," +
                "`end_time` datetime DEFAULT NULL," +
                "`chl_ng_reason` longtext," +
                "`chl_remarks` longtext," +
                "`dev_type` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                "`dev_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                "`test_id` int(10) unsigned NOT NULL DEFAULT '0' , " +
                "KEY `dev_type` (`dev_type`), " +
                "KEY `dev_id` (`dev_id`), " +
                "KEY `unit_id` (`unit_id`)," +
                "KEY `chl_id` (`chl_id`)" +
                " ) ENGINE = InnoDB DEFAULT CHARSET=latin1; ";//强制设定字符编码格式

            MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
        }

        private string GetOutPutTable(string strFormation)
        {
            // Builds the statistics table name from this prefix and the first server table name
            // whose h_test table has a test named strFormation. If no table matches, only the
            // prefix is returned.
            string strTableName = "OutputStatistics_";
            List<string> names = MySql.GetAllTableName(_client.SvrIP);

            foreach (string name in names)
            {
                // A null formation is treated as an empty string. Backslashes are doubled and
                // single quotes are doubled before the value is placed inside the quoted literal.
                // The table searched is "h_test" followed by the listed name, so a listed name "A"
                // queries h_testA.
                string strSql = "select * from h_test" + name + " where test_name = '" + (strFormation ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''") + "'";
                if (MySqlHelper.Execute(_client.SvrIP, strSql, false).Count > 0)
                {
                    // The search stops at the first table with at least one matching row, so for
                    // listed names "A" and "B" that both match, the result is
                    // "OutputStatistics_A".
                    strTableName += name;
                    break;
                }
            }
            return strTableName;
        }

    }
}
