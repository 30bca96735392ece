/*
 * Holds the data-analysis export settings: the ExportType codes, scalar options tagged
 * IniConventionalAttributes, and two nested objects tagged IniJsonSerializeAttributes. Property
 * initializers give a fresh object usable defaults. Init repairs an object after its values have
 * been filled in. It puts back the row and thread defaults when they are zero or negative, and it
 * recreates the nested objects when they are null.
 */
using System;

namespace Common
{
    /// <summary>
    /// 数据分析(导出)设置(SysConfigParam.SysDA)
    /// </summary>
    [Serializable]
    public class SystemDA
    {
        /// <summary>
        /// 导出(报表)类型
        /// </summary>
        public enum ExportType
        {
            /// <summary>
            /// The codes are explicit and run from 0 to 37 without gaps. Several names overlap in
            /// wording (Sim, SIM, ExportTypeSimReport), but each one is a distinct number.
            /// </summary>
            Default = 0,
            Normal = 1,
            ByUserFormat = 2,
            Export_AllData = 3,
            ExportTypeCustomReport = 4,
            ExportTypeGeneralReport = 5,
            ExportTypeLayerReport = 6,
            ExportTypeHuaChengReport = 7,
            ExportTypeSimReport = 8,
            ExportTypeCycleReport = 9,
            Cycle = 10,
            General = 11,
            Layer = 12,
            Formation = 13,
            CondSim = 14,
            Word = 15,
            Pdf = 16,
            DcirReport = 17,
            TTM_Excel = 18,
            Excel_LifeZ250 = 19,
            BatReport = 20,
            Custom = 21,
            FORM = 22,
            Sim = 23,
            TimeInterval = 24,
            Report = 25,
            OcvReport = 26,
            Detail = 27,
            OcvDetail = 28,
            Log = 29,
            Xlsx = 30,
            CustomReport = 31,
            GeneralReport = 32,
            HCPStatisticalReport = 33,
            SIM = 34,
            CycleReport = 35,
            EACHCHANNEL = 36,
            ALL = 37,
        }

        /// <summary>
        /// Init restores this same 1048575 when it finds a value of zero or less, so a bad entry
        /// ends up equal to a fresh object's default.
        /// </summary>
        [IniConventionalAttributes]
        public int ExcelMaxRow { get; set; } = 1048575;

        [IniConventionalAttributes]
        public int ExcelThreadCount { get; set; } = 1;

        [IniConventionalAttributes]
        public int PlatVoltStepID { get; set; }

        [IniConventionalAttributes]
        public bool IsChgDchgEff { get; set; }

        [IniConventionalAttributes]
        public bool IsSimAsDC { get; set; }

        [IniConventionalAttributes]
        public double SupperCapL { get; set; }

        [IniConventionalAttributes]
        public double SupperCapH { get; set; }

        [IniConventionalAttributes]
        public double PlatVolt { get; set; }

        [IniConventionalAttributes]
        public double PlatVoltRange { get; set; }

        [IniConventionalAttributes]
        public int AttCycleID { get; set; }

        [IniConventionalAttributes]
        public bool IsDisplaySignelStepTime { get; set; }

        [IniConventionalAttributes]
        public bool EnableCapAccumulation { get; set; }

        [IniConventionalAttributes]
        public bool StartTimeInLayerReport { get; set; }

        /// <summary>
        /// 循环统计方式
        /// </summary>
        [IniJsonSerializeAttributes]
        public SysCycleMode CycleMode { get; set; } = new SysCycleMode();

        /// <summary>
        /// 自定义报表的设置
        /// </summary>
        [IniJsonSerializeAttributes]
        public CustomReportParam CustomReport { get; set; } = new CustomReportParam();

        /// <summary>
        /// 检查数值: Excel 行数和导出线程数至少为1, 循环统计方式和自定义报表不为空
        /// </summary>
        public void Init()
        {
            // Only values below 1 are replaced; a positive entry such as 500 stays as it is. The
            // double settings are not checked at all.
            if (ExcelMaxRow <= 0)
            {
                ExcelMaxRow = 1048575;
            }
            // Both 0 and -3 become 1, while 4 is kept.
            if (ExcelThreadCount <= 0)
            {
                ExcelThreadCount = 1;
            }
            // 旧配置里没有这两项
            if (CycleMode == null)
            {
                // After Init, CycleMode and CustomReport are not null, so reading their members
                // cannot throw a NullReferenceException until something assigns null again.
                CycleMode = new SysCycleMode();
            }
            if (CustomReport == null)
            {
                CustomReport = new CustomReportParam();
            }
        }
    }
}
