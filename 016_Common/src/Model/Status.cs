namespace Common
{
    /// <summary>
    /// 外部服务(大物流)调用结果的状态
    /// </summary>
    public class Status
    {
        /// <summary>
        /// 结果代码: OK(0) 为成功
        /// </summary>
        public enum CommonError
        {
            OK = 0,
        }
    }
}
