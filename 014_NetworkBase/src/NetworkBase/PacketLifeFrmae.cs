/*
 * Heartbeat packet with command 0x0000: Decode takes a 32-bit sync code and Encode writes the
 * command followed by that code, echoing it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
namespace NetworkBase
{
    //心跳
    public class PacketLifeFrmae : PacketFC
    {
        protected Int32 SyncCode;
        public PacketLifeFrmae()
            : base()
        {
            this._cmd = 0x0000;
        }
        public override void Decode(List<byte> data)
        {
            // BitConverter reads four bytes after the 2-byte command in the machine's byte order,
            // and throws if fewer than six bytes arrive.
            SyncCode = BitConverter.ToInt32(data.ToArray(), 2);
        }
        public override void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, this._cmd, false);
            EncodeDecodeBase.EncodeValue(data, this.SyncCode, false);
        }
    }
}
