/*
 * Device ID page. StartDevID and StrDevID also appear on the device-information page, and both
 * rows edit the same shared config object.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 设备ID
    /// </summary>
    public class AutoLineConfigDeviceID : AutoLineConfigFieldsPage
    {
        public AutoLineConfigDeviceID()
            : base("设备ID",
                "DevID",
                "StartDevID",
                "StrDevID",
                "deviceCode",
                "StationCode")
        {
        }
    }
}
