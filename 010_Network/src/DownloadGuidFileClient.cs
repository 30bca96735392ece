/*
 * A separate connection used to download files by GUID. Callers send requests with
 * SendGetZwjFileInfo or SendGetSimFileInfo, and the replies arriving through OnRespEx are decoded
 * and reported to the parent as numbered messages. A send that fails is reported as msg3
 * immediately, and replies that fail to decode or carry a failed result also become msg3. File
 * data arrives in pieces, each passed up as msg1, and the piece flagged last also raises msg2, so
 * the parent appends pieces in arrival order and finishes on msg2.
 */
using System;
using System.Collections.Generic;
using Common;

namespace Network
{
    /// <summary>
    /// 下载工步GUID文件用的独立联机(DownloadStepGuidFileManager 使用)：登录中位机后发出 SvrOnline，
    /// 再按请求逐个下载文件。消息(OnLineMsg)：
    /// msg1 收到一段文件数据(Msg1 = byte[]，Msg2 = 长度 uint)，msg2 一个文件下载完成，msg3 下载失败，
    /// msg4 模拟工步文件头(Msg1 = PacketGetSimInfoResp)；连接失败或断开时为 SvrOffline(见 ConnectCount)
    /// </summary>
    public class DownloadGuidFileClient : Client
    {
        /// <summary>
        /// ver is cast straight to ClientVersion, and true makes the base constructor start
        /// connecting at once.
        /// </summary>
        public DownloadGuidFileClient(string strIP, object parent, ushort ver)
            : base(strIP, parent, (Common.Version.ClientVersion)ver, true)
        {
        }

        /// <summary>
        /// 请求条件/设置条件GUID文件
        /// </summary>
        public void SendGetZwjFileInfo(byte[] guid)
        {
            PacketGetZwjFileInfo packet = new PacketGetZwjFileInfo();
            packet.GUID = guid;
            // When SendCmd returns false it becomes msg3 with type, ID and unit all 0, so the
            // parent sees the failure without waiting for a reply.
            if (!SendCmd(packet))
            {
                SendMsgToParent(NetEvent.type.msg3, 0, 0, 0);
            }
        }

        /// <summary>
        /// 请求通道某次测试中模拟工步的文件(先回文件头，再回数据)
        /// </summary>
        public void SendGetSimFileInfo(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, byte btStepID, byte[] guid)
        {
            PacketGetSimInfo packet = new PacketGetSimInfo();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            packet.UnitID = btUnitID;
            packet.ChlID = (ushort)nChlID;
            packet.TestID = nTestID;
            packet.StepID = btStepID;
            packet.GUID = guid;
            if (!SendCmd(packet))
            {
                // Here the failure carries the device type, ID and unit of the request.
                SendMsgToParent(NetEvent.type.msg3, (byte)devType, sDevID, btUnitID);
            }
        }

        /// <summary>
        /// Only the two file responses are handled here; anything else goes on to Client.
        /// </summary>
        protected override void OnRespEx(ushort sCmd, List<byte> listRecBuf)
        {
            if (sCmd == PacketGetZwjFileInfo.RESP_GET_ZWJ_FILE_INFO)
            {
                OnRespGuidFileData(listRecBuf);
            }
            else if (sCmd == PacketGetSimInfo.RESP_GET_SIM_INFO)
            {
                OnRespSimInfo(listRecBuf);
            }
            else
            {
                base.OnRespEx(sCmd, listRecBuf);
            }
        }

        /// <summary>
        /// 连接失败也通知上层，上层据 ConnectCount 决定是否放弃
        /// </summary>
        protected override void OnConnectFailed()
        {
            // Raises SvrOffline with this instance as the last argument.
            SendMsgToParent(NetEvent.type.SvrOffline, 0, 0, 0, this);
        }

        private void OnRespGuidFileData(List<byte> listRecBuf)
        {
            PacketGetGuidFileData resp = new PacketGetGuidFileData();
            // A decode failure and a failed result both send msg3 and stop, so no data or
            // completion follows for that reply.
            if (resp.Decode(listRecBuf.ToArray()) < 0)
            {
                LogErr("GUID文件数据解包失败");
                SendMsgToParent(null, resp, NetEvent.type.msg3);
                return;
            }
            if (!ResultSuccess(resp.ResultEx))
            {
                LogErr(string.Format("GUID文件{0}下载失败:{1}", StrChg.BufToStr16(resp.GUID, false), resp.ResultStr));
                SendMsgToParent(null, resp, NetEvent.type.msg3);
                return;
            }
            // An empty piece sends no msg1, but if it is flagged last it still raises msg2.
            if (resp.ListData.Count > 0)
            {
                // Msg1 is a new array made from the piece, and Msg2 is its byte count.
                SendMsgToParent(null, resp, NetEvent.type.msg1, resp.ListData.ToArray(), (uint)resp.ListData.Count);
            }
            if (resp.IsLast)
            {
                SendMsgToParent(null, resp, NetEvent.type.msg2);
            }
        }

        private void OnRespSimInfo(List<byte> listRecBuf)
        {
            PacketGetSimInfoResp resp = new PacketGetSimInfoResp();
            if (resp.Decode(listRecBuf.ToArray()) < 0)
            {
                LogErr("模拟文件头解包失败");
                SendMsgToParent(null, resp, NetEvent.type.msg3);
                return;
            }
            if (!ResultSuccess(resp.ResultEx))
            {
                LogErr(string.Format("模拟文件{0}下载失败:{1}", StrChg.BufToStr16(resp.GUID, false), resp.ResultStr));
                SendMsgToParent(null, resp, NetEvent.type.msg3);
                return;
            }
            // On success the decoded header object goes up as msg4 with no file data of its own.
            SendMsgToParent(null, resp, NetEvent.type.msg4, resp);
        }
    }
}
