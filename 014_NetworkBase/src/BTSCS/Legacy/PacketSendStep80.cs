/*
 * Builds and parses one fragment of a step file for the 80 command. A fragment carries its index,
 * a counted list of unit-and-bitmap entries, and a length-prefixed block of step bytes. The nested
 * entry type is also used by the step-80 reply and the start-80 packets, so changing its layout
 * changes all three.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送工步文件(80)，工步数据分包发送
    /// </summary>
    public class PacketSendStep80 : PacketSendEx
    {
        private ushort _index;
        private List<StartChl> _listStartChl = new List<StartChl>();
        private byte[] _stepBuf = new byte[0];

        /// <summary>包序号</summary>
        public ushort Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public List<StartChl> ListStartChl
        {
            get { return _listStartChl; }
            set { _listStartChl = value; }
        }

        /// <summary>本包的工步数据</summary>
        public byte[] StepBuf
        {
            get { return _stepBuf; }
            set { _stepBuf = value; }
        }

        public PacketSendStep80()
        {
            CmdEx = PacketCS.CMD_SEND_STEP80;
        }

        /// <summary>
        /// The order is index, 16-bit entry count, the entries, then a 16-bit data length and the
        /// data bytes. Both counts limit their contents to 65535.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _index);
            Packet.EncodeValue(data, (ushort)_listStartChl.Count);
            foreach (StartChl item in _listStartChl)
                item.Encode(data);
            Packet.EncodeValue(data, (ushort)_stepBuf.Length);
            Packet.EncodeValue(data, _stepBuf);
            EncodeTail(data);
        }

        /// <summary>
        /// Walks the same order as Encode and returns the total bytes consumed, or a negative code.
        /// The existing entry list is cleared and refilled in place.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _index);
            ushort countListStartChl = 0;
            index += Packet.DecodeValue(data, index, ref countListStartChl);
            _listStartChl.Clear();
            for (int i = 0; i < countListStartChl; i++)
            {
                StartChl item = new StartChl();
                // Each entry reports its own size. With one byte for the unit and four for the
                // bitmap, two entries advance index by 10.
                index += item.Decode(data, index);
                _listStartChl.Add(item);
            }
            ushort lenStepBuf = 0;
            index += Packet.DecodeValue(data, index, ref lenStepBuf);
            // The buffer is sized to the decoded length before it is filled, so a zero length
            // leaves an empty array.
            _stepBuf = new byte[lenStepBuf];
            index += Packet.DecodeValue(data, index, ref _stepBuf);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 启动的单元及通道位图
        /// </summary>
        public class StartChl
        {
            /// <summary>
            /// An entry is written as the unit byte, then the 32-bit channel bitmap.
            /// </summary>
            private byte _btUnitID;
            private uint _nChlID;

            public byte btUnitID
            {
                get { return _btUnitID; }
                set { _btUnitID = value; }
            }

            /// <summary>通道位图</summary>
            public uint nChlID
            {
                get { return _nChlID; }
                set { _nChlID = value; }
            }

            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _btUnitID);
                Packet.EncodeValue(data, _nChlID);
            }

            /// <summary>
            /// Returns the bytes read from iPos, which the caller adds to its own index.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _btUnitID);
                index += Packet.DecodeValue(data, index, ref _nChlID);
                return index - iPos;
            }
        }
    }
}
