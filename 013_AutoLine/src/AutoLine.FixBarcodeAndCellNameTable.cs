/*
 * Holds helpers shared across the line: per-fixture N2 state dictionaries, a parameterised MySQL
 * query that never returns null, a check whether a channel has a test record under the fixture's
 * formation name, vertical renumbering of fixture IDs, assignment of barcodes to devices by
 * channel configuration, and the CellNameTable export. ExportCellNameTable ties several of these
 * together. It uses EliminationNoStartChl to keep only started channels, fills one row per channel
 * through SetCellNameTable, and appends the rows to a DBF file in the backup directory.
 */
extern alias MySqlData;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Common;
using Common.DBF;
using Network;
using static Common.Log;
using MySqlParameter = MySqlData::MySql.Data.MySqlClient.MySqlParameter;

namespace AutoLine
{
    /// <summary>
    /// 拉线各部分共用、但没有任何部分声明的成员: 剔除未启动通道、FTW 夹具编号、夹具条码分配、
    /// 层状态记录、CellNameTable 导出
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 用于记录工装夹具的状态 (键: 夹具号)
        /// </summary>
        private Dictionary<int, Interface.LeakRate.N2Define.FloorState> _dicFloorStatus = new Dictionary<int, Interface.LeakRate.N2Define.FloorState>();

        /// <summary>
        /// 用于记录工装治具对应的请求状态 (键: 夹具号)
        /// </summary>
        private Dictionary<int, Interface.LeakRate.N2Define.GetPutReq> _dicGetPutReq = new Dictionary<int, Interface.LeakRate.N2Define.GetPutReq>();

        /// <summary>
        /// 用于记录设备治具老化状态 (键: 夹具号)
        /// </summary>
        private Dictionary<int, Interface.LeakRate.N2Define.GetPutAnswer> _dicGetPutStatus = new Dictionary<int, Interface.LeakRate.N2Define.GetPutAnswer>();

        /// <summary>
        /// 带参数查询 (值不拼进语句); 出错时为空表
        /// </summary>
        private static DataView QueryWithParams_M(string strIP, string strSql, params MySqlParameter[] parameters)
        {
            DataSet ds = MySqlHelper.GetDataSet(strIP, strSql, false, parameters);
            // A null data set, or one with no tables, yields an empty view, so callers read a
            // Count of 0 as no matching row.
            return ds == null || ds.Tables.Count == 0 ? new DataView() : ds.Tables[0].DefaultView;
        }

        /// <summary>
        /// 剔除未启动通道: 通道在本次化成名 (fix.FormationName) 下有测试记录才算启动过.
        /// 与 AutoLineLogistics 的 CheckBarcodeFinish.EliminationNoStartChl 相同的查询:
        /// 服务器版本 &gt;= 2048 时查第一个含此化成名的 h_test 分表, 否则查 test_note.
        /// </summary>
        /// <returns>true: 通道已启动, 需要处理; false: 未启动或查询出错</returns>
        public bool EliminationNoStartChl(FixtureStatus fix, FixtureConfig item)
        {
            try
            {
                Client svr = _client;
                if (svr == null)
                {
                    // Without a server client, the channel counts as not started.
                    return false;
                }
                // A null formation name is searched as an empty string.
                string strFormName = fix.FormationName ?? string.Empty;
                ushort devID = GetZwjDevID(fix.FixtureID, item.DevID);
                // The dev_uid compared in both queries is built from DeviceType and the device ID
                // mapped by GetZwjDevID.
                uint nDevUid = ValueValidate.MakeDevUid((byte)DeviceType, (int)devID);
                if ((int)svr.SvrVersion >= 2048)
                {
                    // Suffixes are tried in the order GetAllTableName returns them, and the first
                    // table that holds the formation name alone decides the result.
                    foreach (string tableSuffix in MySql.GetAllTableName(svr.SvrIP))
                    {
                        string strSqlName = "select test_id from h_test" + tableSuffix + " where test_name = @test_name limit 1";
                        if (QueryWithParams_M(svr.SvrIP, strSqlName, new MySqlParameter("@test_name", strFormName)).Count > 0)
                        {
                            string sqlH = "select test_id from h_test" + tableSuffix
                                + " where test_name = @test_name AND dev_uid = @dev_uid AND unit_id = @unit_id AND chl_id = @chl_id LIMIT 1;";
                            return QueryWithParams_M(svr.SvrIP, sqlH, new MySqlParameter("@test_name", strFormName), new MySqlParameter("@dev_uid", nDevUid),
                                new MySqlParameter("@unit_id", item.UnitID), new MySqlParameter("@chl_id", item.ChlID)).Count > 0;
                        }
                    }
                    // When no table holds the formation name, the channel counts as not started.
                    return false;
                }
                string strSql = "SELECT test_id FROM test_note WHERE test_name = @test_name AND dev_uid = @dev_uid AND unit_id = @unit_id AND chl_id = @chl_id LIMIT 1;";
                return QueryWithParams_M(svr.SvrIP, strSql, new MySqlParameter("@test_name", strFormName), new MySqlParameter("@dev_uid", nDevUid),
                    new MySqlParameter("@unit_id", item.UnitID), new MySqlParameter("@chl_id", item.ChlID)).Count > 0;
            }
            catch (Exception ex)
            {
                // Any exception is logged and treated as not started, so ExportCellNameTable skips
                // that channel.
                LogFile.LogErr(string.Format("{0}：{1}", Common.Resource.Resource.ExcludingChannelErrorDoesNotStart, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// FTW 夹具号 (垂直编码): 一台设备的夹具两列排放, 横向编号改为按列编号.
        /// 例如每台设备 4 个夹具时 1 2 / 3 4 变为 1 3 / 2 4, 即 2 盒的插头号改为 3.
        /// 每台设备不足 2 个夹具或一夹具一设备时, 编号不变 (老机器).
        /// </summary>
        public int GetFTWFixID(int nFixID)
        {
            int nCountEachDev = _config.FixCountEachDev;
            if (!_config.OneZwjSomeFix || nCountEachDev < 2 || nFixID < 1)
            {
                return nFixID;
            }
            // This is the number of rows per column, rounded up for odd counts; for example, 3
            // fixtures per device give 2.
            int nRows = (nCountEachDev + 1) / 2;
            int nIndex = (nFixID - 1) % nCountEachDev;
            // The index within the device and the ID just before that device's first fixture, so
            // renumbering never moves a fixture to another device.
            int nDevBase = (nFixID - 1) / nCountEachDev * nCountEachDev;
            // Worked example with 4 fixtures per device (nRows 2): fixture 2 has index 1 and base
            // 0, so vertical is 1*2+0 = 2 and the result is 3. Fixture 3 has index 2, so vertical
            // is 0+1 = 1 and the result is 2. Fixture 6 on the second device has base 4 and
            // becomes 7.
            int nVertical = (nIndex % 2) * nRows + nIndex / 2;
            return nDevBase + nVertical + 1;
        }

        /// <summary>
        /// 把条码按通道配置的顺序分到夹具的各设备上 (fix.DicBarcode), 启动时按此下发.
        /// 条码 i 对应夹具第 i 个配置通道, 其 UnitID/ChlID 取自配置.
        /// </summary>
        /// <param name="bSkipBlank">true: 空条码的通道不加入 DicBarcode (不启动); false: 调用者已检查, 全部加入</param>
        public void SetFixBarcode(FixtureStatus fix, List<BarcodeDefine> listBarcode, bool bSkipBlank = true)
        {
            // Old entries are cleared first, so a null list leaves DicBarcode empty.
            fix.DicBarcode.Clear();
            if (listBarcode == null)
            {
                return;
            }
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            // Barcodes beyond the configured channel count, and channels beyond the end of the
            // barcode list, are ignored.
            int iChlCount = Math.Min(GetFixConfigCount(listFixtureConfig), listBarcode.Count);
            for (int i = 0; i < iChlCount; i++)
            {
                FixtureConfig fixCfg = listFixtureConfig[i];
                ushort sDevID = GetZwjDevID(fix.FixtureID, fixCfg.DevID);
                // The device key is created before the blank check, so a device whose barcodes are
                // all skipped still appears with an empty list.
                if (!fix.DicBarcode.ContainsKey(sDevID))
                {
                    fix.DicBarcode[sDevID] = new List<BarcodeDefine>();
                }
                BarcodeDefine barcode = listBarcode[i];
                if (barcode == null || (bSkipBlank && string.IsNullOrWhiteSpace(barcode.Barcode)))
                {
                    continue;
                }
                // Unit and channel IDs come from the config entry at the same index and replace
                // whatever the barcode carried.
                barcode.UnitID = fixCfg.UnitID;
                barcode.ChlID = fixCfg.ChlID;
                fix.DicBarcode[sDevID].Add(barcode);
            }
        }

        /// <summary>
        /// 导出 CellNameTable: 每个已启动通道一行 (SetCellNameTable), 记入 fix.DicCellName (键: 通道位置),
        /// 追加到备份目录的 CellNameTable.DBF (与 ExportScheduleTable 写 ScheduleTable.DBF 相同的方式).
        /// </summary>
        private bool ExportCellNameTable(FixtureStatus fix)
        {
            List<CellNameTable> listCellName = new List<CellNameTable>();
            // strBatchNo and strFirst are passed by ref on every call, so each SetCellNameTable
            // call sees what earlier channels left in them.
            string strBatchNo = "";
            string strFirst = "";
            try
            {
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                // Cleared before the loop; keys are config indexes, so skipped channels leave gaps
                // in the dictionary.
                fix.DicCellName.Clear();
                for (int i = 0; i < listFixtureConfig.Count; i++)
                {
                    FixtureConfig fixinfo = listFixtureConfig[i];
                    if (!EliminationNoStartChl(fix, fixinfo))
                    {
                        continue;
                    }
                    CellNameTable cellName = new CellNameTable();
                    if (!SetCellNameTable(fix, fixinfo, ref cellName, ref strBatchNo, ref strFirst, 0))
                    {
                        // One failed row aborts the whole export before the file is touched and
                        // leaves DicCellName partly filled.
                        return false;
                    }
                    fix.DicCellName[i] = cellName;
                    listCellName.Add(cellName);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                return false;
            }

            if (string.IsNullOrWhiteSpace(Config.BackUpPath))
            {
                // A blank backup path is replaced and written back into Config, so later exports
                // use the same path.
                Config.BackUpPath = "D:\\backupdata";
            }
            string sPath = Config.BackUpPath + "\\CellNameTable.DBF";
            DbfFile odbf = new DbfFile(Encoding.Default);
            try
            {
                if (!Directory.Exists(Config.BackUpPath))
                {
                    Directory.CreateDirectory(Config.BackUpPath);
                }
                if (!File.Exists(sPath))
                {
                    // A new file gets its header from CreateCellNameTableFile; an existing file is
                    // only opened and appended to.
                    CreateCellNameTableFile(odbf, sPath);
                }
                else
                {
                    odbf.Open(sPath, FileMode.Open);
                    // 每行写 9 列, 列数不够的旧文件不写
                    if (odbf.Header.ColumnCount < 9)
                    {
                        return false;
                    }
                }
                // One record object is reused for every row, with each field reassigned before
                // each write.
                DbfRecord rec = new DbfRecord(odbf.Header) { AllowDecimalTruncate = true };
                foreach (CellNameTable cellNameTable in listCellName)
                {
                    int nIndex = 0;
                    // Values are assigned by column index, so this order must follow the file's
                    // column layout.
                    rec[nIndex++] = cellNameTable.CellName;
                    rec[nIndex++] = cellNameTable.CellNo.ToString();
                    rec[nIndex++] = cellNameTable.DeviceNo.ToString();
                    rec[nIndex++] = cellNameTable.Path;
                    rec[nIndex++] = cellNameTable.TableName;
                    rec[nIndex++] = cellNameTable.Schedule;
                    rec[nIndex++] = cellNameTable.CreatTime;
                    rec[nIndex++] = cellNameTable.TestName;
                    rec[nIndex++] = cellNameTable.FileName;
                    odbf.Write(rec, true);
                }
                return true;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                SendTip(fix.FixtureID, Leaver.hit, string.Format(Common.Resource.Resource1.ExportMinicell1Send3, exception.Message));
                return false;
            }
            finally
            {
                // The finally block closes the file on every path, including the early return for
                // too few columns.
                odbf.Close();
            }
        }
    }
}
