/*
 * A WCF data contract that carries calibration setup. It holds the codes and the IP of the
 * voltage/resistance tooling, plus one calibration meter's code and IP, all as plain strings.
 */
using System;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    [DataContract()]
    public class CalibrationInfo
    {
        /// <summary>
        /// 电压/内阻工装编码
        /// </summary>
        [DataMember()]
        public String[] ToolingCodes { get; set; }

        /// <summary>
        /// 电压/内阻工装IP
        /// </summary>
        [DataMember()]
        public String ToolingIP { get; set; }

        /// <summary>
        /// 校准仪编码1
        /// </summary>
        [DataMember()]
        public String MeterCode { get; set; }

        /// <summary>
        /// 校准仪IP1
        /// </summary>
        [DataMember()]
        public String MeterIP { get; set; }
    }
}
