using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BTS.Manual.HC
{
    public partial class UpChlData
    { 
        /// <summary>
        /// Runs two deletes against hc_Start with one cutoff of now minus three months: first rows
        /// already uploaded, then rows whose test_id is 0. Rows that are neither stay in the table
        /// whatever their age. Any exception is logged and swallowed, so if the first delete
        /// throws, the second one is skipped.
        /// </summary>
        private void DelHCStartDataUploaded()
        {
            try
            {
                //删除3个月之前的上传完成数据
                System.DateTime dtCur = System.DateTime.Now;
                // AddMonths keeps the time of day and moves to the last day of a shorter month
                // when needed, so the cutoff is a calendar timestamp rather than a fixed count of
                // days.
                dtCur = dtCur.AddMonths(-3);

                string sqlSelect, dtHCCur;
                int dataCount;

                // The fixed-width, zero-padded pattern is a datetime literal MySQL accepts, so the
                // comparison with actTime in the WHERE clause orders the same way as the
                // timestamps.
                dtHCCur = dtCur.ToString("yyyy-MM-dd HH:mm:ss");

                //删除已上传成功的数据
                sqlSelect = "delete from hc_Start where uploaded = 1 and actTime < '" + dtHCCur + "'";
                // The return value is the affected row count; it is logged only when not negative,
                // so a run that deletes nothing still logs a count of 0.
                dataCount = Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sqlSelect);
                if (dataCount >= 0)
                {
                    Common.LogFile.LogHit(string.Format("HC 删除hc_start中{0}前已上传完成的启动信息{1}条", dtHCCur, dataCount));
                }

                //删除未能正常启动的数据
                sqlSelect = "delete from hc_Start where test_id = 0 and actTime < '" + dtHCCur + "'";
                // GetUnFinishStartData skips rows with test_id 0, and the first delete needs
                // uploaded 1, so a row with test_id 0 that was never uploaded is removed only by
                // this statement.
                dataCount = Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sqlSelect);
                if (dataCount >= 0)
                {
                    Common.LogFile.LogHit(string.Format("HC 删除hc_start中{0}前启动失败的启动信息{1}条", dtHCCur, dataCount));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the start records still waiting for upload: uploaded 0, a non-zero test_id and a
        /// non-empty itemId, ordered by actTime ascending so the oldest comes first. An empty list
        /// can mean no such rows, a null result or a failure. On an exception the list is returned
        /// with whatever rows were parsed before it, so a caller can receive a partial batch.
        /// </summary>
        private List<UpChlData.HCStartData> GetUnFinishStartData()
        {
            List<HCStartData> arrDataList = new List<HCStartData>();

            try
            { 
                string sqlSelect;
                System.Data.DataView resultList;

                //获取没有完成的数据
                sqlSelect = "select * from hc_Start where uploaded = 0 and test_id != 0 and itemId != '' order by actTime asc" ;
                resultList = Common.MySqlHelper.Execute("127.0.0.1", sqlSelect, false);

                // A null view and an empty view are treated alike, and the caller gets the empty
                // list rather than null.
                if (resultList == null ||
                    resultList.Count == 0)
                {
                    return arrDataList;
                }



                // Each row is copied field by field into a new HCStartData; the Parse helpers are
                // given each column by name, so these strings must match the hc_Start column names
                // exactly.
                for (int i = 0; i < resultList.Count; ++i)
                {
                    HCStartData dataHc = new HCStartData();
                    dataHc.DevUid = Common.Sql.ParseUInt32(resultList, i, "dev_uid");
                    dataHc.UnitID = Common.Sql.ParseByte(resultList, i, "unit_id");
                    dataHc.ChlID = Common.Sql.ParseInt32(resultList, i, "chl_id");

                    dataHc.TestID = Common.Sql.ParseUInt32(resultList, i, "test_id");

                    dataHc.ItemID = Common.Sql.ParseStr(resultList, i, "itemId");
                    dataHc.ApplyID = Common.Sql.ParseStr(resultList, i, "applyId");
                    dataHc.BarCode = Common.Sql.ParseStr(resultList, i, "barcode");

                    dataHc.EquipmentCode = Common.Sql.ParseStr(resultList, i, "equipmentCode");
                    dataHc.EleEquipmentCode = Common.Sql.ParseStr(resultList, i, "eleEquipmentCode");

                    // CreateTime is kept as text in the same yyyy-MM-dd HH:mm:ss pattern used for
                    // the delete cutoff, while upd_dt below stays a DateTime in LastestUpdateTime.
                    dataHc.CreateTime = Common.Sql.ParseDateTime(resultList, i, "actTime").ToString("yyyy-MM-dd HH:mm:ss");
                    dataHc.BaseInfoID = Common.Sql.ParseStr(resultList, i, "baseInfoId");

                    dataHc.TestDataFilePath = Common.Sql.ParseStr(resultList, i, "testDataFilePath");
                    dataHc.SubID = Common.Sql.ParseStr(resultList, i, "subId");
                    dataHc.BillID = Common.Sql.ParseStr(resultList, i, "billId");
                    dataHc.FlowNo = Common.Sql.ParseStr(resultList, i, "flowNo");
                    dataHc.LastestUpdateTime = Common.Sql.ParseDateTime(resultList, i, "upd_dt");

                    arrDataList.Add(dataHc);
                }

                return arrDataList;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());

                return arrDataList;
            }
        }

        /// <summary>
        /// 获取已完成的数据详情
        /// </summary>
        /// <returns></returns>
        public List<UpChlData.HCStartData> GetFinishStartData()
        {
            // Builds the same HCStartData fields as GetUnFinishStartData, but for rows with
            // uploaded 1, ordered by upd_dt descending so the most recently updated record comes
            // first. The same rules hold: a null or empty result gives an empty list, and an
            // exception returns the rows parsed so far.
            List<HCStartData> arrDataList = new List<HCStartData>();
            try
            {
                string sqlSelect;
                System.Data.DataView resultList;

                //获取已完成的数据
                sqlSelect = "select * from hc_Start where uploaded = 1 and test_id != 0 and itemId != '' order by upd_dt desc";
                resultList = Common.MySqlHelper.Execute("127.0.0.1", sqlSelect, false);

                if (resultList == null ||
                    resultList.Count == 0)
                {
                    return arrDataList;
                }

                // This mapping mirrors the one in GetUnFinishStartData column for column; a change
                // to one mapping is not picked up by the other.
                for (int i = 0; i < resultList.Count; ++i)
                {
                    HCStartData dataHc = new HCStartData();
                    dataHc.DevUid = Common.Sql.ParseUInt32(resultList, i, "dev_uid");
                    dataHc.UnitID = Common.Sql.ParseByte(resultList, i, "unit_id");
                    dataHc.ChlID = Common.Sql.ParseInt32(resultList, i, "chl_id");

                    dataHc.TestID = Common.Sql.ParseUInt32(resultList, i, "test_id");

                    dataHc.ItemID = Common.Sql.ParseStr(resultList, i, "itemId");
                    dataHc.ApplyID = Common.Sql.ParseStr(resultList, i, "applyId");
                    dataHc.BarCode = Common.Sql.ParseStr(resultList, i, "barcode");

                    dataHc.EquipmentCode = Common.Sql.ParseStr(resultList, i, "equipmentCode");
                    dataHc.EleEquipmentCode = Common.Sql.ParseStr(resultList, i, "eleEquipmentCode");

                    dataHc.CreateTime = Common.Sql.ParseDateTime(resultList, i, "actTime").ToString("yyyy-MM-dd HH:mm:ss");
                    dataHc.BaseInfoID = Common.Sql.ParseStr(resultList, i, "baseInfoId");

                    dataHc.TestDataFilePath = Common.Sql.ParseStr(resultList, i, "testDataFilePath");

                    dataHc.SubID = Common.Sql.ParseStr(resultList, i, "subId");
                    dataHc.BillID = Common.Sql.ParseStr(resultList, i, "billId");
                    dataHc.FlowNo = Common.Sql.ParseStr(resultList, i, "flowNo");
                    dataHc.LastestUpdateTime = Common.Sql.ParseDateTime(resultList, i, "upd_dt");

                    arrDataList.Add(dataHc);
                }
 
                return arrDataList;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());

                return arrDataList;
            }
        }
         
        #region 加载配置
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitHcLimsDbConfig()
        { 

            #region 获取配置项
            // InitHcLimsDbConfig only delegates to GetConfig, so every setting it prepares comes
            // from HC.ini.
            GetConfig();
            #endregion
        }
         
        /// <summary>
        /// 获取配置
        /// </summary>
        private void GetConfig()
        {
            // The file sits in the program's config directory. When it is missing,
            // UpChlStatus.InitHCConfig is called with its path before any key is read, and each
            // Read below also passes a fallback value for a key that is absent.
            string strDir = Common.BTS.ConfigDir();
            string filePath = strDir + @"\" + "HC.ini";

            if (!System.IO.File.Exists(filePath))
            { 
                UpChlStatus.InitHCConfig(filePath);
            }
            string oracleStrIP = Common.IniFile.Read(filePath, "BTS", "OracleSvr", "203.0.113.10", 1024);
            string oracleStrPort = Common.IniFile.Read(filePath, "BTS", "OraclePort", "1521", 1024);
            string oracleStrUserName = Common.IniFile.Read(filePath, "BTS", "OracleUser", "lims_user", 1024);
            string oracleStrPwd = Common.IniFile.Read(filePath, "BTS", "OraclePwd", "<ORACLE_PASSWORD>", 1024);
            string oracleStrServiceName = Common.IniFile.Read(filePath, "BTS", "OracleServiceName", "limis2", 1024);
            string oracleStrDbName = Common.IniFile.Read(filePath, "BTS", "OracleDbName", "LIMS2", 1024);

            // The worker ID is kept within 1 to SnowFlake.maxWorkerId. A value of 0 or below
            // becomes 1, and a value above the limit becomes the limit itself; the default is 1.
            int nSnowFlakeWorkID = Common.IniFile.ReadInt(filePath, "BTS", "SnowFlakeWorkID", "1");
            if (nSnowFlakeWorkID > Common.SnowFlake.maxWorkerId)
            {
                nSnowFlakeWorkID = (int)Common.SnowFlake.maxWorkerId;
            }
            else if (nSnowFlakeWorkID < 1)
            {
                nSnowFlakeWorkID = 1;
            }

            // The upload interval defaults to 30 and has a floor of 5, so a configured 2 is used
            // as 5; there is no upper limit.
            int nUploadInterval = Common.IniFile.ReadInt(filePath, "BTS", "UploadInterval", "30");
            if (nUploadInterval < 5)
            {
                nUploadInterval = 5;
            } 

            // Fields are assigned only after every key has been read and checked, so an exception
            // during the reads leaves all earlier values in place rather than a mix of old and
            // new.
            _oracleStrIP = oracleStrIP;
            _oracleStrPort = oracleStrPort;
            _oracleStrUserName = oracleStrUserName;
            _oracleStrPwd = oracleStrPwd;
            _oracleStrServiceName = oracleStrServiceName;
            _oracleStrDbName = oracleStrDbName;
            _snowFlakeWorkID = nSnowFlakeWorkID;
            _uploadInterval = nUploadInterval;
        }
        #endregion

        #region 建立表层
 
        /// <summary>
        /// 循环层 创建表
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        /// <returns></returns>
        private int CreateCycleTable(string tablename, string DBname)
        {
            // The schema prefix is added only when DBname is non-empty, and both names are
            // double-quoted, which makes them case-sensitive in Oracle. Each entry of
            // _allCycleColumns gives one quoted name and type, with not null primary key for ID
            // alone, and commas go between entries but not after the last. For columns ID then
            // NAME, schema S and table T, the text is create table "S"."T"( then "ID" with its
            // type and the key clause, a comma, "NAME" with its type, and the closing parenthesis.
            StringBuilder sql = new StringBuilder("create table " + ((string.IsNullOrEmpty(DBname)) ? "" : ("\"" + DBname + "\".")) + "\"" + tablename + "\"" + "(\n");
            for (int i = 0; i < _allCycleColumns.Length; ++i)
            {
                CycleColumns column = _allCycleColumns[i];
                sql.Append("\"" + GetColumnName(column) + "\"" + "   " + GetColumnDataType(column) + " ");
                if (column == CycleColumns.ID)
                {
                    sql.Append("not null primary key");
                }
                if (i < _allCycleColumns.Length - 1)
                {
                    sql.Append(",\n");
                }
            }
            sql.Append(")");
            // The result of ExecuteNonQuery is returned to the caller unchanged.
            return ExecuteNonQuery(sql.ToString());
        }

        /// <summary>
        /// 循环层 设置各列的注释
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        private void SetCycleColumnComment(string tablename, string DBname)
        {
            List<string> tempSql = new List<string>();
            // Builds one COMMENT ON TABLE statement plus one COMMENT ON COLUMN statement per entry
            // of _allCycleColumns, in the same order as the create method, and runs them as a
            // list. Unlike in CreateCycleTable, the schema prefix is not optional here: every
            // statement names "DBname"."tablename". Text from GetColumnComment goes between single
            // quotes unchanged, so it has to be free of single quotes.
            tempSql.Add(("COMMENT ON TABLE  \"" + DBname + "\".\"" + tablename + "\" IS " + "'循环层'"));
            foreach (CycleColumns column in _allCycleColumns)
            {
                tempSql.Add("COMMENT ON COLUMN \"" + DBname + "\".\"" + tablename + "\".\"" + GetColumnName(column) + "\"" + " IS " + "'" + GetColumnComment(column) + "'");
            }

            ExecuteNonQuery(tempSql);
        }

        /// <summary>
        /// 记录层 创建表
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        /// <returns></returns>
        private int CreateRecordTable(string tablename, string DBname)
        {
            // Same DDL shape as CreateCycleTable, driven by _allRecordColumns, with
            // RecordColumns.ID as the only primary-key column.
            StringBuilder sql = new StringBuilder("create table " + ((string.IsNullOrEmpty(DBname)) ? "" : ("\"" + DBname + "\".")) + "\"" + tablename + "\"" + "(\n");
            for (int i = 0; i < _allRecordColumns.Length; ++i)
            {
                RecordColumns column = _allRecordColumns[i];
                sql.Append("\"" + GetColumnName(column) + "\"" + "   " + GetColumnDataType(column) + " ");
                if (column == RecordColumns.ID)
                {
                    sql.Append("not null primary key");
                }
                if (i < _allRecordColumns.Length - 1)
                {
                    sql.Append(",\n");
                }
            }
            sql.Append(")");
            return ExecuteNonQuery(sql.ToString());
        }
 
        /// <summary>
        /// 记录层 设置各列的注释
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        private void SetRecordColumnComment(string tablename, string DBname)
        {
            List<string> tempSql = new List<string>();
            // Same statement set as SetCycleColumnComment, built for the record-layer columns with
            // the table comment 记录层.
            tempSql.Add(("COMMENT ON TABLE  \"" + DBname + "\".\"" + tablename + "\" IS " + "'记录层'"));
            foreach (RecordColumns column in _allRecordColumns)
            {
                tempSql.Add("COMMENT ON COLUMN \"" + DBname + "\".\"" + tablename + "\".\"" + GetColumnName(column) + "\"" + " IS " + "'" + GetColumnComment(column) + "'");
            }

            ExecuteNonQuery(tempSql);
        }
         
 
        /// <summary>
        /// 工步层 创建表
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="DBname">数据库名/命名空间</param>
        /// <returns></returns>
        private int CreateStepTable(string tablename, string DBname)
        {
            // Step-layer version of the generated DDL over _allStepColumns; only StepColumns.ID
            // gets the primary-key clause.
            StringBuilder sql = new StringBuilder("create table " + ((string.IsNullOrEmpty(DBname)) ? "" : ("\"" + DBname + "\".")) + "\"" + tablename + "\"" + "(\n");
            for (int i = 0; i < _allStepColumns.Length; ++i)
            {
                StepColumns column = _allStepColumns[i];
                sql.Append("\"" + GetColumnName(column) + "\"" + "   " + GetColumnDataType(column) + " ");
                if (column == StepColumns.ID)
                {
                    sql.Append("not null primary key");
                }
                if (i < _allStepColumns.Length - 1)
                {
                    sql.Append(",\n");
                }
            }
            sql.Append(")");
            return ExecuteNonQuery(sql.ToString());
        }

        /// <summary>
        /// 工步层 设置各列的注释
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        private void SetStepColumnComment(string tablename, string DBname)
        {
            List<string> tempSql = new List<string>();
            // Step-layer comments follow the cycle-layer pattern, again with the schema prefix
            // always written.
            tempSql.Add(("COMMENT ON TABLE  \"" + DBname + "\".\"" + tablename + "\" IS " + "'工步层'"));
            foreach (StepColumns column in _allStepColumns)
            {
                tempSql.Add("COMMENT ON COLUMN \"" + DBname + "\".\"" + tablename + "\".\"" + GetColumnName(column) + "\"" + " IS " + "'" + GetColumnComment(column) + "'");
            }

            ExecuteNonQuery(tempSql);
        }

        /// <summary>
        /// 测试信息层 创建表
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        /// <returns></returns>
        private int CreateTestInfoTable(string tablename, string DBname)
        {
            // Test-info layer DDL over _allTestInfoColumns, with TestInfoColumns.ID as the primary
            // key.
            StringBuilder sql = new StringBuilder("create table " + ((string.IsNullOrEmpty(DBname)) ? "" : ("\"" + DBname + "\".")) + "\"" + tablename + "\"" + "(\n");
            for (int i = 0; i < _allTestInfoColumns.Length; ++i)
            {
                TestInfoColumns column = _allTestInfoColumns[i];
                sql.Append("\"" + GetColumnName(column) + "\"" + "   " + GetColumnDataType(column) + " ");
                if (column == TestInfoColumns.ID)
                {
                    sql.Append("not null primary key");
                }
                if (i < _allTestInfoColumns.Length - 1)
                {
                    sql.Append(",\n");
                }
            }
            sql.Append(")");
            return ExecuteNonQuery(sql.ToString());
        }

        /// <summary>
        /// 测试信息层 设置各列的注释
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        private void SetTestInfoColumnComment(string tablename, string DBname)
        {
            List<string> tempSql = new List<string>();
            // Table comment 测试信息层 plus one column comment per entry of _allTestInfoColumns, run as
            // a list.
            tempSql.Add(("COMMENT ON TABLE  \"" + DBname + "\".\"" + tablename + "\" IS " + "'测试信息层'"));
            foreach (TestInfoColumns column in _allTestInfoColumns)
            {
                tempSql.Add("COMMENT ON COLUMN \"" + DBname + "\".\"" + tablename + "\".\"" + GetColumnName(column) + "\"" + " IS " + "'" + GetColumnComment(column) + "'");
            }
            ExecuteNonQuery(tempSql);
        }

        /// <summary>
        /// 日志层 创建表
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        /// <returns></returns>
        private int CreateLogTable(string tablename, string DBname)
        {
            // Log-layer DDL over _allLogColumns, with LogColumns.ID as the primary key.
            StringBuilder sql = new StringBuilder("create table " + ((string.IsNullOrEmpty(DBname)) ? "" : ("\"" + DBname + "\".")) + "\"" + tablename + "\"" + "(\n");
            for (int i = 0; i < _allLogColumns.Length; ++i)
            {
                LogColumns column = _allLogColumns[i];
                sql.Append("\"" + GetColumnName(column) + "\"" + "   " + GetColumnDataType(column) + " ");
                if (column == LogColumns.ID)
                {
                    sql.Append("not null primary key");
                }
                if (i < _allLogColumns.Length - 1)
                {
                    sql.Append(",\n");
                }
            }
            sql.Append(")");
            return ExecuteNonQuery(sql.ToString());
        }

        /// <summary>
        /// 日志层 设置各列的注释
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        private void SetLogColumnComment(string tablename, string DBname)
        {
            List<string> tempSql = new List<string>();
            // Log-layer comments, built the same way as the other layers.
            tempSql.Add(("COMMENT ON TABLE  \"" + DBname + "\".\"" + tablename + "\" IS " + "'日志层'"));
            foreach (LogColumns column in _allLogColumns)
            {
                tempSql.Add("COMMENT ON COLUMN \"" + DBname + "\".\"" + tablename + "\".\"" + GetColumnName(column) + "\"" + " IS " + "'" + GetColumnComment(column) + "'");
            }

            ExecuteNonQuery(tempSql);
        }

 

        /// <summary>
        /// 工步信息
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        /// <returns></returns>
        private int CreateStepInfoTable(string tablename, string DBname)
        {

            // Unlike the other layers, the step-info columns are a fixed list in a verbatim
            // string, where "" yields a single double quote. Changing a column means editing both
            // this text and the matching COMMENT line in SetStepInfoColumnComment. The runs of
            // tabs and spaces are only whitespace to Oracle. ID and BASE_INFO_ID are both
            // NUMBER(20), and only ID is the key.
            string sql = "create table " + ((string.IsNullOrEmpty(DBname)) ? "" : ("\"" + DBname + "\".")) + "\"" + tablename + "\"" + "("
                + @"
""ID"" 								NUMBER(20) not null primary key,
""CREATE_BY""			 							VARCHAR2(80)   ,
""CREATE_TIME"" 							DATE	 ,
""LAST_UPDATE_BY"" 							VARCHAR2(80) ,
""LAST_UPDATE_TIME"" 					    DATE ,
""DEL_FLAG"" 							NUMBER(10) ,
""SEQUENCE_NUMBER"" 					VARCHAR2(80) ,
""STEP_STATE"" 							VARCHAR2(80) ,
""STEP_TYPE"" 						        VARCHAR2(80) ,
""SET_VALUE"" 						        VARCHAR2(128) ,
""WARNING_CONDITION"" 					        VARCHAR2(512) ,
""BASE_INFO_ID"" 						        NUMBER(20))";

            return ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 工步信息 设置各列的注释
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="DBname"></param>
        private void SetStepInfoColumnComment(string tablename, string DBname)
        {
            // The whole comment script is one string split on ';' with empty pieces dropped, which
            // leaves one statement per COMMENT line, each still carrying its leading newline and
            // tabs. The semicolon after the last line yields an empty piece that is discarded.
            // Because of the split, no comment text may contain a semicolon.
            string[] strSqls = ("COMMENT ON TABLE  \"" + DBname + "\".\"" + tablename + "\" 	 	 				         is '日志层';	" + @"
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""ID"" 								is '主键ID';	
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""CREATE_BY""			 							is '创建者';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""CREATE_TIME"" 							is '创建时间';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""LAST_UPDATE_BY"" 							is '更新者';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""LAST_UPDATE_TIME"" 					is '更新时间';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""DEL_FLAG"" 							is '删除标识';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""SEQUENCE_NUMBER"" 					    is '序号';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""STEP_STATE"" 							    is '工步状态';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""STEP_TYPE"" 						    is '工步类型';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""SET_VALUE"" 						    is '设置值';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""WARNING_CONDITION"" 					is '告警条件';
COMMENT ON COLUMN """ + DBname + @""".""" + tablename + @""".""BASE_INFO_ID"" 						is '测试信息iD';").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);



            ExecuteNonQuery(strSqls.ToList());
        }
        #endregion
  
        /// <summary>
        /// 获取表之中最大的ID值
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="DBname">数据库/命名空间名</param>
        /// <returns></returns>
        private long GetTabelMaxID(string tablename, string DBname)
        {
            // Reads MAX("ID") with the same optional schema prefix as the create methods. A view
            // with no rows gives 0; otherwise the parsed unsigned value is cast to long.
            string sql = "Select MAX(\"ID\") as MAX_ID FROM " + ((string.IsNullOrEmpty(DBname)) ? "" : ("\"" + DBname + "\".")) + "\"" + tablename + "\"";
            System.Data.DataView itemTable = Execute(sql);
            if (itemTable == null || itemTable.Count == 0)
            {
                return 0;
            }
            return (long)Common.Sql.ParseUInt64(itemTable, 0, @"MAX_ID");
        }
 
        public string GetTabelFieldByID(string tablename, string DBname, string field, long id)
        {
            // Selects one column of the row with the given ID. The ID is written as a quoted
            // literal such as '42', which Oracle converts for the comparison with the numeric
            // column. Returns null when no row matches; otherwise the value is read back under the
            // same field name that was selected.
            string sql = "Select \"" + field + "\" FROM " + ((string.IsNullOrEmpty(DBname)) ? "" : ("\"" + DBname + "\".")) + "\"" + tablename + "\" " + string.Format(@"WHERE ""ID""='{0}' ", id);
            System.Data.DataView itemTable = Execute(sql);
            if (itemTable == null || itemTable.Count == 0)
            {
                return null;
            }
            return Common.Sql.ParseStr(itemTable, 0, field);
        }

        public int? SelectChlMaxField(string tablename, string DBname, string baseInfoID, string field )
        {
            // Single quotes in the ID are doubled before it goes into the literal, so 12'3 becomes
            // '12''3'. A null ID is treated as an empty string.
            string safeBaseInfoID = (baseInfoID ?? "").Replace("'", "''");
                                        // The inner query sorts by to_number of the field,
                                        // descending, so numeric text is ordered by value: "10"
                                        // comes before "9", whereas a plain text sort would put
                                        // "9" first. A value that to_number cannot convert makes
                                        // Oracle raise an error.
                                        string sql = "Select \"" + field + "\" FROM " + ((string.IsNullOrEmpty(DBname)) ? "" : ("\"" + DBname + "\".")) + "\"" + tablename + "\" " + $" WHERE \"BASE_INFO_ID\"='{safeBaseInfoID}' order by to_number(\"{field}\") desc";
            // Oracle numbers rows coming out of the subquery after its ORDER BY has run, so rownum
            // <= 1 keeps just the largest value; the same filter inside the inner query would pick
            // a row before sorting. Returns null when no row matches.
            sql = $"Select \"" + field + "\" FROM ("+sql+") where rownum <=1 order by rownum asc";

            System.Data.DataView itemTable = Execute(sql);
            if (itemTable == null || itemTable.Count == 0)
            {
                return null;
            }
            return Common.Sql.ParseInt32(itemTable, 0, field);
        }

        /// <summary>
        /// 获取通道的辅助数据值
        /// </summary>
        /// <param name="auxStepData">针对改通道的辅助计算结果</param>
        /// <param name="t">绘图标志</param>
        /// <param name="item">辅助数据类型缓存</param>
        /// <returns>一个工步中对于其辅助计算的统计结果</returns>
        private double GetAuxValue(BTSDALib.Export.ReportBase.AuxStepParam auxStepData, Common.Nda.Curve.AxisType t, Common.AuxDataTypeWithFlag item)
        {
            // Picks one statistic of the step's auxiliary data according to the axis type. A null
            // auxStepData, or an axis type not listed in this chain, leaves the result at 0.
            double value = 0; 
            if (auxStepData != null)
            {
                if (t == Common.Nda.Curve.AxisType.Vhigh) value = auxStepData.MaxVolt;
                else if (t == Common.Nda.Curve.AxisType.Vlow) value = auxStepData.MinVolt;
                else if (t == Common.Nda.Curve.AxisType.Vstart) value = auxStepData.StartVolt;
                else if (t == Common.Nda.Curve.AxisType.Vend) value = auxStepData.EndVolt;
                else if (t == Common.Nda.Curve.AxisType.Thigh) value = auxStepData.MaxTemp;
                else if (t == Common.Nda.Curve.AxisType.Tlow) value = auxStepData.MinTemp;
                else if (t == Common.Nda.Curve.AxisType.Tstart) value = auxStepData.StartTemp;
                else if (t == Common.Nda.Curve.AxisType.Tend) value = auxStepData.EndTemp;
                else if (t == Common.Nda.Curve.AxisType.Thigh_Charge) value = auxStepData.ChgMaxTemp;
                else if (t == Common.Nda.Curve.AxisType.Tlow_Charge) value = auxStepData.ChgMinTemp;
                else if (t == Common.Nda.Curve.AxisType.Thigh_DisCharge) value = auxStepData.DChgMaxTemp;
                else if (t == Common.Nda.Curve.AxisType.Tlow_DisCharge) value = auxStepData.DChgMinTemp;
                else if (t == Common.Nda.Curve.AxisType.Tstart_Charge) value = auxStepData.ChgStartTemp;
                else if (t == Common.Nda.Curve.AxisType.Tstart_DisCharge) value = auxStepData.DChgStartTemp;
                else if (t == Common.Nda.Curve.AxisType.IR) value = auxStepData.EndIR;
                else if (t == Common.Nda.Curve.AxisType.Phigh) value = auxStepData.MaxPressure;
                else if (t == Common.Nda.Curve.AxisType.Plow) value = auxStepData.MinPressure;
            }

            // double.MaxValue and double.MinValue are both returned as 0, so an extreme value in
            // any of the fields above is reported as zero.
            if (value == double.MaxValue || value == double.MinValue) value = 0;

            return value;
        }
 
        /// <summary>
        /// 二分法查找cycle
        /// </summary>
        /// <param name="nStart"></param>
        /// <param name="nEnd"></param>
        /// <param name="nSeqID"></param>
        /// <param name="listCycle"></param>
        /// <returns></returns>
        private Common.Nda.Curve.CycleParam LookForCycle(int nStart, int nEnd, uint nSeqID, List<Common.Nda.Curve.CycleParam> listCycle)
        {
            // Recursive search over listCycle[nStart..nEnd]. It relies on cycles being sorted by
            // StartSeqID with non-overlapping [StartSeqID, EndSeqID] ranges. Reversed or
            // out-of-range bounds return null instead of throwing.
            if (nEnd < nStart)
            {
                return null;
            }
            if ((nStart < 0) || (nEnd >= listCycle.Count))
            {
                return null;
            }
            //首先判断开始和结尾的数据
            if ((listCycle[nStart].StartSeqID <= nSeqID) && (listCycle[nStart].EndSeqID >= nSeqID))
            {
                return listCycle[nStart];
            }
            if ((listCycle[nEnd].StartSeqID <= nSeqID) && (listCycle[nEnd].EndSeqID >= nSeqID))
            {
                return listCycle[nEnd];
            }
            // Both ends have already been checked, so when they are equal or adjacent nothing is
            // left between them, and the ID lies in a gap or outside the list.
            if (nEnd - nStart <= 1)
            {
                return null;
            }
            // The recursion keeps Miduid as a bound rather than Miduid±1; the ends are rechecked
            // each time, and the adjacent-ends test stops the descent. Example: cycles starting at
            // 1, 11, 21, 31 and 41, ten IDs each, with nSeqID 15. Ends 0 and 4 miss, and mid 2
            // starts at 21, which is above 15, so the search becomes (0,2). There both ends miss
            // again, and mid 1 covers 11..20 and is returned.
            int Miduid = (nStart + nEnd) / 2;
            //如若不是，在判断中间的数据
            if ((listCycle[Miduid].StartSeqID <= nSeqID) && (listCycle[Miduid].EndSeqID >= nSeqID))
            {
                return listCycle[Miduid];
            }
            // A midpoint that starts after nSeqID puts the target on the left; otherwise, since
            // the midpoint does not contain it, the target is on the right.
            if (listCycle[Miduid].StartSeqID > nSeqID)
            {
                return LookForCycle(nStart, Miduid, nSeqID, listCycle);
            }
            return LookForCycle(Miduid, nEnd, nSeqID, listCycle);
        }
 
        /// <summary>
        /// 查找工步
        /// </summary>
        /// <param name="nSeqID"></param>
        /// <param name="listStep"></param>
        /// <returns></returns>
        private Common.Nda.Curve.StepParam LookForStep(uint nSeqID, List<Common.Nda.Curve.StepParam> listStep)
        {
            // _currStep caches the last step found, so consecutive IDs inside one step are
            // answered without a search. The cached step is checked only by its seq range, not
            // against listStep, so a step from an earlier list is returned whenever its range
            // covers nSeqID.
            if (_currStep != null)
            {
                if ((_currStep.StartSeqID <= nSeqID) && (_currStep.EndSeqID >= nSeqID))
                {
                    return _currStep;
                }
            }
            // On a miss, the binary search runs over the whole list and its result is stored, null
            // included. An empty list passes nEnd -1 and yields null.
            _currStep = LookForStep(0, listStep.Count - 1, nSeqID, listStep);
            return _currStep;
        }
 
        /// <summary>
        /// 查找工步
        /// </summary>
        /// <param name="nStart"></param>
        /// <param name="nEnd"></param>
        /// <param name="nSeqID"></param>
        /// <param name="listStep"></param>
        /// <returns></returns>
        private Common.Nda.Curve.StepParam LookForStep(int nStart, int nEnd, uint nSeqID, List<Common.Nda.Curve.StepParam> listStep)
        {
            // Same bisection as LookForCycle, over steps sorted by StartSeqID with non-overlapping
            // seq ranges; an ID that falls in a gap between steps gives null.
            if (nEnd < nStart)
            {
                return null;
            }
            if ((nStart < 0) || (nEnd >= listStep.Count))
            {
                return null;
            }
            //首先判断开始和结尾的数据
            if ((listStep[nStart].StartSeqID <= nSeqID) && (listStep[nStart].EndSeqID >= nSeqID))
            {
                return listStep[nStart];
            }
            if ((listStep[nEnd].StartSeqID <= nSeqID) && (listStep[nEnd].EndSeqID >= nSeqID))
            {
                return listStep[nEnd];
            }
            if (nEnd - nStart <= 1)
            {
                return null;
            }
            int Miduid = (nStart + nEnd) / 2;
            //如若不是，在判断中间的数据
            if ((listStep[Miduid].StartSeqID <= nSeqID) && (listStep[Miduid].EndSeqID >= nSeqID))
            {
                return listStep[Miduid];
            }
            if (listStep[Miduid].StartSeqID > nSeqID)
            {
                return LookForStep(nStart, Miduid, nSeqID, listStep);
            }
            return LookForStep(Miduid, nEnd, nSeqID, listStep);
        }
 
        /// <summary>
        /// 获取工步类型的汉译
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private string StepTypeText(Common.StepType.type t)
        {
             
            // A non-blank entry in _dicStepTypeCustom takes priority. A missing or whitespace-only
            // entry is replaced by Common.StepType.Text(t) and stored, so later calls read it from
            // the dictionary.
            if (_dicStepTypeCustom.ContainsKey(t) && !string.IsNullOrWhiteSpace(_dicStepTypeCustom[t]))
            {
                return _dicStepTypeCustom[t];
            }

            _dicStepTypeCustom[t] = Common.StepType.Text(t);

            return _dicStepTypeCustom[t];
        }

        private BTSDALib.DCIR.DcirConfig GetDcirConfig()
        {
            // The DCIR configuration is created and loaded on first use; Load runs once per
            // instance of this class, and later calls return the same object.
            if (_dcirConfig == null)
            {
                _dcirConfig = new BTSDALib.DCIR.DcirConfig();
                _dcirConfig.Load();
            }
            return _dcirConfig;
        }



        /// <summary>
        /// Refreshes chl's step ranges, parallel channels and voltage range from the MySQL server
        /// at chl.SvrIP, then builds a Step for the test ID captured at entry from the stored step
        /// rows and DBC data. On any exception it logs and returns step as it stood: null if
        /// GetStepChlInfo had not returned yet, otherwise a partly filled Step.
        /// </summary>
        public Common.Step GetChlTestStep(Common.Channel chl)
        {
            Common.Step step = null;
            try
            {
                uint lastTestID = chl.TestID;

                // The queries fill a copy; only the step ranges, parallel channels and voltage
                // range are written back to chl. ChgCurrRange, DchgCurrRange and ChgParalRange are
                // read from dbchl below and are not copied back.
                Common.Channel dbchl = new Common.Channel(chl);
                // The copy's TestID is set explicitly to the value captured at entry, and the same
                // value is passed to the step queries below, so every query uses one test ID.
                dbchl.TestID = lastTestID;

                Common.MySql.GetChlRange(dbchl.SvrIP, dbchl);
                dbchl.ListStepRange = Common.MySql.GetCurStepRange(dbchl.SvrIP, dbchl);
                dbchl.ParallChls = Common.MySql.GetParalChls(dbchl.SvrIP, dbchl);

                dbchl.VoltRange = Common.MySql.GetVoltRange(dbchl.SvrIP, (byte)dbchl.DevType, dbchl.DevID, dbchl.UnitID, dbchl.ChlID, dbchl.TestID);

                chl.ListStepRange = dbchl.ListStepRange;
                chl.ParallChls = dbchl.ParallChls;
                chl.VoltRange = dbchl.VoltRange;

                // Each parallel channel takes the main channel's charge and discharge current
                // ranges, and the step ranges are appended to its list rather than replacing it.
                foreach (Common.Channel item in dbchl.ParallChls)
                {
                    item.ChgCurrRange = dbchl.ChgCurrRange;
                    item.DchgCurrRange = dbchl.DchgCurrRange;
                    item.ListStepRange.AddRange(dbchl.ListStepRange);
                }

                List<Common.SqlStep> sqlSteps = Common.MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, lastTestID);
                step = Common.MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, lastTestID);
                // This call needs the step returned just above, because its ListDbc, Smbus and
                // CusVarGroup are passed in to be filled. A null step throws here and ends in the
                // catch, which returns null.
                GARRAVEX.Net.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, step.ListDbc, step.Smbus, step.CusVarGroup, lastTestID);

                // Decoding runs last, over the step rows read above, with the parallel charge
                // range taken from the refreshed copy.
                Proto.ProtoStep.Decode(sqlSteps, dbchl.ChgParalRange, chl.DevType, step, false);

                return step;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return step;
            }
        }




        /// <summary>
        /// 根据NDC文件获取日志
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private List<Common.Ndc.LogData> GetLogData(Common.Nda.IBTSFile file)
        {
            // Requests the curves it needs, lets the file fill them all in one GetAllLogDataEx
            // call, then builds one LogData per point of the code line, numbered from 1.
            List<Common.Ndc.LogData> listData = new List<Common.Ndc.LogData>();

            List<Common.Nda.Curve.CurveDatas> curveDatas = new List<Common.Nda.Curve.CurveDatas>();
            //一些共通属性
            Common.Nda.Curve.CurveDatas lineCode = AddLine(curveDatas, Common.Nda.Curve.AxisType.BatCode);
            Common.Nda.Curve.CurveDatas lineSeq = AddLine(curveDatas, Common.Nda.Curve.AxisType.SeqID);
            Common.Nda.Curve.CurveDatas lineTime = AddLine(curveDatas, Common.Nda.Curve.AxisType.Time);

            Common.Nda.Curve.CurveDatas lineCap2 = null;
            Common.Nda.Curve.CurveDatas lineCap3 = null;
            Common.Nda.Curve.CurveDatas lineCap1 = null;
            Common.Nda.Curve.CurveDatas lineCurr = null;
            Common.Nda.Curve.CurveDatas lineVolt = null;
            //plus
            Common.Ndc.NdcFile ndcFile = file as Common.Ndc.NdcFile;
            // Which extra lines are requested depends on the file kind. The same test must be
            // repeated in the loop below, or the lines read there would be null. Other file kinds
            // (NdcFile is the only one in this code base) get only the code, seq and time lines.
            if (ndcFile != null && Common.Ndc.NdcDefine.IsPlus(ndcFile.RealNdcVersion))
            {
                lineCap1 = AddLine(curveDatas, Common.Nda.Curve.AxisType.Cap1);
                lineCap2 = AddLine(curveDatas, Common.Nda.Curve.AxisType.Cap2);
                lineCap3 = AddLine(curveDatas, Common.Nda.Curve.AxisType.Cap3);
                lineCurr = AddLine(curveDatas, Common.Nda.Curve.AxisType.Curr);
                lineVolt = AddLine(curveDatas, Common.Nda.Curve.AxisType.Volt);
            }
            else if (ndcFile != null)
            {
                lineCap1 = AddLine(curveDatas, Common.Nda.Curve.AxisType.CEng);
                lineCap2 = AddLine(curveDatas, Common.Nda.Curve.AxisType.DEng);
                lineCurr = AddLine(curveDatas, Common.Nda.Curve.AxisType.VVV);
                lineVolt = AddLine(curveDatas, Common.Nda.Curve.AxisType.CCC);
            }

            file.GetAllLogDataEx(curveDatas);

            // The code line sets the record count, and every other requested line is indexed with
            // the same i, so each must hold at least as many points.
            int allCount = lineCode.ListData.Count;
            // The Unix epoch expressed in local time; adding a record's stored seconds to it gives
            // that record's timestamp.
            DateTime d1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            List<Byte> tempBytes = new List<byte>();
            int nDataIndex = 0;

            for (int i = 0; i < allCount; ++i)
            {
                Common.Ndc.LogData data = new Common.Ndc.LogData();
                data.LogIndex = (uint)(i + 1);
                data.LogCode = Common.BTS.ToUInt32(lineCode.ListData[i]);
                data.SeqID = Common.BTS.ToUInt32(lineSeq.ListData[i]);

                if (ndcFile != null && Common.Ndc.NdcDefine.IsPlus(ndcFile.RealNdcVersion))
                {
                    DateTime time = d1970.AddSeconds(lineTime.ListData[i]);
                    // Plus files are also shifted by the gap between the current zone and the
                    // file's stored zone. For example, a current zone of 8 and a file zone of 9
                    // give AddHours(-(8 - 9)), one hour later.
                    time = time.AddHours((0 - (Common.ValueValidate.GetCurrTimeZone() - ndcFile.TimeZonee)));

                    data.Time = time;
                    // Value1 to Value5 take Cap1, Cap2, Cap3, Curr and Volt in that order,
                    // narrowed from double to float.
                    data.Value1 = (float)lineCap1.ListData[i];
                    data.Value2 = (float)lineCap2.ListData[i];
                    data.Value3 = (float)lineCap3.ListData[i];
                    data.Value4 = (float)lineCurr.ListData[i];
                    data.Value5 = (float)lineVolt.ListData[i];
                    data.NdcVersion = (ushort)ndcFile.RealNdcVersion;
                }
                else if (ndcFile != null)
                {
                    DateTime time = d1970.AddSeconds(lineTime.ListData[i]);
                    data.Time = time;

                    // Each energy value is written into tempBytes by EncodeValue and read back as
                    // a UInt64 from index 0. The list and the index are reset before each value,
                    // so every decode starts at the first byte of freshly written data.
                    tempBytes.Clear();
                    nDataIndex = 0;
                    Common.EncodeDecodeBase.EncodeValue(tempBytes, lineCap1.ListData[i], false);
                    data.CEng = Common.EncodeDecodeBase.DecodeUInt64(tempBytes, ref nDataIndex, false);

                    tempBytes.Clear();
                    nDataIndex = 0;
                    Common.EncodeDecodeBase.EncodeValue(tempBytes, lineCap2.ListData[i], false);
                    data.DEng = Common.EncodeDecodeBase.DecodeUInt64(tempBytes, ref nDataIndex, false);

                    // In this branch lineCurr holds the VVV line and lineVolt the CCC line, so
                    // Volt takes the VVV values and Curr the CCC values, both truncated to int.
                    data.Volt = (int)lineCurr.ListData[i];
                    data.Curr = (int)lineVolt.ListData[i];
                }

                // A record for a file that is not an NdcFile carries only LogIndex, LogCode and
                // SeqID.
                listData.Add(data);
            }

            return listData;
        }
 
        /// <summary>
        /// 创建一个需要关注的曲线
        /// </summary>
        /// <param name="listCurveData"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private Common.Nda.Curve.CurveDatas AddLine(List<Common.Nda.Curve.CurveDatas> listCurveData, Common.Nda.Curve.AxisType t)
        {
            // The curve is identified only by its axis type. It is added to the list that is later
            // passed to GetAllLogDataEx, and the returned reference is how the caller reads its
            // ListData afterwards.
            Common.Nda.Curve.CurveDatas data = new Common.Nda.Curve.CurveDatas(new Common.CurveLineParam() { AxisType = t });
            listCurveData.Add(data);
            return data;
        }
    }
}
