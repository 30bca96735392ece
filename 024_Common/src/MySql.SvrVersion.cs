namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// NDC 导入工具(005 NdcToMysqlWnd)按这两个名字比较 GetSvrVersion 的结果: VER_80_36_34_38 为 8.0 服务器(同 V20),
        /// VER_30_36_34_38 为 8.0 之前的 NDC 服务器(同 V15)
        /// </summary>
        public static class SvrVersion
        {
            public const Version.ServerVersion VER_80_36_34_38 = Version.ServerVersion.V20;
            public const Version.ServerVersion VER_30_36_34_38 = Version.ServerVersion.V15;
        }
    }
}
