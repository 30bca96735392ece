using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace NetworkBase
{
    public class PacketTMSV : PacketLGQMS
    {
        private byte[] _body_TMSV = new byte[0];

        private LGTMSV _LGTMSV = new LGTMSV();

        public LGTMSV LGTMSVInfo { get => _LGTMSV; set => _LGTMSV = value; }

        public PacketTMSV() { }

        public override void Encode(List<byte> data)
        {
        }

        public override void Decode(byte[] data)
        {
            try
            {
                // The returned index is where the body begins; all bytes from it to the end are
                // the JSON text.
                int idx = this.DecodeHead(data);

                _body_TMSV = Common.EncodeDecodeBase.DecodeBuff(data, ref idx, data.Length - idx);

                string str = System.Text.Encoding.Default.GetString(_body_TMSV);

                _LGTMSV = JsonConvert.DeserializeObject<LGTMSV>(str);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("PacketTMSV::Decode Exception:" + ex.ToString());
            }
        }

        public class LGTMSV
        {
            public Data_TMSV TMSV;
        }

        public class Data_TMSV
        {
            public string EQPID;

            public string MSG;
        }
    }
}
