/*
 * Plain holders for calibration range limits. CaliVoltRange keeps upper, lower and precision
 * values in three dictionaries keyed by range index, and CaliTempRange reuses it with index 0
 * only. CaliCurrRange holds two CaliVoltRange objects, one for charge and one for discharge. The
 * remaining classes are field bags with no logic of their own.
 */
using System;
using System.Collections.Generic;

namespace Common.NewCali
{
    /// <summary>
    /// 电压量程: 按量程序号的上限、下限(基本单位)和精度
    /// </summary>
    public class CaliVoltRange
    {
        /// <summary>
        /// The three dictionaries fill independently, so an index may exist in Upper but not in
        /// Lower; reading a missing index through the indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<int, double> Upper = new Dictionary<int, double>();
        public Dictionary<int, double> Lower = new Dictionary<int, double>();
        public Dictionary<int, double> Precision = new Dictionary<int, double>();

        /// <summary>
        /// Indexer assignment adds or overwrites, so setting the same range index twice keeps the
        /// last value.
        /// </summary>
        public void SetUpper(int nRangeIndex, double v) { Upper[nRangeIndex] = v; }
        public void SetLower(int nRangeIndex, double v) { Lower[nRangeIndex] = v; }
        public void SetPrecision(int nRangeIndex, double v) { Precision[nRangeIndex] = v; }
    }

    /// <summary>
    /// 温度量程
    /// </summary>
    public class CaliTempRange : CaliVoltRange
    {
        public CaliEnum.TempComponentTypes TempType;

        // 温度只有一个量程(序号0)
        public void SetUpper(double v) { SetUpper(0, v); }
        /// <summary>
        /// These one-argument overloads all write range index 0; the inherited two-argument setters
        /// stay callable and can still add other indices.
        /// </summary>
        public void SetLower(double v) { SetLower(0, v); }
        public void SetPrecision(double v) { SetPrecision(0, v); }
    }

    /// <summary>
    /// 电流量程: 充电、放电各自的上限、下限和精度
    /// </summary>
    public class CaliCurrRange
    {
        /// <summary>
        /// Charge and Discharge are separate instances created with the object, so charge and
        /// discharge values are stored apart and the setters below never meet null.
        /// </summary>
        public CaliVoltRange Charge = new CaliVoltRange();
        public CaliVoltRange Discharge = new CaliVoltRange();

        public void SetChargeUpper(int nRangeIndex, double v) { Charge.SetUpper(nRangeIndex, v); }
        public void SetChargeLower(int nRangeIndex, double v) { Charge.SetLower(nRangeIndex, v); }
        public void SetChargePrecision(int nRangeIndex, double v) { Charge.SetPrecision(nRangeIndex, v); }
        public void SetDischargeUpper(int nRangeIndex, double v) { Discharge.SetUpper(nRangeIndex, v); }
        public void SetDischargeLower(int nRangeIndex, double v) { Discharge.SetLower(nRangeIndex, v); }
        public void SetDischargePrecision(int nRangeIndex, double v) { Discharge.SetPrecision(nRangeIndex, v); }
    }

    /// <summary>
    /// 校准箱的限制信息(GUID、序列号、有效期、功能限制、绑定万用表、借用)
    /// </summary>
    public class XwjFixedInfo
    {
        public byte[] Guid = new byte[0];
        public byte[] GuidDate = new byte[0];
        public byte[] Psn = new byte[0];
        public byte[] PsnDate = new byte[0];
        /// <summary>
        /// Some arrays start empty and others as zero-filled arrays of 6 or 4 bytes, so code that
        /// indexes them has to check Length first.
        /// </summary>
        public byte[] EfectiveDate = new byte[6];
        public byte Never;
        public byte[] FuncSet = new byte[4];
        public byte[] Cpn = new byte[0];
        public byte[] CpnDate = new byte[0];
        public byte[] FirstCaliTime = new byte[0];
        public byte[] BindMultimeterSn = new byte[0];
        public byte[] BindMultimeterDate = new byte[6];
        public string Borrower = string.Empty;
        public byte[] BorrowTime = new byte[6];
    }

    /// <summary>
    /// 万用表校准箱的表配置
    /// </summary>
    public class XwjMultimeterInfo
    {
        public byte MeterVoltRange;
        public byte MeterVoltPrecision;
        public byte MeterCurrRange;
        public byte MeterCurrPrecision;
        public byte MeterSampleType;
    }

    /// <summary>
    /// 下位机特殊功能(查询特殊功能回应)
    /// </summary>
    public class XwjSpecialFun
    {
        /// <summary>
        /// EEStatus is a byte and every other member is a bool, so a new instance reports every
        /// feature as false until set.
        /// </summary>
        public byte EEStatus;
        public bool IsHighPrecVer16;
        public bool IsHighPrecVer24;
        public bool IsCompatibilityHighPrecVer24;
        public bool IsMutiChlTool;
        public bool IsDCCopyCC;
        public bool IsDVCopyCV;
        public bool IsReducedXwjDateContent;
        public bool IsSupportEECheck;
        public bool IsSupportNegVoltCali;
        public bool IsSupportNewZeroPointCali;
        public bool IsSupportReverseCaliVolt;
        public bool ReverseStatus;
        public bool IsSupportSpecPower;
        public bool IsSupportZeroPointCali;
    }
}
