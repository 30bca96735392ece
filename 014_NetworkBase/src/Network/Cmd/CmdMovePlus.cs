/*
 * Runs the Plus-protocol move as its own list of five frames, with a parallel list of reply types,
 * built once on the first send. Each send sets _currCmdType from the current entry so that the
 * reply is matched against that stage. SendNextCmd advances the index until the list is exhausted.
 * SendCmd and ResendCmd send straight through SendNetWork without calling the base versions.
 */
using System;
using System.Collections.Generic;
using Common;
using Google.ProtocolBuffers;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议调序(不改工步)：停止源通道(0x208) → 目标通道信息(0x203) → 备注(0x207，续测通道为源通道)
    /// → 调序(0x210，TPacketStart 带本命令GUID) → 接续目标通道(0x209)。
    /// 停止和接续的回应按 MOVE 匹配；作为 CmdUpgradeMovePlus，调序失败时可按升级调序处理。
    /// </summary>
    public class CmdMovePlus : CmdUpgradeMovePlus
    {
        /// <summary>
        /// _listCmd and _listCmdType stay aligned by index, and Add is the only place either list
        /// grows.
        /// </summary>
        private List<PacketPlus> _listCmd = new List<PacketPlus>();
        private List<CmdType> _listCmdType = new List<CmdType>();
        /// <summary>
        /// Never reset, so once the index passes the last frame, further sends do nothing.
        /// </summary>
        private int _cmdIndex;

        public CmdMovePlus(OnLineInterface netWork, Channel chlMoveFrom, Channel chlMoveTo, byte btDevType, ushort sDevID)
            : base(netWork, chlMoveFrom, chlMoveTo, btDevType, sDevID)
        {
            _currCmdType = CmdType.MOVE;
        }

        private void SetMoveCmds()
        {
            PacketPlus stop = NewChlFrame((ushort)PacketHead.Type.STOP,
                TPacketStop.CreateBuilder().AddChNo((uint)MoveFromChl.ChlID).Build());
            // Only the stop frame is re-addressed to the source channel's device; the later frames
            // keep whatever NewChlFrame set.
            stop.DevType = (byte)MoveFromChl.DevType;
            stop.DevID = MoveFromChl.DevID;
            Add(stop, CmdType.MOVE);

            TStartChlStep.Builder chlStep = TStartChlStep.CreateBuilder();
            chlStep.AddChs(TStartChl.CreateBuilder().SetChNo((uint)MoveToChl.ChlID).Build());
            TPacketStartInfo.Builder startInfo = TPacketStartInfo.CreateBuilder();
            startInfo.Guid = ByteString.CopyFrom(Guid);
            startInfo.AddChAndStep(chlStep.Build());
            Add(NewChlFrame(0x0203, startInfo.Build()), CmdType.sendStartInfo);

            TPacketRemarkInfo.Builder remark = TPacketRemarkInfo.CreateBuilder();
            remark.Guid = ByteString.CopyFrom(Guid);
            remark.EsDevType = (uint)MoveFromChl.DevType;
            remark.EsDevID = MoveFromChl.DevID;
            remark.EsUnitID = MoveFromChl.UnitID;
            remark.EsChlID = (uint)MoveFromChl.ChlID;
            remark.ESTestID = MoveFromChl.TestID;
            Add(NewChlFrame(0x0207, remark.Build()), CmdType.upgradeMovePlus);
            Add(GetCmdFrame(), CmdType.MoveEx);
            Add(NewChlFrame(CMD_RESUME, TPacketResume.CreateBuilder().AddChNo((uint)MoveToChl.ChlID).Build()), CmdType.MOVE);
        }

        private void Add(PacketPlus packet, CmdType cmdType)
        {
            _listCmd.Add(packet);
            _listCmdType.Add(cmdType);
        }

        private void SendCurrCmd()
        {
            if (_listCmd.Count == 0)
            {
                // Frames are built from the channels and Guid as they are at the first send; later
                // changes to those values are not picked up.
                SetMoveCmds();
            }
            if (_cmdIndex < _listCmd.Count)
            {
                _currCmdType = _listCmdType[_cmdIndex];
                SendNetWork.SendCmd(_listCmd[_cmdIndex]);
            }
        }

        public override void SendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;
            // A fresh send clears the retry count, while ResendCmd increments it and sends the
            // same frame again.
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;
            ResendTimes++;
        }

        public override bool SendNextCmd()
        {
            _cmdIndex++;
            // Returns false once the index passes the fifth frame. Otherwise it sends the next
            // frame: for example, index 1 sends the start-info frame.
            if (_cmdIndex >= _listCmd.Count)
            {
                return false;
            }
            SendCmd();
            return true;
        }
    }
}
