/*
 * Runs the stages of continue-style commands on the newer protocol one response at a time. SetCmds
 * prepares the channel-info frames, SendStage sends the current stage, and SendNextCmd, called
 * after each successful response, moves an index or the stage before sending again. A clear frame
 * goes first when SetClearFlag was called. Subclasses supply the Start-stage frame and each
 * stage's response type.
 */
using System;
using System.Collections.Generic;
using Common;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议中带工步下发的续测类命令(重置工步、升级调序、历史数据接续)的公共顺序：
    /// 可选的清除标志(0x20B) → 通道信息(0x203，通道与工步GUID) → 备注(0x207) → DBC(0x226) → 工步(0x204)
    /// → SIM(0x20E) → 全局保护(0x224) → 本命令的帧(GetCmdFrame) → 接续(0x209)。不发送启动/启动确认。
    /// 每个阶段的回应按 GetCmdType 返回的类型匹配。
    /// </summary>
    public abstract class CmdStepPlus : CmdStart85
    {
        public const ushort CMD_CLEAR = 0x020B;
        public const ushort CMD_RESUME = 0x0209;

        /// <summary>命令所在通道</summary>
        public int ChlID { get; set; }

        /// <summary>先清除通道标志</summary>
        private bool _clearFlag;
        /// <summary>
        /// Becomes true in SendNextCmd after the clear frame is answered, and from then on
        /// SendStage skips the clear frame.
        /// </summary>
        private bool _clearSent;
        /// <summary>通道信息命令组</summary>
        private List<PacketPlus> _listChlCmd = new List<PacketPlus>();
        /// <summary>
        /// Points at the next frame in _listChlCmd to send.
        /// </summary>
        private int _chlIndex;

        protected CmdStepPlus(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
        }

        /// <summary>
        /// 设置各命令组；未设置启动参数时，通道信息为本通道和工步的GUID
        /// </summary>
        public override void SetCmds()
        {
            // Without a Step, a new one is created so that the GUID and GlobalPrt reads here and
            // in SendStage do not hit null.
            if (null == Step)
            {
                Step = new Step();
            }
            // With no channel entries, one is built from ChlID and the step GUID, so the
            // channel-info frames always name this channel.
            if (StartInfo.ChAndStepCount == 0)
            {
                TStartChlStep.Builder chlStep = TStartChlStep.CreateBuilder();
                chlStep.StepGuid = Google.ProtocolBuffers.ByteString.CopyFrom(Step.GUID.ToByteArray());
                chlStep.AddChs(TStartChl.CreateBuilder().SetChNo((uint)ChlID).Build());
                StartInfo = StartInfo.ToBuilder().AddChAndStep(chlStep.Build()).Build();
            }
            base.SetCmds();
            // Clearing before splitting keeps repeated SetCmds calls from stacking duplicate 0x203
            // frames.
            _listChlCmd.Clear();
            _chlIndex = 0;
            SetSubCmd(StartInfo, 0x0203, _listChlCmd);
        }

        /// <summary>
        /// 下发工步前先清除通道标志
        /// </summary>
        public void SetClearFlag()
        {
            _clearFlag = true;
        }

        /// <summary>本命令的帧，在全局保护之后、接续之前发送</summary>
        protected abstract PacketPlus GetCmdFrame();

        /// <summary>各阶段回应所匹配的命令类型(通道信息阶段的回应只匹配启动类型)</summary>
        protected abstract CmdType GetCmdType(Progress progress);

        public override void SendCmd()
        {
            SendStage();
            // The timer and retry count are reset here, and base.SendCmd is not called.
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            SendStage();
            LastSendTime = DateTime.Now;
            ResendTimes++;
        }

        public override bool SendNextCmd()
        {
            if (_clearFlag && !_clearSent)
            {
                // After the clear frame is answered, only the flag changes, so the stage for the
                // current k is sent next without advancing.
                _clearSent = true;
            }
            else if (k >= Progress.StartConfirm)
            {
                // At or past StartConfirm nothing more is sent, and false tells the queue the
                // command is done.
                return false;
            }
            else if (k == Progress.ChlInfo)
            {
                // Only the index moves here, and SendStage ends the stage when the index reaches
                // the frame count. For example, 2 frames go out as 0 and 1, then index 2 moves on.
                _chlIndex++;
            }
            else if (k == Progress.Step)
            {
                _stepIndex++;
            }
            else if (k == Progress.DBC)
            {
                _dbcIndex++;
            }
            else if (k == Progress.SimFile)
            {
                _simFileIndex++;
            }
            else if (k == Progress.RemarkInfo)
            {
                _remarkIndex++;
            }
            else
            {
                // Any other stage, such as GlobalPrt or Start, moves straight to the next Progress
                // value.
                NextProgress();
            }

            SendCmd();
            return true;
        }

        private void SendStage()
        {
            if (_clearFlag && !_clearSent)
            {
                // 清除标志的回应按历史数据接续匹配
                _currCmdType = CmdType.HisContinue;
                SendNetWork.SendCmd(NewChlFrame(CMD_CLEAR, TPacketClear.CreateBuilder().AddChNo((uint)ChlID).Build()));
                return;
            }

            // The response type is set before sending so the reply is matched to the stage
            // actually sent.
            _currCmdType = GetCmdType(k);
            switch (k)
            {
                case Progress.ChlInfo:
                    // Past the last frame, the stage advances and SendStage recurses within the
                    // same call, so an empty list skips the stage.
                    if (_chlIndex >= _listChlCmd.Count)
                    {
                        NextProgress();
                        SendStage();
                        return;
                    }
                    SendNetWork.SendCmd(_listChlCmd[_chlIndex]);
                    break;
                case Progress.RemarkInfo:
                    SendRemarkInfo();
                    break;
                case Progress.DBC:
                    SendDbc();
                    break;
                case Progress.Step:
                    SendStep();
                    break;
                case Progress.SimFile:
                    SendSim();
                    break;
                case Progress.GlobalPrt:
                    // A step without global protection skips this stage in the same way.
                    if (null == Step.GlobalPrt)
                    {
                        NextProgress();
                        SendStage();
                        return;
                    }
                    SendNetWork.SendCmd(PackGlobalPrt(Step.GlobalPrt, DevType, DevID, true));
                    break;
                case Progress.Start:
                    SendNetWork.SendCmd(GetCmdFrame());
                    break;
                // Any stage not listed above sends the resume frame for ChlID.
                default:
                    SendNetWork.SendCmd(NewChlFrame(CMD_RESUME, TPacketResume.CreateBuilder().AddChNo((uint)ChlID).Build()));
                    break;
            }
        }

        /// <summary>
        /// 发往本设备的一帧
        /// </summary>
        protected PacketPlus NewChlFrame(ushort cmd, ProtoInterface proto)
        {
            PacketPlus packet = new PacketPlus(cmd, proto);
            packet.DevType = DevType;
            packet.DevID = DevID;
            return packet;
        }
    }
}
