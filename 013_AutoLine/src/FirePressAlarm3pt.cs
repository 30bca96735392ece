/*
 * Encode sends a fixed query frame, and Decode parses the 13-byte reply into two pressures and
 * three status bits.
 */
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 防火消防灭火查询　返回
    /// </summary>
    public class FirePressAlarm3pt
    {
        private byte[] PressMsg = new byte[] { 0x88, 0x10, 0x00, 0x00, 0x01, 0xAA, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x55 };
        /// <summary>
        /// Decode appends two values per successful call, each raw reading divided by 1000.0 (raw
        /// 2500 becomes 2.5), and nothing here clears the list.
        /// </summary>
        public List<double> ListFirePress = new List<double>();
        public int linderPress { get; set; }
        public int AuxlinderPress { get; set; }
        public byte PlugStatus { get; set; }
        public byte AuxPlugStatus { get; set; }
        public byte PipPressStatus { get; set; }
        public void Encode(List<byte> data)
        {
            Common.EncodeDecodeBase.EncodeValue(data, PressMsg, 0);
        }

        public int Decode(byte[] data)
        {
            // Returns -1 on a wrong length and -2 on a bad first or last byte, before anything is
            // stored.
            if (data.Length != 13)
                return -1;
            if (data[0] != 0x88 || data[12] != 0x55)
                return -2;
            int offset = 5;
            linderPress = Common.EncodeDecodeBase.DecodeUInt16(data, ref offset, false);
            AuxlinderPress = Common.EncodeDecodeBase.DecodeUInt16(data, ref offset, false);
            byte Plugbyte = Common.EncodeDecodeBase.DecodeByte(data, ref offset);
            // Bits 0, 1 and 2 of the status byte each become 0 or 1, so 0x05 gives PlugStatus 1,
            // AuxPlugStatus 0 and PipPressStatus 1.
            PlugStatus = (byte)(Plugbyte & 0x01);
            AuxPlugStatus = (byte)((Plugbyte >> 1) & 0x01);
            PipPressStatus = (byte)((Plugbyte >> 2) & 0x01);
            ListFirePress.Add(linderPress / 1000.0);
            ListFirePress.Add(AuxlinderPress / 1000.0);
            return 0;
        }
    }

}
