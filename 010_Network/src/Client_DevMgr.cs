/*
 * Handles the device-management replies for the client: sub-unit serial numbers and versions, the
 * device IP, serial number and version, device id changes, offline device removal and restarts.
 * Get requests that carry a caller (objParent) are stored with SaveCmd. The matching OnResp
 * handler gets the stored command back through SendNextCmd by device and command type and passes
 * its Parent on with the event, so the result reaches whoever asked. Other requests go out at once
 * through SendCmd. Their handlers decode the reply, update the shared Device found by LookForDev,
 * and raise a NetEvent through SendMsgToParent. A negative Decode result always means a failed
 * unpack: it is logged and the handler returns.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Nda;
using BTSCS;
using Common.Version;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
#region 下位机序列号
        /// <summary>
        /// Copies each returned entry into an NdaXwjSn list for the event. When TestID is 0 it also
        /// records language, GUID and function flags on the device.
        /// </summary>
        private void OnRespGetXwjSn(List<byte> data)
        {
            // 解包
            PacketGetXwjSnResp resp = new PacketGetXwjSnResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取下位机序列号回应解包失败"));
                return;
            }

            LogDebug(string.Format("发送获取下位机序列号回应，{0}-{1}-{2}-{3}-{4}，result:{5}"
                , (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChlID, resp.TestID, resp.Result));

            // 获取发送命令
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetXwjSn);

            // 转格式
            List<NdaDefine.NdaXwjSn> listXwjSn = new List<NdaDefine.NdaXwjSn>();
            NdaDefine.NdaXwjSn xwjsn = new NdaDefine.NdaXwjSn();
            for (int i = 0; i < resp.ListXwjSn.Count; i++)
            {
                // The id sent up is raised by one, so an XwjID of 0 is reported as 1.
                xwjsn.btXwjID = (byte)(resp.ListXwjSn[i].XwjID + 1); // 主动屏蔽上层数据
                xwjsn.btGuid = resp.ListXwjSn[i].Guid;
                xwjsn.stGuidTime = resp.ListXwjSn[i].GuidTime;
                xwjsn.btSN = resp.ListXwjSn[i].SN;
                xwjsn.stProductionTime = resp.ListXwjSn[i].ProductionTime;
                xwjsn.stEffectiveUseOf = resp.ListXwjSn[i].EffectiveUserOf;
                xwjsn.dwXwjFuncTion = resp.ListXwjSn[i].XwjFuncTion;
                xwjsn.dwKbChangeCount = resp.ListXwjSn[i].KbChangeCount;
                xwjsn.stFirstCaliTime = resp.ListXwjSn[i].FirstCaliTime;
                xwjsn.stLatestCaliTime = resp.ListXwjSn[i].LatestCaliTime;
                xwjsn.dwLatestCaliSoftWareVer = resp.ListXwjSn[i].LatestCaliSoftWareVer;
                xwjsn.dwLatestCaliToolingVer = resp.ListXwjSn[i].LatestCaliToolingVer;
                xwjsn.btLatestCaliWorker = resp.ListXwjSn[i].LatestCaliWorker;
                xwjsn.dwCpn = resp.ListXwjSn[i].Cnp;
                xwjsn.stCpnTime = resp.ListXwjSn[i].CnpTime;
                listXwjSn.Add(xwjsn);
            }

            // 添加设备的下位机信息
            if (resp.TestID == 0)
            {
                // The language table is indexed by the raw XwjID, while AddXwjInfo gets XwjID + 1.
                // This matches the shifted ids in the event list.
                Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID);
                if (dev != null)
                {
                    foreach (PacketGetXwjSnResp.XwjSn sn in resp.ListXwjSn)
                    {
                        // The top bit of XwjFuncTion selects the language. When it is clear the
                        // language is ZH_CN, and when it is set it is EN: 0x00000001 gives ZH_CN
                        // and 0x80000001 gives EN.
                        if ((sn.XwjFuncTion & 0x80000000) == 0)
                        {
                            dev.XwjLanguage[sn.XwjID] = SysConfigParam.Language_Tpye.ZH_CN;
                        }
                        else
                        {
                            dev.XwjLanguage[sn.XwjID] = SysConfigParam.Language_Tpye.EN;
                        }
                        Device.XwjInfo xwj = dev.AddXwjInfo(sn.XwjID + 1);
                        xwj.Guid = StrChg.BufToStr16(sn.Guid, false);
                        xwj.GuidTime = SystemTime.ToString(sn.GuidTime);
                        xwj.XwjFunction = sn.XwjFuncTion;
                    }
                }
            }

            // A CmdGetXwjSn whose Parent is a Client raises no event. Any other stored command, or
            // none, raises the event with a null parent.
            if (cmd is CmdGetXwjSn)
            {
                CmdGetXwjSn getcmd = (CmdGetXwjSn)cmd;
                if (!(getcmd.Parent is Client))  // 如果命令为客户端发送，则不需要上传消息给isystem
                {
                    SendMsgToParent(cmd, resp, NetEvent.type.GetXwjSn, listXwjSn
                       , getcmd.Parent, null, null, null);
                }
            }
            else
            {
                SendMsgToParent(cmd, resp, NetEvent.type.GetXwjSn, listXwjSn, null, null, null, null);
            }
        }
        #endregion

        #region 中位机IP
        /// <summary>
        /// Stores the request with the caller as Parent, and there is no Plus check. The log line
        /// is skipped only when Version is KWS_V4_5_J.
        /// </summary>
        public void SendGetZwjIP(DevType.type devType, ushort sDevID, object objParent)
        {
            CmdGetIP cmd = new CmdGetIP(this);

            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;
            cmd.Parent = objParent;
            SaveCmd(devType, sDevID, cmd);

            if (Version != ClientVersion.KWS_V4_5_J)
            {
                LogHit(string.Format("发送获取中位机IP命令，{0}-{1}", devType, sDevID));
            }
        }

        /// <summary>
        /// Only the first IP entry's Ip1 is used.
        /// </summary>
        private void OnRespGetZwjIP(List<byte> data)
        {
            // 解包
            PacketGetIPResp resp = new PacketGetIPResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机IP回应解包失败"));
                return;
            }

            // 设置设备IP
            uint sDevIP = 0;
            // With an empty list, the device IP is left unchanged and the event still reports 0.
            if (resp.ListIP.Count > 0)
            {
                sDevIP = resp.ListIP[0].Ip1;

                Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID);
                if (dev != null)
                {
                    dev.IP = StrChg.GetIpFromUint32(sDevIP);
                }
            }

            // 获取发送命令
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetZwjIP);
            // The caller's Parent is passed on when the stored command is a CmdGetIP; otherwise
            // the parent is null.
            if (cmd is CmdGetIP)
            {
                CmdGetIP getcmd = (CmdGetIP)cmd;
                SendMsgToParent(cmd, resp, NetEvent.type.GetZwjIp, sDevIP
                    , getcmd.Parent, null, null, null);
            }
            else
            {
                SendMsgToParent(cmd, resp, NetEvent.type.GetZwjIp, sDevIP
                    , null, null, null, null);
            }
        }
        #endregion

        #region 中位机序列号
        /// <summary>
        /// Stores the request for OnRespGetZwjSn. Unlike the version requests, it has no Plus
        /// check.
        /// </summary>
        public void SendGetZwjSn(DevType.type devType, ushort sDevID, object objParent)
        {
            CmdGetZwjSn cmd = new CmdGetZwjSn(this);

            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;
            cmd.Parent = objParent;
            SaveCmd(devType, sDevID, cmd);

            LogDebug(string.Format("发送获取中位机序列号命令，{0}-{1}", devType, sDevID));
        }

        /// <summary>
        /// Raises GetZwjSn with the raw SN bytes. The string form of the SN is used only in the
        /// log.
        /// </summary>
        private void OnRespGetZwjSn(List<byte> data)
        {
            // 解包
            PacketGetZwjSnResp resp = new PacketGetZwjSnResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机序列号回应解包失败"));
                return;
            }

            LogDebug(string.Format("发送获取中位机序列号回应，{0}-{1}-{2}，result:{3},SN:{4}", (DevType.type)resp.DevType
                , resp.DevID, resp.UnitID, resp.Result, StrChg.ByteToStr(resp.SN, true)));

            // 获取发送命令
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetZwjSn);
            if (cmd is CmdGetZwjSn)
            {
                CmdGetZwjSn getcmd = (CmdGetZwjSn)cmd;
                SendMsgToParent(cmd, resp, NetEvent.type.GetZwjSn, resp.SN
                    , getcmd.Parent, null, null, null);
            }
            else
            {
                SendMsgToParent(cmd, resp, NetEvent.type.GetZwjSn, resp.SN
                    , null, null, null, null);
            }
        }
        #endregion

#region 中位机版本

        /// <summary>
        /// Plus types return without storing anything, so no GetZwjVer reply is expected for them.
        /// </summary>
        public void SendGetZwjVer(DevType.type devType, ushort sDevID, object objParent)
        {

            if (DevType.IsPlus(devType)) return;

            CmdGetZwjVer cmd = new CmdGetZwjVer(this);

            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;
            cmd.Parent = objParent;
            SaveCmd(devType, sDevID, cmd);
        }

        /// <summary>
        /// Forwards the raw version bytes, with the stored caller's Parent when one is found.
        /// </summary>
        private void OnRespGetZwjVer(List<byte> data)
        {
            // 解包
            PacketGetZwjVerResp resp = new PacketGetZwjVerResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机版本回应解包失败"));
                return;
            }

            // 获取发送命令
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetZwjVer);
            if (cmd is CmdGetZwjVer)
            {
                CmdGetZwjVer getcmd = (CmdGetZwjVer)cmd;
                SendMsgToParent(cmd, resp, NetEvent.type.GetZwjVer, resp.Ver
                    , getcmd.Parent, null, null, null);
            }
            else
            {
                SendMsgToParent(cmd, resp, NetEvent.type.GetZwjVer, resp.Ver
                    , null, null, null, null);
            }
        }
#endregion

#region 下位机版本

        /// <summary>
        /// The sub-unit id is carried in the command's UnitID field. Plus types are skipped.
        /// </summary>
        public void SendGetXwjVer(DevType.type devType, ushort sDevID, byte btXwjID, object objParent)
        {
            if (DevType.IsPlus(devType)) return;

            CmdGetXwjVer cmd = new CmdGetXwjVer(this);

            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;
            cmd.Cmd.UnitID = btXwjID;
            cmd.Parent = objParent;
            SaveCmd(devType, sDevID, cmd);
        }

        /// <summary>
        /// The event is raised before the device is updated. The version text is stored under
        /// resp.UnitID as received, with no shift by one.
        /// </summary>
        private void OnRespGetXwjVer(List<byte> data)
        {
            // 解包
            PacketGetXwjVerResp resp = new PacketGetXwjVerResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取下位机版本回应解包失败"));
                return;
            }

            // 获取发送命令
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetXwjVer);
            if (cmd is CmdGetXwjVer)
            {
                CmdGetXwjVer getcmd = (CmdGetXwjVer)cmd;
                SendMsgToParent(cmd, resp, NetEvent.type.GetXwjVer, resp.Ver
                    , getcmd.Parent,resp.UnitID, null, null);
            }
            else
            {
                SendMsgToParent(cmd, resp, NetEvent.type.GetXwjVer, resp.Ver
                    , null,resp.UnitID, null, null);
            }

            // 添加版本
            Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID);
            if (dev != null)
            {
                dev.AddXwjInfo(resp.UnitID).Ver = StrChg.ByteToStr(resp.Ver, true);
            }
        }

        // 发送获取非常规下位机版本信息命令
        public void SendGetXwjVerEx(DevType.type devType, ushort sDevID)
        {
            if (DevType.IsPlus(devType)) return;

            // Uses a protobuf message built through ToBuilder and Build and sends it at once,
            // without SaveCmd, so the reply handler has no stored command.
            PacketProto packet = new PacketProto(232, ProtocXwjVerEx.DefaultInstance);
            ProtocXwjVerEx.Builder builder = ((ProtocXwjVerEx)packet.Proto).ToBuilder();
            builder.DevType = (int)devType;
            builder.DevID = sDevID;

            packet.Proto = builder.Build();

            LogDebug(string.Format("设备{0}-{1}发送获取非常规下位机版本信息", devType, sDevID));
            SendCmd(packet);
        }

        // 响应获取非常规下位机信息命令
        private void OnRespGetXwjVerEx(List<byte> data)
        {
            // ParseProto must be set to ProtocXwjVerExResp.ParseFrom before Decode so that Proto
            // can be cast to that type afterwards.
            PacketProtoResp resp = new PacketProtoResp(0, null);
            resp.ParseProto += ProtocXwjVerExResp.ParseFrom;

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取非常规下位机版本信息回应解包失败"));
                return;
            }

            ProtocXwjVerExResp protoc = (ProtocXwjVerExResp)resp.Proto;

            // 下位机配置解析成功
            if (ResultSuccess((int)resp.Result))
            {
                // Only a successful result raises GetXwjVerEx. A failed result is dropped without
                // a log.
                List<ProXwjInfo> listXwjVer = new List<ProXwjInfo>();
                listXwjVer.AddRange(protoc.XwjVerList);

                SendMsgToParent(null, resp, NetEvent.type.GetXwjVerEx, listXwjVer, 0, 0, null, null);
            }
        }
#endregion

#region 设备号

        /// <summary>
        /// Plus types go to SendSetDevIDPlus. The classic packet carries only the low byte of the
        /// new id, so 300 would go out as 44.
        /// </summary>
        public void SendSetDevID(DevType.type devType, ushort sDevID, ushort sNewDevID)
        {
            LogHit(string.Format("发送修改设备号命令，{0}-{1}，新设备号{2}", devType, sDevID, sNewDevID));

            if (DevType.IsPlus(devType))
            {
                SendSetDevIDPlus(devType, sDevID, sNewDevID);
                return;
            }

            PacketSetDevID cmd = new PacketSetDevID();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            cmd.NewDevID = (byte)sNewDevID;

            SendCmd(cmd);
        }

        /// <summary>
        /// Only a failed result is reported, as ModifyDevID_Fail. A success raises no event here.
        /// </summary>
        private void OnRespSetDevID(List<byte> data)
        {
            // 解包
            PacketSetDevIDResp resp = new PacketSetDevIDResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("修改设备号回应解包失败"));
                return;
            }

            LogDebug(string.Format("发送修改设备号回应，{0}-{1},result:{2}", (DevType.type)resp.DevType, resp.DevID, resp.Result));

            // 发送到ccServer
            if (!ResultSuccess((int)resp.Result))
            {
                SendMsgToParent(null, resp, NetEvent.type.ModifyDevID_Fail, null, null, null, null, null);
            }
        }

#endregion

#region 删除脱机设备

        /// <summary>
        /// When Allow256Zwj is set, the Plus path is used for every device type. On the classic
        /// path the device map is cleared right after sending, before any reply arrives.
        /// </summary>
        public void SendDelOfflineDev(DevType.type devType, ushort sDevID)
        {
            LogHit(string.Format("删除脱机设备{0}-{1}", devType, sDevID));

            // 平台支持256中位机
            if(Allow256Zwj)
            {
                SendDelOfflineDevPlus(devType, sDevID);
                return;
            }

            // 普通中位机
            PacketDeleteOfflineDev cmd = new PacketDeleteOfflineDev();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;

            SendCmd(cmd);
            ClearDevMap((byte)devType, sDevID);
        }

        /// <summary>
        /// The device is removed and DelOfflineDev is raised whatever Result holds.
        /// </summary>
        private void OnRespDelOfflineDev(List<byte> data)
        {
            // 解包
            PacketDeleteOfflineDevResp resp = new PacketDeleteOfflineDevResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除脱机设备回应解包失败"));
                return;
            }

            LogDebug(string.Format("删除脱机设备{0}-{1}回应:{2}", (DevType.type)resp.DevType, resp.DevID, resp.Result));

            RemoveOfflineDev((DevType.type)resp.DevType, resp.DevID);

            SendMsgToParent(null, resp, NetEvent.type.DelOfflineDev, null, null, null, null, null);
        }
#endregion

#region 中位机重启 
        /// <summary>
        /// A btRestartType of 0 is logged as a restart, and any other value as a shutdown. The
        /// value is passed through unchanged on both paths.
        /// </summary>
        public void SendRestartZwj(DevType.type devType, ushort sDevID, byte btRestartType = 0)
        {
            if(btRestartType == 0)
            {
                LogHit(string.Format("重启中位机{0}-{1}", devType, sDevID));
            }
            else
            {
                LogHit(string.Format("中位机关机{0}-{1}", devType, sDevID));
            }

            // plus类型使用新接口
            if (DevType.IsPlus(devType))
            {
                SendRestartZwjPlus(devType, sDevID, btRestartType);
                return;
            }

            PacketRestartZwj resp = new PacketRestartZwj();
            resp.DevType = (byte)devType;
            resp.DevID = sDevID;
            resp.RestartType = btRestartType;
            SendCmd(resp);
        }

        /// <summary>
        /// The reply is only decoded and logged, and no event is raised.
        /// </summary>
        private void OnRespRestartZwj(List<byte> data)
        {
            // 解包
            PacketRestartZwjResp resp = new PacketRestartZwjResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重启中位机回应解包失败"));
                return;
            }
            LogDebug(string.Format("重启中位机{0}-{1}回应:{2}", (DevType.type)resp.DevType, resp.DevID, resp.Result));
        }
#endregion
    }
}
