namespace Common.Version
{
    /// <summary>
    /// 终端机(客户端)版本: 登录时发给中位机(Network.Client 的构造参数)。
    /// Default、Sampling 及 SamplingTest 以上的版本登录后不获取设备列表;
    /// Version_1_0_0_2 (4098) 的终端只下载文件, 不取设备详细信息
    /// </summary>
    public enum ClientVersion
    {
        Default = 0,
        Sampling = 1,
        BTS_2_0 = 0x0200,
        V513 = 513,
        VERSION_NEW = 0x0800,
        _MULAN = 0x0801,
        _DT = 0x0802,
        _ChangJia2 = 0x0803,
        KWS_V4_5_J = 0x0804,
        Version_1_0_0_2 = 0x1002,
        SamplingTest = 0x9000,
    }
}
