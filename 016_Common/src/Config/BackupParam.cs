/*
 * Describes one channel's backup task: the channel and test it belongs to, how and when files are
 * exported, how they are named and placed, and its run state. Clone gives an independent copy with
 * its own lists, and can reset it as a fresh task. GetNextBackupTime works out the next timed run
 * from the last run or the creation time. Path builds the target file path from the directory
 * options and the naming mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// 一个通道的备份任务: 备份方式、文件类型和文件名、目录、状态
    /// </summary>
    [Serializable]
    public class BackupParam
    {
        /// <summary>
        /// 备份文件类型
        /// </summary>
        public enum FileType
        {
            Csv = 0,
            Xls = 1,
            NdaFile = 2,
            txt = 3,
            excel = 4,
            CSV = 5,
            MbCSV = 6,
            Excel = 7,
            AllStep = 8,
            Csv1 = 9,
            Csv2 = 10,
            Neda = 11,
            NDA = 12,
            EXCEL = 13,
        }

        /// <summary>
        /// 备份文件名方式
        /// </summary>
        public enum FileNameType
        {
            Name = 0,
            YySeq = 1,
            Barcode = 2,
            Sn = 3,
            Custom = 4,
            自定义文件名 = 5,
            FileOrignalName = 6,
            CustomizedWithTimeAndRep = 7,
            ChlNum = 8,
            Last = 9,
            WorkID = 10,
            Count = 11,
            DevProj_Time = 12,
        }

        /// <summary>
        /// 备份方式(可按位组合)
        /// </summary>
        [Flags]
        public enum BackupType
        {
            /// <summary>
            /// Each value is a separate bit, so several modes combine in BackupTypee; None is the
            /// empty set.
            /// </summary>
            None = 0,
            AutoExecute = 1 << 0,
            OnTime = 1 << 1,
            Free = 1 << 2,
            Server = 1 << 3,
            AutoGen = 1 << 4,
            结束信息表除外的所有表 = 1 << 5,
            当前实时数据表 = 1 << 6,
            BackupPath = 1 << 7,
            BackupBoth = 1 << 8,
            Auto = 1 << 9,
            StartStep = 1 << 10,
            Step = 1 << 11,
            Data = 1 << 12,
            Share = 1 << 13,
            Mysql = 1 << 14,
            Nda = 1 << 15,
            EndStepFile = 1 << 16,
        }

        /// <summary>
        /// 备份任务状态
        /// </summary>
        public enum TaskStatus
        {
            Run = 0,
            Stop = 1,
            发送成功 = 2,
            Searching = 3,
            Searched = 4,
            Finish = 5,
            Handle = 6,
            Remove = 7,
        }

        public List<BackupFileInfo> BackupFileInfos { get; set; } = new List<BackupFileInfo>();

        public string SvrIP { get; set; } = "";

        public DevType.type DeviceType { get; set; }

        public int DevID { get; set; }

        public int UnitID { get; set; }

        public int ChlID { get; set; }

        public int UnitIDDisplay { get; set; }

        public int ChlIDDisplay { get; set; }

        public uint TestID { get; set; }

        public uint LastSeqID { get; set; }

        public int Index { get; set; }

        public bool Is9s { get; set; }

        /// <summary>
        /// 9系列: 中位机的 nuid
        /// </summary>
        public uint Nuid { get; set; }

        /// <summary>
        /// 自定义报表的设置
        /// </summary>
        public CustomReportParam CustomReport { get; set; } = new CustomReportParam();

        public int MidType9 { get; set; }

        public BackupType BackupTypee { get; set; } = BackupType.None;

        public FileType FileTypee { get; set; }

        public FileNameType FileNameTypee { get; set; } = FileNameType.Name;

        public TaskStatus TaskStatuss { get; set; }

        public string BackupDir { get; set; } = "";

        public string RemoteDir { get; set; } = "";

        public string CustomFileName { get; set; } = "";

        public bool AddTimeWhenRepeat { get; set; }

        public bool CreateDirByDate { get; set; }

        public bool CreateDirByRemark { get; set; }

        /// <summary>
        /// Minutes between timed backups, as used by GetNextBackupTime; zero or less turns timed
        /// backup off.
        /// </summary>
        public int OnTimeInterval { get; set; }

        public int FixedTime { get; set; }

        public int FreeTime { get; set; }

        public SystemDA.ExportType ExportTypee { get; set; }

        public bool ExportAux { get; set; }

        public bool ExportMainAuxMerge { get; set; }

        public bool SaveFileNameMiddleLine { get; set; }

        public List<SystemSet.CustomFileNameType> AllCustomFileNameTypee { get; set; } = new List<SystemSet.CustomFileNameType>();

        public List<SystemSet.CustomFileNameType> SelectCustomFileNameType { get; set; } = new List<SystemSet.CustomFileNameType>();

        public DateTime CreateTime { get; set; } = DateTime.Now;

        /// <summary>
        /// MinValue means the task has never backed up; GetNextBackupTime and BackupManagerHis then
        /// use CreateTime.
        /// </summary>
        public DateTime LastBackupTime { get; set; } = DateTime.MinValue;

        public string LastBackupFilePath { get; set; } = "";

        public bool LastBackupResult { get; set; }

        public bool IsPaused { get; set; }

        public bool FreeBackupAlready { get; set; }

        /// <summary>
        /// 复制; bNewTask 为 true 时作为新任务(状态和上次备份记录清空)
        /// </summary>
        public BackupParam Clone(bool bNewTask = false)
        {
            // MemberwiseClone shares reference fields, so the lists and CustomReport are replaced
            // below. BackupFileInfos gets a new list that holds the same BackupFileInfo objects,
            // so editing one item affects both copies.
            BackupParam param = (BackupParam)MemberwiseClone();
            param.AllCustomFileNameTypee = new List<SystemSet.CustomFileNameType>(AllCustomFileNameTypee);
            param.SelectCustomFileNameType = new List<SystemSet.CustomFileNameType>(SelectCustomFileNameType);
            param.BackupFileInfos = new List<BackupFileInfo>(BackupFileInfos);
            param.CustomReport = CustomReport == null ? new CustomReportParam() : CustomReport.Clone();
            if (bNewTask)
            {
                // A new task starts at Run, the zero status, with no backup history and a creation
                // time of now, so timed backups count from the moment of cloning.
                param.TaskStatuss = default(TaskStatus);
                param.LastBackupTime = DateTime.MinValue;
                param.LastBackupFilePath = string.Empty;
                param.LastBackupResult = false;
                param.FreeBackupAlready = false;
                param.CreateTime = DateTime.Now;
            }
            return param;
        }

        /// <summary>
        /// 下次定时备份的时间; 不定时备份时为 DateTime.MaxValue
        /// </summary>
        public DateTime GetNextBackupTime()
        {
            // The OnTime bit must be set and the interval must be positive; e.g.
            // AutoExecute|OnTime with an interval of 30 passes, while a missing bit or an interval
            // of 0 gives MaxValue, which is never due.
            if ((BackupTypee & BackupType.OnTime) == 0 || OnTimeInterval <= 0)
            {
                return DateTime.MaxValue;
            }
            // Example: created at 10:00 with an interval of 30 and no backup yet gives 10:30;
            // after a backup at 11:15 it gives 11:45.
            DateTime last = LastBackupTime == DateTime.MinValue ? CreateTime : LastBackupTime;
            return last.AddMinutes(OnTimeInterval);
        }

        /// <summary>
        /// 备份文件的完整路径(不含扩展名). dir 返回所在目录(按日期/备注建子目录), bCreateDir 为 true 时建目录
        /// </summary>
        public string Path(string strBarcode, string strSn, string strFileName, FileNameType nameType, ref string dir, bool bCreateDir, DateTime dtStartTime, string strMemo)
        {
            // An empty BackupDir falls back to the config directory. dir is filled in even when
            // bCreateDir is false.
            dir = string.IsNullOrWhiteSpace(BackupDir) ? BTS.ConfigDir() : BackupDir;
            if (CreateDirByDate)
            {
                // With both options on, the result is BackupDir/yyyy-MM-dd/memo. strMemo is used
                // as a folder name as it stands, without the character replacement applied to the
                // file name.
                dir = System.IO.Path.Combine(dir, dtStartTime.ToString("yyyy-MM-dd"));
            }
            if (CreateDirByRemark && !string.IsNullOrWhiteSpace(strMemo))
            {
                dir = System.IO.Path.Combine(dir, strMemo);
            }
            string name;
            // Only Barcode, Sn and Custom choose another source; every other naming mode uses
            // strFileName.
            switch (nameType)
            {
                case FileNameType.Barcode:
                    name = strBarcode;
                    break;
                case FileNameType.Sn:
                    name = strSn;
                    break;
                case FileNameType.Custom:
                    name = CustomFileName;
                    break;
                default:
                    name = strFileName;
                    break;
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                name = strFileName;
            }
            // Each character the OS forbids in file names becomes '_', e.g. a barcode A/B:1
            // becomes A_B_1 on Windows.
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            if (AddTimeWhenRepeat)
            {
                // The start-time suffix is added whenever the option is on; no check is made for
                // an existing file. E.g. ABC becomes ABC_ followed by the 14-digit start time.
                name += "_" + dtStartTime.ToString("yyyyMMddHHmmss");
            }
            // The directory is created only when asked for, so a path-only call leaves the disk
            // untouched.
            if (bCreateDir && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return System.IO.Path.Combine(dir, name);
        }

        /// <summary>
        /// 任务的通道: 服务器-设备-单元-通道
        /// </summary>
        public override string ToString()
        {
            // Non-zero display IDs take priority over raw IDs; e.g. server S, device 1, unit 2
            // (display 0), channel 3 (display 8) gives S-1-2-8.
            return string.Format("{0}-{1}-{2}-{3}", SvrIP, DevID, UnitIDDisplay != 0 ? UnitIDDisplay : UnitID, ChlIDDisplay != 0 ? ChlIDDisplay : ChlID);
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Text(TaskStatus t)
        {
            return t.ToString();
        }
    }
}
