/*
 * Three kinds of tray; DataContract and EnumMember let data-contract serializers exchange these
 * members.
 */
using System.Runtime.Serialization;

namespace BatMes.Enums
{
    [DataContract]
    public enum TrayAttr
    {
        [EnumMember]
        Battery = 1,
        [EnumMember]
        FcCalibration = 2,
        [EnumMember]
        Empty = 3,
    }
}
