/*
 * Holds the build date string that SendPrtDataToTom parses as yyyy.MM.dd.
 */
namespace BTS
{
    public class AutoVersion
    {
        
        public const string BUILD_DATA = "2023.10.31";
    }
}
