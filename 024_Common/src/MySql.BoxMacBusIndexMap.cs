/*
 * Stores and reads per-channel bindings in two MySQL tables, each row keyed by dev_uid, unit_id
 * and chl_id. ChlBoxMacBind holds a channel's box MACs, box IPs and CAN and RS485 indexes as
 * comma-separated text. bus_index_map holds byte index lists for CAN, RS485 and msgchl. Every
 * dev_uid comes from ValueValidate.MakeDevUid applied to a device type and ID, so writers and
 * readers agree on it. SQL is built by string formatting, and list columns are split back into
 * lists on read. Most methods catch exceptions, log them and return empty or null, so callers see
 * empty results rather than exceptions.
 */
namespace Common
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;

    public partial class MySql
    {
        /// <summary>
        /// Builds the upsert statement for one channel's ChlBoxMacBind row and returns it without
        /// executing it. A 9S device type is logged and gives an empty string, as does any
        /// exception, so callers must check for an empty result before they run it.
        /// </summary>
        public static string CreateChlBoxMapSqlStr(Channel chl)
        {
            string result;
            try
            {
                if (DevType.Is9S(chl.DevType))
                {
                    LogErrDevType();
                    result = string.Empty;
                }
                else
                {
                    // MAC and IP text is escaped because it goes inside quotes. CAN and RS485 hold
                    // ints, so they are joined without escaping. An empty list joins to an empty
                    // string, for example ListCan {} gives can = ''.
                    string macStr = EscapeSqlValue(string.Join(",", chl.ListMac));
                    string ipStr = EscapeSqlValue(string.Join(",", chl.ListBoxIP));
                    string canStr = string.Join<int>(",", chl.ListCan);
                    string rs485Str = string.Join<int>(",", chl.ListRs485);
                    // The same MakeDevUid formula is used by GetChlBoxMac's lookup, so a row
                    // written here is found again there.
                    uint devUid = ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID);
                    string sqlStr = "insert into ChlBoxMacBind (dev_uid, unit_id, chl_id, box_mac, box_ip,can,rs485)";
                    // The update clause repeats the same four strings, so running the statement
                    // again for a channel whose row already exists overwrites its lists instead of
                    // adding a second row.
                    sqlStr = sqlStr + string.Format("values ('{0}', '{1}' ,'{2}', '{3}', '{4}', '{5}', '{6}') ", new object[]
                    {
                        devUid,
                        chl.UnitID,
                        chl.ChlID,
                        macStr,
                        ipStr,
                        canStr,
                        rs485Str
                    }) + "ON DUPLICATE KEY UPDATE `box_mac` = '" + macStr + "', `box_ip` = '" + ipStr + "', `can` = '" + canStr + "', `rs485` = '" + rs485Str + "'";
                    result = sqlStr;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Merges the stored ChlBoxMacBind lists into the given Channel objects in place and
        /// returns nothing. A null list returns at once. If any query or parse throws, the
        /// exception is logged and channels filled before it keep their merged values, while the
        /// rest stay unchanged.
        /// </summary>
        public static void GetChlBoxMac(string strIp, List<Channel> listChl)
        {
            string strSql = string.Empty;
            try
            {
                if (listChl == null)
                {
                    return;
                }
                // Channels of the same device share a dev_uid, so their query strings are
                // identical. For example, three channels of one device produce a single query, and
                // its rows are matched back to each channel below.
                List<string> listSqlStr = new List<string>();
                foreach (Channel chl in listChl)
                {
                    uint devUid = ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID);
                    string str = string.Format("select * from ChlBoxMacBind where dev_uid = {0}", devUid);
                    if (!listSqlStr.Contains(str))
                    {
                        listSqlStr.Add(str);
                    }
                }
                using (List<string>.Enumerator enumerator = listSqlStr.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        strSql = enumerator.Current;
                        DataView dataView = MySqlHelper.Execute(strIp, strSql, false);
                        int count = dataView.Count;
                        uint nDevUid = 0U;
                        int nUnitID = 0;
                        int nChlID = 0;
                        for (int i = 0; i < count; i++)
                        {
                            nDevUid = Sql.ParseUInt32(dataView, i, "dev_uid");
                            nUnitID = (int)Sql.ParseByte(dataView, i, "unit_id");
                            nChlID = Sql.ParseInt32(dataView, i, "chl_id");
                            ushort nDevID = ValueValidate.GetDevIDFromDevUid(nDevUid);
                            byte nUnitId = (byte)nUnitID;
                            int nId = nChlID;
                            // The channel must match the stored dev_uid, so both device type and
                            // DevID are compared.
                            Channel existChl = listChl.Find((Channel p) => p.DevID == nDevID && ValueValidate.MakeDevUid((byte)p.DevType, p.DevID) == nDevUid && p.UnitID == nUnitId && p.ChlID == nId);
                            // Rows whose unit and channel match no entry in listChl are skipped.
                            // Find takes the first match, so a duplicated channel in the list
                            // receives the merge only once.
                            if (existChl != null)
                            {
                                // RemoveEmptyEntries drops blanks, so "A,,B" gives ["A","B"] and
                                // an empty column gives no entries at all.
                                string[] sMac = Sql.ParseStr(dataView, i, "box_mac").Split(new string[]
                                {
                                    ","
                                }, StringSplitOptions.RemoveEmptyEntries);
                                string[] sIp = Sql.ParseStr(dataView, i, "box_ip").Split(new string[]
                                {
                                    ","
                                }, StringSplitOptions.RemoveEmptyEntries);
                                string[] can = Sql.ParseStr(dataView, i, "can").Split(new string[]
                                {
                                    ","
                                }, StringSplitOptions.RemoveEmptyEntries);
                                string[] rs485 = Sql.ParseStr(dataView, i, "rs485").Split(new string[]
                                {
                                    ","
                                }, StringSplitOptions.RemoveEmptyEntries);
                                // MACs and IPs are added only when absent, so repeated merges do
                                // not duplicate them. CAN and RS485 values are appended without a
                                // check, so a second call on the same objects adds them again. A
                                // non-numeric CAN or RS485 entry makes int.Parse throw, which ends
                                // the whole method through the outer catch.
                                foreach (string mac in sMac)
                                {
                                    if (!existChl.ListMac.Contains(mac))
                                    {
                                        existChl.ListMac.Add(mac);
                                    }
                                }
                                foreach (string boxIp in sIp)
                                {
                                    if (!existChl.ListBoxIP.Contains(boxIp))
                                    {
                                        existChl.ListBoxIP.Add(boxIp);
                                    }
                                }
                                foreach (string canIndex in can)
                                {
                                    existChl.ListCan.Add(int.Parse(canIndex));
                                }
                                foreach (string rs485Index in rs485)
                                {
                                    existChl.ListRs485.Add(int.Parse(rs485Index));
                                }
                                // A count mismatch is only logged, and both lists are kept as
                                // merged.
                                if (existChl.ListMac.Count != existChl.ListBoxIP.Count)
                                {
                                    LogFile.LogErr(string.Format("绑定的MAC地址个数{0}和IP地址个数{1},不相等", existChl.ListMac.Count, existChl.ListBoxIP.Count));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns one array per stored binding, among the listed devices, whose box_mac list
        /// contains strMac. Each array is [device type, device ID, unit ID, channel ID], ordered by
        /// dev_uid. On any exception the rows read so far are returned, and a null listZwj yields
        /// an empty list.
        /// </summary>
        public static List<int[]> GetChlOfBoxMac(string strIp, List<Device> listZwj, string strMac)
        {
            List<int[]> listChlInfo = new List<int[]>();
            // FIND_IN_SET matches whole comma-separated elements of box_mac, so a MAC matches only
            // as a complete entry and never as part of a longer one. The MAC is escaped because it
            // sits inside quotes.
            string str = string.Format("SELECT * FROM ChlBoxMacBind WHERE FIND_IN_SET('{0}', box_mac) AND (", EscapeSqlValue(strMac));
            try
            {
                StringBuilder stringBuilder = new StringBuilder(str);
                for (int i = 0; i < listZwj.Count; i++)
                {
                    Device device = listZwj[i];
                    uint devUid = ValueValidate.MakeDevUid((byte)device.DevType, device.DevID);
                    // The first condition gets no OR. For uids 5 and 9 the text becomes "( dev_uid
                    // = 5 OR dev_uid = 9 ) ORDER BY dev_uid".
                    if (i > 0)
                    {
                        stringBuilder.Append("OR");
                    }
                    stringBuilder.Append(string.Format(" dev_uid = {0} ", devUid));
                }
                stringBuilder.Append(") ORDER BY dev_uid");
                DataView dataView = MySqlHelper.Execute(strIp, stringBuilder.ToString(), false);
                int count = dataView.Count;
                int nDevType = 0;
                int nUnitID = 0;
                int nChlID = 0;
                for (int i = 0; i < count; i++)
                {
                    List<int> chlInfo = new List<int>();
                    uint devUid2 = Sql.ParseUInt32(dataView, i, "dev_uid");
                    // The stored dev_uid is decoded back into device type and ID with the
                    // ValueValidate helpers, not read from the device list.
                    uint uDevType = ValueValidate.GetDevTypeFromDevUid(devUid2);
                    uint uDevId = ValueValidate.GetDevIDFromDevUid(devUid2);
                    nDevType = (int)uDevType;
                    nUnitID = (int)Sql.ParseByte(dataView, i, "unit_id");
                    nChlID = Sql.ParseInt32(dataView, i, "chl_id");
                    chlInfo.Add(nDevType);
                    chlInfo.Add((int)uDevId);
                    chlInfo.Add(nUnitID);
                    chlInfo.Add(nChlID);
                    listChlInfo.Add(chlInfo.ToArray());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listChlInfo;
        }

        /// <summary>
        /// Queries only uDevUid's rows, then walks listChl in order. For each channel it emits
        /// every stored row with the same dev_uid, unit and channel, or else a placeholder Channel
        /// that carries only the key. Channels of other devices therefore always get placeholders.
        /// An exception, including one from GetBoxMapFromSql, leaves the list built so far.
        /// </summary>
        public static List<Channel> GetListBramedorBoxMap(string strIp, List<Channel> listChl, uint uDevUid)
        {
            List<Channel> listBoxMap = new List<Channel>();
            try
            {
                List<Channel> boxMapFromSql = GetBoxMapFromSql(strIp, uDevUid);
                using (List<Channel>.Enumerator enumerator = listChl.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Channel item = enumerator.Current;
                        Channel channel = new Channel();
                        List<Channel> chlRows = (from p in boxMapFromSql
                                               where p.DevUid == item.DevUid && p.UnitID == item.UnitID && p.ChlID == item.ChlID
                                               select p).ToList<Channel>();
                        if (chlRows != null && chlRows.Count > 0)
                        {
                            listBoxMap.AddRange(chlRows);
                        }
                        else
                        {
                            channel.DevUid = item.DevUid;
                            channel.UnitID = item.UnitID;
                            channel.ChlID = item.ChlID;
                            listBoxMap.Add(channel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetListBramedorBoxMap()" + ex.ToString());
            }
            return listBoxMap;
        }

        /// <summary>
        /// Reads box_ip, can and rs485 for every row of one dev_uid into new Channel objects.
        /// box_mac is not read, so ListMac stays as a new Channel has it. IPs are de-duplicated
        /// within a row, while CAN and RS485 entries are kept as stored.
        /// </summary>
        public static List<Channel> GetBoxMapFromSql(string strIp, uint DevUid)
        {
            List<Channel> listBoxMap = new List<Channel>();
            // There is no try here, so query and int.Parse errors reach the caller. In
            // GetListBramedorBoxMap that means an empty result.
            string str = string.Format("select *from ChlBoxMacBind where dev_uid = {0}", DevUid);
            DataView dataView = MySqlHelper.Execute(strIp, str, false);
            for (int i = 0; i < dataView.Count; i++)
            {
                Channel channel = new Channel();
                channel.DevUid = Sql.ParseUInt32(dataView, i, "dev_uid");
                channel.UnitID = Sql.ParseByte(dataView, i, "unit_id");
                channel.ChlID = Sql.ParseInt32(dataView, i, "chl_id");
                string[] boxIps = Sql.ParseStr(dataView, i, "box_ip").Split(new string[]
                {
                    ","
                }, StringSplitOptions.RemoveEmptyEntries);
                string[] canIndexes = Sql.ParseStr(dataView, i, "can").Split(new string[]
                {
                    ","
                }, StringSplitOptions.RemoveEmptyEntries);
                string[] rs485Indexes = Sql.ParseStr(dataView, i, "rs485").Split(new string[]
                {
                    ","
                }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string boxIp in boxIps)
                {
                    if (!channel.ListBoxIP.Contains(boxIp))
                    {
                        channel.ListBoxIP.Add(boxIp);
                    }
                }
                foreach (string canIndex in canIndexes)
                {
                    channel.ListCan.Add(int.Parse(canIndex));
                }
                foreach (string rs485Index in rs485Indexes)
                {
                    channel.ListRs485.Add(int.Parse(rs485Index));
                }
                listBoxMap.Add(channel);
            }
            return listBoxMap;
        }

        /// <summary>
        /// Scans every ChlBoxMacBind row. Where both box MAC and box IP are non-blank but can or
        /// rs485 is blank, it sets can to "1,2" and rs485 to "1". Both columns are overwritten
        /// together: a row with can '' and rs485 '3' ends with can '1,2' and rs485 '1'. Rows that
        /// already have both values, or that lack a MAC or IP, are left alone.
        /// </summary>
        public static void SetCanAnd485Defult(string strIp)
        {
            try
            {
                string selectSql = string.Empty;
                string updateSql = string.Empty;
                selectSql = "select * from ChlBoxMacBind";
                DataView dataView = MySqlHelper.Execute(strIp, selectSql, false);
                int count = dataView.Count;
                for (int i = 0; i < count; i++)
                {
                    uint devUid = Sql.ParseUInt32(dataView, i, "dev_uid");
                    byte unitId = Sql.ParseByte(dataView, i, "unit_id");
                    int chlId = Sql.ParseInt32(dataView, i, "chl_id");
                    string boxMac = Sql.ParseStr(dataView, i, "box_mac");
                    string boxIp = Sql.ParseStr(dataView, i, "box_ip");
                    string strCan = Sql.ParseStr(dataView, i, "can");
                    string strRs485 = Sql.ParseStr(dataView, i, "rs485");
                    if (!string.IsNullOrWhiteSpace(boxMac) && !string.IsNullOrWhiteSpace(boxIp) && (string.IsNullOrWhiteSpace(strCan) || string.IsNullOrWhiteSpace(strRs485)))
                    {
                        // Each row's UPDATE is appended to one text, separated by ";" and a line
                        // break, and the whole text is sent in a single ExecuteNonQuery below. The
                        // WHERE also matches box_mac and box_ip, so a row whose MAC or IP changed
                        // after the select is not touched.
                        updateSql = updateSql + string.Format("update ChlBoxMacBind set can = '{0}',rs485 = '{1}'", "1,2", 1) + string.Format(" where dev_uid = {0} and unit_id = {1} and chl_id = {2}", devUid, unitId, chlId) + " and box_mac = '" + EscapeSqlValue(boxMac) + "' and box_ip = '" + EscapeSqlValue(boxIp) + "';\r\n";
                    }
                }
                // With no qualifying rows the text stays empty and no statement is sent.
                if (!string.IsNullOrWhiteSpace(updateSql))
                {
                    MySqlHelper.ExecuteNonQuery(strIp, updateSql);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetCanAnd485Defult()" + ex.ToString());
            }
        }

        /// <summary>
        /// Creates bus_index_map if it does not exist. The primary key on (dev_uid, unit_id,
        /// chl_id) is what lets REPLACE INTO in UpdateBusIndex and ZwjUpgradeMoveBusIndexMap
        /// overwrite a channel's row. There is no try, so an execution exception reaches the
        /// caller.
        /// </summary>
        public static void CreateBusIndexMapTable(string strIp)
        {
            string createSql = "CREATE TABLE IF NOT EXISTS bus_index_map ( `dev_uid` int(10) unsigned NOT NULL DEFAULT '0',`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`can` TinyBlob,`rs485` TinyBlob,`msgchl` TinyBlob,PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)) ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery(strIp, createSql);
        }

        /// <summary>
        /// listDevUid holds complete SQL conditions such as "dev_uid = 5", not bare uids, and they
        /// are inserted verbatim. For ["dev_uid = 5","dev_uid = 9"] the WHERE becomes "dev_uid = 5
        /// or dev_uid = 9", ordered by key. A null or empty list returns an empty result without
        /// querying.
        /// </summary>
        public static List<BusIndexMap> GetBusIndexMapFromSql(string strIp, List<string> listDevUid)
        {
            List<BusIndexMap> listMap = new List<BusIndexMap>();
            try
            {
                if (listDevUid == null)
                {
                    return listMap;
                }
                if (listDevUid.Count <= 0)
                {
                    return listMap;
                }
                string selectSql = string.Format("{0} {1} {2}", "SELECT * FROM bus_index_map WHERE ", string.Join(" or ", listDevUid), " order by dev_uid,unit_id,chl_id");
                DataView dataView = MySqlHelper.Execute(strIp, selectSql, false);
                if (dataView != null && dataView.Count > 0)
                {
                    listMap.AddRange(MySql.GetListBusIndexMap(dataView));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listMap;
        }

        /// <summary>
        /// Fetches every stored map for the distinct devices in listChl with one query. It then
        /// keeps, per channel, the first row with the same key, or a new BusIndexMap holding only
        /// the key. Stored rows for channels not in listChl are dropped. The result is sorted by
        /// dev_uid, unit and channel, not kept in input order.
        /// </summary>
        public static List<BusIndexMap> GetAllListBusIndexMap(string strIp, List<Channel> listChl)
        {
            List<BusIndexMap> listMap = new List<BusIndexMap>();
            try
            {
                List<string> listDevUid = (from p in (from p in listChl
                                                      select p.DevUid).Distinct<uint>()
                                           select string.Format("dev_uid = {0}", p)).ToList<string>();
                List<BusIndexMap> busIndexMapFromSql = MySql.GetBusIndexMapFromSql(strIp, listDevUid);
                List<BusIndexMap> chlMaps = new List<BusIndexMap>();
                for (int i = 0; i < listChl.Count; i++)
                {
                    Channel chl = listChl[i];
                    int mapIndex = busIndexMapFromSql.FindIndex((BusIndexMap p) => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (mapIndex != -1)
                    {
                        chlMaps.Add(busIndexMapFromSql[mapIndex]);
                    }
                    else
                    {
                        BusIndexMap item = new BusIndexMap();
                        item.DevUid = chl.DevUid;
                        item.UnitID = chl.UnitID;
                        item.ChlID = chl.ChlID;
                        chlMaps.Add(item);
                    }
                }
                // chlMaps is never null here, so this return is taken only when listChl is empty.
                if (chlMaps == null || chlMaps.Count == 0)
                {
                    return listMap;
                }
                listMap = (from p in chlMaps
                        orderby p.DevUid, p.UnitID, p.ChlID
                        select p).ToList<BusIndexMap>();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listMap;
        }

        /// <summary>
        /// Produces the same per-channel result as GetAllListBusIndexMap, but each query asks for
        /// exact keys, and the result keeps listChl's order. An empty list sends no query and
        /// returns empty. A null DataView from a query is skipped, so its channels get key-only
        /// maps.
        /// </summary>
        public static List<BusIndexMap> GetListBusIndexMap(string strIp, List<Channel> listChl)
        {
            List<BusIndexMap> listMap = new List<BusIndexMap>();
            try
            {
                int count = listChl.Count;
                List<string> listWhere = new List<string>();
                List<string> listQuery = new List<string>();
                int whereCount;
                for (int i = 0; i < count; i++)
                {
                    Channel channel = listChl[i];
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append(string.Format(" (dev_uid = {0}", channel.DevUid));
                    stringBuilder.Append(string.Format(" and unit_id = {0}", channel.UnitID));
                    stringBuilder.Append(string.Format(" and chl_id = {0}) ", channel.ChlID));
                    listWhere.Add(stringBuilder.ToString());
                    whereCount = i + 1;
                    // whereCount is the number of channels handled so far, so a query is flushed
                    // every 20 conditions and once after the last channel. For example, 45
                    // channels flush at 20, 40 and 45, giving three queries of 20, 20 and 5
                    // conditions.
                    if (whereCount % 20 == 0 || i == count - 1)
                    {
                        string strQuery = string.Format("{0} {1} {2}", "SELECT * FROM bus_index_map WHERE ", string.Join(" or ", listWhere), " order by dev_uid,unit_id,chl_id");
                        listQuery.Add(strQuery);
                        listWhere.Clear();
                    }
                }
                List<BusIndexMap> listStored = new List<BusIndexMap>();
                count = listQuery.Count;
                for (int j = 0; j < count; j++)
                {
                    DataView dataView = MySqlHelper.Execute(strIp, listQuery[j], false);
                    if (dataView != null && dataView.Count > 0)
                    {
                        listStored.AddRange(MySql.GetListBusIndexMap(dataView));
                    }
                }
                count = listChl.Count;
                for (int k = 0; k < count; k++)
                {
                    Channel chl2 = listChl[k];
                    // FindIndex takes the first stored row with the channel's key, so a duplicated
                    // channel receives the same BusIndexMap object twice.
                    int mapIndex = listStored.FindIndex((BusIndexMap p) => p.DevUid == chl2.DevUid && p.UnitID == chl2.UnitID && p.ChlID == chl2.ChlID);
                    if (mapIndex != -1)
                    {
                        listMap.Add(listStored[mapIndex]);
                    }
                    else
                    {
                        BusIndexMap item = new BusIndexMap();
                        item.DevUid = chl2.DevUid;
                        item.UnitID = chl2.UnitID;
                        item.ChlID = chl2.ChlID;
                        listMap.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listMap;
        }

        /// <summary>
        /// Returns the stored map for one channel, or null when none is found or an exception
        /// occurs, so callers must handle null. The query is tried up to 10 times until it returns
        /// at least one row. A channel with no stored row is therefore queried 10 times before null
        /// is returned.
        /// </summary>
        public static BusIndexMap GetBusIndexMap(string strIp, Channel chl)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder("SELECT * FROM bus_index_map WHERE ");
                stringBuilder.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                stringBuilder.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                stringBuilder.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));
                List<BusIndexMap> listMap = new List<BusIndexMap>();
                for (int i = 0; i < 10; i++)
                {
                    DataView dataView = MySqlHelper.Execute(strIp, stringBuilder.ToString(), false);
                    if (dataView != null && dataView.Count != 0)
                    {
                        listMap = MySql.GetListBusIndexMap(dataView);
                        break;
                    }
                }
                if (listMap.Count > 0)
                {
                    return listMap[0];
                }
                return null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Converts rows into BusIndexMap objects. A null or empty view gives an empty list. If a
        /// row throws, the rows converted before it are still returned.
        /// </summary>
        public static List<BusIndexMap> GetListBusIndexMap(DataView dt)
        {
            List<BusIndexMap> listMap = new List<BusIndexMap>();
            try
            {
                if (dt != null)
                {
                    if (dt.Count != 0)
                    {
                        int count = dt.Count;
                        for (int i = 0; i < count; i++)
                        {
                            BusIndexMap busIndexMap = new BusIndexMap();
                            busIndexMap.DevUid = Sql.ParseUInt32(dt, i, "dev_uid");
                            busIndexMap.UnitID = Sql.ParseByte(dt, i, "unit_id");
                            busIndexMap.ChlID = Sql.ParseInt32(dt, i, "chl_id");
                            busIndexMap.ListCanBusIndex = MySql.GetListBusIndex(Sql.ParseStr(dt, i, "can"));
                            busIndexMap.ListRs485BusIndex = MySql.GetListBusIndex(Sql.ParseStr(dt, i, "rs485"));
                            busIndexMap.ListMsgChl = MySql.GetListBusIndex(Sql.ParseStr(dt, i, "msgchl"));
                            listMap.Add(busIndexMap);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listMap;
        }

        /// <summary>
        /// Parses a comma-separated text into bytes, for example "1,2,,3" to [1,2,3]. TryParse
        /// leaves 0 on failure, so an entry such as "300" or "x" becomes 0 instead of being
        /// dropped. Null or blank input returns an empty list.
        /// </summary>
        public static List<byte> GetListBusIndex(string strBusIndex)
        {
            List<byte> listBusIndex = new List<byte>();
            try
            {
                if (string.IsNullOrWhiteSpace(strBusIndex))
                {
                    return listBusIndex;
                }
                List<string> listEntry = strBusIndex.Split(new string[]
                {
                    ","
                }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                int count = listEntry.Count;
                for (int i = 0; i < count; i++)
                {
                    byte b = 0;
                    byte.TryParse(listEntry[i], out b);
                    listBusIndex.Add(b);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listBusIndex;
        }

        /// <summary>
        /// Rewrites every stored map of each device that appears in listBusIndexMap. It deletes all
        /// of those devices' rows, makes sure the msgchl column exists, then writes the given rows.
        /// A device's channels that are absent from the list therefore lose their rows. A null or
        /// empty list does nothing.
        /// </summary>
        public static void UpdateBusIndex(string strSvrIP, List<BusIndexMap> listBusIndexMap)
        {
            try
            {
                if (listBusIndexMap != null)
                {
                    if (listBusIndexMap.Count != 0)
                    {
                        List<string> listDevUid = (from p in (from p in listBusIndexMap
                                                              select p.DevUid).Distinct<uint>()
                                                   select string.Format("dev_uid = {0}", p)).ToList<string>();
                        string deleteSql = string.Format("DELETE FROM bus_index_map where {0}", string.Join(" or ", listDevUid));
                        // ExecuteNonQuery returning -1 is treated as failure, and the delete is
                        // retried up to 10 more times. If it still fails, this is only logged and
                        // the write below goes ahead anyway.
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, deleteSql) == -1)
                        {
                            bool deleted = false;
                            for (int i = 0; i < 10; i++)
                            {
                                if (MySqlHelper.ExecuteNonQuery(strSvrIP, deleteSql) != -1)
                                {
                                    deleted = true;
                                    break;
                                }
                            }
                            if (!deleted)
                            {
                                LogFile.LogErr(string.Format("删除数据库总线序号映射中当前设备映射失败{0}", deleteSql));
                            }
                        }
                        // Counts msgchl column entries for bus_index_map in the current database:
                        // 0 means missing, 1 means present. If no row comes back after 10 tries,
                        // columnCount stays -1 and the ALTER is skipped, so the REPLACE runs as if
                        // the column existed.
                        string columnCountSql = "SELECT COUNT(*) FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = 'bus_index_map' AND column_name = 'msgchl'";
                        DataView dataView = null;
                        for (int j = 0; j < 10; j++)
                        {
                            dataView = MySqlHelper.Execute(strSvrIP, columnCountSql, false);
                            if (dataView != null && dataView.Count > 0)
                            {
                                break;
                            }
                        }
                        int columnCount = -1;
                        if (dataView != null && dataView.Count > 0)
                        {
                            columnCount = Sql.ParseInt32(dataView, 0, "COUNT(*)");
                        }
                        if (columnCount == 0)
                        {
                            // REPLACE names msgchl explicitly, so a table without that column
                            // would reject every write. The ALTER is retried with the same
                            // up-to-10 pattern.
                            string alterSql = "ALTER TABLE bus_index_map ADD COLUMN `msgchl` TINYBLOB";
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, alterSql) == -1)
                            {
                                bool altered = false;
                                for (int k = 0; k < 10; k++)
                                {
                                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, alterSql) != -1)
                                    {
                                        altered = true;
                                        break;
                                    }
                                }
                                if (!altered)
                                {
                                    LogFile.LogErr(string.Format("添加数据库总线序号映射列msgchl失败{0}", alterSql));
                                }
                            }
                        }
                        List<string> listValues = new List<string>();
                        int count = listBusIndexMap.Count;
                        for (int l = 0; l < count; l++)
                        {
                            BusIndexMap busIndexMap = listBusIndexMap[l];
                            StringBuilder stringBuilder = new StringBuilder();
                            // One value tuple per map. For DevUid 5, unit 1, channel 2, CAN [1,2],
                            // RS485 [] and msgchl [3], it gives " (5,1,2,'1,2','', '3')".
                            stringBuilder.Append(string.Format(" ({0},", busIndexMap.DevUid));
                            stringBuilder.Append(string.Format("{0},", busIndexMap.UnitID));
                            stringBuilder.Append(string.Format("{0},", busIndexMap.ChlID));
                            stringBuilder.Append("'" + string.Join<byte>(",", busIndexMap.ListCanBusIndex) + "',");
                            stringBuilder.Append("'" + string.Join<byte>(",", busIndexMap.ListRs485BusIndex) + "', ");
                            stringBuilder.Append("'" + string.Join<byte>(",", busIndexMap.ListMsgChl) + "')");
                            listValues.Add(stringBuilder.ToString());
                        }
                        // All tuples go in one REPLACE. The devices' rows were just deleted, so it
                        // mostly inserts. If two maps in the list share a key, MySQL keeps the
                        // later one.
                        string replaceSql = string.Format("{0} {1}", "REPLACE INTO bus_index_map (dev_uid,unit_id,chl_id,can,rs485,msgchl)  values", string.Join(", ", listValues));
                        // If the batch fails, each row is sent on its own with up to 10 attempts.
                        // One bad row then fails alone, and only that row is logged.
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, replaceSql) == -1)
                        {
                            count = listValues.Count<string>();
                            for (int m = 0; m < count; m++)
                            {
                                string rowReplaceSql = string.Format("{0} {1}", "REPLACE INTO bus_index_map (dev_uid,unit_id,chl_id,can,rs485,msgchl)  values", listValues[m]);
                                bool replaced = false;
                                for (int n = 0; n < 10; n++)
                                {
                                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, rowReplaceSql) != -1)
                                    {
                                        replaced = true;
                                        break;
                                    }
                                }
                                if (!replaced)
                                {
                                    LogFile.LogErr(string.Format("更新总线序号映射到数据库失败{0}", rowReplaceSql));
                                }
                            }
                        }
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// When a device keeps its ID but changes type, so its dev_uid changes, this copies the old
        /// uid's bus index maps to the new uid. The new uid's rows are deleted first, and the old
        /// rows are left in place. Nothing happens when both uids are equal, or when bus_index_map
        /// is missing from MySqlHelper.DbName.
        /// </summary>
        public static void ZwjUpgradeMoveBusIndexMap(string strSvrIP, DevType.type newDevType, DevType.type oldDevType, int devID)
        {
            try
            {
                uint newDevUid = ValueValidate.MakeDevUid((byte)newDevType, devID);
                uint oldDevUid = ValueValidate.MakeDevUid((byte)oldDevType, devID);
                if (newDevUid != oldDevUid)
                {
                    // A non-empty result from information_schema.TABLES means the table exists. A
                    // null or empty view skips the whole migration.
                    string sql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", "bus_index_map", MySqlHelper.DbName);
                    DataView dataView = MySqlHelper.Execute(strSvrIP, sql, false);
                    if (dataView != null)
                    {
                        if (dataView.Count != 0)
                        {
                            LogFile.LogDebug(string.Format("删除新设备{0}总线序号映射", newDevUid));
                            string deleteSql = string.Format("DELETE FROM bus_index_map where dev_uid = {0}", newDevUid);
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, deleteSql) == -1)
                            {
                                bool deleted = false;
                                for (int i = 0; i < 10; i++)
                                {
                                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, deleteSql) != -1)
                                    {
                                        deleted = true;
                                        break;
                                    }
                                }
                                if (!deleted)
                                {
                                    LogFile.LogErr(string.Format("删除数据库总线序号映射中当前设备映射失败{0}", deleteSql));
                                }
                            }
                            LogFile.LogDebug(string.Format("查询旧设备{0}总线序号映射", oldDevUid));
                            List<BusIndexMap> busIndexMapFromSql = MySql.GetBusIndexMapFromSql(strSvrIP, new List<string>
                            {
                                string.Format("dev_uid = {0}", oldDevUid)
                            });
                            if (busIndexMapFromSql != null)
                            {
                                if (busIndexMapFromSql.Count > 0)
                                {
                                    LogFile.LogHit(string.Format("将旧设备{0}的总线序号映射迁移到新设备{1}", oldDevUid, newDevUid));
                                    List<string> listValues = new List<string>();
                                    int count = busIndexMapFromSql.Count;
                                    for (int j = 0; j < count; j++)
                                    {
                                        BusIndexMap busIndexMap = busIndexMapFromSql[j];
                                        StringBuilder stringBuilder = new StringBuilder();
                                        stringBuilder.Append(string.Format(" ({0},", newDevUid));
                                        // For a new Plus type replacing a 4S normal type, units
                                        // are flattened into unit 0 with channel (UnitID - 1) * 8
                                        // + ChlID. For example, unit 2, channel 3 becomes unit 0,
                                        // channel 11. Every other type pair keeps unit and channel
                                        // unchanged.
                                        if (DevType.IsPlus(newDevType) && DevType.Is4SNormal(oldDevType))
                                        {
                                            stringBuilder.Append(string.Format("{0},", 0));
                                            stringBuilder.Append(string.Format("{0},", (int)((busIndexMap.UnitID - 1) * 8 + busIndexMap.ChlID)));
                                        }
                                        else
                                        {
                                            stringBuilder.Append(string.Format("{0},", busIndexMap.UnitID));
                                            stringBuilder.Append(string.Format("{0},", busIndexMap.ChlID));
                                        }
                                        stringBuilder.Append("'" + string.Join<byte>(",", busIndexMap.ListCanBusIndex) + "',");
                                        stringBuilder.Append("'" + string.Join<byte>(",", busIndexMap.ListRs485BusIndex) + "',");
                                        stringBuilder.Append("'" + string.Join<byte>(",", busIndexMap.ListMsgChl) + "')");
                                        listValues.Add(stringBuilder.ToString());
                                    }
                                    // Same batch-then-per-row fallback as UpdateBusIndex, with
                                    // each row retried up to 10 times and logged on failure.
                                    sql = string.Format("{0} {1}", "REPLACE INTO bus_index_map (dev_uid,unit_id,chl_id,can,rs485,msgchl)  values", string.Join(", ", listValues));
                                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, sql) == -1)
                                    {
                                        count = listValues.Count<string>();
                                        for (int k = 0; k < count; k++)
                                        {
                                            string rowReplaceSql = string.Format("{0} {1}", "REPLACE INTO bus_index_map (dev_uid,unit_id,chl_id,can,rs485,msgchl)  values", listValues[k]);
                                            bool replaced = false;
                                            for (int l = 0; l < 10; l++)
                                            {
                                                if (MySqlHelper.ExecuteNonQuery(strSvrIP, rowReplaceSql) != -1)
                                                {
                                                    replaced = true;
                                                    break;
                                                }
                                            }
                                            if (!replaced)
                                            {
                                                LogFile.LogErr(string.Format("更新总线序号映射到数据库失败{0}", rowReplaceSql));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Creates aux_can_sampling_map if it does not exist, keyed like bus_index_map. It stores
        /// the CAN index as text and lets MySQL set updateTime on every insert and update. There is
        /// no try, so an execution exception reaches the caller.
        /// </summary>
        public static void CreateAuxCANBusIndexMapTable(string strIp)
        {
            string createSql = "CREATE TABLE IF NOT EXISTS aux_can_sampling_map ( `dev_uid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '设备号',`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '单元号',`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '通道号',`can_id` varchar(255) NOT NULL DEFAULT '' COMMENT 'CAN总线序号',`sampling_index` text  COMMENT '采样点序号',`other` text COMMENT '备用',`updateTime` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间',PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)) ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery(strIp, createSql);
        }

    }
}
