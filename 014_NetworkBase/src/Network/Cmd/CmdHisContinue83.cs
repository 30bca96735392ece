/*
 * Queues the old-protocol history resume on top of CmdStart76. The step stage uses the BTS83 step
 * packets, and the start stage sends the resume file in fixed-size chunks followed by one
 * special-continue packet. The file comes from SetEsFile, and TestID is taken from the history
 * channel or set to 0 when there is none.
 */
using System.Collections.Generic;
using System.Threading;
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// 旧协议(BTS83)历史数据接续：条码 → 映射 → [DBC/SMBUS] → 工步(PacketSendStep80) → 接续文件(PacketSendZwjFile)
    /// → 特殊接续(PacketSpecialContinue，ContinueType)。工步以外各包的回应按 CT_HisContinue 匹配。
    /// </summary>
    public class CmdHisContinue83 : CmdStart76
    {
        /// <summary>每个接续文件包的字节数</summary>
        public const int PacketDataLen = 1024;

        /// <summary>
        /// Separate from CmdHisContinue's counter, so commands of the two classes can hold the same
        /// GlobalPacketIndex value.
        /// </summary>
        private static int _globalPacketIndex;
        /// <summary>
        /// Stays empty until SetEsFile is called, and an empty buffer sends no file packets.
        /// </summary>
        private byte[] _esBuf = new byte[0];

        /// <summary>接续的通道</summary>
        public Channel Chl { get; set; }
        /// <summary>历史数据所在通道</summary>
        public Channel ChlHis { get; set; }
        /// <summary>历史数据的最后一条</summary>
        public Common.Ndc.NdcFile LastDf { get; set; }
        /// <summary>最大数据序号</summary>
        public uint MaxSeqID { get; set; }
        public PacketSpecialContinue.Type ContinueType { get; set; } = PacketSpecialContinue.Type.Continue;
        public uint RunIndex { get; set; }
        public uint LogCount { get; set; }
        public uint FreeCount { get; set; }
        public uint TestID { get; set; }
        public BackupParam BackupTask { get; set; }
        /// <summary>本命令的序号(非0)，调用方用它识别命令</summary>
        public uint GlobalPacketIndex { get; private set; }

        public CmdHisContinue83(OnLineInterface netWork, Channel chl, Channel chlHis, Common.Ndc.NdcFile lastDf, uint nMaxSeqID)
            : base(netWork)
        {
            _currCmdType = CmdType.CT_HisContinue;
            Chl = chl;
            ChlHis = chlHis;
            LastDf = lastDf;
            MaxSeqID = nMaxSeqID;
            TestID = null != chlHis ? chlHis.TestID : 0;
            GlobalPacketIndex = (uint)Interlocked.Increment(ref _globalPacketIndex);
        }

        /// <summary>
        /// 设置接续文件数据
        /// </summary>
        public void SetEsFile(byte[] esBuf)
        {
            // The caller's array is kept rather than copied, so changes made to it before
            // AddStartCmds runs are what get sent. Null becomes an empty array.
            _esBuf = esBuf ?? new byte[0];
        }

        protected override void AddStepCmds()
        {
            AddStep80Cmds();
        }

        protected override void AddStartCmds()
        {
            // Ceiling division: a 2500-byte file gives (2500 + 1023) / 1024 = 3 packets of 1024,
            // 1024 and 452 bytes. An empty file gives 0, so only the resume packet is queued.
            int nCount = (_esBuf.Length + PacketDataLen - 1) / PacketDataLen;
            for (int i = 0; i < nCount; i++)
            {
                int nLen = System.Math.Min(PacketDataLen, _esBuf.Length - i * PacketDataLen);
                byte[] data = new byte[nLen];
                System.Array.Copy(_esBuf, i * PacketDataLen, data, 0, nLen);
                PacketSendZwjFile file = NewPacket<PacketSendZwjFile>();
                file.CmdTypee = PacketSendZwjFile.CmdType.CT_ESFILE;
                file.FileData = data;
                // File chunks are matched under CMDTypeHisTestStepCon; only the resume packet
                // below uses CT_HisContinue.
                AddCmd(file, CmdType.CMDTypeHisTestStepCon);
            }

            PacketSpecialContinue resume = NewPacket<PacketSpecialContinue>();
            resume.ContinueType = ContinueType;
            resume.Channel = ChannelID;
            resume.Guid = Guid;
            AddCmd(resume, CmdType.CT_HisContinue);
        }
    }
}
