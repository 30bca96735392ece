/*
 * Computes a segment's new gain and offset for sampling (AD) and output (DA) from a low and a high
 * calibration point. It works in the integer code units of ChlSetValue and corrects from the KB
 * currently in the box, so repeated runs do not stack. The result goes into the channel's KBValue
 * record and is copied to a paired type that is not calibrated separately. The record is marked
 * abnormal when either K strays more than MaxKDeviation from 1, and it can be queued for upload.
 * Alongside sit a per-sample precision check, a setter for a segment's code bounds, and a wrapper
 * for the temperature calibrator.
 */
using System;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using DorveMex.BLL.ChlOper;

namespace DorveMex.BLL
{
    /// <summary>
    /// 由一段的低点和高点算出 KB(整数 K 以 KBValue.KScale 为 1, B 与高低点以下发单位计):
    /// 采样(AD): 新的 K*原始采样 + B = 表值, 原始采样由显示值按当前 KB 还原;
    /// 输出(DA): 新的 K*设定 + B 使通道输出等于设定, 由设定与表值两点求出通道的增益与偏移
    /// </summary>
    public class DoCalculateKB
    {
        /// <summary>K 偏离 1 超过此比例记为异常</summary>
        public const double MaxKDeviation = 0.1;

        private CaliSystemConfig _configCali;
        private CaliFunction _caliFunction;
        public CaliKBValue_Upload _caliKBValue_Upload;
        public string errStr = string.Empty;
        public short err_code;

        public DoCalculateKB(CaliSystemConfig configCali, CaliFunction caliFunction)
        {
            _configCali = configCali;
            _caliFunction = caliFunction;
        }

        /// <summary>校准类型对应的 KB 记录(通道、量程、段)</summary>
        public static KBValue GetKBValue(CaliChannel caliChl, byte byCaliType, int nRangeIndex, int nSegIndex)
        {
            // Any type not listed, CV included, maps to the CV record.
            switch (byCaliType)
            {
                case CaliType.CC: return BoxKBCalc.GetChlCCKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, nSegIndex);
                case CaliType.DV: return BoxKBCalc.GetChlDVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, nSegIndex);
                case CaliType.DC: return BoxKBCalc.GetChlDCKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, nSegIndex);
                case CaliType.NCV: return BoxKBCalc.GetChlNCVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, nSegIndex);
                case CaliType.NDV: return BoxKBCalc.GetChlNDVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, nSegIndex);
                default: return BoxKBCalc.GetChlCVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, nSegIndex);
            }
        }

        /// <summary>校准类型的 KB 在下位机的采样(AD)类型, 即 DoWriteKb 写入的槽位; 输出(DA)为下一个</summary>
        public static CailEnum.StepADType GetADType(CailBox box, byte byCaliType)
        {
            // With ReverseCalibrationStatus set, CV and DV read the Verify slots instead.
            // CalculateKB reads the DA coefficients from the enum member right after the one
            // returned here.
            switch (byCaliType)
            {
                case CaliType.CC: return CailEnum.StepADType.ChgCurrAD;
                case CaliType.DC: return CailEnum.StepADType.DisChgCurrAD;
                case CaliType.DV: return box.ReverseCalibrationStatus ? CailEnum.StepADType.FileChgVolADVerify : CailEnum.StepADType.FileChgVolAD;
                case CaliType.NCV: return CailEnum.StepADType.NoChgVolAD;
                case CaliType.NDV: return CailEnum.StepADType.NoChgVolADVerify;
                default: return box.ReverseCalibrationStatus ? CailEnum.StepADType.ChgVolADVerify : CailEnum.StepADType.ChgVolAD;
            }
        }

        /// <summary>基本单位 → 下发单位</summary>
        public static double ToCode(byte byCaliType, double dValue)
        {
            // Signed, unlike ChlSetValue: 3.6 V becomes 36000 and -2 A becomes -20000000.
            return dValue / (CaliType.GetMultType(byCaliType) == CailEnum.MultType.current ? ChlSetValue.CurrUnit : ChlSetValue.VoltUnit);
        }

        /// <summary>沿用 byCaliType 的 KB 的类型(Oter.GetNoCaliDV/DC/NDV), 没有时为 0</summary>
        private byte PairType(byte byCaliType, CailBox toolBox)
        {
            // A return of 0 means no pair; a paired record receives a copy of the newly computed
            // coefficients.
            if (byCaliType == CaliType.CV && DorveMex.Methods.CaliMethodsEx.Oter.GetNoCaliDV(_configCali, toolBox)) return CaliType.DV;
            if (byCaliType == CaliType.CC && DorveMex.Methods.CaliMethodsEx.Oter.GetNoCaliDC(_configCali, toolBox)) return CaliType.DC;
            if (byCaliType == CaliType.NCV && DorveMex.Methods.CaliMethodsEx.Oter.GetNoCaliNDV(_configCali, toolBox)) return CaliType.NDV;
            return 0;
        }

        public bool CalculateKB(CaliGridDate lowCaliDate, CaliGridDate highCaliDate, bool bUpload)
        {
            // errStr and err_code are reset on every call, so they describe only the latest
            // result.
            errStr = string.Empty;
            err_code = 0;
            byte byCaliType = highCaliDate.byCaliType;
            KBValue kb = GetKBValue(highCaliDate.caliChl, byCaliType, highCaliDate.nRangeIndex, highCaliDate.segIndex);

            double dSetLow = ToCode(byCaliType, lowCaliDate.SetValue), dSetHigh = ToCode(byCaliType, highCaliDate.SetValue);
            double dMeterLow = ToCode(byCaliType, lowCaliDate.MeterValue), dMeterHigh = ToCode(byCaliType, highCaliDate.MeterValue);
            double dShowLow = ToCode(byCaliType, lowCaliDate.ShowValue), dShowHigh = ToCode(byCaliType, highCaliDate.ShowValue);
            // 放电电流的采样与表值为负, 下位机的 KB 作用于其大小(与正的设定同号)
            if (byCaliType == CaliType.DC)
            {
                // The set values are not negated: a discharge meter reading of -2 A becomes
                // 20000000 codes, the same sign as the set code.
                dMeterLow = -dMeterLow; dMeterHigh = -dMeterHigh;
                dShowLow = -dShowLow; dShowHigh = -dShowHigh;
            }
            // Points closer than one code unit (100 µV or 100 nA) are rejected. This check also
            // keeps the slope denominators below from being zero.
            if (Math.Abs(dMeterHigh - dMeterLow) < 1 || Math.Abs(dShowHigh - dShowLow) < 1 || Math.Abs(dSetHigh - dSetLow) < 1)
            {
                errStr = "low and high points too close";
                err_code = (short)CailEnum.CaliErrorCode.Flag_6;
                kb.nState = KBValueStatus.Abnormal;
                return false;
            }
            // 下位机里现有的 KB(采样与输出都经过它; 从下位机读回, 没有 K 时为 K=1, B=0): 判定时可多次计算, 不累积
            CaliChannel chl = highCaliDate.caliChl;
            CailEnum.StepADType adType = GetADType(chl.Box, byCaliType);
            uint kAD0, kDA0;
            int bAD0, bDA0;
            // Both the AD slot and the next enum member (the DA slot) must read back; otherwise
            // nothing is computed and the record is marked abnormal.
            if (!_caliFunction.GetBoxCaliDatKBa(chl.Box, chl.ChlID, adType, (byte)highCaliDate.segIndex, (byte)highCaliDate.nRangeIndex, out kAD0, out bAD0)
                || !_caliFunction.GetBoxCaliDatKBa(chl.Box, chl.ChlID, adType + 1, (byte)highCaliDate.segIndex, (byte)highCaliDate.nRangeIndex, out kDA0, out bDA0))
            {
                errStr = "read kb failed";
                err_code = (short)CailEnum.CaliErrorCode.Flag_6;
                kb.nState = KBValueStatus.Abnormal;
                return false;
            }
            kb.After_Copy_Before();
            // A zero K read back means no coefficients are stored yet, and K=1, B=0 is used
            // instead; a nonzero K is descaled by KBValue.KScale.
            double k0 = kAD0 != 0 ? (double)kAD0 / KBValue.KScale : 1, b0 = kAD0 != 0 ? bAD0 : 0;
            // 采样: 原始 = (显示 - B0) / K0; 新 K*原始 + B = 表值
            double rawLow = (dShowLow - b0) / k0, rawHigh = (dShowHigh - b0) / k0;
            // Worked example for CV with no stored KB: sets of 1 V and 4 V give codes 10000 and
            // 40000, the meter gives 10010 and 40030, and the display shows 10000 and 40000. Raw
            // then equals the shown value, so kAD = 30020 / 30000 ≈ 1.000667 and bAD = 10010 -
            // 10006.67 ≈ 3.33.
            double kAD = (dMeterHigh - dMeterLow) / (rawHigh - rawLow);
            double bAD = dMeterLow - kAD * rawLow;
            // 输出: 下发码 = K0*设定 + B0, 表值 = G*码 + O; 新 K = 1/G, B = -O/G
            double kd0 = kDA0 != 0 ? (double)kDA0 / KBValue.KScale : 1, bd0 = kDA0 != 0 ? bDA0 : 0;
            double codeLow = kd0 * dSetLow + bd0, codeHigh = kd0 * dSetHigh + bd0;
            // Same points on the output side: the codes equal the sets, so g ≈ 1.000667 and o ≈
            // 3.33. That gives kDA ≈ 0.999334 and bDA ≈ -3.33, which cancel the channel's gain and
            // offset.
            double g = (dMeterHigh - dMeterLow) / (codeHigh - codeLow);
            double o = dMeterLow - g * codeLow;
            double kDA = 1 / g, bDA = -o / g;

            // Integer K is rounded after scaling by KScale, and B is rounded to whole codes; the
            // float fields keep the unrounded values.
            kb.lAD_K = (int)Math.Round(kAD * KBValue.KScale);
            kb.lAD_B = (int)Math.Round(bAD);
            kb.lDA_K = (int)Math.Round(kDA * KBValue.KScale);
            kb.lDA_B = (int)Math.Round(bDA);
            kb.fAD_K = (float)kAD;
            kb.fAD_B = (float)bAD;
            kb.fDA_K = (float)kDA;
            kb.fDA_B = (float)bDA;
            // Min and max make the bounds independent of which point is passed as low; AD bounds
            // are in raw sample codes and DA bounds in set codes.
            kb.lADLowPoint = (int)Math.Round(Math.Min(rawLow, rawHigh));
            kb.lADHighPoint = (int)Math.Round(Math.Max(rawLow, rawHigh));
            kb.lDALowPoint = (int)Math.Round(Math.Min(dSetLow, dSetHigh));
            kb.lDAHighPoint = (int)Math.Round(Math.Max(dSetLow, dSetHigh));
            kb.bIsCalibrate = true;

            // With MaxKDeviation at 0.1, K values from 0.9 to 1.1 inclusive are normal; the
            // example's 1.000667 and 0.999334 both pass.
            bool bNormal = Math.Abs(kAD - 1) <= MaxKDeviation && Math.Abs(kDA - 1) <= MaxKDeviation;
            kb.nState = bNormal ? KBValueStatus.Normal : KBValueStatus.Abnormal;
            if (!bNormal)
            {
                errStr = string.Format("K out of range: AD {0:F6}, DA {1:F6}", kAD, kDA);
                err_code = (short)CailEnum.CaliErrorCode.Flag_9;
            }

            // 不单独校准的类型(DV/DC/NDV)沿用本类型的 KB: DoWriteKb 写 CV/CC/NCV 时随之写它
            byte byPair = PairType(byCaliType, highCaliDate.toolBox);
            // The pair receives the coefficients, bounds and state, but none of the upload fields
            // set below.
            if (byPair != 0)
            {
                KBValue pair = GetKBValue(highCaliDate.caliChl, byPair, highCaliDate.nRangeIndex, highCaliDate.segIndex);
                pair.After_Copy_Before();
                pair.lAD_K = kb.lAD_K; pair.lAD_B = kb.lAD_B; pair.lDA_K = kb.lDA_K; pair.lDA_B = kb.lDA_B;
                pair.fAD_K = kb.fAD_K; pair.fAD_B = kb.fAD_B; pair.fDA_K = kb.fDA_K; pair.fDA_B = kb.fDA_B;
                pair.lADLowPoint = kb.lADLowPoint; pair.lADHighPoint = kb.lADHighPoint; pair.lDALowPoint = kb.lDALowPoint; pair.lDAHighPoint = kb.lDAHighPoint;
                pair.bIsCalibrate = kb.bIsCalibrate;
                pair.nState = kb.nState;
            }

            // 上传用的点信息
            CaliChannel caliChl = highCaliDate.caliChl;
            kb.ZwjIP = highCaliDate.IP;
            kb.Devid = caliChl.DevID;
            // Channel and segment are converted to 1-based numbers for upload; the channel number
            // comes from RealChlIndex, not ChlID.
            kb.Chlid = caliChl.RealChlIndex + 1;
            kb.byCaliType = byCaliType;
            kb.rangeVal = highCaliDate.dRangeVal;
            kb.segment_id = highCaliDate.segIndex + 1;
            kb.lowSetValue = lowCaliDate.SetValue;
            kb.highSetValue = highCaliDate.SetValue;
            kb.bError = !bNormal;
            kb.err_code = err_code;
            kb.StartTime = lowCaliDate.StartTime;
            kb.dicCaliTaskID = caliChl.Box.dicCaliTaskID;
            // _caliKBValue_Upload is a public field set from outside; while it is null, nothing is
            // queued even when bUpload is true.
            if (bUpload && _caliKBValue_Upload != null)
            {
                _caliKBValue_Upload.AddUploadKBValue(kb);
            }
            // An abnormal K still returns true when WriteErrorKB is set, with errStr and err_code
            // describing the deviation. The early exits above always return false.
            return bNormal || _configCali.WriteErrorKB;
        }
    }

    /// <summary>
    /// 精度判定: 误差 = |表值 - 显示值|, 超过该类型该量程的精度(下位机报的, 没有时用配置的精度范围)为超差
    /// </summary>
    public class DoCalculatePrec
    {
        private CaliSystemConfig _configCali;
        private CaliChannel _caliChl;
        private byte _byCaliType;
        private int _nRangeIndex;
        private double _dPrecision;

        public string strError = string.Empty;
        public short Err_code;

        public DoCalculatePrec(CaliSystemConfig configCali)
        {
            _configCali = configCali;
        }

        /// <summary>换到一个通道/类型/量程: 取它的精度</summary>
        public void UpdateInitSeg(CaliChannel caliChl, byte byCaliType, int nRangeIndex)
        {
            // This must run before CalculatePrec, which uses the channel, type, range and
            // precision stored here.
            _caliChl = caliChl;
            _byCaliType = byCaliType;
            _nRangeIndex = nRangeIndex;
            strError = string.Empty;
            Err_code = 0;
            bool bCurr = CaliType.GetMultType(byCaliType) == CailEnum.MultType.current;
            double d;
            var dic = bCurr ? (byCaliType == CaliType.DC ? caliChl.Box.DCPrecision : caliChl.Box.CCPrecision) : caliChl.Box.CVPrecision;
            // DC uses the box's DCPrecision, other current types use CCPrecision, and voltages use
            // CVPrecision. A missing or non-positive entry falls back to the configured current or
            // voltage precision.
            _dPrecision = dic.TryGetValue(nRangeIndex, out d) && d > 0 ? d : (bCurr ? _configCali.currentPrecisRange : _configCali.voltagePrecisRange);
        }

        /// <summary>判定一个采样; 超差时 strError/Err_code 给出原因, bErrContin 时超差不记入 dicOneCaliErr</summary>
        public void CalculatePrec(double setValue, double meterValue, double showValue, ref System.Collections.Generic.Dictionary<string, bool> dicOneCaliErr, bool bErrContin)
        {
            double dErr = Math.Abs(meterValue - showValue);
            string strKey = Common.Cail.Calculate.BoxCalc.AutoCaliTypeToString(_caliChl, _nRangeIndex, _byCaliType);
            // Only a strictly greater error fails: with precision 0.001 V, meter 3.6012 and
            // display 3.6, the error 0.0012 is over, while an error equal to the precision passes.
            bool bOver = dErr > _dPrecision;
            strError = bOver ? string.Format("{0}: |{1} - {2}| = {3} > {4}", strKey, meterValue, showValue, dErr, _dPrecision) : string.Empty;
            Err_code = bOver ? (short)CailEnum.CaliErrorCode.Flag_1 : (short)0;
            if (!bErrContin || !bOver)
            {
                // Once a key is true it stays true, because a pass is ORed with the stored value.
                // With bErrContin, a failing sample leaves the dictionary untouched, while a pass
                // still records false for a new key.
                dicOneCaliErr[strKey] = bOver || (dicOneCaliErr.ContainsKey(strKey) && dicOneCaliErr[strKey]);
            }
        }
    }

    /// <summary>
    /// 打表前重设一段 KB 的低点/高点(下发单位), 使该段的 KB 只作用于本段的范围
    /// </summary>
    public class ReSetSegKBHighLowPoint
    {
        public void ReSetKBPoint(CaliChannel caliChl, int nRangeIndex, int nSegIndex, byte byCaliType, double dLow, double dHigh)
        {
            KBValue kb = DoCalculateKB.GetKBValue(caliChl, byCaliType, nRangeIndex, nSegIndex);
            // Both the AD and the DA bounds get the same codes, whichever order the arguments come
            // in: 0 V and 5 V give 0 and 50000. A later CalculateKB on the same record replaces
            // them with its own points.
            int low = (int)Math.Round(DoCalculateKB.ToCode(byCaliType, Math.Min(dLow, dHigh)));
            int high = (int)Math.Round(DoCalculateKB.ToCode(byCaliType, Math.Max(dLow, dHigh)));
            kb.lADLowPoint = kb.lDALowPoint = low;
            kb.lADHighPoint = kb.lDAHighPoint = high;
        }
    }

    /// <summary>
    /// 温度校准用的温度校验仪(JY-951): 连接、按下位机的温度类型输出一个温度、断开
    /// </summary>
    public class TemperatureCaliTool
    {
        private CaliSystemConfig _configCali;
        private ITipLog _logInfo;
        private TempCalibratorJY_951 _tempmeter;

        /// <summary>输出类型与探头</summary>
        public TempmeterEnum.OutputTypes OutputType = TempmeterEnum.OutputTypes.RTD;
        public TempmeterEnum.TempComponentTypes Component = TempmeterEnum.TempComponentTypes.ThermalResistor_Pt100;
        public byte BoardId = 1;

        public TemperatureCaliTool(CaliSystemConfig configCali, ITipLog logInfo)
        {
            _configCali = configCali;
            _logInfo = logInfo;
        }

        public bool Connect(string strIP)
        {
            // Any previous calibrator connection is dropped before a new one is opened to the
            // configured port.
            Close();
            _tempmeter = new TempCalibratorJY_951(strIP, _configCali.TempCalibratorPort);
            return _tempmeter.Connect();
        }

        /// <summary>输出温度(℃)</summary>
        public bool SetTempValue(double dValue)
        {
            // Returns false when not connected. OutputType, Component and BoardId are read on each
            // call, so changing them affects the next output.
            return _tempmeter != null && _tempmeter.SetTempValue(dValue, OutputType, Component, BoardId, false);
        }

        public void Close()
        {
            // Does nothing when not connected, and clears the reference so that SetTempValue then
            // returns false.
            if (_tempmeter != null)
            {
                _tempmeter.Disconnect();
                _tempmeter = null;
            }
        }
    }
}
