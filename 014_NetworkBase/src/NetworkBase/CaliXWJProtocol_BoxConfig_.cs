/*
 * Reads or writes a box's configuration. The request encodes and decodes a readOrSet flag, the box
 * Type and a body that depends on the box. The reply reuses those fields and appends a result
 * byte. The caller picks the meter or non-meter layout through isMeterDev, which is never on the
 * wire. Within the non-meter layout, Type selects 16-bit tool-box counts or 8-bit control-box
 * counts. The reply's Decode instead sets the meter layout from Type, and its IsSuccess accepts
 * the second-set code only for set operations.
 */
using System;
using System.Collections.Generic;
using Common.Cail;

namespace NetworkBase
{
	/// <summary>
	/// 小模型配置信息
	/// </summary>
    public class CaliXWJSetDevConfig : CaliXWJPacket
    {
        /// <summary>
        /// The readOrSet values. The reply's IsSuccess compares against DefSet.
        /// </summary>
        public const byte DefRead = 0; //只读
        public const byte DefSet = 1;  //只设置

        /// <summary>
        /// Type values. Only DefTypeTool (3) changes the non-meter body, and only the reply's
        /// Decode treats DefTypeMeter (9) as selecting the meter layout.
        /// </summary>
        public const byte DefTypeMain = 0; //主机控制盒
        public const byte DefTypeMeter = 9; //万用表控制盒
        public const byte DefTypeTool = 3; //小工具盒

        public byte readOrSet;      //1设置 0:读取
        public byte Type; //0-主机控制盒 3:小工具盒 9:万用表控制盒

        /*mainbox*/
        public byte SampleRate; //0:1K 1: 10K 2 100k 3 1M 4 10M 5 100M 6 500M
        public byte CVDSupport; //0 不支持 1支持 2支持光耦 4支持隔离射频
        public byte LogicChlNum;//总逻辑通路数
        public byte LogicStart;  //支路起始ID
        public byte DesignChlNum;

        //功能盒独有
        public UInt16 ToolLogicChlNum;
        /// <summary>
        /// Used instead of LogicChlNum and DesignChlNum when Type is DefTypeTool, so tool-box
        /// counts are 16-bit where control-box counts are single bytes.
        /// </summary>
        public UInt16 ToolDesignChlNum;
        // 表示配置的是否是万用表控制盒
        public bool isMeterDev;
        //万用表盒配置信息
        public byte MultimeterVoltRange;
        public byte MultimeterVoltPrecision;
        public byte MultimeterCurrRange;
        public byte MultimeterCurrPrecision;
        /// <summary>
        /// The only 32-bit field in the meter body, written and read with the same false flag as
        /// the tool counts.
        /// </summary>
        public UInt32 ResistanceValue; //电阻
        public byte XWJSampleType;    //0：A5，1：A5-1
        public CaliXWJSetDevConfig()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_SET_DEV_CONFIG;
            _protocolVer = 0;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Example: isMeterDev false and Type 3 sends readOrSet, Type, SampleRate, CVDSupport,
            // a UInt16 logic count, LogicStart and a UInt16 design count. Type 0 sends the same
            // fields with byte counts.
            if (!isMeterDev)
            {
                Network.Packet.EncodeValue(data, readOrSet);
                Network.Packet.EncodeValue(data, Type);
                Network.Packet.EncodeValue(data, SampleRate);
                Network.Packet.EncodeValue(data, CVDSupport);

                if (Type == DefTypeTool)//功能小盒
                {
                    Network.Packet.EncodeValue(data, ToolLogicChlNum, false);
                    Network.Packet.EncodeValue(data, LogicStart);
                    Network.Packet.EncodeValue(data, ToolDesignChlNum, false);
                }
                else
                { // 控制盒
                    Network.Packet.EncodeValue(data, LogicChlNum);
                    Network.Packet.EncodeValue(data, LogicStart);
                    Network.Packet.EncodeValue(data, DesignChlNum);
                }
            }
            else
            {
                // The meter layout keeps readOrSet and Type first. Then come voltage range and
                // precision, current range and precision, resistance and sample type.
                Network.Packet.EncodeValue(data, readOrSet);
                Network.Packet.EncodeValue(data, Type);
                Network.Packet.EncodeValue(data, MultimeterVoltRange);
                Network.Packet.EncodeValue(data, MultimeterVoltPrecision);
                Network.Packet.EncodeValue(data, MultimeterCurrRange);
                Network.Packet.EncodeValue(data, MultimeterCurrPrecision);
                Network.Packet.EncodeValue(data, ResistanceValue, false);
                Network.Packet.EncodeValue(data, XWJSampleType);
            }

            EncodeVer(data);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            // Uses the caller's isMeterDev, so a meter body decodes correctly only if the flag was
            // set first. The Type read from the data does not switch the layout here.
            if (!isMeterDev)
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref readOrSet);
                iRet += Network.Packet.DecodeValue(data, iRet, ref Type);
                iRet += Network.Packet.DecodeValue(data, iRet, ref SampleRate);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CVDSupport);

                if (Type == DefTypeTool)//功能小盒
                {
                    iRet += Network.Packet.DecodeValue(data, iRet, ref ToolLogicChlNum, false);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref LogicStart);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref ToolDesignChlNum, false);
                }
                else
                { // 控制盒
                    iRet += Network.Packet.DecodeValue(data, iRet, ref LogicChlNum);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref LogicStart);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref DesignChlNum);
                }
            }
            else
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref readOrSet);
                iRet += Network.Packet.DecodeValue(data, iRet, ref Type);
                iRet += Network.Packet.DecodeValue(data, iRet, ref MultimeterVoltRange);
                iRet += Network.Packet.DecodeValue(data, iRet, ref MultimeterVoltPrecision);
                iRet += Network.Packet.DecodeValue(data, iRet, ref MultimeterCurrRange);
                iRet += Network.Packet.DecodeValue(data, iRet, ref MultimeterCurrPrecision);
                iRet += Network.Packet.DecodeValue(data, iRet, ref ResistanceValue, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref XWJSampleType);
            }

            iRet += DecodeVer(data, iRet);
            return iRet;
        }
    }

    /// <summary>
    /// 读写配置应答
    /// </summary>
    public class CaliXWJSetDevConfigResp : CaliXWJSetDevConfig
    {
        /// <summary>
        /// The reply's own result byte. Decode reads it after the body, and Encode does not write
        /// it.
        /// </summary>
        byte _result;
        public byte Result { get { return _result; } set { _result = value; } }
        public CaliXWJSetDevConfigResp()
        {
            _xwjCmdID = (byte)NetCmd.ADJ_CMD_RETSET_DEV_CONFIG;
        }

        /// <summary>
        /// Writes the same layout as the request's Encode, including the version trailer; Result is
        /// not written.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            if (!isMeterDev)
            {
                Network.Packet.EncodeValue(data, readOrSet);
                Network.Packet.EncodeValue(data, Type);
                Network.Packet.EncodeValue(data, SampleRate);
                Network.Packet.EncodeValue(data, CVDSupport);

                if (Type == DefTypeTool)//功能小盒
                {
                    Network.Packet.EncodeValue(data, ToolLogicChlNum, false);
                    Network.Packet.EncodeValue(data, LogicStart);
                    Network.Packet.EncodeValue(data, ToolDesignChlNum, false);
                }
                else
                { // 控制盒
                    Network.Packet.EncodeValue(data, LogicChlNum);
                    Network.Packet.EncodeValue(data, LogicStart);
                    Network.Packet.EncodeValue(data, DesignChlNum);
                }
            }
            else
            {
                Network.Packet.EncodeValue(data, readOrSet);
                Network.Packet.EncodeValue(data, Type);
                Network.Packet.EncodeValue(data, MultimeterVoltRange);
                Network.Packet.EncodeValue(data, MultimeterVoltPrecision);
                Network.Packet.EncodeValue(data, MultimeterCurrRange);
                Network.Packet.EncodeValue(data, MultimeterCurrPrecision);
                Network.Packet.EncodeValue(data, ResistanceValue, false);
                Network.Packet.EncodeValue(data, XWJSampleType);
            }

            EncodeVer(data);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref readOrSet);
            iRet += Network.Packet.DecodeValue(data, iRet, ref Type);
            // Example: Type 9 switches to the meter layout. The flag is only ever set here, never
            // cleared, so an instance that once decoded a meter reply keeps the meter layout for
            // later decodes, whatever their Type.
            if (Type== DefTypeMeter)
            {
                isMeterDev = true;
            }
            if (!isMeterDev)
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref SampleRate);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CVDSupport);

                if (Type == DefTypeTool)//功能小盒
                {
                    iRet += Network.Packet.DecodeValue(data, iRet, ref ToolLogicChlNum, false);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref LogicStart);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref ToolDesignChlNum, false);
                }
                else
                { // 控制盒
                    iRet += Network.Packet.DecodeValue(data, iRet, ref LogicChlNum);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref LogicStart);
                    iRet += Network.Packet.DecodeValue(data, iRet, ref DesignChlNum);
                }
            }
            else
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref MultimeterVoltRange);
                iRet += Network.Packet.DecodeValue(data, iRet, ref MultimeterVoltPrecision);
                iRet += Network.Packet.DecodeValue(data, iRet, ref MultimeterCurrRange);
                iRet += Network.Packet.DecodeValue(data, iRet, ref MultimeterCurrPrecision);
                iRet += Network.Packet.DecodeValue(data, iRet, ref ResistanceValue, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref XWJSampleType);
            }
            
            // The result byte follows the body directly. Unlike the request's Decode, no DecodeVer
            // is read before it.
            iRet += Network.Packet.DecodeValue(data, iRet, ref _result);

            return iRet;
        }
        
        /// <summary>
        /// Example: Result EN_SECONDSETOK with readOrSet DefSet (1) returns true, while the same
        /// code on a read (0) returns false. EN_EXECOK is accepted for both.
        /// </summary>
        public bool IsSuccess()
        {
            if (Result == (byte)Cmd_ResultCode.EN_EXECOK
                || (Result == (byte)Cmd_ResultCode.EN_SECONDSETOK && readOrSet == DefSet))
            {
                return true;
            }
            return false;
        }
    }
}
