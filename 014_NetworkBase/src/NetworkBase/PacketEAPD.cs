/*
 * Builds an outgoing step-end report message: the constructor fills in the header values and a
 * sequence number, and Encode writes the header, then the header text followed by the JSON of
 * LGUpload_EAPD in UTF-16. The Data_EAPD and Data_INSPINFO classes define that JSON; Json.NET
 * serializes their public fields under the field names, so renaming a field renames its JSON key.
 * Decode does nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace NetworkBase
{
    public class PacketEAPD : PacketLGQMS
    {
        /// <summary>
        /// E->S:ID 13
        /// 工步结束上报
        /// </summary>

        private byte[] _body_EAPD = new byte[0];

        private LGReq_EAPD _LGUpload_EAPD = new LGReq_EAPD();

        public LGReq_EAPD LGUpload_EAPD { get => _LGUpload_EAPD; set => _LGUpload_EAPD = value; }


        public PacketEAPD()
        {
            Direction = 'E';
            Type = 'S';
            Reply = 'R';
            Message_ID = Common.MiniCellConfig.LGQMSMessageIDTypeToText(Common.MiniCellConfig.LGQMSMessageIDType.EAPD);
            // The sequence runs from 1 to 9999 and wraps, e.g. 9999 increments to 10000, which is
            // reset to 1.
            _sequence_EAPDNo++;
            if (_sequence_EAPDNo > 9999) _sequence_EAPDNo = 1;
            Sequence_No = _sequence_EAPDNo;
        }

        public override void Encode(List<byte> data)
        {
            try
            {
                // EncodeHead runs before head is read below.
                EncodeHead(data);
                string str = JsonConvert.SerializeObject(_LGUpload_EAPD);
                string new_str = head + str;
                this.SendMsg = new_str;
                // Encoding.Unicode is UTF-16 little-endian, two bytes per character for most text,
                // so the body is about twice the string length; SendMsg keeps the same text as a
                // string.
                _body_EAPD = Encoding.Unicode.GetBytes(new_str);
                Common.EncodeDecodeBase.EncodeValue(data, _body_EAPD, 0);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so data may hold the header without a body.
                Common.LogFile.LogErr("PacketEAPD::Encode Exception:" + ex.ToString());
            }
        }

        public override void Decode(byte[] data)
        {
        }
    }

    public class LGReq_EAPD
    {
        public Data_EAPD EAPD;
    }

    public class Data_EAPD {
        public string EQPID;

        public string MODULE;

        public string CHANNEL;

        public string CELLID;

        public string INSPNO;

        public string MCLASSCODE;

        public string REPORTTYPE;

        public List<Data_INSPINFO> INSPINFO;
    }

    /// <summary>
    /// One cycle's measurements, all sent as strings; a null list in INSPINFO serializes as JSON
    /// null.
    /// </summary>
    public class Data_INSPINFO
    {
        public string CYCLENO;

        //放电容量
        public string DISCHARGECAPACITY;

        //充电容量
        public string CHARGECAPACITY;

        //放电能量
        public string DISCHARGEENERGY;

        //充电能量
        public string CHARGEENERGY;

        //电压
        public string VOLTAGE;

        //电流
        public string CURRENT;

        //功率
        public string POWER;

        //温度
        public string TEMP;

        public string TIME;

        public string INSPSEQ;
    }
}
