/*
 * A message starts in Waiting and moves to Success, Fail or Exception through the SetResp methods
 * or SetReplyType. IsReplied turns true on any of them.
 */
using System;

namespace Common.NewCali
{
    /// <summary>
    /// 新校准界面的一条命令及其回应: 发送时记下设备、下位机、会话和包类型, 回应处理后置回应状态
    /// </summary>
    public class CaliCmdReplyMsg
    {
        /// <summary>回应状态</summary>
        public enum ReplyStates
        {
            /// <summary>还没有回应</summary>
            Waiting,
            Success,
            Fail,
            Exception,
        }

        public DevType.type DevType;
        public ushort DevID;
        /// <summary>下位机号, 从1开始</summary>
        public int XwjID;
        public uint SessionID;
        /// <summary>
        /// Both packet types stay Unkown until the sender fills them.
        /// </summary>
        public CaliEnum.CaliZwjPacketTypes ZwjPacketType = CaliEnum.CaliZwjPacketTypes.Unkown;
        public CaliEnum.CaliXwjPacketTypes XwjPacketType = CaliEnum.CaliXwjPacketTypes.Unkown;
        public CaliEnum.StepADTypes StepADType;
        public byte RangeIndex;
        public byte SegIndex;

        /// <summary>回应的结果码</summary>
        public int Result;
        /// <summary>
        /// Stays Waiting until a setter runs. The setters do not check the current state, so a
        /// later call overwrites an earlier outcome.
        /// </summary>
        public ReplyStates ReplyState = ReplyStates.Waiting;
        /// <summary>电压(V)</summary>
        public double VoltValue;
        /// <summary>电流(A)</summary>
        public double CurrValue;
        public double TempValue;

        public bool IsReplied { get { return ReplyState != ReplyStates.Waiting; } }

        public void SetRespSuccess()
        {
            ReplyState = ReplyStates.Success;
        }

        public void SetRespFail()
        {
            ReplyState = ReplyStates.Fail;
        }

        public void SetRespException()
        {
            ReplyState = ReplyStates.Exception;
        }

        /// <summary>
        /// 记下结果码, 按 bSuccess 置成功或失败
        /// </summary>
        public void SetReplyType(bool bSuccess, int nResult)
        {
            // Only this setter stores Result. The SetResp methods leave it at its last value.
            Result = nResult;
            ReplyState = bSuccess ? ReplyStates.Success : ReplyStates.Fail;
        }
    }
}
