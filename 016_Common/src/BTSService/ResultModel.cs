/*
 * Envelope for version-service replies. Code starts at 200, so a reply whose JSON has no code
 * field keeps 200.
 */
namespace Common.BTSService
{
    /// <summary>
    /// 版本服务的响应格式(与升级服务器的响应相同: code、success、msg、response)
    /// </summary>
    public class ResultModel<T>
    {
        public int Code { get; set; } = 200;

        public bool Success { get; set; }

        public string Msg { get; set; }

        public T Response { get; set; }
    }
}
