/*
 * Plain data holder for one server backup record: machine, software and server identity strings,
 * the local IP list, the backup time and the finished-test marker.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 服务器备份记录 (表 btssc_backup_local_server / btssc_backup_remote_server 的一行)
    /// </summary>
    public class ServerBackup
    {
        /// <summary>
        /// Strings start empty and the list starts new, so a fresh record has no null members;
        /// AbsTime alone starts at DateTime.MinValue.
        /// </summary>
        public string MainboardSN { get; set; } = string.Empty;
        public string CpuID { get; set; } = string.Empty;
        public string SoftwareGuid { get; set; } = string.Empty;
        public string ComputerName { get; set; } = string.Empty;
        public string SoftwareVer { get; set; } = string.Empty;
        public string SvrGuid { get; set; } = string.Empty;
        public string SvrIP { get; set; } = string.Empty;
        public List<string> ListLocalIP { get; set; } = new List<string>();
        /// <summary>
        /// 备份时间
        /// </summary>
        public DateTime AbsTime { get; set; }
        /// <summary>
        /// 已完成备份的测试
        /// </summary>
        public string BackupFinishTest { get; set; } = string.Empty;
    }
}
