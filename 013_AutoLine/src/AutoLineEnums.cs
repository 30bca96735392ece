namespace AutoLine
{
    /// <summary>
    /// ML 容量分选的 NG 原因
    /// </summary>
    public enum MLNgCode
    {
        StepNG,
        GetStepNG,
        CapacityNotStandard,
        VolNG,
        TimeNG,
        RestNG,
        NotCharging,
        NotDischarging,
    }

    /// <summary>
    /// 上传数据平台的阶段类型 (GetStepTypeC 由工步类型转换, 以 ushort 发送)
    /// </summary>
    public enum StepTypeCatl : ushort
    {
        undefine,
        rest,
        cc_chg,
        cc_dchg,
        cv_chg,
        cccv_chg,
        cv_dchg,
        cccv_dchg,
        end,
    }

    /// <summary>
    /// GARRIVAN 导出各列的单位, 每次导出前清空, 由第一个通道的数据填入
    /// </summary>
    public class GARRIVANExportUnit
    {
        public string UnitCap { get; set; }
        public string UnitMaxVolt { get; set; }
        public string UnitMinVolt { get; set; }
        public string UnitDiffVolt { get; set; }
        public string UnitRChg { get; set; }
        public string UnitT1 { get; set; }
        public string UnitT2 { get; set; }
        public string UnitT3 { get; set; }
        public string UnitT4 { get; set; }

        public void Clear()
        {
            UnitCap = UnitMaxVolt = UnitMinVolt = UnitDiffVolt = UnitRChg = string.Empty;
            UnitT1 = UnitT2 = UnitT3 = UnitT4 = string.Empty;
        }
    }
}

namespace AutoLine
{
    /// <summary>
    /// 导出/启动失败的故障码, SendErrCodeToPLC 以 (int) 写入 PLC 寄存器 253 (值的顺序按 Text 的顺序)
    /// </summary>
    public enum ErrorCode
    {
        GetTaryFail,
        GetBarCodeFail,
        GetTestTypeFail,
        BarCodeCount,
        NoTestFile,
        NoTestPath,
        BackUpFail,
        ExportScheduleTablFail,
        ExportCellNameTablelFail,
        ExportChlDataFail,
    }
}
