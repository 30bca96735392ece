/*
 * Builds per-fixture test reports and database uploads for a battery test line.
 * ExportTMHResultData loads each started channel's step data and checks it against the configured
 * limits for end voltage, charge and discharge capacity and step count. It writes one styled
 * spreadsheet row per channel into a workbook saved under the fixture's backup folder, with
 * AddJudgCell placing cells left to right. AHLSAnalyticThrowSqlserver gathers the fixture's AHLS
 * records and, depending on the start mode, sends them to a data table or writes a CSV and then a
 * capacity table. Before each insert, any existing row with the same test and channel IDs is
 * deleted, and every value passes through SqlText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using KafkaNet;
using Common;
using KafkaNet.Model;
using KafkaNet.Protocol;
using System.IO;
using BTSDALib;
using Bramedor.BTS.Service;
using NetworkBase;
using NPOI.HSSF.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using NPOI.SS.Formula.Functions;
using NPOI;
using CommonCtrlEx;
using CommonCtrl;
using JudgType = Common.BTSJudgOKNG.BTSJudgOKNG.type;
using JudgResultType = Common.BTSJudgOKNG.BTSJudgOKNGResult.type;

namespace AutoLine
{
    public partial class AutoLine
    {

        #region 公共参数处理方法

        /// <summary>
        /// 导出到excel并进行数据分析
        /// </summary>
        private bool ExportTMHResultData(FixtureStatus fix)
        {
            try
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.startExportResult);//开始导出结果值

                // The whole report is built in memory and only reaches disk at SaveExcel near the
                // end, so an early return leaves no file.
                IWorkbook book = new XSSFWorkbook();

                // Three cell styles are built here: a bold, centred, filled style; a red
                // right-aligned style used for every NG cell; and a plain right-aligned style used
                // for all other cells.
                StylesTable styles = (book as XSSFWorkbook).GetStylesSource();
                XSSFCellStyle style = styles.CreateCellStyle() as XSSFCellStyle;//创建样式对象
                style.Alignment = HorizontalAlignment.Center;
                style.FillForegroundColor = 22;
                style.FillPattern = FillPattern.SolidForeground;

                IFont font = book.CreateFont();//创建一个字体样式对象
                font.FontHeightInPoints = 12;//设置字体大小
                font.Boldweight = (short)NPOI.SS.UserModel.FontBoldWeight.Bold;//字体加粗样式
                font.FontName = "宋体"; //和excel里面的字体对应
                style.SetFont(font);//使用SetFont方法将字体样式添加到单元样式中 

                style.BorderBottom = BorderStyle.None;
                style.BorderLeft = BorderStyle.None;
                style.BorderRight = BorderStyle.None;
                style.BorderTop = BorderStyle.None;

                // Despite its name, styleFirstRow is not used for the header row. It marks NG
                // results in red, chosen per cell by the "NG" test at each AddJudgCell call.
                XSSFCellStyle styleFirstRow = styles.CreateCellStyle() as XSSFCellStyle;
                IFont fontFirstRow = book.CreateFont();//创建一个字体样式对象
                fontFirstRow.FontHeightInPoints = 12;//设置字体大小
                fontFirstRow.FontName = "宋体"; //和excel里面的字体对应
                fontFirstRow.Color = (short)FontColor.Red;//red字体
                styleFirstRow.Alignment = HorizontalAlignment.Right;
                styleFirstRow.SetFont(fontFirstRow);//使用SetFont方法将字体样式添加到单元样式中 

                styleFirstRow.BorderBottom = BorderStyle.None;
                styleFirstRow.BorderLeft = BorderStyle.None;
                styleFirstRow.BorderRight = BorderStyle.None;
                styleFirstRow.BorderTop = BorderStyle.None;

                XSSFCellStyle styleNormal = styles.CreateCellStyle() as XSSFCellStyle;
                IFont fontNormal = book.CreateFont();
                fontNormal.FontHeightInPoints = 12;
                fontNormal.FontName = "宋体";
                styleNormal.Alignment = HorizontalAlignment.Right;
                styleNormal.SetFont(fontNormal);

                styleNormal.BorderBottom = BorderStyle.None;
                styleNormal.BorderLeft = BorderStyle.None;
                styleNormal.BorderRight = BorderStyle.None;
                styleNormal.BorderTop = BorderStyle.None;

                // The sheet is renamed through index 0, so it must be the first sheet created in
                // this new workbook.
                XSSFSheet sheet = book.CreateSheet() as XSSFSheet;
                //修改sheet页名
                book.SetSheetName(0, Common.Resource.Resource.resultData);//结果数据
                if (null == sheet)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.createResultSheetFailed);//创建结果值sheet页失败
                    return false;
                }

                //设置每一列的宽度
                int nColumnIndex = 0;
                // Widths are given in 1/256ths of a character, so 20 * 256 makes the first column
                // about 20 characters wide. The 11 widths match the widest layout: 2 fixed
                // columns, 4 optional pairs and the overall result (2 + 8 + 1 = 11).
                sheet.SetColumnWidth(nColumnIndex++, 20 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 16 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 15 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 15 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 18 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 18 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 18 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 18 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 12 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 15 * 256);
                sheet.SetColumnWidth(nColumnIndex++, 12 * 256);

                XSSFCell cell = null;
                IRow row;

                // nRowIndex grows across the whole sheet, while nChlCloumnIndex is reset to 0 for
                // each channel row. Row 0 is the header.
                int nRowIndex = 0;
                int nChlCloumnIndex = 0;
                row = sheet.CreateRow(nRowIndex++);
                cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                cell.CellStyle = styleNormal;
                cell.SetCellValue(string.Format("{0}", "设备号单元号通道号"));
                cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                cell.CellStyle = styleNormal;
                cell.SetCellValue(string.Format("{0}", "电芯条码"));

                // Each optional column pair appears only when both a limit (BTSjudg) and a result
                // switch (DicJudgResults) exist for it. The data loop below tests the same
                // conditions, which keeps the header and data columns aligned.
                if (_config.BTSjudg.ContainsKey(JudgType.EndVoltage) && _config.DicJudgResults.ContainsKey(JudgResultType.EndVoltage))
                {
                    cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                    cell.CellStyle = styleNormal;
                    cell.SetCellValue(string.Format("{0}", "截止电压(mV)"));

                    cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                    cell.CellStyle = styleNormal;
                    cell.SetCellValue(string.Format("{0}", "截止电压OK/NG"));
                }

                // Charge and discharge capacity share the single Capacity result switch, so
                // turning it on shows each pair for which a limit is also configured.
                if (_config.BTSjudg.ContainsKey(JudgType.ChargeCap) && _config.DicJudgResults.ContainsKey(JudgResultType.Capacity))
                {
                    cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                    cell.CellStyle = styleNormal;
                    cell.SetCellValue(string.Format("{0}", "截止充电容量(mAh)"));

                    cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                    cell.CellStyle = styleNormal;
                    cell.SetCellValue(string.Format("{0}", "截止充电容量OK/NG"));
                }

                if (_config.BTSjudg.ContainsKey(JudgType.DischargeCap) && _config.DicJudgResults.ContainsKey(JudgResultType.Capacity))
                {
                    cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                    cell.CellStyle = styleNormal;
                    cell.SetCellValue(string.Format("{0}", "截止放电容量(mAh)"));

                    cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                    cell.CellStyle = styleNormal;
                    cell.SetCellValue(string.Format("{0}", "截止放电容量OK/NG"));
                }

                if (_config.BTSjudg.ContainsKey(JudgType.StepCount) && _config.DicJudgResults.ContainsKey(JudgResultType.StepCount))
                {
                    cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                    cell.CellStyle = styleNormal;
                    cell.SetCellValue(string.Format("{0}", "工步总数"));

                    cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                    cell.CellStyle = styleNormal;
                    cell.SetCellValue(string.Format("{0}", "工步总数OK/NG"));
                }

                // The overall battery OK/NG column is always the last one, whichever judgements
                // are enabled.
                cell = row.CreateCell(nChlCloumnIndex++) as XSSFCell;
                cell.CellStyle = styleNormal;
                cell.SetCellValue(string.Format("{0}", "电池OK/NG"));

                #region 获取该夹具下的通道判断结果
                // The fixture config list is looked up by FixtureID minus one, so fixture 1 uses
                // index 0. A null list ends the export with false and no tip.
                List<FixtureConfig> listFixCfg = GetlistFixtureConfig(fix.FixtureID - 1);
                if (null == listFixCfg)
                {
                    return false;
                }

                // nParallChl is declared outside the loop so that the value GetnParallChl updates
                // through ref carries from one channel to the next in parallel start mode.
                int nParallChl = 0;
                foreach (FixtureConfig fixCfg in listFixCfg)
                {
                    // Channels are skipped without a row when they fail the start filter, have no
                    // matching channel object, or, in BTS_Parallel mode, are rejected by
                    // GetnParallChl.
                    if (!EliminationNoStartChl(fix, fixCfg))
                    {
                        continue;
                    }

                    Common.Channel chl = LookForChl(fix.FixtureID, fixCfg, false);
                    if (null == chl)
                    {
                        continue;
                    }

                    if (StartModee == Common.SystemSet.StartMode.BTS_Parallel && !GetnParallChl(fix, fixCfg, ref nParallChl))
                    {
                        continue;
                    }

                    Common.ChlBase baseChl = chl;
                    nChlCloumnIndex = 0;
                    // The row is created before the barcode lookup. If that lookup fails, the row
                    // keeps only its channel label and the loop moves on to the next channel.
                    row = sheet.CreateRow(nRowIndex++);
                    // The first cell labels the channel as DevID_UnitID_ChlID, for example device
                    // 1, unit 2, channel 3 gives "1_2_3".
                    AddJudgCell(row, ref nChlCloumnIndex, string.Format("{0}_{1}_{2}", baseChl.DevID, baseChl.UnitID, baseChl.ChlID), styleNormal);

                    string strBarcode = string.Empty;
                    uint nTestID = GetTestID(fix, fixCfg);
                    if (!GetBatteryCellFinish(fix.FixtureID, fixCfg, nTestID, ref strBarcode))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.chlDataNotExist, fixCfg.Remark);
                        Common.LogFile.LogErr(fix.Errorr);
                        continue;
                    }

                    AddJudgCell(row, ref nChlCloumnIndex, strBarcode, styleNormal);

                    Dictionary<string, string> dicStepData;
                    // A failure to read step data aborts the whole export rather than skipping the
                    // channel, so no file is saved for this fixture.
                    if (!GetBarStepData(fix, fixCfg, out dicStepData))
                    {
                        Common.LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                        return false;
                    }

                    // When control steps are hidden they are removed from dicStepData first. Every
                    // later check, including the step count, therefore sees only the remaining
                    // steps.
                    if (_sysConfig.sysSet.HideCtrlStepID)
                    {
                        EliminationControlStep(ref dicStepData);
                    }

                    string strResult = string.Empty;
                    bool bAllOk = true;
                    // bAllOk starts true and any enabled judgement that yields "NG" clears it. It
                    // is never set back to true within a row.
                    double dValue;

                    //截止电压
                    if (_config.BTSjudg.ContainsKey(JudgType.EndVoltage) && _config.DicJudgResults.ContainsKey(JudgResultType.EndVoltage))
                    {
                        double dEndVol = 0;
                        // The EndVoltage limit entry holds the minimum at [0], the maximum at [1]
                        // and the step key to read at [2]. The bounds are inclusive.
                        string strMin = _config.BTSjudg[JudgType.EndVoltage][0];
                        string strMax = _config.BTSjudg[JudgType.EndVoltage][1];
                        string strStepKey = _config.BTSjudg[JudgType.EndVoltage][2];
                        if (dicStepData.ContainsKey(strStepKey))
                        {
                            // Field 1 of the chosen step's data is read as the end voltage. A
                            // blank value leaves dEndVol at 0, which then fails any positive
                            // minimum.
                            string strVol = GetStepDataValue(dicStepData[strStepKey], 1);
                            if (!string.IsNullOrWhiteSpace(strVol))
                            {
                                dEndVol = Convert.ToDouble(strVol);
                            }

                            // For example, with limits "3000" and "4200", a value of 4150.5 is OK
                            // and 4250 is NG. Both bounds are parsed again for each channel.
                            if (dEndVol < Convert.ToDouble(strMin) || dEndVol > Convert.ToDouble(strMax))
                            {
                                strResult = "NG";
                            }
                            else
                            {
                                strResult = "OK";
                            }
                        }
                        else
                        {
                            // A configured step missing from this battery's data is logged and
                            // judged NG, and the voltage cell shows 0.00.
                            Common.LogFile.LogErr(string.Format("截止电压-指定工步:{0}，不存在", strStepKey));
                            strResult = "NG";
                        }

                        if ("NG" == strResult)
                        {
                            bAllOk = false;
                        }
                        // The measured value is written with two decimals, for example 4150.5
                        // becomes "4150.50", followed by its verdict cell.
                        AddJudgCell(row, ref nChlCloumnIndex, dEndVol.ToString("0.00"), styleNormal);
                        AddJudgCell(row, ref nChlCloumnIndex, strResult, strResult.Equals("NG") ? styleFirstRow : styleNormal);
                    }

                    // dValue is reset before each capacity judgement so that a value left from an
                    // earlier check is never shown. JudgeCapResult fills both the verdict and the
                    // value through ref.
                    dValue = 0;
                    //截止充电容量
                    if (_config.BTSjudg.ContainsKey(JudgType.ChargeCap) && _config.DicJudgResults.ContainsKey(JudgResultType.Capacity))
                    {
                        strResult = string.Empty;
                        JudgeCapResult(JudgType.ChargeCap, dicStepData, ref strResult, ref dValue);
                        if ("NG" == strResult)
                        {
                            bAllOk = false;
                        }
                        AddJudgCell(row, ref nChlCloumnIndex, dValue.ToString("0.00"), styleNormal);
                        AddJudgCell(row, ref nChlCloumnIndex, strResult, strResult.Equals("NG") ? styleFirstRow : styleNormal);
                    }

                    //截止放电容量
                    if (_config.BTSjudg.ContainsKey(JudgType.DischargeCap) && _config.DicJudgResults.ContainsKey(JudgResultType.Capacity))
                    {
                        strResult = string.Empty;
                        dValue = 0;
                        JudgeCapResult(JudgType.DischargeCap, dicStepData, ref strResult, ref dValue);
                        if ("NG" == strResult)
                        {
                            bAllOk = false;
                        }
                        AddJudgCell(row, ref nChlCloumnIndex, dValue.ToString("0.00"), styleNormal);
                        AddJudgCell(row, ref nChlCloumnIndex, strResult, strResult.Equals("NG") ? styleFirstRow : styleNormal);
                    }

                    //工步总数
                    if (_config.BTSjudg.ContainsKey(JudgType.StepCount) && _config.DicJudgResults.ContainsKey(JudgResultType.StepCount))
                    {
                        // The step count is compared as text, so a configured "05" does not match
                        // a count of 5. Only the exact digits "5" give OK.
                        string strStepCount = _config.BTSjudg[JudgType.StepCount][0];
                        if (dicStepData.Count.ToString() != strStepCount)
                        {
                            strResult = "NG";
                        }
                        else
                        {
                            strResult = "OK";
                        }

                        if ("NG" == strResult)
                        {
                            bAllOk = false;
                        }
                        AddJudgCell(row, ref nChlCloumnIndex, dicStepData.Count.ToString(), styleNormal);
                        AddJudgCell(row, ref nChlCloumnIndex, strResult, strResult.Equals("NG") ? styleFirstRow : styleNormal);
                    }

                    // The final column summarises the row: OK only when no enabled judgement in it
                    // gave NG. With no optional judgements enabled it is always OK.
                    strResult = bAllOk ? "OK" : "NG";
                    AddJudgCell(row, ref nChlCloumnIndex, strResult, strResult.Equals("NG") ? styleFirstRow : styleNormal);
                }
                #endregion

                #region 该形成导出时保存的位置
                // A blank backup path is replaced with a fixed default on the shared Config
                // object, so later reads of Config.BackUpPath also see that default.
                if (string.IsNullOrWhiteSpace(Config.BackUpPath))
                {
                    Config.BackUpPath = "D:\\backupdata";
                }
                // Each fixture gets its own subfolder, for example Fixture3 under the backup path.
                // It is created when missing.
                string backUpPath = Config.BackUpPath + string.Format("\\Fixture{0}", fix.FixtureID);

                DirectoryInfo tmpInfo2 = new DirectoryInfo(backUpPath);
                if (!tmpInfo2.Exists) tmpInfo2.Create();
                DateTime dtProcessStart;
                // The file name comes from the fixture's start time, formatted as
                // yyyy-MM-dd-HH-mm-ss. The result of GetStartTime is not checked, so
                // dtProcessStart is used as the out call leaves it. A second export of the same
                // run writes to the same path.
                GetStartTime(fix, out dtProcessStart);
                string path = backUpPath + string.Format("\\{0}.xls", dtProcessStart.ToString("yyyy-MM-dd-HH-mm-ss"));
                SaveExcel(book, path);
                SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.exportResultFinish);//导出结果值完成
                #endregion

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 在当前行添加一个单元格
        /// </summary>
        private static void AddJudgCell(IRow row, ref int nColumnIndex, string strValue, ICellStyle cellStyle)
        {
            // nColumnIndex is passed by ref and advanced after each cell, so consecutive calls
            // fill a row left to right without the caller counting columns.
            ICell cell = row.CreateCell(nColumnIndex++);
            cell.CellStyle = cellStyle;
            cell.SetCellValue(strValue);
        }
        #endregion

        #region  AHLS 解析至sqlserver
        /// <summary>
        /// AHLS 数据处理，将数据导入到 sqlserver 数据库中
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool AHLSAnalyticThrowSqlserver(FixtureStatus fix)
        {
            try
            {
                // When the SQLHasMysql switch is off, uploading is skipped with a warning and the
                // step counts as a success (true).
                if (!_config.SQLHasMysql)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Warning, Common.Resource.Resource.uploadDbDisable);
                    return true;
                }

                // A null or empty record list returns false with no tip, so the caller treats it
                // as a failed upload.
                List<AHLSDataSqlserver> listAHLSDataSqlserver = GetlistAHLSDataSqlserver(fix);
                if (null == listAHLSDataSqlserver || listAHLSDataSqlserver.Count == 0)
                {
                    //暂认为是失败的
                    return false;
                }

                // AHLS_Soft and AHLS_Shell write only the data table. Every other start mode
                // writes a CSV and then the capacity table.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AHLS_Soft 
                    || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AHLS_Shell)
                {
                    //数据表,老的功能，只保存该数据表
                    return AHLSAnalyticFromData(fix, listAHLSDataSqlserver);
                }
                else
                {
                    //容量表 
                    ExportAHLSCapData(fix, listAHLSDataSqlserver);
                    // ExportAHLSCapData handles its own errors, so this return value reflects only
                    // the capacity table upload.
                    return  AHLSAnalyticCapData(fix, listAHLSDataSqlserver);
                }
            }
            catch (Exception ex)
            {
                // Errors are both logged in full and shown to the operator as a tip that carries
                // only the exception message.
                Common.LogFile.LogErr("AHLSAnalyticThrowSqlserver Exception:" + ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.uploadDataErr + ":" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 转换为可放入SQL单引号中的文本
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubling single quotes lets a value sit inside a quoted SQL literal, for example a'b
            // becomes a''b. Convert.ToString turns a null object into an empty string, so null
            // fields are written as ''.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Writes each record into the data table chosen by start mode. It first removes any
        /// existing row with the same testID and chlID, then inserts the record. The first failed
        /// delete or insert stops the loop, and records already written stay in the table.
        /// </summary>
        private bool AHLSAnalyticFromData(FixtureStatus fix, List<AHLSDataSqlserver> listAHLSDataSqlserver)
        {
            try
            {
                string strDbTable = "AHLS_Soft_data";
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AHLS_Shell)
                {
                    strDbTable = "AHLS_Shell_data";
                }
                foreach (AHLSDataSqlserver item in listAHLSDataSqlserver)
                {
                    // This query matches on testID and chlID only, so duplicates are found
                    // regardless of fixture.
                    string strSql = string.Format("select * from {0} where testID = '{1}' and chlID = '{2}'",
                        strDbTable,
                        SqlText(item.testID),
                        SqlText(item.chlID)
                        );
                    // Any returned row means a duplicate exists. It is deleted so that re-running
                    // an upload replaces the stored data instead of adding a second copy.
                    if (SqlServerHelper.Execute(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, strSql).Count > 0)
                    {
                        strSql = string.Format("delete from {0} where testID = '{1}' and chlID = '{2}'",
                        strDbTable,
                        SqlText(item.testID),
                        SqlText(item.chlID)
                        );
                        // A result of -1 from ExecuteNonQuery is treated as a failure. It is
                        // recorded on fix.Errorr, shown as an error tip, and ends the upload with
                        // false.
                        if (SqlServerHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, strSql) == -1)
                        {
                            fix.Errorr = string.Format(Common.Resource.ResourceN.delDataFailed,item.testID, item.chlID, strDbTable);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            return false;
                        }
                        else
                        {
                            //有重复的，反正删了，16.59
                            Common.LogFile.LogHit(string.Format("夹具{0} 检查到测试ID:{1}，通道{2}，在{3}表中存在，删除相关数据",
                                        fix.FixtureID,
                                        item.testID,
                                        item.chlID,
                                        strDbTable
                                ));
                        }
                    }

                    // The insert lists 13 columns, and the values follow the same order across the
                    // two Format calls (6 + 7). Every value is quoted text, numbers included.
                    strSql ="insert into "+strDbTable+ "(testID,product_code,completion_time,devID,fixID,chlID,Capdata_2,Capdata_4,Capdata_8,Capdata_12,TotalCCap,Into_Cap,normal_retest)" +
                        string.Format(" values ('{0}','{1}','{2}','{3}','{4}','{5}',", SqlText(item.testID), SqlText(item.product_code), SqlText(item.completion_time), SqlText(item.devID), SqlText(item.fixID), SqlText(item.chlID)) +
                        string.Format(" '{0}','{1}','{2}','{3}','{4}','{5}','{6}')", SqlText(item.Capdata_2), SqlText(item.Capdata_4), SqlText(item.Capdata_8), SqlText(item.Capdata_12), SqlText(item.TotalCCap), SqlText(item.Into_Cap), SqlText(item.normal_retest));
                    if (SqlServerHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, strSql) == -1)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource2.updateToDbFailed,item.chlID,item.product_code);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return false;
                    }
                }
                // The completion tip reports the full record count, which is reached only when
                // every record has been inserted.
                SendTip(fix.FixtureID, Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.uploadDataFinish,listAHLSDataSqlserver.Count));
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("AHLSAnalyticFromData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes the records into a capacity table and mirrors the data table flow. The table name
        /// depends on whether the mode is AHLS_Shell_Cap, with any other mode using the soft table.
        /// The first failure returns false and leaves earlier rows in place.
        /// </summary>
        private bool AHLSAnalyticCapData(FixtureStatus fix, List<AHLSDataSqlserver> listAHLSDataSqlserver)
        {
            try
            {
                string strDbTable = "ahls_soft_Cap";
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AHLS_Shell_Cap)
                {
                    strDbTable = "AHLS_Shell_Cap";
                }
                foreach (AHLSDataSqlserver item in listAHLSDataSqlserver)
                {
                    // The existence check also matches fixID, but the delete below matches only
                    // testID and chlID. Once a duplicate is found, every row for that test and
                    // channel is removed, whatever its fixture.
                    string strSql = string.Format("select * from {0} where testID = '{1}' and chlID = '{2}' and fixID = '{3}'",
                        strDbTable,
                        SqlText(item.testID),
                        SqlText(item.chlID),
                        SqlText(item.fixID)
                        );
                    if (SqlServerHelper.Execute(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, strSql).Count > 0)
                    {
                        strSql = string.Format("delete from {0} where testID = '{1}' and chlID = '{2}'",
                        strDbTable,
                        SqlText(item.testID),
                        SqlText(item.chlID)
                        );
                        if (SqlServerHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, strSql) == -1)
                        {
                            fix.Errorr = string.Format(Common.Resource.ResourceN.delDataFailed, item.testID, item.chlID, strDbTable);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            return false;
                        }
                        else
                        {
                            //有重复的，反正删了，16.59
                            Common.LogFile.LogHit(string.Format("夹具{0} 检查到测试ID:{1}，通道{2}，在{3}表中存在，删除相关数据",
                                        fix.FixtureID,
                                        item.testID,
                                        item.chlID,
                                        strDbTable
                                ));
                        }
                    }

                    // Some column names differ from the record fields feeding them: Barcode comes
                    // from product_code, DischargeEng from EngData_4 and SecondChargeCap from
                    // Capdata_6. There are 14 columns, with EndTime appended separately below.
                    strSql = "insert into " + strDbTable + "(testID,devID,chlID,fixID,Barcode,StartTime,StartVol,FirstChargeCap,DischargeCap,DischargeEng,SecondChargeCap,EndVol,Temp,EndTime)" +
                        string.Format(" values ('{0}','{1}','{2}','{3}','{4}',", SqlText(item.testID), SqlText(item.devID), SqlText(item.chlID), SqlText(item.fixID), SqlText(item.product_code)) +
                        string.Format("'{0}','{1}','{2}','{3}','{4}',", SqlText(item.StartTime), SqlText(item.StartVol), SqlText(item.FirstChargeCap), SqlText(item.DischargeCap), SqlText(item.EngData_4))+
                         string.Format("'{0}','{1}','{2}',", SqlText(item.Capdata_6), SqlText(item.EndVol), SqlText(item.Temp));
                    //story #308 end time 时间格式问题
                    if (string.IsNullOrEmpty(item.EndTime))
                    {
                        // An empty end time is stored as SQL null rather than as a quoted empty
                        // string. A non-empty value is quoted and escaped like the other fields.
                        strSql += "null)"; ;
                    }
                    else
                    {
                        strSql = strSql + "'" + SqlText(item.EndTime) + "')";
                    }
                    
                    // A failed insert sets fix.Errorr with the channel and product code, shows it,
                    // and stops before any later records.
                    if (SqlServerHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, strSql) == -1)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource2.updateTestDataFailed,item.chlID,item.product_code);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return false;
                    }
                }
                SendTip(fix.FixtureID, Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.uploadDataFinish, listAHLSDataSqlserver.Count));
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("AHLSAnalyticCapData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes the capacity records to a CSV in the backup folder, one row per record below a
        /// title row. Any failure is only logged, so the caller continues with the database upload
        /// either way.
        /// </summary>
        private void ExportAHLSCapData(FixtureStatus fix, List<AHLSDataSqlserver> listAHLSDataSqlserver)
        {
            try
            {
                // The file name takes the end time of the first record that has one, reformatted
                // as yyyy-MM-dd-HH-mm-ss. If no record has an end time, the suffix stays empty and
                // the name is just the table name plus ".csv".
                string endTime = string.Empty;

                //获取CSV文件

                foreach(AHLSDataSqlserver item in listAHLSDataSqlserver)
                {
                    if (!string.IsNullOrWhiteSpace(item.EndTime))
                    {
                        // DateTime.Parse uses the current culture. An end time it cannot read
                        // throws, and the catch below logs it and no CSV is written.
                        endTime = DateTime.Parse(item.EndTime).ToString("yyyy-MM-dd-HH-mm-ss");
                        break;
                    }
                }

                string ahlsDbName = "AHLS_Soft_Cap";
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AHLS_Shell_Cap)
                {
                    ahlsDbName = "AHLS_Shell_Cap";
                }

                // The path uses _config.BackUpPath directly, with no default and no folder
                // creation as in the spreadsheet export. An existing file with the same name is
                // overwritten, because the writer below opens with append set to false.
                string csvFilePath = string.Format("{0}\\{1}{2}.csv", _config.BackUpPath,ahlsDbName, endTime);

                CsvStreamWriter csvObj = new CsvStreamWriter();
                // Encoding.Default is the system's default encoding, so non-ASCII text in the
                // titles is written in that encoding.
                StreamWriter csvWriter = new StreamWriter(csvFilePath, false, Encoding.Default);

                //添加标题行

                List<string> titleStr = GetCsvTitle112IntegratedData(fix);
                // The writer's grid is 1-based: titles fill row 1 from column 1, and records start
                // at row 2.
                for (int j = 0; j < titleStr.Count; j++)
                {
                    csvObj[1, j + 1] = titleStr[j];
                }

                int nRow = 2;//行数
               
                foreach (AHLSDataSqlserver item in listAHLSDataSqlserver)
                {
                    int nColoum = 1;
                    // The first column is a sequence number from the row index, so the first
                    // record (row 2) is numbered 1, the second 2, and so on.
                    csvObj[nRow, nColoum++] = (nRow-1).ToString();
                    csvObj[nRow, nColoum++] = item.product_code;
                    csvObj[nRow, nColoum++] = item.StartTime;
                    // The voltages and temperature are formatted to four decimals, for example 3.7
                    // becomes "3.7000". Capacities and times are written as they are stored.
                    csvObj[nRow, nColoum++] = item.StartVol.ToString("f4");
                    csvObj[nRow, nColoum++] = item.FirstChargeCap;
                    csvObj[nRow, nColoum++] = item.DischargeCap;
                    csvObj[nRow, nColoum++] = item.EngData_4;
                    csvObj[nRow, nColoum++] = item.Capdata_6;
                    csvObj[nRow, nColoum++] = item.EndVol.ToString("f4");
                    csvObj[nRow, nColoum++] = item.Temp.ToString("f4");
                    csvObj[nRow, nColoum++] = item.EndTime;
                    nRow++;
                }
                // Rows are built in memory and written out in one Save call. The stream is then
                // closed, but only when no exception occurred first.
                csvObj.Save(csvWriter);
                csvWriter.Close();
               
            }
            catch (Exception ex)
            {
                // Errors here are only logged, and the method returns nothing, so the caller
                // cannot tell whether the CSV was written.
                Common.LogFile.LogErr("ExportAHLSCapData()" + ex.ToString());
            }
        }

        #endregion
    }
}
