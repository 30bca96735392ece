/*
 * Defines calibration packets that write K/B calibration data, confirm an operation, initialise
 * EEPROM, set the temperature type and set the number of valid voltage and current ranges, each
 * with a reply class. Every request encodes the head, its body, a version trailer via EncodeVer
 * and a CRC. Decode mirrors this with DecodeHead, DecodeValue and DecodeVer, adding each result to
 * a running offset. The replies derive from CaliXWJCommonSetValueResp and set only a command ID.
 * Three of them override IsSuccess so that EN_SECONDSETOK also counts as success.
 */
using System;
using System.Collections.Generic;
using Common.Cail;

namespace NetworkBase
{
    /// <summary>
    /// 校正设置校正数据
    /// </summary>
    public class CaliXWJSetCaliData : CaliXWJPacket
    {
        /// <summary>
        /// Not read by Encode or Decode; CaliPoints is sent as whatever value the caller assigns.
        /// </summary>
        public const byte DefCaliPoints = 2;

        /// <summary>
        /// Chooses float or integer K and B for Encode only. The flag itself is never sent, so both
        /// sides must agree on the form.
        /// </summary>
        public bool IsfloatKB;
        public UInt32 KValue;
        public Int32 BValue;
        public float  fKValue;
        public float  fBValue;
        public UInt32 HighPoint;
        public UInt32 LowPoint;
        public byte CaliPlace1;
        public byte CaliType;
        public byte CaliPoints;
        public byte CurRangeType;
        public byte VolRangeType;

        public CaliXWJSetCaliData()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_SET_DEV_ADJ_DATA;
            _protocolVer = 0;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The float path calls the EncodeValue overload without the false flag that the
            // integer path passes for KValue and BValue.
            if (IsfloatKB)
            {
                Network.Packet.EncodeValue(data, fKValue);
                Network.Packet.EncodeValue(data, fBValue);
            }
            else
            {
                Network.Packet.EncodeValue(data, KValue, false);
                Network.Packet.EncodeValue(data, BValue, false);
            }
            Network.Packet.EncodeValue(data, HighPoint, false);
            Network.Packet.EncodeValue(data, LowPoint, false);
            Network.Packet.EncodeValue(data, CaliPlace1);
            Network.Packet.EncodeValue(data, CaliType);
            Network.Packet.EncodeValue(data, CaliPoints);
            Network.Packet.EncodeValue(data, CurRangeType);
            Network.Packet.EncodeValue(data, VolRangeType);
            // EncodeVer must come after the last body field and before EncodeCRC, matching where
            // Decode calls DecodeVer.
            EncodeVer(data);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // Decode always reads K and B into the integer fields KValue and BValue, whatever
            // IsfloatKB holds.
            iRet += Network.Packet.DecodeValue(data, iRet, ref KValue, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref BValue, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref HighPoint, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref LowPoint, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliPlace1);       
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliType);          
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliPoints);      
            iRet += Network.Packet.DecodeValue(data, iRet, ref CurRangeType);     
            iRet += Network.Packet.DecodeValue(data, iRet, ref VolRangeType);    
            iRet += DecodeVer(data, iRet);
            return iRet;
        }
    }

    /// <summary>
    /// 校正设置校正数据应答
    /// </summary>
    public class CaliXWJSetCaliDataResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetCaliDataResp()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_RETSET_DEV_ADJ_NUM;
        } 

        /// <summary>
        /// Besides EN_EXECOK, the second-set code EN_SECONDSETOK also returns true. Any other
        /// result byte is a failure.
        /// </summary>
        public override bool IsSuccess()
        {
            if ((Result == (byte)Cmd_ResultCode.EN_EXECOK) || (Result == (byte)Cmd_ResultCode.EN_SECONDSETOK))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 校正结果确认
    /// </summary>
    public class CaliXWJCheckOperaResult : CaliXWJPacket
    {
        public byte CheckType;   //确认的操作类型

        public CaliXWJCheckOperaResult()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_CHECK_OPERATION_RESULT;
            _protocolVer = 0;

            // CheckType starts at 0 and is the only body byte before the version trailer.
            CheckType = 0;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, CheckType);
            EncodeVer(data);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CheckType);
            iRet += DecodeVer(data, iRet);
            return iRet;
        }
    }

    /// <summary>
    /// 校正结果确认应答
    /// </summary>
    public class CaliXWJCheckOperaResultResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJCheckOperaResultResp()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_RETCHECK_OPERATION_RESULT;
        }
    }

    /// <summary>
    /// 校正初始化EEPROM
    /// </summary>
    public class CaliXWJInitEEPROM : CaliXWJPacket
    {
        /// <summary>
        /// Each character is cast to byte, which keeps its low 8 bits. All 11 characters are ASCII,
        /// so the body is exactly the 11 bytes of this text.
        /// </summary>
        private const String initByte = "INIT EEPROM";
        public CaliXWJInitEEPROM()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_CMD_INIT_EEPROM;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            for (int i = 0; i < initByte.Length; i++)
            {
                Network.Packet.EncodeValue(data, (byte)initByte[i]);
            }
            EncodeVer(data);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // Decode skips the 11 body bytes into a local without comparing them to the text, then
            // reads the version trailer.
            for (int i = 0; i < initByte.Length; i++)
            {
                byte t = 0;
                iRet += Network.Packet.DecodeValue(data, iRet, ref t);
            }
            iRet += DecodeVer(data, iRet);
            return iRet;
        }
    }

    /// <summary>
    /// 校正初始化EEPROM回应
    /// </summary>
    public class CaliXWJInitEEPROMResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJInitEEPROMResp()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_CMD_RETINIT_EEPROM;
        }
    }

    /// <summary>
    /// 设置温度类型
    /// </summary>
    public class CaliXWJSetTempType : CaliXWJPacket
    {
        public byte TempType;

        public CaliXWJSetTempType()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_CMD_SET_TEMP_TYPE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The body is the single TempType byte; Decode reads it back before DecodeVer.
            Network.Packet.EncodeValue(data, TempType);
            EncodeVer(data);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref TempType);
            iRet += DecodeVer(data, iRet);
            return iRet;
        }
    }

    /// <summary>
    /// 设置温度类型应答
    /// </summary>
    public class CaliXWJSetTempTypeResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetTempTypeResp()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_CMD_RETSET_TEMP_TYPE;
        }

        /// <summary>
        /// Applies the same rule as the calibration-data reply: EN_EXECOK or EN_SECONDSETOK.
        /// </summary>
        public override bool IsSuccess()
        {
            if ((Result == (byte)Cmd_ResultCode.EN_EXECOK) || (Result == (byte)Cmd_ResultCode.EN_SECONDSETOK))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 设置有效量程
    /// </summary>
    public class CaliXWJSetValidRangeNum : CaliXWJPacket
    {
        public byte VolRangeNum;
        public byte CurRangeNum;

        public CaliXWJSetValidRangeNum()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_CMD_SET_VALIDRANGENUM;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Both counts are single bytes, voltage first; Decode reads them in the same order.
            Network.Packet.EncodeValue(data, VolRangeNum);
            Network.Packet.EncodeValue(data, CurRangeNum);
            EncodeVer(data);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VolRangeNum);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CurRangeNum);
            iRet += DecodeVer(data, iRet);
            return iRet;
        }
    }

    /// <summary>
    /// 设置有效量程应答
    /// </summary>
    public class CaliXWJSetValidRangeNumResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetValidRangeNumResp()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_CMD_RETSET_VALIDRANGENUM;
        }

        /// <summary>
        /// Counts EN_SECONDSETOK as success as well as EN_EXECOK.
        /// </summary>
        public override bool IsSuccess()
        {
            if ((Result == (byte)Cmd_ResultCode.EN_EXECOK) || (Result == (byte)Cmd_ResultCode.EN_SECONDSETOK))
            {
                return true;
            }
            return false;
        }
    }
}
