/*
 * Calibration step kinds used with RALLEDOR calibration data, serialized by name.
 */
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.RALLEDOR
{
    [DataContract]
    public enum CaliStepType
    {
        /// <summary>
        /// Only CC has an explicit value; the rest follow as CV 2, DV 3, DC 4, auxDV 5 and auxTEMP
        /// 6, and 0 names no member.
        /// </summary>
        [EnumMember]
        CC = 1,

        [EnumMember]
        CV,

        [EnumMember]
        DV,

        [EnumMember]
        DC,

        [EnumMember]
        auxDV,

        [EnumMember]
        auxTEMP,
    }
}
