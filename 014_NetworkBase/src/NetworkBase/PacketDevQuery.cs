/*
 * Builds the reply to device query command 0x0801. Encode writes the command, a code that starts
 * at -1, a 4-byte version, the ZwjNums count, and then for each ZWJinfoStruct its packed bytes
 * followed by the byte form of every char array stored for it in XwjVerAll. Decode reads nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Common;
namespace NetworkBase
{
    /// <summary>
    /// Pack = 1 with sequential layout gives a fixed 16 bytes per entry (4 + 4 + 2 + 2 + 4) with no
    /// padding, so changing field order or types changes the wire layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ZWJinfoStruct
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ZwjVer;
        public Int32 IpAddr;
        public Int16 Protocol;
        public Int16 DevType;
        public Int32 MainChnl;
    }

    //设备查询
    public class PacketDevQuery : PacketFC
    {
        public PacketDevQuery()
            : base()
        {
            this._cmd = 0x0801;
        }


        public override void Decode(List<byte> data)
        {
            
        }
        /// <summary>
        /// The code defaults to -1 and is sent as-is unless a caller sets it.
        /// </summary>
        private int _code = -1;
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }
        private byte[] _swjVer = new byte[4];//上位机版本
        public byte[] SwjVer
        {
            get { return _swjVer; }
            set { _swjVer = value; }
        }
        /// <summary>
        /// ZwjNums is written as given and is not derived from ListzwjInfo, so the caller must keep
        /// it equal to the number of entries.
        /// </summary>
        private int _zwjNums=0;
        public int ZwjNums
        {
            get { return _zwjNums; }
            set { _zwjNums = value; }
        }
        private List<ZWJinfoStruct> _listzwjInfo = new List<ZWJinfoStruct>();
        public List<ZWJinfoStruct> ListzwjInfo
        {
            get { return _listzwjInfo; }
            set { _listzwjInfo = value; }
        }
        //子机版本
        private Dictionary<ZWJinfoStruct, List<char[]>> _xwjVerAll = new Dictionary<ZWJinfoStruct, List<char[]>>();
        public Dictionary<ZWJinfoStruct, List<char[]>> XwjVerAll
        {
            get { return _xwjVerAll; }
            set { _xwjVerAll = value; }
        }
        public override void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, this._cmd, false);
            EncodeDecodeBase.EncodeValue(data, this._code, false);
            EncodeDecodeBase.EncodeValue(data, this._swjVer, 0);
            EncodeDecodeBase.EncodeValue(data, this._zwjNums, false);
            int i = 0;
            foreach (var item in this._listzwjInfo)
            {
                // Each info struct is written as its raw packed bytes.
                byte[] str = StructChange.StructToBytes(item);
                EncodeDecodeBase.EncodeValue(data, str, 0);
                // Every struct in ListzwjInfo needs an entry in XwjVerAll, or the indexer throws
                // KeyNotFoundException; keys match by field equality, and the ZwjVer array
                // compares by reference, so the key must hold the same array instance.
                foreach (var v in this._xwjVerAll[item])
                {
                    str = StrChg.CharTobyte(v, v.Length);
                    EncodeDecodeBase.EncodeValue(data, str, 0);
                }
                i++;
            }
        }

    }
}
