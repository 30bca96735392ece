/*
 * Test step kinds for WCF contracts, in three numbered groups: general step modes below 100,
 * charge and discharge control modes from 100 to 113, and a block from 200 for upload names. Every
 * member has an explicit value, so adding a member never shifts an existing number.
 * DataContractSerializer sends the member name, not the number, so renaming a member breaks peers,
 * while the numbers matter for integer casts.
 */
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    [DataContract]
    public enum StepType
    {
        /// <summary>
        /// Unknow is 0, so it is the value of any unset StepType.
        /// </summary>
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

        /// <summary>
        /// Values jump from 6 to 12, then to 13, 16, 17, 18 and 25; the numbers in between name no
        /// member, and Enum.IsDefined returns false for them.
        /// </summary>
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
        /// In this block each charge mode has an even value and its discharge pair the next odd
        /// one, for example ChargePower 106 and DischargePower 107.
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

        // 自动线 (PRIRALOR R7) 上传用的工步类型名: 取 200 起未用的编号, 按调用处的顺序
        [EnumMember]
        Null = 200,

        /// <summary>
        /// The 200 block runs without gaps from Null 200 to CPD 222, so the first free value after
        /// it is 223.
        /// </summary>
        [EnumMember]
        Resl = 201,

        [EnumMember]
        Gcycle = 202,

        [EnumMember]
        Ecycle = 203,

        [EnumMember]
        Simulation = 204,

        [EnumMember]
        CCC = 205,

        [EnumMember]
        CCD = 206,

        [EnumMember]
        CVC = 207,

        [EnumMember]
        CVD = 208,

        [EnumMember]
        CCCV = 209,

        [EnumMember]
        CCCVK6 = 210,

        [EnumMember]
        Jump = 211,

        [EnumMember]
        Jfile = 212,

        [EnumMember]
        DCDcir = 213,

        [EnumMember]
        CDcir = 214,

        [EnumMember]
        CvtK = 215,

        [EnumMember]
        CvtK6 = 216,

        [EnumMember]
        CCDCIR = 217,

        [EnumMember]
        CDDCIR = 218,

        [EnumMember]
        CCPulse = 219,

        [EnumMember]
        CDPulse = 220,

        [EnumMember]
        CPC = 221,

        [EnumMember]
        CPD = 222,
    }
}
