/*
 * Defines request and response frame pairs for calibrating a lower-level board or calibration box
 * on top of the CaliXWJPacket framing. Each class sets its command id in its constructor; request
 * classes without fields add no Encode of their own, while the rest override Encode to write the
 * head, their fields and then the CRC, and Decode to read the head and the same fields in the same
 * order. Response classes derive from CaliXWJCommonSetValueResp and put the one-byte _result right
 * after the head. Multi-byte values and arrays are passed false for low-byte-first order, so field
 * order and widths must match the board exactly.
 */
using System;
using System.Collections.Generic;

namespace NetworkBase
{
    // 下位机(校准箱/下位机板)校准帧: 帧头、CRC 见 CaliXWJPacket; 多字节值低字节在前(false)。
    // 应答帧在帧头后先带1字节结果(Cmd_ResultCode), 见 CaliXWJCommonSetValueResp。

    /// <summary>
    /// 校准连接
    /// </summary>
    public partial class CaliXWJConnect : CaliXWJPacket
    {
        public CaliXWJConnect()
        {
            // Only sets the command id; with no fields and no Encode override, the frame is what
            // CaliXWJPacket builds for this id alone.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_CONNECT;
        }
    }

    /// <summary>
    /// 校准连接应答
    /// </summary>
    public partial class CaliXWJConnectResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// ClientType is the first field after _result; every field below is read back at a
        /// position fixed by those before it, so the declared array sizes (6, 5, 6, 4, 4, 8, 16)
        /// are part of the wire layout.
        /// </summary>
        public byte ClientType;
        public byte[] VerInfo = new byte[6];   //版本号(6字节)
        public byte[] MasterID = new byte[5];   //主机标识(5个字符)
        public UInt32 protocolVer;
        public byte[] CaliTimeBytes = new byte[6];   //上次校准时间 年-2000,月,日,时,分,秒
        public byte ADtype;
        public byte DAtype;
        public byte RangeType;
        public byte SampleType;
        public byte VolDischarge;
        public byte BoardType;
        public byte BoardNo;
        public byte LogicChannelNum;
        public byte[] SoftWareVer = new byte[4];
        public byte[] MaxSampleRate = new byte[4];
        public byte[] SupportStepType = new byte[8];   //支持的工步类型
        public byte[] BoardGUID = new byte[16];
        public byte VoltRangeNum;
        public byte CurrRangeNum;

        public CaliXWJConnectResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_CONNECT_RESP;
        }

        /// <summary>
        /// Writes _result first, as every response in this file does, then the fields in
        /// declaration order; single bytes need no order flag, while protocolVer and the arrays are
        /// passed false for low byte first.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, ClientType);
            Network.Packet.EncodeValue(data, VerInfo, false);
            Network.Packet.EncodeValue(data, MasterID, false);
            Network.Packet.EncodeValue(data, protocolVer, false);
            Network.Packet.EncodeValue(data, CaliTimeBytes, false);
            Network.Packet.EncodeValue(data, ADtype);
            Network.Packet.EncodeValue(data, DAtype);
            Network.Packet.EncodeValue(data, RangeType);
            Network.Packet.EncodeValue(data, SampleType);
            Network.Packet.EncodeValue(data, VolDischarge);
            Network.Packet.EncodeValue(data, BoardType);
            Network.Packet.EncodeValue(data, BoardNo);
            Network.Packet.EncodeValue(data, LogicChannelNum);
            Network.Packet.EncodeValue(data, SoftWareVer, false);
            Network.Packet.EncodeValue(data, MaxSampleRate, false);
            Network.Packet.EncodeValue(data, SupportStepType, false);
            Network.Packet.EncodeValue(data, BoardGUID, false);
            Network.Packet.EncodeValue(data, VoltRangeNum);
            Network.Packet.EncodeValue(data, CurrRangeNum);
            // The CRC is added last, after every body byte it has to cover.
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // The count returned by each DecodeValue is added to iRet, so iRet is always the
            // offset of the next field; the value returned is the offset just past CurrRangeNum,
            // and the CRC appended by Encode is not read here.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref ClientType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VerInfo, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref MasterID, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref protocolVer, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliTimeBytes, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref ADtype);
            iRet += Network.Packet.DecodeValue(data, iRet, ref DAtype);
            iRet += Network.Packet.DecodeValue(data, iRet, ref RangeType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SampleType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VolDischarge);
            iRet += Network.Packet.DecodeValue(data, iRet, ref BoardType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref BoardNo);
            iRet += Network.Packet.DecodeValue(data, iRet, ref LogicChannelNum);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SoftWareVer, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref MaxSampleRate, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SupportStepType, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref BoardGUID, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VoltRangeNum);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CurrRangeNum);
            return iRet;
        }
    }

    /// <summary>
    /// 写入木箱编号
    /// </summary>
    public partial class CaliSetCartonNo : CaliXWJPacket
    {
        /// <summary>
        /// One-byte carton index; it is the whole body of this request.
        /// </summary>
        public byte byCartonIndex;

        public CaliSetCartonNo()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_CARTON_NO;
        }

        /// <summary>
        /// Head, the carton index, then CRC; Decode reads back only the head and the index.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, byCartonIndex);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref byCartonIndex);
            return iRet;
        }
    }

    /// <summary>
    /// 写入木箱编号应答
    /// </summary>
    public partial class CaliSetCartonNoResp : CaliXWJCommonSetValueResp
    {
        public CaliSetCartonNoResp()
        {
            // Adds no fields: the reply is the head plus the _result laid out by
            // CaliXWJCommonSetValueResp.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_CARTON_NO_RESP;
        }
    }

    /// <summary>
    /// 获取下位机基本参数
    /// </summary>
    public partial class CaliXWJGetBaseInfo : CaliXWJPacket
    {
        public CaliXWJGetBaseInfo()
        {
            // No body; the board answers with CaliXWJGetBaseInfoResp.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_BASE_INFO;
        }
    }

    /// <summary>
    /// 获取下位机基本参数应答
    /// </summary>
    public partial class CaliXWJGetBaseInfoResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// The same board fields appear at the end of CaliXWJConnectResp, but here SoftWareVer
        /// comes before LogicChannelNum, so neither class can decode the other's frame.
        /// </summary>
        public byte BoardType;
        public byte BoardNo;
        public byte[] SoftWareVer = new byte[4];
        public byte LogicChannelNum;
        public byte[] MaxSampleRate = new byte[4];
        public byte[] SupportStepType = new byte[8];   //支持的工步类型
        public byte[] BoardGUID = new byte[16];
        public byte VoltRangeNum;
        public byte CurrRangeNum;

        public CaliXWJGetBaseInfoResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_BASE_INFO_RESP;
        }

        /// <summary>
        /// Order is _result, board type and number, software version, logical channel count, sample
        /// rate, step types, board GUID, then the voltage and current range counts.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, BoardType);
            Network.Packet.EncodeValue(data, BoardNo);
            Network.Packet.EncodeValue(data, SoftWareVer, false);
            Network.Packet.EncodeValue(data, LogicChannelNum);
            Network.Packet.EncodeValue(data, MaxSampleRate, false);
            Network.Packet.EncodeValue(data, SupportStepType, false);
            Network.Packet.EncodeValue(data, BoardGUID, false);
            Network.Packet.EncodeValue(data, VoltRangeNum);
            Network.Packet.EncodeValue(data, CurrRangeNum);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Reads the fields in Encode's order; swapping SoftWareVer and LogicChannelNum here
            // would read the version bytes as the channel count.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref BoardType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref BoardNo);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SoftWareVer, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref LogicChannelNum);
            iRet += Network.Packet.DecodeValue(data, iRet, ref MaxSampleRate, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SupportStepType, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref BoardGUID, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VoltRangeNum);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CurrRangeNum);
            return iRet;
        }
    }

    /// <summary>
    /// 获取电压量程基本信息
    /// </summary>
    public partial class CaliXWJGetVoltBaseInfo : CaliXWJPacket
    {
        /// <summary>
        /// Range to query; the reply echoes it, which lets a reply be tied to the range that was
        /// asked for.
        /// </summary>
        public byte rangeIndex;

        public CaliXWJGetVoltBaseInfo()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_VOLT_BASE_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Body is this single byte followed by the CRC.
            Network.Packet.EncodeValue(data, rangeIndex);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            return iRet;
        }
    }

    /// <summary>
    /// 获取电压量程基本信息应答
    /// </summary>
    public partial class CaliXWJGetVoltBaseInfoResp : CaliXWJCommonSetValueResp
    {
        public byte rangeIndex;
        /// <summary>
        /// maxLimit and minLimit are signed 32-bit and precision unsigned 32-bit, all low byte
        /// first; the matching set request sends limits as 64-bit, so values read here are widened
        /// before being sent back.
        /// </summary>
        public Int32 maxLimit;
        public Int32 minLimit;
        public UInt32 precision;

        public CaliXWJGetVoltBaseInfoResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_VOLT_BASE_INFO_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Order is _result, rangeIndex, maxLimit, minLimit, precision.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, rangeIndex);
            Network.Packet.EncodeValue(data, maxLimit, false);
            Network.Packet.EncodeValue(data, minLimit, false);
            Network.Packet.EncodeValue(data, precision, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // With a head of h bytes and 4 bytes per 32-bit value, _result sits at h, rangeIndex
            // at h+1, maxLimit at h+2, minLimit at h+6, precision at h+10, and Decode returns
            // h+14.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref maxLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref minLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref precision, false);
            return iRet;
        }
    }

    /// <summary>
    /// 设置电压量程上下限
    /// </summary>
    public partial class CaliXWJSetVoltMaxMinLimit : CaliXWJPacket
    {
        /// <summary>
        /// setOrNot is sent as one byte ahead of the range index; its values are not interpreted in
        /// this code.
        /// </summary>
        public byte setOrNot;
        public byte rangeIndex;
        /// <summary>
        /// Limits are 64-bit here although the voltage query reply returns 32-bit limits; both go
        /// out low byte first.
        /// </summary>
        public Int64 maxLimit;
        public Int64 minLimit;

        public CaliXWJSetVoltMaxMinLimit()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_VOLTMAXMINLIMIT;
        }

        /// <summary>
        /// Order is setOrNot, rangeIndex, maxLimit, minLimit, then CRC.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, setOrNot);
            Network.Packet.EncodeValue(data, rangeIndex);
            Network.Packet.EncodeValue(data, maxLimit, false);
            Network.Packet.EncodeValue(data, minLimit, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Reads the four body fields back in the order Encode wrote them.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref setOrNot);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref maxLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref minLimit, false);
            return iRet;
        }
    }

    /// <summary>
    /// 设置电压量程上下限应答
    /// </summary>
    public partial class CaliXWJSetVoltMaxMinLimitResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetVoltMaxMinLimitResp()
        {
            // Carries only _result; the limits just sent are not echoed back.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_VOLTMAXMINLIMIT_RESP;
        }
    }

    /// <summary>
    /// 获取充电电流量程基本信息
    /// </summary>
    public partial class CaliXWJGetChgCurrBaseInfo : CaliXWJPacket
    {
        /// <summary>
        /// Same shape as the voltage query: one range index byte.
        /// </summary>
        public byte rangeIndex;

        public CaliXWJGetChgCurrBaseInfo()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_CHGCURR_BASE_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, rangeIndex);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            return iRet;
        }
    }

    /// <summary>
    /// 获取充电电流量程基本信息应答
    /// </summary>
    public partial class CaliXWJGetChgCurrBaseInfoResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Same reply layout as the voltage range reply, under the charge-current reply id.
        /// </summary>
        public byte rangeIndex;
        public Int32 maxLimit;
        public Int32 minLimit;
        public UInt32 precision;

        public CaliXWJGetChgCurrBaseInfoResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_CHGCURR_BASE_INFO_RESP;
        }

        /// <summary>
        /// Order is _result, rangeIndex, maxLimit, minLimit, precision, then CRC.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, rangeIndex);
            Network.Packet.EncodeValue(data, maxLimit, false);
            Network.Packet.EncodeValue(data, minLimit, false);
            Network.Packet.EncodeValue(data, precision, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Decoding mirrors Encode field for field; the return value is the offset just past
            // precision.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref maxLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref minLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref precision, false);
            return iRet;
        }
    }

    /// <summary>
    /// 获取放电电流量程基本信息
    /// </summary>
    public partial class CaliXWJGetDisChgCurrBaseInfo : CaliXWJPacket
    {
        /// <summary>
        /// Range to query for discharge current; same body as the charge request.
        /// </summary>
        public byte rangeIndex;

        public CaliXWJGetDisChgCurrBaseInfo()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_DISCHGCURR_BASE_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, rangeIndex);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            return iRet;
        }
    }

    /// <summary>
    /// 获取放电电流量程基本信息应答
    /// </summary>
    public partial class CaliXWJGetDisChgCurrBaseInfoResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Same layout as the charge-current reply; only the command id differs.
        /// </summary>
        public byte rangeIndex;
        public Int32 maxLimit;
        public Int32 minLimit;
        public UInt32 precision;

        public CaliXWJGetDisChgCurrBaseInfoResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_DISCHGCURR_BASE_INFO_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // _result comes straight after the head, before rangeIndex, as in every reply here.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, rangeIndex);
            Network.Packet.EncodeValue(data, maxLimit, false);
            Network.Packet.EncodeValue(data, minLimit, false);
            Network.Packet.EncodeValue(data, precision, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Same field order as Encode; the CRC is not read.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref maxLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref minLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref precision, false);
            return iRet;
        }
    }

    /// <summary>
    /// 设置充电电流量程上下限
    /// </summary>
    public partial class CaliXWJSetChgCurrMaxMinLimit : CaliXWJPacket
    {
        /// <summary>
        /// Same body as the voltage limit request: flag byte, range byte, then two 64-bit limits.
        /// </summary>
        public byte setOrNot;
        public byte rangeIndex;
        public Int64 maxLimit;
        public Int64 minLimit;

        public CaliXWJSetChgCurrMaxMinLimit()
        {
            // Uses the CALI_XWJ_SET_MAXVALUE id although the class sets charge-current limits; the
            // discharge class uses SET_MINVALUE, and CaliXWJSetMaxMinLimitResp, documented for
            // both, carries SET_MAXVALUE_RESP.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_MAXVALUE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, setOrNot);
            Network.Packet.EncodeValue(data, rangeIndex);
            Network.Packet.EncodeValue(data, maxLimit, false);
            Network.Packet.EncodeValue(data, minLimit, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Reads setOrNot, rangeIndex and the two 64-bit limits in Encode's order.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref setOrNot);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref maxLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref minLimit, false);
            return iRet;
        }
    }

    /// <summary>
    /// 设置放电电流量程上下限
    /// </summary>
    public partial class CaliXWJSetDisChgCurrMaxMinLimit : CaliXWJPacket
    {
        public byte setOrNot;
        public byte rangeIndex;
        public Int64 maxLimit;
        public Int64 minLimit;

        public CaliXWJSetDisChgCurrMaxMinLimit()
        {
            // The SET_MINVALUE id is the only thing telling the board this is a discharge-current
            // request; the body matches the charge request byte for byte.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_MINVALUE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, setOrNot);
            Network.Packet.EncodeValue(data, rangeIndex);
            Network.Packet.EncodeValue(data, maxLimit, false);
            Network.Packet.EncodeValue(data, minLimit, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Mirrors Encode; the returned offset stops before the CRC.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref setOrNot);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref maxLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref minLimit, false);
            return iRet;
        }
    }

    /// <summary>
    /// 设置电流量程上下限应答(充电/放电)
    /// </summary>
    public partial class CaliXWJSetMaxMinLimitResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetMaxMinLimitResp()
        {
            // A single reply class answers both current limit requests, so the reply alone does
            // not say which one it answers.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_MAXVALUE_RESP;
        }
    }

    /// <summary>
    /// 获取标定分段数
    /// </summary>
    public partial class CaliXWJGetCaliSegment : CaliXWJPacket
    {
        /// <summary>
        /// Calibration type then range index, in that order, make up the body.
        /// </summary>
        public byte CaliType;
        public byte rangeIndex;

        public CaliXWJGetCaliSegment()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_CALI_SEGMENT;
        }

        public override void Encode(List<byte> data)
        {
            // Head, CaliType, rangeIndex, CRC.
            EncodeHead(data);
            Network.Packet.EncodeValue(data, CaliType);
            Network.Packet.EncodeValue(data, rangeIndex);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            return iRet;
        }
    }

    /// <summary>
    /// 获取标定分段数应答
    /// </summary>
    public partial class CaliXWJGetCaliSegmentResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// The reply echoes CaliType and rangeIndex before CaliSegment, the segment count for that
        /// pair.
        /// </summary>
        public byte CaliType;
        public byte rangeIndex;
        public byte CaliSegment;

        public CaliXWJGetCaliSegmentResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_CALI_SEGMENT_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Order is _result, CaliType, rangeIndex, CaliSegment.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, CaliType);
            Network.Packet.EncodeValue(data, rangeIndex);
            Network.Packet.EncodeValue(data, CaliSegment);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliSegment);
            return iRet;
        }
    }

    /// <summary>
    /// 设置标定分段数
    /// </summary>
    public partial class CaliXWJSetCaliSegment : CaliXWJPacket
    {
        /// <summary>
        /// Unlike the get request, this sends no rangeIndex; the ranges are given by CurRangeType
        /// and VolRangeType, which follow CaliType and CaliSegment.
        /// </summary>
        public byte CaliType;
        public byte CaliSegment;
        public byte CurRangeType;
        public byte VolRangeType;

        public CaliXWJSetCaliSegment()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_CALI_SEGMENT;
        }

        public override void Encode(List<byte> data)
        {
            // Body order is CaliType, CaliSegment, CurRangeType, VolRangeType; the current range
            // byte precedes the voltage range byte.
            EncodeHead(data);
            Network.Packet.EncodeValue(data, CaliType);
            Network.Packet.EncodeValue(data, CaliSegment);
            Network.Packet.EncodeValue(data, CurRangeType);
            Network.Packet.EncodeValue(data, VolRangeType);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliSegment);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CurRangeType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VolRangeType);
            return iRet;
        }
    }

    /// <summary>
    /// 设置标定分段数应答
    /// </summary>
    public partial class CaliXWJSetCaliSegmentResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetCaliSegmentResp()
        {
            // Carries only _result.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_CALI_SEGMENT_RESP;
        }
    }

    /// <summary>
    /// 读取标定KB
    /// </summary>
    public partial class CaliXWJGetCaliData : CaliXWJPacket
    {
        /// <summary>
        /// One K/B pair is chosen by calibration type, segment index and range index, sent in that
        /// order.
        /// </summary>
        public byte CaliType;
        public byte CaliSegmentIndex;
        public byte rangeIndex;

        public CaliXWJGetCaliData()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_CALIBRAEDDATA;
        }

        public override void Encode(List<byte> data)
        {
            // Head, the three selector bytes, then CRC.
            EncodeHead(data);
            Network.Packet.EncodeValue(data, CaliType);
            Network.Packet.EncodeValue(data, CaliSegmentIndex);
            Network.Packet.EncodeValue(data, rangeIndex);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliSegmentIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            return iRet;
        }
    }

    /// <summary>
    /// 读取标定KB应答
    /// </summary>
    public partial class CaliXWJGetCaliDataResp : CaliXWJCommonSetValueResp
    {
        public byte CaliType;
        public byte CaliSegmentIndex;
        public byte rangeIndex;
        /// <summary>
        /// KValue is unsigned and BValue signed, both 32-bit low byte first; no scaling is applied
        /// to them in this code.
        /// </summary>
        public UInt32 KValue;
        public Int32 BValue;

        public CaliXWJGetCaliDataResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_CALIBRAEDDATA_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Echoes the three selectors after _result, then K before B.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, CaliType);
            Network.Packet.EncodeValue(data, CaliSegmentIndex);
            Network.Packet.EncodeValue(data, rangeIndex);
            Network.Packet.EncodeValue(data, KValue, false);
            Network.Packet.EncodeValue(data, BValue, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Reads K and then B after the echoed selectors; reading them swapped would mix the
            // unsigned and signed values.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliSegmentIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndex);
            iRet += Network.Packet.DecodeValue(data, iRet, ref KValue, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref BValue, false);
            return iRet;
        }
    }

    /// <summary>
    /// 写入校准头信息(时间、软件版本、校准人)
    /// </summary>
    public partial class CaliXWJSetCaliBaseInfo : CaliXWJPacket
    {
        /// <summary>
        /// CaliDateTime and CaliPersion are fixed 6- and 8-byte fields; the two version numbers
        /// between them are 32-bit, low byte first.
        /// </summary>
        public byte[] CaliDateTime = new byte[6];
        public UInt32 CaliSoftVer;
        public UInt32 CaliToolSoftVer;
        public byte[] CaliPersion = new byte[8];

        public CaliXWJSetCaliBaseInfo()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_CALIHEAD;
        }

        public override void Encode(List<byte> data)
        {
            // Order is time, calibration software version, tool software version, person; arrays
            // and 32-bit values are all passed false.
            EncodeHead(data);
            Network.Packet.EncodeValue(data, CaliDateTime, false);
            Network.Packet.EncodeValue(data, CaliSoftVer, false);
            Network.Packet.EncodeValue(data, CaliToolSoftVer, false);
            Network.Packet.EncodeValue(data, CaliPersion, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Reads the four fields back in Encode's order.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliDateTime, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliSoftVer, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliToolSoftVer, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliPersion, false);
            return iRet;
        }
    }

    /// <summary>
    /// 写入校准头信息应答
    /// </summary>
    public partial class CaliXWJSetCaliBaseInfoResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetCaliBaseInfoResp()
        {
            // Carries only _result for the header write.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_CALIHEAD_RESP;
        }
    }

    /// <summary>
    /// 读取校准头信息
    /// </summary>
    public partial class CaliXWJGetCaliBaseInfo : CaliXWJPacket
    {
        public CaliXWJGetCaliBaseInfo()
        {
            // No body; the header comes back in CaliXWJGetCaliBaseInfoResp.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_CALIHEAD;
        }
    }

    /// <summary>
    /// 读取校准头信息应答
    /// </summary>
    public partial class CaliXWJGetCaliBaseInfoResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Same four fields as the set request, read back after _result, with kbChangeTime added at
        /// the end.
        /// </summary>
        public byte[] CaliDateTime = new byte[6];
        public UInt32 CaliSoftVer;
        public UInt32 CaliToolSoftVer;
        public byte[] CaliPersion = new byte[8];
        public UInt32 kbChangeTime;   //KB修改次数

        public CaliXWJGetCaliBaseInfoResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_CALIHEAD_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // _result, then the header in the same order the set request uses, then kbChangeTime
            // last.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, CaliDateTime, false);
            Network.Packet.EncodeValue(data, CaliSoftVer, false);
            Network.Packet.EncodeValue(data, CaliToolSoftVer, false);
            Network.Packet.EncodeValue(data, CaliPersion, false);
            Network.Packet.EncodeValue(data, kbChangeTime, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // The return value is the offset just past kbChangeTime.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliDateTime, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliSoftVer, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliToolSoftVer, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CaliPersion, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref kbChangeTime, false);
            return iRet;
        }
    }

    /// <summary>
    /// 校准工步(恒压/恒流/放电...)应答
    /// </summary>
    public partial class CaliXWJSetStepCVResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetStepCVResp()
        {
            // Reply to a calibration step command; it carries only _result.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_CALI_STEP_RESP;
        }
    }

    /// <summary>
    /// 读取下位机采样值
    /// </summary>
    public partial class CaliXWJGetSampleInfo : CaliXWJPacket
    {
        /// <summary>
        /// Sample type selector; the reply echoes it ahead of the values.
        /// </summary>
        public byte SampleType;

        public CaliXWJGetSampleInfo()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_SAMPLEINFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Head, SampleType, CRC.
            Network.Packet.EncodeValue(data, SampleType);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SampleType);
            return iRet;
        }
    }

    /// <summary>
    /// 读取下位机采样值应答(电压 V、电流 A)
    /// </summary>
    public partial class CaliXWJGetSampleInfoResp : CaliXWJCommonSetValueResp
    {
        public byte SampleType;
        /// <summary>
        /// These are single-precision floats, unlike the scaled integers of the limit replies; both
        /// are written low byte first after SampleType.
        /// </summary>
        public Single VolValue;   //V
        public Single CurValue;   //A

        public CaliXWJGetSampleInfoResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_SAMPLEINFO_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Order is _result, SampleType, VolValue, CurValue.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, SampleType);
            Network.Packet.EncodeValue(data, VolValue, false);
            Network.Packet.EncodeValue(data, CurValue, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // Mirrors Encode; voltage is read before current.
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SampleType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VolValue, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CurValue, false);
            return iRet;
        }
    }

    /// <summary>
    /// 零点校准应答
    /// </summary>
    public partial class CaliXWJGetStartZeroPointResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJGetStartZeroPointResp()
        {
            // Carries only _result.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_ZERO_FORBID_ARO_RESP;
        }
    }

    /// <summary>
    /// 读取电压电流
    /// </summary>
    public partial class CaliXWJGetVoltCurr : CaliXWJPacket
    {
        /// <summary>
        /// Same body as CaliXWJGetSampleInfo, but sent under the CALI_XWJ_GET_VOLTCURR id.
        /// </summary>
        public byte SampleType;

        public CaliXWJGetVoltCurr()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_VOLTCURR;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Head, SampleType, CRC.
            Network.Packet.EncodeValue(data, SampleType);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SampleType);
            return iRet;
        }
    }

    /// <summary>
    /// 读取电压电流应答
    /// </summary>
    public partial class CaliXWJGetVoltCurrResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Same layout as CaliXWJGetSampleInfoResp, with the current field named CurrValue.
        /// </summary>
        public byte SampleType;
        public Single VolValue;   //V
        public Single CurrValue;   //A

        public CaliXWJGetVoltCurrResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_VOLTCURR_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Order is _result, SampleType, VolValue, CurrValue.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, SampleType);
            Network.Packet.EncodeValue(data, VolValue, false);
            Network.Packet.EncodeValue(data, CurrValue, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // Reads the two floats back after the echoed sample type.
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SampleType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VolValue, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CurrValue, false);
            return iRet;
        }
    }

    /// <summary>
    /// 关闭通道输出
    /// </summary>
    public partial class CaliXWJSetChannelShut : CaliXWJPacket
    {
        public CaliXWJSetChannelShut()
        {
            // No body; the reply carries only _result.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_CHANNEL_SHUT;
        }
    }

    /// <summary>
    /// 关闭通道输出应答
    /// </summary>
    public partial class CaliXWJSetChannelShutResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetChannelShutResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_CHANNEL_SHUT_RESP;
        }
    }

    /// <summary>
    /// 读取辅助通道值
    /// </summary>
    public partial class CaliXWJGetAucChannelValue : CaliXWJPacket
    {
        public CaliXWJGetAucChannelValue()
        {
            // No body; the values come back in CaliXWJGetAucChannelValueResp.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_AUCCHANNELVALUE;
        }
    }

    /// <summary>
    /// 读取辅助通道值应答
    /// </summary>
    public partial class CaliXWJGetAucChannelValueResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Voltage and temperature are signed 32-bit integers rather than floats; no scaling is
        /// applied here.
        /// </summary>
        public Int32 VolValue;
        public Int32 TempValue;

        public CaliXWJGetAucChannelValueResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_AUCCHANNELVALUE_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Order is _result, VolValue, TempValue.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, VolValue, false);
            Network.Packet.EncodeValue(data, TempValue, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // Mirrors Encode; the return value is the offset just past TempValue.
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VolValue, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref TempValue, false);
            return iRet;
        }
    }

    /// <summary>
    /// 读取温度量程信息
    /// </summary>
    public partial class CaliXWJGetTemperatureValue : CaliXWJPacket
    {
        public CaliXWJGetTemperatureValue()
        {
            // No body; the reply brings back the temperature range.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_TEMPERATUREVALUE;
        }
    }

    /// <summary>
    /// 读取温度量程信息应答
    /// </summary>
    public partial class CaliXWJGetTemperatureValueResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Limits and precision come before the one-byte TemperatureType, the reverse of the
        /// voltage reply, where the range byte leads.
        /// </summary>
        public Int32 MaxTemperatureLimit;
        public Int32 MinTemperatureLimit;
        public UInt32 TemperaturePrecision;
        public byte TemperatureType;

        public CaliXWJGetTemperatureValueResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_TEMPERATUREVALUE_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Order is _result, max, min, precision, then the type byte.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, MaxTemperatureLimit, false);
            Network.Packet.EncodeValue(data, MinTemperatureLimit, false);
            Network.Packet.EncodeValue(data, TemperaturePrecision, false);
            Network.Packet.EncodeValue(data, TemperatureType);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // TemperatureType is read last, matching Encode.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref MaxTemperatureLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref MinTemperatureLimit, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref TemperaturePrecision, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref TemperatureType);
            return iRet;
        }
    }

    /// <summary>
    /// 写入热敏电阻表应答
    /// </summary>
    public partial class CaliXWJSetTresistorTableResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetTresistorTableResp()
        {
            // Carries only _result.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_TRESISTORTABLEVALUE_RESP;
        }
    }

    /// <summary>
    /// 进入校准
    /// </summary>
    public partial class CaliXWJBeginCali : CaliXWJPacket
    {
        public CaliXWJBeginCali()
        {
            // No body; answered by CaliXWJBeginCaliResp.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_BEGIN_CALI;
        }
    }

    /// <summary>
    /// 退出校准
    /// </summary>
    public partial class CaliXWJEndCali : CaliXWJPacket
    {
        public CaliXWJEndCali()
        {
            // No body, but a separate id from begin-calibration; the reply class is shared.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_END_CALI;
        }
    }

    /// <summary>
    /// 进入/退出校准应答
    /// </summary>
    public partial class CaliXWJBeginCaliResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJBeginCaliResp()
        {
            // Begin and end calibration share this reply id, so the reply, which holds only
            // _result, does not say which request it answers.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_REPORT_STARTENDCALI_RESP;
        }
    }

    /// <summary>
    /// 查询特殊功能
    /// </summary>
    public partial class CaliXWJPeculiarFunction : CaliXWJPacket
    {
        public CaliXWJPeculiarFunction()
        {
            // No body; the board lists its features in CaliXWJPeculiarFunctionResp.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_PECULIAR_FUNCTION;
        }
    }

    /// <summary>
    /// 查询特殊功能应答
    /// </summary>
    public partial class CaliXWJPeculiarFunctionResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// EEStatus is followed by fourteen booleans in a fixed order; inserting or reordering a
        /// flag moves every later one on the wire.
        /// </summary>
        public byte EEStatus;
        public bool HighPrecision;
        public bool HighPrecision_24;
        public bool HighPrecision_24_CompatibilityPrecision;
        public bool MutiChlTool;
        public bool DCCopyCC;
        public bool DVCopyCV;
        public bool SupportReverseCalibration;
        public bool ReverseCalibrationStatus;
        public bool SupportEECheck;
        public bool SupportNegVoltCali;
        public bool SupportZeroPointCali;
        public bool SupportNewZeroPointCali;
        public bool SpecVoltSource;
        public bool ReducedXwjDateContent;

        public CaliXWJPeculiarFunctionResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_PECULIAR_FUNCTION_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // _result, EEStatus, then each flag in declaration order.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, EEStatus);
            Network.Packet.EncodeValue(data, HighPrecision);
            Network.Packet.EncodeValue(data, HighPrecision_24);
            Network.Packet.EncodeValue(data, HighPrecision_24_CompatibilityPrecision);
            Network.Packet.EncodeValue(data, MutiChlTool);
            Network.Packet.EncodeValue(data, DCCopyCC);
            Network.Packet.EncodeValue(data, DVCopyCV);
            Network.Packet.EncodeValue(data, SupportReverseCalibration);
            Network.Packet.EncodeValue(data, ReverseCalibrationStatus);
            Network.Packet.EncodeValue(data, SupportEECheck);
            Network.Packet.EncodeValue(data, SupportNegVoltCali);
            Network.Packet.EncodeValue(data, SupportZeroPointCali);
            Network.Packet.EncodeValue(data, SupportNewZeroPointCali);
            Network.Packet.EncodeValue(data, SpecVoltSource);
            Network.Packet.EncodeValue(data, ReducedXwjDateContent);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // The flags are read in exactly the order Encode wrote them; the count returned by
            // each read moves iRet to the next flag.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref EEStatus);
            iRet += Network.Packet.DecodeValue(data, iRet, ref HighPrecision);
            iRet += Network.Packet.DecodeValue(data, iRet, ref HighPrecision_24);
            iRet += Network.Packet.DecodeValue(data, iRet, ref HighPrecision_24_CompatibilityPrecision);
            iRet += Network.Packet.DecodeValue(data, iRet, ref MutiChlTool);
            iRet += Network.Packet.DecodeValue(data, iRet, ref DCCopyCC);
            iRet += Network.Packet.DecodeValue(data, iRet, ref DVCopyCV);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SupportReverseCalibration);
            iRet += Network.Packet.DecodeValue(data, iRet, ref ReverseCalibrationStatus);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SupportEECheck);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SupportNegVoltCali);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SupportZeroPointCali);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SupportNewZeroPointCali);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SpecVoltSource);
            iRet += Network.Packet.DecodeValue(data, iRet, ref ReducedXwjDateContent);
            return iRet;
        }
    }

    /// <summary>
    /// 设置工装工作模式
    /// </summary>
    public partial class CaliXWJSetToolMode : CaliXWJPacket
    {
        /// <summary>
        /// Chl is a signed 16-bit channel and Voltage a signed 32-bit value, both low byte first;
        /// PwrSrcType closes the body.
        /// </summary>
        public byte VolRef;
        public byte CalMode;
        public byte range;
        public Int16 Chl;
        public Int32 Voltage;
        public byte PwrSrcType;

        public CaliXWJSetToolMode()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_TOOL_TYPE;
        }

        public override void Encode(List<byte> data)
        {
            // Order is VolRef, CalMode, range, Chl, Voltage, PwrSrcType.
            EncodeHead(data);
            Network.Packet.EncodeValue(data, VolRef);
            Network.Packet.EncodeValue(data, CalMode);
            Network.Packet.EncodeValue(data, range);
            Network.Packet.EncodeValue(data, Chl, false);
            Network.Packet.EncodeValue(data, Voltage, false);
            Network.Packet.EncodeValue(data, PwrSrcType);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Mirrors Encode, including the low-byte-first flag on Chl and Voltage.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref VolRef);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CalMode);
            iRet += Network.Packet.DecodeValue(data, iRet, ref range);
            iRet += Network.Packet.DecodeValue(data, iRet, ref Chl, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref Voltage, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref PwrSrcType);
            return iRet;
        }
    }

    /// <summary>
    /// 设置工装工作模式应答
    /// </summary>
    public partial class CaliXWJSetToolModeResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetToolModeResp()
        {
            // Carries only _result.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_TOOL_TYPE_RESP;
        }
    }

    /// <summary>
    /// 设置工装输出电压
    /// </summary>
    public partial class CaliXWJSetToolOutPutVoltage : CaliXWJPacket
    {
        /// <summary>
        /// Voltage is unsigned here, while CaliXWJSetToolMode sends a signed 32-bit voltage.
        /// </summary>
        public UInt32 Voltage;
        public byte PwrSrcType;

        public CaliXWJSetToolOutPutVoltage()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_TOOL_OUTPUT_VOLTAGE;
        }

        public override void Encode(List<byte> data)
        {
            // Voltage, then the power source type byte, then CRC.
            EncodeHead(data);
            Network.Packet.EncodeValue(data, Voltage, false);
            Network.Packet.EncodeValue(data, PwrSrcType);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Reads Voltage and PwrSrcType back in Encode's order.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref Voltage, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref PwrSrcType);
            return iRet;
        }
    }

    /// <summary>
    /// 设置工装输出电压应答
    /// </summary>
    public partial class CaliXWJSetToolOutPutVoltageResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetToolOutPutVoltageResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_TOOL_OUTPUT_VOLTAGE_RESP;
        }
    }

    /// <summary>
    /// 读取表校准箱表值
    /// </summary>
    public partial class CaliXWJGetMeterValue : CaliXWJPacket
    {
        public CaliXWJGetMeterValue()
        {
            // No body; the meter reading comes back in CaliXWJGetMeterValueResp.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_METER_VALUE;
        }
    }

    /// <summary>
    /// 读取表校准箱表值应答
    /// </summary>
    public partial class CaliXWJGetMeterValueResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Signed 32-bit reading, low byte first; no scaling is applied here.
        /// </summary>
        public Int32 RealValue;

        public CaliXWJGetMeterValueResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_METER_VALUE_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // _result, then RealValue.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, RealValue, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref RealValue, false);
            return iRet;
        }
    }

    /// <summary>
    /// 读取通道阻抗
    /// </summary>
    public partial class CaliXWJGetResisValue : CaliXWJPacket
    {
        /// <summary>
        /// Range selector; the reply echoes it before the value.
        /// </summary>
        public byte rangeIndexNum;

        public CaliXWJGetResisValue()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_FRSISTANCE_VALUE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Head, rangeIndexNum, CRC.
            Network.Packet.EncodeValue(data, rangeIndexNum);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndexNum);
            return iRet;
        }
    }

    /// <summary>
    /// 读取通道阻抗应答(单精度浮点的4个字节)
    /// </summary>
    public partial class CaliXWJGetResisValueResp : CaliXWJCommonSetValueResp
    {
        public byte rangeIndexNum;
        /// <summary>
        /// Holds the raw bits of a single-precision float; turn it into a number by reinterpreting
        /// the bits, for example with BitConverter, since a numeric cast would give the integer
        /// value of the bits instead.
        /// </summary>
        public UInt32 ResisValue;

        public CaliXWJGetResisValueResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_FRSISTANCE_VALUE_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // _result, the echoed range, then the 4 raw value bytes as a 32-bit value.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, rangeIndexNum);
            Network.Packet.EncodeValue(data, ResisValue, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndexNum);
            iRet += Network.Packet.DecodeValue(data, iRet, ref ResisValue, false);
            return iRet;
        }
    }

    /// <summary>
    /// 设置通道阻抗
    /// </summary>
    public partial class CaliXWJSetResisValue : CaliXWJPacket
    {
        public byte rangeIndexNum;
        /// <summary>
        /// The new value as 4 raw bytes, passed false like the other arrays, so the caller supplies
        /// them already in the order the board expects.
        /// </summary>
        public byte[] NewValue = new byte[4];

        public CaliXWJSetResisValue()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_FRSISTANCE_VALUE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // rangeIndexNum, then the 4 value bytes, then CRC.
            Network.Packet.EncodeValue(data, rangeIndexNum);
            Network.Packet.EncodeValue(data, NewValue, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // Reads the range byte and the 4 value bytes back in Encode's order.
            iRet += Network.Packet.DecodeValue(data, iRet, ref rangeIndexNum);
            iRet += Network.Packet.DecodeValue(data, iRet, ref NewValue, false);
            return iRet;
        }
    }

    /// <summary>
    /// 设置通道阻抗应答
    /// </summary>
    public partial class CaliXWJSetResisValueResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetResisValueResp()
        {
            // Carries only _result.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_FRSISTANCE_VALUE_RESP;
        }
    }

    /// <summary>
    /// 压力/温度补偿值应答
    /// </summary>
    public partial class CaliXWJPresureOrTempSetResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Eight signed 16-bit offsets, each low byte first, following _result in numeric order.
        /// </summary>
        public Int16 tempOffset1;
        public Int16 tempOffset2;
        public Int16 tempOffset3;
        public Int16 tempOffset4;
        public Int16 tempOffset5;
        public Int16 tempOffset6;
        public Int16 tempOffset7;
        public Int16 tempOffset8;

        public CaliXWJPresureOrTempSetResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_TEMPORRESIS_VALUE_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Order is _result, then tempOffset1 to tempOffset8.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, tempOffset1, false);
            Network.Packet.EncodeValue(data, tempOffset2, false);
            Network.Packet.EncodeValue(data, tempOffset3, false);
            Network.Packet.EncodeValue(data, tempOffset4, false);
            Network.Packet.EncodeValue(data, tempOffset5, false);
            Network.Packet.EncodeValue(data, tempOffset6, false);
            Network.Packet.EncodeValue(data, tempOffset7, false);
            Network.Packet.EncodeValue(data, tempOffset8, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Reads the offsets in numeric order; the return value is the offset just past
            // tempOffset8.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref tempOffset1, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref tempOffset2, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref tempOffset3, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref tempOffset4, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref tempOffset5, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref tempOffset6, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref tempOffset7, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref tempOffset8, false);
            return iRet;
        }
    }

    /// <summary>
    /// 读取工装实时状态
    /// </summary>
    public partial class CaliXWJGetToolRTInfo : CaliXWJPacket
    {
        public CaliXWJGetToolRTInfo()
        {
            // No body; the reply gives the power and lamp states.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_TOOL_RTINFO;
        }
    }

    /// <summary>
    /// 读取工装实时状态应答
    /// </summary>
    public partial class CaliXWJGetToolRTInfoResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Three status bytes after _result: power, green, red.
        /// </summary>
        public byte pwrStatus;
        public byte GreenStatus;
        public byte RedStatus;

        public CaliXWJGetToolRTInfoResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_GET_TOOL_RTINFO_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // _result, pwrStatus, GreenStatus, RedStatus.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, pwrStatus);
            Network.Packet.EncodeValue(data, GreenStatus);
            Network.Packet.EncodeValue(data, RedStatus);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // Reads the three status bytes in Encode's order.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref pwrStatus);
            iRet += Network.Packet.DecodeValue(data, iRet, ref GreenStatus);
            iRet += Network.Packet.DecodeValue(data, iRet, ref RedStatus);
            return iRet;
        }
    }

    /// <summary>
    /// 一键复位
    /// </summary>
    public partial class CaliXWJSetResetValue : CaliXWJPacket
    {
        public CaliXWJSetResetValue()
        {
            // No body; the reply carries only _result.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_VALUE_RESET;
        }
    }

    /// <summary>
    /// 一键复位应答
    /// </summary>
    public partial class CaliXWJSetResetValueResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJSetResetValueResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_VALUE_RESET_RESP;
        }
    }

    /// <summary>
    /// 查询设备状态(校准箱自检)
    /// </summary>
    public partial class CaliXWJCheckDevStatus : CaliXWJPacket
    {
        public CaliXWJCheckDevStatus()
        {
            // No body; the fault bits come back in CaliXWJCheckDevStatusResp.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_STATUS_READ;
        }
    }

    /// <summary>
    /// 查询设备状态应答, DevStatusErrCode 每位一个故障
    /// </summary>
    public partial class CaliXWJCheckDevStatusResp : CaliXWJCommonSetValueResp
    {
        /// <summary>
        /// Each set bit is one fault, so 0 means no fault reported; test a bit with a mask such as
        /// (DevStatusErrCode &amp; (1u &lt;&lt; n)) != 0.
        /// </summary>
        public UInt32 DevStatusErrCode;

        public CaliXWJCheckDevStatusResp()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_STATUS_READ_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // _result, then the 32-bit fault word, low byte first.
            Network.Packet.EncodeValue(data, _result);
            Network.Packet.EncodeValue(data, DevStatusErrCode, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // Reads _result and the fault word, matching Encode.
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);
            iRet += Network.Packet.DecodeValue(data, iRet, ref DevStatusErrCode, false);
            return iRet;
        }
    }

    /// <summary>
    /// 不支持的命令类型应答
    /// </summary>
    public partial class CaliXWJUnSupResp : CaliXWJCommonSetValueResp
    {
        public CaliXWJUnSupResp()
        {
            // Sent under the CALI_XWJ_UNSUP_TYPE id with only _result when a command type is not
            // supported.
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_UNSUP_TYPE;
        }
    }
}
