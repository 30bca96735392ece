/*
 * Holds the identifying numbers of one channel end in a channel-move record, as plain settable
 * properties with no logic.
 */
namespace Common
{
    /// <summary>
    /// 通道转移记录中的一端(表 bts902_chl_move)
    /// </summary>
    public class SqlChlInfo
    {
        public uint ZwjNuid { get; set; }
        public uint UnitNuid { get; set; }
        public uint UnitID { get; set; }
        public uint ChlID { get; set; }
        public uint TestID { get; set; }
    }
}
