/*
 * Handles command 0x0302 in the same layout as the other channel commands: Decode collects 0-based
 * channel indexes from 1-based wire numbers, and Encode writes a reply listing each failed channel
 * with status 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
namespace NetworkBase
{
    public class DevStopPacket : DevPacketFC
    {
        public DevStopPacket()
            : base()
        {
            this._cmd = 0x0302;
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
            // Offset 2 skips the command code at the front of the frame.
            int idx = 2;
            this._ip = EncodeDecodeBase.DecodeInt32(data, ref idx, true);
            this._chnlNums = EncodeDecodeBase.DecodeInt16(data, ref idx, false);
            for (int i = 0; i < _chnlNums; i++)
            {
                // Wire channel 1 becomes index 0; ListChnl is appended to, never cleared here.
                Int16 sTemp = (Int16)(EncodeDecodeBase.DecodeInt16(data, ref idx, false) - 1);

                this._ListChnl.Add(sTemp);

            }
        }
        //编码
        public override void Encode(List<byte> data)
        {
            // The code carries the failure count, and the same count is written again just before
            // the entries.
            _code = (Int16)_ListErrChnl.Count();
            EncodeDecodeBase.EncodeValue(data, this._cmd, false);
            EncodeDecodeBase.EncodeValue(data, this._code, false);
            EncodeDecodeBase.EncodeValue(data, this._ip, true);
            EncodeDecodeBase.EncodeValue(data, this._chnlNums, false);

            EncodeDecodeBase.EncodeValue(data, (Int16)_ListErrChnl.Count(), false);
            foreach (var item in _ListErrChnl)
            {
                Int16 sTemp = item;
                // Only the local copy is incremented, so index 0 is sent as 1 followed by 1 while
                // ListErrChnl stays 0-based.
                EncodeDecodeBase.EncodeValue(data, ++sTemp, false);
                EncodeDecodeBase.EncodeValue(data, (Int16)(1), false);
            }
        }

    }
}
