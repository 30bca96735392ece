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
        Sys8 = NX,
        /// <summary>
        /// V6.18: 终端机(Network.Client)支持的最低服务器版本，更低的版本登录后不获取设备
        /// </summary>
        Svr6_18_80_8 = 0x0618,
        /// <summary>
        /// V4.0.1: 起设备日志按天存在带日期后缀的表里
        /// </summary>
        V4_0_1_000 = 0x0401,
        /// <summary>
        /// 版本未知(早于所有有名字的版本)
        /// </summary>
        Old = 0,
        /// <summary>
        /// V18.88: 起可下载ndc数据文件(按编译日期另有限制)
        /// </summary>
        V1888 = 0x1888,
        /// <summary>
        /// 9系列服务器(服务器地址带9系列后缀)
        /// </summary>
        S9 = 0x9000,
        /// <summary>
        /// 起服务器数据库连接用 utf8(更早的用 latin1)；取 8 系列(NX)起
        /// </summary>
        _2_0_0_12 = NX,
        /// <summary>
        /// 历史查询和配组按十进制写的名字: 2048 = NX(起每个测试有独立的历史表), 36864 = S9
        /// </summary>
        VERSION_2048 = NX,
        VERSION_36864 = S9,
        /// <summary>
        /// 版本信息上传: BTS_2_0 为服务器版本未收到时的默认(最早), BTS_3_0 起数据库用 utf8(同 _2_0_0_12)
        /// </summary>
        BTS_2_0 = Old,
        BTS_3_0 = NX,
        /// <summary>
        /// HistoryResultFix: 起按带后缀的表查询(同 VERSION_2048)
        /// </summary>
        SVR_3_18_0 = NX,
        /// <summary>
        /// V1.6.0: 告警窗口查不到服务器版本时按它解码测试名(早于 NX, 数据库中为 UTF-8)
        /// </summary>
        Version1_6_0 = 0x0160,
        /// <summary>
        /// 主界面按这两个名字选服务器数据库的字符集(起 utf8, 更早 latin1), 同 _2_0_0_12
        /// </summary>
        R3B2108 = NX,
        SVER_1_7 = NX,
        /// <summary>
        /// 9系列服务器上线时记下的版本(同 S9)
        /// </summary>
        Ver9000 = S9,
        /// <summary>
        /// 本机服务器起可在客户端查看服务器配置(菜单"服务器配置"); 取 8 系列(NX)起
        /// </summary>
        WithMySvrCfg = NX,
        /// <summary>
        /// 起测试信息在 test 表(更早的在 test_note); 取 8 系列(NX)起, 同 h_test 分表
        /// </summary>
        WeiHu = NX,
        /// <summary>
        /// 数据导出工具(005 MysqlToNdc)支持的两代服务器: V15 为 8.0 之前的 NDC 服务器(0x0760, 历史测试在一张 h_test 里),
        /// V20 起同 NX(历史测试按日期分表)
        /// </summary>
        V15 = 0x0760,
        V20 = NX,
    }
}
