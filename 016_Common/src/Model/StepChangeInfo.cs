using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 一次高级保护保存的修改记录(写入操作日志): 哪个设备或全部设备、是否复测保护, 成组保护和容量保护中改了的参数
    /// </summary>
    public class StepChangeInfo
    {
        public bool bRetestPrt;
        public bool bApplyAll;
        public string devID = string.Empty;
        public List<ChangeInfoPrt> listChangeInfoPrtForm = new List<ChangeInfoPrt>();
        public List<ChangeInfoPrt> listChangeInfoPrtCap = new List<ChangeInfoPrt>();
    }
}
