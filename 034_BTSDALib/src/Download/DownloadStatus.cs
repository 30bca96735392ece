/*
 * Lists the states a download task moves through: queued, downloading, paused, waiting to stop,
 * waiting to export, exporting, finished or failed.
 */
namespace BTSDALib.Download
{
    /// <summary>
    /// 下载任务的状态
    /// </summary>
    public class DownloadStatus
    {
        public enum type
        {
            NA,
            /// <summary>排队等待下载</summary>
            radWaiting,
            radDownloading,
            radPause,
            /// <summary>下载完, 等待导出</summary>
            radWaitExport,
            radExporting,
            radFinished,
            radError,
            /// <summary>已要求停止, 等待正在运行的一块数据结束</summary>
            radWaitStop,
        }
    }
}
