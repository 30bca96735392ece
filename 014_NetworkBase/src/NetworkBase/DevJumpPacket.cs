/*
 * Handles command 0x0305, which carries a step index in addition to the channel list. Decode reads
 * the IP value, then StepIndex, then the 1-based channel numbers into 0-based ListChnl. Encode
 * leaves StepIndex out and replies only with the failed channels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
namespace NetworkBase
{
    public class DevJumpPacket : DevPacketFC
    {
        public DevJumpPacket()
            : base()
        {
            this._cmd = 0x0305;
        }
        Int32 _StepIndex = 0;
        public Int32 StepIndex
        {
            set { _StepIndex = value; }
            get { return _StepIndex; }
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
            int idx = 2;
            this._ip = EncodeDecodeBase.DecodeInt32(data, ref idx, true);
            // StepIndex sits between the IP value and the channel count, so changing this read
            // order shifts every later field.
            _StepIndex = EncodeDecodeBase.DecodeInt32(data, ref idx, false);
            this._chnlNums = EncodeDecodeBase.DecodeInt16(data, ref idx, false);

            for (int i = 0; i < _chnlNums; i++)
            {
                // Subtracting 1 maps wire channel 5 to index 4; the list is appended to, not
                // cleared.
                Int16 sTemp = (Int16)(EncodeDecodeBase.DecodeInt16(data, ref idx, false) - 1);
                this._ListChnl.Add(sTemp);
            }
        }
        //编码
        public override void Encode(List<byte> data)
        {
            
            // The code is the failed-channel count, so an empty ListErrChnl sends code 0 with no
            // entries after the count.
            _code = (Int16)_ListErrChnl.Count();
            EncodeDecodeBase.EncodeValue(data, this._cmd, false);
            EncodeDecodeBase.EncodeValue(data, this._code, false);
            EncodeDecodeBase.EncodeValue(data, this._ip, true);
            EncodeDecodeBase.EncodeValue(data, this._chnlNums, false);
            EncodeDecodeBase.EncodeValue(data, (Int16)_ListErrChnl.Count(), false);
            foreach (var item in _ListErrChnl)
            {
                Int16 sTemp = item;
                // The local copy is incremented, so index 4 goes out as 5 with status 1 while the
                // stored list stays 0-based.
                EncodeDecodeBase.EncodeValue(data, ++sTemp, false);
                EncodeDecodeBase.EncodeValue(data, (Int16)(1), false);
            }
        }

    }
}
