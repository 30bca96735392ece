/*
 * Decodes the JSON reply to the step-end report: DecodeHead locates the body, the rest of the
 * bytes are read as Encoding.Default text and deserialized into LGRes_EAPD_R, whose EAPD_R member
 * holds only string fields. Encode writes nothing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace NetworkBase
{
    public class PacketEAPD_R : PacketLGQMS
    {
        /// <summary>
        /// E->S:ID 13
        /// 工步结束上报 Reply
        /// </summary>

        private byte[] _body_EAPD_R = new byte[0];

        private LGResp_EAPD_R _LGRes_EAPD_R = new LGResp_EAPD_R();

        public LGResp_EAPD_R LGRes_EAPD_R { get => _LGRes_EAPD_R; set => _LGRes_EAPD_R = value; }


        public PacketEAPD_R() { }

        public override void Encode(List<byte> data)
        {
        }

        public override void Decode(byte[] data)
        {
            try
            {
                // The returned index marks where the body starts; everything after it up to the
                // end of the array is taken as JSON.
                int idx = this.DecodeHead(data);

                _body_EAPD_R = Common.EncodeDecodeBase.DecodeBuff(data, ref idx, data.Length - idx);

                string str = System.Text.Encoding.Default.GetString(_body_EAPD_R);

                // Json.NET fills public fields by name, so JSON keys must match the field names in
                // Data_EAPD_R.
                _LGRes_EAPD_R = JsonConvert.DeserializeObject<LGResp_EAPD_R>(str);
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, leaving LGRes_EAPD_R at its earlier value.
                Common.LogFile.LogErr("PacketEAPD_R::Decode Exception:" + ex.ToString());
            }
        }
    }

    public class LGResp_EAPD_R
    {
        public Data_EAPD_R EAPD_R;
    }


    public class Data_EAPD_R
    {
        public string EQPID;

        public string ACK;

        public string HOSTMSG;

        public string MODULE;

        public string CHANNEL;

        public string CELLID;

        public string INSPNO;

        public string MCLASSCODE;
        
        public string REPORTTYPE;
    }
}
