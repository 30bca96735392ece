/*
 * Builds and parses frames for a fire-alarm device link. Encode writes the header 0xAE, the
 * command code, a two-byte length, the fields for that command, the eight bytes of dt.ToBinary(),
 * a CRC16 over the length-counted part, and the tail 0xBE. Decode checks the same layout in a
 * received frame. It then fills the pressure list, the valve status list or the write
 * acknowledgement, depending on the command code it reads. Decode overwrites cmdCode, and for 0x03
 * also nAddressCount, so a later Encode uses the values from the last decoded frame.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AutoLine.FireAarm1230
{
    public class FireAirPressure:Network.Packet
    {
        /// <summary>
        /// Selects the frame layout in Encode and CalcMsgLength; Decode replaces it with the
        /// command byte of the received frame.
        /// </summary>
        public byte cmdCode = 0x05;
        /// <summary>
        /// Only its ToBinary value goes into the frame; if the caller never sets it, MinValue is
        /// encoded.
        /// </summary>
        public DateTime dt = DateTime.MinValue;
        /// <summary>
        /// 起始地址：6000，15个地址对应气罐压力值
        /// </summary>
        public List<int> ListCylinderPressure = new List<int>();
        /// <summary>
        /// 起始地址：4000,读取个数：200,读取消防阀当前状态（手动位、自动位），bit0=1为手动，bit6=1为自动。
        /// </summary>
        public Int32 nAddressCount = 200;
        /// <summary>
        /// 起始地址：201, 个数：1 , 写寄存器地址。写入1 为连接，写入0 断开。
        /// </summary>
        public int nRegisterAddress = 201;
        /// <summary>
        /// 起始地址：2000,远程操作地址, bit0=1 为开阀，bit1=1 为关阀，bit2=1 为复位
        /// </summary>
        public List<byte[]> ListFireValveStatus = new List<byte[]>();
        /// <summary>
        /// Sent only for command 0x03, and only as its first two BitConverter bytes.
        /// </summary>
        public Int32 nStartingAddress;
        /// <summary>
        /// 模拟服务器是否收到数据，从服务器返回值解析
        /// </summary>
        public bool ReceivingStatus;
        const byte  header = 0xae;
        const byte tail = 0xbe;

        /// <summary>
        /// Counts the bytes from just after the length field up to the CRC: 8 time bytes, plus 3
        /// for 0x03 (two address bytes and one count byte), plus 2 for 0x06 (register address),
        /// plus none for 0x05 or any other code. Returns the first two bytes of the int in
        /// BitConverter order.
        /// </summary>
        private byte[] CalcMsgLength()
        {
            byte[] retBytes = BitConverter.GetBytes(8); //fc
            if (cmdCode == 0x03)
                retBytes = BitConverter.GetBytes(11);
            if (cmdCode == 0x06)
                retBytes = BitConverter.GetBytes(10);
            if (cmdCode == 0x05)
                retBytes = BitConverter.GetBytes(8);
            return retBytes.Take(2).ToArray();
        }

        public override void Encode(List<byte> data)
        {
            // data must be empty on entry, because CreateModbusData skips exactly four leading
            // bytes (header, command, two length bytes) to find the span the CRC covers.
            EncodeValue(data, header);
            EncodeValue(data, cmdCode);
            EncodeValue(data, CalcMsgLength(), false);
            EncodeData(data);
            EncodeTime(data);
            // For 0x03 the CRC covers 11 bytes: 2 address bytes, 1 count byte and 8 time bytes.
            byte[] bytDataPacket = CreateModbusData(data);
            byte[] bytCrc16 = ModbusCRC16.CRC16(bytDataPacket, bytDataPacket.Length);
            byte[] bytCrc16Low = bytCrc16.Take(1).ToArray<byte>();
            byte[] bytCrc16High = bytCrc16.Skip(1).ToArray<byte>();
            // The high CRC byte goes first, which is the order Decode checks.
            EncodeValue(data, bytCrc16High[0]);
            EncodeValue(data, bytCrc16Low[0]);
            EncodeValue(data, tail);
        }

        private void EncodeData(List<byte> data)
        {
            if (cmdCode == 0x03)
            {
                // nStartingAddress
                byte[] bytnStartNum = BitConverter.GetBytes(nStartingAddress).Take(2).ToArray();
                // Only the low byte of the count is sent, so a count of 256 goes out as 0.
                byte[] bytnAddressNum = BitConverter.GetBytes(nAddressCount).Take(1).ToArray();
                data.AddRange(bytnStartNum);
                data.AddRange(bytnAddressNum);
            }
            else if (cmdCode == 0x06)
            {
                byte[] bytNRegAddr = BitConverter.GetBytes(nRegisterAddress).Take(2).ToArray();
                data.AddRange(bytNRegAddr);
            }
        }
        private void EncodeTime(List<byte> data)
        {
            byte[] bytTime = BitConverter.GetBytes(dt.ToBinary());
            data.AddRange(bytTime);
        }
        private byte[] CreateModbusData(List<byte> data)
        {
            // Reuses the same length table as the header, so the CRC span matches the declared
            // length.
            int nModbusDataPack = BitConverter.ToInt16(CalcMsgLength(), 0);
            byte[] bytDataPack = data.Skip(4).Take(nModbusDataPack).ToArray();
            return bytDataPack;
        }

        /// <summary>
        /// Returns 0 on success, -2 for a bad header, -4 for a bad tail, -5 or -6 for a high or low
        /// CRC byte mismatch, and -1 for any exception, such as a frame shorter than its declared
        /// length.
        /// </summary>
        public override int Decode(byte[] data)
        {
            try
            {
                if (data[0] != header)
                {
                    return -2;
                }
                cmdCode = data[1];
                short msgLen = BitConverter.ToInt16(data.Skip(2).Take(2).ToArray(), 0);
                // The layout is 4 leading bytes, msgLen payload bytes, 2 CRC bytes and the tail;
                // with msgLen 8 the tail sits at index 14 and the frame is 15 bytes.
                if (data[4 + msgLen + 2] != tail)
                {
                    return -4;
                }
                byte[] bytarrayCrc = ModbusCRC16.CRC16(data.Skip(4).Take(msgLen).ToArray(), msgLen);
                if (data[4 + msgLen] != (byte)(bytarrayCrc[1]))  //正确的CRC验证码
                {
                    return -5;
                }
                if (data[4 + msgLen + 1] != (byte)(bytarrayCrc[0]))  //正确的
                {
                    return -6;
                }
                // A payload of 8 bytes or fewer carries only the time, so the list is left empty.
                if (cmdCode == 0x05)  // for read
                {
                    ListCylinderPressure = new List<int>();
                    if (msgLen > 8)
                    {
                        // The first payload byte is a count, and pressures follow as two-byte
                        // values from index 5; for example, data[4] = 3 reads indexes 5-6, 7-8 and
                        // 9-10.
                        int nResultNum = data[4];
                        for (int i = 0; i < nResultNum; i++)
                        {
                            short sCylinderPressure = BitConverter.ToInt16(data.Skip(5 + i * 2).Take(2).ToArray(), 0);
                            ListCylinderPressure.Add(sCylinderPressure);
                        }
                    }

                }
                else if (cmdCode == 0x03) //read1
                {
                    ListFireValveStatus = new List<byte[]>();
                    if (msgLen > 8)
                    {
                        // Entries are the bytes before the 8 time bytes, two per entry; msgLen 12
                        // gives 2 entries, taken from indexes 4-5 and 6-7.
                        nAddressCount = (msgLen - 8) / 2;
                        for (int i = 0; i < nAddressCount; i++)
                        {
                            byte[] bytFireValveStatus = data.Skip(4 + i * 2).Take(2).ToArray();
                            ListFireValveStatus.Add(bytFireValveStatus);
                        }
                    }

                }
                else if (cmdCode == 0x06)  // write
                {
                    if (msgLen > 8)
                    {
                        // The register address is read from payload bytes 0-1 and the status from
                        // index 6; only a status value of exactly 1 sets ReceivingStatus.
                        nRegisterAddress = BitConverter.ToInt16(data.Skip(4).Take(2).ToArray(), 0);
                        int sStatus = data[6];
                        ReceivingStatus = sStatus == 1 ? true : false;
                    }
                    return 0;
                }
                // Command codes other than 0x03, 0x05 and 0x06 also return 0, without any parsing.
                return 0; 
            }
            catch (Exception exception)
            {
                LogFile.LogErr(
                    "FireAirPressure Decode Exception:" + exception.ToString());
                return -1;
            }
        }  
    }
}
