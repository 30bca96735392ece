/*
 * Builds calibration packets for Zwj and Xwj units, wraps each in a device command, queues it and
 * keeps the queues moving. Public entry points fill one packet's fields and pass it to
 * SendCaliZwjPacket or SendCaliXwjPacket. Those raise the shared _cailSessionID once per packet,
 * encode it, copy the session, device and packet type onto the caller's CaliCmdReplyMsg, and hand
 * the bytes to SendCaliZwjMsg or SendCaliXwjMsg. Those two wrap the bytes in the Plus or the older
 * protobuf message and store the command with SaveCmd. _dicSendCaliCmdList holds a list of
 * commands per device key and sub-key; GetLastCmd reads the head of a list, and ResendCaliCmd
 * resends a timed-out head, or drops it and sends the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using NetworkBase;
using BTSCS;
using SELNEVEX;
using Common.NewCali;
using Google.ProtocolBuffers;

namespace Network
{
    public partial class Client
    {
        /// <summary>
        /// Walks every device and every sub-key list and looks only at the head of each list. A
        /// head that has timed out is resent if AllowResend permits. Otherwise it is logged and its
        /// list is marked, as is any list whose head is null. The marked lists are changed only
        /// after both loops finish. For example, with [A, B] where A timed out and may not be
        /// resent, A is removed and B.SendCmd() runs. If bClear is set, the whole dictionary is
        /// emptied in finally, even after an exception.
        /// </summary>
        protected void ResendCaliCmd(bool bClear)
        {
            try
            {
                List<List<CmdToSvr>> listDelCmd = null;
                foreach (KeyValuePair<uint, Dictionary<int, List<CmdToSvr>>> kv in _dicSendCaliCmdList)
                {
                    Dictionary<int, List<CmdToSvr>> dicCaliCmdList = kv.Value;
                    if (dicCaliCmdList.Count <= 0)
                    {
                        continue;
                    }

                    foreach (KeyValuePair<int, List<CmdToSvr>> kv1 in dicCaliCmdList)
                    {
                        List<CmdToSvr> caliCmdList = kv1.Value;
                        if (caliCmdList.Count <= 0)
                        {
                            continue;
                        }

                        // Despite the name, lastCmd is the list's first entry. Only that entry is
                        // checked, so later commands wait until it is answered, resent or dropped.
                        CmdToSvr lastCmd = caliCmdList[0];

                        if (null == lastCmd)
                        {
                            LogNC.LogErr(string.Format("{0}-{1}校准指令首条命令为null", kv.Key, kv1.Key));
                            if (null == listDelCmd)
                            {
                                listDelCmd = new List<List<CmdToSvr>>();
                            }
                            listDelCmd.Add(caliCmdList);
                            continue;
                        }
                        // The values 600 and 1 are passed to the command's own timeout and
                        // resend-count rules unchanged; this method applies no limits of its own.
                        if (lastCmd.IsTimeOut(600))
                        {
                            if (lastCmd.AllowResend(1))
                            {
                                lastCmd.ResendCmd();
                                LogNC.LogErr(lastCmd.AllowResendLog((uint)kv1.Key));
                            }
                            else
                            {
                                LogNC.LogErr(lastCmd.TimeOutLog((uint)kv1.Key));
                                if (null == listDelCmd)
                                {
                                    listDelCmd = new List<List<CmdToSvr>>();
                                }
                                listDelCmd.Add(caliCmdList);
                            }
                        }
                    }
                }
                // Removal is deferred until here, so the head of each marked list is removed only
                // after the enumeration ends. An exception in the loops above skips this step, and
                // marked lists keep their head.
                if (null != listDelCmd)
                {
                    for (int i = 0; i < listDelCmd.Count; i++)
                    {
                        if (listDelCmd[i].Count > 0)
                        {
                            // For a null head this removes the null entry itself; for a timed-out
                            // head it drops the command that used up its resends.
                            listDelCmd[i].RemoveAt(0);
                        }

                        if (listDelCmd[i].Count > 0)
                        {
                            //发下一个
                            listDelCmd[i][0].SendCmd();
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                LogErr(string.Format("重发数据异常:{0}", exp.ToString()));
            }
            finally
            {
                try
                {
                    if (bClear)
                    {
                        _dicSendCaliCmdList.Clear();
                    }
                }
                catch (Exception exp)
                {
                    LogErr(string.Format("清除命令异常:{0}", exp.ToString()));
                }
            }

        }

        /// <summary>
        /// Returns the head of the list stored under the device key and sub-key, or null when the
        /// device, the sub-key or any entry is missing. The device key is
        /// ValueValidate.MakeDevUid(devType as byte, sDevID). The default sub-key CykKey is the one
        /// the Zwj lookups below use; Xwj lookups pass their 1-based box ID.
        /// </summary>
        protected CmdToSvr GetLastCmd(DevType.type devType, ushort sDevID, int nXwjId = (int)CaliEnum.SendCaliCmdKey.CykKey)
        {
            try
            {
                CmdToSvr pCmd = null;
                uint devKey = ValueValidate.MakeDevUid((byte)devType, sDevID);
                if (!_dicSendCaliCmdList.ContainsKey(devKey))
                {
                    return pCmd;
                }

                Dictionary<int, List<CmdToSvr>> dicCaliCmd = _dicSendCaliCmdList[devKey];
                if (!dicCaliCmd.ContainsKey(nXwjId))
                {
                    return pCmd;
                }

                List<CmdToSvr> caliCmdList = dicCaliCmd[nXwjId];
                if (caliCmdList.Count <= 0)
                {
                    return pCmd;
                }

                return caliCmdList[0];
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
                return null;
            }
        }
       private CaliCmdReplyMsg GetZwjCaliCmdReplyMsg(DevType.type devType, ushort sDevID)
        {
            try
            {
                // The `as` cast yields null when the head is a different command type, such as an
                // Xwj command, so the caller gets null rather than another command's reply.
                CmdSendCaliZwjMsg lastCmd = GetLastCmd(devType, sDevID) as CmdSendCaliZwjMsg;
                if (null == lastCmd)
                {
                    return null;
                }

                return lastCmd.CaliCmdReply;
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
                return null;
            }
        }
       /// <summary>
       /// Same as the Zwj lookup, but it reads the list stored under nXwjID and expects a
       /// CmdSendCaliXwjMsg at its head.
       /// </summary>
       private CaliCmdReplyMsg GetXwjCaliCmdReplyMsg(DevType.type devType, ushort sDevID,int nXwjID)
        {
            try
            {
                CmdSendCaliXwjMsg lastCmd = GetLastCmd(devType, sDevID, nXwjID) as CmdSendCaliXwjMsg;
                if (null == lastCmd)
                {
                    return null;
                }

                return lastCmd.CaliCmdReply;
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
                return null;
            }
        }
        /// <summary>
        /// Wraps already-encoded bytes in a Zwj command. Plus devices carry the bytes in
        /// TPacketCali.Buf, with the device type and ID set on CmdPlus. Other devices carry them in
        /// ProtocCali.CaliValue, with the device type and ID inside the proto. Protobuf messages
        /// are immutable, so the proto is turned into a builder, changed, rebuilt and assigned
        /// back. The packet types logged afterwards must already be set on caliCmdReply.
        /// </summary>
        private void SendCaliZwjMsg(DevType.type devType, ushort sDevID, CaliCmdReplyMsg caliCmdReply,List<byte> listBuf)
        {
            try
            {
                CmdSendCaliZwjMsg zwjMsg = new CmdSendCaliZwjMsg(this, devType);
                zwjMsg.CaliCmdReply = caliCmdReply;
                if (DevType.IsPlus(devType))
                {
                    TPacketCali.Builder sndPacket = ((TPacketCali)zwjMsg.CmdPlus.Proto).ToBuilder();
                    // ByteString.CopyFrom copies the array, so later changes to listBuf do not
                    // affect the stored message.
                    sndPacket.Buf = Google.ProtocolBuffers.ByteString.CopyFrom(listBuf.ToArray());
                    zwjMsg.CmdPlus.Proto = sndPacket.Build();
                    zwjMsg.CmdPlus.DevType = (byte)devType;
                    zwjMsg.CmdPlus.DevID = sDevID;
                }
                else
                {
                    ProtocCali.Builder sndPacket = ((ProtocCali)zwjMsg.Cmd.Proto).ToBuilder();
                    sndPacket.CaliValue = Google.ProtocolBuffers.ByteString.CopyFrom(listBuf.ToArray());
                    sndPacket.DevType = (int)devType;
                    sndPacket.DevID = (int)sDevID;
                    zwjMsg.Cmd.Proto = sndPacket.Build();
                }
                // The command is stored under the device with no explicit sub-key, unlike the Xwj
                // path, which passes nXwjID.
                SaveCmd(devType, sDevID, zwjMsg);
                LogCaliPacket.LogHit(GetstrPacket(listBuf, (int)caliCmdReply.ZwjPacketType, (int)caliCmdReply.XwjPacketType));
            }
            catch (Exception exp)
            {
                LogNC.LogErr("SendCaliZwjMsg Exception" + exp.ToString());
            }
        }
        /// <summary>
        /// A null packet returns before the session counter moves, so no session ID is used.
        /// Otherwise the counter is raised first, and the same value goes into the packet and into
        /// caliCmdReply. The reply therefore carries the session of exactly this packet.
        /// </summary>
        private void SendCaliZwjPacket(DevType.type devType, ushort sDevID, CaliZWJPacket zwjPack, CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                if (null == zwjPack)
                {
                    return;
                }
                _cailSessionID++;//每发一个包，需要更新一次会话ID
                List<byte> listBuf = new List<byte>();
                zwjPack.SessionID = _cailSessionID;
                zwjPack.Encode(listBuf);
                caliCmdReply.DevType = devType;
                caliCmdReply.DevID = sDevID;
                caliCmdReply.SessionID = _cailSessionID;
                SendCaliZwjMsg(devType, sDevID, caliCmdReply, listBuf);

            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }

        }

        /// <summary>
        /// Records the packet type on the reply before building the packet, so the type is logged
        /// and kept even though the factory only receives the enum. If the factory returns null for
        /// this type, the overload above sends nothing.
        /// </summary>
        private void SendCaliZwjPacket(DevType.type devType,
                                       ushort sDevID,
                                       CaliEnum.CaliZwjPacketTypes zwjType, 
                                       CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                caliCmdReply.ZwjPacketType = zwjType;
                CaliZWJPacket zwjPack = CaliCmdPacketFactory.CreatePacketInfo(zwjType);
                SendCaliZwjPacket(devType, sDevID, zwjPack,caliCmdReply);
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Sends a Zwj WorkQuery packet with no fields beyond what the factory sets.
        /// </summary>
        public void CailZwjCheckWork(DevType.type devType,
                                       ushort sDevID,
                                       CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliZwjPacket(devType, sDevID, CaliEnum.CaliZwjPacketTypes.WorkQuery, caliCmdReply);
        }

        /// <summary>
        /// Sends a Zwj QueryOccupy packet with no extra fields.
        /// </summary>
        public void CailZwjQueryOccupy(DevType.type devType,
                                       ushort sDevID,
                                       CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliZwjPacket(devType, sDevID, CaliEnum.CaliZwjPacketTypes.QueryOccupy, caliCmdReply);
        }
       
        /// <summary>
        /// Builds an Occupy packet, fills in the occupy flag and the sub-device channel map, and
        /// sends it. If the factory does not return a CaliPacketZWJOccupy, nothing is sent, though
        /// ZwjPacketType on the reply has already been set to Occupy.
        /// </summary>
        public void CailZwjOccupy(DevType.type devType,
                                       ushort sDevID,
                                       byte byOccupy,
                                       Dictionary<int, byte> subDevChlID,
                                       CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                caliCmdReply.ZwjPacketType = CaliEnum.CaliZwjPacketTypes.Occupy;
                CaliPacketZWJOccupy packInfo =
                    CaliCmdPacketFactory.CreatePacketInfo(CaliEnum.CaliZwjPacketTypes.Occupy) as CaliPacketZWJOccupy;
                if (null != packInfo)
                {
                   
                    packInfo.Occupy = byOccupy;
                    // The dictionary is assigned by reference, so the caller's map is what gets
                    // encoded when the packet is sent.
                    packInfo.SubDevChlID = subDevChlID;
                    SendCaliZwjPacket(devType, sDevID,packInfo,caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr("CailZWJOccupy Exception" + exp.ToString());
            }
        }

        #region 校准循环柜命令
        /// <summary>
        /// Xwj counterpart of SendCaliZwjMsg. The Plus and non-Plus wrapping is identical, but the
        /// command is created with the device ID and nXwjID. It is stored with SaveCmd under
        /// nXwjID, which is the sub-key GetLastCmd and GetXwjCaliCmdReplyMsg later read.
        /// </summary>
        private void SendCaliXwjMsg(DevType.type devType, 
                        ushort sDevID, 
                        int nXwjID, 
                        CaliCmdReplyMsg caliCmdReply, 
                        List<byte> listBuf)
        {
            try
            {
                CmdSendCaliXwjMsg cmdSend = new CmdSendCaliXwjMsg(this, devType, sDevID, nXwjID);
                cmdSend.CaliCmdReply = caliCmdReply;
                if (DevType.IsPlus(devType))
                {
                    TPacketCali.Builder sndPacket = ((TPacketCali)cmdSend.CmdPlus.Proto).ToBuilder();
                    sndPacket.Buf = ByteString.CopyFrom(listBuf.ToArray());
                    cmdSend.CmdPlus.Proto = sndPacket.Build();
                    cmdSend.CmdPlus.DevType = (byte)devType;
                    cmdSend.CmdPlus.DevID = sDevID;
                }
                else
                {
                    ProtocCali.Builder sndPacket = ((ProtocCali)cmdSend.Cmd.Proto).ToBuilder();
                    sndPacket.CaliValue = ByteString.CopyFrom(listBuf.ToArray());
                    sndPacket.DevType = (int)devType;
                    sndPacket.DevID = (int)sDevID;
                    cmdSend.Cmd.Proto = sndPacket.Build();
                }
                SaveCmd(devType, sDevID, nXwjID, cmdSend);
                LogCaliPacket.LogHit(GetstrPacket(listBuf, (int)caliCmdReply.ZwjPacketType, (int)caliCmdReply.XwjPacketType));
            }
            catch (Exception exp)
            {
                LogNC.LogErr("SendCaliXwjMsg Exception" + exp.ToString());
            }
        }
        
        /// <summary>
        /// Used by entry points that need no packet fields. It sets the reply's Xwj type and asks
        /// the factory for a box-level packet. The 1-based box ID becomes 0-based and the channel
        /// is 0; box 3 becomes index 2.
        /// </summary>
        private void SendCaliXwjPacket(DevType.type devType, ushort sDevID, int nXwjID, CaliEnum.CaliXwjPacketTypes xwjType, CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                caliCmdReply.XwjPacketType = xwjType;
                CaliXWJPacket xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(xwjType, nXwjID - 1, 0);
                SendCaliXwjPacket(devType, sDevID, nXwjID, xwjPack, caliCmdReply);
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Same as the box-level overload, but for a channel-level packet: both IDs are made
        /// 0-based. For example, box 2 and channel 5 become indices 1 and 4.
        /// </summary>
        private void SendCaliXwjPacket(DevType.type devType, ushort sDevID, int nXwjID, int chlID, CaliEnum.CaliXwjPacketTypes xwjType, CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                caliCmdReply.XwjPacketType = xwjType;
                CaliXWJPacket xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(xwjType, nXwjID - 1, chlID - 1);
                SendCaliXwjPacket(devType, sDevID, nXwjID, xwjPack, caliCmdReply);
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }
       
        /// <summary>
        /// Every Xwj packet goes out inside a Zwj XwjComm packet. The session counter is raised, a
        /// fresh XwjComm wrapper is built, the Xwj packet is attached and the whole is encoded. The
        /// reply then gets the session, device, 1-based Xwj ID and the wrapper type, so the reply
        /// always shows XwjComm as its Zwj type.
        /// </summary>
        private void SendCaliXwjPacket(DevType.type devType, ushort sDevID, int nXwjID, CaliXWJPacket xwjPack, CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                _cailSessionID++;//每发一个包，需要更新一次会话ID
                List<byte> listBuf = new List<byte>();
                CaliZWJPacket zwjPack = CaliCmdPacketFactory.CreatePacketInfo(CaliEnum.CaliZwjPacketTypes.XwjComm);
                zwjPack.SessionID = _cailSessionID;
                zwjPack.SetXWJMsg(xwjPack);
                zwjPack.Encode(listBuf);

                // Entry points that build the packet themselves, such as SendCaliSetCartonNo,
                // never set XwjPacketType. In that case it is still Unkown and is taken here from
                // the packet's own command ID. A type already set by the caller is kept.
                if ((null != xwjPack) && CaliEnum.CaliXwjPacketTypes.Unkown == caliCmdReply.XwjPacketType)
                {
                    caliCmdReply.XwjPacketType = (CaliEnum.CaliXwjPacketTypes)xwjPack.XwjCmdID;
                }
                caliCmdReply.SessionID = _cailSessionID;
                caliCmdReply.DevType = devType;
                caliCmdReply.DevID = sDevID;
                caliCmdReply.XwjID = nXwjID;
                caliCmdReply.ZwjPacketType = CaliEnum.CaliZwjPacketTypes.XwjComm;
                
                SendCaliXwjMsg(devType, sDevID, nXwjID, caliCmdReply, listBuf);

            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Sends an Xwj Connect packet for the 1-based box.
        /// </summary>
        public void SendCaliXwjConnect(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, CaliEnum.CaliXwjPacketTypes.Connect, caliCmdReply);
        }
        
        /// <summary>
        /// Sets the carton number on the box. Both the box and the carton are given 1-based and
        /// sent 0-based, so carton 1 is sent as index 0 in a byte field.
        /// </summary>
        public void SendCaliSetCartonNo(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        int byCartonID,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliSetCartonNo xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.CartonNoSet, boxID - 1, 0) as CaliSetCartonNo;
                if (null != xwjPack)
                {
                    xwjPack.byCartonIndex = (byte)(byCartonID-1);
                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Requests the Xwj FirmwareInfo packet for the box.
        /// </summary>
        public void SendCaliXwjGetBaseInfo(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, CaliEnum.CaliXwjPacketTypes.FirmwareInfo, caliCmdReply);
        }

        /// <summary>
        /// Requests voltage base info for one range. Unlike the current requests below, the range
        /// index is put only into the packet and not onto the reply.
        /// </summary>
        public void SendCaliXwjGetVoltBaseInfo(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        byte iRangeIndex,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJGetVoltBaseInfo xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.VoltBaseInfo, boxID - 1, 0) as CaliXWJGetVoltBaseInfo;
                if (null != xwjPack)
                {
                    xwjPack.rangeIndex = iRangeIndex;
                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// The limits are turned into display units for volts and truncated toward zero by the int
        /// cast. For example, 4.25 display units are sent as 4, and -0.9 as 0. setOrNot and the
        /// range index are passed through unchanged.
        /// </summary>
        public void SendCaliXwjSetVoltMaxMinLimit(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        double maxVal,
                        double minVal,
                        byte setOrNot,
                        byte iRangeIndex,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJSetVoltMaxMinLimit xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.VoltMaxLimitSet, boxID - 1, 0) as CaliXWJSetVoltMaxMinLimit;
                if (null != xwjPack)
                {
                    xwjPack.maxLimit = (int)Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.sz_unit_volt);
                    xwjPack.minLimit = (int)Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.sz_unit_volt);
                    xwjPack.setOrNot = setOrNot;
                    xwjPack.rangeIndex = iRangeIndex;

                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// The range index goes into the packet and is also recorded on the reply as RangeIndex, so
        /// the reply handler can tell which range the answer belongs to.
        /// </summary>
        public void SendCaliXwjGetChgCurrBaseInfo(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        byte iRangeIndex,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJGetChgCurrBaseInfo xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.ChgCurrBaseInfo, boxID - 1, 0) as CaliXWJGetChgCurrBaseInfo;
                if (null != xwjPack)
                {
                    xwjPack.rangeIndex = iRangeIndex;
                    caliCmdReply.RangeIndex = iRangeIndex;
                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Same as the charge-current request, but for discharge current; the range index is
        /// likewise recorded on the reply.
        /// </summary>
        public void SendCaliXwjGetDisChgCurrBaseInfo(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        byte iRangeIndex,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJGetDisChgCurrBaseInfo xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.DisChgCurrBaseInfo, boxID - 1, 0) as CaliXWJGetDisChgCurrBaseInfo;
                if (null != xwjPack)
                {
                    xwjPack.rangeIndex = iRangeIndex;
                    caliCmdReply.RangeIndex = iRangeIndex;
                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Current limits depend on the box type. A box whose SpecialFun reports either
        /// high-precision 24 flag, or whose type is XXWJ24, gets GetZwjCurrRange of the display
        /// value. Any other box gets the display value truncated by an int cast.
        /// </summary>
        public void SendCaliXwjSetChgCurrMaxMinLimit(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        double maxVal,
                        double minVal,
                        byte setOrNot,
                        byte iRangeIndex,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJSetChgCurrMaxMinLimit xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.ChgCurrMaxLimitSet, boxID - 1, 0) as CaliXWJSetChgCurrMaxMinLimit;
                if (null != xwjPack)
                {
                    // The box is looked up by the same 1-based boxID that is passed on to
                    // SendCaliXwjPacket.
                    CaliXwjBox box = LookForCaliXwjBox(devType, sDevID, boxID);

                    // SpecialFun may be null. The null check comes first, so a box without it is
                    // judged only by its XwjType.
                    if ((null != box.SpecialFun 
                            && (box.SpecialFun.IsHighPrecVer24 || box.SpecialFun.IsCompatibilityHighPrecVer24))
                        || box.XwjType == CaliEnum.XwjTypes.XXWJ24)
                    {
                        xwjPack.maxLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.sz_unitOfCurrent));
                        xwjPack.minLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.sz_unitOfCurrent));
                    }
                    else
                    {
                        xwjPack.maxLimit = (int)Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.sz_unitOfCurrent);
                        xwjPack.minLimit = (int)Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.sz_unitOfCurrent);
                    }

                    xwjPack.setOrNot = setOrNot;
                    xwjPack.rangeIndex = iRangeIndex;

                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Discharge-current version of the limit setter. The box lookup and the choice between
        /// GetZwjCurrRange and plain truncation are the same as for charge current.
        /// </summary>
        public void SendCaliXwjSetDisChgCurrMaxMinLimit(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        double maxVal,
                        double minVal,
                        byte setOrNot,
                        byte iRangeIndex,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJSetDisChgCurrMaxMinLimit xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.DisChgCurrMaxLimitSet, boxID - 1, 0) as CaliXWJSetDisChgCurrMaxMinLimit;
                if (null != xwjPack)
                {
                    // This uses the same 1-based lookup and the same precision split as the
                    // charge-current setter.
                    CaliXwjBox box = LookForCaliXwjBox(devType, sDevID, boxID);

                    if ((null != box.SpecialFun
                            && (box.SpecialFun.IsHighPrecVer24 || box.SpecialFun.IsCompatibilityHighPrecVer24))
                        || box.XwjType == CaliEnum.XwjTypes.XXWJ24)
                    {
                        xwjPack.maxLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.sz_unitOfCurrent));
                        xwjPack.minLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.sz_unitOfCurrent));
                    }
                    else
                    {
                        xwjPack.maxLimit = (int)Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.sz_unitOfCurrent);
                        xwjPack.minLimit = (int)Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.sz_unitOfCurrent);
                    }

                    xwjPack.setOrNot = setOrNot;
                    xwjPack.rangeIndex = iRangeIndex;

                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Requests the calibration segment of one channel. The StepADTypes value is written into
        /// the packet as a byte and kept on the reply as StepADType, so the answer can be read with
        /// the same type.
        /// </summary>
        public void SendCaliXwjGetCaliSegment(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        int chlID,
                        CaliEnum.StepADTypes type,
                        byte iRangeIndex,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJGetCaliSegment xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.GetCaliSegment, boxID - 1, chlID - 1) as CaliXWJGetCaliSegment;
                if (null != xwjPack)
                {
                    xwjPack.rangeIndex = iRangeIndex;
                    xwjPack.CaliType = (byte)type;
                    caliCmdReply.StepADType = type;
                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Writes one two-point K/B calibration of a channel. IsAD chooses between the AD and the
        /// DA coefficient set and its matching high and low points. The integer and the float forms
        /// of K and B are always both copied, and isFloatKB is set on the packet alongside them.
        /// isCurrentInfo decides whether iRangeIndex goes into the current range or the voltage
        /// range, and the other range is sent as 0.
        /// </summary>
        public void SendCaliXwjSetCaliData(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        int chlID,
                        CaliXwjKB xwjKB,
                        bool IsAD,
                        byte segIndex,
                        byte type,
                        bool isCurrentInfo,
                        byte iRangeIndex,
                        CaliCmdReplyMsg caliCmdReply,
                        bool isFloatKB)
        {
            try
            {
                CaliXWJSetCaliData xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.SetCaliData, boxID-1, chlID-1) as CaliXWJSetCaliData;
                if (null != xwjPack)
                {
                    xwjPack.IsfloatKB = isFloatKB;
                    if (IsAD)
                    {
                        // The integer K is cast to uint and B to int. A K that does not fit in
                        // uint is converted by the language's unchecked cast, not rejected.
                        xwjPack.KValue = (uint)(xwjKB.IntAfterKB.AD_K);
                        xwjPack.BValue = (int)(xwjKB.IntAfterKB.AD_B);
                        xwjPack.fKValue = xwjKB.FloatAfterKB.AD_K;
                        xwjPack.fBValue = xwjKB.FloatAfterKB.AD_B;
                        xwjPack.HighPoint = (uint)(xwjKB.AdHighPoint);
                        xwjPack.LowPoint = (uint)(xwjKB.AdLowPoint);

                    }
                    else
                    {
                        xwjPack.KValue = (uint)(xwjKB.IntAfterKB.DA_K);
                        xwjPack.BValue = (int)(xwjKB.IntAfterKB.DA_B);
                        xwjPack.fKValue = xwjKB.FloatAfterKB.DA_K;
                        xwjPack.fBValue = xwjKB.FloatAfterKB.DA_B;
                        xwjPack.HighPoint = (uint)(xwjKB.DaHighPoint);
                        xwjPack.LowPoint = (uint)(xwjKB.DaLowPoint);
                    }

                    xwjPack.CaliPlace1 = segIndex;
                    // The point count is fixed at 2, matching the one high point and one low point
                    // copied above.
                    xwjPack.CaliPoints = 2;
                    xwjPack.CaliType = type;

                    // For example, with isCurrentInfo true and range 2, CurRangeType is 2 and
                    // VolRangeType is 0. With it false, the two are swapped.
                    if (isCurrentInfo)
                    {
                        xwjPack.CurRangeType = iRangeIndex;
                        xwjPack.VolRangeType = 0;
                    }
                    else
                    {
                        xwjPack.CurRangeType = 0;
                        xwjPack.VolRangeType = iRangeIndex;
                    }
                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Writes the calibration time, the two software versions and the operator name to the box.
        /// CaliTime is assigned by reference, so the caller's array is what gets encoded.
        /// </summary>
        public void SendCaliXwjSetCaliBaseInfo(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        byte[] CaliTime,
                        uint CaliSoftVer, 
                        uint nToolSoftVer,
                        string strCaliPersion,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJSetCaliBaseInfo xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.SetCaliBaseInfo, boxID - 1, 0) as CaliXWJSetCaliBaseInfo;
                if (null != xwjPack)
                {
                    xwjPack.CaliDateTime = CaliTime;
                    xwjPack.CaliSoftVer = CaliSoftVer;
                    xwjPack.CaliToolSoftVer = nToolSoftVer;
                    // The name field is always 8 bytes. A new array is zero-filled, so a shorter
                    // name is padded with zeros, and a longer one is cut after its 8th byte. The
                    // name is encoded with Encoding.Default, the system code page, and the cut
                    // counts bytes rather than characters. For example, a 3-byte name leaves bytes
                    // 3 to 7 at zero, and a 12-byte name keeps only its first 8 bytes.
                    xwjPack.CaliPersion = new byte[8];
                    byte[] caliPersionASII = System.Text.Encoding.Default.GetBytes(strCaliPersion);
                    int iLen=8;
                    if (caliPersionASII.Length < 8)
                    {
                        iLen = caliPersionASII.Length;
                    }

                    Array.Copy(caliPersionASII, xwjPack.CaliPersion, iLen);

                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);

                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Reads the calibration base info back from the box; no packet fields beyond the box index
        /// are set.
        /// </summary>
        public void SendCaliXwjGetCaliBaseInfo(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, CaliEnum.CaliXwjPacketTypes.GetCaliBaseInfo, caliCmdReply);
        }


        /// <summary>
        /// Starts a step on one channel with the given current range and set value.
        /// SelectRangeByUser is fixed at 1, so the range given here is sent as a user choice rather
        /// than left to the unit.
        /// </summary>
        public void SendCaliXwjSetStepCV(DevType.type devType,
                        ushort sDevID,
                        int boxID,
                        int chlID,
                        byte nRangeIndex,
                        uint nSetValue,
                        CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJSetStepCV xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.SetStepCV, boxID - 1, chlID-1) as CaliXWJSetStepCV;
                if (null != xwjPack)
                {
                    xwjPack.CurRangeType = nRangeIndex;
                    xwjPack.SetValue = nSetValue;
                    xwjPack.SelectRangeByUser = 1;

                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);

                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Discharge counterpart of SendCaliXwjSetStepCV, with the same field mapping: the range
        /// goes into CurRangeType, and SelectRangeByUser is fixed at 1.
        /// </summary>
        public void SendCaliXwjSetStepDV(DevType.type devType,
                       ushort sDevID,
                       int boxID,
                       int chlID,
                       byte nRangeIndex,
                       uint nSetValue,
                       CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJSetStepDV xwjPack = CaliCmdPacketFactory.CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes.SetStepDV, boxID - 1, chlID-1) as CaliXWJSetStepDV;
                if (null != xwjPack)
                {
                    xwjPack.CurRangeType = nRangeIndex;
                    xwjPack.SetValue = nSetValue;
                    xwjPack.SelectRangeByUser = 1;

                    SendCaliXwjPacket(devType, sDevID, boxID, xwjPack, caliCmdReply);

                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
        }
        #endregion
    }
}
