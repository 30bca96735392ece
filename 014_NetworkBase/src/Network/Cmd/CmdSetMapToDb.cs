/*
 * Queues a PacketDelChlMap and then a PacketSetChlMapDb, both under typeSet; both are get-only
 * properties that callers fill in place.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 批量设置设备映射：先发 CmdDelMap 删除原有映射，回应后发 CmdSetMap 保存新映射
    /// </summary>
    public class CmdSetMapToDb : CmdToSvrList
    {
        /// <summary>删除原有映射</summary>
        public PacketDelChlMap CmdDelMap { get; } = new PacketDelChlMap();
        /// <summary>保存新映射</summary>
        public PacketSetChlMapDb CmdSetMap { get; } = new PacketSetChlMapDb();

        public CmdSetMapToDb(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.typeSet;
            AddCmd(CmdDelMap, CmdType.typeSet);
            AddCmd(CmdSetMap, CmdType.typeSet);
        }
    }
}
