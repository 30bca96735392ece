/*
 * Exposes one string constant; as a const, its value is copied into referencing assemblies when
 * they compile, so changing it needs those assemblies rebuilt.
 */
namespace GARRAVEX.Net
{
    public class AutoVersion
    {
        /// <summary>
        /// 打包时间
        /// </summary>
        public const string BUILD_DATA = "2025.01.23";
    }
}
