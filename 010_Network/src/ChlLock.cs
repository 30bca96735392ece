/*
 * Keeps per-device channel lock records in CSV files under the user's config folder and reads them
 * back. The single-channel helpers build one locked entry and hand it to SaveLock. SaveLock groups
 * entries by device, can send each group to a client, merges in rows already in that device's
 * file, and rewrites the file. LoadLockedDic reads one device's file into a dictionary keyed by
 * unit and channel. CheckLockTime scans the flag folder for an unlocked row whose time is not
 * before a given time. Both the lock folder and the flag folder use the same six columns: unit,
 * channel, lock flag, reason, time and user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;


namespace Network
{
    public class ChlLock
    {
        /// <summary>
        /// 保存锁定到CSV
        /// SaveLockCSV
        /// </summary>
        public static void SaveLockCSV(Client client, string strSvrIP, Common.DevType.type devType,ushort sDevID, int unitID, int chiID, string strchlreason)
        {
            // Wraps one channel as a locked entry stamped with the current local time; no user
            // name is assigned here.
            List<Common.ChlLockParam> listLockChl = new List<Common.ChlLockParam>();
            Common.ChlLockParam lockParam = new Common.ChlLockParam();
            lockParam.DevType = devType;
            lockParam.DevID = sDevID;
            // The cast keeps only the low 8 bits in the default unchecked context, so a unit of
            // 300 would be stored as 44.
            lockParam.UnitID = (byte)unitID;
            lockParam.ChlID = chiID;
            lockParam.LockReason = strchlreason;
            lockParam.Locked = true;
            lockParam.LockTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            listLockChl.Add(lockParam);

            // The client is passed through, so the entry is also sent when client is not null, and
            // the default ChlLock folder is used.
            ChlLock.SaveLock(strSvrIP, listLockChl, client);
        }

        /// <summary>
        /// strLockDir selects the subfolder under the per-user config directory, so the same
        /// merge-and-rewrite serves both lock records and lock flags.
        /// </summary>
        public static void SaveLock(string strSvrIP, List<Common.ChlLockParam> listLockChl, Client client, string strLockDir = "ChlLock")
        {
            try
            {
                string strPath = Common.BTS.ConfigDir() + "\\" + Common.BTS.GetUserName() + "\\" + strLockDir;
                             
                DirectoryInfo directoryInfo = new DirectoryInfo(strPath);
                // Create does nothing if the folder already exists, so repeated saves need no
                // existence check.
                directoryInfo.Create();

                // Grouping by DevUid yields one CSV file per device, even when the list mixes
                // several devices.
                var table = from s in listLockChl
                            group s by s.DevUid into newtable
                            select newtable;

                // Each group writes its own file. The name splits the key as key / 10000 for the
                // device type and key % 10000 for the ID, so a key of 30005 gives type value 3 and
                // ID 5.
                foreach (var lockTable in table)
                {
                    //获取文件名
                    string strFile = strPath + "\\" +
                        String.Format("{0}-{1}-{2}.csv", strSvrIP, (DevType.type)(lockTable.Key / 10000), (lockTable.Key % 10000));

                    // ToList makes a new list, so rows merged from the file below are added to
                    // this copy, not to the caller's list.
                    List<ChlLockParam> lists = lockTable.ToList();
                    if (client != null)
                    {
                        // Only the incoming entries for this device are sent; old rows merged from
                        // the file afterwards are not.
                        client.SendChlLock(lists);
                    }

                    if (File.Exists(strFile))
                    {
                        CsvStreamReader reader = new CsvStreamReader(strFile);
                        //旧有数据保存
                        if (reader.ColCount >= 3)
                        {
                            // Reader indices start at 1 for both rows and columns.
                            for (int i = 1; i <= reader.RowCount; i++)
                            {
                                //根据通道索引来判断
                                byte unit = 0;
                                byte.TryParse(reader[i, 1], out unit);

                                int chi = 0;
                                int.TryParse(reader[i, 2], out chi);

                                string strLock = reader[i, 3];
                                // Rows whose channel parses to 0 (also the result of a failed
                                // parse) or whose lock column is blank are skipped, and so are
                                // dropped from the rewritten file.
                                if (chi != 0 && !string.IsNullOrWhiteSpace(strLock))
                                {
                                    int lock1 = 0;
                                    int.TryParse(strLock, out lock1);
                                    string reason = "";//锁定原因
                                    if (reader.ColCount >= 4)
                                    {
                                        reason = reader[i, 4];
                                    }
                                    string lockTime = string.Empty;//锁定时间
                                    if(reader.ColCount >= 5)
                                    {
                                        lockTime = reader[i, 5];
                                    }
                                    string strUserName = string.Empty;//锁定用户
                                    if (reader.ColCount >= 6)
                                    {
                                        strUserName = reader[i, 6];
                                    }

                                    // An existing row with the same unit and channel as an
                                    // incoming entry is replaced by that entry; all other valid
                                    // rows are kept.
                                    bool bUpdate = false;
                                    foreach (var item in lists)
                                    {
                                        if (item.UnitID == unit && item.ChlID == chi)
                                        {
                                            bUpdate = true;
                                            break;
                                        }
                                    }
                                    if (!bUpdate)
                                    {
                                        // Carried-over rows get only the file's columns back;
                                        // their device type and ID are not set.
                                        Common.ChlLockParam lockParam = new Common.ChlLockParam();
                                        lockParam.UnitID = unit;
                                        lockParam.ChlID = chi;
                                        lockParam.Locked = lock1 != 0;
                                        lockParam.LockReason = reason;
                                        lockParam.LockTime = lockTime;
                                        lockParam.UserName = strUserName;

                                        lists.Add(lockParam);
                                    }
                                }
                            }
                        }
                    }

                    // The file is rewritten with the incoming entries first, followed by the kept
                    // old rows, one row per entry in the six-column layout.
                    CsvStreamWriter writer = new CsvStreamWriter(strFile);
                    for (int i = 0; i < lists.Count; i++)
                    {
                        writer[i + 1, 1] = lists[i].UnitID.ToString();
                        writer[i + 1, 2] = lists[i].ChlID.ToString();
                        writer[i + 1, 3] = lists[i].Locked ? "1" : "0";
                        writer[i + 1, 4] = lists[i].LockReason;
                        writer[i + 1, 5] = lists[i].LockTime;
                        writer[i + 1, 6] = lists[i].UserName;
                    }

                    writer.Save(false);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, whether from folder creation, reading,
                // sending or writing. Because the try wraps the whole loop, the remaining device
                // groups are not saved and the caller gets no signal.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns an empty dictionary when the file is missing or has fewer than three columns.
        /// Unlike SaveLock, it does not catch exceptions from reading.
        /// </summary>
        public static Dictionary<uint, Common.ChlLockParam> LoadLockedDic(string strSvrIP, byte btDevType, ushort sDevID)
        {
            Dictionary<uint, Common.ChlLockParam> dict = new Dictionary<uint, Common.ChlLockParam>();

            // Reads from the same default ChlLock folder and file naming that SaveLock uses, built
            // here straight from the given type and ID.
            string strFile = Common.BTS.ConfigDir() + "\\" + Common.BTS.GetUserName() + "\\ChlLock\\" + String.Format("{0}-{1}-{2}.csv", strSvrIP, (DevType.type)btDevType, sDevID);
            if (File.Exists(strFile))
            {
                CsvStreamReader reader = new CsvStreamReader(strFile);
                if (reader.ColCount >= 3)
                {
                    for (int i = 1; i <= reader.RowCount; i++)
                    {
                        Common.ChlLockParam chlLock = new Common.ChlLockParam();

                        chlLock.DevType = (DevType.type)btDevType;
                        chlLock.DevID = sDevID;
                        //根据通道索引来判断
                        byte unit = 0;
                        byte.TryParse(reader[i, 1], out unit);
                        chlLock.UnitID = unit;

                        int chi = 0;
                        int.TryParse(reader[i, 2], out chi);
                        chlLock.ChlID = chi;

                        // The key combines unit and channel, so a later row with the same pair
                        // overwrites an earlier one.
                        uint uid = ValueValidate.MakeUint32((ushort)unit, (ushort)chi);
                        string strLock = reader[i, 3];
                        int lock1 = 0;
                        // An unparsable flag becomes 0, meaning unlocked. Unlike SaveLock, rows
                        // with channel 0 or a blank flag are kept here.
                        int.TryParse(strLock, out lock1);
                        chlLock.Locked = (lock1 != 0);

                        if (reader.ColCount >= 4)
                        {
                            chlLock.LockReason = reader[i, 4];
                        }
                        if (reader.ColCount >= 5)
                        {
                            chlLock.LockTime = reader[i, 5];
                        }
                        if (reader.ColCount >= 6)
                        {
                            chlLock.UserName = reader[i, 6];
                        }
                        dict[uid] = chlLock;
                    }
                }
            }

            return dict;
        }

        /// <summary>
        /// Follows the same single-entry path as SaveLockCSV, but uses a caller-given time, sends
        /// nothing to a client and saves into the ChlLockFlag folder.
        /// </summary>
        public static void SaveLockFlagCSV(string strSvrIP, Common.DevType.type devType, ushort sDevID, int unitID, int chiID, string strchlreason, string stime)
        {
            List<Common.ChlLockParam> listLockChl = new List<Common.ChlLockParam>();
            Common.ChlLockParam lockParam = new Common.ChlLockParam();
            lockParam.DevType = devType;
            lockParam.DevID = sDevID;
            lockParam.UnitID = (byte)unitID;
            lockParam.ChlID = chiID;
            lockParam.LockReason = strchlreason;
            lockParam.Locked = true;
            lockParam.LockTime = stime;
            listLockChl.Add(lockParam);

            ChlLock.SaveLock(strSvrIP, listLockChl, null, "ChlLockFlag");
        }

        /// <summary>
        /// Merges a whole list into the flag files without sending anything to a client.
        /// </summary>
        public static void SaveLockFlag(string strSvrIP, List<Common.ChlLockParam> listLockChl)
        {
            ChlLock.SaveLock(strSvrIP, listLockChl, null, "ChlLockFlag");
        }

        /// <summary>
        /// 获取设备通道锁定状态
        /// </summary>
        public static bool CheckLockTime(string strSvrIP,int Devid, int Unitid, int Chlid, string stime)
        {
            // Returns true only for a row matching Unitid and Chlid whose lock flag is 0 and whose
            // stored time is the same as or later than stime.
            try
            {
                // Looks only in the ChlLockFlag folder, with the type part of the file name fixed
                // to the literal shown and the user folder taken from Environment.UserName.
                string strfile = BTS.ConfigDir() + "\\" + System.Environment.UserName + "\\ChlLockFlag" + "\\" + String.Format("{0}-{1}-{2}.csv", strSvrIP, "BTS82", Devid);
                if (File.Exists(strfile))
                {
                    CsvStreamReader reader = new CsvStreamReader(strfile);
                    if (reader.ColCount >= 3)
                    {
                        for (int i = 1; i <= reader.RowCount; i++)
                        {
                            //根据通道索引来判断
                            byte unit = 0;
                            byte.TryParse(reader[i, 1], out unit);
                            int chi = 0;
                            int.TryParse(reader[i, 2], out chi);
                            string strLock = reader[i, 3];       
                            if (chi != 0 && !string.IsNullOrWhiteSpace(strLock))
                            {
                                int lock1 = 0;
                                int.TryParse(strLock, out lock1);
                                string reason = "";//锁定原因
                                if (reader.ColCount >= 4)
                                {
                                    reason = reader[i, 4];
                                }
                                string lockTime = string.Empty;//锁定时间
                                if (reader.ColCount >= 5)
                                {
                                    lockTime = reader[i, 5];
                                }
                                if (!string.IsNullOrWhiteSpace(lockTime))
                                {
                                    // stime is converted again for each row that has a time. An
                                    // unparsable stime or stored time throws and is caught below,
                                    // which gives false.
                                    DateTime chtime = System.Convert.ToDateTime(stime);
                                    DateTime sztime = System.Convert.ToDateTime(lockTime);
                                    // Compare is negative or zero when stime is not later than the
                                    // stored time; for example, stime 10:00 against a stored 10:05
                                    // gives a negative value, which passes.
                                    int function = DateTime.Compare(chtime, sztime);
                                    // The first matching row decides the result, and the rows
                                    // after it are not read.
                                    if (Unitid==unit && Chlid == chi && lock1==0 && function <= 0 )
                                        return true;
                                        
                                }


                            }

                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // A missing file, a bad time string or a read error all end in false, so false
                // does not tell the caller which case occurred.
                return false;
            }

        }
    }
}
