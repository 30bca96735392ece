/*
 * Count dialog for the default mapping. It starts at 1 with an upper limit of 9999, and the caller
 * sets the caption and limit through CountType and MaxCount and reads Count after OK.
 */
namespace BTS.RigthMenuView
{
    /// <summary>
    /// 默认映射: 每个设备(水冷机/压力/温控...)依次对应 Count 个通道
    /// </summary>
    public class DefaultMap : CountInputForm
    {
        public DefaultMap()
            : base(Common.Resource.Resource.defaultMap, 1, 9999)
        {
        }

        /// <summary>
        /// 数量的说明(如 每个水冷机的通道数)
        /// </summary>
        public string CountType
        {
            get { return Caption; }
            set { Caption = value; }
        }

        /// <summary>
        /// 数量上限
        /// </summary>
        public int MaxCount
        {
            get { return Max; }
            // A limit below the current count lowers the count to match.
            set { Max = value; }
        }

        public int Count
        {
            get { return Value; }
        }
    }
}
