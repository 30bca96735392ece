namespace Common.Version
{
    /// <summary>
    /// 服务器版本: 数值为服务器报的十六进制版本号, 如 0x0800 为 8.0.0, 0x0610 为 6.1.0
    /// (只有数据库帮助类用到的值; 其余版本名由用到它们的部分添加)
    /// </summary>
    public enum ServerVersion
    {
        /// <summary>
        /// V6.1.0: 起每个测试的数据在带后缀的表里
        /// </summary>
        SvrV6_1 = 0x0610,
        /// <summary>
        /// V6.3.0: 查不到版本时的默认
        /// </summary>
        BTS63 = 0x0630,
        /// <summary>
        /// V8.0.0 (8系列; 0x0800 &amp; 0x0F00 == NX)
        /// </summary>
        NX = 0x0800,
        Ver80_2048 = NX,
        V_08_00_00_H = NX,
        /// <summary>
        /// V6.18: 终端机(Network.Client)支持的最低服务器版本，更低的版本登录后不获取设备
        /// </summary>
        Svr6_18_80_8 = 0x0618,
    }
}
