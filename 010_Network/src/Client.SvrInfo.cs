/*
 * Exposes read-only login information about the server and about this end. The server identity
 * strings can only be set inside the class. The connection type is LocalType passed through as is,
 * the login client type is a constant, and the device-list mode is decided from SvrVersion. The
 * server status properties read fields of _svrStatus and cast them to int on every access, so they
 * show whatever that object holds at the time of the read.
 */
using System;
using Common;

namespace Network
{
    /// <summary>
    /// 登录信息：中位机推送的服务器信息(0x81)、本端连接类型、设备列表方式
    /// </summary>
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>中位机GUID</summary>
        public string SvrGuid { get; private set; } = string.Empty;

        /// <summary>中位机主板序列号</summary>
        public string BasebordSerialNum { get; private set; } = string.Empty;

        /// <summary>中位机操作系统版本</summary>
        public string SysVer { get; private set; } = string.Empty;

        /// <summary>中位机电脑名</summary>
        public string ComputerName { get; private set; } = string.Empty;

        /// <summary>
        /// 登录时的连接类型(本端作为哪一类设备连接：终端机为 DevType.type.Client)
        /// </summary>
        public DevType.type ClientType
        {
            // Returns LocalType without checking it; a value outside the declared DevType.type
            // members still comes back, and IsDevTypeType is what tells the two cases apart.
            get { return LocalType; }
        }

        /// <summary>
        /// 登录包里发给中位机的客户端类型
        /// </summary>
        public BTS.ClientType ClientSpecialType
        {
            // Fixed value: every login reports ProgramUseJustForYun whatever LocalType is.
            get { return BTS.ClientType.ProgramUseJustForYun; }
        }

        /// <summary>
        /// 连接类型是否为已定义的设备类型
        /// </summary>
        private bool IsDevTypeType
        {
            // Enum.IsDefined compares against the declared members only, so a LocalType cast from
            // an unlisted number gives false.
            get { return Enum.IsDefined(typeof(DevType.type), LocalType); }
        }

        /// <summary>
        /// 是否用道半协议一次获取所有类型的设备列表(0x21B)：2048 以上的中位机支持，
        /// 否则按 MASTER/SLAVE/ANALOG/BMS 逐类获取(0x5E)
        /// </summary>
        public bool AllowUndefinedDev
        {
            // Compares the numeric value of SvrVersion: for example, 2047 gives false and the
            // per-type fetch, while 2048 or higher gives true and the single all-types request.
            get { return (int)SvrVersion >= 2048; }
        }

        #region 中位机状态(心跳回应 0x8211 更新，界面读取)
        /// <summary>磁盘状态</summary>
        public int SvrDisStatus { get { return (int)_svrStatus.SvrDiskStatus; } }
        /// <summary>内存状态</summary>
        public int SvrMemoryStatus { get { return (int)_svrStatus.SvrMemoryStatus; } }
        /// <summary>线程状态</summary>
        public int SvrThreadStatus { get { return (int)_svrStatus.SvrThreadStatus; } }
        /// <summary>数据库状态</summary>
        public int SvrMysqlStatus { get { return (int)_svrStatus.SvrMysqlStatus; } }
        /// <summary>数据库所在盘</summary>
        public string DbRoot { get { return _svrStatus.DbRoot; } }
        /// <summary>
        /// Total and free size of the database drive, cast to int from the _svrStatus fields; the
        /// unit is whatever the server reports.
        /// </summary>
        public int DbTotalDisk { get { return (int)_svrStatus.DbTotalDisk; } }
        public int DbFreeDisk { get { return (int)_svrStatus.DbFreeDisk; } }
        /// <summary>数据文件所在盘</summary>
        public string NdcRoot { get { return _svrStatus.NdcRoot; } }
        /// <summary>
        /// Total and free size of the data-file drive, read the same way as the database drive.
        /// </summary>
        public int NdcTotalDisk { get { return (int)_svrStatus.NdcTotalDisk; } }
        public int NdcFreeDisk { get { return (int)_svrStatus.NdcFreeDisk; } }
        #endregion
    }
}
