/*
 * Time sync command 0x0001: Decode takes a 64-bit time value from the incoming frame, and Encode
 * replies with only the command and a code that defaults to -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
namespace NetworkBase
{
    //时间同步
    public class PacketTimeSync : PacketFC
    {
        private Int64 _time;//时间轴
        public PacketTimeSync()
            : base()
        {
            this._cmd = 0x0001;
        }
        public Int64 Time
        {
            set { _time= value; }
            get { return _time; }
        }


        public override void Decode(List<byte> data)
        {
            // BitConverter reads eight bytes after the 2-byte command in machine byte order, so
            // the frame must be at least ten bytes.
            _time = BitConverter.ToInt64(data.ToArray(), 2);
        }
        private int _code = -1;
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// The reply does not include the time; only the command and code are written.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, this._cmd, false);
            EncodeDecodeBase.EncodeValue(data, this._code, false);
        }
    }
}
