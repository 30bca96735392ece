extern alias MySqlData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common;
using MySqlParameter = MySqlData::MySql.Data.MySqlClient.MySqlParameter;

namespace AutoLine.IFactory
{
    /// <summary>
    /// 调度数据库 (Dpl* 设置, sc_barcode_table) 与 LYH 接口的查询/回写 (AutoLine._iFactory)
    /// </summary>
    public class IFactoryDb
    {
        /// <summary>
        /// 调度库的托盘表 (MES 改造后)
        /// </summary>
        public const string BarcodeTable = "sc_barcode_table";

        private readonly AutoLineSysConfig _config;
        private readonly List<FixtureStatus> _listFix;

        public IFactoryDb(AutoLineSysConfig config, List<FixtureStatus> listFix)
        {
            _config = config;
            _listFix = listFix;
        }

        #region 数据库
        // Same connection as the neighbouring Dpl code (UpdateN2CaliStatusSql): Dpl* settings, port 3306 when blank.
        private DataView Query(string strSql, params MySqlParameter[] parameters)
        {
            DataSet ds = MySqlHelper.GetDataSetPort(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd,
                string.IsNullOrWhiteSpace(_config.DplPort) ? "3306" : _config.DplPort, strSql, "", parameters);
            return ds == null || ds.Tables.Count == 0 ? null : ds.Tables[0].DefaultView;
        }

        // GetDataSetPort returns null on a failed statement, so a non-null set means the UPDATE ran.
        private bool Execute(string strSql, params MySqlParameter[] parameters)
        {
            return MySqlHelper.GetDataSetPort(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd,
                string.IsNullOrWhiteSpace(_config.DplPort) ? "3306" : _config.DplPort, strSql, "", parameters) != null;
        }

        private FixtureStatus FindFix(int nFixtureID)
        {
            return _listFix == null ? null : _listFix.Find(p => p != null && p.FixtureID == nFixtureID);
        }

        // Column prefix as UpDataDBFToSql/GetStepPath use it: FormOrCap 1 = IC (化成), 2 = AG (分容).
        private static string Prefix(FixtureStatus fix)
        {
            return fix.FormOrCap == 2 ? "AG" : "IC";
        }
        #endregion

        /// <summary>
        /// 判断连接用的生产表
        /// </summary>
        // MES-reformed lines keep trays in sc_barcode_table (GetStepPath); otherwise the other dispatch table the code
        // reads tray/flow from (form_status_table, GetN2TrayIdAndFlowType).
        public string GetTableName(bool isMesReform)
        {
            return isMesReform ? BarcodeTable : "form_status_table";
        }

        /// <summary>
        /// LYH 接口是否连得上
        /// </summary>
        // The LYH interface has no settings of its own (only UseLYHInterface): it is reached through the Dpl database.
        public bool IsLyhInterfaceConnected()
        {
            return Query("SELECT * FROM " + BarcodeTable + " LIMIT 1") != null;
        }

        /// <summary>
        /// 从调度取夹具的托盘条码 (每层一个, 写入 fix.listTrayCode 与 listTrayBarcode)
        /// </summary>
        // sc_barcode_table rows carry the fixture number (FixtureNO) and DataReady = 0 until the data is ready
        // (AutoLine.ZWJSignalAndQtManual sets DataReady = 1 after the test), one row per layer in row order.
        public bool Mini1200GetTrayBarcodeFromDispatch(FixtureStatus fix, ref List<string> listTrayBarcode, bool isMesLYH)
        {
            if (!isMesLYH)
            {
                // Without LYH the fixture has one tray code (callers' else branch).
                listTrayBarcode = new List<string> { fix.TrayCode };
                return !string.IsNullOrWhiteSpace(fix.TrayCode);
            }
            DataView dv = Query("SELECT TrayBarcode FROM " + BarcodeTable + " WHERE FixtureNO = @fix AND DataReady = 0",
                new MySqlParameter("@fix", fix.FixtureID));
            if (dv == null || dv.Count == 0)
            {
                LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘条码失败", fix.FixtureID));
                return false;
            }
            listTrayBarcode = new List<string>();
            for (int i = 0; i < dv.Count; i++)
            {
                listTrayBarcode.Add(Sql.ParseStr(dv, i, "TrayBarcode").Trim());
            }
            // Callers index fix.listTrayCode right after this call (UpDataDBFToSql), so the fixture keeps the list.
            fix.listTrayCode = new List<string>(listTrayBarcode);
            return true;
        }

        /// <summary>
        /// 从调度取夹具的托盘条码写入 fix.TrayCode
        /// </summary>
        public bool GetTrayBarcodeFromDispatch(FixtureStatus fix, bool isMesReform, bool isMesAli)
        {
            // Ali MES: the fixture ID stands in for the tray barcode (GetStepPath).
            if (isMesAli)
            {
                fix.TrayCode = fix.FixtureID.ToString();
                return true;
            }
            // Without the reformed MES there is no tray table to read (GetStepPath stops with CanNotGetStepPath).
            if (!isMesReform)
            {
                return false;
            }
            List<string> trays = new List<string>();
            if (!Mini1200GetTrayBarcodeFromDispatch(fix, ref trays, true))
            {
                return false;
            }
            fix.TrayCode = trays.FirstOrDefault(p => !string.IsNullOrEmpty(p)) ?? string.Empty;
            return !string.IsNullOrEmpty(fix.TrayCode);
        }

        /// <summary>
        /// 托盘条码: Ali = 夹具号, LYH = 每层的条码, 否则 fix.TrayCode (同 GetStepPath)
        /// </summary>
        private List<string> GetTrayCodes(FixtureStatus fix)
        {
            if (_config.IsMesAli)
            {
                return new List<string> { fix.FixtureID.ToString() };
            }
            if (_config.IsMesLYH)
            {
                List<string> trays = fix.listTrayCode;
                if (trays == null || trays.Count == 0)
                {
                    trays = new List<string>();
                    Mini1200GetTrayBarcodeFromDispatch(fix, ref trays, true);
                }
                return trays;
            }
            return new List<string> { fix.TrayCode };
        }

        /// <summary>
        /// LYH: 夹具当前托盘的工步路径
        /// </summary>
        // Same query as GetStepPath (ICSchedulePath/AGSchedulePath of the first non-empty tray, exactly one row).
        public bool LyhGetSchedulePath(int nFixtureID, out string strPath)
        {
            strPath = string.Empty;
            FixtureStatus fix = FindFix(nFixtureID);
            if (fix == null)
            {
                return false;
            }
            string trayBarcode = GetTrayCodes(fix).FirstOrDefault(p => !string.IsNullOrEmpty(p));
            if (string.IsNullOrEmpty(trayBarcode))
            {
                return false;
            }
            string col = Prefix(fix) + "SchedulePath";
            DataView dv = Query("SELECT " + col + " FROM " + BarcodeTable + " WHERE TrayBarcode = @tray", new MySqlParameter("@tray", trayBarcode));
            if (dv == null || dv.Count != 1)
            {
                LogFile.LogErr(string.Format("夹具{0},从调度数据库获取流程,结果不唯一或查询失败,托盘:{1}", nFixtureID, trayBarcode));
                return false;
            }
            strPath = Sql.ParseStr(dv, 0, col);
            return !string.IsNullOrWhiteSpace(strPath);
        }

        /// <summary>
        /// LYH: 上传一层 (从1起) 的测试数据
        /// </summary>
        // Same columns as UpDataDBFToSql's sc_barcode_table update, for the tray of layer nFloor.
        public bool LyhUploadTestData(FixtureStatus fix, DBFData dbfData, int nFloor)
        {
            try
            {
                List<string> trays = GetTrayCodes(fix);
                if (nFloor < 1 || nFloor > trays.Count || string.IsNullOrWhiteSpace(trays[nFloor - 1]))
                {
                    return false;
                }
                string p = Prefix(fix);
                string sql = string.Format("UPDATE {0} SET {1}StartTime = @start, {1}FinishTime = @finish, {1}ScheduleFileName = @schedule, " +
                    "{1}ProcessDataPath = @path, {1}TEST_NAME = @test, {1}MACHINE_NO = @machine, {1}DEVICE_NO = @dev, {1}ZONE_NO = @zone, " +
                    "{1}ProcessDataFileName = @file, {1}CELL_COUNT_TEST = @count, {1}Cells = @cells WHERE TrayBarCode = @tray", BarcodeTable, p);
                return Execute(sql,
                    new MySqlParameter("@start", fix.ListScheduleData[0].StartTime.ToString()),
                    new MySqlParameter("@finish", fix.ListScheduleData[0].EndTime.ToString()),
                    new MySqlParameter("@schedule", dbfData.strSchedule), new MySqlParameter("@path", dbfData.strPath),
                    new MySqlParameter("@test", dbfData.strTestName), new MySqlParameter("@machine", dbfData.strMachineID),
                    new MySqlParameter("@dev", dbfData.strDevNo), new MySqlParameter("@zone", dbfData.strZoneNo),
                    new MySqlParameter("@file", dbfData.strFileName), new MySqlParameter("@count", dbfData.strCellCount),
                    new MySqlParameter("@cells", dbfData.strCellData), new MySqlParameter("@tray", trays[nFloor - 1]));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("LyhUploadTestData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 读各托盘的化成结果 (ICTestResult, 逗号分隔), 按托盘顺序接起来
        /// </summary>
        // Same reading as the marking code in AutoLine.SqlExport: an empty tray pads FloorChlCount "-1", a trailing comma is dropped.
        private bool ReadFormResult(int nFixtureID, List<string> trays, List<string> listResult)
        {
            foreach (string tray in trays)
            {
                if (string.IsNullOrWhiteSpace(tray))
                {
                    for (int i = 0; i < _config.FloorChlCount; i++)
                    {
                        listResult.Add("-1");
                    }
                    continue;
                }
                DataView dv = Query("SELECT ICTestResult FROM " + BarcodeTable + " WHERE TrayBarcode = @tray", new MySqlParameter("@tray", tray));
                if (dv == null || dv.Count != 1)
                {
                    LogFile.LogErr(string.Format("夹具{0},从调度数据库获取化成结果失败,托盘:{1}", nFixtureID, tray));
                    return false;
                }
                string strResult = Sql.ParseStr(dv, 0, "ICTestResult");
                if (string.IsNullOrWhiteSpace(strResult))
                {
                    LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果的值为空,托盘:{1}", nFixtureID, tray));
                    return false;
                }
                listResult.AddRange(strResult.TrimEnd(',').Split(','));
            }
            return true;
        }

        /// <summary>
        /// 化成结果 (fix.TrayCode 的托盘)
        /// </summary>
        public bool GetFormResultSTF(FixtureStatus fix, ref List<string> listFormResult)
        {
            return ReadFormResult(fix.FixtureID, new List<string> { fix.TrayCode }, listFormResult);
        }

        /// <summary>
        /// LYH: 化成结果 (每层托盘, 按层顺序)
        /// </summary>
        public bool GetFormResultLYH(FixtureStatus fix, ref List<string> listFormResult)
        {
            List<string> trays = fix.listTrayCode;
            if (trays == null || trays.Count == 0)
            {
                trays = new List<string>();
                if (!Mini1200GetTrayBarcodeFromDispatch(fix, ref trays, true))
                {
                    return false;
                }
            }
            return ReadFormResult(fix.FixtureID, trays, listFormResult);
        }

        /// <summary>
        /// 化成结果 (按夹具号)
        /// </summary>
        public bool GetFormResult(byte nFixtureID, ref List<string> listFormResult)
        {
            FixtureStatus fix = FindFix(nFixtureID);
            return fix != null && ReadFormResult(nFixtureID, GetTrayCodes(fix), listFormResult);
        }

        /// <summary>
        /// 流程类型: 0 正常, 1 复测, 小于 0 取不到
        /// </summary>
        // A FlowType column of the tray's sc_barcode_table row (0 normal, 1 retest).
        public int GetFlowType(byte nFixtureID)
        {
            FixtureStatus fix = FindFix(nFixtureID);
            if (fix == null)
            {
                return -1;
            }
            string tray = GetTrayCodes(fix).FirstOrDefault(p => !string.IsNullOrEmpty(p));
            if (string.IsNullOrEmpty(tray))
            {
                return -1;
            }
            DataView dv = Query("SELECT FlowType FROM " + BarcodeTable + " WHERE TrayBarcode = @tray", new MySqlParameter("@tray", tray));
            if (dv == null || dv.Count != 1)
            {
                return -1;
            }
            return Sql.ParseInt32(dv, 0, "FlowType");
        }

        /// <summary>
        /// TSC: 写托盘的上传标识 IsUpload
        /// </summary>
        // For TSC modes the TSC number is the fixture ID (GetFixtureID maps only FTW modes), so its tray is fix.TrayCode.
        public bool UpdteTSCIsUpload(int nTscNo, int nIsUpload)
        {
            FixtureStatus fix = FindFix(nTscNo);
            if (fix == null || string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                return false;
            }
            return Execute("UPDATE " + BarcodeTable + " SET IsUpload = @upload WHERE TrayBarCode = @tray",
                new MySqlParameter("@upload", nIsUpload), new MySqlParameter("@tray", fix.TrayCode));
        }

        /// <summary>
        /// XWD112CH: 捆绑上料扫码信息 (每通道一个电芯条码)
        /// </summary>
        // The loading scan stores the cell barcodes comma-separated in a CellBarcode column of the tray's row,
        // in channel order of the fixture's channel config.
        public bool GetXWD112chBarCode(FixtureStatus fix, ref List<BarcodeDefine> listBarcode)
        {
            if (string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                return false;
            }
            DataView dv = Query("SELECT CellBarcode FROM " + BarcodeTable + " WHERE TrayBarcode = @tray", new MySqlParameter("@tray", fix.TrayCode));
            if (dv == null || dv.Count != 1)
            {
                return false;
            }
            string[] codes = Sql.ParseStr(dv, 0, "CellBarcode").TrimEnd(',').Split(',');
            List<FixtureConfig> channels = _config.GetChlConfig(fix.FixtureID - 1);
            if (channels == null || codes.Length < channels.Count)
            {
                return false;
            }
            listBarcode = new List<BarcodeDefine>();
            for (int i = 0; i < channels.Count; i++)
            {
                listBarcode.Add(new BarcodeDefine { DevID = channels[i].DevID, UnitID = channels[i].UnitID, ChlID = channels[i].ChlID, Barcode = codes[i].Trim(), Index = i });
            }
            return true;
        }

        /// <summary>
        /// Miao1Series: 托盘是否按串联方式上料; 不是的托盘写入 errlist
        /// </summary>
        // An IsSeries column ("1" = series) on each tray's row; a tray with no row counts as an error too.
        public bool GetIsSeriesConnection(FixtureStatus fix, ref List<string> errlist)
        {
            List<string> trays = GetTrayCodes(fix).Where(p => !string.IsNullOrWhiteSpace(p)).ToList();
            if (trays.Count == 0)
            {
                return false;
            }
            foreach (string tray in trays)
            {
                DataView dv = Query("SELECT IsSeries FROM " + BarcodeTable + " WHERE TrayBarcode = @tray", new MySqlParameter("@tray", tray));
                if (dv == null || dv.Count != 1 || Sql.ParseStr(dv, 0, "IsSeries").Trim() != "1")
                {
                    errlist.Add(tray);
                }
            }
            return errlist.Count == 0;
        }
    }
}
