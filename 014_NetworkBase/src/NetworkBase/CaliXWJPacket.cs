/*
 * Defines the command codes, result codes and fixed field values used in calibration frames for
 * the lower-level board, plus a base frame class that builds and parses the shared header and CRC.
 * Encoding writes the header with a zero length, lets a subclass append its payload (and
 * optionally the version byte via EncodeVer), then EncodeCRC back-fills the length and appends a
 * CRC16 over everything from the header start. Decoding reads the header from offset 0 and returns
 * the byte count so subclasses can continue from there. CheckCRC validates a received buffer's
 * length field and trailing CRC separately from decoding. The response subclass adds a single
 * result byte after the header.
 */
using System;
using System.Collections.Generic;
using Common.Cail;

namespace NetworkBase
{
    /// <summary>
    /// 下位机校准命令码。数值与 Common.Cail.CailEnum.CaliXWJPacketType 相同(帧第2字节)。
    /// </summary>
    public enum NetCmd
    {
        /// <summary>
        /// Each member takes its number from the matching CailEnum.CaliXWJPacketType constant, so
        /// changing a value there changes the command byte written to and matched on the wire here.
        /// </summary>
        CALI_XWJ_CONNECT = CailEnum.CaliXWJPacketType.校准链接,
        CALI_XWJ_CONNECT_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_CONNECT_RESP,
        CALI_XWJ_SET_CARTON_NO = CailEnum.CaliXWJPacketType.写入木箱编号,
        CALI_XWJ_SET_CARTON_NO_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CARTON_NO_RESP,
        CALI_XWJ_GET_BASE_INFO = CailEnum.CaliXWJPacketType.获取下位机基本参数,
        CALI_XWJ_GET_BASE_INFO_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_BASE_INFO_RESP,
        CALI_XWJ_GET_VOLT_BASE_INFO = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_Voltage_Base_Info,
        CALI_XWJ_GET_VOLT_BASE_INFO_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_VOLT_BASE_INFO_RESP,
        CALI_XWJ_SET_VOLTMAXMINLIMIT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_Voltage_MaxMinLimit,
        CALI_XWJ_SET_VOLTMAXMINLIMIT_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_VOLTMAXMINLIMIT_RESP,
        CALI_XWJ_GET_CHGCURR_BASE_INFO = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_ChgCurrent_Base_Info,
        CALI_XWJ_GET_CHGCURR_BASE_INFO_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CHGCURR_BASE_INFO_RESP,
        CALI_XWJ_GET_DISCHGCURR_BASE_INFO = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_DisChgCurrent_Base_Info,
        CALI_XWJ_GET_DISCHGCURR_BASE_INFO_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_DISCHGCURR_BASE_INFO_RESP,
        CALI_XWJ_SET_MAXVALUE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_ChgCurrent_MaxMinLimit,
        CALI_XWJ_SET_MAXVALUE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_MAXVALUE_RESP,
        CALI_XWJ_SET_MINVALUE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_DisChgCurrent_MaxMinLimit,
        CALI_XWJ_SET_MINVALUE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_MINVALUE_RESP,
        CALI_XWJ_GET_CALI_SEGMENT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_CaliSegment,
        CALI_XWJ_GET_CALI_SEGMENT_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CALI_SEGMENT_RESP,
        CALI_XWJ_SET_CALI_SEGMENT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_SetCaliSegment,
        CALI_XWJ_SET_CALI_SEGMENT_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_SEGMENT_RESP,
        CALI_XWJ_GET_CALIBRAEDDATA = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_CaliData,
        CALI_XWJ_GET_CALIBRAEDDATA_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CALIBRAEDDATA_RESP,
        ADJ_CMD_SET_DEV_ADJ_DATA = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_CaliData,
        /// <summary>
        /// Despite its name, this member carries the value of CALI_XWJ_SET_CALIBRAEDDATA_RESP and
        /// is the response code that pairs with ADJ_CMD_SET_DEV_ADJ_DATA above.
        /// </summary>
        ADJ_CMD_RETSET_DEV_ADJ_NUM = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALIBRAEDDATA_RESP,
        CALI_XWJ_SET_CALIHEAD = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_CaliBaseInfo,
        CALI_XWJ_SET_CALIHEAD_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALIHEAD_RESP,
        CALI_XWJ_GET_CALIHEAD = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_CaliBaseInfo,
        CALI_XWJ_GET_CALIHEAD_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CALIHEAD_RESP,
        CALI_XWJ_STEP_CV = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepCV,
        CALI_XWJ_STEP_DV = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepDV,
        CALI_XWJ_STEP_CC = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepCC,
        CALI_XWJ_STEP_DC = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepDC,
        CALI_XWJ_STEP_NCV = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepNCV,
        CALI_XWJ_STEP_NDV = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepNDV,
        CALI_XWJ_SET_CALI_STEP_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_STEP_RESP,
        CALI_XWJ_GET_SAMPLEINFO = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Sample_SampleInfo,
        CALI_XWJ_GET_SAMPLEINFO_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_SAMPLEINFO_RESP,
        CALI_XWJ_START_ZERO_POINT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StartZeroPoint_DoneStauts,
        CALI_XWJ_GET_ZERO_FORBID_ARO_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_ZERO_FORBID_ARO_RESP,
        CALI_XWJ_GET_VOLTCURR = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_VoltCurr,
        CALI_XWJ_GET_VOLTCURR_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_VOLTCURR_RESP,
        CALI_XWJ_SET_CHANNEL_SHUT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_SetChannelShut,
        CALI_XWJ_SET_CHANNEL_SHUT_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CHANNEL_SHUT_RESP,
        CALI_XWJ_GET_AUCCHANNELVALUE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_AuxChannelValue,
        CALI_XWJ_GET_AUCCHANNELVALUE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_AUCCHANNELVALUE_RESP,
        CALI_XWJ_GET_TEMPERATUREVALUE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_TemperatureValue,
        CALI_XWJ_GET_TEMPERATUREVALUE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_TEMPERATUREVALUE_RESP,
        CALI_XWJ_SET_TRESISTORTABLEVALUE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_TresistorTable,
        CALI_XWJ_SET_TRESISTORTABLEVALUE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TRESISTORTABLEVALUE_RESP,
        ADJ_CMD_CHECK_OPERATION_RESULT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_CheckOperaResult,
        ADJ_CMD_RETCHECK_OPERATION_RESULT = CailEnum.CaliXWJPacketType.CALI_XWJ_CHECK_OPERARESULT_RESP,
        CALI_XWJ_BEGIN_CALI = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_BeginCali,
        CALI_XWJ_END_CALI = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_EndCali,
        CALI_XWJ_REPORT_STARTENDCALI_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_REPORT_STARTENDCALI_RESP,
        ADJ_CMD_CMD_INIT_EEPROM = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_InitEprom,
        ADJ_CMD_CMD_RETINIT_EEPROM = CailEnum.CaliXWJPacketType.CALI_XWJ_INITEEPROM_RESP,
        ADJ_CMD_CMD_SET_VALIDRANGENUM = CailEnum.CaliXWJPacketType.SetValidRangeNum,
        ADJ_CMD_CMD_RETSET_VALIDRANGENUM = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_VALID_RANGE_NUM_RESP,
        ADJ_CMD_CMD_SET_TEMP_TYPE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_TempType,
        ADJ_CMD_CMD_RETSET_TEMP_TYPE = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_TEMPTYPE_RESP,
        ADJ_CMD_SET_DEV_CONFIG = CailEnum.CaliXWJPacketType.SetDevConfig,
        ADJ_CMD_RETSET_DEV_CONFIG = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_DEV_CONFIG_RESP,
        ADJ_CMD_SET_DEV_PSN = CailEnum.CaliXWJPacketType.SetDevPsn,
        ADJ_CMD_RETSET_DEV_PSN = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_DEV_PSN_RESP,
        ADJ_CMD_SET_EFFECTIVE_FUNC = CailEnum.CaliXWJPacketType.SetEffectiveFunc,
        ADJ_CMD_RETSET_EFFECTIVE_FUNC = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_EFFECTIVE_FUNC_RESP,
        ADJ_CMD_GET_FIX_INFO = CailEnum.CaliXWJPacketType.GetFixInfo,
        ADJ_CMD_RETGET_FIX_INFO = CailEnum.CaliXWJPacketType.CALI_XWJ_GETFIXINFO_RESP,
        CMD_SET_POWER = CailEnum.CaliXWJPacketType.CtrlPower,
        CMD_SET_POWER_RES = CailEnum.CaliXWJPacketType.CALI_XWJ_CTRL_POWER_RESP,
        /// <summary>电源控制帧的 Id 字节默认值(不是命令码)</summary>
        CMD_SET_POWER_MASK = 0xF0,
        /// <summary>
        /// Unlike the other members, CMD_SET_POWER_MASK above is a plain literal rather than a
        /// CailEnum value, so edits to CailEnum never move it.
        /// </summary>
        CALI_XWJ_PECULIAR_FUNCTION = CailEnum.CaliXWJPacketType.PeculiarFunction,
        CALI_XWJ_PECULIAR_FUNCTION_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_PECULIAR_FUNCTION_RESP,
        CALI_XWJ_SET_TOOL_TYPE = CailEnum.CaliXWJPacketType.SetToolMode,
        CALI_XWJ_SET_TOOL_TYPE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TOOL_TYPE_RESP,
        CALI_XWJ_SET_TOOL_OUTPUT_VOLTAGE = CailEnum.CaliXWJPacketType.SetToolOutPutVoltage,
        CALI_XWJ_SET_TOOL_OUTPUT_VOLTAGE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TOOL_OUTPUT_VOLTAGE_RESP,
        CALI_XWJ_GET_METER_VALUE = CailEnum.CaliXWJPacketType.GetMeterValue,
        CALI_XWJ_GET_METER_VALUE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_METER_VALUE_RESP,
        CALI_XWJ_GET_FRSISTANCE_VALUE = CailEnum.CaliXWJPacketType.GetResisValue,
        CALI_XWJ_GET_FRSISTANCE_VALUE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_FRSISTANCE_VALUE_RESP,
        CALI_XWJ_SET_FRSISTANCE_VALUE = CailEnum.CaliXWJPacketType.SetResisValue,
        CALI_XWJ_SET_FRSISTANCE_VALUE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_FRSISTANCE_VALUE_RESP,
        CMD_SET_PRESSURE_INFO = CailEnum.CaliXWJPacketType.PresureOrTempSet,
        CALI_XWJ_SET_TEMPORRESIS_VALUE_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TEMPORRESIS_VALUE_RESP,
        CALI_XWJ_GET_TOOL_RTINFO = CailEnum.CaliXWJPacketType.GetToolRTInfo,
        CALI_XWJ_GET_TOOL_RTINFO_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_TOOL_RTINFO_RESP,
        CALI_XWJ_SET_VALUE_RESET = CailEnum.CaliXWJPacketType.SetResetValue,
        CALI_XWJ_SET_VALUE_RESET_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_VALUE_RESET_RESP,
        CALI_XWJ_STATUS_READ = CailEnum.CaliXWJPacketType.CheckDevStatus,
        CALI_XWJ_STATUS_READ_RESP = CailEnum.CaliXWJPacketType.CALI_XWJ_STATUS_READ_RESP,
        CALI_XWJ_UNSUP_TYPE = CailEnum.CaliXWJPacketType.CALI_XWJ_UNSUP_TYPE,
    }

    /// <summary>
    /// 下位机应答结果
    /// </summary>
    public enum Cmd_ResultCode
    {
        /// <summary>
        /// Only this value counts as success in CaliXWJCommonSetValueResp.IsSuccess; the others,
        /// including EN_SECONDSETOK, report failure there.
        /// </summary>
        EN_EXECOK = 0,          //执行成功
        EN_EXECFAIL = 1,        //执行失败
        EN_PARAMERR = 2,        //参数错误
        EN_SECONDSETOK = 3,     //重复设置成功
    }

    /// <summary>
    /// 校准帧的固定长度和类型值
    /// </summary>
    public static class CaliDefine
    {
        /// <summary>
        /// Byte lengths of fixed-size fields; a field shorter or longer than these would shift
        /// every byte after it in a frame.
        /// </summary>
        public const int DefCaliPsnLen = 12;
        public const int DefCaliEffectiveDateLen = 6;
        public const int DefCaliFuncSetLen = 4;
        public const int DefCaliCPNLen = 4;

        //获取限制信息类型 (CaliXWJGetFixInfo.infoType)
        public const byte DefCaliGet_guid = 1;
        /// <summary>
        /// The get-info types 4 and 5 use the same numbers as the set types DefCaliMutilMeterSet
        /// and DefCaliBorrowSet below.
        /// </summary>
        public const byte DefCaliGet_Version = 2;
        public const byte DefCaliGet_Excel = 3;
        public const byte DefCaliGet_MutiMeter = 4;
        public const byte DefCaliGet_Borrow = 5;

        //设置有效期和功能限制类型 (CaliXWJSetEffectiveFunc.setType)
        public const byte DefCaliMutilMeterSet = 4;
        public const byte DefCaliBorrowSet = 5;

        //零点校准量程个数
        public const byte DefCaliZeroPointStep1 = 1;
        public const byte DefCaliZeroPointStep2 = 2;
        public const byte DefCaliZeroPointStep3 = 3;
    }

    /// <summary>
    /// 下位机校准帧基类。帧格式(多字节值低字节在前):
    ///   0 u8 板地址(下位机序号,从0起)   1 u8 通道地址(板内通道,从0起)   2 u8 命令码   3 u16 帧长(含CRC)
    ///   5 ... 数据 [协议版本 u8]   尾 u16 CRC16(Modbus, 前面所有字节)
    /// 由中位机透传(CaliPacketZWJMsgTransmit)。
    /// </summary>
    public class CaliXWJPacket
    {
        /// <summary>帧头长度</summary>
        public const int HeadLen = 5;
        /// <summary>最短帧(帧头 + CRC)，比它短的回应不是一个完整帧</summary>
        public const int MaxMsgSize = HeadLen + 2;

        protected byte _xwjCmdID;
        protected byte _protocolVer;
        protected byte _boardAddr;
        protected byte _channelAddr;
        /// <summary>
        /// Total frame length including the CRC; EncodeCRC sets it when encoding and DecodeHead
        /// sets it when decoding, and DecodeVer depends on it.
        /// </summary>
        protected ushort _msgLen;
        /// <summary>
        /// Offset in the output list where the current frame's header begins; EncodeHead sets it
        /// and EncodeCRC reads it, so the two must run in that order on the same instance and list
        /// for one frame at a time.
        /// </summary>
        private int _encodePos;

        public byte XwjCmdID { get { return _xwjCmdID; } set { _xwjCmdID = value; } }
        public byte BoardAddr { get { return _boardAddr; } set { _boardAddr = value; } }
        public byte ChannelAddr { get { return _channelAddr; } set { _channelAddr = value; } }
        public byte ProtocolVer { get { return _protocolVer; } set { _protocolVer = value; } }
        /// <summary>
        /// Read-only, and meaningful only after EncodeCRC or DecodeHead has run.
        /// </summary>
        public ushort MsgLen { get { return _msgLen; } }

        /// <summary>
        /// With no payload this yields 5 header bytes plus 2 CRC bytes, a 7-byte frame whose length
        /// field is 7; the version byte is not written.
        /// </summary>
        public virtual void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeCRC(data);
        }

        /// <summary>
        /// 返回解析的字节数
        /// </summary>
        public virtual int Decode(byte[] data)
        {
            // Returns the header size so an override can read its payload starting at that offset.
            return DecodeHead(data);
        }

        public void EncodeHead(List<byte> data)
        {
            // Recording the start lets several frames be appended to one list; EncodeCRC measures
            // the length and CRC from here rather than from index 0.
            _encodePos = data.Count;
            Network.Packet.EncodeValue(data, _boardAddr);
            Network.Packet.EncodeValue(data, _channelAddr);
            Network.Packet.EncodeValue(data, _xwjCmdID);
            // This placeholder fills frame bytes 3 and 4, which EncodeCRC later overwrites in
            // place.
            Network.Packet.EncodeValue(data, (ushort)0, false);   //长度在 EncodeCRC 中回填
        }

        public void EncodeVer(List<byte> data)
        {
            Network.Packet.EncodeValue(data, _protocolVer);
        }

        /// <summary>
        /// 回填帧长，加 CRC16
        /// </summary>
        public void EncodeCRC(List<byte> data)
        {
            // The +2 counts the CRC that is appended afterwards; for example, a header plus one
            // result byte is 6 bytes, so the length becomes 8.
            _msgLen = (ushort)(data.Count - _encodePos + 2);
            // Low byte at offset 3, high byte at offset 4, matching how CheckCRC reads it back.
            data[_encodePos + 3] = (byte)_msgLen;
            data[_encodePos + 4] = (byte)(_msgLen >> 8);
            // The CRC covers the back-filled length bytes, so the length must be written before
            // this call or the checksum would not match what the receiver sees.
            ushort crc = CRC16(data, _encodePos, data.Count - _encodePos);
            // After this append the frame occupies exactly _msgLen bytes starting at _encodePos.
            Network.Packet.EncodeValue(data, crc, false);
        }

        /// <summary>
        /// Always starts at index 0, so data must begin at the frame's first byte; the return value
        /// is the sum of the byte counts each DecodeValue call reports.
        /// </summary>
        public int DecodeHead(byte[] data)
        {
            int iRet = 0;
            iRet += Network.Packet.DecodeValue(data, iRet, ref _boardAddr);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _channelAddr);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _xwjCmdID);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _msgLen, false);
            return iRet;
        }

        /// <summary>
        /// 协议版本在 CRC 前；帧里没有时不读，返回0
        /// </summary>
        public int DecodeVer(byte[] data, int index)
        {
            // The version byte must lie before the two CRC bytes, so index + 2 must be below
            // _msgLen; with _msgLen 9 and index 6 it is read, with _msgLen 8 it is not and
            // _protocolVer keeps its previous value. The check also stops reads past the buffer
            // end, and it needs DecodeHead to have set _msgLen first.
            if (index + 2 >= _msgLen || index >= data.Length)
            {
                return 0;
            }
            return Network.Packet.DecodeValue(data, index, ref _protocolVer);
        }

        /// <summary>
        /// 检查帧长和 CRC
        /// </summary>
        public static bool CheckCRC(byte[] data)
        {
            // Anything shorter than header plus CRC (7 bytes) cannot hold a complete frame.
            if (data == null || data.Length < MaxMsgSize)
            {
                return false;
            }
            // The length field is read low byte first; bytes 0x08 0x00 give 8.
            int nLen = data[3] | (data[4] << 8);
            // The claimed length must be at least 7 and fit in the buffer; bytes after nLen are
            // ignored, so a buffer longer than the frame still passes.
            if (nLen < MaxMsgSize || nLen > data.Length)
            {
                return false;
            }
            // The checksum is computed over every frame byte except the last two, which hold the
            // stored CRC.
            ushort crc = CRC16(new List<byte>(data), 0, nLen - 2);
            // The stored CRC is read low byte first, the same order EncodeCRC writes it in.
            return crc == (ushort)(data[nLen - 2] | (data[nLen - 1] << 8));
        }

        /// <summary>
        /// Reflected CRC16 with initial value 0xFFFF, polynomial 0xA001 and no final XOR; a count
        /// of 0 returns 0xFFFF, and start through start + count - 1 must be valid indexes into
        /// data.
        /// </summary>
        public static ushort CRC16(IList<byte> data, int start, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = start; i < start + count; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    // Each bit shifts right, and when the bit shifted out was 1 the polynomial
                    // 0xA001 is XORed in.
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }

    /// <summary>
    /// 下位机应答基类: 帧头后1字节结果
    /// </summary>
    public class CaliXWJCommonSetValueResp : CaliXWJPacket
    {
        /// <summary>
        /// Holds a Cmd_ResultCode value stored as a raw byte, so unknown codes from the board are
        /// kept unchanged.
        /// </summary>
        protected byte _result;
        public byte Result { get { return _result; } set { _result = value; } }

        /// <summary>
        /// Only 0 is success here, so EN_SECONDSETOK (3) returns false; the method is virtual so a
        /// subclass can accept more codes.
        /// </summary>
        public virtual bool IsSuccess()
        {
            return _result == (byte)Cmd_ResultCode.EN_EXECOK;
        }

        /// <summary>
        /// The result byte sits directly after the header, giving an 8-byte frame with length field
        /// 8.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, _result);
            EncodeCRC(data);
        }

        /// <summary>
        /// Reads the result at the offset DecodeHead returns and adds its size to the count; it
        /// does not check the length or CRC, which is CheckCRC's job.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            return iRet;
        }
    }
}
