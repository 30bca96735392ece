/*
 * Keeps finished or removed backup tasks in BackupHis.config, reading the whole file on every call
 * instead of caching it. Adding appends to the list just read and rewrites the file. Queries
 * filter by the last run time. One lock serialises both, so within this process a query never
 * overlaps a rewrite.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Common
{
    /// <summary>
    /// 结束或删除的自动备份任务; 保存在配置目录的 BackupHis.config
    /// </summary>
    public static class BackupManagerHis
    {
        private static readonly object _lock = new object();

        private static string DefaultPath()
        {
            return Path.Combine(BTS.ConfigDir(), "BackupHis.config");
        }

        private static List<BackupParam> Load()
        {
            if (!File.Exists(DefaultPath()))
            {
                return new List<BackupParam>();
            }
            // A missing file and a null deserialization result both give an empty list.
            return Serializer.DeserializeBinary<List<BackupParam>>(DefaultPath(), Encoding.UTF8, "BackupManagerHis") ?? new List<BackupParam>();
        }

        /// <summary>
        /// 加入历史并保存
        /// </summary>
        public static void AddTaskRange(List<BackupParam> listParam)
        {
            lock (_lock)
            {
                List<BackupParam> list = Load();
                list.AddRange(listParam);
                Serializer.SerializeBinary(list, DefaultPath(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// 最后一次运行(没运行过时为加入时间)在 dtFrom..dtTo 内的历史任务
        /// </summary>
        public static List<BackupParam> GetTaskRange(DateTime dtFrom, DateTime dtTo)
        {
            lock (_lock)
            {
                return Load().Where(t =>
                {
                    // A task that never ran still has LastBackupTime at MinValue and is dated by
                    // CreateTime; both bounds are inclusive.
                    DateTime dt = t.LastBackupTime == DateTime.MinValue ? t.CreateTime : t.LastBackupTime;
                    return dt >= dtFrom && dt <= dtTo;
                }).ToList();
            }
        }
    }
}
