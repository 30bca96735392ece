using Common;
using SELNEVEX;

namespace Proto
{
    /// <summary>
    /// 控制工步中多路切换(UDP)控制的参数。
    /// 协议 TProtoCtrlStepPara 中其余未被 ProtoStep 直接读写的字段是 BMS 数据(BmsData/CanDbcCount/
    /// Rs485BinData/Rs485DbcCount/SmbusBin/SmbusPath)；Common.ControlStep 还没有保存它们的字段，
    /// 所以这里只写入/读出控制类型。
    /// </summary>
    public static class ProtoCtrlStep
    {
        public static void Encode(TProtoCtrlStepPara.Builder ctrlMsg, ControlStep ctrlStep)
        {
            ctrlMsg.CtrlType = (uint)ctrlStep.ControlType;
        }

        public static void Decode(TProtoCtrlStepPara pro, ControlStep ctrlStep)
        {
            ctrlStep.ControlType = (ControlStep.CtrlType)pro.CtrlType;
        }
    }
}
