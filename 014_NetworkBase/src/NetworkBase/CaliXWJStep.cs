/*
 * Defines the calibration packets sent to the lower-level unit: a set-point step with one subclass
 * per step mode, a zero-point calibration packet and a thermistor table upload, plus a date
 * property on the connect reply. Each packet writes its fields between EncodeHead and EncodeCRC.
 * Its Decode reads the same fields in the same order after DecodeHead, adds each field's consumed
 * byte count to a running offset, and returns that offset. The mode subclasses add no fields;
 * their constructors only fix the command code in _xwjCmdID. Encode and Decode must list fields in
 * the same order with the same flags, or the two sides fall out of step.
 */
using System;
using System.Collections.Generic;

namespace NetworkBase
{
    /// <summary>
    /// 校准工步: 通道按给定量程输出设定值(电压/电流为显示单位的整数); 各工步只差命令码
    /// </summary>
    public class CaliXWJSetStep : CaliXWJPacket
    {
        public byte CurRangeType;       //量程档位
        public UInt32 SetValue;         //设定值
        public byte SelectRangeByUser;  //1: 按 CurRangeType 选量程
        public UInt16 OutRangePer;      //超量程百分比

        public override void Encode(List<byte> data)
        {
            // The field order here is the wire order: range type, set value, select flag, then
            // over-range percent. Decode reads the fields back in exactly this order.
            EncodeHead(data);
            Network.Packet.EncodeValue(data, CurRangeType);
            // The extra false argument is passed the same way in Decode for every multi-byte
            // field, so both sides use the same byte layout.
            Network.Packet.EncodeValue(data, SetValue, false);
            Network.Packet.EncodeValue(data, SelectRangeByUser);
            Network.Packet.EncodeValue(data, OutRangePer, false);
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // iRet starts just past the header and grows by each field's consumed size. The final
            // value is the offset where the data read ends.
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref CurRangeType);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SetValue, false);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SelectRangeByUser);
            iRet += Network.Packet.DecodeValue(data, iRet, ref OutRangePer, false);
            return iRet;
        }
    }

    /// <summary>恒压充电工步</summary>
    public class CaliXWJSetStepCV : CaliXWJSetStep
    {
        /// <summary>
        /// Only the command code differs among the step subclasses; fields and encoding come
        /// unchanged from CaliXWJSetStep.
        /// </summary>
        public CaliXWJSetStepCV() { _xwjCmdID = (byte)NetCmd.CALI_XWJ_STEP_CV; }
    }

    /// <summary>恒压放电工步</summary>
    public class CaliXWJSetStepDV : CaliXWJSetStep
    {
        public CaliXWJSetStepDV() { _xwjCmdID = (byte)NetCmd.CALI_XWJ_STEP_DV; }
    }

    /// <summary>恒流充电工步</summary>
    public class CaliXWJSetStepCC : CaliXWJSetStep
    {
        public CaliXWJSetStepCC() { _xwjCmdID = (byte)NetCmd.CALI_XWJ_STEP_CC; }
    }

    /// <summary>恒流放电工步</summary>
    public class CaliXWJSetStepDC : CaliXWJSetStep
    {
        public CaliXWJSetStepDC() { _xwjCmdID = (byte)NetCmd.CALI_XWJ_STEP_DC; }
    }

    /// <summary>无源恒压(负压)充电工步</summary>
    public class CaliXWJSetStepNCV : CaliXWJSetStep
    {
        public CaliXWJSetStepNCV() { _xwjCmdID = (byte)NetCmd.CALI_XWJ_STEP_NCV; }
    }

    /// <summary>无源恒压(负压)放电工步</summary>
    public class CaliXWJSetStepNDV : CaliXWJSetStep
    {
        public CaliXWJSetStepNDV() { _xwjCmdID = (byte)NetCmd.CALI_XWJ_STEP_NDV; }
    }

    /// <summary>
    /// 零点校准: 旧格式只带 ZeroCaliType; 新格式(IsNewZeroPointCali)带 NewZeroCaliType 和通道1-8的量程零点类型(每量程2位)
    /// </summary>
    public class CaliXWJStartZeroPoint : CaliXWJPacket
    {
        public byte ZeroCaliType;
        /// <summary>
        /// This flag is not sent on the wire. Encode uses it to choose the layout, and Decode sets
        /// it from the frame length.
        /// </summary>
        public bool IsNewZeroPointCali;
        public byte NewZeroCaliType;    //0原有 1保留一档 2新增零点
        /// <summary>
        /// The eight range-type words are written in order 1 to 8, after NewZeroCaliType, and only
        /// in the new layout.
        /// </summary>
        public short CaliRangeType_1;
        public short CaliRangeType_2;
        public short CaliRangeType_3;
        public short CaliRangeType_4;
        public short CaliRangeType_5;
        public short CaliRangeType_6;
        public short CaliRangeType_7;
        public short CaliRangeType_8;

        public CaliXWJStartZeroPoint()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_START_ZERO_POINT;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The old layout has a single data byte. The new layout has one type byte followed by
            // eight 16-bit words, so the two layouts can be told apart by size alone.
            if (!IsNewZeroPointCali)
            {
                Network.Packet.EncodeValue(data, ZeroCaliType);
            }
            else
            {
                Network.Packet.EncodeValue(data, NewZeroCaliType);
                Network.Packet.EncodeValue(data, CaliRangeType_1, false);
                Network.Packet.EncodeValue(data, CaliRangeType_2, false);
                Network.Packet.EncodeValue(data, CaliRangeType_3, false);
                Network.Packet.EncodeValue(data, CaliRangeType_4, false);
                Network.Packet.EncodeValue(data, CaliRangeType_5, false);
                Network.Packet.EncodeValue(data, CaliRangeType_6, false);
                Network.Packet.EncodeValue(data, CaliRangeType_7, false);
                Network.Packet.EncodeValue(data, CaliRangeType_8, false);
            }
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            // The layout test below runs after DecodeHead and compares _msgLen with HeadLen + 3.
            // Any longer frame is parsed as the new layout, whose data is 1 + 8×2 = 17 bytes.
            int iRet = DecodeHead(data);
            // 帧长区分新旧格式: 旧格式只有1字节数据
            IsNewZeroPointCali = _msgLen > HeadLen + 1 + 2;
            if (!IsNewZeroPointCali)
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref ZeroCaliType);
            }
            else
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref NewZeroCaliType);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CaliRangeType_1, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CaliRangeType_2, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CaliRangeType_3, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CaliRangeType_4, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CaliRangeType_5, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CaliRangeType_6, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CaliRangeType_7, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref CaliRangeType_8, false);
            }
            return iRet;
        }
    }

    /// <summary>
    /// 热敏电阻查对表: 包号0为表头(传感器类型、温度上下限、应答方式), 其后每包7个数据
    /// </summary>
    public class CaliXWJSetTresistorTable : CaliXWJPacket
    {
        /// <summary>
        /// A value of 0 selects the header packet; any other value marks a data packet of seven
        /// entries.
        /// </summary>
        public byte PackageNo;
        public byte SensorType;
        public short MaxTemprature;
        public short MinTemprature;
        public byte TempratuACKace;
        public int Data0;
        public int Data1;
        public int Data2;
        public int Data3;
        public int Data4;
        public int Data5;
        public int Data6;

        public CaliXWJSetTresistorTable()
        {
            _xwjCmdID = (byte)NetCmd.CALI_XWJ_SET_TRESISTORTABLEVALUE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Network.Packet.EncodeValue(data, PackageNo);
            Network.Packet.EncodeValue(data, SensorType);
            // PackageNo and SensorType come first in both kinds of packet. Package 0 then carries
            // the table header, and every later package carries Data0 to Data6.
            if (PackageNo == 0)
            {
                Network.Packet.EncodeValue(data, MaxTemprature, false);
                Network.Packet.EncodeValue(data, MinTemprature, false);
                Network.Packet.EncodeValue(data, TempratuACKace);
            }
            else
            {
                // The array fixes the wire order Data0 to Data6; Decode reads the same seven
                // fields one by one in that order.
                foreach (int v in new int[] { Data0, Data1, Data2, Data3, Data4, Data5, Data6 })
                {
                    Network.Packet.EncodeValue(data, v, false);
                }
            }
            EncodeCRC(data);
        }

        public override int Decode(byte[] data)
        {
            int iRet = DecodeHead(data);
            iRet += Network.Packet.DecodeValue(data, iRet, ref PackageNo);
            iRet += Network.Packet.DecodeValue(data, iRet, ref SensorType);
            // Decode branches on the PackageNo it has just read, so the packet number must precede
            // the variable part on the wire.
            if (PackageNo == 0)
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref MaxTemprature, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref MinTemprature, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref TempratuACKace);
            }
            else
            {
                iRet += Network.Packet.DecodeValue(data, iRet, ref Data0, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref Data1, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref Data2, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref Data3, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref Data4, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref Data5, false);
                iRet += Network.Packet.DecodeValue(data, iRet, ref Data6, false);
            }
            return iRet;
        }
    }
}

namespace NetworkBase
{
    public partial class CaliXWJConnectResp
    {
        /// <summary>上次校准时间(CaliTimeBytes: 年-2000,月,日,时,分,秒)；不是有效日期时为 DateTime.MinValue</summary>
        public DateTime CaliDateTime
        {
            get
            {
                // Only out-of-range components are caught. For example, a stored month of 0, or
                // day 31 in a 30-day month, makes the constructor throw
                // ArgumentOutOfRangeException, and the getter returns DateTime.MinValue instead.
                try
                {
                    // The first byte is the year offset from 2000, so a stored 5 gives year 2005;
                    // the other five bytes are used as they are.
                    return new DateTime(2000 + CaliTimeBytes[0], CaliTimeBytes[1], CaliTimeBytes[2], CaliTimeBytes[3], CaliTimeBytes[4], CaliTimeBytes[5]);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                // The setter writes six bytes in the order the getter reads them. The year is
                // stored as Year - 2000 cast to byte, so year 2000+N becomes N.
                CaliTimeBytes = new byte[] { (byte)(value.Year - 2000), (byte)value.Month, (byte)value.Day, (byte)value.Hour, (byte)value.Minute, (byte)value.Second };
            }
        }
    }
}
