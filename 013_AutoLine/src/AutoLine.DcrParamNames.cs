namespace AutoLine
{
    /// <summary>
    /// DCR 数据收集上传 MES 的参数名 (PostDCRCalcResult), 按下标:
    /// 0 测试时间, 1 通道号, 2 温度, 3 DCR 结果, 4 温度补偿, 5 工装号, 6 放电容量(仅放电模式).
    /// 复测 (fix.Retest, 非 DcrTest 模式) 用 DcrValueTypeRetest.
    /// </summary>
    public partial class AutoLine
    {
        public readonly string[] DcrValueTypeNormal =
        {
            "DCRTIME", "DCRCHANNELID", "DCRTEMP", "DCR", "DCRTEMPCOM", "DCRFIXTUREID", "DCRDISCAP"
        };

        public readonly string[] DcrValueTypeRetest =
        {
            "REDCRTIME", "REDCRCHANNELID", "REDCRTEMP", "REDCR", "REDCRTEMPCOM", "REDCRFIXTUREID", "REDCRDISCAP"
        };
    }
}
