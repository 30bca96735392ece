namespace Updater.Models
{
    /// <summary>
    /// 升级服务器的响应格式
    /// </summary>
    /// <typeparam name="T">数据类型</typeparam>
    public class ResultModel<T>
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int Code { get; set; } = 200;

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public T Response { get; set; }
    }
}
