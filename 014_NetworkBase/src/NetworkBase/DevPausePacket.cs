/*
 * Handles command 0x0303: Decode fills ListChnl with 0-based channel indexes taken from 1-based
 * wire numbers after an IP value and a count, and Encode replies with the failed channels in
 * ListErrChnl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
namespace NetworkBase
{
    public class DevPausePacket : DevPacketFC
    {
        public DevPausePacket()
            : base()
        {
            this._cmd = 0x0303;
        }

        private List<short> _ListChnl = new List<short>();
        public List<short> ListChnl
        {
            set { _ListChnl = value; }
            get { return _ListChnl; }
        }
        private List<short> _ListErrChnl = new List<short>();
        public List<short> ListErrChnl
        {
            set { _ListErrChnl = value; }
            get { return _ListErrChnl; }
        }

        //解码
        public override void Decode(List<byte> data)
        {
            // Offset 2 skips the leading command code.
            int idx = 2;
            this._ip = EncodeDecodeBase.DecodeInt32(data, ref idx, true);
            this._chnlNums = EncodeDecodeBase.DecodeInt16(data, ref idx, false);
            for (int i = 0; i < _chnlNums; i++)
            {
                // A wire channel of 2 becomes index 1; decoding twice into the same instance
                // appends to the earlier list.
                Int16 sTemp = (Int16)(EncodeDecodeBase.DecodeInt16(data, ref idx, false)-1);
                this._ListChnl.Add(sTemp);
            }
        }
        //编码
        public override void Encode(List<byte> data)
        {
            
            // The code field carries the number of failed channels, so it is 0 when ListErrChnl is
            // empty.
            _code = (Int16)_ListErrChnl.Count();
            EncodeDecodeBase.EncodeValue(data, this._cmd, false);
            EncodeDecodeBase.EncodeValue(data, _code, false);
            EncodeDecodeBase.EncodeValue(data, this._ip, true);
            EncodeDecodeBase.EncodeValue(data, this._chnlNums, false);
            EncodeDecodeBase.EncodeValue(data, (Int16)_ListErrChnl.Count(), false);
            foreach (var item in _ListErrChnl)
            {
                Int16 sTemp = item;
                // Each failed channel is written 1-based with a status of 1, e.g. index 1 goes out
                // as 2, 1.
                EncodeDecodeBase.EncodeValue(data, ++sTemp, false);
                EncodeDecodeBase.EncodeValue(data, (Int16)(1), false);
            }
        }

    }
}
