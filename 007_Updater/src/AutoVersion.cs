/*
 * Exposes a fixed build stamp string; instances hold no state.
 */
namespace Updater
{
    class AutoVersion
    {
        public AutoVersion()
        {
        }

        /// <summary>
        /// Const values are inlined into the code that uses them at compile time.
        /// </summary>
        public const string BUILD_DATA = "2022.12.26";
    }
}
