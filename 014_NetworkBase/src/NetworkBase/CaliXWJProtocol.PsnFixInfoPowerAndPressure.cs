/*
 * Builds and parses calibration packets that set a device serial number, set a validity period,
 * function limits, a bound meter serial or borrow data, query fixed information such as GUID, PSN,
 * CPN, meter binding and borrow or zero-point data, switch power, and send temperature offsets.
 * Each class derives from CaliXWJPacket and sets its command ID in the constructor. Most Encode
 * methods write EncodeHead, the body fields and EncodeCRC in that order. Decode calls DecodeHead
 * and then walks the body with a running offset. Replies without a body derive from
 * CaliXWJCommonSetValueResp and change only the command ID. Several bodies are chosen by a
 * selector byte (setType, infoType, CmdType), and the fix-info packets also depend on boxType,
 * which is never on the wire and must be set before Encode or Decode.
 */
using System;
using System.Collections.Generic;
using Common.Cail;

namespace NetworkBase
{
    /// <summary>
    /// 设置序列号
    /// </summary>
    public class CaliXWJSetDevPsn : CaliXWJPacket
    {
        public byte[] PSN;
        public byte[] PSNDate;

        /// <summary>
        /// Preallocates both arrays at their CaliDefine lengths, so a new instance can be filled
        /// byte by byte, encoded, or passed to Decode without further setup.
        /// </summary>
        public CaliXWJSetDevPsn()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_SET_DEV_PSN;
            PSN = new byte[NetworkBase.CaliDefine.DefCaliPsnLen];
            PSNDate = new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The body has no selector byte: PSN is followed directly by PSNDate, between the head
            // and the CRC.
            Network.Packet.EncodeValue(data, PSN, false);
            Network.Packet.EncodeValue(data, PSNDate, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // DecodeHead returns where the body starts. Each DecodeValue result is added, so iRet
            // is both the next read offset and the length returned to the caller.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref PSN, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref PSNDate, false);
                
            // The returned length stops after PSNDate; the CRC that Encode appends is not read or
            // counted here.
            return iRet;
        }
    }

    /// <summary>
    /// 设置序列号应答
    /// </summary>
    public class CaliXWJSetDevPsnResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Adds only its command ID; result handling comes from CaliXWJCommonSetValueResp.
        /// </summary>
        public CaliXWJSetDevPsnResp()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_RETSET_DEV_PSN;
        } 
    }

    /// <summary>
    /// 设置有效期和功能限制
    /// </summary>
    public class CaliXWJSetEffectiveFunc : CaliXWJPacket
    {
        /// <summary>
        /// Encode and Decode compare it only with CaliDefine.DefCaliMutilMeterSet and
        /// DefCaliBorrowSet. Every other value, including 0, takes the never/effective/funcSet
        /// branch.
        /// </summary>
        public byte setType; //1:只设置有效期; 2:只设置功能限制; 3:同时设置有效期和功能限制; 4:关联万用表序列号; 5:借用信息
        public byte never;       //永久有效
        public byte[] effective; //绝对有效日期 
        public byte[] funcSet;  //功能限制配置
        public byte[] MutiMeterSN;//关联万用表序列号
        public byte[] BindSNTime;//关联序列号时间
        public byte[] BorrowPerson;//借用责任人
        public byte[] BorrowTime;//借用时间

        /// <summary>
        /// Encode and Decode never read these three fields. They are values a caller can copy into
        /// setType, and all three reach the same else branch unless one equals a CaliDefine
        /// selector.
        /// </summary>
        public byte DefSetTime = 1;
        public byte DefSetFunc = 2;
        public byte DefSetBoth = 3;
        /// <summary>
        /// Allocates the arrays for every branch up front, so whichever setType is chosen later
        /// finds its fields sized: 24 bytes of meter serial, 6 of bind time, 8 of borrow person and
        /// 6 of borrow time.
        /// </summary>
        public CaliXWJSetEffectiveFunc()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_SET_EFFECTIVE_FUNC;
            effective = new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
            funcSet = new byte[NetworkBase.CaliDefine.DefCaliFuncSetLen];

            MutiMeterSN = new byte[24];
            BindSNTime = new byte[6];
            BorrowPerson = new byte[8];
            BorrowTime = new byte[6];
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // setType goes first so the receiver can choose the body layout before it reads
            // further; Decode relies on the same order.
            Network.Packet.EncodeValue(data, setType);
            if(setType == CaliDefine.DefCaliMutilMeterSet)
            {
                Network.Packet.EncodeValue(data, MutiMeterSN, false);
                Network.Packet.EncodeValue(data, BindSNTime, false);
            }
            else if (setType == CaliDefine.DefCaliBorrowSet)
            {
                Network.Packet.EncodeValue(data, BorrowPerson, false);
                Network.Packet.EncodeValue(data, BorrowTime, false);
            }
            else
            {
                // A setType that matches neither selector lands here and always sends never,
                // effective and funcSet, even when it targets only the date or only the function
                // limits.
                Network.Packet.EncodeValue(data, never);
                Network.Packet.EncodeValue(data, effective, false);
                Network.Packet.EncodeValue(data, funcSet, false);
            }
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // setType has to be decoded before the branch that tests it. Each branch must read
            // exactly the fields Encode wrote for the same value, or every later offset shifts.
            iRet += Network.Packet.DecodeValue(data, iRet, ref setType);

            if (setType == CaliDefine.DefCaliMutilMeterSet)
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref MutiMeterSN, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref BindSNTime, false);
            }
            else if (setType == CaliDefine.DefCaliBorrowSet)
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref BorrowPerson, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref BorrowTime, false);
            }
            else
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref never);
                iRet += Network.Packet.DecodeValue(data, iRet, ref effective, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref funcSet, false);
            }

            return iRet;
        }
    }

    /// <summary>
    /// 设置有效期和功能限制应答
    /// </summary>
    public class CaliXWJSetEffectiveFuncResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetEffectiveFuncResp()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_RETSET_EFFECTIVE_FUNC;
        }
    }
 
    /// <summary>
    /// 获取限制--版本&序列号等附属信息
    /// </summary>
    public class CaliXWJGetFixInfo : CaliXWJPacket
    {
        /// <summary>
        /// Encode sends it together with boxType to decide on extra bytes; Decode reads only this
        /// byte of the body.
        /// </summary>
        public byte infoType; //0:什么都不读写;1 GUID; 2:PSN; 3:CPN; 4: 多功能数字万用表序列号; 5: 借用信息
        
        /// <summary>
        /// Never sent on the wire. Encode uses it only to decide whether the three zero-point bytes
        /// follow infoType.
        /// </summary>
        public Common.Cail.CailEnum.BoxType boxType;
        protected byte _ZeroPointCaliType; //校准模式(0手动1自动）
        protected byte _ZeroPointStartRangeID;//起始量程（立即开始自动校准的量程ID)
        protected byte _ZeroPointRangeNums; //定义总个数（自动校准时）

        public byte ZeroPointCaliType
        {
            set { _ZeroPointCaliType = value; }
            get { return _ZeroPointCaliType; }
        }
        public byte ZeroPointStartRangeID
        {
            set { _ZeroPointStartRangeID = value; }
            get { return _ZeroPointStartRangeID; }
        }
        public byte ZeroPointRangeNums
        {
            set { _ZeroPointRangeNums = value; }
            get { return _ZeroPointRangeNums; }
        }

        /// <summary>
        /// Only the command ID is set. infoType starts at 0 and boxType at the enum's zero value
        /// until the caller assigns them.
        /// </summary>
        public CaliXWJGetFixInfo()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_GET_FIX_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, infoType);
            // Example: boxType Meter with infoType DefCaliGet_Borrow gives a four-byte body of
            // infoType, calibration mode, start range ID and range count. Any other combination
            // sends infoType alone.
            if (boxType == Common.Cail.CailEnum.BoxType.Meter &&
                infoType == CaliDefine.DefCaliGet_Borrow)
            {
                Network.Packet.EncodeValue(data, _ZeroPointCaliType);
                Network.Packet.EncodeValue(data, _ZeroPointStartRangeID);
                Network.Packet.EncodeValue(data, _ZeroPointRangeNums);
            }
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // Only infoType is read, so zero-point bytes that Encode adds for a meter stay in the
            // buffer and are not counted in the returned length.
            iRet += Network.Packet.DecodeValue(data, iRet, ref infoType);
            
            return iRet;
        }
    }

    /// <summary>
    /// 获取限制--版本&序列号等附属信息应答
    /// </summary>
    public class CaliXWJGetFixInfoResp : CaliXWJCommonSetValueResp
    {
        public byte infoType; //0:什么都不读写;1 GUID; 2:PSN; 3:CPN; 4: 多功能数字万用表序列号; 5: 借用信息
        
        /// <summary>
        /// The caller must set this before Decode. For DefCaliGet_Borrow, ControlBox reads the
        /// borrow person and time, Meter reads zero-point data, and any other box type reads no
        /// borrow body.
        /// </summary>
        public Common.Cail.CailEnum.BoxType boxType;
        public byte[] GuidCode;//16Byte
        public byte[] GUIDDate;//6 Byte

        public byte[] PSN; //整机序列号 12Byte
        public byte[] PSNDate; //6Byte
        public byte[] efectiveDate;//在有效期内（日期格式000000000000 表示无限制有效）  6Byte
        public byte Never; //永久有效
        public byte[] funcSet;  //功能限制字段（每一位目前先固定8位  未来升级有需要再扩展）4Byte

        public byte[] CPN; //4Byte
        public byte[] CPN_PSN_Date; //6Byte
        public byte[] firstCaliTime; //第一次校准时间6 Byte

        //--万用表--万用表序列号 24Byte
        public byte[] BindMutiMeterSn;
        //--绑定时间 6Byte
        public byte[] BindTime;

        //--借用责任人信息
        public byte[] BorrowPerson;//责任人工号
        //--借用时间
        public byte[] BorrowTime;

        //校准模式(0手动1自动）
        protected byte _ZeroPointCaliType; 
        //起始量程（立即开始自动校准的量程ID)
        protected byte _ZeroPointStartRangeID;
        //定义总个数（自动校准时）
        protected byte _ZeroPointRangeNums; 
        //充电
        protected int _ZeroPointCharge1;  
        //放电
        protected int _ZeroPointDisCharge1; 
        //充电2
        protected int _ZeroPointCharge2;
        //放电2
        protected int _ZeroPointDisCharge2;
        //充电3
        protected int _ZeroPointCharge3; 
        //放电3
        protected int _ZeroPointDisCharge3;

        public byte ZeroPointCaliType
        {
            set { _ZeroPointCaliType = value; }
            get { return _ZeroPointCaliType; }
        }
        public byte ZeroPointStartRangeID
        {
            set { _ZeroPointStartRangeID = value; }
            get { return _ZeroPointStartRangeID; }
        }
        public byte ZeroPointRangeNums
        {                          
            set { _ZeroPointRangeNums = value; }
            get { return _ZeroPointRangeNums; }
        }
        public int ZeroPointCharge1 
        {
            set { _ZeroPointCharge1 = value; }
            get { return _ZeroPointCharge1; }
        }
        public int ZeroPointDisCharge1
        {
            set { _ZeroPointDisCharge1 = value; }
            get { return _ZeroPointDisCharge1; }
        }
        public int ZeroPointCharge2 
        {
            set { _ZeroPointCharge2 = value; }
            get { return _ZeroPointCharge2; }
        }
          
        public int ZeroPointDisCharge2
        {    
            set { _ZeroPointDisCharge2 = value; }
            get { return _ZeroPointDisCharge2; }
        }        
        public int ZeroPointCharge3
        {
            set { _ZeroPointCharge3 = value; }
            get { return _ZeroPointCharge3; }
        }         
        public int ZeroPointDisCharge3
        {     
            set { _ZeroPointDisCharge3 = value; }
            get { return _ZeroPointDisCharge3; }
        }

        /// <summary>
        /// Arrays stay null here. Decode allocates only the group matching infoType through the
        /// Init helpers, so fields of other groups keep whatever they held before.
        /// </summary>
        public CaliXWJGetFixInfoResp()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_RETGET_FIX_INFO;
        }

        /// <summary>
        /// The GUID is a fixed 16 bytes, while its date uses the shared effective-date length.
        /// </summary>
        private void InitGuid()
        {      
            GuidCode = new byte[16];
            GUIDDate = new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
        }

        /// <summary>
        /// Allocates the four arrays that the DefCaliGet_Version branch reads. Never is a byte and
        /// needs no allocation.
        /// </summary>
        private void InitPSN()
        {
            PSN = new byte[NetworkBase.CaliDefine.DefCaliPsnLen];
            PSNDate = new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];

            efectiveDate = new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
            funcSet  = new byte[NetworkBase.CaliDefine.DefCaliFuncSetLen];
        }

        /// <summary>
        /// Allocates the three arrays that the DefCaliGet_Excel branch reads, all dates at the
        /// effective-date length.
        /// </summary>
        private void InitCPN()
        {
            CPN = new byte[NetworkBase.CaliDefine.DefCaliCPNLen];
            CPN_PSN_Date = new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
            firstCaliTime = new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen]; 
        }

        /// <summary>
        /// The bound meter serial is 24 bytes, matching the MutiMeterSN length used when setting
        /// it.
        /// </summary>
        private void InitMutiMeterSn()
        {
            BindMutiMeterSn = new byte[24];
            BindTime = new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
        }

        /// <summary>
        /// The borrow person is 8 bytes, the same length CaliXWJSetEffectiveFunc sends for
        /// BorrowPerson.
        /// </summary>
        private void InitBorrowInfo()
        {
            BorrowPerson = new byte[8];
            BorrowTime = new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
                // Order on the wire: head, the inherited _result, infoType, then the group body
                // for infoType, then infoType a second time, then the CRC.
                Network.Packet.EncodeValue(data,_result);
                Network.Packet.EncodeValue(data,infoType); 
            // Each branch allocates zeroed arrays of the right length only for body fields the
            // caller left unset.
            if(infoType == CaliDefine.DefCaliGet_guid)
            {
                GuidCode = GuidCode ?? new byte[16];
                GUIDDate = GUIDDate ?? new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
                Network.Packet.EncodeValue(data, GuidCode, false);
                Network.Packet.EncodeValue(data, GUIDDate, false);
            }
            else if(infoType == CaliDefine.DefCaliGet_Version)
            {
                PSN = PSN ?? new byte[NetworkBase.CaliDefine.DefCaliPsnLen];
                PSNDate = PSNDate ?? new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
                efectiveDate = efectiveDate ?? new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
                funcSet = funcSet ?? new byte[NetworkBase.CaliDefine.DefCaliFuncSetLen];
                Network.Packet.EncodeValue(data, PSN, false);
                Network.Packet.EncodeValue(data, PSNDate, false);
                Network.Packet.EncodeValue(data, efectiveDate, false);
                // Never sits between efectiveDate and funcSet, matching the order Decode reads
                // them.
                Network.Packet.EncodeValue(data, Never);
                Network.Packet.EncodeValue(data, funcSet, false);                        
            }
            else if (infoType == CaliDefine.DefCaliGet_Excel)
            {
                CPN = CPN ?? new byte[NetworkBase.CaliDefine.DefCaliCPNLen];
                CPN_PSN_Date = CPN_PSN_Date ?? new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
                firstCaliTime = firstCaliTime ?? new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
                Network.Packet.EncodeValue(data, CPN, false);
                Network.Packet.EncodeValue(data, CPN_PSN_Date,false);
                Network.Packet.EncodeValue(data, firstCaliTime, false);
            }
            else if (infoType == CaliDefine.DefCaliGet_MutiMeter)
            {
                BindMutiMeterSn = BindMutiMeterSn ?? new byte[24];
                BindTime = BindTime ?? new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
                Network.Packet.EncodeValue(data, BindMutiMeterSn, false);
                Network.Packet.EncodeValue(data, BindTime, false);
            }
            else if (infoType == CaliDefine.DefCaliGet_Borrow)
            {
                // For borrow data only a ControlBox sends a body. For any other boxType this
                // branch writes nothing, and the packet goes straight to the trailing infoType and
                // CRC, without the zero-point values Decode reads for a Meter.
                if (boxType == Common.Cail.CailEnum.BoxType.ControlBox)
                {
                    BorrowPerson = BorrowPerson ?? new byte[8];
                    BorrowTime = BorrowTime ?? new byte[NetworkBase.CaliDefine.DefCaliEffectiveDateLen];
                    Network.Packet.EncodeValue(data, BorrowPerson, false);
                    Network.Packet.EncodeValue(data, BorrowTime, false);                    
                }
            }
            else
            {
                // An unknown infoType returns here, leaving data with the head, result and
                // infoType but no trailing infoType or CRC.
                return;
            }
            Network.Packet.EncodeValue(data,infoType); 
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // _result and infoType are read in the same order Encode wrote them, before the body
            // they select.
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data,iRet, ref infoType); 
            if(infoType == CaliDefine.DefCaliGet_guid)
            {
                // Each Init runs before its DecodeValue calls, so the arrays passed by ref are
                // freshly allocated at their field lengths and not reused from an earlier message.
                InitGuid();
                iRet += Network.Packet.DecodeValue(data, iRet, ref GuidCode, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref GUIDDate, false);
            }
            else if(infoType == CaliDefine.DefCaliGet_Version)
            {
                InitPSN();
                iRet += Network.Packet.DecodeValue(data, iRet, ref PSN, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref PSNDate, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref efectiveDate, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref Never);
                iRet += Network.Packet.DecodeValue(data, iRet, ref funcSet, false);                      
            }
            else if (infoType == CaliDefine.DefCaliGet_Excel)
            {
                InitCPN();
                iRet += Network.Packet.DecodeValue(data, iRet, ref CPN, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CPN_PSN_Date, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref firstCaliTime, false);
            }		
            else if (infoType == CaliDefine.DefCaliGet_MutiMeter)
            {
                InitMutiMeterSn();
                iRet += Network.Packet.DecodeValue(data, iRet, ref BindMutiMeterSn, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref BindTime, false);
            }											
            else if (infoType == CaliDefine.DefCaliGet_Borrow)
            {
                if (boxType == Common.Cail.CailEnum.BoxType.ControlBox)
                {
                    InitBorrowInfo();
                    iRet += Network.Packet.DecodeValue(data, iRet, ref BorrowPerson, false);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref BorrowTime, false);                    
                }
                else if (boxType == Common.Cail.CailEnum.BoxType.Meter)
                {

                    // Meter borrow data starts with three bytes: mode, start range and range
                    // count. The count then decides how many charge/discharge int pairs follow.
                    iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointCaliType);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointStartRangeID);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointRangeNums);

                    // Example: a count equal to DefCaliZeroPointStep2 reads Charge1, DisCharge1,
                    // Charge2 and DisCharge2. A count matching no step constant reads no pairs and
                    // leaves earlier pair values unchanged.
                    switch(_ZeroPointRangeNums)
                    {
                        //定义个数数为1时
                        case CaliDefine.DefCaliZeroPointStep1: 
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointCharge1, false);
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointDisCharge1, false);
                        break;

                        //定义个数数为2时
                        case CaliDefine.DefCaliZeroPointStep2: 
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointCharge1, false);
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointDisCharge1, false);
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointCharge2, false);
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointDisCharge2, false);
                        break;

                        //定义个数数为3时
                        case CaliDefine.DefCaliZeroPointStep3: 
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointCharge1, false);
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointDisCharge1, false);
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointCharge2, false);
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointDisCharge2, false);
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointCharge3, false);
                            iRet += Network.Packet.DecodeValue(data, iRet, ref _ZeroPointDisCharge3, false); 
                        break;
                    } 
                }
            }
            else
            {
                // An unknown infoType returns -1 instead of a length, so a caller can tell it from
                // a valid length by its sign.
                return -1;
            }  
          // The length ends after the body; the second infoType and the CRC that Encode appends
          // are not read or counted.
          return iRet;
        }
    }

    /// <summary>
    /// 设置电源开关(侧向夹持盒用)
    /// </summary>
    public class CaliXWJCtrlPower : CaliXWJPacket
    {
        /// <summary>
        /// Values for Status: 0 is on and 1 is off.
        /// </summary>
        public const byte DefPowerOn = 0;
        public const byte DefPowerOff = 1;
        public byte Id; //厂商ID或设备号
        public byte Floor;
        public byte Status; //0:开机 1：关机
        public byte PlantPlace;//厂家设置断电功能
        public CaliXWJCtrlPower()
        {
            _xwjCmdID = (byte)NetCmd.CMD_SET_POWER;
            // Id defaults to the power mask value and PlantPlace to 0, so a caller that sets only
            // Floor and Status still sends a complete body.
            Id = (byte)NetCmd.CMD_SET_POWER_MASK;
            PlantPlace = (byte)0;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The body is four single bytes in the fixed order Id, Floor, Status, PlantPlace.
            // Decode reads them back in the same order.
            Network.Packet.EncodeValue(data, Id);
            Network.Packet.EncodeValue(data, Floor);
            Network.Packet.EncodeValue(data, Status);
            Network.Packet.EncodeValue(data, PlantPlace);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int dataLen = DecodeHead(data);
            dataLen += Network.Packet.DecodeValue(data, dataLen, ref Id);
            dataLen += Network.Packet.DecodeValue(data, dataLen, ref Floor);
            dataLen += Network.Packet.DecodeValue(data, dataLen, ref Status);
            dataLen += Network.Packet.DecodeValue(data, dataLen, ref PlantPlace);
            return dataLen;
        }
    }

    public class CaliXWJCtrlPowerResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJCtrlPowerResp()
        {
            _xwjCmdID = (byte)NetCmd.CMD_SET_POWER_RES;
        }
    }
    /// <summary>
    /// 设置压力和温度
    /// </summary>
    public class CaliXWJPresureOrTempSet : CaliXWJPacket
    {
        /// <summary>
        /// Holds the raw byte behind the CmdType property, which casts both ways, so a byte that
        /// names no enum member can still be stored.
        /// </summary>
        protected byte _CmdType; 
        /// <summary>
        /// SensorRange, SensorOutput and SensorZeroValue are only stored. Neither Encode nor Decode
        /// puts them on the wire.
        /// </summary>
        protected Single _SensorRange;
        protected Single _SensorOutput;
        protected Single _SensorZeroValue;

        /// <summary>
        /// Eight 16-bit offsets, sent in order 1 to 8 only when CmdType is WantSetInfoAndGet.
        /// </summary>
        protected Int16 _tempOffset1;                
        protected Int16 _tempOffset2;                    
        protected Int16 _tempOffset3;                    
        protected Int16 _tempOffset4;                    
        protected Int16 _tempOffset5;                    
        protected Int16 _tempOffset6;                    
        protected Int16 _tempOffset7;                  
        protected Int16 _tempOffset8;                    

        public Common.Cail.CailEnum.GetOrSetPresureOrTemp CmdType
        {
            set { _CmdType = (byte)value; }
            get { return (Common.Cail.CailEnum.GetOrSetPresureOrTemp)_CmdType; }
        }
        public Single SensorRange
        {
            set { _SensorRange = value; }
            get { return _SensorRange; }
        }        
        public Single SensorOutput  
        {
            set { _SensorOutput = value; }
            get { return _SensorOutput; }
        }        
        public Single SensorZeroValue  
        {
            set { _SensorZeroValue = value; }
            get { return _SensorZeroValue; }
        }
        public Int16 tempOffset1
        {
            set { _tempOffset1 = value; }
            get { return _tempOffset1; }
        }     
        public Int16 tempOffset2
        {
            set { _tempOffset2 = value; }
            get { return _tempOffset2; }
        }
        public Int16 tempOffset3
        {
            set { _tempOffset3 = value; }
            get { return _tempOffset3; }
        }
        public Int16 tempOffset4
        {
            set { _tempOffset4 = value; }
            get { return _tempOffset4; }
        }
        public Int16 tempOffset5
        {
            set { _tempOffset5 = value; }
            get { return _tempOffset5; }
        }
        public Int16 tempOffset6
        {
            set { _tempOffset6 = value; }
            get { return _tempOffset6; }
        }
        public Int16 tempOffset7
        {
            set { _tempOffset7 = value; }
            get { return _tempOffset7; }
        }
        public Int16 tempOffset8
        {
            set { _tempOffset8 = value; }
            get { return _tempOffset8; }
        }

        public CaliXWJPresureOrTempSet()
        {
            _xwjCmdID = (byte)NetCmd.CMD_SET_PRESSURE_INFO;
        }

        public override void Encode(List<byte> data)
        {
            // For a CmdType other than the two cases below, Encode writes nothing, not even the
            // head, and leaves data as it was passed in.
            switch(_CmdType)
            {
                //只获取传感器信息
                case (byte)Common.Cail.CailEnum.GetOrSetPresureOrTemp.OnlyGetPresureInfo:
                    // The query form is just the head, the command byte and the CRC, with no
                    // offsets.
                    EncodeHead(data);
                    Network.Packet.EncodeValue(data, _CmdType);
                    EncodeCRC(data);
                    break;
              
                //设置所有并且获取
                case (byte)Common.Cail.CailEnum.GetOrSetPresureOrTemp.WantSetInfoAndGet:
                    EncodeHead(data);
                    Network.Packet.EncodeValue(data, _CmdType);
                    // The offsets are read through their properties, which return the same backing
                    // fields. Each is passed with the false flag.
                    Network.Packet.EncodeValue(data, tempOffset1, false);
                    Network.Packet.EncodeValue(data, tempOffset2, false);
                    Network.Packet.EncodeValue(data, tempOffset3, false);
                    Network.Packet.EncodeValue(data, tempOffset4, false);
                    Network.Packet.EncodeValue(data, tempOffset5, false);
                    Network.Packet.EncodeValue(data, tempOffset6, false);
                    Network.Packet.EncodeValue(data, tempOffset7, false);
                    Network.Packet.EncodeValue(data, tempOffset8, false);                               
                    EncodeCRC(data);
                    break;          
            }
        }

        public override int Decode(byte[] data)
        {
            // This class has no decoding; every call reports -1.
            return -1;
        }
    }
    
} //namespace
