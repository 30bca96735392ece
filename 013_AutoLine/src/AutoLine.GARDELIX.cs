/*
 * Plain data holders for the GARDELIX upload rows and the CTE per-step sort values. They have only
 * public fields and no behaviour, so callers fill them field by field.
 */
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// GARDELIX 上传: 一个通道的测试值 (写入 capacity_table)
        /// </summary>
        public class TestValue_GARDELIX
        {
            /// <summary>
            /// Values are stored as doubles as given, and no unit conversion happens in this class.
            /// </summary>
            public double Capacity_Step;
            public double Energy_Step;
            public double DCIR;
            public double MaxVoltBat;
            public double MinVoltBat;
            public double VoltRange;
            public double MaxTemp;
            public double MaxTempDiff;
            public double TempRange;
            public double LastVolt_Min;
            public double LastVolt_Max;
        }

        /// <summary>
        /// GARDELIX 上传: 其余列 (手工、超限、CT 标记), 没有来源时为 0
        /// </summary>
        public class OtherValue_GARDELIX
        {
            /// <summary>
            /// Int fields default to 0, which is the value a column gets when nothing sets it.
            /// </summary>
            public int IsHand;
            public int Over75;
            public int Over85;
            public int CT1;
            public int CT2;
            public int CT3;
        }

        /// <summary>
        /// GARDELIX 上传: 一个工步的起止电压、电流与工步时间 (显示文本)
        /// </summary>
        public class StepInfo_GARDELIX
        {
            /// <summary>
            /// These are strings so the upload writes the already formatted text.
            /// </summary>
            public string Vol_ST;
            public string Vol_End;
            public string Curr_ST;
            public string Curr_End;
            public string Steptime;
        }

        /// <summary>
        /// CTE 分选: 一个工步的实测值
        /// </summary>
        public class StepsortInfo_CTE
        {
            public double Cap_Ah;
            public double Eng_wh;
            public double Vol_V;
            public double CellVolMax_V;
            public double CellVolMin_V;
            public double VolRangeMax_V;
            public double T2RangeMax;
            public double TempBatMax;
        }
    }
}
