/*
 * Decodes a JSON reply message: after DecodeHead, every remaining byte is taken as the body,
 * turned into text with Encoding.Default and deserialized into LGRes_CCMR_R, whose CCMR_R member
 * holds only string fields. Encode writes nothing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace NetworkBase
{
    public class PacketCCMR_R : PacketLGQMS
    {
        private byte[] _body_CCMR_R = new byte[0];

        private LGResp_CCMR_R _LGRes_CCMR_R = new LGResp_CCMR_R();

        public LGResp_CCMR_R LGRes_CCMR_R { get => _LGRes_CCMR_R; set => _LGRes_CCMR_R = value; }

        public PacketCCMR_R() { }

        public override void Encode(List<byte> data)
        {
        }

        public override void Decode(byte[] data)
        {
            try
            {
                // DecodeHead returns the index where the body starts, and everything from there to
                // the end of the array is the body.
                int idx = this.DecodeHead(data);

                _body_CCMR_R = Common.EncodeDecodeBase.DecodeBuff(data, ref idx, data.Length - idx);

                // Encoding.Default depends on the platform, so non-ASCII JSON can decode
                // differently between machines.
                string str = System.Text.Encoding.Default.GetString(_body_CCMR_R);

                _LGRes_CCMR_R = JsonConvert.DeserializeObject<LGResp_CCMR_R>(str);
            }
            catch(Exception ex)
            {
                // Failures are logged and swallowed, so LGRes_CCMR_R keeps its earlier value,
                // which is an empty response object unless a previous Decode replaced it.
                Common.LogFile.LogErr("PacketCCMR_R::Decode Exception:" + ex.ToString());
            }
        }
    }


    public class LGResp_CCMR_R
    {
        public Data_CCMR_R CCMR_R;
    }


    public class Data_CCMR_R
    {
        public string EQPID;
        public string ACK;
        public string HOSTMSG;
        public string CELLID;
        public string MODULE;
        public string CHANNEL;
        public string MCLASSCODE;
        public string LOTID;
        public string INSPNO;
        public string INSPDESC;
        public string INSPSEQMOVE;
        public string MODULEMOVE;
        public string CHANNELMOVE;
    }
}
