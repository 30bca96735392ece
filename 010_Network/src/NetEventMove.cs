/*
 * Adds source-channel fields to NetEvent; NetEventHisContinue extends it further with a history
 * test ID.
 */
using Common;

namespace Network
{
    /// <summary>
    /// 拷贝迁移成功的消息：DevType/DevID/UnitID/ChlID 是目标通道，MoveFrom* 是源通道
    /// </summary>
    public class NetEventMove : NetEvent
    {
        public DevType.type MoveFromDevTypee;
        public ushort MoveFromDevID;
        public byte MoveFromUnitID;
        public int MoveFromChlID;
    }
}
