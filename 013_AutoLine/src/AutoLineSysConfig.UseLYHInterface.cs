using Common;

namespace AutoLine
{
    public partial class AutoLineSysConfig
    {
        /// <summary>
        /// 是否使用 LYH 接口 (充放一体_四川、G174 等模式的 MES/数据库上传走 LYH 接口)
        /// </summary>
        [IniConventionalAttributes]
        public bool UseLYHInterface { get; set; }
    }
}
