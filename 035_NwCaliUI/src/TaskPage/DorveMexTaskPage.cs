using Common.Cail;

namespace NwCaliUI.TaskPage
{
    /// <summary>
    /// 校准窗口中一个夹具的校准任务页: 任务信息、状态, 以及自动校准的结果 (AutoWnd)
    /// </summary>
    public class DorveMexTaskPage
    {
        public enum TaskState
        {
            Created,
            Running,
            Finished,
        }

        /// <summary>
        /// 自动校准结果: 结果码和精度导出
        /// </summary>
        public class AutoCaliWnd
        {
            public CailEnum.autolineCaliCode caliCode = CailEnum.autolineCaliCode.CaliFailMsg;
            public AutoCaliAccu autoCaliAccu = new AutoCaliAccu();
        }

        /// <summary>
        /// 精度检查 (导出文件路径, 未导出时为空)
        /// </summary>
        public class AutoCaliAccu
        {
            public string CaliAccuExportPath = string.Empty;
        }

        public DorveMexTaskPage(AutoLineInfo info, bool bMultiToolMode)
        {
            Info = info;
            MultiToolMode = bMultiToolMode;
        }

        public AutoLineInfo Info { get; private set; }
        /// <summary>
        /// 建任务时的多工装模式 (自动线在建任务前设置 _configCali.MultiToolMode)
        /// </summary>
        public bool MultiToolMode { get; private set; }
        public TaskState State { get; set; } = TaskState.Created;
        public AutoCaliWnd AutoWnd { get; } = new AutoCaliWnd();
    }
}
