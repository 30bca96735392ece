/*
 * Holds the build label as a compile-time string constant.
 */
namespace Bramedor.BTS.Service
{
    internal class AutoVersion
    {
        public const string BUILD_DATA = "2024.07.29";
    }
}
