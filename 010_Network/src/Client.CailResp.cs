/*
 * Decodes device replies carried inside a CaliPacketZWJMsgTransmitResp into typed response
 * objects, and turns each reply into a pass/fail flag plus stored data for the rest of the client.
 * Each handler first decodes the buffer from GetXwjMsgBuffer, then sets respMain.cailResult from
 * the decoded Result byte. Some handlers also count Failed, or OperatorAuxChl, as a handled reply.
 * On a passing reply, data is written to the CailBox that GetCailBox finds from respMain's device
 * type and ID plus the reply's board address, or to the CailMessage matched to respMain, whose
 * nRangeIndex selects the per-range slot. Two shared helpers write zero-point corrections through
 * BoxKBCalc.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Windows;
using System.Net.NetworkInformation;

using Common;
using NetworkBase;
using Common.Cail;
using Common.Cail.Calculate;
namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Copies the capability flags from the reply onto the box. A non-success reply returns
        /// before the box is looked up, so the box keeps its earlier flags.
        /// </summary>
        private void OnPeculiarFunctionResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJPeculiarFunctionResp respCmd = new CaliXWJPeculiarFunctionResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            // Only eXWJReplyRslt.Success counts here; Failed or any other byte gives false and
            // nothing is stored.
            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);

            if (!respMain.cailResult)
            {
                return;
            }

            // Device type and ID come from respMain, but the board address is read from the
            // decoded reply, so the reply selects which board's box is updated.
            CailBox box = this.GetCailBox(respMain.DevType, respMain.DevID, respCmd.BoardAddr);

            // A box of type eCS_XWJ_CALI_CABINET_7_122 receives only the 24-bit compatibility, EE
            // status and EE-check flags; every other flag on such a box keeps its previous value.
            // All other box types take the full set in the else branch.
            if (box.boxType == CailEnum.BoxType.eCS_XWJ_CALI_CABINET_7_122)
            {
                box.HighPrecision_24_Compatibility = respCmd.HighPrecision_24_CompatibilityPrecision;
                box.EEStatus = respCmd.EEStatus;
                box.SupportEECheck = respCmd.SupportEECheck;              
            }
            else
            {
                box.HighPrecVer = respCmd.HighPrecision;
                box.MutiChlTool = respCmd.MutiChlTool;
                box.ToolSupportSpecPower = respCmd.SpecVoltSource;
                box.HighPrecision_24 = respCmd.HighPrecision_24;

                box.DVCopyCV = respCmd.DVCopyCV;
                box.DCCopyCC = respCmd.DCCopyCC;
                box.ReducedXwjDateContent = respCmd.ReducedXwjDateContent;
                box.HighPrecision_24_Compatibility = respCmd.HighPrecision_24_CompatibilityPrecision;
                box.SupportReverseCalibration = respCmd.SupportReverseCalibration;
                box.ReverseCalibrationStatus = respCmd.ReverseCalibrationStatus;
                box.EEStatus = respCmd.EEStatus;
                box.SupportEECheck = respCmd.SupportEECheck;
                box.SupportZeroPointCali = respCmd.SupportZeroPointCali;
                box.SupportNegVoltCali = respCmd.SupportNegVoltCali;
                box.SupportNewZeroPointCali = respCmd.SupportNewZeroPointCali;
            }
        }

        /// <summary>
        /// Reports only pass or fail; nothing from the reply is stored.
        /// </summary>
        private void OnCtrlPowerResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJCtrlPowerResp respCmd = new CaliXWJCtrlPowerResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);
        }

        //查询修正值回复
        private void OnGetFixInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // The decode happens in two passes: DecodeHead reads just enough to get BoardAddr, the
            // box is found, its boxType is handed to the response object, and only then does the
            // full Decode run.
            CaliXWJGetFixInfoResp respCmd = new CaliXWJGetFixInfoResp();
            respCmd.DecodeHead(respZwj.GetXwjMsgBuffer());
            // The box is looked up before the result is checked, unlike most handlers here,
            // because its type is needed before the body can be decoded.
            CailBox box = this.GetCailBox(respMain.DevType, respMain.DevID, respCmd.BoardAddr);
            respCmd.boxType = box.boxType;

            // Decode is called only after boxType has been set, so any body parsing that reads
            // boxType sees the real box type instead of the field's default.
            respCmd.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);
            if (!respMain.cailResult)
            {
                return;
            }
            // infoType decides which group of box fields is refreshed; an infoType matching no
            // case passes the result check but stores nothing.
            switch ((CailEnum.eGetFixInfo)(respCmd.infoType))
            {
                #region 唯一ID
                case CailEnum.eGetFixInfo.UNIQUE_GUID:
                    box.UniqueGUID = respCmd.GuidCode;
                    box.GUIDDate = respCmd.GUIDDate;
                    break;
                #endregion

                #region PSN部分
                case CailEnum.eGetFixInfo.PSN_FIX_INFO:
                    box.PSN = respCmd.PSN;
                    box.PSNDate = respCmd.PSNDate;
                    box.EfectiveDate = respCmd.efectiveDate;
                    box.Never = respCmd.Never;
                    box.FuncSet = respCmd.funcSet;
                    break;
                #endregion

                #region CPN部分
                case CailEnum.eGetFixInfo.CPN_FIX_INFO:
                    box.CPN = respCmd.CPN;
                    box.CPNDate = respCmd.CPN_PSN_Date;
                    box.FirstCaliTime = respCmd.firstCaliTime;
                    break;
                #endregion

                #region 绑定关系
                case CailEnum.eGetFixInfo.BIND_MUTI_METER:
                    box.BindMutiMeterSn = respCmd.BindMutiMeterSn;
                    box.BindTime = respCmd.BindTime;
                    break;
                #endregion
                #region 新零位修正值信息               
                // The same info type carries different data depending on the box: zero-point
                // corrections for eCS_XWJ_CALI_CABINET_7, borrower name and time for
                // eCS_XWJ_CALI_MULTIMETER_7, and nothing for any other box type.
                case CailEnum.eGetFixInfo.ADD_ZERO_POINT:
                    //电子负载分电压电流零位校准OR多用表夹数时间
                    if (box.boxType == CailEnum.BoxType.eCS_XWJ_CALI_CABINET_7)
                    {
                        byte nflag = respCmd.ZeroPointCaliType;
                        byte startID = respCmd.ZeroPointStartRangeID;
                        byte rangeNum = respCmd.ZeroPointRangeNums;
                        // Adds 1 to ChannelAddr to get the channel number passed to BoxKBCalc;
                        // OnGetCaliSegmentResp builds its channel numbers the same way (i + 1).
                        // For example, ChannelAddr 0 becomes chlID 1.
                        int chlID = respCmd.ChannelAddr + 1;
                        // ZeroPointCaliType 0 routes the values to the current helpers and 1 to
                        // the voltage helpers; any other value leaves the box unchanged.
                        switch (nflag)
                        {
                            case 0://Curr
                                // i is the position within the reply, from 1 to rangeNum. For
                                // example, startID 2 and rangeNum 3 fill ranges 2, 3 and 4 from
                                // Charge1/2/3 and DisCharge1/2/3. The helpers handle only
                                // positions 1 to 3, so a larger rangeNum stores nothing beyond the
                                // third, and rangeNum 0 stores nothing.
                                for (int i = 1; i <= rangeNum; i++)
                                {
                                    GetCurrCaliZeroPointValue(box, chlID, startID, i, respCmd);
                                }
                                break;
                            case 1://Volt
                                for (int i = 1; i <= rangeNum; i++)
                                {
                                    GetVoltCaliZeroPointValue(box, chlID, startID, i, respCmd);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if (box.boxType == CailEnum.BoxType.eCS_XWJ_CALI_MULTIMETER_7)
                    {
                        // The fixed-width byte field is decoded with the platform default
                        // encoding, and the NUL padding is stripped, so a short name does not
                        // carry trailing '\0' characters.
                        box.BorrowPerson = System.Text.Encoding.Default.GetString(respCmd.BorrowPerson).Replace("\0", "");
                        box.BorrowTime = respCmd.BorrowTime;
                    }
                    break;

                #endregion
                default:
                    break;

            }


        }
        //设置参数回复
        private void OnSetDevConfigResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // Besides Success, a Failed reply is accepted when readOrSet is GetOrSetDataSeg. A
            // Failed reply for any other readOrSet value returns without touching the box.
            CaliXWJSetDevConfigResp respCmd = new CaliXWJSetDevConfigResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = respCmd.Result == (byte)eXWJReplyRslt.Success || (respCmd.Result == (byte)eXWJReplyRslt.Failed && respCmd.readOrSet == (byte)eSetDevConfigS.GetOrSetDataSeg);
            if (!respMain.cailResult)
            {
                return;
            }

            CailBox box = this.GetCailBox(respMain.DevType, respMain.DevID, respCmd.BoardAddr);

            #region 获取
            // Meter ranges, precisions, shunt value and sample type are copied only for a
            // ReadDevConfig reply on an eCS_XWJ_CALI_MULTIMETER_7_122 box.
            if (respCmd.readOrSet == (byte)eSetDevConfigS.ReadDevConfig)
            {
                if (box.boxType == CailEnum.BoxType.eCS_XWJ_CALI_MULTIMETER_7_122)
                {
                    box.MeterVoltRange = respCmd.MultimeterVoltRange;
                    box.MeterVoltPrecision = respCmd.MultimeterVoltPrecision;
                    box.MeterCurrRange = respCmd.MultimeterCurrRange;
                    box.MeterCurrPrecision = respCmd.MultimeterCurrPrecision;
                    // ResistanceValue is passed through SystemUnit.ToBaseValue with the NCR unit
                    // index before it is stored as SplitFlow.
                    box.SplitFlow = SystemUnit.ToBaseValue((float)respCmd.ResistanceValue, Unit.UnitIndex.NCR);
                    box.MeterSampleType = respCmd.XWJSampleType;
                }
            }
            #endregion
            // This block sits outside the ReadDevConfig check. For cabinet 7 and multimeter 7
            // boxes it runs for every reply that passed the result check, including set replies
            // and accepted Failed GetOrSetDataSeg replies.
            if (box.boxType == CailEnum.BoxType.eCS_XWJ_CALI_CABINET_7)
            {
                box.SampleRate = (CailEnum.eSampRType)((int)respCmd.SampleRate);
                box.ByteDVSupport = respCmd.CVDSupport;
                box.LogicStart = (int)respCmd.LogicStart;
                // The cabinet stores its channel counts in btLogicChlNum and DesignChlNum; the
                // multimeter branch below uses the Tool-prefixed fields instead.
                box.btLogicChlNum = respCmd.LogicChlNum;
                box.DesignChlNum = respCmd.DesignChlNum;
            }
            else if (box.boxType == CailEnum.BoxType.eCS_XWJ_CALI_MULTIMETER_7)
            {
                box.SampleRate = (CailEnum.eSampRType)((int)respCmd.SampleRate);
                box.ByteDVSupport = respCmd.CVDSupport;
                box.LogicStart = (int)respCmd.LogicStart;
                box.ToolLogicChlNum = respCmd.ToolLogicChlNum;
                box.ToolDesignChlNum = respCmd.ToolDesignChlNum;
            }

        }
        //开始结束校准回复
        private void OnStartOrEndCaliResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // Both Success and Failed set cailResult to true, so this flag only separates those
            // two codes from any other result byte; nothing is stored.
            CaliXWJBeginCaliResp respCmd = new CaliXWJBeginCaliResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success)
                || (respCmd.Result == (byte)eXWJReplyRslt.Failed);
        }
        //查询操作结果回复
        private void OnCheckOperaResultResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJCheckOperaResultResp respCmd = new CaliXWJCheckOperaResultResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            // True only for Success; no reply data is kept.
            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);
        }
        //查询温度信息回复
        private void OnGetTemperatureValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // Stores temperature limits and precision for one range. The range index comes from
            // the matched CailMessage, not from the reply.
            CaliXWJGetTemperatureValueResp respCmd = new CaliXWJGetTemperatureValueResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);
            if (!respMain.cailResult)
            {
                return;
            }

            CailBox box = this.GetCailBox(respMain.DevType, respMain.DevID, respCmd.BoardAddr);
            // If no message matches respMain, the method returns after cailResult is already set,
            // so the caller can see success while no limits were stored.
            CailMessage message = (CailMessage)this.GetCailMessage(respMain);
            if (message == null) return;
            // nRangeIndex must be inside the bounds of TempRangeHigh, TempRangeLow and
            // TempPrecision; the limits are converted from degrees Celsius to base units.
            box.TempRangeHigh[message.nRangeIndex] = SystemUnit.ToBaseValue((float)respCmd.MaxTemperatureLimit, Unit.UnitIndex.DegC);
            box.TempRangeLow[message.nRangeIndex] = SystemUnit.ToBaseValue((float)respCmd.MinTemperatureLimit, Unit.UnitIndex.DegC);
            box.TempPrecision[message.nRangeIndex] = (double)respCmd.TemperaturePrecision;

            // TempType is a single box-wide value, so the most recent range reply decides it for
            // every range.
            box.TempType = (CailEnum.AuxTempType)respCmd.TemperatureType;
        }

        /// <summary>
        /// Writes the sampled values into the matched message instead of the box, and only on
        /// Success.
        /// </summary>
        private void OnGetAucChannelValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetAucChannelValueResp respCmd = new CaliXWJGetAucChannelValueResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);

            if (respMain.cailResult)
            {
                CailMessage message = (CailMessage)this.GetCailMessage(respMain);
                if (message == null) return;
                message.VolValue = SystemUnit.ToBaseValue((float)respCmd.VolValue, Unit.UnitIndex.V);
                // TempValue is copied as received, while VolValue goes through
                // SystemUnit.ToBaseValue.
                message.TempValue = respCmd.TempValue;
            }

        }
        /// <summary>
        /// Pass/fail only; nothing is stored.
        /// </summary>
        private void OnSetChannelShutResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetChannelShutResp respCmd = new CaliXWJSetChannelShutResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);
        }
        /// <summary>
        /// Success and Failed both count as a handled reply; nothing is stored.
        /// </summary>
        private void OnGetStartZeroPointResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetStartZeroPointResp respCmd = new CaliXWJGetStartZeroPointResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success
                || respCmd.Result == (byte)eXWJReplyRslt.Failed);
        }
        /// <summary>
        /// On Success, voltage and current are converted to base volts and amps and stored on the
        /// matched message; a missing message leaves only cailResult set.
        /// </summary>
        private void OnGetVoltCurrResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetVoltCurrResp respCmd = new CaliXWJGetVoltCurrResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);

            if (respMain.cailResult)
            {
                CailMessage message = (CailMessage)this.GetCailMessage(respMain);
                if (message == null) return;
                message.VolValue = SystemUnit.ToBaseValue((float)respCmd.VolValue, Unit.UnitIndex.V);
                message.CurrValue = SystemUnit.ToBaseValue((float)respCmd.CurrValue, Unit.UnitIndex.A);
            }
        }
        private void OnGetSampleInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetSampleInfoResp respCmd = new CaliXWJGetSampleInfoResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            // OperatorAuxChl is accepted as well as Success.
            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success)
                || (respCmd.Result == (byte)eXWJReplyRslt.OperatorAuxChl);

            #region XWJ
            // The raw result byte is stored on the message before the success test, so a caller
            // can tell which non-success code came back even though no values are written.
            CailMessage message = (CailMessage)this.GetCailMessage(respMain);
            if (message != null)
            {
                message.Result = (int)respCmd.Result;
            }
            #endregion

            if (respMain.cailResult)
            {
                if (message != null)
                {
                    message.VolValue = SystemUnit.ToBaseValue((float)respCmd.VolValue, Unit.UnitIndex.V);
                    message.CurrValue = SystemUnit.ToBaseValue((float)respCmd.CurValue, Unit.UnitIndex.A);
                }

            }

        }
        /// <summary>
        /// Decoded as a CaliXWJSetStepCVResp; only the result byte is used.
        /// </summary>
        private void OnSetStepResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetStepCVResp respCmd = new CaliXWJSetStepCVResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);
        }
        /// <summary>
        /// Copies calibration time, software versions, the calibrating person and KBChangeTime onto
        /// the box, and only on Success.
        /// </summary>
        private void OnGetCaliBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetCaliBaseInfoResp respCmd = new CaliXWJGetCaliBaseInfoResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);
            if (!respMain.cailResult)
            {
                return;
            }

            CailBox box = this.GetCailBox(respMain.DevType, respMain.DevID, respCmd.BoardAddr);
            box.CaliTime = respCmd.CaliDateTime;
            box.CaliSoftVer = respCmd.CaliSoftVer;
            box.ToolSoftVer = respCmd.CaliToolSoftVer;
            // CaliPersion is a fixed-width byte field; it is decoded with the default encoding and
            // stripped of NUL padding.
            box.CaliPerson = System.Text.Encoding.Default.GetString(respCmd.CaliPersion).Replace("\0", "");

            // The test reads offset 5 of the raw message buffer directly instead of a decoded
            // field. When that byte is 0, the decoded name is replaced with "UNKNOWN".
            if (respZwj.GetXwjMsgBuffer()[5] == 0)
            {
                box.CaliPerson = "UNKNOWN";
            }
            box.KBChangeTime = (int)respCmd.kbChangeTime;
        }

        /// <summary>
        /// 获取电流新零位修正值
        /// </summary>
        /// <param name="chlID">修正值对应的通道号</param>
        /// <param name="startRangeID">电流零位修正值的起始量程id</param>
        /// <param name="rangeNum">电流零位修正值的连续量程数</param>
        /// <param name="respCmd"></param>
        private void GetCurrCaliZeroPointValue(CailBox box, int chlID, byte startRangeID, int rangeNum, CaliXWJGetFixInfoResp respCmd)
        {
            // Each correction is read from BoxKBCalc, gets only its ZeroPointVal_save replaced,
            // and is written back with the matching Set call. The CC value takes the charge field
            // and the DC value takes the discharge field.
            try
            {
                // rangeNum here is the position within the reply, not a count. For example,
                // startRangeID 4 with rangeNum 2 gives rangeID 5, which is filled from
                // ZeroPointCharge2 and ZeroPointDisCharge2.
                int rangeID = startRangeID + rangeNum - 1;
                // Only positions 1 to 3 exist in the reply; any other value falls through and
                // stores nothing.
                switch (rangeNum)
                {
                    case 1:
                        ZeroPointValue ccZro1 = BoxKBCalc.GetCCZeroPointVal(box, chlID, rangeID);
                        ccZro1.ZeroPointVal_save = respCmd.ZeroPointCharge1;
                        BoxKBCalc.SetCCZeroPointVal(box, chlID, rangeID, ccZro1);
                        ZeroPointValue dcZro1 = BoxKBCalc.GetDCZeroPointVal(box, chlID, rangeID);
                        dcZro1.ZeroPointVal_save = respCmd.ZeroPointDisCharge1;
                        BoxKBCalc.SetDCZeroPointVal(box, chlID, rangeID, dcZro1);
                        break;
                    case 2:
                        ZeroPointValue ccZro2 = BoxKBCalc.GetCCZeroPointVal(box, chlID, rangeID);
                        ccZro2.ZeroPointVal_save = respCmd.ZeroPointCharge2;
                        BoxKBCalc.SetCCZeroPointVal(box, chlID, rangeID, ccZro2);
                        ZeroPointValue dcZro2 = BoxKBCalc.GetDCZeroPointVal(box, chlID, rangeID);
                        dcZro2.ZeroPointVal_save = respCmd.ZeroPointDisCharge2;
                        BoxKBCalc.SetDCZeroPointVal(box, chlID, rangeID, dcZro2);
                        break;
                    case 3:
                        ZeroPointValue ccZro3 = BoxKBCalc.GetCCZeroPointVal(box, chlID, rangeID);
                        ccZro3.ZeroPointVal_save = respCmd.ZeroPointCharge3;
                        BoxKBCalc.SetCCZeroPointVal(box, chlID, rangeID, ccZro3);
                        ZeroPointValue dcZro3 = BoxKBCalc.GetDCZeroPointVal(box, chlID, rangeID);
                        dcZro3.ZeroPointVal_save = respCmd.ZeroPointDisCharge3;
                        BoxKBCalc.SetDCZeroPointVal(box, chlID, rangeID, dcZro3);
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the caller's loop continues with the
                // next position. If the throw comes between the CC and DC writes, only the CC
                // value has changed.
                LogNC.LogErr("GetCurrCaliZeroPointValue Exception:" + e.ToString());
            }

        }
        /// <summary>
        /// 获取电压新零位修正值
        /// </summary>
        /// <param name="chlID">修正值对应的通道号</param>
        /// <param name="startRangeID">电压零位修正值的起始量程id</param>
        /// <param name="rangeNum">电压零位修正值的连续量程数</param>
        /// <param name="respCmd"></param>
        private void GetVoltCaliZeroPointValue(CailBox box, int chlID, byte startRangeID, int rangeNum, CaliXWJGetFixInfoResp respCmd)
        {
            // Uses the same read, replace ZeroPointVal_save and write back pattern as the current
            // helper, but targets the CV and DV corrections; charge fields go to CV and discharge
            // fields to DV.
            try
            {
                // For example, startRangeID 1 with rangeNum 3 gives rangeID 3, filled from
                // ZeroPointCharge3 and ZeroPointDisCharge3.
                int rangeID = startRangeID + rangeNum - 1;
                switch (rangeNum)
                {
                    case 1:
                        ZeroPointValue ccZro1 = BoxKBCalc.GetCVZeroPointVal(box, chlID, rangeID);
                        ccZro1.ZeroPointVal_save = respCmd.ZeroPointCharge1;
                        BoxKBCalc.SetCVZeroPointVal(box, chlID, rangeID, ccZro1);
                        ZeroPointValue dcZro1 = BoxKBCalc.GetDVZeroPointVal(box, chlID, rangeID);
                        dcZro1.ZeroPointVal_save = respCmd.ZeroPointDisCharge1;
                        BoxKBCalc.SetDVZeroPointVal(box, chlID, rangeID, dcZro1);
                        break;
                    case 2:
                        ZeroPointValue ccZro2 = BoxKBCalc.GetCVZeroPointVal(box, chlID, rangeID);
                        ccZro2.ZeroPointVal_save = respCmd.ZeroPointCharge2;
                        BoxKBCalc.SetCVZeroPointVal(box, chlID, rangeID, ccZro2);
                        ZeroPointValue dcZro2 = BoxKBCalc.GetDVZeroPointVal(box, chlID, rangeID);
                        dcZro2.ZeroPointVal_save = respCmd.ZeroPointDisCharge2;
                        BoxKBCalc.SetDVZeroPointVal(box, chlID, rangeID, dcZro2);
                        break;
                    case 3:
                        ZeroPointValue ccZro3 = BoxKBCalc.GetCVZeroPointVal(box, chlID, rangeID);
                        ccZro3.ZeroPointVal_save = respCmd.ZeroPointCharge3;
                        BoxKBCalc.SetCVZeroPointVal(box, chlID, rangeID, ccZro3);
                        ZeroPointValue dcZro3 = BoxKBCalc.GetDVZeroPointVal(box, chlID, rangeID);
                        dcZro3.ZeroPointVal_save = respCmd.ZeroPointDisCharge3;
                        BoxKBCalc.SetDVZeroPointVal(box, chlID, rangeID, dcZro3);
                        break;
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed like the current helper, so one failing range does not stop
                // the remaining positions.
                LogNC.LogErr("GetVoltCaliZeroPointValue Exception:" + e.ToString());
            }
        }

        private void OnGetToolRTInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetToolRTInfoResp respCmd = new CaliXWJGetToolRTInfoResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);

            #region XWJ
            CailMessage message = (CailMessage)this.GetCailMessage(respMain);
            // The raw result byte goes onto the message whether or not it is Success; the status
            // fields below are written only on Success.
            if (message != null) message.Result = (int)respCmd.Result;
            #endregion

            if (respMain.cailResult)
            {
                if (message != null)
                {
                    message.GreenStatus = respCmd.GreenStatus;
                    message.RedStatus = respCmd.RedStatus;
                    message.pwrStatus = respCmd.pwrStatus;
                }
            }
        }

        /// <summary>
        /// Success and Failed both give true; nothing is stored.
        /// </summary>
        private void OnSetCaliBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetCaliBaseInfoResp respCmd = new CaliXWJSetCaliBaseInfoResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success)
                || (respCmd.Result == (byte)eXWJReplyRslt.Failed);
        }
        /// <summary>
        /// Success and Failed both give true; nothing is stored.
        /// </summary>
        private void OnSetCaliDataResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetCaliDataResp respCmd = new CaliXWJSetCaliDataResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success)
                || (respCmd.Result == (byte)eXWJReplyRslt.Failed);
        }
        /// <summary>
        /// Applies one calibration segment value to every logic channel of a cabinet box, at the
        /// range index taken from the matched message.
        /// </summary>
        private void OnGetCaliSegmentResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetCaliSegmentResp respCmd = new CaliXWJGetCaliSegmentResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);

            if (!respMain.cailResult)
            {
                return;
            }

            CailBox box = this.GetCailBox(respMain.DevType, respMain.DevID, respCmd.BoardAddr);

            CailMessage message = (CailMessage)this.GetCailMessage(respMain);

            if (message == null)
            {
                return;
            }

            // The step type comes from the matched message, not from the reply, so the message
            // must hold the step that the request was for.
            byte stepADType = (byte)message.stepADType;
            // Only the two cabinet box types are updated; for any other box a Success reply
            // changes nothing.
            if (box.boxType == CailEnum.BoxType.eCS_XWJ_CALI_CABINET_7 || box.boxType == CailEnum.BoxType.eCS_XWJ_CALI_CABINET_7_122)
            {
                // Channel numbers run from 1 to LogicChannelNum; a LogicChannelNum of 0 stores
                // nothing.
                for (int i = 0; i < box.LogicChannelNum; i++)
                {
                    int channelAddr = i + 1;
                    switch (stepADType)
                    {
                        // The DV and AV step types set the channel's current segment through
                        // SetChlCurrSeg.
                        case (byte)CailEnum.StepADType.DVUp:
                        case (byte)CailEnum.StepADType.DVDown:
                        case (byte)CailEnum.StepADType.AVUp:
                        case (byte)CailEnum.StepADType.AVDown:
                            BoxKBCalc.SetChlCurrSeg(box, channelAddr, message.nRangeIndex, (int)respCmd.CaliSegment);
                            break;
                        // The CT, DT, negative-volt and sample zero-point step types set the
                        // voltage segment through SetChlVoltSeg; any other step type is ignored.
                        case (byte)CailEnum.StepADType.CTUp:
                        case (byte)CailEnum.StepADType.CTDown:
                        case (byte)CailEnum.StepADType.DTUp:
                        case (byte)CailEnum.StepADType.DTDown:
                        case (byte)CailEnum.StepADType.DVUp_NEGTIVE_VOLT:
                        case (byte)CailEnum.StepADType.DVDown_NEGTIVE_VOLT:
                        case (byte)CailEnum.StepADType.AVUp_NEGTIVE_VOLT:
                        case (byte)CailEnum.StepADType.AVDown_NEGTIVE_VOLT:
                        case (byte)CailEnum.StepADType.SampleChgZeroPointCurr:
                        case (byte)CailEnum.StepADType.SampleChgZeroPointVolt:
                        case (byte)CailEnum.StepADType.SampleDisChgZeroPointCurr:
                        case (byte)CailEnum.StepADType.SampleDisChgZeroPointVolt:
                            BoxKBCalc.SetChlVoltSeg(box, channelAddr, message.nRangeIndex, (int)respCmd.CaliSegment);
                            break;
                        default:
                            break;
                    }
                }

            }

        }
        /// <summary>
        /// Decodes the same response type and applies the same Success-or-Failed rule as
        /// OnSetVoltMaxMinLimitResp.
        /// </summary>
        private void OnSetMaxMinAck(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetVoltMaxMinLimitResp respCmd = new CaliXWJSetVoltMaxMinLimitResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = respCmd.Result == (byte)eXWJReplyRslt.Success
                || respCmd.Result == (byte)eXWJReplyRslt.Failed;
        }

        /// <summary>
        /// On Success only, stores the DC range limits and precision at the message's nRangeIndex.
        /// </summary>
        private void OnGetDisChgCurrBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetDisChgCurrBaseInfoResp respCmd = new CaliXWJGetDisChgCurrBaseInfoResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);
            if (!respMain.cailResult)
            {
                return;
            }
            CailBox box = this.GetCailBox(respMain.DevType, respMain.DevID, respCmd.BoardAddr);
            CailMessage message = (CailMessage)this.GetCailMessage(respMain);
            if (message == null) return;
            // The raw limits go through Unit.GetCurrRange first, then are converted to base amps.
            box.DCRangeHigh[message.nRangeIndex] = SystemUnit.ToBaseValue(Unit.GetCurrRange(respCmd.maxLimit), Unit.UnitIndex.A);
            box.DCRangeLow[message.nRangeIndex] = SystemUnit.ToBaseValue(Unit.GetCurrRange(respCmd.minLimit), Unit.UnitIndex.A);
            box.DCPrecision[message.nRangeIndex] = (double)respCmd.precision;

        }
        private void OnGetChgCurrBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetChgCurrBaseInfoResp respCmd = new CaliXWJGetChgCurrBaseInfoResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());
            // Unlike the discharge handler above, Failed is accepted here too, so a Failed reply
            // still overwrites the CC range arrays.
            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success)
                || (respCmd.Result == (byte)eXWJReplyRslt.Failed);
            if (!respMain.cailResult)
            {
                return;
            }
            CailBox box = this.GetCailBox(respMain.DevType, respMain.DevID, respCmd.BoardAddr);
            CailMessage message = (CailMessage)this.GetCailMessage(respMain);
            if (message == null) return;
            // Limits go through Unit.GetCurrRange and then SystemUnit.ToBaseValue in amps, at the
            // message's nRangeIndex.
            box.CCRangeHigh[message.nRangeIndex] = SystemUnit.ToBaseValue(Unit.GetCurrRange(respCmd.maxLimit), Unit.UnitIndex.A);
            box.CCRangeLow[message.nRangeIndex] = SystemUnit.ToBaseValue(Unit.GetCurrRange(respCmd.minLimit), Unit.UnitIndex.A);
            box.CCPrecision[message.nRangeIndex] = (double)respCmd.precision;
        }
        /// <summary>
        /// Success and Failed both give true; nothing is stored.
        /// </summary>
        private void OnSetVoltMaxMinLimitResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetVoltMaxMinLimitResp respCmd = new CaliXWJSetVoltMaxMinLimitResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success)
                || (respCmd.Result == (byte)eXWJReplyRslt.Failed);
        }
        /// <summary>
        /// On Success only, stores the CV limits converted from volts to base units, plus the
        /// precision, at the message's nRangeIndex.
        /// </summary>
        private void OnGetVoltBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetVoltBaseInfoResp respCmd = new CaliXWJGetVoltBaseInfoResp();
            respCmd.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respCmd.Result == (byte)eXWJReplyRslt.Success);
            if (!respMain.cailResult)
            {
                return;
            }
            CailBox box = this.GetCailBox(respMain.DevType, respMain.DevID, respCmd.BoardAddr);
            CailMessage message = (CailMessage)this.GetCailMessage(respMain);
            if (message == null) return;
            box.CVRangeHigh[message.nRangeIndex] = SystemUnit.ToBaseValue((float)respCmd.maxLimit, Unit.UnitIndex.V);
            box.CVRangeLow[message.nRangeIndex] = SystemUnit.ToBaseValue((float)respCmd.minLimit, Unit.UnitIndex.V);
            box.CVPrecision[message.nRangeIndex] = (double)respCmd.precision;
        }
    }
}
