/*
 * Handles the device server's replies to the start and step-send sequence. Most handlers follow
 * the same path: decode the raw bytes into a packet, log it, and call SendNextCmd with the device,
 * the command types the reply may answer and the result code. SendNextCmd returns the pending
 * command the reply belongs to. The handler then reports success or failure to the parent through
 * SendMsgToParent. The GetStart helpers pull channels, step and parent out of whichever start
 * command class that stored command is, so each event carries the context of the original request.
 * SendNextCmd is always called before the result is checked, and OnRespStartTestID instead resets
 * per-channel start fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Decodes the protobuf reply to a step send and logs every reported channel. It then
        /// matches the reply to a pending 81 or 82 command and reports SendStepSuccess or
        /// SendStep_Failed, using that command's channels, step and parent.
        /// </summary>
        private void OnRespSendStep81(List<Byte> data)//工步路转
        {
            PacketProtoResp pkg = new PacketProtoResp();
            // The parser is attached before Decode so that the decoded Proto is a
            // ProtocSetStep81Resp, which is the type cast to after decoding.
            pkg.ParseProto += ProtocSetStep81Resp.ParseFrom;
            // A negative Decode result means the bytes could not be unpacked. The handler logs and
            // returns before SendNextCmd, so no pending command is matched and no event is raised.
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送工步信息回应解包失败");
                return;
            }

            ProtocSetStep81Resp proto = (ProtocSetStep81Resp)pkg.Proto;
            // A zero channel count is only logged as a hint. Command matching and the event still
            // follow.
            if (proto.StartChlInfoCount == 0)
            {
                LogHit($"发送工步信息回应,通道个数为0");
            }
            else
            {
                for (Int32 i = 0; i < proto.StartChlInfoCount; i++)
                    LogDebug($"发送工步信息回应，{(DevType.type)pkg.DevType}-{pkg.DevID}-{proto.StartChlInfoList[i].UnitID}-0x{proto.StartChlInfoList[i].ChlID:X}，包序号:{proto.PackIndex}，result:{pkg.Result}");
            }

            // Only pending commands of these two types are candidates for this reply, and the
            // result code is passed along with them.
            List<CmdToSvr.CmdType> ltCmdType = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.CMDType81, CmdToSvr.CmdType.CMDType82 };
            // If nothing matched, store may be null. Every type test in the helpers then fails, so
            // the event carries an empty channel list and a null step and parent.
            CmdToSvr store = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, ltCmdType, (UInt32)pkg.Result);

            // Both the failure and the success events pass the raw result code from the packet.
            if (!ResultSuccess((Int32)pkg.Result))
            {
                SendMsgToParent(store, pkg, NetEvent.type.SendStep_Failed, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
                return;
            }

            SendMsgToParent(store, pkg, NetEvent.type.SendStepSuccess, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
        }

        /// <summary>
        /// Same flow as the 81 handler, but the reply may also answer history-continue and
        /// upgrade-move commands, and all channels are logged on one line.
        /// </summary>
        private void OnRespSendStep82(List<Byte> data)//工步
        {
            PacketProtoResp pkg = new PacketProtoResp();
            pkg.ParseProto += ProtocSetStep82Resp.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送工步信息回应解包失败");
                return;
            }

            ProtocSetStep82Resp proto = (ProtocSetStep82Resp)pkg.Proto;
            if (proto.StartChlInfoCount == 0)
            {
                LogHit($"发送工步信息回应,通道个数为0");
            }
            else
            {
                // Builds one log fragment per channel. For example, unit 1 channel 26 gives "
                // 1-0x1A", so two channels give " 1-0x1A 1-0x1B".
                String strUnitIDChlID = String.Empty;
                for (Int32 i = 0; i < proto.StartChlInfoCount; i++)
                {
                    strUnitIDChlID += $" {proto.StartChlInfoList[i].UnitID}-0x{proto.StartChlInfoList[i].ChlID:X}";
                }
                LogDebug($"发送工步信息回应，{(DevType.type)pkg.DevType}-{pkg.DevID}，包序号:{proto.PackIndex}，result:{pkg.Result},单元号-通道号:{strUnitIDChlID}");
            }

            List<CmdToSvr.CmdType> ltCmdType = new List<CmdToSvr.CmdType>()
            { 
                CmdToSvr.CmdType.CMDType81, 
                CmdToSvr.CmdType.CMDType82,
                CmdToSvr.CmdType.CMDTypeHisTestStepCon,
                CmdToSvr.CmdType.CMDTypeUpgradMove
            };
            CmdToSvr store = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, ltCmdType, (UInt32)pkg.Result);

            if (!ResultSuccess((Int32)pkg.Result))
            {
                SendMsgToParent(store, pkg, NetEvent.type.SendStep_Failed, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
                return;
            }

            SendMsgToParent(store, pkg, NetEvent.type.SendStepSuccess, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
        }


        /// <summary>
        /// Handles the plain-packet start reply, which has no protobuf parser. It matches only a
        /// pending CMDType81 command. On success the event's result argument is 0, not the packet's
        /// result.
        /// </summary>
        private void OnRespStart70(List<Byte> data)//启动
        {
            PacketSendStart70Resp pkg = new PacketSendStart70Resp();
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送启动指令回应解包失败");
                return;
            }

            LogHit($"发送启动指令回应，{(DevType.type)pkg.DevType}-{pkg.DevID}-{pkg.UnitID}-0x{pkg.ChannelID:X}，result:{pkg.Result},GUID:{StrChg.BufToStr16(pkg.Guid, false)}");

            // This single-type overload of SendNextCmd is called before the result check, so the
            // pending command is matched on failure as well.
            CmdToSvr store = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, CmdToSvr.CmdType.CMDType81, (UInt32)pkg.Result);

            if (!ResultSuccess((Int32)pkg.Result))
            {
                SendMsgToParent(store, pkg, NetEvent.type.SendStart_Failed, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
                return;
            }

            SendMsgToParent(store, pkg, NetEvent.type.SendStartSuccess, 0, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
        }

        /// <summary>
        /// Handles the start reply for the 80 packet. On success it sends TestStarted first, then
        /// SendStartSuccess only when HasConfirm is false. When HasConfirm is set,
        /// OnRespStartConfirm is the handler here that raises SendStartSuccess, with the confirmed
        /// channel list.
        /// </summary>
        private void OnRespStart80(List<Byte> data)//启动
        {
            PacketSendStart80Resp pkg = new PacketSendStart80Resp();
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送启动指令回应解包失败");
                return;
            }

            //20160703增加GUID打印
            LogHit($"发送启动指令回应，{(DevType.type)pkg.DevType}-{pkg.DevID} GUID:{StrChg.BufToStr16(pkg.Guid, false)}，result:{pkg.Result}");

            CmdToSvr store = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, CmdToSvr.CmdType.CMDType81, (UInt32)pkg.Result);

            if (!ResultSuccess((Int32)pkg.Result))
            {
                SendMsgToParent(store, pkg, NetEvent.type.SendStart_Failed, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
                return;
            }

            // Both checks must hold: the device type must pass Is4SNormal and its numeric value
            // must be at least 24. Only then are virtual auxiliary channels set up for the started
            // channels, before TestStarted goes out.
            if (DevType.Is4SNormal((DevType.type)pkg.DevType) && pkg.DevType >= 24)
            {
                InitListChlVirtualAux(GetStartChl(store), true);
            }

            SendMsgToParent(store, pkg, NetEvent.type.TestStarted, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);

            if (!HasConfirm)
            {
                // Unlike TestStarted, this event passes a null step.
                SendMsgToParent(store, pkg, NetEvent.type.SendStartSuccess, 0, GetStartChl(store), null, GetStartParent(store), null);
            }
        }

        /// <summary>
        /// Finds the channel list of a stored start command by testing its concrete class in order;
        /// the first match wins. Classes 76 to 82 return their own ListChl. For 85 the list is
        /// built from the nested start info. Any other class, or a null command, yields the new
        /// empty list.
        /// </summary>
        private List<Channel> GetStartChl(CmdToSvr cmdToSvr)
        {
            List<Channel> lstChl = new List<Channel>();
            if (cmdToSvr is CmdStart76)
            {
                lstChl = (((CmdStart76)cmdToSvr).ListChl);
            }
            else if (cmdToSvr is CmdStart78)
            {
                lstChl = (((CmdStart78)cmdToSvr).ListChl);
            }
            else if (cmdToSvr is CmdStart79)
            {
                lstChl = (((CmdStart79)cmdToSvr).ListChl);
            }
            else if (cmdToSvr is CmdStart80)
            {
                lstChl = (((CmdStart80)cmdToSvr).ListChl);
            }
            else if (cmdToSvr is CmdStart81)
            {
                lstChl = (((CmdStart81)cmdToSvr).ListChl);
            }
            else if (cmdToSvr is CmdStart82)
            {
                lstChl = (((CmdStart82)cmdToSvr).ListChl);
            }
            else if (cmdToSvr is CmdStart85)
            {
                CmdStart85 tmpCmd = (CmdStart85)cmdToSvr;
                // Channels are flattened across every step group with no duplicate check. For
                // example, two groups that both list channels 3 and 4 give four entries: 3, 4, 3,
                // 4.
                foreach (SELNEVEX.TStartChlStep tStartChlStep in tmpCmd.StartInfo.ChAndStepList)
                {
                    foreach (SELNEVEX.TStartChl tStartChl in tStartChlStep.ChsList)
                    {
                        Channel chl = new Channel();
                        // The server address comes from this client, and the unit is fixed at 0,
                        // because only the channel number is read from the start info.
                        chl.SvrIP = this.SvrIP;
                        chl.DevType = (DevType.type)tmpCmd.DevType;
                        chl.DevID = tmpCmd.DevID;
                        chl.UnitID = 0;
                        chl.ChlID = (Int32)tStartChl.ChNo;
                        lstChl.Add(chl);
                    }
                }
            }
            return lstChl;
        }

        /// <summary>
        /// Returns the Step of the stored start command. Classes 76 to 85, including 83, are
        /// checked in the same order. Any other class, or null, gives null.
        /// </summary>
        private Step GetStartStep(CmdToSvr cmdToSvr)
        {
            Step step = null;
            if (cmdToSvr is CmdStart76)
            {
                step = ((CmdStart76)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart78)
            {
                step = ((CmdStart78)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart79)
            {
                step = ((CmdStart79)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart80)
            {
                step = ((CmdStart80)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart81)
            {
                step = ((CmdStart81)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart82)
            {
                step = ((CmdStart82)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart83)
            {
                step = ((CmdStart83)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart85)
            {
                step = ((CmdStart85)cmdToSvr).Step;
            }
            return step;
        }

        /// <summary>
        /// Returns the Parent object of the stored start command for the same eight classes, or
        /// null otherwise. The object is passed through to SendMsgToParent without being inspected.
        /// </summary>
        private Object GetStartParent(CmdToSvr cmdToSvr)
        {
            Object parent = null;
            if (cmdToSvr is CmdStart76)
            {
                parent = ((CmdStart76)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart78)
            {
                parent = ((CmdStart78)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart79)
            {
                parent = ((CmdStart79)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart80)
            {
                parent = ((CmdStart80)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart81)
            {
                parent = ((CmdStart81)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart82)
            {
                parent = ((CmdStart82)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart83)
            {
                parent = ((CmdStart83)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart85)
            {
                parent = ((CmdStart85)cmdToSvr).Parent;
            }
            return parent;
        }

        /// <summary>
        /// Returns the XmlInfo of the stored start command for the same eight classes, or null for
        /// any other class or a null command.
        /// </summary>
        private StepStartXmlInfo GetStepStartXmlInfo(CmdToSvr cmdToSvr)
        {
            StepStartXmlInfo info = null;
            if (cmdToSvr is CmdStart76)
            {
                info = ((CmdStart76)cmdToSvr).XmlInfo;
            }
            else if (cmdToSvr is CmdStart78)
            {
                info = ((CmdStart78)cmdToSvr).XmlInfo;
            }
            else if (cmdToSvr is CmdStart79)
            {
                info = ((CmdStart79)cmdToSvr).XmlInfo;
            }
            else if (cmdToSvr is CmdStart80)
            {
                info = ((CmdStart80)cmdToSvr).XmlInfo;
            }
            else if (cmdToSvr is CmdStart81)
            {
                info = ((CmdStart81)cmdToSvr).XmlInfo;
            }
            else if (cmdToSvr is CmdStart82)
            {
                info = ((CmdStart82)cmdToSvr).XmlInfo;
            }
            else if (cmdToSvr is CmdStart83)
            {
                info = ((CmdStart83)cmdToSvr).XmlInfo;
            }
            else if (cmdToSvr is CmdStart85)
            {
                info = ((CmdStart85)cmdToSvr).XmlInfo;
            }
            return info;
        }

        /// <summary>
        /// Handles the test-ID reply. For each channel in the reply it finds the local Channel and
        /// clears its barcode, remarks, mass and TestID. This handler does not call SendNextCmd and
        /// does not check the result before raising its event.
        /// </summary>
        private void OnRespStartTestID(List<Byte> data)//启动测试ID
        {
            PacketSendTestIDResp pkg = new PacketSendTestIDResp();
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送启动测试ID回应解包失败");
                return;
            }

            // Set only if at least one cleared field held non-whitespace text. Fields that were
            // blank or whitespace-only do not trigger the barcode save below.
            Boolean FindChangedBarcode = false;
            String msgChlTestID = String.Empty;
            foreach (PacketSendTestIDResp.ChlTestID chlTestID in pkg.ListTestID)
            {
                Channel chlFind = LookForChl((DevType.type)pkg.DevType, pkg.DevID, pkg.UnitID, chlTestID.ChlID);
                // Channels not found locally are still added to the log string but are otherwise
                // skipped.
                if (chlFind != null)
                {
                    if (!String.IsNullOrWhiteSpace(chlFind.Barcode) || 
                        !String.IsNullOrWhiteSpace(chlFind.StartRemark) || 
                        !String.IsNullOrWhiteSpace(chlFind.BatteryMass) || 
                        !String.IsNullOrWhiteSpace(chlFind.StartLongRemark)|| 
                        !String.IsNullOrWhiteSpace(chlFind.BdmsBarcode))
                        {
                        FindChangedBarcode = true;
                    }
                    
                    chlFind.Barcode = String.Empty;
                    chlFind.StartRemark = String.Empty;
                    chlFind.StartLongRemark = String.Empty;
                    chlFind.BdmsBarcode = String.Empty;
                    chlFind.BatteryMass = String.Empty;
                    chlFind.TestID = 0;
                    
                }
                // For example, channel 5 with test ID 1001 appends "5-1001  ".
                msgChlTestID += $"{chlTestID.ChlID}-{chlTestID.TestID}  ";
            }

            // When something was cleared, every channel of the device is saved, not just those in
            // the reply. The channels just cleared therefore contribute empty barcodes to the
            // temporary barcode file.
            if (FindChangedBarcode)
            {
                //Barcodes
                List<Channel> lstChl = LookForChls((DevType.type)pkg.DevType, pkg.DevID);
                List<BarcodeDefine> lstBarcodes = new List<BarcodeDefine>();
                for (Int32 i = 0; i < lstChl.Count; i++)
                {
                    BarcodeDefine barcode = new BarcodeDefine();
                    barcode.DevType = pkg.DevType;
                    barcode.DevID = pkg.DevID;
                    barcode.UnitID = lstChl[i].UnitID;
                    // The Int32 channel number is narrowed to Byte, which in an unchecked context
                    // keeps only the low 8 bits, so 256 would become 0.
                    barcode.ChlID = (Byte)lstChl[i].ChlID;
                    barcode.Barcode = lstChl[i].Barcode;
                    lstBarcodes.Add(barcode);
                }
                BarcodeFile.SaveTempBarcode(SvrIP, lstBarcodes);
            }

            LogDebug($"发送启动测试ID回应，{(DevType.type)pkg.DevType}-{pkg.DevID}-{pkg.UnitID} GUID:{StrChg.BufToStr16(pkg.Guid, false)}，result:{pkg.Result}, Chl-TestID:{msgChlTestID}");

            // The event carries the packet's test-ID list and uses this overload, which takes the
            // device, unit and list instead of a stored command.
            SendMsgToParent(NetEvent.type.SendStartTest_Id, pkg.DevType, pkg.DevID, pkg.UnitID, pkg.ListTestID, 0, 0, null, null);
            
        }

        /// <summary>
        /// Handles the file-send reply, matching five pending command types including plate boot.
        /// When no pending command matched (store is null), neither branch raises an event.
        /// </summary>
        private void OnRespSendZwjFile(List<Byte> data)
        {
            PacketSendZwjFileResp pkg = new PacketSendZwjFileResp();
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送中位机文件回应解包失败");
                return;
            }

            List<CmdToSvr.CmdType> ltCmdType = new List<CmdToSvr.CmdType>() 
            {   CmdToSvr.CmdType.CMDType81, 
                CmdToSvr.CmdType.CMDType82, 
                CmdToSvr.CmdType.CMDTypeHisTestStepCon, 
                CmdToSvr.CmdType.CMDTypeUpgradMove, 
                CmdToSvr.CmdType.CMDTypePlateBoot
            };
            CmdToSvr store = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, ltCmdType, (UInt32)pkg.Result);

            if (!ResultSuccess((Int32)pkg.Result))
            {
                LogErr($"发送GUID文件失败,失败原因：{pkg.Result}, cmdType:{pkg.CmdTypee}");
                if (store != null)
                {
                    // A failure on a plate-boot command is reported as SendAdapterJsonConfFail. A
                    // failure on any other matched command is reported as SendStep_Failed.
                    if (store.CurrCmdType == CmdToSvr.CmdType.CMDTypePlateBoot)
                    {
                        SendMsgToParent(store, pkg, NetEvent.type.SendAdapterJsonConfFail, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
                    }
                    else
                    {
                        SendMsgToParent(store, pkg, NetEvent.type.SendStep_Failed, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
                    }

                    // An upgrade-move failure also gets UpgradeMove_Failed with the target channel
                    // number and channel index. The cast assumes a CMDTypeUpgradMove store is a
                    // CmdUpgradeMove83.
                    if (store.CurrCmdType == CmdToSvr.CmdType.CMDTypeUpgradMove)
                    {
                        SendMsgToParent(store, pkg, NetEvent.type.UpgradeMove_Failed, pkg.Result, (UInt64)((CmdUpgradeMove83)store).MoveToChl.ChlID, ((CmdUpgradeMove83)store).ChlIndex, null, null);
                    }
                }
                return;
            }
            else
            {
                if (store != null)
                {
                    // For plate boot, success is reported only when the reply's command type is
                    // CT_UPDATEFIRMWARE. Other plate-boot replies raise nothing here.
                    if (store.CurrCmdType == CmdToSvr.CmdType.CMDTypePlateBoot)
                    {
                        if (pkg.CmdTypee == PacketSendZwjFile.CmdType.CT_UPDATEFIRMWARE)
                        {
                            SendMsgToParent(store, pkg, NetEvent.type.SendAdapterJsonConfSuccess, pkg.Result, null, null, null, null);
                        }
                    }
                    else
                    {
                        SendMsgToParent(store, pkg, NetEvent.type.SendStepSuccess, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
                    }
                }

                // This end-of-transfer log is written only for CT_UPDATEFIRMWARE, whatever command
                // was matched.
                if (pkg.CmdTypee == PacketSendZwjFile.CmdType.CT_UPDATEFIRMWARE)
                {
                    LogDebug($"发送GUID文件结束");
                }
            }
        }

        /// <summary>
        /// Handles the SIM file reply. SendStep_Failed and SendStepSuccess are raised even when
        /// store is null, in which case they carry an empty channel list and null context.
        /// UpgradeMove_Failed additionally needs a non-null upgrade-move store.
        /// </summary>
        private void OnRespSendSimFile(List<Byte> data)//发送SIM文件
        {
            PacketSendSimFileResp pkg = new PacketSendSimFileResp();
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送SIM文件回应解包失败");
                return;
            }

            LogDebug($"SIM回应:{pkg.CmdTypee}");

            List<CmdToSvr.CmdType> ltCmdType = new List<CmdToSvr.CmdType>() 
            {   
                CmdToSvr.CmdType.CMDType81, 
                CmdToSvr.CmdType.CMDType82, 
                CmdToSvr.CmdType.CMDTypeHisTestStepCon, 
                CmdToSvr.CmdType.CMDTypeUpgradMove
            };
            CmdToSvr store = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, ltCmdType, (UInt32)pkg.Result);
            
            if (!ResultSuccess((Int32)pkg.Result))
            {
                LogErr($"发送SIM文件失败,失败原因：{pkg.Result}, cmdType:{pkg.CmdTypee}");
                SendMsgToParent(store, pkg, NetEvent.type.SendStep_Failed, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);

                if (store != null && store.CurrCmdType == CmdToSvr.CmdType.CMDTypeUpgradMove)
                {
                    SendMsgToParent(store, pkg, NetEvent.type.UpgradeMove_Failed, pkg.Result, (UInt64)((CmdUpgradeMove83)store).MoveToChl.ChlID, ((CmdUpgradeMove83)store).ChlIndex, null, null);
                }
                return;
            }
            SendMsgToParent(store, pkg, NetEvent.type.SendStepSuccess, pkg.Result, GetStartChl(store), GetStartStep(store), GetStartParent(store), null);
        }

        /// <summary>
        /// Handles the start-confirm reply and matches a pending CMDType81 command. The failure
        /// event carries no channel, step or parent. The success event carries only the channels
        /// listed in the confirmation.
        /// </summary>
        private void OnRespStartConfirm(List<Byte> data)//启动确认
        {
            PacketProtoResp pkg = new PacketProtoResp();
            pkg.ParseProto += ProtocStartConfirmResp.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"启动确认回应解包失败");
                return;
            }

            ProtocStartConfirmResp proto = (ProtocStartConfirmResp)pkg.Proto;
            //20160703增加GUID打印
            LogDebug($"发送启动确认回应，{(DevType.type)pkg.DevType}-{pkg.DevID}-{pkg.UnitID} GUID:{StrChg.BufToStr16(proto.Guid.ToArray(), false)}，result:{pkg.Result}");

            CmdToSvr store = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, CmdToSvr.CmdType.CMDType81, (UInt32)pkg.Result);

            if (!ResultSuccess((Int32)pkg.Result))
            {
                SendMsgToParent(store, pkg, NetEvent.type.SendStart_Failed, pkg.Result, null, null, null, null);
                return;
            }

            // Each confirmed channel gets only its unit and channel number, both narrowed to byte.
            // Other Channel fields keep their defaults.
            List<Channel> lstChl = new List<Channel>();
            foreach (ConfirmChl chl in proto.ChlsList)
            {
                Channel tmpChl = new Channel();
                tmpChl.UnitID = (byte)chl.UnitID;//20160825增加单元号
                tmpChl.ChlID = (byte)chl.ChlID;
                lstChl.Add(tmpChl);
            }

            SendMsgToParent(store, pkg, NetEvent.type.SendStartSuccess, 0, lstChl, null, null, null);
        }

        /// <summary>
        /// Handles the DBC reply. Apart from the SendNextCmd call, the only outcome is an
        /// UpgradeMove_Failed event, and only when the reply failed and the matched command is an
        /// upgrade move.
        /// </summary>
        private void OnRespSetDBC(List<Byte> data)//DBC
        {
            PacketProtoResp pkg = new PacketProtoResp();
            pkg.ParseProto += ProtocSetDBCResp.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送DBC或SMBUS信息回应解包失败");
                return;
            }
            LogDebug($"发送DBC信息回应，{(DevType.type)pkg.DevType}-{pkg.DevID}-{pkg.UnitID},result:{pkg.Result}");

            List<CmdToSvr.CmdType> ltCmdType = new List<CmdToSvr.CmdType>()
            { 
                CmdToSvr.CmdType.CMDType81, 
                CmdToSvr.CmdType.CMDType82,
                CmdToSvr.CmdType.CMDTypeHisTestStepCon,
                CmdToSvr.CmdType.CMDTypeUpgradMove
            };
            CmdToSvr store = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, ltCmdType, (UInt32)pkg.Result);
            if (!ResultSuccess((Int32)pkg.Result))
            {
                // Unlike the file handlers, this UpgradeMove_Failed event also passes null in
                // place of the target channel number and index.
                if (store != null && store.CurrCmdType == CmdToSvr.CmdType.CMDTypeUpgradMove)
                {
                    SendMsgToParent(store, pkg, NetEvent.type.UpgradeMove_Failed, pkg.Result, (UInt64)((CmdUpgradeMove83)store).MoveToChl.ChlID, ((CmdUpgradeMove83)store).ChlIndex, null, null);
                }
                return;
            }
        }

        /// <summary>
        /// Handles the global step-protection reply. Success raises no event. A failure with a
        /// matched command raises an event chosen by that command's type.
        /// </summary>
        private void OnRespSetStepGlobal(List<Byte> data)//工步全局保护
        {
            PacketProtoResp pkg = new PacketProtoResp();
            pkg.ParseProto += ProtocSetStepGlobalResp.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送工步全局保护信息回应解包失败");
                return;
            }
            LogDebug($"发送工步全局保护信息回应，{(DevType.type)pkg.DevType}-{pkg.DevID}-{pkg.UnitID},result:{pkg.Result}");

            List<CmdToSvr.CmdType> ltCmdType = new List<CmdToSvr.CmdType>() 
            { CmdToSvr.CmdType.CMDType81, 
                CmdToSvr.CmdType.CMDType82, 
                CmdToSvr.CmdType.CMDTypeHisTestStepCon, 
                CmdToSvr.CmdType.CMDTypeUpgradMove
            };
            CmdToSvr store = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, ltCmdType, (UInt32)pkg.Result);

            // A failed reply with no matched command is not logged as an error and raises no
            // event; only the debug line above records it.
            if (!ResultSuccess((Int32)pkg.Result) && store != null)
            {   
                LogErr($"发送工步全局保护信息回应，{(DevType.type)pkg.DevType}-{pkg.DevID}-{pkg.UnitID},result:{pkg.Result}");

                if (store.CurrCmdType == CmdToSvr.CmdType.CMDType81)
                {//启动
                    SendMsgToParent(store, pkg, NetEvent.type.SendStart_Failed, pkg.Result, null, null, null, null);
                }
                else if (store.CurrCmdType == CmdToSvr.CmdType.CMDType82)
                {//清零步号
                    // A failure while the matched command is a CMDType82 is reported as
                    // ResetStepResult, with the failing code as its result.
                    SendMsgToParent(store, pkg, NetEvent.type.ResetStepResult, pkg.Result, null, null, null, null);
                }
                else if (store.CurrCmdType == CmdToSvr.CmdType.CMDTypeHisTestStepCon)
                {
                    SendMsgToParent(store, pkg, NetEvent.type.HisContinue_Failed, pkg.Result, null, null, null, null);
                }
                else if (store.CurrCmdType == CmdToSvr.CmdType.CMDTypeUpgradMove)
                {
                    // This upgrade-move failure passes null in place of the target channel number
                    // and index.
                    SendMsgToParent(store, pkg, NetEvent.type.UpgradeMove_Failed, pkg.Result, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Handles the remark reply. It decodes with the step-global parser, logs, and calls
        /// SendNextCmd for pending 81 or 82 commands. The returned command is discarded and no
        /// event is raised.
        /// </summary>
        private void OnRespSetRemark(List<Byte> data)//备注信息
        {
            PacketProtoResp pkg = new PacketProtoResp();
            pkg.ParseProto += ProtocSetStepGlobalResp.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送备注信息回应解包失败");
                return;
            }
            LogDebug($"发送备注信息回应，{(DevType.type)pkg.DevType}-{pkg.DevID}-{pkg.UnitID},result:{pkg.Result}");

            List<CmdToSvr.CmdType> ltCmdType = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.CMDType81, CmdToSvr.CmdType.CMDType82 };
            SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, ltCmdType, (UInt32)pkg.Result);
        }
    }
}
