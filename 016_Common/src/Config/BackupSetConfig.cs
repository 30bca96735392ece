/*
 * BackupManager loads and saves this container as a whole: the task list, the default task and the
 * enabled flag.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 自动备份任务集(*.config 二进制文件): 任务列表, 启动工步时的默认备份设置及是否启用
    /// </summary>
    [Serializable]
    public class BackupSetConfig
    {
        public List<BackupParam> ListBackup { get; set; } = new List<BackupParam>();

        public BackupParam Default { get; set; } = new BackupParam();

        public bool IsSetBackup { get; set; }
    }
}
