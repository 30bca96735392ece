/*
 * Builds calibration request packets for one box, or one channel in a box, and hands each one to
 * SendCaliZWJPacket as a CaliPartZWJPacketType packet. Each public method asks
 * CaliPacketFactory.CreateXWJPrtclMsg for a packet of one XWJ type. It passes 1-based box and
 * channel numbers as zero-based indexes, using channel index 0 for box-wide requests. Most methods
 * cast the packet to its concrete type, fill its fields and send it only when the cast succeeds; a
 * few also copy range, segment or AD type into the shared CailMessage. The zero-point request
 * packs a 2-bit code for each range into one short per channel through two private helpers.
 */
namespace Network
{
    using Common.Cail;
    using System;

    public partial class Client
    {
        /// <summary>
        /// Box-wide request, so the channel index is fixed at 0 and boxID 1 becomes index 0. If the
        /// factory returns something that is not a CaliXWJGetVoltBaseInfo, the as-cast gives null
        /// and nothing is sent.
        /// </summary>
        public void SendCaliXWJGetVoltBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            NetworkBase.CaliXWJGetVoltBaseInfo pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_Voltage_Base_Info, boxID - 1, 0) as NetworkBase.CaliXWJGetVoltBaseInfo;
            if (pack != null)
            {
                pack.rangeIndex = iRangeIndex;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// Both limits go through ToDisplayValue with unit U18 and are then truncated toward zero
        /// by the int cast, so a converted 4200.9 is sent as 4200 and -3.7 as -3. setOrNot and the
        /// range index are copied unchanged.
        /// </summary>
        public void SendCaliXWJSetVoltMaxMinLimit(Common.DevType.type devType, ushort sDevID, int boxID, double maxVal, double minVal, byte setOrNot, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            NetworkBase.CaliXWJSetVoltMaxMinLimit pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_Voltage_MaxMinLimit, boxID - 1, 0) as NetworkBase.CaliXWJSetVoltMaxMinLimit;
            if (pack != null)
            {
                pack.maxLimit = (int)Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.U18);
                pack.minLimit = (int)Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.U18);
				pack.setOrNot = setOrNot;
                pack.rangeIndex = iRangeIndex;
				this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 获取电流放电电流基本信息
        /// </summary>
        public void SendCaliXWJGetChgCurrBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            // The base-typed reference is kept and sent, but the fields are filled through the
            // cast reference; both point to the same object, so the range set below is in what is
            // sent.
            NetworkBase.CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_ChgCurrent_Base_Info, boxID - 1, 0);
			NetworkBase.CaliXWJGetChgCurrBaseInfo CaliBaseInfo = pack as NetworkBase.CaliXWJGetChgCurrBaseInfo;
            if (CaliBaseInfo != null)
            {
                CaliBaseInfo.rangeIndex = iRangeIndex;
                // The range is written into cailMessage only when the cast succeeds, the same time
                // the request is sent, so the message and the packet agree on the range.
                cailMessage.nRangeIndex = iRangeIndex;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 获取电流和放电流基本信息
        /// </summary>
        public void SendCaliXWJGetDisChgCurrBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            // Same flow as the charge-current request, but with the discharge packet type; keep
            // the two methods in step when changing one.
            NetworkBase.CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_DisChgCurrent_Base_Info, boxID - 1, 0);
            NetworkBase.CaliXWJGetDisChgCurrBaseInfo CaliBaseInfo = pack as NetworkBase.CaliXWJGetDisChgCurrBaseInfo;
            if (CaliBaseInfo != null)
            {
                CaliBaseInfo.rangeIndex = iRangeIndex;
                cailMessage.nRangeIndex = iRangeIndex;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// The current limits are converted with unit U35, and the box's precision flags decide how
        /// the converted value becomes the packet's limit.
        /// </summary>
        public void SendCaliXWJSetChgCurrMaxMinLimit(Common.DevType.type devType, ushort sDevID, int boxID, double maxVal, double minVal, byte setOrNot, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            NetworkBase.CaliXWJSetChgCurrMaxMinLimit pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_ChgCurrent_MaxMinLimit, boxID - 1, 0) as NetworkBase.CaliXWJSetChgCurrMaxMinLimit;
            if (pack != null)
            {
                // GetCailBox is looked up with the same zero-based box index that goes into the
                // packet.
                CailBox cb = GetCailBox(devType, sDevID, boxID - 1);
                // For 24-bit high-precision boxes, their compatibility mode and imp_6465 boxes,
                // the converted value is passed through GetZwjCurrRange. Every other box gets a
                // plain int truncation, as in the voltage limit method.
                if (cb.HighPrecision_24 || cb.HighPrecision_24_Compatibility || cb.boxType == Common.Cail.CailEnum.BoxType.imp_6465)
                {
					pack.maxLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.U35));
					pack.minLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.U35));
				}
				else
				{
					pack.maxLimit = (int)Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.U35);
					pack.minLimit = (int)Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.U35);
				}
				pack.setOrNot = setOrNot;
                pack.rangeIndex = iRangeIndex;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// Mirror of SendCaliXWJSetChgCurrMaxMinLimit for discharge current. It makes the same box
        /// lookup and branch, so changes to the conversion must be made in both.
        /// </summary>
        public void SendCaliXWJSetDisChgCurrMaxMinLimit(Common.DevType.type devType, ushort sDevID, int boxID, double maxVal, double minVal, byte setOrNot, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            NetworkBase.CaliXWJSetDisChgCurrMaxMinLimit pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_DisChgCurrent_MaxMinLimit, boxID - 1, 0) as NetworkBase.CaliXWJSetDisChgCurrMaxMinLimit;
            if(pack != null)
            {
                CailBox cb = GetCailBox(devType, sDevID, boxID - 1);
                if (cb.HighPrecision_24 || cb.HighPrecision_24_Compatibility || cb.boxType == Common.Cail.CailEnum.BoxType.imp_6465)
                {
					pack.maxLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.U35));
					pack.minLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.U35));
				}
				else
				{
					pack.maxLimit = (int)Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.U35);
					pack.minLimit = (int)Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.U35);
				}
                pack.setOrNot = setOrNot;
                pack.rangeIndex = iRangeIndex;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// Channel-level request: chlID is also 1-based, so channel 1 becomes index 1-1 = 0.
        /// </summary>
        public void SendCaliXWJGetCaliSegment(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailEnum.StepADType type, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            NetworkBase.CaliXWJGetCaliSegment pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_CaliSegment, boxID - 1, chlID - 1) as NetworkBase.CaliXWJGetCaliSegment;
            if (pack != null)
            {
                pack.rangeIndex = iRangeIndex;
                // The StepADType enum goes on the wire as a byte and is also stored in
                // cailMessage.stepADType for the caller's message.
                pack.CaliType = (byte)type;
                cailMessage.stepADType = type;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 设置KB值
        /// </summary>
        /// <param name="type">
        /// 0x80：电压电流通道默认标定值
        /// 0x81：电压电流通道softLimit标定值，
        /// 0x82：辅助采样通道默认标定值
        /// 0x83：辅助采样通道Softlimit标定值
        /// 0x84：辅助输出通道默认标定值
        /// 0x85：辅助输出通道Softlimit标定值
        /// 0x86：Vref默认值,
        /// 0x87：Vref低限值
        /// 0x88：Vref高限值
        /// </param>
        public void SendSendCaliXWJSetCaliData(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.Calculate.KBValue kbTemp, bool IsAD, byte segIndex, byte type, bool isCurrentInfo, byte iRangeIndex, Common.Cail.CailMessage cailMessage, bool IsfloatKB)
        {
            // Writes one calibration segment's K/B pair and its two end points for a channel. The
            // AD or DA set of the KBValue is chosen by IsAD.
            NetworkBase.CaliXWJSetCaliData pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_CaliData, boxID - 1, chlID - 1) as NetworkBase.CaliXWJSetCaliData;
            if (pack != null)
            {
                // Both the integer and the float forms of K and B are filled in every case.
                // IsfloatKB travels with the packet to mark which form is meant.
                pack.IsfloatKB = IsfloatKB;
                if (IsAD)
                {
                    // K and the high and low points are cast to uint, while B is assigned as it
                    // stands.
                    pack.KValue = (uint)kbTemp.lAD_K;
                    pack.BValue = kbTemp.lAD_B;
                    pack.fKValue = kbTemp.fAD_K;
                    pack.fBValue = kbTemp.fAD_B;
                    pack.HighPoint = (uint)kbTemp.lADHighPoint;
                    pack.LowPoint = (uint)kbTemp.lADLowPoint;
                }
                else
                {
                    pack.KValue = (uint)kbTemp.lDA_K;
                    pack.BValue = kbTemp.lDA_B;
                    pack.fKValue = kbTemp.fDA_K;
                    pack.fBValue = kbTemp.fDA_B;
                    pack.HighPoint = (uint)kbTemp.lDAHighPoint;
                    pack.LowPoint = (uint)kbTemp.lDALowPoint;
                }

                // segIndex goes straight into CaliPlace1 with no range check; the point count is
                // always 2, matching the single high/low pair set above.
                pack.CaliPlace1 = segIndex;    //段 [0-3]
                pack.CaliPoints = 2;   //默认2个点
                pack.CaliType = type;

                // Only one of the two range fields carries iRangeIndex and the other is zeroed.
                // For example, isCurrentInfo true with range 2 sends CurRangeType 2 and
                // VolRangeType 0, and false sends CurRangeType 0 and VolRangeType 2.
                if (isCurrentInfo)
                {
                    pack.CurRangeType = iRangeIndex;
                    pack.VolRangeType = 0;
                }
                else
                {
                    pack.CurRangeType = 0;
                    pack.VolRangeType = iRangeIndex;
                }
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        public void SendCaliXWJSetCaliBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, byte[] CaliTime, uint CaliSoftVer, uint ToolSoftVer, string strCaliPersion, Common.Cail.CailMessage cailMessage)
        {
            // Box-wide write of calibration time, both software versions and an operator name. The
            // time array reference is assigned as given, with no length check here.
            NetworkBase.CaliXWJSetCaliBaseInfo pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_CaliBaseInfo, boxID - 1, 0) as NetworkBase.CaliXWJSetCaliBaseInfo;
            if (pack != null)
            {
                pack.CaliDateTime = CaliTime;
                pack.CaliSoftVer = CaliSoftVer;
                pack.CaliToolSoftVer = ToolSoftVer;
                // The name field is a fixed 8-byte buffer that starts all zero, so shorter names
                // end up zero-padded.
                pack.CaliPersion = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
                // Encoding.Default gives the platform's default code page, so the byte count of
                // the same name can differ between machines.
                byte[] b = System.Text.Encoding.Default.GetBytes(strCaliPersion);
                // At most 8 bytes are copied. A 5-byte name gives iLen 5 and leaves bytes 5 to 7
                // zero; a 12-byte name keeps only its first 8 bytes.
                int iLen = 8;
                if (b.Length < 8)
                    iLen = b.Length;
                Array.Copy(b, pack.CaliPersion, iLen);
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        public void SendCaliXWJGetCaliBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailMessage cailMessage)
        {
            // This request has no payload fields, so the factory result is sent as created,
            // without a cast or a null check.
            NetworkBase.CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_CaliBaseInfo, boxID - 1, 0);
            this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
        }

        //输出固定电压
        public void SendCaliXWJSetStepCV(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint SetValue, Common.Cail.CailMessage cailMessage, ushort OutRangePer = 0)
        {
            // All step output methods force SelectRangeByUser to 1, so the range in nRangeIndex is
            // the one applied. OutRangePer defaults to 0 when the caller omits it.
            NetworkBase.CaliXWJSetStepCV pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepCV, boxID - 1, chlID - 1) as NetworkBase.CaliXWJSetStepCV;
            if (pack != null)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                pack.SelectRangeByUser = 1;
                pack.OutRangePer = OutRangePer;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        //输出固定电压(供电)
        public void SendCaliXWJSetStepDV(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint SetValue, Common.Cail.CailMessage cailMessage, ushort OutRangePer = 0)
        {
            // Same as the CV method, but it builds the StepDV packet type and class.
            NetworkBase.CaliXWJSetStepDV pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepDV, boxID - 1, chlID - 1) as NetworkBase.CaliXWJSetStepDV;
            if (pack != null)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                pack.SelectRangeByUser = 1;
                pack.OutRangePer = OutRangePer;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        //输出无纹波固定电压
        public void SendCaliXWJSetStepNCV(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint SetValue, Common.Cail.CailMessage cailMessage, ushort OutRangePer = 0)
        {
            // Builds exactly the same StepCV packet, with the same fields, as
            // SendCaliXWJSetStepCV, so for equal arguments the two methods send identical
            // requests.
            NetworkBase.CaliXWJSetStepCV pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepCV, boxID - 1, chlID - 1) as NetworkBase.CaliXWJSetStepCV;
            if (pack != null)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                pack.SelectRangeByUser = 1;
                pack.OutRangePer = OutRangePer;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        //输出无纹波固定电压(供电)
        public void SendCaliXWJSetStepNDV(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint SetValue, Common.Cail.CailMessage cailMessage, ushort OutRangePer = 0)
        {
            // Builds exactly the same StepDV packet as SendCaliXWJSetStepDV, so for equal
            // arguments the two send identical requests.
            NetworkBase.CaliXWJSetStepDV pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepDV, boxID - 1, chlID - 1) as NetworkBase.CaliXWJSetStepDV;
            if(pack != null)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                pack.SelectRangeByUser = 1;
                pack.OutRangePer = OutRangePer;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        //输出固定电流
        public void SendCaliXWJSetStepCC(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint SetValue, Common.Cail.CailMessage cailMessage)
        {
            // Constant-current output sets no OutRangePer, unlike the voltage step methods.
            NetworkBase.CaliXWJSetStepCC pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepCC, boxID - 1, chlID - 1) as NetworkBase.CaliXWJSetStepCC;
            if(pack != null)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                pack.SelectRangeByUser = 1;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        //输出固定电流(供电)
        public void SendCaliXWJSetStepDC(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint SetValue, Common.Cail.CailMessage cailMessage)
        {
            // Same as the CC method, but with the StepDC packet type and class.
            NetworkBase.CaliXWJSetStepDC pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepDC, boxID - 1, chlID - 1) as NetworkBase.CaliXWJSetStepDC;
            if(pack != null)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                pack.SelectRangeByUser = 1;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        public void SendCaliXWJGetSampleInfo(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte sampleType, Common.Cail.CailMessage cailMessage)
        {
            // sampleType is passed through as a raw byte that selects what the channel samples.
            NetworkBase.CaliXWJGetSampleInfo pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Sample_SampleInfo, boxID - 1, chlID - 1) as NetworkBase.CaliXWJGetSampleInfo;
            if(pack != null)
            {
                pack.SampleType = sampleType;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 调零
        /// </summary>
        public void SendCaliXWJStartZeroPoint(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte ZeroCaliType, Common.Cail.CailMessage cailMessage)
        {
            // Per-channel zero calibration using the StartZeroPoint_DoneStauts packet type. Only
            // ZeroCaliType is set here, so the newer fields keep whatever the factory gave them.
            NetworkBase.CaliXWJStartZeroPoint pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StartZeroPoint_DoneStauts, boxID - 1, chlID - 1) as NetworkBase.CaliXWJStartZeroPoint;
            if(pack != null)
            {
                pack.ZeroCaliType = ZeroCaliType;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 新的零点校准   type：0原有   1保留一档 2新增零点
        /// </summary>
        public void SendCaliXWJStartRangeCaliZeroPoint(Common.DevType.type devType, ushort sDevID, int boxID, byte NewZeroCaliType, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, Common.Cail.CailEnum.CaliZeroPointType>> dicChlRangeZeroPoint, Common.Cail.CailMessage cailMessage)
        {
            // This is sent box-wide with channel index 0, because the per-channel choices go into
            // the packet's CaliRangeType_1 to CaliRangeType_8 fields. The outer dictionary is
            // keyed by 1-based channel ID and each inner dictionary is keyed by 1-based range ID.
            NetworkBase.CaliXWJStartZeroPoint pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StartZeroPoint_DoneStauts, boxID - 1, 0) as NetworkBase.CaliXWJStartZeroPoint;
            if(pack != null)
            {
                pack.NewZeroCaliType = NewZeroCaliType;
                // This flag is set here and not in SendCaliXWJStartZeroPoint, so the same packet
                // type serves both the plain and the per-range zero-point requests.
                pack.IsNewZeroPointCali = true;

                foreach(var item in dicChlRangeZeroPoint)
                {
                    // Each channel's packed value is written into pack by the helper; the returned
                    // value is not used here. Channels missing from the dictionary keep their
                    // factory value.
                    GetChlCaliZeroPointType(item.Key, item.Value, ref pack);
                }

                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 获取每个通道零点组包Type
        /// </summary>
        private short GetChlCaliZeroPointType(int nChlID, System.Collections.Generic.Dictionary<int, Common.Cail.CailEnum.CaliZeroPointType> dicChlZeroPointType, ref NetworkBase.CaliXWJStartZeroPoint pack)
        {
            // Sums each range's shifted 2-bit code into one short per channel. Range IDs are
            // dictionary keys and so distinct, which means every code lands in its own bit pair
            // and the sum equals a bitwise OR. For example, range 1 Original (2) and range 2 New
            // (3) give 2 + (3<<2) = 2 + 12 = 14.
            short sCaliZPType = 0;

            try
            {
                foreach (var item in dicChlZeroPointType)
                {
                    sCaliZPType += GetRangeCaliZeroPointType(item.Key, item.Value);
                }

                // Only channel IDs 1 to 8 have a field. Any other ID still computes a value but
                // writes nothing into the packet.
                switch (nChlID)
                {
                    case 1:
                        pack.CaliRangeType_1 = sCaliZPType;
                        break;
                    case 2:
                        pack.CaliRangeType_2 = sCaliZPType;
                        break;
                    case 3:
                        pack.CaliRangeType_3 = sCaliZPType;
                        break;
                    case 4:
                        pack.CaliRangeType_4 = sCaliZPType;
                        break;
                    case 5:
                        pack.CaliRangeType_5 = sCaliZPType;
                        break;
                    case 6:
                        pack.CaliRangeType_6 = sCaliZPType;
                        break;
                    case 7:
                        pack.CaliRangeType_7 = sCaliZPType;
                        break;
                    case 8:
                        pack.CaliRangeType_8 = sCaliZPType;
                        break;
                    default:
                        break;
                }
                return sCaliZPType;
            }
            catch (Exception e)
            {
                // An exception is logged rather than thrown, and the method returns whatever sum
                // it had reached by then.
                Common.LogNC.LogErr("GetChlCaliZeroPointType Exception:" + e.ToString());
            }

            return sCaliZPType;
        }

        /// <summary>
        /// 获取每个量程零点的组包Type
        /// </summary>
        private short GetRangeCaliZeroPointType(int nRangeID, Common.Cail.CailEnum.CaliZeroPointType type)
        {
            // Maps each zero-point choice to a 2-bit code: None 1, Original 2, New 3. Any other
            // enum value stays 0, which leaves that range's bits clear.
            short sCaliZPType = 0;

            try
            {
                switch(type)
                {
                    case Common.Cail.CailEnum.CaliZeroPointType.ZeroPoint_None:
                        sCaliZPType = 1;
                        break;
                    case Common.Cail.CailEnum.CaliZeroPointType.ZeroPoint_Original:
                        sCaliZPType = 2;
                        break;
                    case Common.Cail.CailEnum.CaliZeroPointType.ZeroPoint_New:
                        sCaliZPType = 3;
                        break;
                    default:
                        break;
                }

                // Each range takes two bits, starting at bit 0 for range 1. Range 4 shifts by
                // (4-1)*2 = 6 and lands in bits 6 and 7, so ranges 1 to 8 exactly fill the 16 bits
                // of a short.
                int nShiftNum = (nRangeID - 1) * 2;
                // The shift is done in int and then narrowed, so the top range can turn the short
                // negative. Range 8 with New gives 3<<14 = 49152, which becomes -16384 as a short
                // while its bits stay the same.
                sCaliZPType = (short)(sCaliZPType << nShiftNum);

                return sCaliZPType;
            }
            catch (Exception e)
            {
                Common.LogNC.LogErr("GetRangeCaliZeroPointType Exception:" + e.ToString());
            }

            return sCaliZPType;
        }

        /// <summary>
        /// 读取电压电流值
        /// </summary>
        public void SendCaliXWJGetVoltCurr(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte sampleType, Common.Cail.CailMessage cailMessage)
        {
            // sampleType selects the reading, as in SendCaliXWJGetSampleInfo, but this request
            // uses the Get_VoltCurr packet type.
            NetworkBase.CaliXWJGetVoltCurr pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_VoltCurr, boxID - 1, chlID - 1) as NetworkBase.CaliXWJGetVoltCurr;
            if(pack != null)
            {
                pack.SampleType = sampleType;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        public void SendCaliXWJSetCaliSegment(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailEnum.StepADType stCaliType, byte CaliSegmentID, byte CurRangeIndex, byte VolRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            // Unlike SendSendCaliXWJSetCaliData, both current and voltage range indexes are
            // supplied by the caller and sent together, and nothing is recorded in cailMessage.
            NetworkBase.CaliXWJSetCaliSegment pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_SetCaliSegment, boxID - 1, chlID - 1) as NetworkBase.CaliXWJSetCaliSegment;
            if(pack != null)
            {
                pack.CaliType = (byte)stCaliType;
                pack.CaliSegment = CaliSegmentID;
                pack.CurRangeType = CurRangeIndex;
                pack.VolRangeType = VolRangeIndex;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 获取KB值
        /// </summary>
        public void SendCaliXWJGetCaliData(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailEnum.StepADType stCaliType, byte CaliSegmentIndex, byte rangeIndex, Common.Cail.CailMessage cailMessage)
        {
            // Reads back one segment's K/B for a channel. The calibration type, range and segment
            // are copied into cailMessage, so the message sent with the request carries the same
            // selection as the packet.
            NetworkBase.CaliXWJGetCaliData pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_CaliData, boxID - 1, chlID - 1) as NetworkBase.CaliXWJGetCaliData;
            if (pack != null)
            {
                pack.rangeIndex = rangeIndex;
                pack.CaliType = (byte)stCaliType;
                pack.CaliSegmentIndex = CaliSegmentIndex;
                cailMessage.stepADType = stCaliType;
                cailMessage.nRangeIndex = rangeIndex;
                cailMessage.nSegIndex = CaliSegmentIndex;

                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 切断通道
        /// </summary>
        public void SendCaliXWJSetChannelShut(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailMessage cailMessage)
        {
            // Carries only the box and channel indexes; no fields are set, and the packet is sent
            // without a cast or a null check.
            NetworkBase.CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_SetChannelShut, boxID - 1, chlID - 1);
            this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
        }

        /// <summary>
        /// 新增AuxInput AuxOutput DAC_OUT测量值
        /// </summary>
        public void SendCaliXWJGetAucChannelValue(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailMessage cailMessage)
        {
            // Channel-level read with no payload, sent exactly as the factory builds it.
            NetworkBase.CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_AuxChannelValue, boxID - 1, chlID - 1);
            this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
        }

        /// <summary>
        /// 辅助温度测量值读取
        /// </summary>
        public void SendCaliXWJGetTemperatureValue(Common.DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailMessage cailMessage)
        {
            // Box-wide read, so the channel index is fixed at 0 and no payload fields are set.
            NetworkBase.CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_TemperatureValue, boxID - 1, 0);
            this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
        }

        /// <summary>
        /// 通知设置热敏电阻查对表
        /// </summary>
        public void SendCaliXWJSetTresistorTable(Common.DevType.type devType, ushort sDevID, int boxID, byte PackageNo, byte SensorType,
            short MaxTemprature, short MinTemprature, byte TempratuACKace, Common.Cail.CailMessage cailMessage)
        {
            // This overload fills the table header: package number, sensor type, temperature
            // limits and step. It leaves the Data fields as the factory made them.
            NetworkBase.CaliXWJSetTresistorTable pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_TresistorTable
                , boxID - 1, 0) as NetworkBase.CaliXWJSetTresistorTable;
            if(pack != null)
            {
                pack.PackageNo = PackageNo;
                pack.SensorType = SensorType;
                pack.MaxTemprature = MaxTemprature;
                pack.MinTemprature = MinTemprature;
                pack.TempratuACKace = TempratuACKace;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType,pack, cailMessage);
            }
        }

        /// <summary>
        /// 上送热敏电阻查对表
        /// </summary>
        public void SendCaliXWJSetTresistorTable(Common.DevType.type devType, ushort sDevID, int boxID, byte PackageNo, byte SensorType, short Res, Int32[] Data, Common.Cail.CailMessage cailMessage)
        {
            // This overload fills the data fields from the first seven elements of Data and
            // ignores any beyond them. An array shorter than seven throws IndexOutOfRangeException
            // before anything is sent.
            NetworkBase.CaliXWJSetTresistorTable pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_TresistorTable,
                boxID - 1, 0) as NetworkBase.CaliXWJSetTresistorTable;
            if(pack != null)
            {
                pack.PackageNo = PackageNo;
                pack.SensorType = SensorType;
                pack.Data0 = Data[0];
                pack.Data1 = Data[1];
                pack.Data2 = Data[2];
                pack.Data3 = Data[3];
                pack.Data4 = Data[4];
                pack.Data5 = Data[5];
                pack.Data6 = Data[6];
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 检出操作结果
        /// </summary>
        public void SendCaliXWJCheckOperaResult(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailMessage cailMessage, byte checktype = 0)
        {
            // checktype defaults to 0 when the caller omits it and is passed through as the
            // packet's CheckType.
            NetworkBase.CaliXWJCheckOperaResult pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_CheckOperaResult, boxID - 1, chlID - 1) as NetworkBase.CaliXWJCheckOperaResult;
            if(pack != null)
            {
                pack.CheckType = checktype;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }

        /// <summary>
        /// 通知开始校准
        /// </summary>
        public void SendCaliXWJBeginCali(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailMessage cailMessage)
        {
            // Channel-level notice with no payload; chlID and boxID are converted to zero-based
            // indexes like the other requests.
            NetworkBase.CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_BeginCali, boxID - 1, chlID - 1);
            this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
        }

        /// <summary>
        /// 上位机通知单boxID单chlID单通道结束校准
        /// </summary>
        public void SendCaliXWJEndCali(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailMessage cailMessage)
        {
            // Counterpart of SendCaliXWJBeginCali for the same box and channel indexes, also
            // without a payload.
            NetworkBase.CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_EndCali, boxID - 1, chlID - 1);
            this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
        }

        /// <summary>
        /// 上位机通知Box初始化Eprom
        /// </summary>
        public void SendCaliXWJInitEEPROM(Common.DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailMessage cailMessage)
        {
            // Box-wide command with channel index 0 and no payload fields.
            NetworkBase.CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_InitEprom, boxID - 1, 0); 
            this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
        }

        /// <summary>
        /// 上位机通知设置辅助温度类型
        /// </summary>
        public void SendCaliXWJSetTempType(Common.DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailEnum.AuxTempType auxTempType, Common.Cail.CailMessage cailMessage)
        {
            // The AuxTempType enum is sent as its byte value, so enum values must fit in a byte to
            // go over the wire unchanged.
            NetworkBase.CaliXWJSetTempType pack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_TempType, boxID - 1, 0) as NetworkBase.CaliXWJSetTempType;
            if(pack != null)
            {
                pack.TempType = (byte)auxTempType;
                this.SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliPartZWJPacketType, pack, cailMessage);
            }
        }
    }
}
