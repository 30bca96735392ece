namespace BTS.MiniCell352.LineAllLog
{
    partial class N2LineLog
    {
        /// <summary>
        /// 服务器日志行所属的设备号(dev_uid 中的设备号部分)
        /// </summary>
        public ushort dev_uid { get; set; }
    }
}
