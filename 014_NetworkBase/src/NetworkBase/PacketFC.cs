/*
 * Base for the binary command packets: it holds the command code that subclasses set in their
 * constructors, and requires Encode and Decode over a byte list.
 */
using System.Collections.Generic;
using Common;
namespace NetworkBase
{
    public abstract class PacketFC//协议协议 
    {
        protected ushort _cmd;//命令码
        public ushort Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        //解码
        public abstract void Decode(List<byte> data);
        //编码
        public abstract void Encode(List<byte> data);
    }
}
