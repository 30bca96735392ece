/*
 * Defines the backup status values, numbered from zero in declaration order: start, error,
 * finished and not finished.
 */
namespace Common
{
    /// <summary>
    /// 服务器备份的定义
    /// </summary>
    public static class ServerBackupDefine
    {
        /// <summary>
        /// 备份状态
        /// </summary>
        public enum BackupStatus
        {
            BackupStart,
            BackupErr,
            BackupFinish,
            BackupNoFinish,
        }
    }
}
