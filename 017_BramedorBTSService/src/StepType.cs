using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// Numbering is explicit and sparse; values in the gaps are not declared here, so new members
    /// must take an unused number rather than reuse one.
    /// </summary>
    [DataContract]
    public enum StepType
    {
        [EnumMember]
        Unknow = 0,

        [EnumMember]
        Rest = 1,

        [EnumMember]
        Ocv = 2,

        [EnumMember]
        Dcir = 3,

        [EnumMember]
        Control = 4,

        [EnumMember]
        Cycle = 5,

        [EnumMember]
        End = 6,

        [EnumMember]
        IR = 12,

        [EnumMember]
        Pause = 13,

        [EnumMember]
        Pulse = 16,

        [EnumMember]
        Sim = 17,

        [EnumMember]
        PCCCV = 18,

        [EnumMember]
        Slope = 25,

        /// <summary>
        /// Members from 100 upward pair a charge and a discharge variant with consecutive numbers,
        /// charge even and discharge odd.
        /// </summary>
        [EnumMember]
        ChargeCurrent = 100,

        [EnumMember]
        DischargeCurrent = 101,

        [EnumMember]
        ChargeVoltage = 102,

        [EnumMember]
        DischargeVoltage = 103,

        [EnumMember]
        ChargeCurrentVoltage = 104,

        [EnumMember]
        DischargeCurrentVoltage = 105,

        [EnumMember]
        ChargePower = 106,

        [EnumMember]
        DischargePower = 107,

        [EnumMember]
        ChargeResistance = 108,

        [EnumMember]
        DischargeResistance = 109,

        [EnumMember]
        ChargePowerVoltage = 110,

        [EnumMember]
        DischargePowerVoltage = 111,

        [EnumMember]
        ChargeResistanceVoltage = 112,

        [EnumMember]
        DischargeResistanceVoltage = 113,
    }
}
