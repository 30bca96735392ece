// Stand-in for the production line's PLC behind the middle machine (中位机): a plain device of the device server,
// one per device; it simulates no line. It holds a bank of the points that the PLC status message carries
// (0x80CA, ProtocPLCStatus with its MiniCell part, as the client's Client.OnPlcStatus decodes it): per fixture
// (the fixture's index in the PLC, from 0) a 16-bit status word whose bits are Common.Device.PlcMiniCell.type
// (JZEnable = press closed, FJYData = tray present, MG_KSData = start request, ...), its test pressure and press
// setting, and the PLC's connect status; the message names the kind of PLC (PlcType=, MiniCell by default: the
// Formation line's 一拖五PACK化成处理柜启动 reads the same points from a PLC_MiniCell). The bank starts from the
// device's ini ([DeviceN] PlcStatus=, PlcPressure=, PlcSilent=), the client's PLC commands change the points they name (0x0227 bed/tray control: the command's type
// and value for the fixture of its level; 0x0229 results; 0x020E the PLC config JSON), and a test sets what the
// line's hardware does (a tray arrives, a press closes) with Set. The server sends the message with each device's
// live data; a silent PLC sends none.
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using SELNEVEX;

namespace DeviceServer
{
    public class Plc
    {
        public const ushort CMD_PLC_STATUS = 0x80CA;
        public const int FixCount = 16;

        /// <summary>status word of each fixture (bits: Device.PlcMiniCell.type)</summary>
        public readonly int[] Status = new int[FixCount];
        /// <summary>test pressure and press setting (ePreSetPress) of each fixture</summary>
        public readonly float[] Pressure = new float[FixCount];
        public readonly float[] PressSetting = new float[FixCount];
        /// <summary>the last value of each control command (0x0227) by fixture (its level, from 1)</summary>
        public readonly Dictionary<int, Dictionary<TPlcCtrlType, uint>> Ctrl = new Dictionary<int, Dictionary<TPlcCtrlType, uint>>();
        /// <summary>the last results (0x0229) by fixture (its level, from 1): all NG flag and the result bytes</summary>
        public readonly Dictionary<int, Tuple<bool, byte[]>> Results = new Dictionary<int, Tuple<bool, byte[]>>();
        /// <summary>the PLC config JSON (0x020E, file type 2)</summary>
        public string ConfigJson = string.Empty;
        /// <summary>a silent PLC sends no status</summary>
        public bool Silent;
        public Device.PlcBase.ConnectType ConnectStatus = Device.PlcBase.ConnectType.Normal;
        public Device.PlcType Type;

        public Plc(DeviceSetting setting)
        {
            Array.Copy(setting.PlcStatus, Status, Math.Min(FixCount, setting.PlcStatus.Length));
            Array.Copy(setting.PlcPressure, Pressure, Math.Min(FixCount, setting.PlcPressure.Length));
            Silent = setting.PlcSilent;
            Type = setting.PlcType;
        }

        /// <summary>what the line's hardware does: a point of a fixture (its index in the PLC, from 0) goes on or off</summary>
        public void Set(int fixIndex, Device.PlcMiniCell.type point, bool on)
        {
            lock (this) Bit(fixIndex, point, on);
        }

        public bool Get(int fixIndex, Device.PlcMiniCell.type point)
        {
            lock (this) return (Status[fixIndex] >> (int)point & 1) == 1;
        }

        /// <summary>the status message of the device's PLC, null when it is silent</summary>
        public PacketProtoResp StatusPacket(SimDevice dev)
        {
            lock (this)
            {
                if (Silent)
                    return null;
                var mc = PLCStatusMiniCellInfo.CreateBuilder().SetConnectStatus((int)ConnectStatus)
                    .AddRangeStatus(Status).AddRangePressure(Pressure).AddRangePressSetting1(PressSetting);
                var proto = ProtocPLCStatus.CreateBuilder().SetPLCDeviceType((int)Type)
                    .SetConnectStatus((int)ConnectStatus).SetPLCStatusMiniCell(mc).BuildPartial();
                return new PacketProtoResp(CMD_PLC_STATUS, proto) { DevType = dev.DevType, DevID = dev.DevID };
            }
        }

        /// <summary>a PLC command of the client for this device: the point it names takes its value</summary>
        public void OnCommand(ushort cmd, byte[] data)
        {
            lock (this)
            {
                if (cmd == Command.BED_CONTROL)
                {
                    var ctrl = TPacketPlcCtrl.ParseFrom(data);
                    foreach (int level in ctrl.LevelList)
                    {
                        if (!Ctrl.ContainsKey(level))
                            Ctrl[level] = new Dictionary<TPlcCtrlType, uint>();
                        Ctrl[level][ctrl.CtrlType] = ctrl.Process;
                        int i = level - 1;
                        if (i < 0 || i >= FixCount)
                            continue;
                        // the press (cylinder) opens on 1 and closes on 0; clamp, material and request set their bits
                        if (ctrl.CtrlType == TPlcCtrlType.ctpctCylinder || ctrl.CtrlType == TPlcCtrlType.ctpctClampStatus)
                            Bit(i, Device.PlcMiniCell.type.JZEnable, ctrl.CtrlType == TPlcCtrlType.ctpctCylinder ? ctrl.Process == 0 : ctrl.Process != 0);
                        else if (ctrl.CtrlType == TPlcCtrlType.ctpctMaterial)
                            Bit(i, Device.PlcMiniCell.type.FJYData, ctrl.Process != 0);
                        else if (ctrl.CtrlType == TPlcCtrlType.ctpctSendRequest)
                            Bit(i, Device.PlcMiniCell.type.MG_KSData, ctrl.Process != 0);
                        else if (ctrl.CtrlType == TPlcCtrlType.ePreSetPress)
                            PressSetting[i] = ctrl.Process;
                    }
                }
                else if (cmd == (ushort)TPacketCmdType.ePlcResult)
                {
                    var result = TPacketPlcFormatResult.ParseFrom(data).N112Result;
                    Results[(int)result.LevelNo] = Tuple.Create(result.AllNG != 0, result.Result.ToByteArray());
                }
                else if (cmd == Network.CmdSendAllPlcConfigJsonPlus.CMD_PUT_FILE)
                {
                    var file = TPacketPutFile.ParseFrom(data);
                    if (file.FileType != Network.CmdSendAllPlcConfigJsonPlus.ADAPTER_FILE)
                        return;
                    ConfigJson = (file.BlockIndex <= 1 ? string.Empty : ConfigJson) + file.FilePath;
                }
            }
        }

        void Bit(int fixIndex, Device.PlcMiniCell.type point, bool on)
        {
            if (on) Status[fixIndex] |= 1 << (int)point;
            else Status[fixIndex] &= ~(1 << (int)point);
        }
    }
}
