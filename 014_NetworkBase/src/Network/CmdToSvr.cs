/*
 * Base for a queued command: it holds the connection, the target device, the response type to
 * match, and the timing of the last send. SendCmd and ResendCmd only stamp the send time and the
 * retry count, so an override sends its packet and then calls the base. SendNextCmd returns false
 * here, so a command that keeps it ends with its first successful response. IsTimeOut and
 * AllowResend let the caller choose between resending and giving up, and the two log helpers
 * describe each outcome.
 */
using System;

namespace Network
{
    /// <summary>
    /// 发送队列中的命令：每台设备一个队列，队首命令发出后等待回应，
    /// 回应到达时 SendNextCmd 发送本命令的下一包(返回 false 表示命令完成)，超时则 ResendCmd 重发。
    /// </summary>
    public class CmdToSvr
    {
        /// <summary>
        /// 命令类型。调用方来自不同版本，同一种命令有几种写法，它们取同一个值，
        /// 这样回应按任一写法都能匹配到队首命令。
        /// </summary>
        public enum CmdType
        {
            Unknow = 0,
            //登录
            Login,
            /// <summary>
            /// Aliases share one value, so CmdType.login == CmdType.Login. When such a value is
            /// printed, as in the log helpers below, .NET does not specify which of its names
            /// appears.
            /// </summary>
            login = Login,
            //启动
            Start,
            start = Start,
            START = Start,
            CT_Start = Start,
            CT_StartStep = Start,
            typeStart = Start,
            sendStartInfo = Start,
            sendStartInfoPlus = Start,
            /// <summary>
            /// A member without an initializer takes the previous member's value plus one, aliases
            /// included. sendStepSnPlus follows sendStartInfoPlus (Start, 2) and so is 3, a type of
            /// its own, and ResetStep becomes 4. Inserting a member shifts every later value.
            /// </summary>
            sendStepSnPlus,
            //复位工步
            ResetStep,
            RESET_STEP = ResetStep,
            CT_ResetStep = ResetStep,
            StepReset = ResetStep,
            cmdResetStep = ResetStep,
            //调序
            Move,
            MOVE = Move,
            MoveEx = Move,
            Move2 = Move,
            movePos = Move,
            typeMove = Move,
            //升级调序
            UpgradeMove,
            UPGRADE_UPDATE = UpgradeMove,
            CT_UpgradeMove = UpgradeMove,
            CT_StartUpgradeMove83 = UpgradeMove,
            CMDTypeUpgradMove = UpgradeMove,
            upgradeMovePlus = UpgradeMove,
            //接续测试
            HisContinue,
            HISTORY_CONTINUE = HisContinue,
            CT_HisContinue = HisContinue,
            HisContinueEx = HisContinue,
            CMDTypeHisTestStepCon = HisContinue,
            //升级中位机
            UpdateZwj,
            升级中位机 = UpdateZwj,
            //升级下位机
            UpdateXwj,
            UpdateXwjEx = UpdateXwj,
            升级下位机 = UpdateXwj,
            //版本信息
            GetVersionInfo,
            CT_GetVersionInfo = GetVersionInfo,
            GetZwjSn,
            CT_GetZwjSn = GetZwjSn,
            GetZwjVer,
            GetZwjIP,
            GetXwjSn,
            GetXwjVer,
            //权限
            CT_GetPopedom,
            CT_SetPopedom,
            //BMS
            SearchBmsId,
            BmsIdSearch = SearchBmsId,
            //其他
            CMDType81,
            CMDType82,
            CMDTypePlateBoot,
            STEP_76,
            WORD_80,
            AUX,
            DEV_SETTING,
            typeSet,
            typeGetChlView,
            FormationResult,
            GetAlarm,
            PutAdapterJson,
            PutFile,
            SetMap,
            setDBC,
            SERVER_CMD_CALI,
            cmdJump,
            cmdResetChlStatus,
            cmdSetGrobalProtect,
            cmdSyncSafeSpeed,
            启动通道,
            查询通道状态,
            获取预约暂停,
        }

        /// <summary>
        /// The type a response must match to complete this command. Multi-stage subclasses change
        /// it before each send.
        /// </summary>
        protected CmdType _currCmdType = CmdType.Unknow;
        private OnLineInterface _sendNetWork;
        protected byte _devType;
        protected ushort _devID;
        /// <summary>
        /// Starts at construction time, so IsTimeOut counts from creation until the first send.
        /// </summary>
        private DateTime _lastSendTime = DateTime.Now;
        private int _resendTimes;
        /// <summary>系统设置，由发送命令的客户端传入</summary>
        public Common.SysConfigParam sysConfig = new Common.SysConfigParam();

        public CmdToSvr(OnLineInterface netWork)
        {
            _sendNetWork = netWork;
        }

        public CmdToSvr(OnLineInterface netWork, byte btDevType, ushort sDevID)
        {
            _sendNetWork = netWork;
            _devType = btDevType;
            _devID = sDevID;
        }

        public CmdType CurrCmdType { get { return _currCmdType; } set { _currCmdType = value; } }
        /// <summary>发送命令所用的网络连接</summary>
        public OnLineInterface SendNetWork { get { return _sendNetWork; } set { _sendNetWork = value; } }
        public byte DevType { get { return _devType; } set { _devType = value; } }
        public ushort DevID { get { return _devID; } set { _devID = value; } }
        public DateTime LastSendTime { get { return _lastSendTime; } set { _lastSendTime = value; } }
        public int ResendTimes { get { return _resendTimes; } set { _resendTimes = value; } }

        /// <summary>
        /// 发送命令(第一包)
        /// </summary>
        public virtual void SendCmd()
        {
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }

        /// <summary>
        /// 超时重发当前包
        /// </summary>
        public virtual void ResendCmd()
        {
            LastSendTime = DateTime.Now;
            ResendTimes++;
        }

        /// <summary>
        /// 收到成功回应后发送下一包，返回 false 表示命令已全部发送完成
        /// </summary>
        public virtual bool SendNextCmd()
        {
            // Single-packet commands keep this default, so their first successful response
            // completes them.
            return false;
        }

        /// <summary>
        /// 距上次发送超过 nSeconds 秒
        /// </summary>
        public bool IsTimeOut(int nSeconds)
        {
            // The comparison is strictly greater, so with nSeconds 5 a command sent exactly 5.0
            // seconds ago has not yet timed out.
            return (DateTime.Now - LastSendTime).TotalSeconds > nSeconds;
        }

        /// <summary>
        /// 已重发次数小于 nMaxTimes 时允许重发
        /// </summary>
        public bool AllowResend(int nMaxTimes)
        {
            // With nMaxTimes 3, resends are allowed while the count is 0, 1 or 2, so at most three
            // resends follow the first send.
            return ResendTimes < nMaxTimes;
        }

        public string AllowResendLog(uint uKey)
        {
            // The device key is printed in hex, so 10001 appears as 2711, and the type appears as
            // one of its enum names.
            return string.Format("设备{0:X}命令{1}超时，第{2}次重发", uKey, CurrCmdType, ResendTimes);
        }

        public string TimeOutLog(uint uKey)
        {
            return string.Format("设备{0:X}命令{1}超时，已重发{2}次，放弃", uKey, CurrCmdType, ResendTimes);
        }
    }
}
