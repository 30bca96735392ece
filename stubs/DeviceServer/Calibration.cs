// Stand-in for the middle-machine (中位机) device server: board calibration (自校, CMD_CALI 0x220). It reads the
// calibration packets of TPacketCali.Buf with the client's own classes (NetworkBase.CaliZWJPacket / CaliXWJPacket,
// Network.CaliPacketFactory) and answers from each channel's calibration state: enter/leave calibration, the
// calibration steps (output a set point), the sampled value, K/B write and read, box config, connect, base info,
// work status and occupation. Each simulated channel has gain and offset errors of its own in its output (DA) and in
// its sampling (AD); the K/B written to it corrects them:
//   output:  code = K_da * set / KScale + B_da;   actual = g_da * code + o_da
//   sample:  raw = g_ad * actual + o_ad;          reported = K_ad * raw / KScale + B_ad
// Values are board integers: 1 = 0.1 mV (voltage) or 100 nA (current, as the engine's ChlSetValue.CurrUnit); K in 1/KScale (Common.Cail.Calculate.KBValue).
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Cail;
using Network;
using NetworkBase;
using SELNEVEX;
using XwjType = Common.Cail.CailEnum.CaliXWJPacketType;
using ZwjType = Common.Cail.CailEnum.CaliPacketZWJType;

namespace DeviceServer
{
    /// <summary>calibration state of one simulated channel</summary>
    public class ChlCali
    {
        public const double VoltLsb = 1e-4;     // V per board unit
        public const double CurrLsb = 1e-7;     // A per board unit
        public const int KScale = Common.Cail.Calculate.KBValue.KScale;

        /// <summary>one written segment: K, B and the raw range it applies to</summary>
        public class KB
        {
            public uint K = (uint)KScale;
            public int B;
            public uint High = uint.MaxValue;
            public uint Low;
        }

        public readonly int ChlID;
        /// <summary>the channel's own errors: gain and offset (board units) of output and sampling, voltage and current</summary>
        public readonly double GainDaV, OffDaV, GainAdV, OffAdV, GainDaI, OffDaI, GainAdI, OffAdI;
        public bool InCali;
        /// <summary>the step being output: its type, range and set point; none: the channel rests at RestVolt</summary>
        public XwjType Step = XwjType.XWJMainZero;
        public byte Range;
        public uint SetValue;
        public double RestVolt = 3.0;
        /// <summary>written K/B: key (StepADType, range, segment)</summary>
        public readonly Dictionary<Tuple<byte, byte, byte>, KB> Table = new Dictionary<Tuple<byte, byte, byte>, KB>();

        public ChlCali(byte devType, ushort devID, int chlID)
        {
            ChlID = chlID;
            // fixed per channel, different for each: a few per mille of gain and some board units of offset
            var rnd = new Random(devType * 100003 + devID * 1009 + chlID);
            Func<double, double> err = span => (rnd.NextDouble() * 2 - 1) * span;
            GainDaV = 1 + err(0.004); OffDaV = err(30);
            GainAdV = 1 + err(0.004); OffAdV = err(30);
            GainDaI = 1 + err(0.004); OffDaI = err(20);
            GainAdI = 1 + err(0.004); OffAdI = err(20);
        }

        /// <summary>the voltage sampling (AD) type whose K/B the step applies: a DV, NCV or NDV step its own, any other step CV's;
        /// its output (DA) type is the next one</summary>
        byte VoltAD
        {
            get
            {
                switch (Step)
                {
                    case XwjType.XWJ_PART_TYPE_StepDV: return (byte)CailEnum.StepADType.FileChgVolAD;
                    case XwjType.XWJ_PART_TYPE_StepNCV: return (byte)CailEnum.StepADType.NoChgVolAD;
                    case XwjType.XWJ_PART_TYPE_StepNDV: return (byte)CailEnum.StepADType.NoChgVolADVerify;
                    default: return (byte)CailEnum.StepADType.ChgVolAD;
                }
            }
        }

        /// <summary>the K/B of the written segments of these calibration types whose raw range holds the value (none written: K=1, B=0)</summary>
        KB Find(Func<byte, bool> types, byte range, double raw)
        {
            var segs = Table.Where(kv => types(kv.Key.Item1) && kv.Key.Item2 == range).OrderBy(kv => kv.Key.Item3).Select(kv => kv.Value).ToList();
            return segs.FirstOrDefault(s => raw >= s.Low && raw <= s.High) ?? segs.FirstOrDefault() ?? new KB();
        }

        static double Apply(KB kb, double v) { return (double)kb.K * v / KScale + kb.B; }

        bool IsCurrStep { get { return Step == XwjType.XWJ_PART_TYPE_StepCC || Step == XwjType.XWJ_PART_TYPE_StepDC; } }
        bool IsDischarge { get { return Step == XwjType.XWJ_PART_TYPE_StepDC || Step == XwjType.XWJ_PART_TYPE_StepDV || Step == XwjType.XWJ_PART_TYPE_StepNDV; } }

        /// <summary>what the channel really outputs (board units): voltage and current (a current step drives the rest voltage)</summary>
        public void Actual(out double volt, out double curr)
        {
            volt = RestVolt / VoltLsb;
            curr = 0;
            if (Step == XwjType.XWJMainZero)
                return;
            if (IsCurrStep)
            {
                byte t = (byte)(IsDischarge ? CailEnum.StepADType.DisChgCurrSet : CailEnum.StepADType.ChgCurrSet);
                double code = Apply(Find(x => x == t, Range, SetValue), SetValue);
                curr = (IsDischarge ? -1 : 1) * (GainDaI * code + OffDaI);
                return;
            }
            double vcode = Apply(Find(x => x == VoltAD + 1, Range, SetValue), SetValue);
            volt = GainDaV * vcode + OffDaV;
        }

        /// <summary>the sampled voltage (V) and current (A) the board reports</summary>
        public void Sample(out float volt, out float curr)
        {
            double v, i;
            Actual(out v, out i);
            double rawV = GainAdV * v + OffAdV;
            volt = (float)(Apply(Find(x => x == VoltAD, Range, rawV), rawV) * VoltLsb);
            byte t = (byte)(i < 0 ? CailEnum.StepADType.DisChgCurrAD : CailEnum.StepADType.ChgCurrAD);
            double rawI = GainAdI * Math.Abs(i) + OffAdI * (i == 0 ? 0 : 1);
            curr = (float)(Math.Sign(i) * Apply(Find(x => x == t, Range, rawI), rawI) * CurrLsb);
        }
    }

    /// <summary>calibration packets of the client (TPacketCali) and their answers (TRespCali)</summary>
    public static class Calibration
    {
        /// <summary>channel calibration state, by device UID and channel</summary>
        static readonly Dictionary<Tuple<uint, int>, ChlCali> s_chls = new Dictionary<Tuple<uint, int>, ChlCali>();
        /// <summary>board config (CaliXWJSetDevConfig) by device UID and board</summary>
        static readonly Dictionary<Tuple<uint, int>, CaliXWJSetDevConfig> s_configs = new Dictionary<Tuple<uint, int>, CaliXWJSetDevConfig>();
        /// <summary>the channel the instruments (DMM) are connected to: the last one given a calibration step. Callers hold Server.Lock.</summary>
        public static ChlCali Probed;
        /// <summary>the temperature (℃) at the boards' aux temperature inputs: what the temperature calibrator outputs. Callers hold Server.Lock.</summary>
        public static double AuxTemperature = 25;
        /// <summary>board calibration head (CaliXWJSetCaliBaseInfo: time, software versions, person) by device UID and board</summary>
        static readonly Dictionary<Tuple<uint, int>, CaliXWJSetCaliBaseInfo> s_heads = new Dictionary<Tuple<uint, int>, CaliXWJSetCaliBaseInfo>();
        static readonly Dictionary<uint, Dictionary<int, byte>> s_occupy = new Dictionary<uint, Dictionary<int, byte>>();

        /// <summary>the channel's calibration state; null if the device has no such channel. Callers hold Server.Lock.</summary>
        public static ChlCali Chl(SimDevice dev, int chlID)
        {
            if (dev == null || dev.Chl((uint)chlID) == null)
                return null;
            var key = Tuple.Create(Common.ValueValidate.MakeDevUid(dev.DevType, dev.DevID), chlID);
            ChlCali c;
            if (!s_chls.TryGetValue(key, out c))
                s_chls[key] = c = new ChlCali(dev.DevType, dev.DevID, chlID) { RestVolt = dev.Chl((uint)chlID).Voltage };
            return c;
        }

        /// <summary>
        /// answers a TPacketCali (plus device): the reply goes in TRespCali.Buf as a version 1 packet, its result in the outer frame
        /// </summary>
        public static TRespCali OnPlus(SimDevice dev, TPacketCali req, out uint result)
        {
            byte[] buf = req.Buf.ToByteArray();
            result = 1;
            if (buf.Length < 3 || dev == null)
                return TRespCali.DefaultInstance;
            CaliZWJPacket pkt = CaliPacketFactory.CreatePackageInfo((ZwjType)buf[2]);
            if (pkt == null || pkt.Decode(buf) < 0 || !CaliZWJPacket.CheckCRC32(buf))
                return TRespCali.DefaultInstance;
            CaliBasePacketResp resp = Answer(dev, pkt);
            resp.ProtocolVersion = 1;
            resp.SessionID = pkt.SessionID;
            result = (uint)resp.Result;
            var data = new List<byte>();
            resp.Encode(data);
            return TRespCali.CreateBuilder().SetBuf(Google.ProtocolBuffers.ByteString.CopyFrom(data.ToArray())).Build();
        }

        static CaliBasePacketResp Answer(SimDevice dev, CaliZWJPacket pkt)
        {
            uint uid = Common.ValueValidate.MakeDevUid(dev.DevType, dev.DevID);
            int boards = (dev.Channels.Count + 7) / 8;
            switch ((ZwjType)pkt.CmdIDEx2)
            {
                case ZwjType.工作状态检查:
                    var work = new CaliPacketZWJCheckWorkResp { CmdIDEx2 = (byte)ZwjType.QUERY_WORK_ST_PROTO };
                    for (int b = 0; b < boards; b++)
                        work.DevWorkStatusList[b] = (byte)(dev.Channels.Skip(b * 8).Take(8).Any(c => c.Running) ? 1 : 0);
                    return work;
                case ZwjType.校准占用操作:
                    var occ = (CaliPacketZWJOccupy)pkt;
                    Dictionary<int, byte> masks;
                    if (!s_occupy.TryGetValue(uid, out masks))
                        s_occupy[uid] = masks = new Dictionary<int, byte>();
                    foreach (var kv in occ.SubDevChlID)
                    {
                        byte old;
                        masks.TryGetValue(kv.Key, out old);
                        masks[kv.Key] = (byte)(occ.Occupy == 1 ? old | kv.Value : old & ~kv.Value);   // 1 occupy, 2 (or 0) release
                    }
                    return new CaliPacketZWJOccupyResp { CmdIDEx2 = (byte)ZwjType.OCCUPY_DEV_CHL_PROTO };
                case ZwjType.校准占用检查:
                    var query = new CaliPacketZWJCheckOccupyResp { CmdIDEx2 = (byte)ZwjType.QUERY_OCCUPY_PROTO };
                    if (s_occupy.ContainsKey(uid))
                        query.SubDevChlID = new Dictionary<int, byte>(s_occupy[uid]);
                    return query;
                case ZwjType.透传消息:
                    var trans = new CaliPacketZWJMsgTransmitResp { CmdIDEx2 = (byte)ZwjType.XWJ_PROTOCOL };
                    trans.SetXWJMsg(AnswerXwj(dev, ((CaliPacketZWJMsgTransmit)pkt).GetXwjMsgBuffer()));
                    return trans;
                default:
                    return new CaliPacketZWJMsgTransmitResp { CmdIDEx2 = (byte)ZwjType.XWJ_PROTOCOL, Result = 1 };
            }
        }

        static T Resp<T>(CaliXWJPacket req, Cmd_ResultCode result) where T : CaliXWJCommonSetValueResp, new()
        {
            return new T { BoardAddr = req.BoardAddr, ChannelAddr = req.ChannelAddr, Result = (byte)result };
        }

        /// <summary>the lower board's answer to one calibration packet</summary>
        /// <summary>forgets every channel's calibration state, board config and occupation</summary>
        public static void Reset()
        {
            s_chls.Clear();
            s_configs.Clear();
            s_heads.Clear();
            s_occupy.Clear();
            Probed = null;
            AuxTemperature = 25;
        }

        /// <summary>the channel (board, index on the board) is occupied by calibration (校准占用操作)</summary>
        static bool Occupied(SimDevice dev, int board, int chlAddr)
        {
            Dictionary<int, byte> masks;
            byte mask;
            return s_occupy.TryGetValue(Common.ValueValidate.MakeDevUid(dev.DevType, dev.DevID), out masks)
                && masks.TryGetValue(board, out mask) && (mask & (1 << chlAddr)) != 0;
        }

        static CaliXWJPacket AnswerXwj(SimDevice dev, byte[] buf)
        {
            if (!CaliXWJPacket.CheckCRC(buf))
                return new CaliXWJUnSupResp { Result = (byte)Cmd_ResultCode.EN_PARAMERR };
            CaliXWJPacket req = CaliPacketFactory.CreateXWJPrtclMsg((XwjType)buf[2], 0, 0);
            if (req == null)
                return new CaliXWJUnSupResp { BoardAddr = buf[0], ChannelAddr = buf[1], Result = (byte)Cmd_ResultCode.EN_PARAMERR };
            req.Decode(buf);
            int board = req.BoardAddr;
            var boardChls = Enumerable.Range(board * 8 + 1, 8).Select(id => Chl(dev, id)).Where(c => c != null).ToList();
            ChlCali chl = Chl(dev, board * 8 + req.ChannelAddr + 1);
            if (boardChls.Count == 0)
                return Resp<CaliXWJUnSupResp>(req, Cmd_ResultCode.EN_PARAMERR);
            // K/B need the channel in calibration (进入校准); sampling and output also run on a channel the
            // calibration occupies (校准占用) outside calibration, with its written K/B applied (accuracy check)
            Func<bool> notInCali = () => chl == null || !chl.InCali;
            Func<bool> notReady = () => notInCali() && !Occupied(dev, board, req.ChannelAddr);
            switch ((XwjType)req.XwjCmdID)
            {
                case XwjType.校准链接:
                    var conn = Resp<CaliXWJConnectResp>(req, Cmd_ResultCode.EN_EXECOK);
                    conn.ClientType = (byte)(board == 0 ? 0 : 1);
                    conn.VerInfo = new byte[] { 1, 0, 0, 25, 1, 23 };
                    conn.MasterID = System.Text.Encoding.ASCII.GetBytes("SIM01");
                    conn.CaliDateTime = DateTime.Now;
                    conn.BoardType = conn.ClientType;
                    conn.BoardNo = (byte)board;
                    conn.LogicChannelNum = (byte)boardChls.Count;
                    return conn;
                case XwjType.获取下位机基本参数:
                    var info = Resp<CaliXWJGetBaseInfoResp>(req, Cmd_ResultCode.EN_EXECOK);
                    info.BoardType = (byte)(board == 0 ? 0 : 1);
                    info.BoardNo = (byte)board;
                    info.SoftWareVer = BitConverter.GetBytes(0x01000000u);
                    info.LogicChannelNum = (byte)boardChls.Count;
                    info.VoltRangeNum = 1;
                    info.CurrRangeNum = 1;
                    return info;
                case XwjType.XWJ_PART_TYPE_BeginCali:
                case XwjType.XWJ_PART_TYPE_EndCali:
                    bool enter = req.XwjCmdID == (byte)XwjType.XWJ_PART_TYPE_BeginCali;
                    foreach (ChlCali c in chl == null ? boardChls : new List<ChlCali> { chl })
                    {
                        c.InCali = enter;
                        c.Step = XwjType.XWJMainZero;
                    }
                    return Resp<CaliXWJBeginCaliResp>(req, Cmd_ResultCode.EN_EXECOK);
                case XwjType.XWJ_PART_TYPE_StepCV:
                case XwjType.XWJ_PART_TYPE_StepDV:
                case XwjType.XWJ_PART_TYPE_StepCC:
                case XwjType.XWJ_PART_TYPE_StepDC:
                case XwjType.XWJ_PART_TYPE_StepNCV:
                case XwjType.XWJ_PART_TYPE_StepNDV:
                    if (notReady())
                        return Resp<CaliXWJSetStepCVResp>(req, Cmd_ResultCode.EN_EXECFAIL);
                    var step = (CaliXWJSetStep)req;
                    chl.Step = (XwjType)req.XwjCmdID;
                    chl.Range = step.CurRangeType;
                    chl.SetValue = step.SetValue;
                    Probed = chl;
                    return Resp<CaliXWJSetStepCVResp>(req, Cmd_ResultCode.EN_EXECOK);
                case XwjType.XWJ_PART_TYPE_SetChannelShut:
                    if (chl != null)
                        chl.Step = XwjType.XWJMainZero;
                    return Resp<CaliXWJSetChannelShutResp>(req, Cmd_ResultCode.EN_EXECOK);
                case XwjType.XWJ_PART_TYPE_Sample_SampleInfo:
                    var sample = Resp<CaliXWJGetSampleInfoResp>(req, notReady() ? Cmd_ResultCode.EN_EXECFAIL : Cmd_ResultCode.EN_EXECOK);
                    if (!notReady())
                        chl.Sample(out sample.VolValue, out sample.CurValue);
                    sample.SampleType = ((CaliXWJGetSampleInfo)req).SampleType;
                    return sample;
                case XwjType.XWJ_PART_TYPE_CheckOperaResult:
                    // the last operation (a K/B write) is done at once
                    return Resp<CaliXWJCheckOperaResultResp>(req, Cmd_ResultCode.EN_EXECOK);
                case XwjType.XWJ_PART_TYPE_Get_AuxChannelValue:
                    // the aux channel's temperature probe is wired to the temperature calibrator: it reads what the calibrator outputs (0.01 ℃)
                    var auc = Resp<CaliXWJGetAucChannelValueResp>(req, Cmd_ResultCode.EN_EXECOK);
                    auc.TempValue = (int)Math.Round(AuxTemperature * 100);
                    if (chl != null)
                    {
                        float v, i;
                        chl.Sample(out v, out i);
                        auc.VolValue = (int)Math.Round(v);
                    }
                    return auc;
                case XwjType.XWJ_PART_TYPE_Get_VoltCurr:
                    var vc = Resp<CaliXWJGetVoltCurrResp>(req, notReady() ? Cmd_ResultCode.EN_EXECFAIL : Cmd_ResultCode.EN_EXECOK);
                    if (!notReady())
                        chl.Sample(out vc.VolValue, out vc.CurrValue);
                    vc.SampleType = ((CaliXWJGetVoltCurr)req).SampleType;
                    return vc;
                case XwjType.XWJ_PART_TYPE_Set_CaliData:
                    if (notInCali())
                        return Resp<CaliXWJSetCaliDataResp>(req, Cmd_ResultCode.EN_EXECFAIL);
                    var set = (CaliXWJSetCaliData)req;
                    byte range = set.VolRangeType != 0 ? set.VolRangeType : set.CurRangeType;
                    chl.Table[Tuple.Create(set.CaliType, range, set.CaliPlace1)] = new ChlCali.KB
                    {
                        K = set.KValue, B = set.BValue, High = set.HighPoint > set.LowPoint ? set.HighPoint : uint.MaxValue, Low = set.LowPoint,
                    };
                    return Resp<CaliXWJSetCaliDataResp>(req, Cmd_ResultCode.EN_EXECOK);
                case XwjType.XWJ_PART_TYPE_Get_CaliData:
                    if (chl == null)
                        return Resp<CaliXWJGetCaliDataResp>(req, Cmd_ResultCode.EN_PARAMERR);
                    var get = (CaliXWJGetCaliData)req;
                    ChlCali.KB kb;
                    if (!chl.Table.TryGetValue(Tuple.Create(get.CaliType, get.rangeIndex, get.CaliSegmentIndex), out kb))
                        kb = new ChlCali.KB();
                    var read = Resp<CaliXWJGetCaliDataResp>(req, Cmd_ResultCode.EN_EXECOK);
                    read.CaliType = get.CaliType;
                    read.rangeIndex = get.rangeIndex;
                    read.CaliSegmentIndex = get.CaliSegmentIndex;
                    read.KValue = kb.K;
                    read.BValue = kb.B;
                    return read;
                case XwjType.XWJ_PART_TYPE_Set_CaliBaseInfo:
                    s_heads[Tuple.Create(Common.ValueValidate.MakeDevUid(dev.DevType, dev.DevID), board)] = (CaliXWJSetCaliBaseInfo)req;
                    return Resp<CaliXWJSetCaliBaseInfoResp>(req, Cmd_ResultCode.EN_EXECOK);
                case XwjType.XWJ_PART_TYPE_Get_CaliBaseInfo:
                    CaliXWJSetCaliBaseInfo head;
                    var headResp = Resp<CaliXWJGetCaliBaseInfoResp>(req, Cmd_ResultCode.EN_EXECOK);
                    if (s_heads.TryGetValue(Tuple.Create(Common.ValueValidate.MakeDevUid(dev.DevType, dev.DevID), board), out head))
                    {
                        headResp.CaliDateTime = head.CaliDateTime;
                        headResp.CaliSoftVer = head.CaliSoftVer;
                        headResp.CaliToolSoftVer = head.CaliToolSoftVer;
                        headResp.CaliPersion = head.CaliPersion;
                    }
                    headResp.kbChangeTime = (uint)boardChls.Sum(c => c.Table.Count);
                    return headResp;
                case XwjType.SetDevConfig:
                    var cfgReq = (CaliXWJSetDevConfig)req;
                    var key = Tuple.Create(Common.ValueValidate.MakeDevUid(dev.DevType, dev.DevID), board);
                    CaliXWJSetDevConfig cfg;
                    if (!s_configs.TryGetValue(key, out cfg))
                        cfg = new CaliXWJSetDevConfig { Type = CaliXWJSetDevConfig.DefTypeMain, LogicChlNum = (byte)boardChls.Count, DesignChlNum = (byte)boardChls.Count, LogicStart = (byte)(board * 8) };
                    if (cfgReq.readOrSet == CaliXWJSetDevConfig.DefSet)
                        s_configs[key] = cfg = cfgReq;
                    // the reply is the config followed by the result byte: the layout of the request with the result in
                    // the place of its version byte (CaliXWJSetDevConfigResp.Decode)
                    var cfgResp = new CaliXWJSetDevConfig
                    {
                        XwjCmdID = (byte)XwjType.CALI_XWJ_SET_DEV_CONFIG_RESP, BoardAddr = req.BoardAddr, readOrSet = cfgReq.readOrSet,
                        Type = cfg.Type, isMeterDev = cfg.Type == CaliXWJSetDevConfig.DefTypeMeter, SampleRate = cfg.SampleRate, CVDSupport = cfg.CVDSupport,
                        LogicChlNum = cfg.LogicChlNum, LogicStart = cfg.LogicStart, DesignChlNum = cfg.DesignChlNum,
                        ToolLogicChlNum = cfg.ToolLogicChlNum, ToolDesignChlNum = cfg.ToolDesignChlNum,
                        MultimeterVoltRange = cfg.MultimeterVoltRange, MultimeterVoltPrecision = cfg.MultimeterVoltPrecision,
                        MultimeterCurrRange = cfg.MultimeterCurrRange, MultimeterCurrPrecision = cfg.MultimeterCurrPrecision,
                        ResistanceValue = cfg.ResistanceValue, XWJSampleType = cfg.XWJSampleType,
                        ProtocolVer = (byte)Cmd_ResultCode.EN_EXECOK,
                    };
                    return cfgResp;
                default:
                    return Resp<CaliXWJUnSupResp>(req, Cmd_ResultCode.EN_PARAMERR);
            }
        }
    }
}
