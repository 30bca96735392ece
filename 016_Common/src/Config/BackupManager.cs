/*
 * Keeps the live set of automatic backup tasks, a default task and an enabled flag in one lazily
 * loaded BackupSetConfig shared by every caller. Each access to that set happens inside _lock, so
 * the first load also runs under the lock. If Backup.config is missing or does not deserialize,
 * the set starts empty. AddTask stamps a copy of a parameter set with a channel's identity and
 * replaces that channel's existing task. Changes stay in memory until SaveBackupSet writes the
 * whole set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Common
{
    /// <summary>
    /// 当前的自动备份任务(每个通道一个), 启动工步时的默认备份设置; 保存在配置目录的 Backup.config
    /// </summary>
    public static class BackupManager
    {
        private static readonly object _lock = new object();
        private static BackupSetConfig _config;

        /// <summary>
        /// 默认的任务集文件
        /// </summary>
        private static string DefaultPath()
        {
            return Path.Combine(BTS.ConfigDir(), "Backup.config");
        }

        private static BackupSetConfig Config
        {
            get
            {
                if (_config == null)
                {
                    // A null result from deserialization falls through to an empty set, and the
                    // next save overwrites the file.
                    _config = File.Exists(DefaultPath()) ? LoadBackupSet(DefaultPath()) : null;
                    if (_config == null)
                    {
                        _config = new BackupSetConfig();
                    }
                }
                return _config;
            }
        }

        /// <summary>
        /// 为通道加一个任务(参数复制一份, 通道和测试取自 chl/nTestID); 通道原有的任务被替换. bSave 时保存
        /// </summary>
        public static void AddTask(BackupParam param, Channel chl, uint nTestID, bool bSave)
        {
            // The task is built from a copy, so the caller's object (for example the one from
            // GetDefault) is not bound to this channel. Clone() without bNewTask keeps the
            // source's status and last-backup fields.
            BackupParam task = param.Clone();
            task.SvrIP = chl.SvrIP;
            task.DeviceType = chl.DevType;
            task.DevID = chl.DevID;
            task.UnitID = chl.UnitID;
            task.ChlID = chl.ChlID;
            task.UnitIDDisplay = chl.UnitIDDisplay;
            task.ChlIDDisplay = (int)chl.ChlIDDisplay;
            task.TestID = nTestID;
            task.Is9s = DevType.Is9S(chl.DevType);
            lock (_lock)
            {
                // A channel is matched on server IP, device type, device, unit and channel;
                // display IDs and TestID are not compared. Any earlier task for the channel is
                // dropped first, so adding it again replaces that task rather than duplicating it.
                Config.ListBackup.RemoveAll(t => SameChl(t, task.SvrIP, task.DeviceType, task.DevID, task.UnitID, task.ChlID));
                Config.ListBackup.Add(task);
            }
            if (bSave)
            {
                SaveBackupSet("");
            }
        }

        public static void DelTask(BackupParam task)
        {
            lock (_lock)
            {
                // Removal is by reference, so task must be an object from GetAllTask or GetParam;
                // a clone does not match. Nothing is written to disk here.
                Config.ListBackup.Remove(task);
            }
        }

        /// <summary>
        /// 所有任务(同一批对象: 改了后 SaveBackupSet 保存)
        /// </summary>
        public static List<BackupParam> GetAllTask()
        {
            lock (_lock)
            {
                // The new list can be enumerated without the lock, but its items are the live task
                // objects.
                return new List<BackupParam>(Config.ListBackup);
            }
        }

        /// <summary>
        /// 通道的任务; 没有时为 null
        /// </summary>
        public static BackupParam GetParam(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            lock (_lock)
            {
                return Config.ListBackup.FirstOrDefault(t => SameChl(t, strSvrIP, devType, nDevID, nUnitID, nChlID));
            }
        }

        /// <summary>
        /// 通道这一次测试的任务; 没有时为 null
        /// </summary>
        public static BackupParam GetParam(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            // Returns the channel's first matching task only when it belongs to this test; e.g. a
            // task stored for test 5, asked for with test 6, gives null.
            BackupParam param = GetParam(strSvrIP, devType, nDevID, nUnitID, nChlID);
            return param != null && param.TestID == nTestID ? param : null;
        }

        public static BackupParam GetDefault()
        {
            lock (_lock)
            {
                // A set loaded without a default gets a new one, stored on first use; callers
                // receive the live object, so their edits are saved with the set.
                return Config.Default ?? (Config.Default = new BackupParam());
            }
        }

        public static void SetDefault(BackupParam param)
        {
            lock (_lock)
            {
                // A copy is stored so that later edits to the caller's object leave the default
                // unchanged; null resets it to a fresh BackupParam.
                Config.Default = param == null ? new BackupParam() : param.Clone();
            }
        }

        public static bool GetIsSetBackup()
        {
            lock (_lock)
            {
                return Config.IsSetBackup;
            }
        }

        public static void SetIsSetBackup(bool bSet)
        {
            lock (_lock)
            {
                Config.IsSetBackup = bSet;
            }
        }

        /// <summary>
        /// 读一个任务集文件(不改变当前任务); 读不出时为 null
        /// </summary>
        public static BackupSetConfig LoadBackupSet(string strPath)
        {
            return Serializer.DeserializeBinary<BackupSetConfig>(strPath, Encoding.UTF8, "BackupManager.LoadBackupSet");
        }

        /// <summary>
        /// 保存当前任务集; 路径为空时存到默认文件
        /// </summary>
        public static void SaveBackupSet(string strPath = "")
        {
            lock (_lock)
            {
                // Writes the whole current set, loading it first if needed; a blank path means
                // Backup.config in the config directory.
                Serializer.SerializeBinary(Config, string.IsNullOrWhiteSpace(strPath) ? DefaultPath() : strPath, Encoding.UTF8);
            }
        }

        private static bool SameChl(BackupParam t, string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            return t.SvrIP == strSvrIP && t.DeviceType == devType && t.DevID == nDevID && t.UnitID == nUnitID && t.ChlID == nChlID;
        }
    }
}
