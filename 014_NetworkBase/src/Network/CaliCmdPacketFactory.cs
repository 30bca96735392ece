/*
 * Converts the new calibration UI's CaliEnum types into CailEnum values by casting through int,
 * then hands off to CaliPacketFactory. Both enums must therefore keep equal numbers, and an
 * unmatched number yields null.
 */
using Common.Cail;
using Common.NewCali;
using NetworkBase;

namespace Network
{
    /// <summary>
    /// 新校准界面的包工厂: 包类型与 CailEnum 的数值相同, 由 CaliPacketFactory 造包
    /// </summary>
    public static class CaliCmdPacketFactory
    {
        public static CaliZWJPacket CreatePacketInfo(CaliEnum.CaliZwjPacketTypes type)
        {
            return CaliPacketFactory.CreatePackageInfo((CailEnum.CaliPacketZWJType)(int)type);
        }

        public static CaliXWJPacket CreateXwjPacketInfo(CaliEnum.CaliXwjPacketTypes type, int nBoxIndex, int nChlIndex)
        {
            return CaliPacketFactory.CreateXWJPrtclMsg((CailEnum.CaliXWJPacketType)(int)type, nBoxIndex, nChlIndex);
        }
    }
}
