/*
 * Holds one calibration or precision point as a grid row: the channel and boxes it uses, its type,
 * range, segment or precision index and set value, the readings gathered for it, and its result
 * and upload fields. CaliWorkType.GetStepAndMeterMode fills in the work step and the value
 * released to the channel, based on the calibration type. The key methods build strings that group
 * points by channel, type, range and segment or precision index. PrecisionPoint and
 * CaliPointDetail carry the custom precision table rows and the upload details.
 */
using System;
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// 一个校准/精度点的数据(界面表格一行): 通道、类型、量程、段/精度序号、设定值,
    /// 采样值与表值, 工作流程, 结果与上传信息
    /// </summary>
    public class CaliGridDate
    {
        public CaliGridDate()
        {
        }

        /// <summary>复制一个点(重测时沿用设定)</summary>
        public CaliGridDate(CaliGridDate cgd)
        {
            // Only the setting fields and the last ShowValue and MeterValue carry over. Sample
            // lists, dictionaries, times, error fields and upload fields start fresh, and caliChl
            // refers to the same channel object.
            caliChl = cgd.caliChl;
            toolBox = cgd.toolBox;
            multiBox = cgd.multiBox;
            byCaliType = cgd.byCaliType;
            nRangeIndex = cgd.nRangeIndex;
            segIndex = cgd.segIndex;
            precIndex = cgd.precIndex;
            loc = cgd.loc;
            SetValue = cgd.SetValue;
            SetValue_Low = cgd.SetValue_Low;
            ActualReleaseValue = cgd.ActualReleaseValue;
            dRangeVal = cgd.dRangeVal;
            cmdMode = cgd.cmdMode;
            ShowValue = cgd.ShowValue;
            MeterValue = cgd.MeterValue;
        }

        public CaliChannel caliChl;
        public CailBox toolBox;
        public CailBox multiBox;
        public byte byCaliType;
        public int nRangeIndex;
        /// <summary>校准段序号, 从0起</summary>
        public int segIndex;
        /// <summary>精度点序号</summary>
        public int precIndex;
        public CailEnum.PointLoc loc;
        /// <summary>设定值(基本单位)</summary>
        public double SetValue;
        /// <summary>联动高低点时低点的设定值</summary>
        public double SetValue_Low;
        /// <summary>实际下发给通道的值</summary>
        public double ActualReleaseValue;
        /// <summary>量程满度值</summary>
        public double dRangeVal;
        /// <summary>
        /// Filled by CaliWorkType.GetStepAndMeterMode from byCaliType.
        /// </summary>
        public CaliWorkType.WorkProcessType cmdMode;

        /// <summary>通道采样值(显示值)</summary>
        public double ShowValue;
        /// <summary>表值</summary>
        public double MeterValue;
        public double VolSampleValue;
        public double AuxVolSampleValue;
        public double CurrSampleValue;
        /// <summary>
        /// Readings per sample. The plain pair and the _ALDETOR_CV and _ALDETOR_CC pairs are kept
        /// in separate lists.
        /// </summary>
        public List<double> listshowValue = new List<double>();
        public List<double> listMeterValue = new List<double>();
        public List<double> listshowValue_ALDETOR_CV = new List<double>();
        public List<double> listMeterValue_ALDETOR_CV = new List<double>();
        public List<double> listshowValue_ALDETOR_CC = new List<double>();
        public List<double> listMeterValue_ALDETOR_CC = new List<double>();
        /// <summary>线序测试: 工装通道号 → 电压/电流</summary>
        public Dictionary<int, double> DicChlId2Value = new Dictionary<int, double>();
        public Dictionary<int, double> DicChlIdCurrValue = new Dictionary<int, double>();
        public bool IsMoreSampling;

        public DateTime StartTime;
        public DateTime EndTime;
        public bool bError;
        public string strErr = string.Empty;
        public short err_code;

        // 上传
        public double Temperature;
        public double Humidity;
        public int cali_action;
        public int cali_count;
        /// <summary>子任务号 → 校准点号</summary>
        public Dictionary<long, int> DicCaliTaskPoint = new Dictionary<long, int>();

        /// <summary>
        /// Uses the device's SvrIP, while CaliChannel.ToString uses its IP. Any null link in the
        /// chain gives an empty string.
        /// </summary>
        public string IP { get { return caliChl == null || caliChl.Box == null || caliChl.Box.Dev == null ? string.Empty : caliChl.Box.Dev.SvrIP; } }
        public ushort Dev { get { return caliChl == null ? (ushort)0 : caliChl.DevID; } }
        /// <summary>
        /// One-based across the device, unlike CaliChannel.ChlID, which counts within the board:
        /// RealChlIndex 19 gives 20 here but 4 there.
        /// </summary>
        public int ChlID { get { return caliChl == null ? 0 : caliChl.RealChlIndex + 1; } }

        /// <summary>校准(打表)点的键: 通道/类型/量程/段</summary>
        public string EquipAdjustToString()
        {
            // Order is channel, type, range, segment: type 17, range 0 and segment 1 on a channel
            // whose text is X give X_17_0_1.
            return string.Format("{0}_{1}_{2}_{3}", caliChl, byCaliType, nRangeIndex, segIndex);
        }

        /// <summary>写 KB 后标记结果的键: 通道/量程/类型/段(EquipAdjust.UpdateCaliGridDateResult 按它找段的两点)</summary>
        public override string ToString()
        {
            // Range and type are swapped relative to EquipAdjustToString. The two keys therefore
            // differ for the same point and must not be compared with each other.
            return string.Format("{0}_{1}_{2}_{3}", caliChl, nRangeIndex, byCaliType, segIndex);
        }

        /// <summary>校准点的键, 含高低点位置</summary>
        public string EquipAdjustToString_PointLoc()
        {
            // Adds the loc enum name, so the low and high points of one segment get different
            // keys.
            return EquipAdjustToString() + "_" + loc;
        }

        /// <summary>精度点的键: 通道/类型/量程/精度序号</summary>
        public string AutoPrecToString()
        {
            // Same layout as EquipAdjustToString but ends in precIndex, so segIndex plays no part.
            return string.Format("{0}_{1}_{2}_{3}", caliChl, byCaliType, nRangeIndex, precIndex);
        }
    }

    /// <summary>校准工作流程(通道下发的工步)</summary>
    public class CaliWorkType
    {
        public enum WorkProcessType
        {
            INIT,
            CaliStepCV,
            CaliStepCC,
            CVCharge,
            CVCaliResCharge,
            CVCaliResDischarge,
            CCCaliResDischarge,
            CaliStepVCC,
            CaliStepVCA,
            VALCHECKMODEDC,
            VOLTDC_TOOL,
            CTest,
            DCTest,
        }

        /// <summary>
        /// 按校准类型定出点的工作流程, 下发值为设定值
        /// </summary>
        public static void GetStepAndMeterMode(ref CaliGridDate cgd)
        {
            // Voltage calibration, accuracy voltage and both wire-sequence types share the CV
            // step. Any type not listed falls to VALCHECKMODEDC.
            switch (cgd.byCaliType)
            {
                case CaliType.CV:
                case CaliType.ACCU_VOLT:
                case CaliType.VOLT_DC_WIRE_SEQUENCE1:
                case CaliType.VOLT_DC_WIRE_SEQUENCE2:
                    cgd.cmdMode = WorkProcessType.CaliStepCV;
                    break;
                case CaliType.DV:
                    cgd.cmdMode = WorkProcessType.CVCaliResDischarge;
                    break;
                case CaliType.CC:
                    cgd.cmdMode = WorkProcessType.CaliStepCC;
                    break;
                case CaliType.DC:
                    cgd.cmdMode = WorkProcessType.CCCaliResDischarge;
                    break;
                case CaliType.NCV:
                    cgd.cmdMode = WorkProcessType.CaliStepVCA;
                    break;
                case CaliType.NDV:
                    cgd.cmdMode = WorkProcessType.CaliStepVCC;
                    break;
                default:
                    cgd.cmdMode = WorkProcessType.VALCHECKMODEDC;
                    break;
            }
            // Whatever branch ran, the released value is the set value unchanged.
            cgd.ActualReleaseValue = cgd.SetValue;
        }
    }

    /// <summary>精度点(自定义精度点表的一行)</summary>
    public class PrecisionPoint
    {
        public CaliType.eStepType CaliStepType;
        public bool IsSelect;
        /// <summary>量程号, 从1起</summary>
        public int nRangeID;
        /// <summary>占量程的百分比</summary>
        public double dProportion;
        /// <summary>温度等的绝对值</summary>
        public double dValue;
    }

    /// <summary>上传的校准点明细(随 XwjCaliTaskInfo 存入离线文件)</summary>
    [Serializable]
    public class CaliPointDetail
    {
        /// <summary>1 CV, 2 DV, 3 CC, 4 DC, 5 AuxDV</summary>
        public int cali_mode;
        public string cali_range;
        public double cali_scale;
    }
}
