/*
 * Declares the scan-gun group, giving AutoLineConfigFieldsPage a heading and the setting names for
 * two IP and port pairs, ScannerCom and ScanCount.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 扫码枪
    /// </summary>
    public class AutoLineConfigScanCodeGun : AutoLineConfigFieldsPage
    {
        public AutoLineConfigScanCodeGun()
            : base("扫码枪",
                "GunIPaddress",
                "GunProtnumber",
                "CodeScannerIP",
                "CodeScannerPort",
                "ScannerCom",
                "ScanCount")
        {
        }
    }
}
