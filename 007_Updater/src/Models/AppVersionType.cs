using System.ComponentModel;

namespace Updater.Models
{
    public enum AppVersionType
    {
        [Description("全部")]
        None = 0,
        [Description("BTSClient-32")]
        BTSClient32 = 1,
        [Description("BTSClient-64")]
        BTSClient64 = 2,
        [Description("BTSClient-A")]
        BTSClientA = 3,
        [Description("BTSClient-C")]
        BTSClientC = 4,
        [Description("BTSClient81")]
        BTSClient81 = 5,
        [Description("BTSServer-7.6.0")]
        BTSServer76 = 16,
        [Description("BTSServer-8.0")]
        BTSServer80 = 17,
    }
}
