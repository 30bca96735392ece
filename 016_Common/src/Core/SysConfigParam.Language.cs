namespace Common
{
    /// <summary>
    /// 系统配置 (本文件只有语言枚举; 其余成员在 Config/SysConfigParam.cs)
    /// </summary>
    public partial class SysConfigParam
    {
        /// <summary>
        /// 语言. 0..4 的顺序与界面区域对应: zh-CN, en, zh-TW, ko, ja (Language.ini 里存数值, 0为中文)
        /// 同一语言在各处代码里有多个名字, 它们取同一个值
        /// </summary>
        public enum Language_Tpye
        {
            /// <summary>
            /// 简体中文 zh-CN
            /// </summary>
            Chinese = 0,
            /// <summary>
            /// 英文 en
            /// </summary>
            English = 1,
            /// <summary>
            /// 繁体中文 zh-TW
            /// </summary>
            TraditionalChinese = 2,
            /// <summary>
            /// 韩文 ko
            /// </summary>
            Korean = 3,
            /// <summary>
            /// 日文 ja
            /// </summary>
            Japanese = 4,
            /// <summary>
            /// 中英文混合(界面按中文)
            /// </summary>
            Chinese_En_Mix = 5,
            /// <summary>
            /// 跟随操作系统
            /// </summary>
            system = 6,
            /// <summary>
            /// 无(下位机语言权限: 不允许)
            /// </summary>
            None = 7,
            /// <summary>
            /// 按文件
            /// </summary>
            File = 8,

            CH = Chinese,
            CHINESE = Chinese,
            ZH_CN = Chinese,
            TYPE_CHINESE = Chinese,
            Simplified = Chinese,
            Simplified_Chinese = Chinese,
            simpleChinese = Chinese,
            Normal = Chinese,
            EN = English,
            ENGLISH = English,
            enUS = English,
            TYPE_CHINESETW = TraditionalChinese,
            Traditional = TraditionalChinese,
            Korea = Korean,
        }
    }
}
