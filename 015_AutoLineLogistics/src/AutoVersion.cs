/*
 * Holds the build date string for this program as one constant.
 */
namespace AutoLineLogistics
{
    class AutoVersion
    {
        /// <summary>
        /// 版本日期
        /// </summary>
        public const string BUILD_DATA = "2025.01.23";
    }
}
