/*
 * Pretty-prints JSON text for log output with Json.NET, falling back to the unchanged input.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 把 JSON 文本格式化为缩进形式 (写日志用); 不是 JSON 的文本原样返回
        /// </summary>
        public static string ConvertJsonString(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return str;
            }
            try
            {
                return JToken.Parse(str).ToString(Formatting.Indented);
            }
            catch (JsonReaderException)
            {
                // Only parse errors are caught here; null, empty or whitespace input has already
                // returned without parsing.
                return str;
            }
        }
    }
}
