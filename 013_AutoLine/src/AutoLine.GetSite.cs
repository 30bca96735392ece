namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// MES 站点 (配置 MesSite); 未配置时返回 false
        /// </summary>
        public static bool GetSite(FixtureStatus fix, AutoLineSysConfig config, out string strSite)
        {
            strSite = config == null ? string.Empty : (config.MesSite ?? string.Empty).Trim();
            return !string.IsNullOrEmpty(strSite);
        }
    }
}
