namespace BTS9
{
    /// <summary>
    /// 9系列公共定义: 中位机类型、NUID 换算
    /// </summary>
    public class BTS
    {
        /// <summary>中位机类型(数据库 mid_type/unit_type)</summary>
        public enum eMIDDLETYPE
        {
            eDevTypeBts9,
        }

        /// <summary>
        /// 中位机 NUID 换算成单元 NUID(层号): 9系列数据库的单元表、按通道分的表
        /// (bts902_testinfo_h_{单元NUID:x8}_{物理通道号} 等)都用它命名。
        /// 代码里看不到换算规则, 这里取 NUID 的字节倒序(服务器存放的字节序)。
        /// </summary>
        public static uint ChangeNuid(uint nNuid)
        {
            return (nNuid >> 24) | ((nNuid >> 8) & 0x0000FF00u) | ((nNuid << 8) & 0x00FF0000u) | (nNuid << 24);
        }
    }
}
