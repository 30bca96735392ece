/*
 * Declares unsigned ID constants for one auxiliary voltage and one auxiliary temperature, plus a
 * parameter count of three.
 */
namespace PridaLix
{
    public enum AuxVoltID : uint
    {
        eID_Certain_asAuxVolt1 = 0X01700048,
    };

    public enum AuxTempID : uint
    {
        eID_Certain_asAuxTemp1 = 0x1700049,
    };

    public enum AuxParamNum : uint
    {
        eAuxParamNum = 3,
    };
}
