/*
 * Two wire enums: the kind of tray being handled and a per-battery verdict, both serialized by
 * member name.
 */
using Bramedor.BTS.Service.TELLETIA;
using Bramedor.BTS.Service.RALLEDOR;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    [DataContract]
    public enum TrayType
    {
        [EnumMember]
        Normal,

        [EnumMember]
        Calibration,

        [EnumMember]
        Clean,
    }

    [DataContract]
    public enum BatteryResult
    {
        /// <summary>
        /// NG is listed first, so it is 0 and is the value of any unset BatteryResult.
        /// </summary>
        [EnumMember]
        NG,

        [EnumMember]
        OK      
    }
}
