using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// TOM HTTP 接口种类: 拉线配置 (AutoLineSysConfig.ListTomHttp) 中每个地址的用途, 配置界面以 Text 显示, 以 GetType 取回
    /// </summary>
    public static class TomHttp
    {
        public enum Type
        {
            None = 0,
            /// <summary>上传设置</summary>
            PostSet,
            /// <summary>上传结果</summary>
            PostResult,
            /// <summary>通道告警</summary>
            CHL_ALARMS,
        }

        /// <summary>
        /// 配置界面提供的种类
        /// </summary>
        public static readonly List<Type> DefaultType = new List<Type> { Type.PostSet, Type.PostResult, Type.CHL_ALARMS };

        public static string Text(Type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// Text 的反向: 未知文本得到 None
        /// </summary>
        public static Type GetType(string text)
        {
            foreach (Type t in Enum.GetValues(typeof(Type)))
            {
                if (Text(t) == text)
                {
                    return t;
                }
            }
            return Type.None;
        }
    }
}
