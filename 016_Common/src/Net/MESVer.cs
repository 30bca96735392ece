/*
 * Groups server-version thresholds as compile-time constants nested under MESVer.Addr.
 */
namespace Common
{
    /// <summary>
    /// 中位机版本分界
    /// </summary>
    public static class MESVer
    {
        public static class Addr
        {
            /// <summary>cs800: 测试数据按测试分表(带后缀)的起始版本</summary>
            public const Version.ServerVersion cs800 = Version.ServerVersion.NX;
        }
    }
}
