/*
 * Holds the fields shared by device channel commands: a result code, an IP value, a channel count
 * and a list of shorts, each with a read/write property. Subclasses read and write the protected
 * fields directly in their Encode and Decode.
 */
using System.Collections.Generic;

namespace NetworkBase
{
    public abstract class DevPacketFC : PacketFC
    {
        public int Code
        {
            set { _code = value; }
            get { return _code; }
        }
        public int Ip
        {
            set { _ip = value; }
            get { return _ip; }
        }

        public short ChnlNums
        {
            set { _chnlNums = value; }
            get { return _chnlNums; }
        }
        public List<short> ListRetMes
        {
            set { _listRetMes = value; }
            get { return _listRetMes; }
        }
        protected int _code;
        protected int _ip;
        protected short _chnlNums;
        protected List<short> _listRetMes = new List<short>();
    

    }
}
