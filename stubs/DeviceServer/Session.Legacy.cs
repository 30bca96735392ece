// Stand-in for the middle-machine (中位机) device server: the older commands a client sends outside the
// plus range 0x02xx. Users and groups (0x0074 get, 0x0073 change own password, add/modify/delete a user) come from the server's
// database; device info (0x00E0/0x00E1) and combined devices (0x0067) from its state; a GUID file
// (0x00F1: a started test's data file by the test's GUID) is sent in frames of PacketGetGuidFileData.MaxBlockLen bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BTSCS;
using PacketPlus = SELNEVEX.PacketPlus;
using Network;
using SELNEVEX;

namespace DeviceServer
{
    public partial class Session
    {
        /// <summary>login error codes of the GetPopedom answer (the client's MainFrame.PopedomErr)</summary>
        const uint PwdErr = 1, UserNotExistErr = 3;

        bool HandleLegacy(ushort cmd, byte[] frame)
        {
            if (frame[2] == Packet.HEAD_CMD)
                return false;
            switch (cmd)
            {
                case PacketCS.CMD_GET_POPEDOM:
                    Decoded(frame, new PacketGetPopedom(), OnGetPopedom);
                    return true;
                case PacketCS.CMD_SET_POPEDOM:
                    Decoded(frame, new PacketSetPopedom(), OnSetPopedom);
                    return true;
                case PacketCS.CMD_GET_ALL_COMB_DEV:
                    // no combined (super-mapped) devices on this server
                    Decoded(frame, new PacketGetAllCombDev(), req => Send(Echo(req, new PacketGetAllCombDevResp())));
                    return true;
                case PacketCS.CMD_GET_DEV_INFO:
                case PacketCS.CMD_SET_DEV_IFNO:
                    Decoded(frame, new PacketPlus(), req => OnDevInfo(cmd, req));
                    return true;
                case PacketGetZwjFileInfo.CMD_GET_ZWJ_FILE_INFO:
                    Decoded(frame, new PacketGetZwjFileInfo(), OnGetGuidFile);
                    return true;
            }
            return false;
        }

        static void Decoded<T>(byte[] frame, T packet, Action<T> act) where T : Packet
        {
            if (packet.Decode(frame) >= 0)
                act(packet);
            else
                Console.WriteLine("command 0x{0:X4}: bad frame", Packet.GetCmdExFromData(frame));
        }

        static T Echo<T>(Packet req, T resp, uint result = 0) where T : Packet
        {
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            resp.UnitID = req.UnitID;
            resp.ResultEx = result;
            return resp;
        }

        static string Text(byte[] buf)
        {
            return Common.StrChg.ByteToStr(buf, true);
        }

        static byte[] Bytes(string s)
        {
            return Encoding.ASCII.GetBytes(s ?? string.Empty);
        }

        /// <summary>
        /// login (one user with its password): that user and its group, or an error code with empty lists;
        /// no user in the request (user management): every group and user
        /// </summary>
        void OnGetPopedom(PacketGetPopedom req)
        {
            var groups = new List<Db.Group>();
            var users = new List<Db.User>();
            uint result = 0;
            try
            {
                if (req.ListGetUserInfo.Count > 0)
                {
                    PacketGetPopedom.UserInfo login = req.ListGetUserInfo[0];
                    List<Db.User> found = _server.Db.Users(Text(login.User));
                    result = found.Count == 0 ? UserNotExistErr : found[0].Pwd != Text(login.Pwd) ? PwdErr : 0;
                    if (result == 0)
                    {
                        users = found;
                        groups = _server.Db.Groups(found[0].Group);
                    }
                    Console.WriteLine(result == 0 ? "user {0} logged in" : "login of user {0} refused", Text(login.User));
                }
                else
                {
                    users = _server.Db.Users();
                    groups = _server.Db.Groups();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("database: {0}", ex.Message);
                result = UserNotExistErr;
            }

            var buf = new List<byte>();
            Packet.EncodeValue(buf, (ushort)groups.Count);
            foreach (Db.Group g in groups)
                new PacketGetPopedomResp.UGroupInfo { UserGroup = Bytes(g.Name), IsAdmin = g.IsAdmin, Popedom = g.Popedom }.Encode(buf);
            Packet.EncodeValue(buf, (ushort)users.Count);
            foreach (Db.User u in users)
                new PacketGetPopedomResp.UserInfo { User = Bytes(u.Name), Pwd = Bytes(u.Pwd), UserGroup = Bytes(u.Group), Mark = Bytes(u.Remark), Email = Bytes(u.Email) }.Encode(buf);
            // the data goes in parts; the client joins them up to the one flagged eEnd
            for (int pos = 0; ; pos += PacketGetGuidFileData.MaxBlockLen)
            {
                bool end = pos + PacketGetGuidFileData.MaxBlockLen >= buf.Count;
                Send(Echo(req, new PacketGetPopedomResp
                {
                    EndFlag = end ? PacketGetPopedomResp.endFlag.eEnd : PacketGetPopedomResp.endFlag.eNotEnd,
                    DataBuf = buf.Skip(pos).Take(PacketGetGuidFileData.MaxBlockLen).ToArray(),
                }, result));
                if (end)
                    break;
            }
        }

        void OnSetPopedom(PacketSetPopedom req)
        {
            bool ok = true;
            foreach (PacketSetPopedom.UserInfo item in req.ListUserInfo)
            {
                try
                {
                    string user = Text(item.User), pwd = Text(item.Pwd), group = Text(item.UserGroup);
                    switch (item.OperateType)
                    {
                        case PacketSetPopedom.UserInfo.type.chgOwnPwd: ok &= _server.Db.SetPwd(user, pwd); break;
                        case PacketSetPopedom.UserInfo.type.addUser: ok &= _server.Db.AddUser(user, pwd, group); break;
                        case PacketSetPopedom.UserInfo.type.modifyUser: ok &= _server.Db.ModifyUser(user, pwd, group); break;
                        case PacketSetPopedom.UserInfo.type.delUser: ok &= _server.Db.DelUser(user); break;
                        default: ok = false; break;
                    }
                }
                catch (Exception ex) { Console.WriteLine("database: {0}", ex.Message); ok = false; }
            }
            Send(Echo(req, new PacketSetPopedomResp(), ok ? 0u : 1u));
        }

        /// <summary>0x00E1 a device's remark and attached devices (none here); 0x00E0 sets the remark</summary>
        void OnDevInfo(ushort cmd, PacketPlus req)
        {
            int devType, devID;
            string remark = null;
            if (cmd == PacketCS.CMD_SET_DEV_IFNO)
            {
                ProtocSetDevInfo set = ProtocSetDevInfo.ParseFrom(req.ProtoBuf ?? new byte[0]);
                devType = set.DevType;
                devID = set.DevID;
                remark = set.Remark;
            }
            else
            {
                ProtocGetDevInfo get = ProtocGetDevInfo.ParseFrom(req.ProtoBuf ?? new byte[0]);
                devType = get.DevType;
                devID = get.DevID;
            }
            ProtoInterface proto;
            uint result = 0;
            lock (_server.Lock)
            {
                SimDevice dev = _server.Dev((byte)devType, (ushort)devID);
                if (dev == null)
                    result = 1;
                else if (remark != null)
                    dev.Remark = remark;
                proto = cmd == PacketCS.CMD_SET_DEV_IFNO
                    ? (ProtoInterface)ProtocSetDevInfoResp.DefaultInstance
                    : ProtocGetDevInfoResp.CreateBuilder().SetRemark(dev == null ? string.Empty : dev.Remark).Build();
            }
            var resp = new PacketProtoResp((ushort)(cmd | 0x8000), proto);
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            resp.UnitID = req.UnitID;
            resp.ResultEx = result;
            SendPlus(resp);
        }

        /// <summary>a GUID file (a test's data file by the test's GUID, or a packed log) in parts, or a failure code when there is none</summary>
        void OnGetGuidFile(PacketGetZwjFileInfo req)
        {
            string path = _server.Recorder.FileOf(new Guid(req.GUID));
            byte[] data = null;
            if (path == null)
                lock (_files)
                    _files.TryGetValue(new Guid(req.GUID), out data); // a packed log (OnZipLog)
            try
            {
                if (path != null)
                    using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var ms = new MemoryStream())
                    {
                        fs.CopyTo(ms);
                        data = ms.ToArray();
                    }
            }
            catch (IOException ex)
            {
                Console.WriteLine("GUID file {0}: {1}", path, ex.Message);
            }
            if (data == null)
            {
                Send(Echo(req, new PacketGetGuidFileData { GUID = req.GUID }, 1));
                return;
            }
            int pos = 0;
            do
            {
                int len = Math.Min(PacketGetGuidFileData.MaxBlockLen, data.Length - pos);
                Send(Echo(req, new PacketGetGuidFileData
                {
                    GUID = req.GUID,
                    TotalLen = (uint)data.Length,
                    Offset = (uint)pos,
                    ListData = data.Skip(pos).Take(len).ToList(),
                }));
                pos += len;
            } while (pos < data.Length);
        }
    }
}
