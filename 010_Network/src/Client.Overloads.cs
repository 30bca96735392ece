/*
 * Overloads on Client that fill in default arguments and forward to fuller overloads.
 * Auxiliary-channel lookups pass ChlType.type.Null and type number 0. Query sends pass null as the
 * caller and 0 for unit, channel and test ID. Result codes given as int are cast to uint before
 * they are forwarded.
 */
using System.Collections.Generic;
using Common;

namespace Network
{
    /// <summary>
    /// 短参数的调用形式：设备上线后的查询(Client.LoginDevList)和旧协议实时数据(Client.LoginDevList / Client.RtData79To82)按这些形式调用
    /// </summary>
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// 按辅助通道号查找(旧协议设备只按辅助通道号索引，类型和类型号不参与)
        /// </summary>
        public AuxChl LookForAuxChl(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID)
        {
            return LookForAuxChl(devType, sDevID, btUnitID, nChlID, nAuxID, ChlType.type.Null, 0);
        }

        /// <summary>
        /// 按辅助通道号和类型查找，类型号为0
        /// </summary>
        public AuxChl LookForAuxChl(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID, ChlType.type chlType)
        {
            return LookForAuxChl(devType, sDevID, btUnitID, nChlID, nAuxID, chlType, 0);
        }

        /// <summary>
        /// 获取中位机IP，回应不带调用者
        /// </summary>
        public void SendGetZwjIP(DevType.type devType, ushort sDevID)
        {
            SendGetZwjIP(devType, sDevID, null);
        }

        /// <summary>
        /// 获取整台设备的中位机SN(单元、通道、测试ID为0，回应不带调用者)
        /// </summary>
        public void SendGetZwjSnEx(DevType.type devType, ushort sDevID)
        {
            SendGetZwjSnEx(devType, sDevID, 0, 0, 0, null);
        }

        /// <summary>
        /// 获取整台设备的下位机SN(单元、通道、测试ID为0，回应不带调用者)
        /// </summary>
        public void SendGetXwjSn(DevType.type devType, ushort sDevID)
        {
            SendGetXwjSn(devType, sDevID, 0, 0, 0, null);
        }

        /// <summary>
        /// 获取整台设备的版本信息(单元、通道、测试ID为0，回应不带调用者)
        /// </summary>
        public void SendGetVersionInfo(DevType.type devType, ushort sDevID)
        {
            SendGetVersionInfo(devType, sDevID, 0, 0, 0, null);
        }
    

        /// <summary>
        /// 回应结果按 int 传入(Packet.Result)的形式
        /// </summary>
        protected CmdToSvr SendNextCmd(DevType.type devType, ushort sDevID, CmdToSvr.CmdType cmdType, int iResult)
        {
            // The cast is unchecked unless the build enables overflow checking, so a negative int
            // wraps; for example, -1 becomes 4294967295.
            return SendNextCmd(devType, sDevID, cmdType, (uint)iResult);
        }

        protected CmdToSvr SendNextCmd(DevType.type devType, ushort sDevID, List<CmdToSvr.CmdType> listCmdType, int iResult)
        {
            // Same int-to-uint cast, for a list of command types.
            return SendNextCmd(devType, sDevID, listCmdType, (uint)iResult);
        }

        /// <summary>
        /// 不带回应结果的形式(结果按成功处理)
        /// </summary>
        protected CmdToSvr SendNextCmd(DevType.type devType, ushort sDevID, CmdToSvr.CmdType cmdType)
        {
            // Passing 0u selects the uint overload, the same one the int forms reach.
            return SendNextCmd(devType, sDevID, cmdType, 0u);
        }

        private void SendEventResetStep(object parent, byte btDevType, ushort sDevID, byte btUnitID, ulong nChlID, int nResult, Step step = null, StepStartXmlInfo xmlInfo = null)
        {
            // nChlID stays ulong, so this reaches the ulong-channel overload; only the result is
            // cast to uint.
            SendEventResetStep(parent, btDevType, sDevID, btUnitID, nChlID, (uint)nResult, step, xmlInfo);
        }

        private void SendEventResetStep(object parent, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, int nResult, Step step = null, StepStartXmlInfo xmlInfo = null)
        {
            // The int-channel counterpart; the channel's type decides which fuller overload runs,
            // with step and xmlInfo passed through unchanged.
            SendEventResetStep(parent, btDevType, sDevID, btUnitID, nChlID, (uint)nResult, step, xmlInfo);
        }

        /// <summary>
        /// 获取通道视图，回应不带调用者
        /// </summary>
        public void SendGetChlView(DevType.type devType, ushort sDevID)
        {
            SendGetChlView(devType, sDevID, null);
        }
    }
}
