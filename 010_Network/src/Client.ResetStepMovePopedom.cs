/*
 * Builds requests and handles server responses for step reset, special continue, channel move
 * maps, permission get/set, user login state, version info and serial-number queries. Each Send
 * method wraps its arguments in a CmdToSvr subclass and queues it with SaveCmd under the device
 * type and ID. Each OnResp handler decodes its packet, logs it, and calls SendNextCmd (or
 * GetLastCmd) with the device and the expected command type or types to get the matching pending
 * command, which may be null. That command's Parent, XML info or channel data then decides which
 * events go to the caller and which XML records are written through MySql.
 */
using Common;
using Version = Common.Version.ClientVersion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Common.Nda;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        #region 重置工步命令接口及事件
        /// <summary>
        /// Handles a reset-step response. A packet that fails to decode is logged and dropped
        /// before SendNextCmd, so no pending command is matched for it.
        /// </summary>
        private void OnRespResetStep(List<byte> data)
        {
            BTSCS.PacketSendStepModifyResp resp = new BTSCS.PacketSendStepModifyResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送重置工步回应解包失败"));
                return;
            }

            LogDebug(string.Format("发送重置工步指令回应，{0}-{1}-{2}-{3} GUID:{4}，result:{5}",
                (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChlID,
                StrChg.BufToStr16(resp.Guid, false), resp.Result));

            //发送重置工步指令成功后，会发送下一个开始试验指令，此回应包传到下一个命令中
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.CT_ResetStep, resp.Result);

            // Only a failure raises the reset-step event here; start step and XML info are null
            // because no step was applied.
            if (!ResultSuccess(resp.Result))                        //重置工步失败
                SendEventResetStep(GetResetParent(cmdToSvr), resp.DevType, resp.DevID, resp.UnitID, resp.ChlID, resp.Result,
                    null, null);
        }
        #endregion

        #region 特殊接续命令接口及事件
        /// <summary>
        /// Handles a special-continue response, which may answer a pending start, reset-step,
        /// history-continue or upgrade-move command. On failure it raises events chosen by
        /// ContinueType and by the pending command type. On success it raises SpecialContinue and
        /// then runs command-specific follow-up: a reset-step event plus per-channel XML writes, a
        /// move event plus copying XML info to the destination test, or a history-continue event
        /// plus the same copy. The last step rebuilds virtual aux channels on some 4S device types.
        /// </summary>
        private void OnRespSpecialContinue(List<byte> data)
        {
            BTSCS.PacketSpecialContinueResp resp = new BTSCS.PacketSpecialContinueResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送特殊接续回应解包失败"));
                return;
            }

            LogDebug(string.Format("发送特殊接续指令回应，{0}-{1}-{2}-0x{3:X} GUID:{4}，result:{5}",
                (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Channel,
                StrChg.BufToStr16(resp.Guid, false), resp.Result));

            //发送特殊接续指令成功后，会发送下一个指令，此回应包传到下一个命令中
            List<CmdToSvr.CmdType> listCmdT = new List<CmdToSvr.CmdType>()
            {
                CmdToSvr.CmdType.CT_Start,
                CmdToSvr.CmdType.CT_ResetStep,
                CmdToSvr.CmdType.CT_HisContinue,
                CmdToSvr.CmdType.CT_StartUpgradeMove83,
            };
            // Passing a list lets this one response match whichever of these command types is
            // pending.
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID, listCmdT, resp.Result);

            // A failure can raise two events: one picked by ContinueType and one picked by the
            // pending command's type.
            if (!ResultSuccess(resp.Result))                        //特殊接续失败
            {
                //发送特殊接续事件，通知调用者
                if (resp.ContinueType == BTSCS.PacketSpecialContinue.Type.Move ||
                    resp.ContinueType == BTSCS.PacketSpecialContinue.Type.Supplementary)
                    SendEventResetStep(GetResetParent(cmdToSvr), resp.DevType, resp.DevID, resp.UnitID, resp.Channel, resp.Result,
                        null, null);
                else if (resp.ContinueType == BTSCS.PacketSpecialContinue.Type.Start ||
                    resp.ContinueType == BTSCS.PacketSpecialContinue.Type.Continue)
                    SendMsgToParent(cmdToSvr, resp, NetEvent.type.Move_Failed, resp.Result, resp.Channel, 0);
                else if (resp.ContinueType == BTSCS.PacketSpecialContinue.Type.UpgradeContinue)
                    // 升级接续失败
                    SendMsgToParent(cmdToSvr, resp, NetEvent.type.UpgradeContinue_Failed, resp.Result, resp.Channel, 0);
                // With no matched command, only the ContinueType-based event above is sent.
                if (cmdToSvr != null)
                {
                    // The upgrade-move command's ChlIndex is forwarded as the last event argument
                    // so the caller can tell which queued channel failed.
                    if (cmdToSvr.CurrCmdType == CmdToSvr.CmdType.CT_StartUpgradeMove83)
                    {
                        //当前允许升级迁移
                        SendMsgToParent(cmdToSvr, resp, NetEvent.type.UpgradeMove_Failed, resp.Result, resp.Channel, ((CmdUpgradeMove83)cmdToSvr).ChlIndex);
                    }
                    else if (cmdToSvr.CurrCmdType == CmdToSvr.CmdType.CT_HisContinue)
                    {
                        SendMsgToParent(cmdToSvr, resp, NetEvent.type.HisContinue_Failed,
                            null, null, null);
                    }
                }
            }
            else                                                    //特殊接续成功
            {
                // Only an upgrade-move success carries ChlIndex, start step and XML info. Every
                // other case, including a null command, sends 0 and no step data.
                if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.CT_StartUpgradeMove83)
                {
                    //当前允许升级迁移
                    SendMsgToParent(cmdToSvr, resp, NetEvent.type.SpecialContinue, resp.Result, resp.Channel, ((CmdUpgradeMove83)cmdToSvr).ChlIndex, GetStartStep(cmdToSvr), GetStepStartXmlInfo(cmdToSvr));
                }
                else
                {
                    SendMsgToParent(cmdToSvr, resp, NetEvent.type.SpecialContinue, resp.Result, resp.Channel, 0);
                }
                if (cmdToSvr != null)
                {
                    // A reset-step success gets a second event with the command's start step and
                    // XML info, followed by the database update below.
                    if (cmdToSvr.CurrCmdType == CmdToSvr.CmdType.CT_ResetStep)
                    {
                        //发送特殊接续事件，通知调用者
                        StepStartXmlInfo xmlInfo = GetStepStartXmlInfo(cmdToSvr);
                        SendEventResetStep(GetResetParent(cmdToSvr), resp.DevType, resp.DevID, resp.UnitID, resp.Channel, resp.Result,
                            GetStartStep(cmdToSvr), xmlInfo);

                        if (xmlInfo != null)
                        {
                            // The external adapter config is read once per response and reused for
                            // every channel in the mask.
                            string externArgAdapterInfo = MySql.GetZwjExternalAdapterConfigXmlStr(this.SvrIP, resp.DevType, resp.DevID);
                            string strAdapterMapXmlInfo = xmlInfo.AdapterMapXmlInfo;
                            ulong i = 1;
                            // resp.Channel is treated as a 64-bit mask where bit j means channel
                            // j+1. For example, 0x5 has bits 0 and 2 set, so channels 1 and 3 get
                            // the XML info written.
                            for (int j = 0; j < 64; ++j)
                            {
                                if ((resp.Channel & (i << j)) == 0)
                                    continue;
                                MySql.UpdateXmlInfo(xmlInfo, externArgAdapterInfo, strAdapterMapXmlInfo, this.SvrIP, resp.DevType, resp.DevID, resp.UnitID, j + 1);
                            }
                        }
                    }
                    else if (cmdToSvr is CmdMove)
                    {
                        // A move success notifies the caller, then writes the source channel's XML
                        // info against the destination channel's current test.
                        CmdMove cmdMove = (CmdMove)cmdToSvr;
                        SendEventMove(cmdMove);

                        StepStartXmlInfo xmlInfo = cmdMove.XmlInfo;

                        if (xmlInfo != null)
                        {
                            // The destination's current test ID is read now, after the move, so
                            // the XML info is tied to the test running there.
                            uint newChlTestID = MySql.GetCurrTestID(SvrIP,
                                (byte)cmdMove.MoveToChl.DevType, (int)cmdMove.MoveToChl.DevID, (int)cmdMove.MoveToChl.UnitID, cmdMove.MoveToChl.ChlID);

                            string strExternMainAdapterInfo = xmlInfo.AdapterXmlInfo;
                            string strAdapterMapXmlInfo = xmlInfo.AdapterMapXmlInfo;

                            // ListChlTestID is replaced with a single entry (device UID, unit,
                            // channel, new test ID), dropping any list the XML info held before.
                            xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                            xmlInfo.ListChlTestID.Add(
                                new Tuple<uint, uint, int, uint>(cmdMove.MoveToChl.DevUid,
                                (uint)cmdMove.MoveToChl.UnitID, cmdMove.MoveToChl.ChlID, newChlTestID));

                            // The table name comes from the source channel, while the device and
                            // unit passed to UpdateXmlInfo come from the destination.
                            string strXmlInfoCurrTable = MySql.GetXmlInfoTableNameFromSql(this.SvrIP,
                                (byte)cmdMove.MoveFromChl.DevType,
                                cmdMove.MoveFromChl.DevID,
                                cmdMove.MoveFromChl.UnitID,
                                cmdMove.MoveFromChl.ChlID, 0, -1);

                            MySql.UpdateXmlInfo(xmlInfo, strExternMainAdapterInfo, strAdapterMapXmlInfo, this.SvrIP,
                                (byte)cmdMove.MoveToChl.DevType,
                                cmdMove.MoveToChl.DevID,
                                cmdMove.MoveToChl.UnitID,
                                strXmlInfoCurrTable, 0);
                        }
                    }
                    else if (cmdToSvr is CmdUpgradeMove83)
                    {
                        // Follows the same steps as the move branch above, using the upgrade-move
                        // command's source and destination channels.
                        CmdUpgradeMove83 cmdUpgradeMove = (CmdUpgradeMove83)cmdToSvr;
                        SendEventMove(cmdUpgradeMove);

                        StepStartXmlInfo xmlInfo = cmdUpgradeMove.XmlInfo;

                        if (xmlInfo != null)
                        {
                            uint newChlTestID = MySql.GetCurrTestID(SvrIP,
                                (byte)cmdUpgradeMove.MoveToChl.DevType, (int)cmdUpgradeMove.MoveToChl.DevID, (int)cmdUpgradeMove.MoveToChl.UnitID, cmdUpgradeMove.MoveToChl.ChlID);

                            string strExternMainAdapterInfo = xmlInfo.AdapterXmlInfo;
                            string strAdapterMapXmlInfo = xmlInfo.AdapterMapXmlInfo;

                            xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                            xmlInfo.ListChlTestID.Add(
                                new Tuple<uint, uint, int, uint>(cmdUpgradeMove.MoveToChl.DevUid,
                                (uint)cmdUpgradeMove.MoveToChl.UnitID, cmdUpgradeMove.MoveToChl.ChlID, newChlTestID));

                            string strXmlInfoCurrTable = MySql.GetXmlInfoTableNameFromSql(this.SvrIP,
                                (byte)cmdUpgradeMove.MoveFromChl.DevType,
                                cmdUpgradeMove.MoveFromChl.DevID,
                                cmdUpgradeMove.MoveFromChl.UnitID,
                                cmdUpgradeMove.MoveFromChl.ChlID, 0, -1);

                            MySql.UpdateXmlInfo(xmlInfo, strExternMainAdapterInfo, strAdapterMapXmlInfo, this.SvrIP,
                                (byte)cmdUpgradeMove.MoveToChl.DevType,
                                cmdUpgradeMove.MoveToChl.DevID,
                                cmdUpgradeMove.MoveToChl.UnitID,
                                strXmlInfoCurrTable, 0);
                        }
                    }
                    else if (cmdToSvr is CmdHisContinue83)
                    {
                        // History continue stays on one channel. The test ID lookup and the table
                        // name both use the response's device and unit together with the command's
                        // channel.
                        CmdHisContinue83 cmdHisContinue = (CmdHisContinue83)cmdToSvr;
                        SendEventHisConginue(cmdHisContinue);

                        StepStartXmlInfo xmlInfo = cmdHisContinue.XmlInfo;

                        if (xmlInfo != null)
                        {
                            uint newChlTestID = MySql.GetCurrTestID(SvrIP,
                                resp.DevType, resp.DevID, resp.UnitID, cmdHisContinue.Chl.ChlID);

                            string strExternMainAdapterInfo = xmlInfo.AdapterXmlInfo;
                            string strAdapterMapXmlInfo = xmlInfo.AdapterMapXmlInfo;

                            xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                            xmlInfo.ListChlTestID.Add(
                                new Tuple<uint, uint, int, uint>(cmdHisContinue.Chl.DevUid,
                                resp.UnitID, cmdHisContinue.Chl.ChlID, newChlTestID));

                            string strXmlInfoCurrTable = MySql.GetXmlInfoTableNameFromSql(this.SvrIP,
                                resp.DevType, resp.DevID, resp.UnitID, cmdHisContinue.Chl.ChlID, 0, -1);

                            MySql.UpdateXmlInfo(xmlInfo, strExternMainAdapterInfo, strAdapterMapXmlInfo, this.SvrIP,
                                resp.DevType, resp.DevID, resp.UnitID, strXmlInfoCurrTable, 0);


                        }
                    }
                }

                // Applies only to 4S-normal device types whose numeric code is 24 or higher. The
                // same channel mask is decoded, and channels LookForChl cannot find are skipped.
                if (DevType.Is4SNormal((DevType.type)resp.DevType) && resp.DevType >= 24)
                {
                    List<Channel> chlList = new List<Channel>();
                    ulong i = 1;
                    for (int j = 0; j < 64; ++j)
                    {
                        if ((resp.Channel & (i << j)) != 0)
                        {
                            Channel chl = LookForChl((DevType.type)resp.DevType, resp.DevID,
                                resp.UnitID, j + 1);
                            if (chl != null)
                                chlList.Add(chl);
                        }
                    }
                    InitListChlVirtualAux(chlList, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取重置工步或特殊接续命令的父窗口
        /// </summary>
        /// <param name="cmdToSvr"></param>
        /// <returns></returns>
        private Object GetResetParent(CmdToSvr cmdToSvr)
        {
            // Returns Parent for the five reset-step command classes checked here. Any other
            // command type, or a null command, gives null.
            Object parent = null;
            if (cmdToSvr is CmdResetStep80)
            {
                parent = ((CmdResetStep80)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdResetStep81)
            {
                parent = ((CmdResetStep81)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdResetStep82)
            {
                parent = ((CmdResetStep82)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdResetStep83)
            {
                parent = ((CmdResetStep83)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdResetStep85)
            {
                parent = ((CmdResetStep85)cmdToSvr).Parent;
            }
            return parent;
        }

        #region 迁移通道相关
        /// <summary>
        /// Plus devices are handed off to SendMoveChlPlus. Otherwise a CmdMove is queued under the
        /// source device, carrying a snapshot of the source channel's XML info.
        /// OnRespSpecialContinue later writes that snapshot to the destination.
        /// </summary>
        public void SendMoveChl(Channel chlMoveFrom, Channel chlMoveTo, bool bMoveAux)
        {
            if (DevType.IsPlus(chlMoveFrom.DevType))
            {
                SendMoveChlPlus(chlMoveFrom, chlMoveTo, bMoveAux);
                return;
            }
            CmdMove cmdMove = new CmdMove(this, chlMoveFrom, chlMoveTo);
            cmdMove.XmlInfo = MySql.GetXmlInfoFromSql(chlMoveFrom.SvrIP, 
                (byte)chlMoveFrom.DevType, chlMoveFrom.DevID, chlMoveFrom.UnitID, 
                chlMoveFrom.ChlID, 0, -1);
            cmdMove.IsMoveAux = bMoveAux;
            // Each move gets a fresh GUID; the GUID echoed in a response is only logged.
            Guid guid = Guid.NewGuid();
            cmdMove.Guid = guid.ToByteArray();
            cmdMove.sysConfig = this.sysConfig;
            SaveCmd(chlMoveFrom.DevType, (int)chlMoveFrom.DevID, cmdMove);
        }

        /// <summary>
        /// Handles a copy-move-map response, matched as a pending start command. A failure reports
        /// Move_Failed with zero channel fields. A success with no matching request refreshes the
        /// device with UpdateDevice, and a success with a match does nothing more here.
        /// </summary>
        private void OnRespSendCopyMoveMap(List<byte> data)
        {
            BTSCS.PacketSendCopyMoveMapResp resp = new BTSCS.PacketSendCopyMoveMapResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送拷贝迁移通道映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送拷贝迁移通道映射回应，{0}-{1} GUID:{2}，result:{3}",
                (DevType.type)resp.DevType, resp.DevID, StrChg.BufToStr16(resp.Guid, false), resp.Result));
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.CT_Start, resp.Result);
            if (!ResultSuccess(resp.Result))                        //迁移失败
            {
                SendMsgToParent(cmdToSvr, resp, NetEvent.type.Move_Failed, resp.Result, 0, 0);
                return;
            }
            if (cmdToSvr == null)                                   //如果该包没有对应的请求包，说明是自动启动的，
            {                                                       //客户端无法判断此包是不是对应本客户端发送的请求包
                UpdateDevice(resp.DevType, resp.DevID);
            }
        }

        /// <summary>
        /// Handles a delete-move-map response with the same matching, failure event and refresh
        /// rules as the copy-move-map handler.
        /// </summary>
        private void OnRespSendDelMoveMap(List<byte> data)
        {
            BTSCS.PacketSendDelMoveMapResp resp = new BTSCS.PacketSendDelMoveMapResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送删除被迁移通道映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送删除被迁移通道映射回应，{0}-{1} GUID:{2}，result:{3}",
                (DevType.type)resp.DevType, resp.DevID, StrChg.BufToStr16(resp.Guid, false), resp.Result));
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.CT_Start, resp.Result);
            if (!ResultSuccess(resp.Result))                        //迁移失败
            {
                SendMsgToParent(cmdToSvr, resp, NetEvent.type.Move_Failed, resp.Result, 0, 0);
                return;
            }
            if (cmdToSvr == null)                                   //如果该包没有对应的请求包，说明是自动启动的，
            {                                                       //客户端无法判断此包是不是对应本客户端发送的请求包
                UpdateDevice(resp.DevType, resp.DevID);
            }
        }

        /// <summary>
        /// Handles a move-map response that may match a pending start or upgrade-move command. Only
        /// failures raise an event here.
        /// </summary>
        private void OnRespSendMoveMap(List<byte> data)
        {
            BTSCS.PacketSendMoveMapResp resp = new BTSCS.PacketSendMoveMapResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送迁移回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送迁移回应，{0}-{1} GUID:{2}，result:{3}",
                (DevType.type)resp.DevType, resp.DevID, StrChg.BufToStr16(resp.Guid, false), resp.Result));
            //发送迁移指令成功后，会发送下一个指令，此回应包传到下一个命令中
            List<CmdToSvr.CmdType> listCmdT = new List<CmdToSvr.CmdType>()
            {
                CmdToSvr.CmdType.CT_Start,
                CmdToSvr.CmdType.CT_StartUpgradeMove83,
            };
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID, listCmdT, resp.Result);
            if (!ResultSuccess(resp.Result))                        //迁移失败
            {
                // An upgrade-move failure reports the destination channel ID and ChlIndex; any
                // other failure reports Move_Failed with zeros.
                if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.CT_StartUpgradeMove83)
                {
                    //当前允许升级迁移
                    SendMsgToParent(cmdToSvr, resp, NetEvent.type.UpgradeMove_Failed, resp.Result, 
                        (ulong)((CmdUpgradeMove83)cmdToSvr).MoveToChl.ChlID, ((CmdUpgradeMove83)cmdToSvr).ChlIndex);
                }
                else
                {
                    SendMsgToParent(cmdToSvr, resp, NetEvent.type.Move_Failed, resp.Result, 0, 0);
                }
                return;
            }
        }
        #endregion

        #region 获取权限及回应包
        /// <summary>
        /// 获取权限
        /// </summary>
        /// <param name="cmdPope"></param>
        /// <param name="parent"></param>
        public void SendGetPopedom(BTSCS.PacketGetPopedom cmdPope, Object parent)
        {
            // The packet and the caller object are stored on the command so the response can be
            // routed back to that caller.
            CmdGetPopedom cmdGP = new CmdGetPopedom(this);
            cmdGP.Cmd = cmdPope;
            cmdGP.ParentWnd = parent;
            SaveCmd((DevType.type)cmdPope.DevType, cmdPope.DevID, cmdGP);
        }

        /// <summary>
        /// Handles a permission response that can arrive in several packets. Each packet's DataBuf
        /// is appended to the pending command's ListRespBuf. When EndFlag is eEnd, the whole buffer
        /// is decoded into user groups and users and sent to the stored caller. SendNextCmd runs
        /// for every packet, intermediate ones included, and always passes 0 as the result.
        /// </summary>
        private void OnRespGetPopedom(List<byte> data)
        {
            BTSCS.PacketGetPopedomResp resp = new BTSCS.PacketGetPopedomResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取权限回应解包失败"));
                return;
            }
            LogDebug(string.Format("获取权限回应，result:{0} endFlag:{1}", resp.Result, resp.EndFlag));
            // GetLastCmd reads the pending command so chunks can accumulate on it; SendNextCmd is
            // called only at the end of the handler.
            CmdToSvr cmdToSvr = GetLastCmd((DevType.type)resp.DevType, resp.DevID);
            if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.CT_GetPopedom)
            {
                CmdGetPopedom cmdGPop = cmdToSvr as CmdGetPopedom;
                if (cmdGPop != null)
                {
                    // Decoding waits for the end flag because groups and users are parsed from the
                    // complete concatenated buffer.
                    cmdGPop.RespEndFlag = resp.EndFlag;
                    cmdGPop.ListRespBuf.AddRange(resp.DataBuf);
                    if (resp.EndFlag == BTSCS.PacketGetPopedomResp.endFlag.eEnd)       //结束
                    {
                        List<BTSCS.PacketGetPopedomResp.UGroupInfo> senGroup =
                            new List<BTSCS.PacketGetPopedomResp.UGroupInfo>();
                        List<BTSCS.PacketGetPopedomResp.UserInfo> senUser = 
                            new List<BTSCS.PacketGetPopedomResp.UserInfo>();
                        BTSCS.PacketGetPopedomResp.DecodeBuf(cmdGPop.ListRespBuf.ToArray(), 
                            ref senGroup, ref senUser);
                        // The response result is narrowed to a byte for the event.
                        SendMsgToParent(NetEvent.type.GetPopedom, 0, 0, 0, senGroup, senUser, 
                            cmdGPop.ParentWnd, (byte)resp.Result);
                    }
                }
            }
            cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID,
                CmdToSvr.CmdType.CT_GetPopedom, 0);
        }
        #endregion

        #region 设置权限及回应包
        public void SendSetPopedom(BTSCS.PacketSetPopedom cmdPope, object parent)
        {
            // Same pattern as SendGetPopedom: the packet and the caller object are stored on the
            // command and queued under the packet's device.
            CmdSetPopedom cmdGP = new CmdSetPopedom(this);
            cmdGP.Cmd = cmdPope;
            cmdGP.ParentWnd = parent;
            SaveCmd((DevType.type)cmdPope.DevType, cmdPope.DevID, cmdGP);
        }

        /// <summary>
        /// Handles a set-permission response. The pending command is matched first, and the
        /// SetPopedom event goes out only if the matched command is a set-permission command.
        /// </summary>
        private void OnRespSetPopedom(List<byte> data)
        {
            BTSCS.PacketSetPopedomResp resp = new BTSCS.PacketSetPopedomResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置权限回应解包失败"));
                return;
            }

            LogHit(string.Format("设置权限回应，result:{0}",  resp.Result));
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID,
                CmdToSvr.CmdType.CT_SetPopedom, 0);
            if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.CT_SetPopedom)
            {
                CmdSetPopedom cmdSetPop = cmdToSvr as CmdSetPopedom;
                SendMsgToParent(cmdToSvr, resp, NetEvent.type.SetPopedom, resp.Result, cmdSetPop);
            }
        }
        #endregion

        #region 登录成功调用接口
        /// <summary>
        /// Records the logged-in user's group, info and login time, sets the logged-in flag, and
        /// writes a login entry to the action log.
        /// </summary>
        public void SetUserLoginSuccess(BTSCS.PacketGetPopedomResp.UGroupInfo userGroup,
            BTSCS.PacketGetPopedomResp.UserInfo userInfo)
        {
            _currUserGroup = userGroup;
            _currUserInfo = userInfo;
            _isUserLogin = true;
            _timeUserLogin = DateTime.Now;
            LogAction.WriteLine(LogAction.LogType.login, userInfo.UserStr, "");
        }

        /// <summary>
        /// Only the flag is cleared; the stored group, user info and login time are kept.
        /// </summary>
        public void LoginOut()
        {
            _isUserLogin = false;
        }
        #endregion

        #region 获取版本信息及回应包
        /// <summary>
        /// Plus devices are handed off to SendGetVersionInfoPlus. For other devices the channel ID
        /// is narrowed to a byte, so for example 300 becomes 44.
        /// </summary>
        public void SendGetVersionInfo(DevType.type devType, ushort sDevID, byte btUnitID, 
            int nChlID, uint nTestID, object objParent)
        {
            if (DevType.IsPlus(devType))
            {
                SendGetVersionInfoPlus(devType, sDevID, btUnitID, nChlID, nTestID, objParent);
                return;
            }
            CmdGetVersionInfo cmdGVerInfo = new CmdGetVersionInfo(this);
            cmdGVerInfo.Cmd.DevType = (byte)devType;
            cmdGVerInfo.Cmd.DevID = sDevID;
            cmdGVerInfo.Cmd.UnitID = btUnitID;
            cmdGVerInfo.Cmd.ChlID = (byte)nChlID;
            cmdGVerInfo.Cmd.TestID = nTestID;
            cmdGVerInfo.Parent = objParent;
            LogDebug(string.Format("发送获取版本信息命令，{0}-{1}-{2}-{3}-{4}",
                devType, sDevID, btUnitID, nChlID, nTestID));
            SaveCmd(devType, sDevID, cmdGVerInfo);
        }

        /// <summary>
        /// Handles a version response. It matches the pending command, copies the version fields
        /// into an NdaVersionInfo, stores device-level data on the Device, and sends GetVersion to
        /// the stored caller, or with a null caller when no version command matched.
        /// </summary>
        private void OnRespGetVersionInfo(List<byte> data)
        {
            BTSCS.PacketGetVersionInfoResp resp = new BTSCS.PacketGetVersionInfoResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("清获取版本信息回应解包失败"));
                return;
            }
            LogHit(string.Format("发送获取版本信息回应，{0}-{1}-{2}-{3}-{4}，result:{5}, function:0x{6}",
                (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChlID, resp.TestID,
                resp.Result, StrChg.BufToStr16(resp.ListZwjFunc.ToArray(), false)));
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID, 
                CmdToSvr.CmdType.CT_GetVersionInfo, 0);

            NdaDefine.NdaVersionInfo ndaVerInfo = new NdaDefine.NdaVersionInfo();
            ndaVerInfo.btServerVer = resp.ServerVer;
            ndaVerInfo.btCurServerVer = resp.CurServerVer;
            ndaVerInfo.btZwjVer = resp.ZwjVer;
            ndaVerInfo.btZwjSN = resp.ZwjSn;
            ndaVerInfo.btMainXwjVer = resp.MainXwjVer;
            ndaVerInfo.auxXwjVer = new NdaDefine.NdaAuxXwjVer[32];
            // The aux array always has 32 slots and the count is capped at 32. A response listing
            // 40 aux versions copies only the first 32.
            ndaVerInfo.btAuxXwjCount = (byte)Math.Min(resp.ListAuxXwjVersion.Count, 32);
            for (int i = 0; i < ndaVerInfo.btAuxXwjCount; ++i)
            {
                ndaVerInfo.auxXwjVer[i].btXwjID = resp.ListAuxXwjVersion[i].XwjID;
                ndaVerInfo.auxXwjVer[i].btXwjVer = resp.ListAuxXwjVersion[i].Version;
            }

            // A TestID of 0 marks device-level data. If LookForDev finds no device, the update is
            // skipped but the event is still sent.
            if (resp.TestID == 0)        //通道ID为0，此包为设备信息，保存到Device类中
            {
                Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID);
                if (dev != null)
                {
                    dev.ZwjVer = StrChg.ByteToStr(ndaVerInfo.btZwjVer, true);
                    dev.ListZwjFunc = resp.ListZwjFunc;
                }
            }

            // The `is` check is false for null, so a response with no matching request is sent
            // with a null caller.
            if (cmdToSvr is CmdGetVersionInfo)
            {
                CmdGetVersionInfo cmdGetVer = (CmdGetVersionInfo)cmdToSvr;
                SendMsgToParent(cmdToSvr, resp, NetEvent.type.GetVersion,
                    ndaVerInfo, cmdGetVer.Parent, (int)resp.ChlID, resp.TestID);
            }
            else                                        //说明是自动获取取
            {
                SendMsgToParent(cmdToSvr, resp, NetEvent.type.GetVersion,
                    ndaVerInfo, null, (int)resp.ChlID, resp.TestID);
            }
        }
        #endregion

        #region 获取中位机SN及回应包
        /// <summary>
        /// Plus device types return immediately, with no command queued and no event raised.
        /// Device, unit and channel IDs are narrowed to the packet's field sizes.
        /// </summary>
        public void SendGetZwjSnEx(DevType.type devType, int nDevID, int nUnitID, 
            int nChlID, uint nTestID, object objParent)
        {
            if (DevType.IsPlus(devType))
            {
                return;
            }
            CmdGetZwjSnEx cmdGZwjSn = new CmdGetZwjSnEx(this);
            cmdGZwjSn.Cmd.DevType = (byte)devType;
            cmdGZwjSn.Cmd.DevID = (ushort)nDevID;
            cmdGZwjSn.Cmd.UnitID = (byte)nUnitID;
            cmdGZwjSn.Cmd.ChlID = (byte)nChlID;
            cmdGZwjSn.Cmd.TestID = nTestID;
            cmdGZwjSn.Parent = objParent;
            SaveCmd(devType, nDevID, cmdGZwjSn);
            LogDebug(string.Format("发送获取中位机序列号命令，{0}-{1}-{2}-{3}-{4}",
                devType, nDevID, nUnitID, nChlID, nTestID));
        }

        /// <summary>
        /// Handles a serial-number response. The SN, GUID, time and compatibility fields are copied
        /// into an NdaZwjSn. For device-level data (TestID 0), the GUID is stored on the Device as
        /// a hex string.
        /// </summary>
        private void OnRespGetZwjSnEx(List<byte> data)
        {
            BTSCS.PacketGetZwjSnExResp resp = new BTSCS.PacketGetZwjSnExResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机序列号回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送获取中位机序列号回应，{0}-{1}-{2}-{3}-{4}，result:{5}",
                (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChlID, resp.TestID,
                resp.Result));
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID, 
                CmdToSvr.CmdType.CT_GetZwjSn, 0);

            NdaDefine.NdaZwjSn ndaZwjSn = new NdaDefine.NdaZwjSn();
            ndaZwjSn.btGuid = resp.ZwjSn.Guid;
            ndaZwjSn.stGuidTime = resp.ZwjSn.GuidTime;
            ndaZwjSn.btSN = resp.ZwjSn.SN;
            ndaZwjSn.stProductionTime = resp.ZwjSn.ProductionTime;
            ndaZwjSn.dwCnp = resp.ZwjSn.Cnp;
            ndaZwjSn.stCpnTime = resp.ZwjSn.CnpTime;
            ndaZwjSn.btCpnLanguate = resp.ZwjSn.CnpLanguate;
            ndaZwjSn.btCompatibility = resp.ZwjSn.Compatibility;

            if (resp.TestID == 0)        //通道ID为0，此包为设备信息，保存到Device类中
            {
                Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID);
                if (dev != null)
                {
                    dev.ZwjGuid = StrChg.BufToStr16(ndaZwjSn.btGuid, false);
                }
            }

            // When no serial-number command matched, the event is still sent, with a null caller.
            if (cmdToSvr is CmdGetZwjSnEx)
            {
                CmdGetZwjSnEx cmdGetZwjSn = (CmdGetZwjSnEx)cmdToSvr;
                SendMsgToParent(cmdToSvr, resp, NetEvent.type.GetZwjSnEx, ndaZwjSn,
                    cmdGetZwjSn.Parent, resp.TestID);
            }
            else                                        //说明是自动获取取
            {
                SendMsgToParent(cmdToSvr, resp, NetEvent.type.GetZwjSnEx, ndaZwjSn,
                    null, resp.TestID);
            }
        }
        #endregion

        #region 获取下位机SN及回应包
        /// <summary>
        /// Queues a serial-number request the same way as SendGetZwjSnEx, with the same early
        /// return for Plus device types and the same narrowing of IDs.
        /// </summary>
        public void SendGetXwjSn(DevType.type devType, int nDevID, int nUnitID,
            int nChlID, uint nTestID, object objParent)
        {
            if (DevType.IsPlus(devType))
            {
                return;
            }
            CmdGetXwjSn cmdGXwjSn = new CmdGetXwjSn(this);
            cmdGXwjSn.Cmd.DevType = (byte)devType;
            cmdGXwjSn.Cmd.DevID = (ushort)nDevID;
            cmdGXwjSn.Cmd.UnitID = (byte)nUnitID;
            cmdGXwjSn.Cmd.ChlID = (byte)nChlID;
            cmdGXwjSn.Cmd.TestID = nTestID;
            cmdGXwjSn.Parent = objParent;
            SaveCmd(devType, nDevID, cmdGXwjSn);
            LogDebug(string.Format("发送获取下位机序列号命令，{0}-{1}-{2}-{3}-{4}",
                devType, nDevID, nUnitID, nChlID, nTestID));
        }
        #endregion
    }
}
