/*
 * Static helpers wrap the MongoDB .NET driver and open a new client on every call, using
 * connection settings kept in static properties that all calls share. Writes go through
 * ExecuteNonQuery. The command "insert" stores objects as they are, and any other command replaces
 * stored documents. A filter for the replace comes from GetFilter, which matches the collection's
 * _id and unique indexes against the object's own fields. Reads and counts build an equality AND
 * filter with GetAndFilter, and the index and count helpers act on a named collection. Each
 * database operation runs under a disposed FuncTime, and most failures are logged and returned as
 * false, null or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Bson;
using MongoDB.Driver.Core;

namespace Common
{
    public class MongoDbHelper
    {
        #region 定义和声明
        /// <summary>
        /// GetCmdType produces only Insert, Replace and Undefine, never Ignore. The write methods
        /// treat every value other than Insert as a replace.
        /// </summary>
        public enum CmdType
        {
            Undefine,
            Insert,
            Replace,
            Ignore,
        }

       

        /// <summary>
        /// These static settings are shared by every call in the process, so set them before the
        /// first operation. Changing them affects every connection string built afterwards.
        /// </summary>
        private static string _userName = string.Empty;
        public static string UserName
        {
            get { return MongoDbHelper._userName; }
            set { MongoDbHelper._userName = value; }
        }

        private static string _pwd = string.Empty;
        public static string Pwd
        {
            get { return MongoDbHelper._pwd; }
            set { MongoDbHelper._pwd = value; }
        }

        private static string _dbName = string.Empty;
        public static string DbName
        {
            get { return MongoDbHelper._dbName; }
            set { MongoDbHelper._dbName = value; }
        }

        /// <summary>
        /// Port starts at the standard MongoDB port and is read by both Conn overloads.
        /// </summary>
        private static string _port = "27017";
        public static string Port
        {
            get { return MongoDbHelper._port; }
            set { MongoDbHelper._port = value; }
        }

        #endregion 定义和声明



        #region 辅助方法
        /// <summary>
        ///  获取语句类型
        /// </summary>
        /// <param name="strCmd">insert,replace</param>
        public static CmdType GetCmdType(string strCmd)
        {
            // The command is trimmed and lower-cased, so " INSERT " maps to Insert. A null strCmd
            // throws in Trim, which is logged, and the result is Undefine.
            CmdType cmdType = CmdType.Undefine;
            try
            {
                string strLowCmd = strCmd.Trim().ToLower();
                if (strLowCmd.Equals("insert"))
                {
                    cmdType = CmdType.Insert;
                }
                else if (strLowCmd.Equals("replace"))
                {
                    cmdType = CmdType.Replace;
                }
                return cmdType;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return cmdType;
            }
        }

        /// <summary>
        /// 生成连接字符串
        /// </summary>
        private static string Conn(string strIP, string strDb)
        {
            string strConn = "mongodb://" + strIP + ":" + Port;
            if (!string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Pwd))
            {
                strConn = Conn(strIP, Port, UserName, Pwd, strDb);
            }
            return strConn;
        }

        /// <summary>
        /// 生成连接字符串（有用户名和密码)
        /// </summary>
        private static string Conn(string strIP, string strPort, string strUser, string strPwd, string strDb)
        {
            // The credentials form adds "user:pwd@" before the host and "/strDb" after the port.
            // Under the MongoDB URI format, that path database is where the credentials are
            // checked by default.
            return ("mongodb://" + strUser + ":" + strPwd + "@" + strIP + ":" + strPort + "/" + strDb).ToString();
        }


        /// <summary>
        /// 生成过滤器
        /// </summary>
        public static FilterDefinition<T> GetFilter<T>(object objData, List<BsonDocument> listKey)
        {
            // Builds the filter that finds the stored copy of obj. Each index in listKey adds at
            // most one condition, and the conditions are OR-ed, so a document matching on _id or
            // on any unique index is selected.
            try
            {
                var filter = Builders<T>.Filter;
                // obj must expose key/value pairs, such as a Dictionary<string, object> or an
                // ExpandoObject. Any other type yields null, which the single-object
                // ExecuteNonQuery reports as failure and the list overload skips.
                var docData = objData as ICollection<KeyValuePair<string, object>>;
                if (docData == null)
                {
                    return null;
                }
                var dicData = docData.ToDictionary(p => p.Key, p => p.Value);

                int nKeyCount = listKey.Count;
                var filterAnd = new List<FilterDefinition<T>>();
                // Every entry of listKey is used. Indexes whose fields are missing
                // from obj are skipped.
                for (int i = 0; i < nKeyCount; i++)
                {
                    // Each index description has a "key" sub-document listing its fields, for
                    // example {a:1, b:1}. ToDictionary turns that nested document into a
                    // Dictionary<string, object>.
                    var dicData_Sub = listKey[i].ToDictionary();
                    if (dicData_Sub.ContainsKey("key"))
                    {
                        var dicData_Sub_Sub = dicData_Sub["key"] as Dictionary<string, object>;
                        // For a compound index, the equalities for all its fields are AND-ed, and
                        // the index counts only when obj has every one of those fields. With index
                        // {a:1, b:1}, obj {a:1} adds nothing, while obj {a:1, b:2} adds a==1 AND
                        // b==2.
                        if (dicData_Sub_Sub.Count > 1)
                        {
                            var filterOr = new List<FilterDefinition<T>>();
                            foreach (var p in dicData_Sub_Sub)
                            {
                                if (dicData.ContainsKey(p.Key))
                                {
                                    filterOr.Add(filter.Eq(p.Key, dicData[p.Key]));
                                }
                            }
                            if (filterOr.Count == dicData_Sub_Sub.Count)
                            {
                                filterAnd.Add(filter.And(filterOr));
                            }
                            continue;
                        }
                        // A single-field index, such as _id_, adds one equality on that field when
                        // obj carries it.
                        var p1 = dicData_Sub_Sub.ElementAt(0);
                        if (dicData.ContainsKey(p1.Key))
                        {
                            filterAnd.Add(filter.Eq(p1.Key, dicData[p1.Key]));
                            continue;
                        }
                    }
                }

                // Example: obj {_id:5, code:"x"} with indexes _id_ and unique {code:1} gives
                // _id==5 OR code=="x".
                var filterFin = filter.Or(filterAnd);
                return filterFin;
            }
            catch (Exception ex)
            {
                // Any exception is logged and null is returned, the same as for input that is not
                // key/value pairs.
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 生成过滤器(and)
        /// </summary>
        public static FilterDefinition<T> GetAndFilter<T>(Dictionary<string,object> dicCnd)
        {
            try
            {
                // Every pair becomes an equality, and all of them are AND-ed. For example,
                // {status:1, type:"a"} gives status==1 AND type=="a". A null dicCnd throws in the
                // foreach, which is logged, and the result is null.
                var filter = Builders<T>.Filter;
                var filterAnd = new List<FilterDefinition<T>>();
                foreach (var p in dicCnd)
                {
                    filterAnd.Add(filter.Eq(p.Key, p.Value));
                }

                var filterFin = filter.And(filterAnd);
                return filterFin;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }


        #endregion 辅助方法

        #region 数据操作--MongoDB

        /// <summary>
        /// 执行MongoDB语句
        /// </summary>
        public static bool ExecuteNonQuery<T>(string strIP, string strDbName, string strTable, string strCmd, T obj)
        {
            using (var funcTime = new FuncTime(nameof(MongoDbHelper) + "." + nameof(MongoDbHelper.ExecuteNonQuery)))
            {
                // The client is built outside the try, so an exception from parsing the connection
                // string reaches the caller instead of becoming false.
                MongoClient dbClient = new MongoClient(Conn(strIP, strDbName));
                IMongoDatabase dataBase = dbClient.GetDatabase(strDbName);
                try
                {
                    var mCollection = dataBase.GetCollection<T>(strTable);

                    // Any command other than "insert", including unknown or null ones, takes the
                    // replace path.
                    CmdType cmdType = GetCmdType(strCmd);
                    if (cmdType == CmdType.Insert)
                    {
                        mCollection.InsertOne(obj);
                    }
                    else
                    {
                        // Only the _id_ index and unique indexes are kept, because they define
                        // which stored document counts as the same object.
                        var listIndex = mCollection.Indexes.List().ToList()
                            .FindAll(q => (q.Contains("name") && q["name"] == "_id_") || (q.Contains("unique") && q["unique"] == true));
                        FilterDefinition<T> filterFin = GetFilter<T>(obj, listIndex);
                        if (filterFin == null)
                        {
                            return false;
                        }
                        // This ReplaceOne sets no upsert option. When the filter matches nothing,
                        // no document is written and the method still returns true.
                        mCollection.ReplaceOne(filterFin, obj);
                    }
                    
                    return true;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("IP:{0},执行MongoDB语句失败：{1}", strIP, ex.ToString()));
                    return false;
                }
            }
        }

        /// <summary>
        /// 执行MongoDB语句
        /// </summary>
        public static List<T> Execute<T>(string strIP, string strDbName, string strTable, Dictionary<string, object> dicCnd, Dictionary<string, Tuple<bool, int>> dicSort = null, int nLimit = 0)
        {
            // The FuncTime is created outside the try and disposed in finally, which has the same
            // effect as the using blocks elsewhere.
            FuncTime funcTime = new FuncTime(nameof(MongoDbHelper) + "." + nameof(MongoDbHelper.Execute));
            try
            {
                // The outer try has no catch, so an exception while creating the client propagates
                // to the caller after the timer is disposed.
                MongoClient dbClient = new MongoClient(Conn(strIP, strDbName));
                IMongoDatabase dataBase = dbClient.GetDatabase(strDbName);
                try
                {
                    var mCollection = dataBase.GetCollection<T>(strTable);
                    var filterFin = GetAndFilter<T>(dicCnd);
                    var listSortKey = new List<string>();
                    var listSortDef = new List<SortDefinition<T>>();

                    IFindFluent<T, T> mFindService = null;
                    // The "zh" collation with numericOrdering compares digit strings by value, so
                    // "10" sorts after "9" rather than before "2". The collation also applies to
                    // the string equalities in the filter.
                    var opt = new FindOptions
                    {
                        Collation = new Collation(locale: "zh", backwards: null, caseFirst: null,
                                                strength: null,
                                                numericOrdering: true,
                                                alternate: null, maxVariable: null, normalization: null,
                                                caseLevel: null)
                    };
                    mFindService = mCollection.Find(filterFin, opt);

                    if (mFindService == null)
                    {
                        return null;
                    }
                    // Only the int in each tuple is read: 1 ascending, -1 descending, anything
                    // else ignored. The bool is never used. When several keys pass, they are
                    // combined in order into one sort.
                    foreach (var pSort in dicSort ?? new Dictionary<string, Tuple<bool, int>>())
                    {
                        if (listSortKey.Contains(pSort.Key))
                        {
                            continue;
                        }
                        if (pSort.Value.Item2 == 0)
                        {
                            continue;
                        }
                        if (1 == pSort.Value.Item2)
                        {
                            var mFieldSort = Builders<T>.Sort.Ascending(pSort.Key);
                            listSortDef.Add(mFieldSort);
                            continue;
                        }
                        if (-1 == pSort.Value.Item2)
                        {
                            var mFieldSort = Builders<T>.Sort.Descending(pSort.Key);
                            listSortDef.Add(mFieldSort);
                            continue;
                        }
                    }
                    // Example: {time:(x,-1), id:(x,1)} sorts by time descending, then by id
                    // ascending.
                    if (listSortDef.Count > 0)
                    {
                        mFindService = mFindService.Sort(Builders<T>.Sort.Combine(listSortDef));
                    }
                    // An nLimit of 0 or a negative value returns every matching document.
                    if (nLimit > 0)
                    {
                        mFindService = mFindService.Limit(nLimit);
                    }
                    if (mFindService == null)
                    {
                        return null;
                    }
                    // ToList runs the query, so server errors surface here and are caught below.
                    var listData = mFindService.ToList();
                    return listData;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("IP:{0},执行MongoDB语句失败：{1}", strIP, ex.ToString()));
                    return null;
                }
            }
            finally
            {
                funcTime?.Dispose();
            }
        }

        /// <summary>
        /// 执行MongoDB语句
        /// </summary>
        public static uint Execute_sqlid<T>(string strIP, string strDbName, string strTable, Dictionary<string, object> dicCnd, Dictionary<string, Tuple<bool, int>> dicSort = null, int nLimit = 0)
        {
            // This method reuses Execute's name for its timer.
            using (var funcTime = new FuncTime(nameof(MongoDbHelper) + "." + nameof(MongoDbHelper.Execute)))
            {
                MongoClient dbClient = new MongoClient(Conn(strIP, strDbName));
                IMongoDatabase dataBase = dbClient.GetDatabase(strDbName);
                try
                {
                    var mCollection = dataBase.GetCollection<T>(strTable);
                    var filterFin = GetAndFilter<T>(dicCnd);
                    // CountDocuments returns a long. A count above uint.MaxValue makes
                    // Convert.ToUInt32 throw, which is logged, and the method returns 0.
                    return Convert.ToUInt32(mCollection.CountDocuments(filterFin));
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("IP:{0},执行MongoDB语句失败：{1}", strIP, ex.ToString()));
                    return 0;
                }
            }
        }

        /// <summary>
        /// 执行MongoDB语句
        /// </summary>
        public static bool ExecuteNonQuery<T>(string strIP, string strDbName, string strTable, string strCmd, List<T> listObj)
        {
            using (var funcTime = new FuncTime(nameof(MongoDbHelper) + "." + nameof(MongoDbHelper.ExecuteNonQuery)))
            {
                MongoClient dbClient = new MongoClient(Conn(strIP, strDbName));
                IMongoDatabase dataBase = dbClient.GetDatabase(strDbName);
                try
                {
                    var mCollection = dataBase.GetCollection<T>(strTable);

                    CmdType cmdType = GetCmdType(strCmd);
                    if (cmdType == CmdType.Insert)
                    {
                        // InsertMany is ordered by default. On a duplicate key it stops at the
                        // first failure, documents already inserted stay, and the method returns
                        // false.
                        mCollection.InsertMany(listObj);
                    }
                    else
                    {
                        int nAll = listObj.Count();
                        var modeDocs = new List<WriteModel<T>>();
                        // The index list is fetched once and reused for every object in the list.
                        var listIndex = mCollection.Indexes.List().ToList()
                            .FindAll(q => (q.Contains("name") && q["name"] == "_id_") || (q.Contains("unique") && q["unique"] == true));
                        for (int n = 0; n < nAll; n++)
                        {
                            FilterDefinition<T> filterFin = GetFilter<T>(listObj[n], listIndex);
                            if (filterFin == null)
                            {
                                // An object whose filter could not be built is skipped without
                                // error, and the rest are still written.
                                continue;
                            }
                            // IsUpsert inserts objects that match nothing. The single-object
                            // overload differs here, because it leaves such objects unwritten.
                            modeDocs.Add(new ReplaceOneModel<T>(filterFin, listObj[n]) { IsUpsert = true });
                        }

                        if (modeDocs.Count > 0)
                        {
                            // An ordered bulk write stops at the first failing model. Earlier
                            // models stay applied, and the catch returns false.
                            mCollection.BulkWrite(modeDocs, new BulkWriteOptions { IsOrdered = true });
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("IP:{0},执行MongoDB语句失败：{1}", strIP, ex.ToString()));
                    return false;
                }
            }
        }

        /// <summary>
        /// 创建MongoDB组合索引
        /// </summary>
        public static bool CreateIndexes<T>(string strIP, string strDbName, string strTable, List<string> listKey)
        {
            using (var funcTime = new FuncTime(nameof(MongoDbHelper) + "." + nameof(MongoDbHelper.CreateIndexes)))
            {
                MongoClient dbClient = new MongoClient(Conn(strIP, strDbName));
                IMongoDatabase dataBase = dbClient.GetDatabase(strDbName);
                try
                {
                    // A null or empty field list returns false before the collection is touched.
                    if (listKey == null || listKey.Count <= 0)
                    {
                        return false;
                    }
                    var mCollection = dataBase.GetCollection<T>(strTable);
                    var indexKey = Builders<T>.IndexKeys;
                    var option = new CreateIndexOptions { Unique = true };
                    // Fields keep list order, so ["a", "b"] creates the unique ascending index
                    // {a:1, b:1}. If the collection already holds duplicate combinations, creation
                    // fails and is logged.
                    var indexDefinition = indexKey.Ascending(listKey[0]);
                    for (int n = 1; n < listKey.Count; n++)
                    {
                        indexDefinition = indexDefinition.Ascending(listKey[n]);
                    }
                    var indexModel = new CreateIndexModel<T>(indexDefinition, option);
                    mCollection.Indexes.CreateOne(indexModel);
                    return true;
                }
                catch (Exception ex)
                {
                    // Index errors log only the exception message through LogHit, while the data
                    // operations log the full exception through LogErr.
                    LogFile.LogHit("创建复合索引错误：" + ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 创建MongoDB单字段索引
        /// </summary>
        public static bool CreateOneIndex<T>(string strIP, string strDbName, string strTable, string index)
        {
            using (var funcTime = new FuncTime(nameof(MongoDbHelper) + ".CreateIndex"))
            {
                MongoClient dbClient = new MongoClient(Conn(strIP, strDbName));
                IMongoDatabase dataBase = dbClient.GetDatabase(strDbName);
                try
                {
                    var mCollection = dataBase.GetCollection<T>(strTable);
                    // This creates a non-unique ascending index on one field, with no options.
                    CreateIndexModel<T> index1 = new CreateIndexModel<T>(MongoDB.Driver.Builders<T>.IndexKeys.Ascending(index));
                    mCollection.Indexes.CreateOne(index1);
                    return true;
                }
                catch (Exception ex)
                {
                    LogFile.LogHit("创建单字段索引错误：" + ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 获取表数据行数
        /// </summary>
        public static long GetTableCount<T>(string strIP, string strDbName, string strTable)
        {
            long nCount = 0;
            using (var funcTime = new FuncTime(nameof(MongoDbHelper) + "." + nameof(MongoDbHelper.GetTableCount)))
            {
                MongoClient dbClient = new MongoClient(Conn(strIP, strDbName));
                IMongoDatabase dataBase = dbClient.GetDatabase(strDbName);
                try
                {
                    var mCollection = dataBase.GetCollection<T>(strTable);
                    // The empty filter counts every document with CountDocuments rather than an
                    // estimate. A failure returns 0, which looks the same as an empty collection.
                    nCount = mCollection.CountDocuments(Builders<T>.Filter.Empty);
                    return nCount;
                }
                catch (Exception ex)
                {
                    LogFile.LogHit("查询表数据量异常：" + ex.Message);
                    return nCount;
                }
            }
        }

        /// <summary>
        /// 判断某Mongo数据库表是否存在
        /// </summary>
        public static bool ExistsTable<T>(string strIP, string strDbName, string strTable)
        {
            using (var funcTime = new FuncTime(nameof(MongoDbHelper) + "." + nameof(MongoDbHelper.ExistsTable)))
            {
                MongoClient dbClient = new MongoClient(Conn(strIP, strDbName));
                IMongoDatabase dataBase = dbClient.GetDatabase(strDbName);
                try
                {
                    var mCollection = dataBase.GetCollection<T>(strTable);
                    // Existence is judged from the index list. The collection counts as present
                    // only when listing its indexes returns at least one entry, and an exception
                    // while listing counts as absent.
                    if (mCollection.Indexes.List().ToList().Count <= 0)
                    {
                        return false;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    LogFile.LogHit("判断存在MongoDB数据库表异常：" + ex.Message);
                    return false;
                }
            }
        }

        #endregion 数据操作--MongoDB
    }
}
