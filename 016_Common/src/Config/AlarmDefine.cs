/*
 * Fire alarm startup modes, numbered 0 to 3 in declaration order.
 */
namespace Common.AlarmDefine
{
    /// <summary>
    /// 火警系统启动模式: 自动启动、手动启动、启动软件提示、不启动软件提示
    /// </summary>
    public enum AlarmStartMode
    {
        AutoStart = 0,
        ManualStart,
        StartTip,
        NoStartTip,
    }
}
