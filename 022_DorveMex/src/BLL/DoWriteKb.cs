/*
 * Writes one channel's calibration coefficients (KB values) for a chosen range and segment to a
 * box through CaliFunction, choosing what to write from a calibration-type byte. Write maps that
 * byte to one or two private writers. Each writer fetches a KBValue from BoxKBCalc and has
 * bKBValueStatus check or prepare it first. It then calls SetCurrRangeChlCaliData, either once for
 * the given segment or once per period, and finally calls l_Save_Copy and f_Save_Copy. The shared
 * flag _bImportKBValue, set through IsImportKBValue, decides whether bKBValueStatus checks the
 * value or accepts it as is. Failures are reported through the ITipLog and returned as false.
 */
using System.Collections.Generic;

using Common;
using Common.Cail.Calculate;
using Common.Cail;
using static Common.Cail.CailEnum;
using static Common.Log;
using Common.Resource;
using Oter = DorveMex.Methods.CaliMethodsEx.Oter;

namespace DorveMex.BLL
{
    /// <summary>
    /// 工装写入校准系数
    /// </summary>
    public class DoWriteKb
    {
        /// <summary>
        /// Supplies IsCESixDev for every hardware write and WriteErrorKB for the validity check,
        /// and is passed to the Oter.GetNoCali* checks and to CaliPeriod.GetAdjustSegm.
        /// </summary>
        private Common.Cail.CaliSystemConfig _configCali;
        /// <summary>
        /// Performs the actual coefficient write; every writer in this class goes through its
        /// SetCurrRangeChlCaliData.
        /// </summary>
        private CaliFunction _caliFunction;
        /// <summary>
        /// Receives every rejection and write-failure message, always at Leaver.All.
        /// </summary>
        private ITipLog _logInfo;

        /// <summary>
        /// 设置单写系数的时候，是否导入系数值
        /// </summary>
        public bool IsImportKBValue
        {
            // The property can only be set, so callers cannot read the flag back; bKBValueStatus
            // is the only reader.
            set { _bImportKBValue = value; }
        }
        /// <summary>
        /// Defaults to true, so a new instance checks the stored KB value before writing unless a
        /// caller turns the check off.
        /// </summary>
        private bool _bImportKBValue = true;
        
        public DoWriteKb(CaliSystemConfig configCali, CaliFunction caliFunction, ITipLog logInfo)
        {
            _configCali = configCali;
            _caliFunction = caliFunction;
            _logInfo = logInfo;

            // Repeats the field initializer, so each new instance starts with checking on
            // regardless of the declaration default.
            _bImportKBValue = true;
        }

        /// <summary>
        /// 向工装输出指定量程和段位的系数
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="toolBox"></param>
        /// <param name="byCaliType"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="segIndex"></param>
        /// <param name="IsWriteKbToAllSeg">是否需要写入所有的段</param>
        /// <returns></returns>
        public bool Write(CaliChannel caliChl, CailBox toolBox, byte byCaliType, byte nRangeIndex, byte segIndex, bool IsWriteKbToAllSeg = false)
        {

            // Both flags start as true, so a write the switch skips counts as success, and only
            // writes that actually run and fail can make the result false.
            bool bWritePosToolSucceedEnd = true, bWriteNegToolSucceedEnd = true;
            // Each case calls at most two writers: a zero-point writer first, then a full-point
            // writer when the matching Oter.GetNoCali* check allows it.
            switch (byCaliType)
            {
                // Both positive-voltage types share one path: DoSetAdjust_CV for the zero point
                // and, conditionally, DoSetAdjust_DV for the full point.
                case (byte)CaliTypeAllNum.AIPosVoltCali:
                case (byte)CaliTypeAllNum.AOPosVoltCali:
                    //写零点
                    bWritePosToolSucceedEnd = DoSetAdjust_CV(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    //写满点
                    if (Oter.GetNoCaliDV(_configCali, toolBox))
                    {
                        // Runs only when GetNoCaliDV returns true; otherwise the second flag stays
                        // true and the result depends on the zero-point write alone.
                        bWriteNegToolSucceedEnd = DoSetAdjust_DV(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    }
                    break;
                // Negative-voltage output uses the N writers, which pass their own fixed byte
                // pairs and never look at ReverseCalibrationStatus.
                case (byte)CaliTypeAllNum.AONegVoltCali:
                    //写零点
                    bWritePosToolSucceedEnd = DoSetAdjust_NCV(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    //写满点
                    if (Oter.GetNoCaliNDV(_configCali, toolBox))
                    {
                        bWriteNegToolSucceedEnd = DoSetAdjust_NDV(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    }
                    break;
                // Current calibration pairs DoSetAdjust_CC with DoSetAdjust_DC. Both writers pass
                // true as the boolean argument to SetCurrRangeChlCaliData, unlike the voltage
                // writers.
                case (byte)CaliTypeAllNum.AIPosCurrCali:
                    //写零点
                    bWritePosToolSucceedEnd = DoSetAdjust_CC(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    //写满点
                    if (Oter.GetNoCaliDC(_configCali, toolBox))
                    {
                        bWriteNegToolSucceedEnd = DoSetAdjust_DC(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    }
                    break;
                // The _NO types write only the full-point coefficients, and their result is stored
                // in the first flag.
                case (byte)CaliTypeAllNum.AIPosVoltCali_NO:
                case (byte)CaliTypeAllNum.AOPosVoltCali_NO:
                    // The check is negated compared with the combined case above. For the same
                    // config and box, a full-point write happens either here or in the combined
                    // case, never in both.
                    if (!Oter.GetNoCaliDV(_configCali, toolBox))
                    {
                        bWritePosToolSucceedEnd = DoSetAdjust_DV(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    }
                    break;
                case (byte)CaliTypeAllNum.AONegVoltCali_NO:
                    if (!Oter.GetNoCaliNDV(_configCali, toolBox))
                    {
                        bWritePosToolSucceedEnd = DoSetAdjust_NDV(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    }
                    break;
                // This type writes the full-point voltage coefficients with no Oter check at all.
                case (byte)CaliTypeAllNum.AOPosVoltDASwitchCali:
                    bWritePosToolSucceedEnd = DoSetAdjust_DV(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    break;
                // Current counterpart of the _NO voltage cases: DoSetAdjust_DC runs only when
                // GetNoCaliDC returns false.
                case (byte)CaliTypeAllNum.AIPosCurrCali_NO:
                    if (!Oter.GetNoCaliDC(_configCali, toolBox))
                    {
                        bWritePosToolSucceedEnd = DoSetAdjust_DC(caliChl, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg);
                    }
                    break;
                // An unlisted type byte is logged with its numeric value and rejected before any
                // coefficient is fetched or written.
                default:
                    _logInfo.SendTip(Leaver.All, Resource.NotCurrentlySupportedSetKBInfo 
                        + "： " + byCaliType);
                    return false;
            }

            // Example: for AIPosVoltCali, if the zero write succeeds and GetNoCaliDV is false, the
            // second flag keeps its initial true and Write returns true.
            return bWritePosToolSucceedEnd && bWriteNegToolSucceedEnd;
        }

        #region //写系数

        /// <summary>
        /// 调整系数
        /// </summary>
        private bool DoSetAdjust_CV(CaliChannel caliChl, byte byCaliType,
            byte nRangeIndex, byte segIndex, bool IsWriteKbToAllSeg = false)
        {
            // The KBValue for this channel, range and segment comes from BoxKBCalc. The later
            // all-segment branch reuses this single value for every period.
            KBValue kbTemp = BoxKBCalc.GetChlCVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
            // Validation runs before anything is sent. A rejection returns false here, and the
            // reason has already been logged inside bKBValueStatus.
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex, segIndex))
            {
                return false;
            }

            string strErrorInfo = "";
            // The two byte codes are passed unchanged to SetCurrRangeChlCaliData with this
            // writer's KB value; only the box's reverse status changes them.
            byte dianNum = 2, angleNum = 3;
            // When the box reports reverse calibration, the alternate pair 11 and 12 replaces 2
            // and 3 for every write this call makes.
            if (caliChl.Box.ReverseCalibrationStatus)
            {
                dianNum = 11;//校准
                angleNum = 12;//反接
            }

            // The all-segment branch runs only for segment 0. With IsWriteKbToAllSeg set but
            // segIndex 1 or higher, only that one segment is written.
            if (IsWriteKbToAllSeg && segIndex == 0)
            {
                //0
                MultType mType = CaliType.GetMultType(byCaliType);
                // The period count uses the voltage setting unless CaliType.GetMultType reports
                // current, in which case CurrPeriodNumber is used.
                int nPeriodNum = caliChl.Box.VoltPeriodNumber;
                if (mType == MultType.I)
                {
                    nPeriodNum = caliChl.Box.CurrPeriodNumber;
                }
                // A failure from GetAdjustSegm returns false without any message from this method
                // and before any hardware write.
                CaliPeriod caliPeriod = new CaliPeriod();
                List<CaliSegmParamValue> listSegment = new List<CaliSegmParamValue>();
                if (!caliPeriod.GetAdjustSegm(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listSegment))
                {
                    return false;
                }
                
                // Example: with nPeriodNum 3, the segment-0 KB value is written to segments 0, 1
                // and 2 in that order, and the first failing write stops the rest.
                if (nPeriodNum == 1)
                {
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 2)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 3)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //2
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 2, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                // The save copies run only after every write in the branch has succeeded, because
                // each failure returns before reaching them.
                kbTemp.l_Save_Copy();
                kbTemp.f_Save_Copy();
                return true;//不写这句报错
            }
            else
            {
                // Normal path: exactly one write to the requested segment, followed by the save
                // copies only if that write succeeds.
                if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                    nRangeIndex, segIndex, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                {
                    kbTemp.l_Save_Copy();
                    kbTemp.f_Save_Copy();
                    return true;
                }
                else
                {
                    // strErrorInfo holds the message filled in by the failed
                    // SetCurrRangeChlCaliData call and is shown next to the channel.
                    _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                    return false;
                }
            }
        }
        /// <summary>
        /// Zero-point writer for negative voltage. It follows the same fetch, validate, write and
        /// save order as DoSetAdjust_CV, but takes its value from GetChlNCVKBVal.
        /// </summary>
        private bool DoSetAdjust_NCV(CaliChannel caliChl, byte byCaliType, 
            byte nRangeIndex, byte segIndex, bool IsWriteKbToAllSeg = false)
        {
            KBValue kbTemp = BoxKBCalc.GetChlNCVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex, segIndex))
            {
                return false;
            }

            string strErrorInfo = "";
            // The fixed pair 15 and 16 is used whatever ReverseCalibrationStatus says, since this
            // writer never reads that flag.
            byte dianNum = 15, angleNum = 16;

            // Same rule as the other writers: the value fetched for segment 0 is repeated across
            // the box's periods only when segIndex is 0.
            if (IsWriteKbToAllSeg && segIndex == 0)
            {
                //0
                MultType mType = CaliType.GetMultType(byCaliType);
                int nPeriodNum = caliChl.Box.VoltPeriodNumber;
                if (mType == MultType.I)
                {
                    nPeriodNum = caliChl.Box.CurrPeriodNumber;
                }
                CaliPeriod caliPeriod = new CaliPeriod();
                List<CaliSegmParamValue> listSegment = new List<CaliSegmParamValue>();
                if (!caliPeriod.GetAdjustSegm(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listSegment))
                {
                    return false;
                }
                // The period writes mirror DoSetAdjust_CV. With 2 periods, segments 0 and 1 each
                // receive the same kbTemp.
                if (nPeriodNum == 1)
                {
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 2)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 3)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //2
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 2, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                // Save copies are made once, after all period writes have succeeded.
                kbTemp.l_Save_Copy();
                kbTemp.f_Save_Copy();
                return true;//不写这句报错
            }
            else
            {
                if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                    nRangeIndex, segIndex, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                {
                    kbTemp.l_Save_Copy();
                    kbTemp.f_Save_Copy();
                    return true;
                }
                else
                {
                    _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                    return false;
                }
            }
        }

        /// <summary>
        /// Zero-point writer for current. It reads GetChlCCKBVal and always passes the pair 00 and
        /// 01 with the boolean argument set to true.
        /// </summary>
        private bool DoSetAdjust_CC(CaliChannel caliChl, byte byCaliType,
            byte nRangeIndex, byte segIndex, bool IsWriteKbToAllSeg = false)
        {
            KBValue kbTemp = BoxKBCalc.GetChlCCKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex, segIndex))
            {
                return false;
            }

            // The string only gets a real message when a SetCurrRangeChlCaliData call fails.
            string strErrorInfo = "";
            //程位电压电流判断
            if (IsWriteKbToAllSeg && segIndex == 0)
            {
                //0
                MultType mType = CaliType.GetMultType(byCaliType);
                int nPeriodNum = caliChl.Box.VoltPeriodNumber;
                if (mType == MultType.I)
                {
                    nPeriodNum = caliChl.Box.CurrPeriodNumber;
                }
                CaliPeriod caliPeriod = new CaliPeriod();
                List<CaliSegmParamValue> listSegment = new List<CaliSegmParamValue>();
                if (!caliPeriod.GetAdjustSegm(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listSegment))
                {
                    return false;
                }
                if (nPeriodNum == 1)
                {
                    // The literal pair here does not change with ReverseCalibrationStatus, unlike
                    // the pairs in the voltage zero-point and full-point writers.
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, 00, 01, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 2)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, 00, 01, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, 00, 01, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 3)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, 00, 01, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, 00, 01, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //2
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 2, kbTemp, 00, 01, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                kbTemp.l_Save_Copy();
                kbTemp.f_Save_Copy();
                return true;//不写这句报错
            }
            else
            {
                // The single-segment write uses the same literal pair and flag as the all-segment
                // branch, so both paths write the value in the same way.
                if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                    nRangeIndex, segIndex, kbTemp, 00, 01, true, out strErrorInfo, _configCali.IsCESixDev))
                {
                    kbTemp.l_Save_Copy();
                    kbTemp.f_Save_Copy();
                    return true;
                }
                else
                {
                    _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                    return false;
                }
            }
        }

        /// <summary>
        /// 调整系数
        /// </summary>
        private bool DoSetAdjust_DV(CaliChannel caliChl, byte byCaliType,
            byte nRangeIndex, byte segIndex, bool IsWriteKbToAllSeg = false)
        {
            // Full-point writer for positive voltage, also used alone by the _NO voltage types and
            // by AOPosVoltDASwitchCali.
            KBValue kbTemp = BoxKBCalc.GetChlDVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex, segIndex))
            {
                return false;
            }

            string strErrorInfo = "";
            // 6 and 7 are the default codes; reverse calibration replaces them with 13 and 14,
            // just as CV moves from 2 and 3 to 11 and 12.
            byte dianNum = 6, angleNum = 7;
            if (caliChl.Box.ReverseCalibrationStatus)
            {
                dianNum = 13;//校准
                angleNum = 14;//反接
            }

            // For AOPosVoltDASwitchCali the period count still comes from GetMultType, as it does
            // for every other type handled here.
            if (IsWriteKbToAllSeg && segIndex == 0)
            {
                //0
                MultType mType = CaliType.GetMultType(byCaliType);
                int nPeriodNum = caliChl.Box.VoltPeriodNumber;
                if (mType == MultType.I)
                {
                    nPeriodNum = caliChl.Box.CurrPeriodNumber;
                }
                CaliPeriod caliPeriod = new CaliPeriod();
                List<CaliSegmParamValue> listSegment = new List<CaliSegmParamValue>();
                if (!caliPeriod.GetAdjustSegm(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listSegment))
                {
                    return false;
                }
                if (nPeriodNum == 1)
                {
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 2)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 3)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //2
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 2, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                // Reached only when the period writes have all succeeded. After that, both
                // save-copy calls run on the KB value that was written.
                kbTemp.l_Save_Copy();
                kbTemp.f_Save_Copy();
                return true;//不写这句报错
            }
            else
            {
                if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                    nRangeIndex, segIndex, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                {
                    kbTemp.l_Save_Copy();
                    kbTemp.f_Save_Copy();
                    return true;
                }
                else
                {
                    _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                    return false;
                }
            }
        }
        /// <summary>
        /// Full-point writer for negative voltage. It reads GetChlNDVKBVal and passes the fixed
        /// pair 17 and 18.
        /// </summary>
        private bool DoSetAdjust_NDV(CaliChannel caliChl, byte byCaliType, 
            byte nRangeIndex, byte segIndex, bool IsWriteKbToAllSeg = false)
        {
            KBValue kbTemp = BoxKBCalc.GetChlNDVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex, segIndex))
            {
                return false;
            }

            string strErrorInfo = "";
            // As in DoSetAdjust_NCV, ReverseCalibrationStatus is not consulted, so these codes are
            // the same for every box.
            byte dianNum = 17, angleNum = 18;
            if (IsWriteKbToAllSeg && segIndex == 0)
            {
                //0
                MultType mType = CaliType.GetMultType(byCaliType);
                int nPeriodNum = caliChl.Box.VoltPeriodNumber;
                if (mType == MultType.I)
                {
                    nPeriodNum = caliChl.Box.CurrPeriodNumber;
                }
                CaliPeriod caliPeriod = new CaliPeriod();
                List<CaliSegmParamValue> listSegment = new List<CaliSegmParamValue>();
                if (!caliPeriod.GetAdjustSegm(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listSegment))
                {
                    return false;
                }
                if (nPeriodNum == 1)
                {
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 2)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 3)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //2
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 2, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                kbTemp.l_Save_Copy();
                kbTemp.f_Save_Copy();
                return true;//不写这句报错
            }
            else
            {
                if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                    nRangeIndex, segIndex, kbTemp, dianNum, angleNum, false, out strErrorInfo, _configCali.IsCESixDev))
                {
                    kbTemp.l_Save_Copy();
                    kbTemp.f_Save_Copy();
                    return true;
                }
                else
                {
                    _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                    return false;
                }
            }
        }

        /// <summary>
        /// Full-point writer for current. It reads GetChlDCKBVal and passes the literal pair 04 and
        /// 05 with the boolean set to true, matching DoSetAdjust_CC.
        /// </summary>
        private bool DoSetAdjust_DC(CaliChannel caliChl, byte byCaliType,
            byte nRangeIndex, byte segIndex, bool IsWriteKbToAllSeg = false)
        {
            KBValue kbTemp = BoxKBCalc.GetChlDCKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex, segIndex))
            {
                return false;
            }

            string strErrorInfo = "";
            //程位电压电流判断
            if (IsWriteKbToAllSeg && segIndex == 0)
            {
                //0
                MultType mType = CaliType.GetMultType(byCaliType);
                int nPeriodNum = caliChl.Box.VoltPeriodNumber;
                if (mType == MultType.I)
                {
                    nPeriodNum = caliChl.Box.CurrPeriodNumber;
                }
                CaliPeriod caliPeriod = new CaliPeriod();
                List<CaliSegmParamValue> listSegment = new List<CaliSegmParamValue>();
                if (!caliPeriod.GetAdjustSegm(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listSegment))
                {
                    return false;
                }
                if (nPeriodNum == 1)
                {
                    // With a single period, only segment 0 is written even though the whole-range
                    // option was requested.
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, 04, 05, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 2)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, 04, 05, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, 04, 05, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                else if (nPeriodNum == 3)
                {
                    //0
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 0, kbTemp, 04, 05, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //1
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 1, kbTemp, 04, 05, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                    //2
                    if (!_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                        nRangeIndex, 2, kbTemp, 04, 05, true, out strErrorInfo, _configCali.IsCESixDev))
                    {
                        _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                        return false;
                    }
                }
                kbTemp.l_Save_Copy();
                kbTemp.f_Save_Copy();
                return true;//不写这句报错
            }
            else
            {
                // A failed write leaves the save copies untouched, and the caller's flag for this
                // writer becomes false.
                if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID,
                    nRangeIndex, segIndex, kbTemp, 04, 05, true, out strErrorInfo, _configCali.IsCESixDev))
                {
                    kbTemp.l_Save_Copy();
                    kbTemp.f_Save_Copy();
                    return true;
                }
                else
                {
                    _logInfo.SendTip(Leaver.All, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl, strErrorInfo));
                    return false;
                }
            }
        }
        #endregion

        /// <summary>
        /// 验证当前通道系数状态
        /// </summary>
        /// <param name="kbTemp"></param>
        /// <param name="caliChl"></param>
        /// <param name="byCaliType"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="segIndex"></param>
        /// <returns></returns>
        private bool bKBValueStatus(KBValue kbTemp, CaliChannel caliChl, byte byCaliType, byte nRangeIndex, byte segIndex)
        {
            // When importing is off, the stored value is not checked at all. Both before-copy
            // methods are called and the value is accepted even if it was never calibrated.
            if (_bImportKBValue == false)
            {
                kbTemp.Before_Copy_After();
                kbTemp.f_Before_Copy_After();
                return true;
            }
            // A value that was never calibrated is always rejected. An Abnormal value is rejected
            // unless the config sets WriteErrorKB, in which case it may be written.
            if (kbTemp.bIsCalibrate == false || ((kbTemp.nState == KBValueStatus.Abnormal) 
                && _configCali.WriteErrorKB == false))
            {
                // Range and segment are shown 1-based. For example, nRangeIndex 0 and segIndex 2
                // appear as range 1, segment 3. The addition is done in int, so 255 shows as 256.
                _logInfo.SendTip(Leaver.All, string.Format(ResourceN.RangeParagraphDidNotCalculateTheKbValueDoNotWrite, caliChl, nRangeIndex + 1, 
                    segIndex + 1, CaliType.GetType(byCaliType)));
                return false;
            }

            // Uninitialized is rejected even when WriteErrorKB is true, because this check does
            // not consult the config.
            if (kbTemp.nState == KBValueStatus.Uninitialized)
            {
                _logInfo.SendTip(Leaver.All, string.Format(ResourceN.RangeParagraphUninitializedKbValueCalculationDoNotWrite, caliChl, nRangeIndex + 1, 
                    segIndex + 1, CaliType.GetType(byCaliType)));
                return false;
            }
            // The value is marked as written here, before the caller performs the hardware write.
            // It therefore carries that mark even if SetCurrRangeChlCaliData fails afterwards.
            kbTemp.SetKBWritten();

            // Returning true lets the calling writer go on to choose its byte codes and start
            // writing.
            return true;
        }
    }
}
