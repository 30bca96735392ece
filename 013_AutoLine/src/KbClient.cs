using Newtonsoft.Json.Linq;

namespace AutoLine
{
    /// <summary>
    /// 看板客户端 (AutoLine.KbObject): DSN 启动时从看板接口取配置
    /// </summary>
    public class KbClient
    {
        /// <summary>
        /// 向看板接口 (GET strUrl) 取配置; 应答为 JSON 对象, 连不上或应答不是 JSON 时抛出
        /// </summary>
        // The kanban is an HTTP interface like the other MES calls here (HttpHelper), answering JSON (JObject as LTLogin/Pief read replies)
        public JObject GetConfiguration(string strUrl)
        {
            return JObject.Parse(Common.Helper.HttpHelper.HttpRequest(strUrl));
        }
    }
}
