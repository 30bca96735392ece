/*
 * Gathers what callers need from one link to a mid-level unit: its address, version, connection
 * state and count of consecutive connect failures; device and channel lookup by type and IDs;
 * channel and device commands such as stop, continue, jump, state reset and alarm fetch; and login
 * state. SetUserLoginSuccess takes the group and user info types of a PacketGetPopedomResp reply,
 * and LoginOut is its counterpart.
 */
using System.Collections.Generic;
using Common;
using Common.Version;

namespace Network
{
    /// <summary>
    /// 与一台中位机的联机(Client 实现)：界面、接口和自动线通过它查设备、通道并下发命令
    /// </summary>
    public interface IClient
    {
        /// <summary>中位机IP</summary>
        string SvrIP { get; }
        /// <summary>中位机端口</summary>
        string Port { get; }
        /// <summary>中位机版本(登录后由中位机推送)</summary>
        ServerVersion SvrVersion { get; }
        bool Connected { get; }
        /// <summary>连续连接失败的次数</summary>
        int ConnectCount { get; }
        string CurrUserName { get; }
        List<Channel> ListAllChl { get; }
        /// <summary>
        /// devType defaults to 0, the enum's zero value, here and in LookForAllChls; channel lookup
        /// by unit takes int IDs, while device lookups take a ushort ID.
        /// </summary>
        List<Device> LookForAllDev(DevType.type devType = 0);
        Device LookForDev(DevType.type devType, ushort sDevID);
        Channel LookForChl(DevType.type devType, int nDevID, int nUnitID, int nChlID);
        List<Channel> LookForChls(DevType.type devType, ushort sDevID);
        List<Channel> LookForAllChls(DevType.type devType = 0);
        void SendStop(List<Channel> listChl, bool bAllowStopWhenPause);
        void SendContinue(List<Channel> listChl);
        void SendStopAll(DevType.type devType, ushort sDevID, bool bAllowStopWhenPause);
        void SendJump(List<Channel> listChl, List<int> listSubStep);
        void SendResetChlStatus(List<Channel> listChl, bool bAllow = true);
        void SendGetAlarm(DevType.type devType, ushort sDevID, bool bClearAllDevAlarm, List<Channel> listChl);
        List<int> LookForCombDevIDByRealDevID(byte btDevType, ushort sDevID);
        /// <summary>当前登录用户的组(权限)</summary>
        BTSCS.PacketGetPopedomResp.UGroupInfo UserGroup { get; }
        BTSCS.PacketGetPopedomResp.UserInfo UserInfo { get; }
        bool IsUserLogin { get; }
        void SetUserLoginSuccess(BTSCS.PacketGetPopedomResp.UGroupInfo userGroup, BTSCS.PacketGetPopedomResp.UserInfo userInfo);
        void LoginOut();
        /// <summary>断开并释放联机</summary>
        void Dispose();
    }
}
