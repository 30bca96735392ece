/*
 * Converts the object to and from JSON text with Newtonsoft.Json. Parsing reports failure instead
 * of throwing and leaves the caller's instance untouched on blank text, bad JSON or a null result.
 */
using System;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// 客户端上报的本机信息, 以JSON文本存在表 bts_client_info 中
    /// </summary>
    public class BtsClientInfo
    {
        /// <summary>
        /// JSON文本
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// 从JSON文本还原; 文本无效时返回false, info不变
        /// </summary>
        public static bool TryParse(string str, ref BtsClientInfo info)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return false;
            }
            try
            {
                BtsClientInfo parsed = JsonConvert.DeserializeObject<BtsClientInfo>(str);
                // The text "null" deserializes to a null object without throwing, so it is treated
                // as invalid here.
                if (parsed == null)
                {
                    return false;
                }
                info = parsed;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
