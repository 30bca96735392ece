/*
 * Turns an event code into display text: codes 1 and 2 take localized resource strings, and every
 * other code, including 0 and negatives, becomes its decimal digits.
 */
namespace Common
{
    /// <summary>
    /// 工装上报的设备离线/上线事件码的显示文字(0 为没有事件, 调用者不显示)
    /// </summary>
    public static class DZDSDevOffOnline
    {
        /// <summary>1 离线, 2 上线; 其他码显示码值</summary>
        public static string GetDevOffOnline(int code)
        {
            switch (code)
            {
                case 1:
                    return Resource.Resource.offline;
                case 2:
                    return Resource.Resource.online;
                default:
                    return code.ToString();
            }
        }
    }
}
