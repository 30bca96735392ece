using System.Collections.Generic;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 设备利用率导出: 当天各条运行记录 (通道利用率表)
        /// </summary>
        private List<RuningTime> listTime = new List<RuningTime>();

        /// <summary>
        /// 设备利用率导出: 每层的合计 (设备利用率表)
        /// </summary>
        private List<DevRuningTime> listDevTime = new List<DevRuningTime>();
    }
}
