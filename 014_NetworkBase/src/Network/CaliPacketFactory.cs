/*
 * Creates calibration packets by type for the middle unit and the lower unit. Middle-unit packets
 * come from a switch that maps each CailEnum.CaliPacketZWJType to a class and stamps the type into
 * CmdIDEx2. Lower-unit packets come from a byte-keyed table of factory delegates, which the static
 * constructor fills once by creating one instance of each class and reading its XwjCmdID.
 * CreateXWJPrtclMsg then looks up the byte, creates a new packet and sets the board and channel
 * addresses. Both methods return null for a type they do not know.
 */
using System;
using System.Collections.Generic;
using Common.Cail;
using NetworkBase;

namespace Network
{
    /// <summary>
    /// 按类型造校准包: 中位机校准包(CaliZWJPacket)和下位机校准包(CaliXWJPacket)。
    /// 下位机包按命令码查表，表由各包类的构造函数给出的命令码建成，所以命令码只在包类里写一次。
    /// </summary>
    public static class CaliPacketFactory
    {
        /// <summary>
        /// Written only inside the static constructor and only read afterwards. Each value builds a
        /// new packet per call, so callers never share an instance.
        /// </summary>
        private static readonly Dictionary<byte, Func<CaliXWJPacket>> _dicXwj = new Dictionary<byte, Func<CaliXWJPacket>>();

        static CaliPacketFactory()
        {
            // Every factory here is invoked once during type initialization to learn its command
            // byte. If any of these constructors throws, the static constructor fails and every
            // later use of CaliPacketFactory throws TypeInitializationException.
            Func<CaliXWJPacket>[] all = new Func<CaliXWJPacket>[]
            {
                () => new CaliSetCartonNo(),
                () => new CaliSetCartonNoResp(),
                () => new CaliXWJBeginCali(),
                () => new CaliXWJBeginCaliResp(),
                () => new CaliXWJCheckDevStatus(),
                () => new CaliXWJCheckDevStatusResp(),
                () => new CaliXWJCheckOperaResult(),
                () => new CaliXWJCheckOperaResultResp(),
                () => new CaliXWJConnect(),
                () => new CaliXWJConnectResp(),
                () => new CaliXWJCtrlPower(),
                () => new CaliXWJCtrlPowerResp(),
                () => new CaliXWJEndCali(),
                () => new CaliXWJGetAucChannelValue(),
                () => new CaliXWJGetAucChannelValueResp(),
                () => new CaliXWJGetBaseInfo(),
                () => new CaliXWJGetBaseInfoResp(),
                () => new CaliXWJGetCaliBaseInfo(),
                () => new CaliXWJGetCaliBaseInfoResp(),
                () => new CaliXWJGetCaliData(),
                () => new CaliXWJGetCaliDataResp(),
                () => new CaliXWJGetCaliSegment(),
                () => new CaliXWJGetCaliSegmentResp(),
                () => new CaliXWJGetChgCurrBaseInfo(),
                () => new CaliXWJGetChgCurrBaseInfoResp(),
                () => new CaliXWJGetDisChgCurrBaseInfo(),
                () => new CaliXWJGetDisChgCurrBaseInfoResp(),
                () => new CaliXWJGetFixInfo(),
                () => new CaliXWJGetFixInfoResp(),
                () => new CaliXWJGetMeterValue(),
                () => new CaliXWJGetMeterValueResp(),
                () => new CaliXWJGetResisValue(),
                () => new CaliXWJGetResisValueResp(),
                () => new CaliXWJGetSampleInfo(),
                () => new CaliXWJGetSampleInfoResp(),
                () => new CaliXWJGetStartZeroPointResp(),
                () => new CaliXWJGetTemperatureValue(),
                () => new CaliXWJGetTemperatureValueResp(),
                () => new CaliXWJGetToolRTInfo(),
                () => new CaliXWJGetToolRTInfoResp(),
                () => new CaliXWJGetVoltBaseInfo(),
                () => new CaliXWJGetVoltBaseInfoResp(),
                () => new CaliXWJGetVoltCurr(),
                () => new CaliXWJGetVoltCurrResp(),
                () => new CaliXWJInitEEPROM(),
                () => new CaliXWJInitEEPROMResp(),
                () => new CaliXWJPeculiarFunction(),
                () => new CaliXWJPeculiarFunctionResp(),
                () => new CaliXWJPresureOrTempSet(),
                () => new CaliXWJPresureOrTempSetResp(),
                () => new CaliXWJSetCaliBaseInfo(),
                () => new CaliXWJSetCaliBaseInfoResp(),
                () => new CaliXWJSetCaliData(),
                () => new CaliXWJSetCaliDataResp(),
                () => new CaliXWJSetCaliSegment(),
                () => new CaliXWJSetCaliSegmentResp(),
                () => new CaliXWJSetChannelShut(),
                () => new CaliXWJSetChannelShutResp(),
                () => new CaliXWJSetChgCurrMaxMinLimit(),
                () => new CaliXWJSetDevConfig(),
                () => new CaliXWJSetDevConfigResp(),
                () => new CaliXWJSetDevPsn(),
                () => new CaliXWJSetDevPsnResp(),
                () => new CaliXWJSetDisChgCurrMaxMinLimit(),
                () => new CaliXWJSetEffectiveFunc(),
                () => new CaliXWJSetEffectiveFuncResp(),
                () => new CaliXWJSetMaxMinLimitResp(),
                () => new CaliXWJSetResetValue(),
                () => new CaliXWJSetResetValueResp(),
                () => new CaliXWJSetResisValue(),
                () => new CaliXWJSetResisValueResp(),
                () => new CaliXWJSetStepCC(),
                () => new CaliXWJSetStepCV(),
                () => new CaliXWJSetStepCVResp(),
                () => new CaliXWJSetStepDC(),
                () => new CaliXWJSetStepDV(),
                () => new CaliXWJSetStepNCV(),
                () => new CaliXWJSetStepNDV(),
                () => new CaliXWJSetTempType(),
                () => new CaliXWJSetTempTypeResp(),
                () => new CaliXWJSetToolMode(),
                () => new CaliXWJSetToolModeResp(),
                () => new CaliXWJSetToolOutPutVoltage(),
                () => new CaliXWJSetToolOutPutVoltageResp(),
                () => new CaliXWJSetTresistorTable(),
                () => new CaliXWJSetTresistorTableResp(),
                () => new CaliXWJSetValidRangeNum(),
                () => new CaliXWJSetValidRangeNumResp(),
                () => new CaliXWJSetVoltMaxMinLimit(),
                () => new CaliXWJSetVoltMaxMinLimitResp(),
                () => new CaliXWJStartZeroPoint(),
                () => new CaliXWJUnSupResp(),
            };
            foreach (Func<CaliXWJPacket> create in all)
            {
                // The indexer overwrites instead of throwing, so if two classes report the same
                // XwjCmdID the later one in the list wins silently. The instance created here only
                // to read the id is discarded.
                _dicXwj[create().XwjCmdID] = create;
            }
            // 充电、放电电流上下限的回应是同一种包
            _dicXwj[(byte)CailEnum.CaliXWJPacketType.CALI_XWJ_SET_MINVALUE_RESP] = () => new CaliXWJSetMaxMinLimitResp() { XwjCmdID = (byte)CailEnum.CaliXWJPacketType.CALI_XWJ_SET_MINVALUE_RESP };
            // The loop has already registered CaliXWJSetTempTypeResp under its own id; this line
            // adds a second key for the same class.
            _dicXwj[(byte)CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_XWJ_TEMPTYPE_RESP] = () => new CaliXWJSetTempTypeResp() { XwjCmdID = (byte)CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_XWJ_TEMPTYPE_RESP };
        }

        /// <summary>
        /// 中位机校准包；未知类型返回 null
        /// </summary>
        public static CaliZWJPacket CreatePackageInfo(CailEnum.CaliPacketZWJType type)
        {
            CaliZWJPacket pkt = null;
            switch (type)
            {
                case CailEnum.CaliPacketZWJType.透传消息:
                    pkt = new CaliPacketZWJMsgTransmit();
                    break;
                case CailEnum.CaliPacketZWJType.工作状态检查:
                    pkt = new CaliPacketZWJCheckWork();
                    break;
                case CailEnum.CaliPacketZWJType.校准占用操作:
                    pkt = new CaliPacketZWJOccupy();
                    break;
                case CailEnum.CaliPacketZWJType.校准占用检查:
                    pkt = new CaliPacketZWJCheckOccupy();
                    break;
                // From here the cases build the Resp classes, each pairing with a request case
                // above. XWJ_PROTOCOL gives the transmit response, QUERY_WORK_ST_PROTO the
                // work-check response, OCCUPY_DEV_CHL_PROTO the occupy response and
                // QUERY_OCCUPY_PROTO the occupy-check response.
                case CailEnum.CaliPacketZWJType.XWJ_PROTOCOL:
                    pkt = new CaliPacketZWJMsgTransmitResp();
                    break;
                case CailEnum.CaliPacketZWJType.QUERY_WORK_ST_PROTO:
                    pkt = new CaliPacketZWJCheckWorkResp();
                    break;
                case CailEnum.CaliPacketZWJType.OCCUPY_DEV_CHL_PROTO:
                    pkt = new CaliPacketZWJOccupyResp();
                    break;
                case CailEnum.CaliPacketZWJType.QUERY_OCCUPY_PROTO:
                    pkt = new CaliPacketZWJCheckOccupyResp();
                    break;
                // Returns before CmdIDEx2 is touched, so callers must check for null.
                default:
                    return null;
            }
            // Set after construction for every case, so the packet carries the requested type's
            // byte whatever its constructor left there.
            pkt.CmdIDEx2 = (byte)type;
            return pkt;
        }

        /// <summary>
        /// 下位机校准包: nBoxIndex 下位机序号、nChlIndex 板内通道序号(都从0起)；未知类型返回 null
        /// </summary>
        public static CaliXWJPacket CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType type, int nBoxIndex, int nChlIndex)
        {
            Func<CaliXWJPacket> create;
            // Only the low byte of the enum value serves as the key, matching the byte XwjCmdID
            // the table was built from. An unknown byte returns null.
            if (!_dicXwj.TryGetValue((byte)type, out create))
            {
                return null;
            }
            CaliXWJPacket pkt = create();
            // Both indices are narrowed to byte, so they must lie in 0–255. For example, nBoxIndex
            // 2 and nChlIndex 5 give BoardAddr 2 and ChannelAddr 5, while 256 would become 0.
            pkt.BoardAddr = (byte)nBoxIndex;
            pkt.ChannelAddr = (byte)nChlIndex;
            return pkt;
        }
    }
}
