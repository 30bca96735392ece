/*
 * Holds one backup target directory for a task: where files go there, the file type and export
 * options used in it, and that directory's own custom report setup.
 */
using System;

namespace Common
{
    /// <summary>
    /// 备份的一个目标目录: 路径和在这个目录里导出的文件类型. Default: 用任务的文件类型
    /// </summary>
    [Serializable]
    public class BackupFileInfo
    {
        public string Path { get; set; } = "";

        public BackupParam.FileType FileType { get; set; }

        public bool Default { get; set; }

        public SystemDA.ExportType ExportTypee { get; set; }

        public bool ExportAux { get; set; }

        public bool ExportMainAuxMerge { get; set; }

        /// <summary>这个目录的自定义报表设置</summary>
        public CustomReportParam CustomReport { get; set; } = new CustomReportParam();
    }
}
