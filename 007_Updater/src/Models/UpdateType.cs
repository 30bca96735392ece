using System.ComponentModel;

namespace Updater.Models
{
    public enum UpdateType
    {
        [Description("一般更新")]
        Normal = 0,
        [Description("强制更新")]
        Forced = 1,
        [Description("静默更新")]
        Silent = 2,
        [Description("可忽略更新")]
        Negligible = 3,
    }
}
