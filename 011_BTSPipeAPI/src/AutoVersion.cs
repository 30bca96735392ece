/*
 * Holds the build-date constant that the device-info response puts into its client version.
 */
namespace BTS.PipeAPI
{
    internal class AutoVersion
    {
        public const string BUILD_DATA = "2025.01.23";
    }
}
