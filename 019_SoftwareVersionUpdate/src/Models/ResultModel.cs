using Newtonsoft.Json;

namespace SoftwareVersionUpdate.Models
{
    /// <summary>
    /// 数据响应格式
    /// </summary>
    /// <typeparam name="T">数据格式类型</typeparam>
    public class ResultModel<T>
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int Code { get; set; } = 200;

        /// <summary>
        /// 是否成功标识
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
