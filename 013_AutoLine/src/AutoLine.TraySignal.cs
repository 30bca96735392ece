using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 托盘就绪到达感应器: 夹具所在 N2 床位有托盘
        /// </summary>
        // As OpenBed (QH uses the N2 bed) and GetCellStatusRun: the device of the fixture (GetZwjDevID) carries
        // PlcStatusN2 with four beds; a missing device or bed counts as no tray.
        private bool TraySignal(FixtureStatus fix)
        {
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            if (listFixtureConfig == null || listFixtureConfig.Count < 1)
            {
                return false;
            }
            Device dev = _client.LookForDev(DeviceType, GetZwjDevID(fix.FixtureID, listFixtureConfig[0].DevID));
            if (dev == null || dev.PlcStatusN2 == null)
            {
                return false;
            }
            int nBedID = (fix.FixtureID - 1) % _config.FixCountEachDev;
            return nBedID < 4 && dev.PlcStatusN2.HaveTray(nBedID);
        }
    }
}
