namespace BTS.Manual.HC
{
    internal partial class UpChlStatus
    {
        /// <summary>
        /// 上抛给HC的通道状态(ChlStatus.status 为其数值)
        /// </summary>
        public enum ChlType
        {
            /// <summary>
            /// 运行
            /// </summary>
            Runing = 1,
            /// <summary>
            /// 暂停
            /// </summary>
            Stop = 2,
            /// <summary>
            /// 测试完成
            /// </summary>
            Finish = 3,
            /// <summary>
            /// 报警
            /// </summary>
            protect = 4,
            /// <summary>
            /// 故障/离线
            /// </summary>
            Online = 5,
        }

        /// <summary>
        /// 本机监听的工步接口: 工步校验 / 工步启动
        /// </summary>
        private enum StepInfo
        {
            StepCheck,
            StepStart,
        }
    }
}
