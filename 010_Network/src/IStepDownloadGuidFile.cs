namespace Network
{
    /// <summary>
    /// 等待独立下载GUID文件(条件、设置条件、模拟工步)的对象: DownloadStepGuidFileManager 列表方式下载时通知它
    /// </summary>
    public interface IStepDownloadGuidFile
    {
        /// <summary>全部GUID文件下载(或从缓存读取)完成</summary>
        void DownloadGuidFinish();

        /// <summary>下载仍在进行(每发一个请求、收到一段数据时调用)，等待方据此判断未超时</summary>
        void DownloadHeartBeat();
    }
}
