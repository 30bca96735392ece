/*
 * Builds and sends calibration command packets to a calibration box from the partial Client class.
 * Most methods follow one path. They ask CaliCmdPacketFactory.CreateXwjPacketInfo for a packet of
 * a given CaliXwjPacketTypes value, addressed by zero-based box and channel, and cast it to the
 * concrete packet class. They then fill its fields from the arguments and hand it to
 * SendCaliXwjPacket with the one-based box number and the caller's CaliCmdReplyMsg. Commands
 * without parameters skip the factory and pass the packet type straight to a SendCaliXwjPacket
 * overload. In the methods that build a packet here, exceptions from building or sending are
 * written to Common.LogNC and not rethrown, so callers get no failure signal.
 */
using Common;
using System;
using System.Text;
using NetworkBase;


namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Sends a step command of type NW_XWJPACKET_TYPE_SETSTEP_CC for one channel. It carries
        /// the range index, the raw set value and a SelectRangeByUser flag of 1, and passes the
        /// reply object on to SendCaliXwjPacket.
        /// </summary>
        public void SendCaliXwjSetStepCC(DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint nSetValue, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                // The factory takes zero-based box and channel numbers while callers pass
                // one-based ones, so boxID 1 and chlID 3 become box 0 and channel 2. The as cast
                // yields null when the factory returns some other packet class.
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SETSTEP_CC, boxID - 1, chlID - 1) as CaliXWJSetStepCC;
                // A null packet means nothing is sent and nothing is logged; the method simply
                // returns.
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetStepCV).CurRangeType = nRangeIndex;
                    (tempClass as CaliXWJSetStepCV).SetValue = nSetValue;
                    (tempClass as CaliXWJSetStepCV).SelectRangeByUser = 1;
                    // boxID goes to SendCaliXwjPacket still one-based; only the factory call gets
                    // the decremented value.
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown inside SendCaliXwjPacket, is logged as text
                // and swallowed, so the caller cannot tell that the command failed.
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Same steps as SendCaliXwjSetStepCC. It differs only in the packet type,
        /// NW_XWJPACKET_TYPE_SETSTEP_DC, and the class the factory result is first cast to.
        /// </summary>
        public void SendCaliXwjSetStepDC(DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint nSetValue, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SETSTEP_DC, boxID - 1, chlID - 1) as CaliXWJSetStepDC;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetStepCV).CurRangeType = nRangeIndex;
                    (tempClass as CaliXWJSetStepCV).SetValue = nSetValue;
                    (tempClass as CaliXWJSetStepCV).SelectRangeByUser = 1;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Requests sample information for one channel; sampleType is the only payload field and is
        /// copied into the packet unchanged.
        /// </summary>
        public void SendCaliXwjGetSampleInfo(DevType.type devType, ushort sDevID, int boxID, int chlID, byte sampleType, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_GET_SAMPLE_INFO, boxID - 1, chlID - 1) as CaliXWJGetSampleInfo;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJGetSampleInfo).SampleType = sampleType;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Starts zero-point calibration on one channel, with ZeroCaliType copied straight into the
        /// packet.
        /// </summary>
        public void SendCaliXwjStartZeroPoint(DevType.type devType, ushort sDevID, int boxID, int chlID, byte ZeroCaliType, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_START_ZEROPOINT, boxID - 1, chlID - 1) as CaliXWJStartZeroPoint;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJStartZeroPoint).ZeroCaliType = ZeroCaliType;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Requests a sample during calibration using the NW_XWJPACKET_TYPE_DOCALI_GETSAMPLE_CV
        /// type. Like SendCaliXwjGetSampleInfo it carries only sampleType, but in a
        /// CaliXWJGetVoltCurr packet.
        /// </summary>
        public void SendCaliXwjGetVoltCurr(DevType.type devType, ushort sDevID, int boxID, int chlID, byte sampleType, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_DOCALI_GETSAMPLE_CV, boxID - 1, chlID - 1) as CaliXWJGetVoltCurr;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJGetVoltCurr).SampleType = sampleType;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Selects the calibration segment for one channel, with the segment ID and the current and
        /// voltage range indexes sent beside it. The byte cast keeps only the low 8 bits of the
        /// StepADTypes value.
        /// </summary>
        public void SendCaliXwjSetCaliSegment(DevType.type devType, ushort sDevID, int boxID, int chlID, Common.NewCali.CaliEnum.StepADTypes stCaliType, byte CaliSegmentID, byte CurRangeIndex, byte VolRangeIndex, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_CALI_SEGMENT, boxID - 1, chlID - 1) as CaliXWJSetCaliSegment;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetCaliSegment).CaliType = (byte)stCaliType;
                    (tempClass as CaliXWJSetCaliSegment).CaliSegment = CaliSegmentID;
                    (tempClass as CaliXWJSetCaliSegment).CurRangeType = CurRangeIndex;
                    (tempClass as CaliXWJSetCaliSegment).VolRangeType = VolRangeIndex;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Requests stored calibration data for one segment of one channel at one range index, with
        /// the AD type narrowed to a byte as in SendCaliXwjSetCaliSegment.
        /// </summary>
        public void SendCaliXwjGetCaliData(DevType.type devType, ushort sDevID, int boxID, int chlID,  Common.NewCali.CaliEnum.StepADTypes stCaliType, byte CaliSegmentIndex, byte rangeIndex,Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_GET_CALIDATA, boxID - 1, chlID - 1) as CaliXWJGetCaliData;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJGetCaliData).rangeIndex = rangeIndex;
                    (tempClass as CaliXWJGetCaliData).CaliType = (byte)stCaliType;
                    (tempClass as CaliXWJGetCaliData).CaliSegmentIndex = CaliSegmentIndex;
                    // The requested AD type, range and segment are written onto caliCmdReply
                    // before the packet is sent. They are therefore already set whenever the
                    // answer to this command is processed, and the answer can be read against the
                    // request that produced it.
                    caliCmdReply.StepADType = stCaliType;
                    caliCmdReply.RangeIndex = rangeIndex;
                    caliCmdReply.SegIndex = CaliSegmentIndex;
                    SendCaliXwjPacket(devType, sDevID,boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Payload-free channel commands use the overload that takes the packet type directly; here
        /// chlID is passed unchanged, still one-based.
        /// </summary>
        public void SendCaliXwjSetChannelShut(DevType.type devType, ushort sDevID, int boxID, int chlID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, chlID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SETCHANNEL_SHUT, caliCmdReply);
        }
        public void SendCaliXwjGetAucChannelValue(DevType.type devType, ushort sDevID, int boxID, int chlID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, chlID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_GET_AUC_CHANNEL_VALUE, caliCmdReply);
        }
        /// <summary>
        /// Reading temperature is a box-level command, so this overload receives no channel at all.
        /// </summary>
        public void SendCaliXwjGetTemperatureValue(DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_GET_TEMPERATEURE_VALUE, caliCmdReply);
        }
        /// <summary>
        /// First of two overloads that send an NW_XWJPACKET_TYPE_RTD_TABLE packet. This one carries
        /// package number, sensor type, maximum and minimum temperature and the TempratuACKace
        /// byte.
        /// </summary>
        public void SendCaliXwjSetTresistorTable(DevType.type devType, ushort sDevID, int boxID, byte PackageNo, byte SensorType, short MaxTemprature, short MinTemprature, byte TempratuACKace, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                // The RTD table is addressed to the box, not a channel, so channel 0 is passed to
                // the factory.
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_RTD_TABLE, boxID - 1, 0) as CaliXWJSetTresistorTable;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetTresistorTable).PackageNo = PackageNo;
                    (tempClass as CaliXWJSetTresistorTable).SensorType = SensorType;
                    (tempClass as CaliXWJSetTresistorTable).MaxTemprature = MaxTemprature;
                    (tempClass as CaliXWJSetTresistorTable).MinTemprature = MinTemprature;
                    (tempClass as CaliXWJSetTresistorTable).TempratuACKace = TempratuACKace;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Second RTD table overload with the same packet type. PackageNo and SensorType are sent
        /// as in the other overload, but seven table values replace the temperature limits.
        /// </summary>
        public void SendCaliXwjSetTresistorTable(DevType.type devType, ushort sDevID, int boxID, byte PackageNo, byte SensorType, short Res, int[] Data, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_RTD_TABLE, boxID - 1, 0) as CaliXWJSetTresistorTable;
                // Data must hold at least seven entries: indexes 0 to 6 go to Data0 through Data6
                // and any further entries are ignored. A shorter or null array throws, the catch
                // below logs it, and no packet is sent.
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetTresistorTable).PackageNo = PackageNo;
                    (tempClass as CaliXWJSetTresistorTable).SensorType = SensorType;
                    (tempClass as CaliXWJSetTresistorTable).Data0 = Data[0];
                    (tempClass as CaliXWJSetTresistorTable).Data1 = Data[1];
                    (tempClass as CaliXWJSetTresistorTable).Data2 = Data[2];
                    (tempClass as CaliXWJSetTresistorTable).Data3 = Data[3];
                    (tempClass as CaliXWJSetTresistorTable).Data4 = Data[4];
                    (tempClass as CaliXWJSetTresistorTable).Data5 = Data[5];
                    (tempClass as CaliXWJSetTresistorTable).Data6 = Data[6];
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Asks the device for the result of an earlier operation on one channel; checktype
        /// defaults to 0 when the caller leaves it out.
        /// </summary>
        public void SendCaliXwjCheckOperaResult(DevType.type devType, ushort sDevID, int boxID, int chlID, Common.NewCali.CaliCmdReplyMsg caliCmdReply, byte checktype = 0)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_CHECK_OPERA_RESULT, boxID - 1, chlID - 1) as CaliXWJCheckOperaResult;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJCheckOperaResult).CheckType = checktype;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Entering and quitting calibration are payload-free channel commands sent through the
        /// overload that takes the packet type.
        /// </summary>
        public void SendCaliXwjBeginCali(DevType.type devType, ushort sDevID, int boxID, int chlID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, chlID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_PLAT_ENTER_CALI, caliCmdReply);
        }
        public void SendCaliXwjEndCali(DevType.type devType, ushort sDevID, int boxID, int chlID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, chlID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_PLAT_QUIT_CALI, caliCmdReply);
        }
        /// <summary>
        /// EEPROM initialisation addresses the whole box, so no channel is given.
        /// </summary>
        public void SendCaliXwjInitEEPROM(DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_INIT_EEPROM, caliCmdReply);
        }
        /// <summary>
        /// Sets the box's auxiliary temperature component type. The enum is narrowed to a byte, so
        /// only its low 8 bits reach the packet.
        /// </summary>
        public void SendCaliXwjSetTempType(DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliEnum.TempComponentTypes auxTempType, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SET_TEMP_TYPE, boxID - 1, 0) as CaliXWJSetTempType;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetTempType).TempType = (byte)auxTempType;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Sends how many voltage and current ranges are valid for the box, as two raw byte counts,
        /// addressed with channel 0.
        /// </summary>
        public void SendCaliXwjSetValidRangeNum(DevType.type devType, ushort sDevID, int boxID, byte VolRangeNum, byte CurRangeNum, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SET_RANGENUM, boxID - 1, 0) as CaliXWJSetValidRangeNum;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetValidRangeNum).VolRangeNum = VolRangeNum;
                    (tempClass as CaliXWJSetValidRangeNum).CurRangeNum = CurRangeNum;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Reads or writes the box's device configuration; readOrSet is 0 to read and 1 to write.
        /// Only a write fills the configuration fields, so a read packet carries just the read flag
        /// and the device type.
        /// </summary>
        public void SendCaliXwjSetDevConfig(DevType.type devType, ushort sDevID, int boxID, byte readOrSet, Common.NewCali.CaliXwjBox xwjBox, 
            Common.NewCali.CaliCmdReplyMsg caliCmdReply, byte btSampleRate = 0, byte btCVDSupport = 0, byte btLogicChlNum = 0,
            byte btLogicStart = 0, byte btDesignChlNum = 0)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SET_DEV_CONFIG, boxID - 1, 0) as CaliXWJSetDevConfig;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetDevConfig).readOrSet = readOrSet;
                    // XwjType decides what is filled. An XWJS500 box sends type 0 with sample rate
                    // and channel settings, and a multimeter sends type 9 with its meter settings.
                    // Any other XwjType leaves Type and the payload fields at whatever the packet
                    // class starts with.
                    if (xwjBox.XwjType == Common.NewCali.CaliEnum.XwjTypes.XWJS500)
                    {
                        (tempClass as CaliXWJSetDevConfig).Type = 0x00;                                   //仪器类型  0：小文件   3：工具  9：万用表
                        // Any readOrSet value other than 1 is handled like a read, leaving the
                        // fields at their defaults.
                        if (readOrSet == 0x01)                                     //0：读 1：写
                        {
                            (tempClass as CaliXWJSetDevConfig).SampleRate = btSampleRate;              //采样率
                            (tempClass as CaliXWJSetDevConfig).CVDSupport = btCVDSupport;               //电压电流列表是否支持  0：不支持  1：支持
                            (tempClass as CaliXWJSetDevConfig).LogicChlNum = btLogicChlNum;             //支持的通道数量
                            (tempClass as CaliXWJSetDevConfig).LogicStart = btLogicStart;              // 通道起始编号
                            (tempClass as CaliXWJSetDevConfig).DesignChlNum = btDesignChlNum;            //厂家设计通道数量
                        }
                    }
                    else if(xwjBox.XwjType ==Common.NewCali.CaliEnum.XwjTypes.CALIDEV_TYPE_Multimeter)
                    {
                        (tempClass as CaliXWJSetDevConfig).isMeterDev = true;
                        (tempClass as CaliXWJSetDevConfig).Type = 0x09;
                        // isMeterDev is set before this check, so a multimeter packet is flagged
                        // whether it reads or writes. ResistanceValue is xwjBox.SplitFlow
                        // converted by SystemUnit.ToDisplayValue under CALI_UNIT_4, multiplied by
                        // 10000 and truncated to uint, so a converted 0.25 becomes 2500.
                        if (readOrSet == 0x01)
                        {
                            (tempClass as CaliXWJSetDevConfig).MultimeterVoltRange =  xwjBox.XwjMultimeter.MeterVoltRange;           //万用表电压量程  
                            (tempClass as CaliXWJSetDevConfig).MultimeterVoltPrecision = xwjBox.XwjMultimeter.MeterVoltPrecision;    //万用表电压精度 0-6位精度
                            (tempClass as CaliXWJSetDevConfig).MultimeterCurrRange = xwjBox.XwjMultimeter.MeterCurrRange;          //万用表电流量程                   
                            (tempClass as CaliXWJSetDevConfig).MultimeterCurrPrecision = xwjBox.XwjMultimeter.MeterCurrPrecision;        //万用表电流精度 0-6位精度
                            (tempClass as CaliXWJSetDevConfig).ResistanceValue = (uint)(SystemUnit.ToDisplayValue(xwjBox.SplitFlow, Common.Unit.UnitIndex.CALI_UNIT_4) * 10000);                    //万用表分流值内阻值  (毫欧单位,在发送前x10000)
                            (tempClass as CaliXWJSetDevConfig).XWJSampleType =xwjBox.XwjMultimeter.MeterSampleType;         //万用表采样类型 0. 五位半 1 .六位半  2.七位半
                        }
                    }
                    // Every packet that came back from the factory is sent here, even when XwjType
                    // matched neither branch above.
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Tool version of SendCaliXwjSetDevConfig. The tool type is sent as 3, and the logical and
        /// designed channel counts are ushort values written to the Tool fields, so counts above
        /// 255 fit. The multimeter branch is the same as in SendCaliXwjSetDevConfig.
        /// </summary>
        public void SendCaliToolSetDevConfig(DevType.type devType, ushort sDevID, int boxID, byte readOrSet, Common.NewCali.CaliXwjBox xwjBox,
            Common.NewCali.CaliCmdReplyMsg caliCmdReply, byte btSampleRate = 0, byte btCVDSupport = 0, ushort ToolLogicChlNum = 0,
         byte btLogicStart = 0, ushort ToolDesignChlNum = 0)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SET_DEV_CONFIG, boxID - 1, 0) as CaliXWJSetDevConfig;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetDevConfig).readOrSet = readOrSet;
                    // An XWJS500 box matches neither branch here and gets only the read flag.
                    if (xwjBox.XwjType == Common.NewCali.CaliEnum.XwjTypes.CALIDEV_TYPE_TOOL)
                    {
                        (tempClass as CaliXWJSetDevConfig).Type = 0x03;                                   //仪器类型  0：小文件   3：工具  9：万用表
                        if (readOrSet == 0x01)                                     //0：读 1：写
                        {
                            (tempClass as CaliXWJSetDevConfig).SampleRate = btSampleRate;              //采样率
                            (tempClass as CaliXWJSetDevConfig).CVDSupport = btCVDSupport;               //电压电流列表是否支持  0：不支持  1：支持
                            (tempClass as CaliXWJSetDevConfig).ToolLogicChlNum = ToolLogicChlNum;             //支持的通道数量
                            (tempClass as CaliXWJSetDevConfig).LogicStart = btLogicStart;              // 通道起始编号
                            (tempClass as CaliXWJSetDevConfig).ToolDesignChlNum = ToolDesignChlNum;            //厂家设计通道数量
                        }
                    }
                    else if (xwjBox.XwjType == Common.NewCali.CaliEnum.XwjTypes.CALIDEV_TYPE_Multimeter)
                    {
                        (tempClass as CaliXWJSetDevConfig).isMeterDev = true;
                        (tempClass as CaliXWJSetDevConfig).Type = 0x09;
                        // Same meter fields and the same times-10000 scaling of the shunt value as
                        // in SendCaliXwjSetDevConfig.
                        if (readOrSet == 0x01)
                        {
                            (tempClass as CaliXWJSetDevConfig).MultimeterVoltRange = xwjBox.XwjMultimeter.MeterVoltRange;           //万用表电压量程  
                            (tempClass as CaliXWJSetDevConfig).MultimeterVoltPrecision = xwjBox.XwjMultimeter.MeterVoltPrecision;    //万用表电压精度 0-6位精度
                            (tempClass as CaliXWJSetDevConfig).MultimeterCurrRange = xwjBox.XwjMultimeter.MeterCurrRange;          //万用表电流量程                   
                            (tempClass as CaliXWJSetDevConfig).MultimeterCurrPrecision = xwjBox.XwjMultimeter.MeterCurrPrecision;        //万用表电流精度 0-6位精度
                            (tempClass as CaliXWJSetDevConfig).ResistanceValue = (uint)(SystemUnit.ToDisplayValue(xwjBox.SplitFlow, Common.Unit.UnitIndex.CALI_UNIT_4) * 10000);                    //万用表分流值内阻值  (毫欧单位,在发送前x10000)
                            (tempClass as CaliXWJSetDevConfig).XWJSampleType = xwjBox.XwjMultimeter.MeterSampleType;         //万用表采样类型 0. 五位半 1 .六位半  2.七位半
                        }
                    }
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Changes the language through the effective-function packet with setType 2. The never
        /// flag and effective date are copied from xwjBox.FixedInfo, so the packet carries the
        /// stored values together with the new funcSet.
        /// </summary>
        public void SendCaliXwjModifyLanguage(DevType.type devType, ushort sDevID, int boxID, byte[] funcSet,Common.NewCali.CaliXwjBox xwjBox, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_EFFECTIVE_FUNC, boxID - 1, 0) as CaliXWJSetEffectiveFunc;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetEffectiveFunc).setType = 0x02;    //修改语言
                    (tempClass as CaliXWJSetEffectiveFunc).never = xwjBox.FixedInfo.Never;
                    (tempClass as CaliXWJSetEffectiveFunc).effective = xwjBox.FixedInfo.EfectiveDate;
                    (tempClass as CaliXWJSetEffectiveFunc).funcSet = funcSet;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Sends multimeter binding or borrowing information through the same effective-function
        /// packet used for language changes. setType is the enum cast to a byte: 4 adds the bound
        /// multimeter serial number and binding date, and 5 adds the borrower and borrowing time.
        /// Any other value sends setType alone.
        /// </summary>
        public void SendCaliToolInfo(DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliXwjBox xwjBox, Common.NewCali.CaliEnum.XwjInfoSetTypes setType, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_EFFECTIVE_FUNC, boxID - 1, 0) as CaliXWJSetEffectiveFunc;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetEffectiveFunc).setType = (byte)setType;   //修改万用表绑定信息或者借用信息
                    if ((tempClass as CaliXWJSetEffectiveFunc).setType == 4)
                    {
                        (tempClass as CaliXWJSetEffectiveFunc).MutiMeterSN = new byte[24];
                        // The serial number goes into a fresh 24-byte buffer. A shorter source is
                        // copied whole and the rest stays zero, so a 10-byte number fills bytes 0
                        // to 9; a longer one is cut to its first 24 bytes.
                        byte[] tSN = xwjBox.FixedInfo.BindMultimeterSn;
                        var tsnlen = 24;
                        if (tSN.Length < 24)
                        {
                            tsnlen = tSN.Length;
                        }
                        Array.Copy(tSN, (tempClass as CaliXWJSetEffectiveFunc).MutiMeterSN, tsnlen);
                        (tempClass as CaliXWJSetEffectiveFunc).BindSNTime = xwjBox.FixedInfo.BindMultimeterDate;
                    }
                    else if ((tempClass as CaliXWJSetEffectiveFunc).setType == 5)
                    {
                        (tempClass as CaliXWJSetEffectiveFunc).BorrowPerson = new byte[8];
                        // Encoding.Default converts the borrower name with the platform's default
                        // encoding, so the byte count can differ from the character count. A null
                        // name makes GetBytes throw, which is logged and stops the send.
                        byte[] tBPerson = System.Text.Encoding.Default.GetBytes(xwjBox.FixedInfo.Borrower);
                        // The name bytes are fitted into the 8-byte buffer the same way as the
                        // serial number: a 5-byte name leaves bytes 5 to 7 zero, and a 12-byte
                        // name keeps only its first 8 bytes.
                        var tlen = 8;
                        if (tBPerson.Length < 8)
                        {
                            tlen = tBPerson.Length;
                        }
                        Array.Copy(tBPerson, (tempClass as CaliXWJSetEffectiveFunc).BorrowPerson, tlen);
                        (tempClass as CaliXWJSetEffectiveFunc).BorrowTime = xwjBox.FixedInfo.BorrowTime;
                    }
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Requests one kind of fixed information from the box, with the GetXwjFixInfoTypes value
        /// narrowed to a byte.
        /// </summary>
        public void SendCaliXwjGetFixInfo(DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliEnum.GetXwjFixInfoTypes infoType, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_GET_FIX_INFO, boxID - 1, 0) as CaliXWJGetFixInfo;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJGetFixInfo).infoType = (byte)infoType;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Sends a power control command naming LayerID as the floor and plantPos as the place.
        /// </summary>
        public void SendCaliXwjCtrlPower(DevType.type devType, ushort sDevID, int boxID, byte LayerID, byte plantPos,bool bPower, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_WAVECTRLPOWER, boxID - 1, 0) as CaliXWJCtrlPower;
                // Status is inverted from bPower: true is sent as 0 and false as 1. BoardAddr is
                // set to 0x20 after the factory call, replacing the address the packet was created
                // with, so the command goes to the bus described in the inline comment.
                if (tempClass != null)
                {
                    (tempClass as CaliXWJCtrlPower).Floor = LayerID;
                    (tempClass as CaliXWJCtrlPower).Status =(byte) (bPower ? 0 : 1);
                    (tempClass as CaliXWJCtrlPower).PlantPlace = plantPos;
                    (tempClass as CaliXWJPacket).BoardAddr = 0x20;    //控制土豆总线，用于调压直流电源、调压交流电源、温度源、压力源
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Asks the box for its special functions with a payload-free, box-level packet.
        /// </summary>
        public void SendCaliXwjPeculiarFunction(DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_GET_PECULIAR_FUNC, caliCmdReply);
        }
        #region 辅助温压通道的补偿值与温度压力值
        /// <summary>
        /// Sends a pressure/temperature command with no channel data. cmdType is cast from
        /// CaliXwjPressTempCmdTypes to a different enum, so only the numeric value carries over,
        /// and both enums must number their members alike.
        /// </summary>
        public void SendCaliXwjGetAuxTempOffsetOrPresure(DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliEnum.CaliXwjPressTempCmdTypes cmdType, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_PRESSURECALI_INFO_SET, boxID - 1, 0) as CaliXWJPresureOrTempSet;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJPresureOrTempSet).CmdType = (Common.Cail.CailEnum.GetOrSetPresureOrTemp)cmdType;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Overload that also sends eight per-channel temperature offsets in the same packet type.
        /// </summary>
        public void SendCaliXwjGetAuxTempOffsetOrPresure(DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliEnum.CaliXwjPressTempCmdTypes cmdType, short[] arraryChnl, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_PRESSURECALI_INFO_SET, boxID - 1, 0) as CaliXWJPresureOrTempSet;
                // arraryChnl must have at least eight entries: indexes 0 to 7 map to tempOffset1
                // to tempOffset8 and extra entries are ignored. A shorter array throws, is logged,
                // and nothing is sent.
                if (tempClass != null)
                {
                    (tempClass as CaliXWJPresureOrTempSet).CmdType = (Common.Cail.CailEnum.GetOrSetPresureOrTemp)cmdType;
                    (tempClass as CaliXWJPresureOrTempSet).tempOffset1 = arraryChnl[0];
                    (tempClass as CaliXWJPresureOrTempSet).tempOffset2 = arraryChnl[1];
                    (tempClass as CaliXWJPresureOrTempSet).tempOffset3 = arraryChnl[2];
                    (tempClass as CaliXWJPresureOrTempSet).tempOffset4 = arraryChnl[3];
                    (tempClass as CaliXWJPresureOrTempSet).tempOffset5 = arraryChnl[4];
                    (tempClass as CaliXWJPresureOrTempSet).tempOffset6 = arraryChnl[5];
                    (tempClass as CaliXWJPresureOrTempSet).tempOffset7 = arraryChnl[6];
                    (tempClass as CaliXWJPresureOrTempSet).tempOffset8 = arraryChnl[7];
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 万用表
        /// <summary>
        /// Sets the tool's calibration mode for one channel. The three wave modes (no wave, timed
        /// wave, triggered wave) send only mode, range and channel. Every other mode also sends a
        /// reference of 0, the output voltage and the power source type.
        /// </summary>
        public void SendCaliXwjSetToolMode(DevType.type devType, ushort sDevID, int boxID, int chlID,Common.NewCali.CaliEnum.ToolCaliModes toolCalimode, byte nRangeIndex, 
            double Voltage, byte PwrSrcType, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                // Unlike the channel commands above, the factory gets channel 0 here. The
                // one-based chlID is instead written into the packet's Chl field as chlID - 1, so
                // chlID 4 becomes 3.
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SET_TOOL_MODE, boxID - 1, 0) as CaliXWJSetToolMode;
                if (tempClass != null)
                {
                    // In the other branch, Voltage is converted by SystemUnit.ToDisplayValue under
                    // CALI_UNIT_19 and truncated toward zero by the int cast, so a converted
                    // 1234.9 is sent as 1234.
                    if (toolCalimode == Common.NewCali.CaliEnum.ToolCaliModes.CALI_TOOL_MODE_NO_WAVE || toolCalimode == Common.NewCali.CaliEnum.ToolCaliModes.CALI_TOOL_MODE_WAVE_TIMING_MODE ||
                        toolCalimode == Common.NewCali.CaliEnum.ToolCaliModes.CALI_TOOL_MODE_WAVE_TRIGER_MODE)
                    {
                       
                        (tempClass as CaliXWJSetToolMode).CalMode = (byte)toolCalimode;
                        (tempClass as CaliXWJSetToolMode).range = nRangeIndex;
                        (tempClass as CaliXWJSetToolMode).Chl = (short)(chlID - 1);
                    }
                    else
                    {
                        (tempClass as CaliXWJSetToolMode).VolRef =0;             //电压源
                        (tempClass as CaliXWJSetToolMode).CalMode = (byte)toolCalimode;
                        (tempClass as CaliXWJSetToolMode).range = nRangeIndex;
                        (tempClass as CaliXWJSetToolMode).Chl = (short)(chlID - 1);
                        (tempClass as CaliXWJSetToolMode).Voltage = (int)(SystemUnit.ToDisplayValue(Voltage, Common.Unit.UnitIndex.CALI_UNIT_19));
                        (tempClass as CaliXWJSetToolMode).PwrSrcType = PwrSrcType;
                    }
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Sets the tool's output voltage and power source type. Voltage is converted under
        /// CALI_UNIT_19, which the inline note gives as millivolts, then truncated to UInt32, so a
        /// converted 5000.7 is sent as 5000.
        /// </summary>
        public void SendCaliXwjSetToolOutPutVoltage(DevType.type devType, ushort sDevID, int boxID, int chlID, double Voltage,byte PwrSrcType,
            Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                // The packet is addressed to the box with channel 0.
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SET_TOOL_OUTPUT_VOLTAGE, boxID - 1, 0) as CaliXWJSetToolOutPutVoltage;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetToolOutPutVoltage).Voltage = (UInt32)(SystemUnit.ToDisplayValue(Voltage, Common.Unit.UnitIndex.CALI_UNIT_19));      //毫伏
                    (tempClass as CaliXWJSetToolOutPutVoltage).PwrSrcType = PwrSrcType;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Reads the current multimeter value with a payload-free, box-level packet.
        /// </summary>
        public void SendCaliXwjGetMeterValue(DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_GET_METER_VALUE, caliCmdReply);
        }
        /// <summary>
        /// Reads the resistance value for one range index on one channel.
        /// </summary>
        public void SendCaliXwjGetResisValue(DevType.type devType, ushort sDevID, int boxID, int chlID, byte iRangeIndex, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_GET_RESIS_VALUE, boxID - 1, chlID - 1) as CaliXWJGetResisValue;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJGetResisValue).rangeIndexNum = iRangeIndex;
                    // The range index is also recorded on caliCmdReply before sending, as
                    // SendCaliXwjGetCaliData does, so it is set before the reply is processed.
                    caliCmdReply.RangeIndex = iRangeIndex;
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Writes a new resistance value for one range index on one channel.
        /// </summary>
        public void SendCaliXwjSetResisValue(DevType.type devType, ushort sDevID, int boxID, int chlID, byte iRangeIndex, double dImpedance, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            try
            {
                CaliXWJPacket tempClass;
                tempClass = CaliCmdPacketFactory.CreateXwjPacketInfo(Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_SET_RESIS_VALUE, boxID - 1, chlID - 1) as CaliXWJSetResisValue;
                if (tempClass != null)
                {
                    (tempClass as CaliXWJSetResisValue).rangeIndexNum = iRangeIndex;
                    // The impedance is converted under CALI_UNIT_4 and narrowed to a 4-byte float,
                    // which keeps about seven significant digits. It is stored as the float's
                    // bytes from BitConverter in the machine's byte order, little-endian on common
                    // hardware.
                    double dImp = SystemUnit.ToDisplayValue(dImpedance, Common.Unit.UnitIndex.CALI_UNIT_4);
                    (tempClass as CaliXWJSetResisValue).NewValue = BitConverter.GetBytes(Convert.ToSingle(dImp));
                    SendCaliXwjPacket(devType, sDevID, boxID, (tempClass), caliCmdReply);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Requests the tool's runtime information for one channel; chlID is passed one-based to
        /// the overload.
        /// </summary>
        public void SendToolGetRTInfo(DevType.type devType, ushort sDevID, int boxID, int chlID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            SendCaliXwjPacket(devType, sDevID, boxID, chlID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.NW_XWJPACKET_TYPE_GET_TOOL_INFO, caliCmdReply);
        }

        #endregion
    }
}
