/*
 * Holds one build stamp string as a compile-time constant for this assembly.
 */
namespace Network
{
    class AutoVersion
    {
        public const string BUILD_DATA = "2025.01.23";
    }
}
