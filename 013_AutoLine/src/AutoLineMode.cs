using Common;

namespace AutoLine
{
    /// <summary>
    /// 自动线设置页按启动模式显示/校验时用的名字
    /// </summary>
    public static class AutoLineMode
    {
        /// <summary>
        /// 乾泰人工工站: 手动出数经 RabbitMQ 上传 MES(QtUploadData, 设置 RabbitMqCfg/CustomUploadSettings)
        /// </summary>
        public const SystemSet.StartMode WcfUpgrade = SystemSet.StartMode.QT_人工工站;
    }
}
