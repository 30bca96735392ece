/*
 * Build stamp string that RunCmd embeds in both exporter version labels.
 */
namespace BTSDAExReport
{
    internal class AutoVersion
    {
        public const string BUILD_DATA = "2023.10.31";
    }
}
