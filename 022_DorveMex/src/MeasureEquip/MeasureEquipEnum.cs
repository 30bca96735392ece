/*
 * Calibration point error codes (stored as short) and the fixture channel-switch command code.
 */
namespace DorveMex.MeasureEquip
{
    /// <summary>校准点的错误码(CaliGridDate.err_code)</summary>
    public enum ErrorCode : short
    {
        epNone = 0,
        epSetPointValueWrong = 20,
        epSetHighPointValueWrong = 21,
    }

    /// <summary>工装模式命令</summary>
    public enum ConvertType : byte
    {
        SwitchChl = 11,
    }
}
