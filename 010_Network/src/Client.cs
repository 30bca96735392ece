/*
 * Turns a device-info reply in the 83 protocol into the client's in-memory device model, and
 * builds start-test commands in the same protocol. OnRespGetDevInfo83 copies the version, IP and
 * identity fields, then runs fixed steps in order: XWJ parsing fills two dictionaries, channel
 * mapping reads them, and then come parallel groups and temperature-box maps. Channel mapping
 * rebuilds the per-device tables keyed by DevUid. Before swapping them in, it copies runtime
 * readings from the channel objects already known. SendStart83 splits a start request, groups
 * channels by unit, fills a CmdStart83 and passes it to SaveCmd.
 */
using System;
using System.Data;
using System.Timers;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;

using Common;
using Common.Cail;
using static Common.Device;


using Proto;
using Google.ProtocolBuffers;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        private uint _cailSessionID = 1;

        public CailEnum.CaliPacketZWJType _OnRespZwjPackType = CailEnum.CaliPacketZWJType.ZWJMain;
        public CailEnum.CaliXWJPacketType _OnRespXwjPackType = CailEnum.CaliXWJPacketType.XWJMainZero;

        private int _rtCurveTime;
        private bool _isUserLogin;
        private bool _isLogined;
        private int _errPacketCount;
        private uint _heartIndex;

        /// <summary>
        /// Requests the extended device info for one device. btDevType is cast straight to the
        /// enum, so the caller must pass a value the enum defines.
        /// </summary>
        private void UpdateDevice83(byte btDevType, ushort sDevID)
        {
            SendGetPlusDevInfo((Common.DevType.type)btDevType, sDevID);
        }

        /// <summary>
        /// Applies a full device-info reply. The order matters: XWJ parsing must fill the two
        /// dictionaries before channel mapping reads them, and the move follow-up must run after
        /// the channel tables are rebuilt, because it looks up the new channel objects.
        /// </summary>
        private void OnRespGetDevInfo83(SELNEVEX.PacketPlusResp resp, Device dev, SELNEVEX.TRespGetDeviceInfo proto)
        {
            SELNEVEX.DevInfo83 plusInfo = proto.DeviceInfo83;

            // 设置设备通讯版本，之后的命令就可以根据通讯协议版本来选择相应的格式了
            dev.Version = (ushort)proto.Version;

            // 记录设备IP地址
            dev.IP = proto.IP.ToStringUtf8();
            dev.DevInfoPlus = proto;

            // Identity strings of the main unit are rebuilt from the reply's raw byte fields on
            // every reply.
            dev.ZwjGuid = StrChg.BufToStr16(plusInfo.GuidNo.ToByteArray(), false);
            dev.ZwjVer = StrChg.ByteToStr(plusInfo.SoftVersion.ToArray(), true);
            List<byte> listFunc = new List<byte>();
            // Each reported function code is kept only as its low byte, because of the byte cast.
            foreach (uint func in plusInfo.ZwjFuncList)
            {
                listFunc.Add((byte)func);
            }

            dev.ListZwjFunc = listFunc;

            // Both dictionaries start empty for each reply. The XWJ step fills them: global real
            // channel ID to channel type, and XWJ number to its info. The channel step then reads
            // them.
            Dictionary<uint, uint> dicOnlineChlType = new Dictionary<uint, uint>();
            Dictionary<uint, SELNEVEX.TProtoXwjInfo83> dicXwjInfo = new Dictionary<uint, SELNEVEX.TProtoXwjInfo83>();
            OnDevInfoInitXwj83(dev, resp, plusInfo, dicOnlineChlType, dicXwjInfo);

            //通道映射
            OnDevInfoInitChl83(dev, plusInfo, dicOnlineChlType, dicXwjInfo);

            OnDevInfoParal83(dev, plusInfo);

            OnDevInfoOtherMap83(dev, plusInfo);

            // 通道加锁信息下载
            if (proto.LockedChlList.Count > 0)
            {
                // Lock requests are sent only when the reply lists at least one locked channel.
                this.InitChlLockReq(dev.DevType, dev.DevID, proto.LockedChlList.ToList());
            }

            // 先由具体的设备告诉调用者自己获取到了最新的通道列表
            CmdToSvr cmd = GetLastCmd((Common.DevType.type)(int)resp.DevType, resp.DevID);
            SendMsgToParent(cmd,
                resp,
                NetEvent.type.UpdateChlMap);

            OnDevInfoAfterMove83(resp);

            //备注
            string sRemark = StrChg.Utf8ToUnicode(proto.Remark);
            // A remark event is raised only for a remark that is not blank after UTF-8 conversion.
            if (!string.IsNullOrWhiteSpace(sRemark))
            {
                SendMsgToParent(cmd, resp, NetEvent.type.DevInfo, resp.Result, sRemark, 0);
            }

            // This event is raised last, after maps, locks and any move follow-up have been
            // handled.
            SendMsgToParent(cmd, resp, NetEvent.type.OnDevInfoPlus);
        }

        /// <summary>
        /// Reads each XWJ record into the device and records which global channels each XWJ serves,
        /// with their channel type. It also decides whether the device supports the Cail tool and
        /// tells the parent.
        /// </summary>
        private void OnDevInfoInitXwj83(Device dev, SELNEVEX.PacketPlusResp resp, SELNEVEX.DevInfo83 devInfo, Dictionary<uint, uint> dicOnlineChlType, Dictionary<uint, SELNEVEX.TProtoXwjInfo83> dicXwjInfo)
        {
            bool bSupportCailTool = false;
            // 解析XWJ数据包
            foreach (SELNEVEX.TProtoXwjInfo83 xwjInfo in devInfo.XwjInfoList)
            {
                // The top bit of Function selects the language: clear means English, set means
                // Chinese.
                if ((xwjInfo.Function & 0x80000000) == 0)
                {
                    // XwjNo is treated as 1-based, so XWJ 1 writes XwjLanguage[0].
                    dev.XwjLanguage[xwjInfo.XwjNo - 1] = SysConfigParam.Language_Tpye.ENGLISH;
                }
                else
                {
                    dev.XwjLanguage[xwjInfo.XwjNo - 1] = SysConfigParam.Language_Tpye.CHINESE;
                }
                Device.XwjInfo info = dev.AddXwjInfo((int)xwjInfo.XwjNo);
                info.Guid = StrChg.BufToStr16(xwjInfo.GuidNo.ToByteArray(), false);
                info.GuidTime = StrChg.ByteToStr(xwjInfo.GuidTime.ToByteArray(), true);
                info.Ver = StrChg.ByteToStr(xwjInfo.SoftVersion.ToByteArray(), true);
                info.XwjFunction = xwjInfo.Function;

                // Any single XWJ reporting channel type 25 is enough to mark the whole device as
                // supporting the Cail tool.
                if (xwjInfo.ChlType == 25)
                {
                    bSupportCailTool = true;
                }
                // Each of the low 8 bits of XwjChannel marks one channel on this XWJ. For example,
                // XwjNo 3 with bit 5 set gives chlID (3-1)*8+5 = 21, and channel 21 gets this
                // XWJ's ChlType.
                for (int i = 0; i < 8; i++)
                {
                    if ((xwjInfo.XwjChannel & (1 << i)) != 0)
                    {
                        long chlID = ((xwjInfo.XwjNo - 1) * 8 + i);
                        dicOnlineChlType[(uint)chlID] = xwjInfo.ChlType;
                    }
                }
                // A repeated XwjNo replaces the earlier record, so the last one in the list wins.
                dicXwjInfo[xwjInfo.XwjNo] = xwjInfo;
            }
            uint uIndex = dev.DevUid;
            // The support flag is stored per DevUid and overwritten on every reply, including to
            // false.
            _dicCailTool[uIndex] = bSupportCailTool;

            SendMsgToParent(null,
                resp,
                NetEvent.type.UpdateDevCailToolStatus);
        }

        /// <summary>
        /// Rebuilds all channel objects of a device from the reply's channel map. Entries with
        /// AuxID 0 become main channels. The other entries become auxiliary channels attached to
        /// their main channel. The result replaces this device's entries in the shared list and in
        /// the per-device dictionaries.
        /// </summary>
        private void OnDevInfoInitChl83(Device dev, SELNEVEX.DevInfo83 devInfo, Dictionary<uint, uint> dicOnlineChlType, Dictionary<uint, SELNEVEX.TProtoXwjInfo83> dicXwjInfo)
        {
            // Barcode data saved locally per server IP and device is reapplied to the new channel
            // objects.
            Dictionary<uint, Tuple<string, string, string, string>> dicTempBarcode = BarcodeFile.LoadTempBarcode(this.SvrIP, (byte)dev.DevType, dev.DevID);

            //通道映射
            Dictionary<uint, Channel> dicChl = new Dictionary<uint, Channel>();
            // Keyed by the real channel ID. This is the same global numbering that the XWJ bitmask
            // step uses.
            Dictionary<int, ChlBase> dicChlReal = new Dictionary<int, ChlBase>();
            int chlIndex = 0;
            List<Channel> listChl = new List<Channel>();

            foreach (SELNEVEX.TProtoChlMap83 info in devInfo.ChlMapList)
            {
                // A main channel must appear in ChlMapList before its auxiliary entries, because
                // auxiliary entries are only kept when dicChl already holds their unit/channel
                // key.
                if (info.AuxID == 0)
                {//主通道
                    Channel chl = new Channel();
                    chl.Dev = dev;
                    chl.SvrIP = this.SvrIP;
                    chl.DevType = dev.DevType;
                    chl.DevID = dev.DevID;
                    chl.UnitID = (byte)info.UnitID;
                    chl.ChlID = (int)info.ChlID;
                    chl.RealChlID = (int)info.RealChlID;
                    chl.IsOnline = dev.IsOnline;
                    // A main channel counts as XWJ-online only if its real channel was reported by
                    // an XWJ with the NORMAL type. A missing entry or any other type gives false.
                    if (!dicOnlineChlType.ContainsKey(info.RealChlID))
                    {
                        chl.IsXwjOnline = false;
                    }
                    else
                    {
                        if (dicOnlineChlType[info.RealChlID] != (uint)ChlType.type.NORMAL)
                        {
                            chl.IsXwjOnline = false;
                        }
                        else
                        {
                            chl.IsXwjOnline = true;
                        }
                    }

                    // Inverse of the bitmask step: real channel 21 gives 21/8+1 = 3, so the ranges
                    // come from XWJ 3.
                    uint uXwjNo = info.RealChlID / 8 + 1;
                    if (dicXwjInfo.ContainsKey(uXwjNo))
                    {
                        chl.ChgCurrRange = dicXwjInfo[uXwjNo].ChgRange;
                        chl.DchgCurrRange = dicXwjInfo[uXwjNo].DChgRange;
                        chl.ListStepRange.Clear();
                        chl.ListStepRange.AddRange(dicXwjInfo[uXwjNo].CurrRangeList);
                        chl.VoltRange = BTS.ToUInt32(dicXwjInfo[uXwjNo].VolRange);
                    }

                    // Index numbers the main channels from 0 in map order. Auxiliary entries do
                    // not advance it.
                    chl.Index = chlIndex++;


                    uint uChlUid = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                    if (dicTempBarcode.ContainsKey(uChlUid))
                    {
                        chl.Barcode = dicTempBarcode[uChlUid].Item1;
                        chl.StartRemark = dicTempBarcode[uChlUid].Item2;
                        chl.BdmsBarcode = dicTempBarcode[uChlUid].Item3;
                        chl.BatteryMass = dicTempBarcode[uChlUid].Item4;
                    }

                    uint uKey = ValueValidate.MakeUnitChl((uint)chl.UnitID, (uint)chl.ChlID);
                    // A duplicate unit/channel pair replaces the earlier main channel in dicChl.
                    // The earlier one stays in listChl, though.
                    dicChl[uKey] = chl;
                    dicChlReal[chl.RealChlID] = chl;

                    // The lookup runs before the shared tables are replaced below, so it finds the
                    // channel from the previous reply and carries its live test state over to the
                    // new object.
                    Channel old = LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    if (old != null)
                    {
                        chl.Cycle = old.Cycle;
                        chl.StepID = old.StepID;
                        chl.StepType = old.StepType;
                        chl.WorkType = old.WorkType;
                        chl.TestTime = old.TestTime;
                        chl.Volt = old.Volt;
                        chl.Curr = old.Curr;
                        chl.IR = old.IR;
                        chl.Temp = old.Temp;
                        chl.CCap = old.CCap;
                        chl.DCap = old.DCap;
                        chl.CEng = old.CEng;
                        chl.DEng = old.DEng;
                        chl.CurrStepRange = old.CurrStepRange;

                        chl.PrtCode = old.PrtCode;
                        chl.TestID = old.TestID;
                        chl.TotalTime = old.TotalTime;
                        chl.SeqID = old.SeqID;
                        chl.CurrSeqID = old.CurrSeqID;
                        chl.SeqID = old.SeqID;
                        chl.VoiceLightState = old.VoiceLightState;
                        chl.ForbidResume = old.ForbidResume;
                    }
                    listChl.Add(chl);
                }
                else
                {//附属通道
                    uint uKey = ValueValidate.MakeUnitChl(info.UnitID, info.ChlID);
                    if (dicChl.ContainsKey(uKey))
                    {
                        // An auxiliary entry whose main channel has not been seen is skipped
                        // silently.
                        AuxChl chl = new AuxChl();
                        chl.DevType = dev.DevType;
                        chl.DevID = dev.DevID;
                        chl.UnitID = (byte)info.UnitID;
                        chl.ChlID = (int)info.ChlID;
                        chl.AuxID = (int)info.AuxID;
                        chl.RealChlID = (int)info.RealChlID;
                        chl.ChlType = (ChlType.type)(int)info.ChlType;

                        dicChl[uKey].ListAuxChl.Add(chl);
                        dicChl[uKey].DicAuxChl[chl.AuxID] = chl;

                        // The auxiliary rule differs from the main-channel rule: NORMAL and
                        // THERMOMETER types mark it not online, and every other reported type
                        // marks it online.
                        if (!dicOnlineChlType.ContainsKey(info.RealChlID))
                        {
                            chl.IsXwjOnline = false;
                        }
                        else
                        {
                            uint uChlType = dicOnlineChlType[info.RealChlID];
                            if (uChlType == (uint)ChlType.type.NORMAL || uChlType == (uint)ChlType.type.THERMOMETER)
                            {
                                chl.IsXwjOnline = false;
                            }
                            else
                            {
                                chl.IsXwjOnline = true;
                            }
                        }

                        uint uXwjNo = info.RealChlID / 8 + 1;
                        if (dicXwjInfo.ContainsKey(uXwjNo))
                        {
                            chl.VoltRange = BTS.ToUInt32(dicXwjInfo[uXwjNo].VolRange);
                            chl.TempRange = BTS.ToUInt32(dicXwjInfo[uXwjNo].TempRange);
                            chl.IrRange = BTS.ToUInt32(dicXwjInfo[uXwjNo].InnerResRange);
                        }

                        // Previous auxiliary readings are carried over in the same way as for main
                        // channels, again before the tables are replaced.
                        AuxChl oldAux = LookForAuxChl(dev.DevType, dev.DevID, chl.UnitID, chl.ChlID, chl.RealChlID, chl.ChlType, chl.TypeID);
                        if (oldAux != null)
                        {
                            chl.CycleID = oldAux.CycleID;
                            chl.StepID = oldAux.StepID;
                            chl.StepType = oldAux.StepType;
                            chl.WorkType = oldAux.WorkType;
                            chl.TestTime = oldAux.TestTime;
                            chl.VoltF = oldAux.VoltF;
                            chl.Temp = oldAux.Temp;
                            chl.IR = oldAux.IR;
                            chl.CurrF = oldAux.CurrF;
                            chl.DataFlag = oldAux.DataFlag;
                            chl.CCap = oldAux.CCap;
                            chl.DCap = oldAux.DCap;
                            chl.CEng = oldAux.CEng;
                            chl.DEng = oldAux.DEng;
                            chl.Value = oldAux.Value;
                        }
                    }
                }
            }

            // The shared channel list is changed only under _lockListChl. The ToList snapshot is
            // needed because removing items while the Where query is still being enumerated would
            // throw.
            lock (_lockListChl)
            {
                foreach (Channel chl in _listChl.Where(gg => gg.DevType == dev.DevType && gg.DevID == dev.DevID).ToList())
                {
                    _listChl.Remove(chl);
                }
                _listChl.AddRange(listChl);
            }

            // All three per-device tables are replaced wholesale for this DevUid, so no entry from
            // an earlier map survives.
            uint uDevIndex = dev.DevUid;
            _dicChls.Remove(uDevIndex);
            _dicChls[uDevIndex] = dicChl;

            _dicChlInDev.Remove(uDevIndex);
            _dicChlInDev[uDevIndex] = listChl;

            _dicChlReal.Remove(uDevIndex);
            _dicChlReal[uDevIndex] = dicChlReal;

            //通道加密锁
            LoadLocalChlLockInfo((byte)dev.DevType, dev.DevID);
        }

        /// <summary>
        /// Rebuilds parallel groups. Entries that share an InsertTime form one group, and the first
        /// entry in list order is the main channel. For example, three entries with the same
        /// InsertTime make the first the main and link the other two to it.
        /// </summary>
        private void OnDevInfoParal83(Device dev, SELNEVEX.DevInfo83 devInfo)
        {
            // 解析并联数据
            foreach (var tables in from table in devInfo.ParalInfoList
                                   group table by (table.InsertTime) into newTable
                                   select newTable)
            {
                List<SELNEVEX.TProtoParal83> ll = tables.ToList();
                // 大于一个通道才可以并联
                if (ll.Count > 1)
                {
                    Channel chlFirst = null;
                    for (int i = 0; i < ll.Count; i++)
                    {
                        if (i == 0)
                        {
                            // 清空以前并联
                            chlFirst = LookForChl(dev.DevType, dev.DevID, (int)ll[i].UnitID, (int)ll[i].ChlID);
                            // If the main channel of a group is not found, the whole group is
                            // skipped.
                            if (null == chlFirst)
                            {
                                break;
                            }
                            // Back-links of the previous members are cleared before the list is
                            // emptied, so no channel still points at this main channel after
                            // regrouping.
                            foreach (Channel chl in chlFirst.ParallChls)
                            {
                                chl.ParallMainChl = null;
                            }
                            chlFirst.ParallChls.Clear();
                        }
                        else
                        {
                            Channel chl = LookForChl(dev.DevType, dev.DevID, (int)ll[i].UnitID, (int)ll[i].ChlID);
                            // Members that cannot be found are left out, and the rest of the group
                            // is still linked.
                            if (null != chl)
                            {
                                chl.ParallMainChl = chlFirst;
                                chlFirst.ParallChls.Add(chl);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits the reply's box map by ThermostatType. Key 0 entries go into the device's
        /// temperature-box map with an INVALID other-device type. Every other key gets its own list
        /// in DicOtherDevMap, and that list replaces any earlier list for the type.
        /// </summary>
        private void OnDevInfoOtherMap83(Device dev, SELNEVEX.DevInfo83 devInfo)
        {
            // 解析温箱通道映射数据
            foreach (var tables in from table in devInfo.TempBoxList
                                   group table by (table.ThermostatType) into newTable
                                   select newTable)
            {
                if (0 == tables.Key)
                {
                    foreach (SELNEVEX.TProtoTempBox83 info in tables)
                    {
                        TempBoxMapItem temp = new TempBoxMapItem();
                        temp.DevType = dev.DevType;
                        temp.DevID = dev.DevID;
                        temp.UnitID = (int)info.UnitID;
                        temp.ChlID = (int)info.ChlID;
                        temp.ThermostatID = (int)info.TempBoxID;
                        temp.FloorID = (int)info.FloorID;
                        temp.OtherDevType = OtherDev.type.INVALID;
                        dev.TempMap.AddMap(temp);
                    }
                    continue;
                }

                dev.DicOtherDevMap[(OtherDev.type)tables.Key] = new List<TempBoxMapItem>();
                foreach (SELNEVEX.TProtoTempBox83 info in tables)
                {
                    TempBoxMapItem temp = new TempBoxMapItem();
                    temp.DevType = dev.DevType;
                    temp.DevID = dev.DevID;
                    temp.UnitID = (int)info.UnitID;
                    temp.ChlID = (int)info.ChlID;
                    temp.ThermostatID = (int)info.TempBoxID;
                    temp.FloorID = (int)info.FloorID;
                    temp.OtherDevType = (OtherDev.type)tables.Key;
                    dev.DicOtherDevMap[(OtherDev.type)tables.Key].Add(temp);
                }
            }
        }

        /// <summary>
        /// Continues a pending move once the device map has been refreshed. It acts only when the
        /// device's last pending command is a CmdMove.
        /// </summary>
        private void OnDevInfoAfterMove83(SELNEVEX.PacketPlusResp resp)
        {
            CmdToSvr cmd = GetLastCmd((Common.DevType.type)(int)resp.DevType, resp.DevID);
            if (cmd != null && cmd is CmdMove)
            {
                if (ResultSuccess(resp.ResultEx))
                {
                    CmdMove cmdMove = (CmdMove)cmd;
                    // The target channel object held by the move command is from before the
                    // rebuild, so it is looked up again by its IDs and swapped for the new object
                    // before the next move step is sent.
                    Channel newChl = LookForChl(cmdMove.MoveToChl.DevType, cmdMove.MoveToChl.DevID, cmdMove.MoveToChl.UnitID, cmdMove.MoveToChl.ChlID);
                    if (null != newChl)
                    {
                        cmdMove.MoveToChl = newChl;

                        cmd = SendNextCmd((Common.DevType.type)(int)resp.DevType, resp.DevID, CmdToSvr.CmdType.MOVE, resp.ResultEx);
                    }
                    else
                    {
                        // If the refreshed map has no such target channel, the move is reported as
                        // failed instead of continuing.
                        LogErr("拷贝迁移通道后获取新的通道失败");
                        SendMsgToParent(cmd,
                                            resp,
                                            NetEvent.type.Move_Failed);
                    }
                }
                else
                {
                    // A failed result code in the reply also ends the move with Move_Failed.
                    SendMsgToParent(cmd,
                                            resp,
                                            NetEvent.type.Move_Failed);
                }
            }
        }

        /// <summary>
        /// 第三版的启动，支持发送单通道或者整机
        /// </summary>
        private void SendStart83(List<Channel> listChlSrc, Step stepSrc, List<BarcodeDefine> listBarcodeSrc,
            List<StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            // Any exception is logged and ends the method, so the splits not yet handled get no
            // command.
            try
            {
                List<Tuple<List<Channel>, Step, List<BarcodeDefine>>> listSplitResult;

                // SplitSendStart divides the request into groups. Each group carries its own
                // channels, step and barcodes and becomes one CmdStart83.
                SplitSendStart(listChlSrc, stepSrc, listBarcodeSrc, stepList, bIsBusIndexMap, out listSplitResult);

                foreach (var keyValue in listSplitResult)
                {
                    #region
                    List<Channel> listChl = keyValue.Item1;
                    Step step = keyValue.Item2;
                    List<BarcodeDefine> listBarcode = keyValue.Item3;

                    // A non-null stepList selects the per-channel-program path below. Otherwise
                    // every channel runs the single shared step.
                    bool bIsMutiStep = stepList != null;

                    List<List<Channel>> listChlUnit = SplitByUnit(listChl);
                    // An empty group returns from the whole method, so later groups are not sent
                    // either.
                    if (listChlUnit.Count <= 0)
                    {
                        LogErr("启动的通道个数为0");
                        return;
                    }

                    CmdStart83 cmd83 = new CmdStart83(this);
                    cmd83.Parent = parent;
                    cmd83.XmlInfo = step.XmlInfo;

                    cmd83.sysConfig = this.sysConfig;

                    // 要发多少个这样的数据包过去，每个对应一台Unit
                    foreach (List<Channel> listUnit in listChlUnit)
                    {
                        BTSCS.PacketSendStep80.StartChl item = new BTSCS.PacketSendStep80.StartChl();
                        item.btUnitID = listUnit[0].UnitID;
                        item.nChlID = (uint)GetStartChl(listUnit, true);
                        cmd83.ListStartChl.Add(item);
                    }

                    // A device that cannot be found also returns from the whole method, not just
                    // from this group.
                    Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
                    if (null == dev)
                    {
                        LogErr(string.Format("SendStart82 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                        return;
                    }

                    // The accuracy flag of the first channel is written into the limits of every
                    // step that this command sends.
                    bool bIs10000Accuracy = listChl[0].Is10000Accuracy;


                    SetStartTempMap(cmd83, dev, listChl);

                    // A fresh GUID is made for each command and logged below, so each send can be
                    // told apart.
                    Guid g = Guid.NewGuid();
                    cmd83.DevType = (byte)listChl[0].DevType;
                    // DevType and DevID are taken from the first channel and cast to byte.
                    cmd83.DevID = (byte)listChl[0].DevID;
                    cmd83.UnitID = listChl[0].UnitID;
                    cmd83.ChannelID = 0;
                    cmd83.Guid = g.ToByteArray();
                    cmd83.CurrRange = listChl[0].ChgCurrRange;
                    cmd83.ListBarcode = listBarcode;
                    cmd83.StepFileName = step.StepFileName;
                    cmd83.TestName = step.TestName;
                    cmd83.ListChl = listChl;

                    if (!bIsMutiStep)
                    {
                        foreach (StepItem chlStep in step.ListStep)
                        {
                            chlStep.Limit.Is10000Accuracy = bIs10000Accuracy;
                        }
                        // 启动的公共工步部分
                        if (false == cmd83.SetStep(step, dev))
                        {
                            LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                            SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd83.ErrCode);
                            return;
                        }

                        cmd83.SN = step.SN;
                    }
                    else
                    {
                        // 启动工步组的工步
                        // 要用cmd.SetStepDefSetting设置工步数量

                        Step defS = null;
                        // Each channel looks up its own program by a key of DevID, unit and
                        // channel. For example, device 2, unit 1, channel 5 gives "2-1-5".
                        // Channels with no matching program (index -1) get no step.
                        foreach (List<Channel> lc in listChlUnit)
                        {
                            foreach (Channel c in lc)
                            {
                                string sChl = string.Format("{0}-{1}-{2}", lc[0].DevID, c.UnitID, c.ChlID);
                                int nIndex = StepDefine.CheckIfChlExist(stepList, sChl);
                                
                                if (-1 != nIndex)
                                {
                                    foreach (StepItem chlStep in stepList[nIndex].ChlStep.ListStep)
                                    {
                                        chlStep.Limit.Is10000Accuracy = bIs10000Accuracy;
                                    }
                                    // Encoded condition buffers of the first program found replace
                                    // those of each later program's matching steps, only as far
                                    // as both step lists reach. This changes the caller's step
                                    // objects, but sending the same list again gives the same buffers.
                                    if (defS != null)
                                    {
                                        for (int i = 0; i < Math.Min(defS.ListStep.Count, stepList[nIndex].ChlStep.ListStep.Count); i++)
                                        {
                                            stepList[nIndex].ChlStep.ListStep[i].ListEncodeCndBuf.Clear();
                                            stepList[nIndex].ChlStep.ListStep[i].ListEncodeCndBuf.AddRange(defS.ListStep[i].ListEncodeCndBuf);
                                        }
                                    }

                                    cmd83.SetChlStep(stepList[nIndex].ChlStep, c, dev);

                                    // The first program found also sets the step settings for the
                                    // whole command. If that fails, the method returns with
                                    // EncodeStepFailed.
                                    if (null == defS)
                                    {
                                        defS = stepList[nIndex].ChlStep;
                                        if (false == cmd83.SetStepDefSetting(stepList[nIndex].ChlStep, dev))
                                        {
                                            LogErr("设置工步数据包失败");
                                            SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd83.ErrCode);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        // The serial number always comes from the first entry of stepList, even
                        // when a different program was matched first.
                        cmd83.SN = stepList[0].ChlStep.SN;
                    }

                    // Each channel that has parallel members adds a list with itself first,
                    // followed by its members.
                    foreach (var item in listChl)
                    {
                        if (item.ParallChls.Count > 0)
                        {
                            List<Channel> chlss = new List<Channel>();
                            chlss.Add(item);
                            chlss.AddRange(item.ParallChls);
                            cmd83.ListParalChl.Add(chlss);
                        }
                    }
                    cmd83.ListMap = GetStartMap(listChl);

                    cmd83.SetBarcodeCmd();

                    cmd83.SetSmbusAndDBC(step);

                    LogHit(string.Format("发送启动测试命令，{0}-{1}, 起始工步号:{2},GUID:{3}", listChl[0].DevType, listChl[0].DevID, step.StartStepID, StrChg.BufToStr16(cmd83.Guid, false)));

                    // The finished command is passed to SaveCmd under the first channel's device
                    // type and ID.
                    SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd83);
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }

            #endregion
        }
    }
}
