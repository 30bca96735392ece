// Stand-in for the middle-machine (中位机) device server: the channel and device jobs of one client
// connection beside the start sequence: reset step (0x020F), clear flag (0x020B), sound/light alarm
// reset (0x0222), version info (0x020C), the lower-board (下位机) firmware sent in put-file blocks
// (0x020E) with its progress (0x0221), and the middle-unit (中位机) firmware fetched from the
// client's TFTP server (0x0212).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Google.ProtocolBuffers;
using SELNEVEX;
using Cmd = BTSCS.PacketPlus;
using PacketPlus = SELNEVEX.PacketPlus;

namespace DeviceServer
{
    public partial class Session
    {
        /// <summary>put-file type of a lower-board firmware (Network.CmdUpdateXwjPlus.XWJ_FILE)</summary>
        const uint XwjFile = 3;

        /// <summary>lower-board firmware being received, by device and transfer GUID</summary>
        readonly Dictionary<string, MemoryStream> _xwjFiles = new Dictionary<string, MemoryStream>();

        /// <summary>the jobs of this file, by command</summary>
        void OnDeviceJob(PacketPlus req, SimDevice dev, byte[] data)
        {
            switch (req.CmdEx)
            {
                case Cmd.CMD_RESET:
                    OnResetStep(req, dev, TPacketStart.ParseFrom(data));
                    break;
                case Cmd.CMD_CLEAR:
                    ForChls(dev, TPacketClear.ParseFrom(data).ChNoList, ClearFlag);
                    Reply(req, TRespClear.DefaultInstance);
                    break;
                case Cmd.CMD_SET_ALARM:
                    foreach (TProtoVWResetOne one in TPacketVoiceWarmReset.ParseFrom(data).VWSetList)
                    {
                        ForChls(dev, new[] { one.ChNo }, c => c.VoiceLight = (int)one.State);
                        Console.WriteLine("device {0}-{1} channel {2}: sound/light alarm {3}", req.DevType, req.DevID, one.ChNo, one.State);
                    }
                    Reply(req, TRespVoiceWarmReset.DefaultInstance);
                    break;
                case Cmd.CMD_GET_VERSION_INFO:
                    if (dev == null) { Reply(req, null, 1); break; }
                    Reply(req, VersionInfo(dev, TPacketGetVersionInfo.ParseFrom(data)));
                    break;
                case Cmd.CMD_PUT_FILE:
                    OnPutFile(req, dev, TPacketPutFile.ParseFrom(data));
                    break;
                case Cmd.CMD_TFTP:
                    OnTftp(req, dev, TPacketTftpFile.ParseFrom(data));
                    break;
            }
        }

        /// <summary>the device's serial number (version info)</summary>
        public static string Sn(SimDevice dev)
        {
            return string.Format("SN{0:D3}{1:D5}", dev.DevType, dev.DevID);
        }

        /// <summary>
        /// reset step: the step list sent with this GUID (0x0203..0x0204, as for a start) replaces the
        /// channel's steps; it goes on at the list's start step (its time kept when that is the current
        /// step) once the client resumes it (0x0209)
        /// </summary>
        void OnResetStep(PacketPlus req, SimDevice dev, TPacketStart msg)
        {
            PendingStart start;
            string key = Key(msg.Guid);
            bool ok = _starts.TryGetValue(key, out start) && dev != null
                && StartChls(dev, start).All(t => t.Item1 != null && t.Item2 != null && !t.Item1.Running);
            _starts.Remove(key);
            if (ok)
            {
                foreach (var t in StartChls(dev, start))
                {
                    SimChannel c = t.Item1;
                    uint stepID = c.StepID;
                    c.Steps = t.Item2.StepInfoList.ToList();
                    c.GlobalPrt = t.Item2.HasGlobalProtect ? t.Item2.GlobalProtect : null;
                    int idx = c.Steps.FindIndex(s => s.StepID == t.Item2.StartStepID);
                    c.StepIndex = idx >= 0 ? idx : Math.Min(c.StepIndex, c.Steps.Count);
                    if (c.StepID != stepID)
                        c.StepTime = 0;
                    Console.WriteLine("device {0}-{1} channel {2}: steps reset, {3} steps, at step {4}", dev.DevType, dev.DevID, c.ChlID, c.Steps.Count, c.StepID);
                }
            }
            Reply(req, TRespStepReset.DefaultInstance, ok ? 0u : 1u);
        }

        /// <summary>clear flag: a finished, stopped or protected channel is idle again (code and alarm cleared)</summary>
        static void ClearFlag(SimChannel c)
        {
            if (!Common.WorkType.AllowClearFlag(c.Status))
                return;
            c.Status = Common.WorkType.type.Idle;
            c.PrtCode = 0;
            c.VoiceLight = 0;
        }

        /// <summary>version info of a channel: server and middle-unit versions and the lower board that carries the channel</summary>
        TRespGetVersionInfo VersionInfo(SimDevice dev, TPacketGetVersionInfo req)
        {
            DevInfo info = DevInfo(dev).DeviceInfo;
            var resp = TRespGetVersionInfo.CreateBuilder()
                .SetChlID(req.ChlID)
                .SetTestID(req.TestID)
                .SetServerVer(ByteString.CopyFromUtf8(_server.Settings.SvrVer))
                .SetCurServerVer(ByteString.CopyFromUtf8(_server.Settings.SvrVer))
                .SetZwjVer(info.SoftVersion)
                .SetZwjSn(ByteString.CopyFromUtf8(Sn(dev)))
                .SetGuidNo(info.GuidNo);
            int board = req.ChlID > 0 ? (int)(req.ChlID - 1) / 8 : 0;
            if (board < info.XwjInfoCount)
                resp.SetMainXwjInfo(info.XwjInfoList[board].ToBuilder().SetFactorySN(ByteString.CopyFromUtf8(string.Format("{0}-{1}", Sn(dev), board + 1))));
            return resp.Build();
        }

        /// <summary>
        /// put-file: the blocks of a lower-board firmware are joined; when the last one is in, the
        /// board takes it and its progress goes to the client (other files are accepted as they are)
        /// </summary>
        void OnPutFile(PacketPlus req, SimDevice dev, TPacketPutFile file)
        {
            if (file.FileType != XwjFile)
            {
                Reply(req, null);
                return;
            }
            string key = req.DevType + "-" + req.DevID + "-" + Key(file.Guid);
            MemoryStream ms;
            if (file.BlockIndex <= 1 || !_xwjFiles.TryGetValue(key, out ms))
                _xwjFiles[key] = ms = new MemoryStream();
            byte[] block = Convert.FromBase64String(file.FilePath);
            ms.Write(block, 0, block.Length);
            bool last = file.BlockIndex >= file.BlockCount;
            bool ok = dev != null && (!last || ms.Length == file.DataCount);
            Reply(req, TRespPutFile.CreateBuilder().SetFileType(file.FileType).SetBlockCount(file.BlockCount).SetBlockIndex(file.BlockIndex).Build(), ok ? 0u : 1u);
            if (!last)
                return;
            _xwjFiles.Remove(key);
            if (ok)
            {
                Console.WriteLine("device {0}-{1}: lower-board firmware, {2} bytes", dev.DevType, dev.DevID, ms.Length);
                new Thread(() => XwjProgress(dev)) { IsBackground = true, Name = "DeviceServer.XwjUpdate" }.Start();
            }
        }

        /// <summary>
        /// the lower board of the transfer (the client sends one board per file) writes the firmware:
        /// its progress 10..100 %, then the end of the pass (index = board count)
        /// </summary>
        void XwjProgress(SimDevice dev)
        {
            const uint count = 1;
            for (uint percent = 10; percent <= 100; percent += 10)
            {
                Thread.Sleep(300);
                SendXwjState(dev, count, 0, percent);
            }
            SendXwjState(dev, count, count, 100);
        }

        void SendXwjState(SimDevice dev, uint count, uint index, uint percent)
        {
            var packet = new PacketPlus(Cmd.CMD_UPDATE_XWJ_PROGRESS, TPacketXwjUpdateState.CreateBuilder()
                .SetXwjCount(count).SetCurrXwjIndex(index).SetProcessPercent(percent).Build());
            packet.DevType = dev.DevType;
            packet.DevID = dev.DevID;
            SendPlus(packet);
        }

        /// <summary>middle-unit firmware: fetched from the client's TFTP server, the answer is the fetch's result</summary>
        void OnTftp(PacketPlus req, SimDevice dev, TPacketTftpFile msg)
        {
            IPAddress host = ((IPEndPoint)_tcp.Client.RemoteEndPoint).Address;
            string name = msg.FileName.ToStringUtf8();
            new Thread(() =>
            {
                byte[] data = TftpGet(host, (int)msg.TftpPort, name);
                bool ok = dev != null && data != null && data.Length > 0;
                Console.WriteLine("device {0}-{1}: middle-unit firmware {2} from {3}:{4}: {5}", req.DevType, req.DevID, name, host, msg.TftpPort,
                    ok ? data.Length + " bytes" : "failed");
                Reply(req, TRespTftpFile.CreateBuilder().SetFileType(msg.FileType).Build(), ok ? 0u : 1u);
            }) { IsBackground = true, Name = "DeviceServer.Tftp" }.Start();
        }

        /// <summary>reads a file over TFTP (RFC 1350, octet mode); null on an error packet or when the server stops answering</summary>
        static byte[] TftpGet(IPAddress host, int port, string name)
        {
            var rrq = new List<byte> { 0, 1 };
            rrq.AddRange(Encoding.ASCII.GetBytes(name));
            rrq.Add(0);
            rrq.AddRange(Encoding.ASCII.GetBytes("octet"));
            rrq.Add(0);
            var data = new MemoryStream();
            using (var udp = new UdpClient(0))
            {
                udp.Client.ReceiveTimeout = 2000;
                byte[] last = rrq.ToArray();
                var to = new IPEndPoint(host, port);
                int expect = 1, tries = 0;
                udp.Send(last, last.Length, to);
                while (true)
                {
                    byte[] p;
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    try { p = udp.Receive(ref from); }
                    catch (SocketException)
                    {
                        if (++tries > 5)
                            return null;
                        udp.Send(last, last.Length, to);     // nothing came: the request or the last ACK again
                        continue;
                    }
                    if (p.Length >= 2 && p[1] == 5)
                        return null;                          // error packet
                    if (p.Length < 4 || p[1] != 3)
                        continue;
                    int block = (p[2] << 8) | p[3];
                    if (block == expect)
                    {
                        data.Write(p, 4, p.Length - 4);
                        expect++;
                    }
                    tries = 0;
                    to = from;                                // the transfer goes on with the server's transfer port
                    last = new byte[] { 0, 4, p[2], p[3] };
                    udp.Send(last, last.Length, to);
                    if (block == expect - 1 && p.Length - 4 < 512)
                        return data.ToArray();
                }
            }
        }
    }
}
