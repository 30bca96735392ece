/*
 * Reads and writes two per-channel MySQL mapping tables keyed by dev_uid, unit_id and chl_id.
 * aux_can_sampling_map stores CAN ids and their sampling index groups as delimited text, and
 * external_adapter_map stores a file GUID plus XML map info. Readers build WHERE clauses from
 * channel keys, run them through MySqlHelper.Execute and turn the DataView rows into items through
 * the DataView overloads. Most readers then line the items up with the caller's channel list,
 * adding a keys-only blank item for any channel that has no row. Every external_adapter_map reader
 * first calls CreateExternalAdapterMapTable so the table exists and map_info is mediumtext; apart
 * from that method, failures are caught, logged through LogFile and turned into an empty list, an
 * empty dictionary or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;
using static Common.Device;

namespace Common
{
    public partial class MySql
    {
        #region External_Adapter_Map

        /// <summary>
        /// 一次性获取列表所有的转换器映射
        /// </summary>
        /// <param name="strIp">数据库服务器IP</param>
        /// <param name="listChl">通道列表</param>
        /// <returns></returns>
        public static List<AuxCanIndexMap> GetAllListAuxCANBusIndexMap(string strIp, List<Channel> listChl)
        {
            // The result starts empty and is what the catch block returns, so a failure gives the
            // caller an empty list rather than null.
            List<AuxCanIndexMap> listAuxCanIndexMap = new List<AuxCanIndexMap>();
            try
            {
                // One condition is made per distinct device, so the query pulls every row of each
                // device involved, not only the listed channels. The matching loop below drops the
                // extra rows. For example, channels on devices 5, 5 and 7 give "dev_uid = 5 or
                // dev_uid = 7".
                List<string> listWhere = listChl.Select(p => p.DevUid).Distinct().Select(p => string.Format("dev_uid = {0}", p)).ToList();
                string strSql = string.Format("{0} {1} {2}", "SELECT * FROM aux_can_sampling_map WHERE ", string.Join(" or ", listWhere), " order by dev_uid,unit_id,chl_id" );


                List<AuxCanIndexMap> lTmp = new List<AuxCanIndexMap>();
                List<AuxCanIndexMap> lDbAll = new List<AuxCanIndexMap>();
                DataView dt = MySqlHelper.Execute(strIp, strSql, false);
                if (dt != null && dt.Count > 0)
                {
                    // The parser leaves out rows whose can_id and sampling_index counts differ, so
                    // such channels end up with blank items below.
                    lDbAll.AddRange(GetListAuxCANBusIndexMap(dt));   
                }
                int Length = listChl.Count;
                for (int i = 0; i < Length; i++)
                {
                    Channel chl = listChl[i];
                    // Takes the first row matching all three keys. The search is linear for each
                    // channel, so the cost grows with channels times rows.
                    int index =lDbAll.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (index != -1)
                    {
                        lTmp.Add(lDbAll[index]);
                    }
                    else
                    {
                        // A keys-only item keeps exactly one entry per input channel, even when
                        // the database has no row for it.
                        AuxCanIndexMap tmp = new AuxCanIndexMap();
                        tmp.DevUid = chl.DevUid;
                        tmp.UnitID = chl.UnitID;
                        tmp.ChlID = chl.ChlID;
                        lTmp.Add(tmp);
                    }
                }
                // lTmp is never null here, and its count is zero only when listChl is empty.
                if (lTmp == null || lTmp.Count == 0)
                    return listAuxCanIndexMap;
                // The result is sorted by device, unit and channel whatever the input order was,
                // and duplicate input channels give duplicate entries.
                listAuxCanIndexMap = lTmp.OrderBy(p => p.DevUid).ThenBy(p => p.UnitID).ThenBy(p => p.ChlID).ToList();
                return listAuxCanIndexMap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listAuxCanIndexMap;
            }
        }

        /// <summary>
        /// 根据7X22 采样和总线序号映射 从服务器中获取映射规则信息；
        /// </summary>
        /// <param name="strIp">数据库服务器IP</param>
        /// <param name="listChl">此设备 下所有通道</param>
        /// <returns 通道数量="0" >  列表的长度 必定等于其通道 数量</returns>
        public static List<AuxCanIndexMap> GetListAuxCANBusIndexMap(string strIp, List<Channel> listChl)
        {
            List<AuxCanIndexMap> listAuxCanIndexMap = new List<AuxCanIndexMap>();
            try
            {
                int Length = listChl.Count;//  此设备有多少个通道  就要从数据库区分多少个 映射    
                List<string> listCondition = new List<string>();
                List<string> listTmpSql = new List<string>();

                for (int i = 0; i < Length; i++)
                {
                    Channel chl = listChl[i];
                    StringBuilder strT = new StringBuilder();
                    strT.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                    strT.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                    strT.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));
                    listCondition.Add(strT.ToString());
                    // Closes a query after every 20th channel and after the last one. For example,
                    // 45 channels give batches of 20, 20 and 5, so three queries; an empty list
                    // gives no queries and an empty result.
                    if ( ((i+1) % 20 == 0 ) || (i == (Length-1) )  )
                    {
                        // Each batch query holds at most 20 exact key conditions joined with " or
                        // ".
                        string strSql = string.Format("{0} {1} {2}", "SELECT * FROM aux_can_sampling_map WHERE ", string.Join(" or ", listCondition), " order by dev_uid,unit_id,chl_id");
                        listTmpSql.Add(strSql);
                       
                        // Clearing the conditions lets the next batch start from nothing, so no
                        // condition appears in two queries.
                        listCondition.Clear();
                    }
                }
               
                List<AuxCanIndexMap> lTmp = new List<AuxCanIndexMap>();
                Length = listTmpSql.Count;
                for (int i = 0; i < Length; i++)
                {
                    // Batches run in order. A null or empty result is skipped without logging, and
                    // its channels then get blank items.
                    DataView dt = MySqlHelper.Execute(strIp, listTmpSql[i], false);
                    if (dt != null && dt.Count > 0)
                    {
                        lTmp.AddRange(GetListAuxCANBusIndexMap(dt));
                    }
                }
                // Unlike GetAllListAuxCANBusIndexMap, the output keeps the input order and is not
                // re-sorted.
                Length = listChl.Count;
                for (int i = 0; i < Length; i++)
                {
                    Channel chl = listChl[i];
                    int index = lTmp.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (index != -1)
                    {
                        listAuxCanIndexMap.Add(lTmp[index]);
                    }
                    else
                    {
                        AuxCanIndexMap tmp = new AuxCanIndexMap();
                        tmp.DevUid = chl.DevUid;
                        tmp.UnitID = chl.UnitID;
                        tmp.ChlID = chl.ChlID;
                        listAuxCanIndexMap.Add(tmp);
                    }
                }
                return listAuxCanIndexMap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listAuxCanIndexMap;
            }
        }
        /// <summary>
        /// 从服务器获取单个通道的映射信息
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="chl"></param>
        /// <returns 空="null"></returns>
        public static AuxCanIndexMap GetAuxCANBusIndexMap(string strIp, Channel chl)
        {
            try
            {
                // A single exact-key condition, so at most the rows of one channel come back.
                StringBuilder strT = new StringBuilder("SELECT * FROM aux_can_sampling_map WHERE ");
                strT.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                strT.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                strT.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));
                List<AuxCanIndexMap> listAuxCanIndexMap = new List<AuxCanIndexMap>();
                // Up to 10 attempts. An empty result counts the same as a failed query, so a
                // channel with no row is queried 10 times before null is returned.
                for(int i=0;i<10;i++)
                {
                    DataView dt = MySqlHelper.Execute(strIp, strT.ToString(), false);
                    if (dt == null || dt.Count == 0)
                        continue;
                    // If the row is dropped by the parser because its counts differ, the list
                    // stays empty and null is returned without further retries.
                    listAuxCanIndexMap = GetListAuxCANBusIndexMap(dt);
                    break;
                }                
                if (listAuxCanIndexMap.Count>0)
                {
                    return listAuxCanIndexMap[0];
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
        /// Converts aux_can_sampling_map rows into AuxCanIndexMap items and is shared by the three
        /// readers above. A row is kept only if its CAN id and sampling index lists have the same
        /// number of entries.
        /// </summary>
        public static List<AuxCanIndexMap> GetListAuxCANBusIndexMap(DataView dt)
        {
            List<AuxCanIndexMap> listAuxCanIndexMap = new List<AuxCanIndexMap>();
            try
            {
                if (dt == null || dt.Count == 0)
                {
                    return listAuxCanIndexMap;
                }
                int Length = dt.Count;
                for (int i = 0; i < Length; i++)
                {
                    AuxCanIndexMap tmp = new AuxCanIndexMap();
                    tmp.DevUid = Sql.ParseUInt32(dt, i, "dev_uid");
                    tmp.UnitID = Sql.ParseByte(dt, i, "unit_id");
                    tmp.ChlID = Sql.ParseInt32(dt, i, "chl_id");
                    string strCanID = Sql.ParseStr(dt, i, "can_id");
                    string strSamplingIndex = Sql.ParseStr(dt, i, "sampling_index");


                    // can_id holds ';'-separated CAN ids, and sampling_index holds ';'-separated
                    // groups of ','-separated indices, with empty entries dropped. For example,
                    // can_id "1;2" and sampling_index "0,1;2,3" give (1,[0,1]) and (2,[2,3]).
                    List<string> listCanID = strCanID.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    List<string> listIndex = strSamplingIndex.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    // When the counts differ, the whole row is skipped and nothing is added for
                    // it.
                    if (listCanID.Count == listIndex.Count)
                    {
                        int Length2 = listCanID.Count;
                        // ListCanSamplingIndex gets a fresh list here, while ListCanBusIndex is
                        // appended to as the new item holds it.
                        tmp.ListCanSamplingIndex = new List<Tuple<int, List<int>>>();
                        for (int j = 0; j < Length2; j++)
                        {
                            int canid;
                            // A failed TryParse leaves 0, so a non-numeric CAN id becomes 0 rather
                            // than raising an error; the same holds for the sampling indices
                            // below.
                            int.TryParse(listCanID[j], out canid);
                            tmp.ListCanBusIndex.Add(canid);

                            List<int> listSamplingIndex = new List<int>();
                            var strtmp = listIndex[j].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            foreach (var item in strtmp)
                            {
                                int samplingid;
                                int.TryParse(item, out samplingid);
                                listSamplingIndex.Add(samplingid);
                            }
                            // The CAN id is stored both in ListCanBusIndex and as the tuple's
                            // first item, so both lists keep the same order.
                            tmp.ListCanSamplingIndex.Add(new Tuple<int, List<int>>(canid, listSamplingIndex));
                        }
                        listAuxCanIndexMap.Add(tmp);
                    }

                }
                return listAuxCanIndexMap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listAuxCanIndexMap;
            }
        }


        /// <summary>
        /// Replaces a device's mappings. It deletes every row whose dev_uid equals the first item's
        /// DevUid, then writes all items. Items of other devices are written, but their existing
        /// rows are not deleted first.
        /// </summary>
        public static void UpdateAuxCANBusIndex(string strSvrIP, List<AuxCanIndexMap> listBusIndexMap)
        {
            try
            {
                if (listBusIndexMap == null || listBusIndexMap.Count == 0)
                    return;

                string strSqlDel = string.Format("DELETE FROM aux_can_sampling_map where dev_uid = {0}", listBusIndexMap[0].DevUid);
                // A return of -1 counts as failure, and up to 10 more attempts follow. If all of
                // them fail, only a log entry is written and the insert still runs.
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSqlDel) == -1)
                {
                    bool b = false;
                    for (int i = 0; i < 10; i++)
                    {
                        if (-1 != MySqlHelper.ExecuteNonQuery(strSvrIP, strSqlDel))
                        {
                            b = true;
                            break;
                        }
                    }
                    if (!b)
                    {
                        LogFile.LogErr(string.Format("删除数据库当前设备映射失败{0}", strSqlDel));
                    }
                }

                List<string> lstr = new List<string>();
                int Length = listBusIndexMap.Count;
                for (int i = 0; i < Length; i++)
                {
                    var item = listBusIndexMap[i];
                    StringBuilder strT = new StringBuilder();
                    // Builds one value tuple, the inverse of the DataView parser. For example,
                    // device 5, unit 0, channel 3, CAN ids [1,2] and sampling groups [[0,1],[2,3]]
                    // give (5,0,3,'1;2','0,1;2,3','').
                    strT.Append(string.Format(" ({0},", item.DevUid));
                    strT.Append(string.Format("{0},", item.UnitID));
                    strT.Append(string.Format("{0},", item.ChlID));
                    // can_id comes from ListCanBusIndex while sampling_index comes from
                    // ListCanSamplingIndex. Both must have the same length and order, or the
                    // parser will drop the row when it is read back.
                    strT.Append("\'" + string.Join(";", item.ListCanBusIndex) + "\',");
                    List<string> listT = new List<string>();
                    foreach (var v in item.ListCanSamplingIndex)
                    {
                        listT.Add(string.Join(",", v.Item2));
                    }
                    strT.Append("\'" + string.Join(";", listT) + "\',");
                    // The other column is always written as an empty string.
                    strT.Append("\'" + "" + "\')");
                    lstr.Add(strT.ToString());
                }

                // A single multi-row REPLACE INTO. Under MySQL semantics, any existing row sharing
                // a primary or unique key with a new row is replaced.
                string strSql = string.Format("{0} {1}", "REPLACE INTO aux_can_sampling_map (dev_uid,unit_id,chl_id,can_id,sampling_index, other)  values", string.Join(", ", lstr));
                // If the batch statement fails, each row is retried on its own up to 10 times.
                // Rows that still fail are logged, and the rest are still written.
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) == -1)
                {
                    Length = lstr.Count();
                    for (int i = 0; i < Length; i++)
                    {
                        string strTmpSql = string.Format("{0} {1}", "REPLACE INTO aux_can_sampling_map (dev_uid,unit_id,chl_id,can_id,sampling_index, other)  values", lstr[i]);
                        bool b = false;
                        for (int j = 0; j < 10; j++)
                        {
                            if (-1 != MySqlHelper.ExecuteNonQuery(strSvrIP, strTmpSql))
                            {
                                b = true;
                                break;
                            }
                        }
                        if (!b)
                        {
                            LogFile.LogErr(string.Format("更新总线序号映射到数据库失败{0}", strTmpSql));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion External_Adapter_Map

        #region External_Adapter_Map


        /// <summary>
        /// Creates external_adapter_map if it is missing, with primary key (dev_uid, unit_id,
        /// chl_id). It then alters an existing table whose map_info column is not mediumtext. It
        /// has no try/catch, so errors reach the callers, which in this class all catch and log
        /// them.
        /// </summary>
        public static void CreateExternalAdapterMapTable(string strIp)
        {
            string strCreateTblIfNotExistSql = "CREATE TABLE IF NOT EXISTS external_adapter_map "
            + "( "
            + "`dev_uid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '设备号',"
            + "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '单元号',"
            + "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '通道号',"
            + "`file_guid` varchar(255) NOT NULL DEFAULT '' COMMENT '外部设备转换器配置文件GUID',"
            + "`map_info` mediumtext COMMENT '映射信息',"
            + "`reserve` text COMMENT '预留字段',"
            + "`updateTime` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间',"
            + "PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)"
            + ") ENGINE = InnoDB;";

            MySqlHelper.ExecuteNonQuery(strIp, strCreateTblIfNotExistSql);

            if (!GetColumnDataType(strIp, "external_adapter_map", "map_info").ToLower().Equals("mediumtext"))
            {
                strCreateTblIfNotExistSql = "ALTER TABLE `external_adapter_map` MODIFY COLUMN `map_info` mediumtext COMMENT '映射信息';";
                MySqlHelper.ExecuteNonQuery(strIp, strCreateTblIfNotExistSql);
            }
        }


        /// <summary>
        /// 查询通道的映射配置
        /// </summary>
        /// <param name="strIp"></param>
        /// <returns></returns>
        public static List<AdapterMapItem> GetChlAdapterMapFromSql(string strIp, List<string> listDevUid)
        {

            List<AdapterMapItem> listAdapterMapItem = new List<AdapterMapItem>();
            try
            {
                // The table is ensured before the empty check, so even a call with no devices
                // creates it.
                CreateExternalAdapterMapTable(strIp);
                if (listDevUid == null || listDevUid.Count <= 0)
                    return listAdapterMapItem;
                // Each listDevUid entry must already be a full condition such as "dev_uid = 5", as
                // GetAllListAdapterMapItem builds them, not a bare id.
                string strSql = string.Format("{0} {1} {2}", "SELECT * FROM external_adapter_map WHERE ", string.Join(" or ", listDevUid), " order by dev_uid,unit_id,chl_id");
                DataView dt = MySqlHelper.Execute(strIp, strSql, false);
                if (dt != null && dt.Count > 0)
                {
                    // Returns every row of the listed devices, with no alignment to channels and
                    // no blank items.
                    listAdapterMapItem.AddRange(GetListAdapterMapItem(dt));
                }
                return listAdapterMapItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listAdapterMapItem;
            }
        }


        /// <summary>
        /// 一次性获取列表所有的转换器映射
        /// </summary>
        /// <param name="strIp">数据库服务器IP</param>
        /// <param name="listChl">通道列表</param>
        /// <returns></returns>
        public static List<AdapterMapItem> GetAllListAdapterMapItem(string strIp, List<Channel> listChl)
        {
            List<AdapterMapItem> listAdapterMapItem = new List<AdapterMapItem>();
            try
            {
                // Distinct device conditions for GetChlAdapterMapFromSql. The channel loop below
                // picks out the listed channels and fills gaps with blank items.
                List<string> listDevUid = listChl.Select(p => p.DevUid).Distinct().Select(p => string.Format("dev_uid = {0}", p)).ToList();


                List<AdapterMapItem> lTmp = new List<AdapterMapItem>();
                List<AdapterMapItem> lAll = new List<AdapterMapItem>();
                lAll.AddRange(GetChlAdapterMapFromSql(strIp, listDevUid));
                int Length = listChl.Count;
                for (int i = 0; i < Length; i++)
                {
                    Channel chl = listChl[i];
                    // Takes the first row matching all three keys; channels without one get a
                    // keys-only item.
                    int index = lAll.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (index != -1)
                    {
                        lTmp.Add(lAll[index]);
                    }
                    else
                    {
                        AdapterMapItem tmp = new AdapterMapItem();
                        tmp.DevUid = chl.DevUid;
                        tmp.UnitID = chl.UnitID;
                        tmp.ChlID = chl.ChlID;
                        lTmp.Add(tmp);
                    }
                }
                if (lTmp == null || lTmp.Count == 0)
                    return listAdapterMapItem;
                // Sorted by device, unit and channel, as in the aux version.
                listAdapterMapItem = lTmp.OrderBy(p => p.DevUid).ThenBy(p => p.UnitID).ThenBy(p => p.ChlID).ToList();
                return listAdapterMapItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listAdapterMapItem;
            }
        }

        /// <summary>
        /// 根据7X22 采样和总线序号映射 从服务器中获取映射规则信息；
        /// </summary>
        /// <param name="strIp">数据库服务器IP</param>
        /// <param name="listChl">此设备 下所有通道</param>
        /// <returns 通道数量="0" >  列表的长度 必定等于其通道 数量</returns>
        public static List<AdapterMapItem> GetListAdapterMapItem(string strIp, List<Channel> listChl)
        {
            List<AdapterMapItem> listAdapterMapItem = new List<AdapterMapItem>();
            try
            {
                // Ensures the table and its map_info type before any query runs.
                CreateExternalAdapterMapTable(strIp);
                int Length = listChl.Count;//  此设备有多少个通道  就要从数据库区分多少个 映射    
                List<string> listCondition = new List<string>();
                List<string> listTmpSql = new List<string>();

                for (int i = 0; i < Length; i++)
                {
                    Channel chl = listChl[i];
                    StringBuilder strT = new StringBuilder();
                    strT.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                    strT.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                    strT.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));
                    listCondition.Add(strT.ToString());
                    // Same batching of 20 key conditions per query as GetListAuxCANBusIndexMap;
                    // the output below keeps input order, one item per channel.
                    if (((i + 1) % 20 == 0) || (i == (Length - 1)))
                    {
                        string strSql = string.Format("{0} {1} {2}", "SELECT * FROM external_adapter_map WHERE ", string.Join(" or ", listCondition), " order by dev_uid,unit_id,chl_id");
                        listTmpSql.Add(strSql);

                        listCondition.Clear();
                    }
                }

                List<AdapterMapItem> lTmp = new List<AdapterMapItem>();
                Length = listTmpSql.Count;
                for (int i = 0; i < Length; i++)
                {
                    DataView dt = MySqlHelper.Execute(strIp, listTmpSql[i], false);
                    if (dt != null && dt.Count > 0)
                    {
                        lTmp.AddRange(GetListAdapterMapItem(dt));
                    }
                }
                Length = listChl.Count;
                for (int i = 0; i < Length; i++)
                {
                    Channel chl = listChl[i];
                    int index = lTmp.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (index != -1)
                    {
                        listAdapterMapItem.Add(lTmp[index]);
                    }
                    else
                    {
                        AdapterMapItem tmp = new AdapterMapItem();
                        tmp.DevUid = chl.DevUid;
                        tmp.UnitID = chl.UnitID;
                        tmp.ChlID = chl.ChlID;
                        listAdapterMapItem.Add(tmp);
                    }
                }
                return listAdapterMapItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listAdapterMapItem;
            }
        }

        /// <summary>
        /// Groups channels by identical map_info text. The key is the position where a text was
        /// first seen (0, 1, ...). Channels with no row or a blank map_info go into one extra group
        /// keyed one past the last text group. For example, A and B sharing text X, C with text Y
        /// and D without a row give {0:[A,B], 1:[C], 2:[D]}.
        /// </summary>
        public static Dictionary<int, List<AdapterMapItem>> GetChlSameAdapterMap(string strIp, List<Channel> listChl)
        {
            Dictionary<int, List<AdapterMapItem>> dicAdapterMapItem = new Dictionary<int, List<AdapterMapItem>>();
            try
            {
                CreateExternalAdapterMapTable(strIp);
                int Length = listChl.Count; //  此设备有多少个通道  就要从数据库区分多少个 映射    
                List<string> listCondition = new List<string>();
                List<string> listTmpSql = new List<string>();

                for (int i = 0; i < Length; i++)
                {
                    Channel chl = listChl[i];
                    StringBuilder strT = new StringBuilder();
                    strT.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                    strT.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                    strT.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));
                    listCondition.Add(strT.ToString());
                    if (((i + 1) % 20 == 0) || (i == (Length - 1)))
                    {
                        string strSql = string.Format("{0} {1} {2}", "SELECT * FROM external_adapter_map WHERE ", string.Join(" or ", listCondition), " order by dev_uid,unit_id,chl_id");
                        listTmpSql.Add(strSql);

                        listCondition.Clear();
                    }
                }

                List<AdapterMapItem> lTmp = new List<AdapterMapItem>();
                // Holds the distinct trimmed map_info strings in first-seen order, and a string's
                // index is its dictionary key.
                List<string> lStrMapInfo = new List<string>();//判断是否有相同的映射
                Length = listTmpSql.Count;
                for (int i = 0; i < Length; i++)
                {
                    DataView dt = MySqlHelper.Execute(strIp, listTmpSql[i], false);
                    if (dt != null && dt.Count > 0)
                    {
                        for (int j=0;j<dt.Count;j++)
                        {
                            AdapterMapItem tmp = new AdapterMapItem();
                            tmp.DevUid = Sql.ParseUInt32(dt, j, "dev_uid");
                            tmp.UnitID = Sql.ParseByte(dt, j, "unit_id");
                            tmp.ChlID = Sql.ParseInt32(dt, j, "chl_id");
                            string strGUID = Sql.ParseStr(dt, j, "file_guid");

                            tmp.GUID = strGUID;
                            // Only the ends are trimmed, so texts that differ in any inner
                            // character form separate groups.
                            string strValue = Sql.ParseStr(dt, j, "map_info").Trim();
                            // A blank map_info row is neither grouped nor added to lTmp, so its
                            // channel lands in the unmapped group below.
                            if (!string.IsNullOrWhiteSpace(strValue))
                            {
                                // The XML is parsed into the item, but grouping compares the raw
                                // text, not the parsed content.
                                XmlAdapter.LoadMapInfoFromXmlStr(strValue, tmp);
                                // A repeated text joins the group created when it was first seen.
                                if (lStrMapInfo.Contains(strValue))
                                {
                                    int index = lStrMapInfo.IndexOf(strValue);
                                    if (!dicAdapterMapItem.ContainsKey(index))
                                        dicAdapterMapItem[index] = new List<AdapterMapItem>();
                                    dicAdapterMapItem[index].Add(tmp);
                                }
                                else
                                {
                                    // A new text gets the next key, equal to its index after being
                                    // added.
                                    lStrMapInfo.Add(strValue);
                                    if (!dicAdapterMapItem.ContainsKey(lStrMapInfo.Count - 1))
                                        dicAdapterMapItem[lStrMapInfo.Count-1] = new List<AdapterMapItem>();
                                    dicAdapterMapItem[lStrMapInfo.Count - 1].Add(tmp);
                                }
                                lTmp.Add(tmp);
                            }
                        }                       
                    }
                }
                // Channels not found in lTmp, because they have no row, a blank map_info or a
                // skipped batch, are collected here.
                Length = listChl.Count;
                for (int i = 0; i < Length; i++)
                {
                    Channel chl = listChl[i];
                    int index = lTmp.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (index == -1)
                    {
                        // The key lStrMapInfo.Count is one past the last text group, so it never
                        // collides. It is created only when at least one channel is unmapped.
                        if(!dicAdapterMapItem.ContainsKey(lStrMapInfo.Count))
                            dicAdapterMapItem[lStrMapInfo.Count] = new List<AdapterMapItem>();
                        AdapterMapItem tmp = new AdapterMapItem();
                        tmp.DevUid = chl.DevUid;
                        tmp.UnitID = chl.UnitID;
                        tmp.ChlID = chl.ChlID;
                        dicAdapterMapItem[lStrMapInfo.Count].Add(tmp);
                    }
                }
                return dicAdapterMapItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // A fresh empty dictionary is returned, so partly built groups are discarded.
                return new Dictionary<int, List<AdapterMapItem>>();
            }
        }

        /// <summary>
        /// 从服务器获取单个通道的映射信息
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="chl"></param>
        /// <returns 空="null"></returns>
        public static AdapterMapItem GetAdapterMap(string strIp, Channel chl)
        {
            try
            {
                CreateExternalAdapterMapTable(strIp);
                StringBuilder strT = new StringBuilder("SELECT * FROM external_adapter_map WHERE ");
                strT.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                strT.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                strT.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));
                List<AdapterMapItem> listAdapterMapItem = new List<AdapterMapItem>();
                // Up to 10 attempts, with an empty result treated as failure, as in
                // GetAuxCANBusIndexMap.
                for (int i = 0; i < 10; i++)
                {
                    DataView dt = MySqlHelper.Execute(strIp, strT.ToString(), false);
                    if (dt == null || dt.Count == 0)
                        continue;
                    listAdapterMapItem = GetListAdapterMapItem(dt);
                    break;
                }
                if (listAdapterMapItem.Count > 0)
                {
                    // Returns the first row's item; null means no row came back in any attempt.
                    return listAdapterMapItem[0];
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
        /// Converts external_adapter_map rows into AdapterMapItem items. Unlike the aux parser, it
        /// keeps every row and passes map_info untrimmed, even when empty, to
        /// XmlAdapter.LoadMapInfoFromXmlStr.
        /// </summary>
        public static List<AdapterMapItem> GetListAdapterMapItem(DataView dt)
        {
            List<AdapterMapItem> listAdapterMapItem = new List<AdapterMapItem>();
            try
            {
                if (dt == null || dt.Count == 0)
                {
                    return listAdapterMapItem;
                }
                int Length = dt.Count;
                for (int i = 0; i < Length; i++)
                {
                    AdapterMapItem tmp = new AdapterMapItem();
                    tmp.DevUid = Sql.ParseUInt32(dt, i, "dev_uid");
                    tmp.UnitID = Sql.ParseByte(dt, i, "unit_id");
                    tmp.ChlID = Sql.ParseInt32(dt, i, "chl_id");
                    string strGUID = Sql.ParseStr(dt, i, "file_guid");
                    
                    tmp.GUID = strGUID;

                    XmlAdapter.LoadMapInfoFromXmlStr(Sql.ParseStr(dt, i, "map_info"), tmp);
                    listAdapterMapItem.Add(tmp);
                }
                return listAdapterMapItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listAdapterMapItem;
            }
        }

        /// <summary>
        /// 删除设备在数据库的外部设备转换器映射表信息
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="devType"></param>
        /// <param name="nDevID"></param>
        public static void DeleteExternalAdapterMap(string strSvrIP, DevType.type devType, ushort nDevID)
        {
            try
            {
                // The flag is set false and becomes true only after the table is found, so the
                // delete below runs only for an existing table.
                DBInfo.ExistTbl existTbl = new DBInfo.ExistTbl();
                existTbl[DBInfo.type.External_Adapter_Map] = false;
                if (!ExistTableSchema(strSvrIP, DBInfo.dicTblName[DBInfo.type.External_Adapter_Map]))
                {
                    // A missing table is logged only at debug level and is not treated as an
                    // error.
                    LogFile.LogDebug(string.Format("数据库表{0}不存在!", DBInfo.dicTblName[DBInfo.type.External_Adapter_Map]));
                    return;
                }
                else
                    existTbl[DBInfo.type.External_Adapter_Map] = true;

                if (existTbl[DBInfo.type.External_Adapter_Map])
                {
                    // dev_uid comes from ValueValidate.MakeDevUid applied to the type byte and
                    // device id, and the same value is used in the log messages.
                    string strSqlDel = string.Format("DELETE FROM external_adapter_map where dev_uid = {0}", ValueValidate.MakeDevUid((byte)devType, nDevID));
                    bool bSuccess = false;
                    // Up to 3 attempts, with -1 counting as failure.
                    for (int i = 0; i < 3; i++)
                    {
                        if (-1 != MySqlHelper.ExecuteNonQuery(strSvrIP, strSqlDel))
                        {
                            bSuccess = true;
                            break;
                        }
                    }

                    // Exactly one of the two log calls runs: an error after all attempts fail, or
                    // a hit entry on success.
                    if (!bSuccess)
                    {
                        LogFile.LogErr(string.Format("删除数据库设备" + ValueValidate.MakeDevUid((byte)devType, nDevID) + "的外部设备转换器映射表信息失败{0}", strSqlDel));
                    }

                    if (bSuccess)
                    {
                        LogFile.LogHit(string.Format("删除数据库设备{0}的外部设备转换器映射表信息", ValueValidate.MakeDevUid((byte)devType, nDevID)));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion External_Adapter_Map
    }
}
