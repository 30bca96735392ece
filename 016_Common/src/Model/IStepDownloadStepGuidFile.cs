namespace Common
{
    /// <summary>
    /// 等待中位机下载工步文件的窗口: 下载完成后用下载到的工步刷新显示
    /// </summary>
    public interface IStepDownloadStepGuidFile
    {
        /// <summary>
        /// 可从任意线程调用; step 为下载到的工步(Step)
        /// </summary>
        void RefreshDisplayStep(object step);
    }
}
