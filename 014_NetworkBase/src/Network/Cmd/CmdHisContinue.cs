/*
 * Builds the continue-data frame for the Plus-protocol history resume and tells the CmdStepPlus
 * sequence which reply type each stage waits for. GetCmdFrame packs the GUID, channel, test ID,
 * resume type and the optional last record and file into one TPacketESFileInfo.
 */
using System.Threading;
using Google.ProtocolBuffers;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议历史数据接续：下发工步后发接续数据(0x219，TPacketESFileInfo：GUID、通道、测试ID、接续方式、
    /// 最后一条数据、接续文件)，再接续通道(0x209)。续测源通道为 HisContinueChl。
    /// 备注/DBC/工步阶段的回应按 sendStepSnPlus 匹配，其余阶段按 HisContinue 匹配。
    /// </summary>
    public class CmdHisContinue : CmdStepPlus
    {
        public const ushort CMD_HIS_CONTINUE = 0x0219;

        /// <summary>
        /// Shared by every instance of this class. Interlocked.Increment gives each new command a
        /// distinct value, the first being 1, even when commands are created on several threads.
        /// </summary>
        private static int _globalPacketIndex;

        /// <summary>接续后通道的状态</summary>
        public TResumType ContinueType { get; set; }
        /// <summary>接续文件数据</summary>
        public byte[] EsBuf { get; set; }
        /// <summary>最后一条数据</summary>
        public TProtoOneDf.Builder LastDf { get; set; }
        /// <summary>测试ID</summary>
        public uint TestID { get; set; }
        /// <summary>本命令的序号(非0)，调用方用它识别命令</summary>
        public uint GlobalPacketIndex { get; private set; }

        public CmdHisContinue(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _currCmdType = CmdType.HisContinue;
            GlobalPacketIndex = (uint)Interlocked.Increment(ref _globalPacketIndex);
        }

        protected override PacketPlus GetCmdFrame()
        {
            TPacketESFileInfo.Builder build = TPacketESFileInfo.CreateBuilder();
            build.Guid = ByteString.CopyFrom(Guid);
            build.ChNo = (uint)ChlID;
            build.TestId = TestID;
            build.ResumType = ContinueType;
            // LastDf and EsBuf are optional; when either is null, its field is simply left unset
            // in the message.
            if (null != LastDf)
            {
                build.LastDf = LastDf.Build();
            }
            if (null != EsBuf)
            {
                build.EsFile = ByteString.CopyFrom(EsBuf);
            }
            return NewChlFrame(CMD_HIS_CONTINUE, build.Build());
        }

        protected override CmdType GetCmdType(Progress progress)
        {
            // The channel-info stage is matched as sendStartInfo. Stages not named here, including
            // the continue-data frame, fall through to HisContinue.
            if (progress == Progress.ChlInfo)
            {
                return CmdType.sendStartInfo;
            }
            if (progress == Progress.RemarkInfo || progress == Progress.DBC || progress == Progress.Step)
            {
                return CmdType.sendStepSnPlus;
            }
            return CmdType.HisContinue;
        }
    }
}
