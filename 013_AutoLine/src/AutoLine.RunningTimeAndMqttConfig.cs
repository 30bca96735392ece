/*
 * Builds a daily device-utilisation workbook from monthly run-record tables, writes per-channel
 * test rows and tray temperature and pressure rows into DBF files, and settles the field values
 * used for MQTT file data. ExportDevUtilizationRate fills listTime and listDevTime, then calls
 * UtilizationRate, which creates the workbook and calls the two sheet writers; the writers read
 * those lists, so the lists must be filled first. Several mode-dependent properties use StartModee
 * to pick region text, channels per DBF file, cell counts and ratios. The MQTT part merges
 * built-in defaults, _config values and ini values into _dictMqttFileDataConfigText, then writes
 * the accepted field list back to the ini.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Reflection;

using Common;
using Network;
using BTSDALib;
using BTSDALib.Export;
using WCFManager;
using BTSData = BTSDALib.BTSData;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 导出 设备利用率 成功率 统计报表
        /// <summary>
        /// 设备利用率
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public void ExportDevUtilizationRate(DateTime dateTime)
        {
            // Any failure while querying, parsing or grouping is only logged and not rethrown, and
            // UtilizationRate is then never reached, so no workbook is saved.
            try
            {
                // The day runs from 00:00:00 to 23:59:59 of the given date. The time of day in
                // dateTime is dropped, so any moment of a day exports that whole day.
                DateTime dataStartTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
                DateTime dataEarseTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59);

                // Both lists are replaced on every call, so rows from an earlier export never mix
                // into this one.
                listTime = new List<RuningTime>();
                listDevTime = new List<DevRuningTime>();

                // Both bounds fall in the same month, so this loop runs once and queries only that
                // month's table. It would step month by month only if the end bound were in a
                // later month.
                for (DateTime time = dataStartTime; time.Year <= dataEarseTime.Year && (time.Year < dataEarseTime.Year || time.Month <= dataEarseTime.Month); time = time.AddMonths(1))
                {
                    // There is one table per month, named with the "_yyyyMM" pattern as a suffix.
                    string tableName = "DevUtilizationRate" + time.ToString("_yyyyMM");
                    string sql = "select * from " + tableName + " where ";
                    // A row matches if it starts inside the day or ends inside the day, or if it
                    // starts before the day and ends after it or is still running.
                    sql += " (start_time >= " + String.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dataStartTime.Year, dataStartTime.Month, dataStartTime.Day, dataStartTime.Hour, dataStartTime.Minute, dataStartTime.Second) +
                            " and start_time <= " + String.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}') or ", dataEarseTime.Year, dataEarseTime.Month, dataEarseTime.Day, dataEarseTime.Hour, dataEarseTime.Minute, dataEarseTime.Second);
                    sql += " (end_time >= " + String.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dataStartTime.Year, dataStartTime.Month, dataStartTime.Day, dataStartTime.Hour, dataStartTime.Minute, dataStartTime.Second) +
                            " and end_time <= " + String.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}') or ", dataEarseTime.Year, dataEarseTime.Month, dataEarseTime.Day, dataEarseTime.Hour, dataEarseTime.Minute, dataEarseTime.Second);
                    sql += " (start_time < " + String.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dataStartTime.Year, dataStartTime.Month, dataStartTime.Day, dataStartTime.Hour, dataStartTime.Minute, dataStartTime.Second) +
                            " and (end_time > " + String.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dataEarseTime.Year, dataEarseTime.Month, dataEarseTime.Day, dataEarseTime.Hour, dataEarseTime.Minute, dataEarseTime.Second) +
                            " or end_time < '1970-01-01' or end_time is null))";
                    // Rows come sorted by device, then unit, then newest update first. The
                    // grouping below keeps this order inside each group, and the minute sum
                    // compares each row only with the row just before it.
                    sql += " order by dev_id,unit_id,upd_dt desc";
                    // A null result adds no records, and the export still goes ahead with whatever
                    // listTime holds.
                    DataView dv2 = MySqlHelper.Execute(_client.SvrIP, sql);
                    if (dv2 != null)
                    {
                        for (int j = 0; j < dv2.Count; j++)
                        {
                            DateTime startTime = new DateTime();
                            DateTime endTime = new DateTime();
                            string strReson = string.Empty;
                            RuningTime runingTime = new RuningTime();
                            startTime = Sql.ParseDateTime(dv2, j, "start_time");
                            endTime = Sql.ParseDateTime(dv2, j, "end_time");
                            // Times are clipped to the day. A run that started the day before
                            // counts from 00:00:00. An end past the day, or an end before 1970 (an
                            // open run), counts as 23:59:59. Example: a run from the previous
                            // evening to 09:15 today is stored as 00:00:00 to 09:15:00.
                            if (startTime < dataStartTime) startTime = dataStartTime;
                            if ((endTime.Year < 1970) || (endTime > dataEarseTime)) endTime = dataEarseTime;
                            runingTime.startTime = startTime;
                            runingTime.endTime = endTime;
                            runingTime.barcode = Sql.ParseStr(dv2, j, "barcode");
                            runingTime.sn = Sql.ParseStr(dv2, j, "sn");
                            runingTime.DevID = Sql.ParseInt32(dv2, j, "dev_id");
                            runingTime.Unit = Sql.ParseInt32(dv2, j, "unit_id");
                            // The resource text for the device comes back through the ref argument
                            // and is copied into the record. The grouping below takes it from each
                            // group's first record.
                            GetResource_AB_DevIdToDevID(Sql.ParseInt32(dv2, j, "dev_id"), ref strReson);
                            runingTime.strReson = strReson;
                            listTime.Add(runingTime);
                        }
                    }
                }

                // Records are grouped by the pair of unit and device. There is one group for each
                // pair that has a record that day, and each group becomes one row of the layer
                // sheet.
                var query = from table in listTime
                            group table by new { table.Unit, table.DevID }
                            into newtable
                            select newtable;

                foreach (var tables in query)
                {
                    DevRuningTime devRuningTime = new DevRuningTime();
                    List<RuningTime> listGroupTime = tables.ToList();
                    // Resource text and unit are read from the first record, since every record in
                    // a group shares its device and unit. The device ID itself is not copied into
                    // the row.
                    devRuningTime.strReson = listGroupTime[0].strReson;
                    devRuningTime.Unit = listGroupTime[0].Unit;
                    // Start, end and total time are fixed text for a whole day, not values taken
                    // from the records.
                    devRuningTime.startTime = "00:00";
                    devRuningTime.endTime = "24:00";
                    devRuningTime.alltime = "24h";
                    DateTime startTime = new DateTime();
                    // eff sums whole minutes of run time. startTime begins at DateTime's default
                    // value, which no clipped start can equal, so the first record of each group
                    // is always counted.
                    int eff = 0;
                    foreach (var tale in listGroupTime)
                    {
                        // A record is skipped when its start equals the start of the record just
                        // before it, so duplicate rows next to each other count once. Minutes and
                        // Hours are parts of the TimeSpan, and seconds are dropped: 08:00:00 to
                        // 23:59:59 gives 15 h 59 min, or 959 minutes. After clipping, every span
                        // is under a day, so the Days term is always zero.
                        if (tale.startTime != startTime)
                            eff += (tale.endTime - tale.startTime).Minutes + (tale.endTime - tale.startTime).Hours * 60 + (tale.endTime - tale.startTime).Days * 1400;
                        // The comparison is only with the previous record. Two records with equal
                        // starts that are not adjacent are both counted.
                        startTime = tale.startTime;
                    }
                    // Hours are shown with two decimals: 959 minutes gives 959 / 60 = 15.983,
                    // shown as "15.98h".
                    devRuningTime.effecttime = (eff / 60.0).ToString("f2") + "h";
                    // The rate is minutes over the 1440 minutes of a day: 959 minutes gives 959 *
                    // 100 / 1440 = 66.597, shown as "66.60%".
                    devRuningTime.utilizationRate = (eff * 100.0 / 1440.0).ToString("f2") + "%";
                    listDevTime.Add(devRuningTime);
                }

                // The workbook is built only after listTime and listDevTime are filled. Its sheet
                // writers read those fields as the sheets are made.
                UtilizationRate(dateTime);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ExportDevUtilizationRate()" + ex.ToString());
            }

        }
        /// <summary>
        /// 导出配置
        /// </summary>
        private void UtilizationRate(DateTime dateTime)
        {
            // Errors while building or saving the workbook are logged and swallowed, so the caller
            // cannot tell whether the file was written.
            try
            {
                // The backup folder is created on demand. The file name below is joined to
                // BackUpPath with a backslash, so BackUpPath is used as a folder path without a
                // trailing separator.
                if (!Directory.Exists(_config.BackUpPath))
                {
                    Directory.CreateDirectory(_config.BackUpPath);
                }
                // A new BtsExcel and workbook are made for each export and kept in fields, because
                // the sheet writers take their styles from _workbook through _btsExcel.
                _btsExcel = new BtsExcel();
                _workbook = _btsExcel.CreateWorkBook("BTS", "AggregateData", NPOI.SS.UserModel.HorizontalAlignment.Right);

                //层利用率
                NPOI.XSSF.UserModel.XSSFSheet dataSheet0 = _btsExcel.CreateSheet(_workbook, "层利用率");
                // Column IDs count from 1, as in Excel: the seven widths are those of the seven
                // title columns.
                int col0 = 1;//初始化为1:第一行index为0，跳过第一行
                _btsExcel.SetColIDWidth(dataSheet0, col0++, 10);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet0, col0++, 10);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet0, col0++, 10);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet0, col0++, 10);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet0, col0++, 10);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet0, col0++, 10);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet0, col0++, 10);//设置列宽
                // NPOI 2.4.1 (NuGet) has no write-sheet event on CT_SheetData: the rows are written
                // here from listDevTime, through the normal API, before SaveExcel.
                ExportDevRuningTime(this, new BtsExcel.EventWriteSheet(dataSheet0, 0));//写入sheet数据

                // The counter is reset so the second sheet's widths start again at the first
                // column. The first two widths are 10 and the next four are 20, one for each of
                // the six titles that ExportChlRuningTime writes.
                col0 = 1;//初始化为1:第一行index为0，跳过第一行
                //通道利用率
                NPOI.XSSF.UserModel.XSSFSheet dataSheet2 = _btsExcel.CreateSheet(_workbook, "通道利用率");
                _btsExcel.SetColIDWidth(dataSheet2, col0++, 10);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet2, col0++, 10);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet2, col0++, 20);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet2, col0++, 20);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet2, col0++, 20);//设置列宽
                _btsExcel.SetColIDWidth(dataSheet2, col0++, 20);//设置列宽
                // This writer reads listTime, one row per raw run record.
                ExportChlRuningTime(this, new BtsExcel.EventWriteSheet(dataSheet2, 1));//写入sheet数据

                // There is one workbook per day, named from the date as yyyyMMdd with .xlsx, so
                // exporting the same day again targets the same path.
                string fileName = _config.BackUpPath + string.Format("\\{0}.xlsx", dateTime.ToString("yyyyMMdd"));
                _btsExcel.SaveExcel(_workbook, fileName);
            }
            catch (Exception ex)
            {
                // A failure in a sheet writer never reaches this catch, because each writer logs
                // its own errors and returns. The file is then still saved with whatever rows were
                // added.
                LogFile.LogErr("UtilizationRate()" + ex.ToString());
            }

        }

        /// <summary>
        /// 导出设备资源号利用率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportDevRuningTime(object sender, BtsExcel.EventWriteSheet e)
        {
            try
            {
                // Styles are created in _workbook, so this must run after UtilizationRate has made
                // the workbook.
                uint titleStyleId = _btsExcel.TitleStyle(_workbook), defaultStyleId = _btsExcel.DefaultStyle(_workbook);

                List<string> lTitle = new List<string>();
                lTitle.Add("资源号");
                lTitle.Add("层号");
                lTitle.Add("开始时间");
                lTitle.Add("结束时间");
                lTitle.Add("有效时间");
                lTitle.Add("总时间");
                lTitle.Add("设备利用率");

                // The title goes in with row number 1 and each item with the next number, 2, 3 and
                // so on. The seven titles line up with the seven values added for each item.
                _btsExcel.AddRow(e.stream, 1, lTitle.Count, lTitle.ToArray(), titleStyleId);
                int rowNum = 1;

                // This writes one row per unit-and-device group from ExportDevUtilizationRate, in
                // grouping order. An empty list leaves only the title row.
                foreach (DevRuningTime item in listDevTime)
                {
                    List<string> lToAdd = new List<string>();

                    lToAdd.Add(item.strReson);
                    lToAdd.Add(item.Unit.ToString());
                    lToAdd.Add(item.startTime);
                    lToAdd.Add(item.endTime);
                    lToAdd.Add(item.effecttime);
                    lToAdd.Add(item.alltime);
                    lToAdd.Add(item.utilizationRate);

                    rowNum++;

                    _btsExcel.AddRow(e.stream, rowNum, lToAdd.Count, lToAdd.ToArray(), defaultStyleId);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("ExportDevRuningTime()" + ex.ToString());
            }

        }
        /// <summary>
        /// 导出通道利用率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportChlRuningTime(object sender, BtsExcel.EventWriteSheet e)
        {
            try
            {
                uint titleStyleId = _btsExcel.TitleStyle(_workbook), defaultStyleId = _btsExcel.DefaultStyle(_workbook);

                List<string> lTitle = new List<string>();
                lTitle.Add("资源号");
                lTitle.Add("层号");
                lTitle.Add("barcode");
                lTitle.Add("批次号");
                lTitle.Add("开始时间");
                lTitle.Add("结束时间");

                _btsExcel.AddRow(e.stream, 1, lTitle.Count, lTitle.ToArray(), titleStyleId);
                int rowNum = 1;

                // This writes one row per raw record in listTime, not per group. A device with
                // three runs that day gets three rows, duplicates included.
                foreach (RuningTime item in listTime)
                {
                    List<string> lToAdd = new List<string>();

                    lToAdd.Add(item.strReson);
                    lToAdd.Add(item.Unit.ToString());
                    lToAdd.Add(item.barcode);
                    lToAdd.Add(item.sn);
                    // These are the clipped times, so an open run shows 23:59:59 of the export day
                    // as its end.
                    lToAdd.Add(item.startTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    lToAdd.Add(item.endTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    rowNum++;
                    _btsExcel.AddRow(e.stream, rowNum, lToAdd.Count, lToAdd.ToArray(), defaultStyleId);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("ExportDevRuningTime()" + ex.ToString());
            }

        }
        #endregion

        #region MES导出ICT测试数据
        /// <summary>
        /// 导出数据导MES Feed文件路径
        /// </summary>
        private string ResourceRegionText
        {
            get
            {
                // Only IR and HipotTes modes have region text. Every other mode gets an empty
                // string.
                if (StartModee == Common.SystemSet.StartMode.IR)
                    return "produce.data.m6";
                else if (StartModee == Common.SystemSet.StartMode.HipotTes)
                    return "produce.data.m8";
                else
                    return "";
            }
        }
        /// <summary>
        /// 导出数据导MES Feed文件路径Mqtt连接时用的字符串
        /// </summary>
        private string DeviceGroupDIDText
        {
            get
            {
                // IR mode gets one device-group text and every other mode gets the other. This
                // value is the default for the DeviceGroupDID entry below.
                if (StartModee == Common.SystemSet.StartMode.IR)
                {
                    return "PEF#1";
                }
                else
                    return "ACT#1";
            }
        }
        /// <summary>
        /// A new dictionary is built on every read, so a caller that changes the returned
        /// dictionary does not change later defaults. Its eight keys also serve as the field list
        /// when the ini names none.
        /// </summary>
        private Dictionary<string, string> DictMqttFileDataDefaultValue
        {
            get
            {
                Dictionary<string, string> dictMqttFileDataDefaultValue = new Dictionary<string, string>(){
                           {"ProductLineNO","W2-F1-TSC01"},
                           {"DeviceGroupDID",DeviceGroupDIDText },
                           {"MiPackageNO","U84" },
                           {"ProductNO","GJ7" },
                           {"EndProductNO","GC-DSC-411923-010H"},
                           {"AssetsNO","P9-4390"},
                           {"IschangeAgDevice","0"},
                           {"Shift","M"},
                       };
                return dictMqttFileDataDefaultValue;
            }
        }
        /// <summary>
        /// The ini is read again on every access, so each loop over this list sees the field list
        /// as it stands in the ini at that moment.
        /// </summary>
        private List<string> MqttFileDataConfigFieldList { get { return GetMqttFileDataConfigFields(); } }

        /// <summary>
        /// The indexer throws if DeviceGroupDID is missing. SetMqttConfigInfo puts the key there,
        /// because the default dictionary it starts from holds that key.
        /// </summary>
        private string MqttConnectText { get { return _dictMqttFileDataConfigText["DeviceGroupDID"]; } }

        private int BaseDataFileCellCount
        {
            // The first matching branch wins. A mode in the first list gets 16 even if it would
            // also pass a later test. BISAging gets 8, and every mode not named gets 72.
            get
            {
                //每个文件数据通道数
                //方舟设备(ARK/ARK8)导出MES数据格式，每份数据16通道
                if (StartModee == Common.SystemSet.StartMode.BigSizeBattery || StartModee == Common.SystemSet.StartMode.BigBatteryTCU || StartModee == Common.SystemSet.StartMode.EnergyBench || StartModee == Common.SystemSet.StartMode.GCD || StartModee == Common.SystemSet.StartMode.UpDown || StartModee == Common.SystemSet.StartMode.PhysChemical)
                    return 16;
                //FTW_CYCLE/FTW_CAL/FTW_LGT/CYCLE_CW/CaliBrate/RTAgingTest/bprfcyctest/Calibration/IC 加严模式/IR Test /HipotTes 方舟设备(ARK/ARK8)导出MES数据格式
                else if (Common.SystemSet.IsFTW(StartModee) || StartModee == Common.SystemSet.StartMode.PreRules || StartModee == Common.SystemSet.StartMode.HTTDCIR || StartModee == Common.SystemSet.StartMode.CYCLE_CAP || StartModee == Common.SystemSet.StartMode.CaliBrate || StartModee == Common.SystemSet.StartMode.RTAgingTest || StartModee == Common.SystemSet.StartMode.bprfcyctest || StartModee == Common.SystemSet.StartMode.Calibration || StartModee == Common.SystemSet.StartMode.IC || StartModee == Common.SystemSet.StartMode.IR || StartModee == Common.SystemSet.StartMode.HipotTes || StartModee == Common.SystemSet.StartMode.BMSTest || StartModee == Common.SystemSet.StartMode.OCVTest || StartModee == Common.SystemSet.StartMode.AC_IR || StartModee == Common.SystemSet.StartMode.TransferAndDeviceTest || StartModee == Common.SystemSet.StartMode.PunctureTesting)
                {
                    // An ExportChlSelect of 0 is replaced by 16 and stored back in _config, so
                    // reading this property can change the configuration.
                    if (_config.ExportChlSelect == 0)
                    {
                        _config.ExportChlSelect = 16;
                    }
                    return _config.ExportChlSelect;
                }
                //BIS-A09-P(1-1-128)软包化成老化机数据文件通道数
                else if (StartModee == Common.SystemSet.StartMode.BISAging)
                    return 8;
                //MES数据通道数
                else
                    return 72;
            }
        }
        //BIS方舟设备最大电池数
        private int BISCellCount
        {
            get
            {
                // Big-cell modes get 512. The second list gets BisDevType from configuration. The
                // third list gets 768. Every other mode, UpDown included, gets 0. HipotTes is in
                // the second list here.
                if (StartModee == Common.SystemSet.StartMode.BigSizeBattery || StartModee == Common.SystemSet.StartMode.BigBatteryTCU)
                    return 512;
                //层、下位机
                else if (StartModee == Common.SystemSet.StartMode.CYCLE_CAP || StartModee == Common.SystemSet.StartMode.CaliBrate ||
                   StartModee == Common.SystemSet.StartMode.RTAgingTest || StartModee == Common.SystemSet.StartMode.bprfcyctest ||
                   StartModee == Common.SystemSet.StartMode.Calibration || StartModee == Common.SystemSet.StartMode.IC ||
                   StartModee == Common.SystemSet.StartMode.IR || StartModee == Common.SystemSet.StartMode.HipotTes || StartModee == Common.SystemSet.StartMode.BMSTest || StartModee == Common.SystemSet.StartMode.OCVTest || StartModee == Common.SystemSet.StartMode.AC_IR || StartModee == Common.SystemSet.StartMode.TransferAndDeviceTest || StartModee == Common.SystemSet.StartMode.PunctureTesting)
                    return _config.BisDevType;
                //FTW_Cycle=64, ARK/ARK8 =72 /方舟往MES所有设备文件：8 /老化机数据文件=768
                else if (Common.SystemSet.IsFTW(StartModee) || StartModee == Common.SystemSet.StartMode.PreRules || StartModee == Common.SystemSet.StartMode.BISAging || StartModee == Common.SystemSet.StartMode.HTTDCIR
                      || StartModee == Common.SystemSet.StartMode.EnergyBench
                      || StartModee == Common.SystemSet.StartMode.GCD
                      || StartModee == Common.SystemSet.StartMode.PhysChemical
                      )
                    return 768;
                else
                    return 0;
            }
        }
        /// <summary>
        /// 比例化成数据，最大电池数/比例=通道数。如BIS方舟512/128=4
        /// </summary>
        private int BISCellRatio
        {
            get
            {
                // For the listed layer modes the ratio is BisDevType / 4 with integer division: a
                // BisDevType of 64 gives 16, so count over ratio is 4. A BisDevType below 4 gives
                // 0. HipotTes is not in this list, so it falls through to 1, even though
                // BISCellCount gives it BisDevType.
                if (StartModee == Common.SystemSet.StartMode.BigSizeBattery || StartModee == Common.SystemSet.StartMode.BigBatteryTCU)
                    return 128;
                else if (StartModee == Common.SystemSet.StartMode.CYCLE_CAP || StartModee == Common.SystemSet.StartMode.CaliBrate ||
                         StartModee == Common.SystemSet.StartMode.RTAgingTest || StartModee == Common.SystemSet.StartMode.bprfcyctest ||
                         StartModee == Common.SystemSet.StartMode.Calibration || StartModee == Common.SystemSet.StartMode.IC ||
                         StartModee == Common.SystemSet.StartMode.IR ||
                         StartModee == Common.SystemSet.StartMode.BMSTest || StartModee == Common.SystemSet.StartMode.OCVTest ||
                         StartModee == Common.SystemSet.StartMode.AC_IR || StartModee == Common.SystemSet.StartMode.TransferAndDeviceTest || StartModee == Common.SystemSet.StartMode.PunctureTesting)
                    return _config.BisDevType / 4;
                else if (Common.SystemSet.IsFTW(StartModee) || StartModee == Common.SystemSet.StartMode.PreRules || StartModee == Common.SystemSet.StartMode.BISAging || StartModee == Common.SystemSet.StartMode.HTTDCIR || StartModee == Common.SystemSet.StartMode.PhysChemical)
                    return 192;
                //按电脑编号确定最大单元
                else if (StartModee == Common.SystemSet.StartMode.UpDown)
                {
                    // For UpDown the ratio is picked from the computer ID returned by GetAtlComID.
                    string comID = Common.ComputerName.GetAtlComID(false);
                    int  comIDInt = -1;
                    // A numeric ID is matched by range: 0 to 20 gives 56, 21 to 299 and 801 to 999
                    // give 128, and 300 to 800 gives 192. Example: "25" gives 128. Negative
                    // numbers and values above 999 match no range and fall through to -1.
                    if (int.TryParse(comID, out comIDInt))
                    {
                        //A-1-U07-0016
                        if (comIDInt >= 0 && comIDInt <= 20) return 56;
                        else if (comIDInt >= 300 && comIDInt <= 800) return 192;
                        else if (comIDInt >= 21 && comIDInt <= 299) return 128;
                        else if (comIDInt >= 801 && comIDInt <= 999) return 128;
                    }
                    else
                    {
                        if (comID.Length > 0)
                        {
                            // A non-numeric ID is judged by the code of its first character. A to
                            // P and a to p give 128, and Q to Z and q to z give 192, so an ID
                            // starting with "R" gives 192.
                            int ch = comID.ToCharArray()[0];
                            if (ch >= 'A' && ch <= 'P')//65A-80P
                                return 128;
                            else if (ch >= 'Q' && ch <= 'Z')//81Q-90Z
                                return 192;
                            else if (ch >= 'a' && ch <= 'p')//97a-112p
                                return 128;
                            else if (ch >= 'q' && ch <= 'z')//113q-122z
                                return 192;
                        }
                    }
                    // An UpDown ID that matches no rule, an empty ID included, gets -1. This is
                    // different from the 1 that unlisted modes get.
                    return -1;
                }

                // Any mode not named above gets a ratio of 1.
                return 1;
            }
        }

        private string JudgeStringLimitLength(string sText, int nMaxColumnLength)
        {
            // Text that fits within nMaxColumnLength characters is returned unchanged. Longer text
            // is replaced by a fixed placeholder string rather than cut. Example: with a limit of
            // 11, "123.45" passes, and a 12-character string is replaced.
            string strRet = string.Empty;
            //判断数据长度，否则会出现字段数据缺失导致后台失败
            if (sText.Length > nMaxColumnLength)
            {
                //返回我们自定义的内容
                strRet = "怎么可能超过24个字符，应该是导出数据错误9999999999999";
            }
            else
                strRet = sText;
            return strRet;
        }

        #region 导出数据到MES数据文件（DBF格式）
        /// <summary>
        /// Splits the fixture's channels into DBF files of BaseDataFileCellCount channels each and
        /// writes one record per accepted NDC row of each channel. Returns false when an NDC file
        /// fails to open in production mode, or on any exception; otherwise returns true. The same
        /// DbfFile object is handed by ref to CreateBaseDataDBF for each file.
        /// </summary>
        private bool ExportMiniBaseDataSTF(FixtureStatus fix)
        {
            Common.DBF.DbfFile DbfFile = new Common.DBF.DbfFile(Encoding.Default);
            try
            {

                // Channel configuration is indexed from 0, while fixture IDs start at 1, hence the
                // minus one.
                List<FixtureConfig> ListFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
                SendTip(fix.FixtureID, Common.Log.Leaver.日志级, string.Format(Common.Resource.Resource1.IntervalConfigValue, Config.ExportInterval));
                // The pass count is Count / per-file + 1, with integer division. Example: 40
                // channels at 16 per file give 3 passes, covering 0 to 15, 16 to 31 and 32 to 39.
                // With exactly 32 channels, the third pass calls CreateBaseDataDBF, then breaks at
                // once with no channels.
                for (int loop = 0; loop < ListFixtureConfig.Count / BaseDataFileCellCount + 1; loop++)
                {
                    // A pass whose file is not created is skipped entirely, and the loop goes on
                    // to the next file.
                    if (CreateBaseDataDBF(fix, loop, ref DbfFile))
                    {
                        // One record object is reused for every row of this file, with fields set
                        // again by position before each write. Truncation is allowed for both
                        // decimal and integer fields.
                        Common.DBF.DbfRecord dbfRecord = new Common.DBF.DbfRecord(DbfFile.Header) { AllowDecimalTruncate = true, AllowIntegerTruncate = true };
                        // Channel indices run from loop * per-file up to, but not including, (loop
                        // + 1) * per-file. With 16 per file, pass 1 covers 16 to 31.
                        for (int i = 0 + loop * BaseDataFileCellCount; i < (1 + loop) * BaseDataFileCellCount; i++)
                        {
                            if (i >= ListFixtureConfig.Count)
                                break;
                            FixtureConfig config = ListFixtureConfig[i];
                            // Channels that EliminationNoStartChl rejects get no records.
                            if (EliminationNoStartChl(fix, config))
                            {
                                using (Common.Ndc.NdcFile data = new Common.Ndc.NdcFile())
                                {
                                    // When the NDC file does not open, production mode aborts the
                                    // whole export with false, and other modes just skip the
                                    // channel.
                                    if (!NdcOpen(fix, config.Index, data))
                                    {
                                        if (fix.Modee == FixtureStatus.Mode.production)
                                            return false;
                                        continue;
                                    }
                                    int isToMES = 0;
                                    // FilterProcess sets isToMES and returns record indices. While
                                    // isToMES stays 0 every record is exported; otherwise only the
                                    // indices in datalist are.
                                    List<uint> datalist = FilterProcess(fix, data, ref isToMES);
                                    ChargeType typeAdd = ChargeType.eUndef;
                                    ChargeType typeEng = ChargeType.eUndef;
                                    double SumCap = 0, preSumCap = 0;
                                    double SumEng = 0, preSumEng = 0;
                                    uint prevStepID = 0;
                                    uint iLastID = 0;
                                    DateTime startdatetime = new DateTime();
                                    bool bFirstRecord = true;
                                    // The last step ID is read once per channel and passed to
                                    // GetStepID for every row.
                                    iLastID = GetLastStepID(data);
                                    Common.Channel chl;
                                    for (uint index = 0; index < data.DataCount(); index++)
                                    {
                                        if (isToMES == 0 || datalist.Contains(index))
                                        {
                                            // Seek is given the row as index + 1, so loop index 0
                                            // reads row 1.
                                            data.Seek(0, index + 1);
                                            if (data.IsOK())
                                            {
                                                // On a step change, the running sums of the finished
                                                // step are added to the totals of earlier steps.
                                                // GetAddCap and GetAddEng then update the sums
                                                // through ref for the new step.
                                                if (prevStepID != data.StepID())//记录每工步的总容量
                                                {
                                                    preSumCap += SumCap;
                                                    preSumEng += SumEng;
                                                }
                                                prevStepID = data.StepID();

                                                StepType.type type = (StepType.type)data.StepType();//当前数据条工步类型

                                                #region MES数据文件项内容处理
                                                int retColCount = 0;
                                                int releaseId = 0;
                                                //数据库配置的Mes设备配置表的channel序列编号
                                                chl = LookForChl(fix.FixtureID, config);
                                                // Without a channel entry the row is skipped with a
                                                // severe tip. The check runs per row, so a missing
                                                // channel sends one tip for each of its records.
                                                if (chl == null)
                                                {
                                                    SendTip(fix.FixtureID, Common.Log.Leaver.严重级, string.Format(Common.Resource.Resource1.Export1Send11, config.Remark));
                                                    continue;
                                                }
                                                if (StartModee == Common.SystemSet.StartMode.IR || StartModee == Common.SystemSet.StartMode.HipotTes)
                                                {
                                                    // IR and HipotTes number the channel through
                                                    // GetTscCellNo and GetTscChannelIndex. Other modes
                                                    // compute the number directly.
                                                    releaseId = GetTscCellNo(chl.DevID) + GetTscChannelIndex(chl.DevID, config.UnitID, config.ChlID);
                                                }
                                                else
                                                {
                                                    // Each device takes a block of 64 numbers, and each
                                                    // unit takes BarcodeCountEachUnit numbers inside it.
                                                    // Example: DevID 2, UnitID 3, BarcodeCountEachUnit 8
                                                    // and ChlID 5 give 64 + 16 + 5 = 85.
                                                    releaseId = (chl.DevID - 1) * 64 + ((chl.UnitID - 1) * ((int)BarcodeCountEachUnit)) + chl.ChlID;
                                                }

                                                // Fields are filled by position through retColCount,
                                                // so their order must match the column order
                                                // CreateBaseDataDBF gave the header.
                                                dbfRecord[retColCount++] = releaseId.ToString();
                                                //1-搁置 当前档位,如:0，1，2，3，4，5，主工步类型，0-搁置，1-CCCV充电，2-静置，3-CC放电，4-CV，5-维护，6-恒功率充电，7-恒功率放电
                                                string stringStepType = GetStepType(type);
                                                dbfRecord[retColCount++] = stringStepType;
                                                // UInt32 循环序号 C 10 
                                                uint u2 = (uint)(data.CycleID() + 1);
                                                dbfRecord[retColCount++] = u2.ToString();
                                                //子工步类型,1-搁置 1000-CC 1001-Floo 1002-CV 1003-CCCV 1004-CC-DisCh 1005-CV-DisCh 1006-Empty 1007-End 1008-CR-DisCh 1009-WC-CCCV 150-STEPTYPE_SIM_CC 200-STEPTYPE_SIM_CV 300-STEPTYPE_WMP_Floo 6-WC 5-CP 4-CR 3-Rest 2-CV 1-CC 0d-Undef C 20
                                                dbfRecord[retColCount++] = GetStepID(fix, data, index, iLastID, data.DataCount()).ToString();
                                                dbfRecord[retColCount++] = data.CurrStr(Common.Unit.UnitIndex.eA);//电流Current(I) REAL (F) 10 2 IBIS A *
                                                dbfRecord[retColCount++] = data.VoltStr(Common.Unit.UnitIndex.eV);//电压Cell Voltage(V) REAL (F) 10 3 VBIS V *

                                                // Both calls update the step type and sums through
                                                // ref, so they must run once per row, in row order,
                                                // for the step totals to hold.
                                                double addA = GetAddCap(data, type, ref typeAdd, ref preSumCap, ref SumCap, _config.IsAddCap);
                                                double addV = GetAddEng(data, type, ref typeEng, ref preSumEng, ref SumEng, _config.IsAddEng);

                                                dbfRecord[retColCount++] = BTS.ToString(addA, 1, true);//累计容量StepAmpHour() REAL (F) 10 4 ABIS Ah *累计容量
                                                dbfRecord[retColCount++] = BTS.ToString(addV, 1, true);//累计能量StepWattHour() REAL (F) 10 5 VABIS Wh *累计电能

                                                dbfRecord[retColCount++] = data.ATimeStr(false);//当前时间Abs_Time(ts) C 20
                                                // The first exported row fixes the time origin. When
                                                // filtering is on, that is the first kept row, not
                                                // the file's first row.
                                                if (bFirstRecord)
                                                {
                                                    startdatetime = data.ATime();
                                                    bFirstRecord = false;
                                                }
                                                // Elapsed seconds since that first row, with
                                                // fractions: a row 90.5 s later gives "90.5".
                                                double ss = (data.ATime() - startdatetime).TotalMilliseconds / 1000;
                                                //如果是搁置SUBSTEP状态，时间不增加了，暂时在导数据那里处理
                                                dbfRecord[retColCount++] = ss.ToString();//真实持续时间StepTime REAL (F) 10
                                                // The same index is sought again with first argument
                                                // 1. The last two fields are set only if that seek
                                                // succeeds; otherwise they keep the previous row's
                                                // values, because the record object is reused.
                                                data.Seek(1, index + 1);
                                                if (data.IsOK())
                                                {
                                                    if (StartModee == Common.SystemSet.StartMode.IR)
                                                    {
                                                        dbfRecord[retColCount++] = this.ToDisplayValue(data.DCap(), Common.Unit.type.eTemp);//安时容量DCAP Capacity-auxiliary C 10 T温度Temperatue(T) 
                                                        // CEng is parsed as a long, masked to its low 32
                                                        // bits, cast to int and divided by ten with integer
                                                        // division. Example: 12345 gives 1234.
                                                        int iDsplit = (int)((long.Parse(data.CEng().ToString()) & 0x00000000FFFFFFFF)) / 10;
                                                        dbfRecord[retColCount++] = iDsplit.ToString();//属性1-CEng()内阻NumericedProperty1(N1) C 10 
                                                    }
                                                    else if (StartModee == Common.SystemSet.StartMode.HipotTes)
                                                    {
                                                        dbfRecord[retColCount++] = this.ToDisplayValue(data.Temp(), Common.Unit.type.eTemp);//温度T温度Temperatue(T) 
                                                        dbfRecord[retColCount++] = "0.0";//属性1-沉底时间NumericedProperty1(N1) C 10 
                                                    }
                                                    else
                                                    {
                                                        dbfRecord[retColCount++] = this.ToDisplayValue(data.Temp(), Common.Unit.type.eTemp);//温度Temperatue(T) C 10
                                                        // CCap goes through long and int and is divided by
                                                        // 10000 with integer division, so the remainder is
                                                        // dropped: 123456 gives 12.
                                                        int iCsplit = (int)(long.Parse(data.CCap().ToString())) / 10000;
                                                        dbfRecord[retColCount++] = iCsplit.ToString();//属性1-CCap()辅容量NumericedProperty1(N1) C 10
                                                    }
                                                }
                                                // Each row is written as soon as its fields are set.
                                                DbfFile.Write(dbfRecord, true);
                                                #endregion
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.严重级, string.Format(Common.Resource.Resource1.Export1Send27, ex.Message));
                return false;
            }
            finally
            {
                // Close runs on every exit, including the return false inside the loops and the
                // exception path.
                DbfFile.Close();
            }

            return true;
        }
        /// <summary>
        /// 存储层1-25通道厚电芯温度和压力数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool BackUpMiniCellTemPressSTF(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Writes temperature and pressure for a fixture's layers into
            // HotTrayTempPressureTable.DBF under the formation folder. FileMode.Create replaces
            // any earlier file. Rows are first gathered in a DataGridView used only as a table,
            // then copied field by field into the DBF.
            Common.DBF.DbfFile DbfFile = new Common.DBF.DbfFile(Encoding.Default);
            try
            {
                //数据文件路径
                string path = DefaultFormPath + fix.FormationName + "\\HotTrayTempPressureTable.DBF";
                //创建数据文件
                DbfFile.Open(path, FileMode.Create);
                //创建数据表列头
                for (int i = 0; i < _config.FloorCountEachFix + 1; i++)
                {
                    // There are FloorCountEachFix + 1 temperature columns, then PRESSURE and
                    // STIME, so the file has FloorCountEachFix + 3 columns. With 4 layers that is
                    // TEMP1 to TEMP5, PRESSURE and STIME: seven in all.
                    DbfFile.Header.AddColumn(new Common.DBF.DbfColumn(string.Format("TEMP{0}", i + 1), Common.DBF.DbfColumn.DbfColumnType.Number, 11, 2));
                }
                DbfFile.Header.AddColumn(new Common.DBF.DbfColumn("PRESSURE", Common.DBF.DbfColumn.DbfColumnType.Number, 21, 2));
                DbfFile.Header.AddColumn(new Common.DBF.DbfColumn("STIME", Common.DBF.DbfColumn.DbfColumnType.Character, 30));
                //每条数据的数据节点
                Common.DBF.DbfRecord dbfRecord = new Common.DBF.DbfRecord(DbfFile.Header) { AllowDecimalTruncate = true };
                //临时表读取ndc数据文件
                DataGridView dt = new DataGridView();
                // The grid gets the same column count as the header, so grid column k maps to DBF
                // field k.
                dt.ColumnCount = (_config.FloorCountEachFix + 1 + 2);
                //获取层通道中的数据整理后body写入备份文件中
                for (int i = 0; i < _config.FloorCountEachFix; i++)
                {
                    // Each layer is read through its first channel's NDC file. With 25 channels
                    // per layer, layer index 2 starts at channel index 50.
                    int nFirstChl = i * _config.FloorChlCount;
                    Common.LogFile.LogHit(string.Format("导出夹具{0}，层板{1}：通道{2}--{3}的温度和压力测试数据",
                       fix.FixtureID, i + 1, (nFirstChl + 1), (i + 1) * _config.FloorChlCount));
                    using (Common.Ndc.NdcFile data = new Common.Ndc.NdcFile())
                    {
                        // A main NDC path stored for the channel is set on the file before
                        // AddMoveNdcFile and OpenFile run.
                        if (fix.DicMainNdcPath.ContainsKey(nFirstChl))
                        {
                            data.FilePathMain = fix.DicMainNdcPath[nFirstChl];
                        }
                        BTSData.AddMoveNdcFile(LookForChl(fix.FixtureID, ListFixtureConfig[nFirstChl]), data, null, true);
                        // If the first channel's file is missing or empty, each channel of the
                        // layer, the first one included, is tried in turn. The first file that
                        // opens with data is used.
                        if (!data.OpenFile(true) || data.DataCount() == 0)
                        {
                            int ItemNum = 0;
                            // ItemNum counts failed channels. It reaches FloorChlCount only when
                            // every channel of the layer failed, and then the layer is skipped
                            // with a tip.
                            for (int j = nFirstChl; j <= nFirstChl + _config.FloorChlCount - 1; j++)
                            {
                                if (fix.DicMainNdcPath.ContainsKey(j))
                                {
                                    data.FilePathMain = fix.DicMainNdcPath[j];
                                }
                                BTSData.AddMoveNdcFile(LookForChl(fix.FixtureID, ListFixtureConfig[j]), data, null, true);
                                if (data.OpenFile(true) && data.DataCount() > 0)
                                {
                                    break;
                                }
                                ItemNum++;
                            }
                            //没有找到首个文件的情况
                            if (ItemNum == _config.FloorChlCount)
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.日志级, string.Format(Common.Resource.Resource1.Export1Send15, (i + 1)));
                                continue;
                            }
                        }
                        // The grid's row count only grows, up to the longest file. Shorter layers
                        // leave their later cells empty.
                        int rowCount = (int)data.DataCount();
                        if (rowCount > dt.RowCount)
                        {
                            dt.RowCount = rowCount;
                        }
                        for (uint index = 0; index < data.DataCount(); index++)
                        {
                            // Only position 1 is sought here. A single failed seek aborts the
                            // whole method with false before any row is written.
                            data.Seek(1, index + 1);
                            if (!data.IsOK())
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.严重级, Common.Resource.Resource.Export0Send25);
                                return false;
                            }
                            // The last layer fills two temperature columns, its own from CCap and
                            // the extra one from DEng. The loop index never reaches
                            // FloorCountEachFix, so the extra column is filled only here. With 4
                            // layers, layer index 3 fills columns 3 and 4.
                            if (i == _config.FloorCountEachFix - 1)//最后一层
                            {
                                dt.Rows[(int)index].Cells[i].Value = SysUnit.ToDisplayTempStr(data.CCap().ToString(), false);
                                dt.Rows[(int)index].Cells[i + 1].Value = SysUnit.ToDisplayTempStr(data.DEng().ToString(), false);
                            }
                            else
                            {
                                dt.Rows[(int)index].Cells[i].Value = SysUnit.ToDisplayTempStr(data.CCap().ToString(), false);
                                // Every other layer writes pressure (CEng / 10.0) and time into
                                // the same two shared columns. A later layer therefore overwrites
                                // what an earlier one put in the same row.
                                dt.Rows[(int)index].Cells[_config.FloorCountEachFix + 1].Value = long.Parse(data.CEng().ToString()) / 10.0;
                                data.Seek(0, index + 1);
                                // The time comes from position 0 of the same index, sought after
                                // the temperature and pressure were read.
                                dt.Rows[(int)index].Cells[_config.FloorCountEachFix + 2].Value = data.ATimeStr(false);
                            }
                        }
                    }
                }
                // The grid is copied in row order. The same record is reused, and every field is
                // set again for each row, so nothing carries over.
                for (int index = 0; index < dt.RowCount; index++)
                {
                    for (int index2 = 0; index2 < dt.ColumnCount; index2++)
                    {
                        if (dt.Rows[index].Cells[index2].Value != null)
                        {
                            // The length is taken from the record field before it is overwritten,
                            // and longer text is replaced by JudgeStringLimitLength.
                            int columnMaxLength = dbfRecord[index2].Length;//获取每列预设的最大长度
                            //判断数据长度，否则会出现字段数据缺失导致后台失败
                            dbfRecord[index2] = JudgeStringLimitLength(dt.Rows[index].Cells[index2].Value.ToString(), columnMaxLength);
                        }
                        else
                        {
                            // Empty cells are written as "0". These are rows past the end of a
                            // shorter file, or the columns of a skipped layer.
                            dbfRecord[index2] = "0";
                        }
                    }
                    DbfFile.Write(dbfRecord, true);
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.严重级, string.Format(Common.Resource.Resource1.Export1Send16, ex.Message));
                return false;
            }
            finally
            {
                DbfFile.Close();
            }
            return true;
        }
        #endregion
        #endregion

        #region MQTT config file

        /// <summary>
        /// 判断配置是否合法
        /// </summary>
        /// <param name="sFiledText"></param>
        /// <returns></returns>
        private bool JudgeMqttFileDataConfigFieldLegal(string sFiledText)
        {
            // A field name is legal when MqttFileData has a public field with exactly that name,
            // found by reflection. The lookup is case-sensitive, so a name that differs only in
            // case is rejected.
            bool bRet = false;
            //字段数据合法性判断
            MqttFileData mqttFileData = new MqttFileData();
            if (mqttFileData.GetType().GetField(sFiledText) != null)
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// The field list comes from a comma-separated ini entry. With no entry, the eight default
        /// keys are used and the entry is written back as empty, so the next read falls back to the
        /// defaults again.
        /// </summary>
        private List<string> GetMqttFileDataConfigFields()
        {
            List<string> lFields = new List<string>();
            string sFileDataFields = ReadIniStr(FileDataFieldsContent);
            if (sFileDataFields == string.Empty)
            {
                //增加默认值值
                lFields.AddRange(DictMqttFileDataDefaultValue.Keys.ToList());
                WriteIni(FileDataFieldsContent, string.Empty);
            }
            else
            {
                // Split keeps empty parts, so a stored list ending in a comma, as the methods
                // below write it, ends in an empty name. Example: "ProductNO,Shift," gives three
                // entries.
                lFields.AddRange(sFileDataFields.Split(',').ToList());
            }
            return lFields;
        }
        private void SetMqttConfigMessageToIni()
        {
            //获取当前记录的各个字段的值
            GetMqttConfigMessageFromIni();
            // If the dictionary holds any entry after the ini is read, nothing is written. Only an
            // empty dictionary leads to the defaults being written for each listed field. That
            // path needs every listed name to be a key of the default dictionary.
            if (_dictMqttFileDataConfigText.Count > 0) return;
            string sData = string.Empty;
            foreach (string mqttFileDataConfigFieldText in MqttFileDataConfigFieldList)
            {
                WriteIni(mqttFileDataConfigFieldText, DictMqttFileDataDefaultValue[mqttFileDataConfigFieldText]);
                sData += mqttFileDataConfigFieldText + ",";
            }
            // The list is stored with a trailing comma, as in
            // "ProductLineNO,DeviceGroupDID,Shift,".
            WriteIni(FileDataFieldsContent, sData);
        }
        //HTTDCIR
        private void SetMqttConfigInfo()
        {
            // Takes one _config value for each default key. IschangeAgDevice is stored as "1" or
            // "0".
            Dictionary<string, string> dictMqttFileDataConfig = new Dictionary<string, string>();
            dictMqttFileDataConfig.Add("ProductLineNO", _config.ProductLineNO);
            dictMqttFileDataConfig.Add("DeviceGroupDID", _config.DeviceGroupDID);
            dictMqttFileDataConfig.Add("MiPackageNO", _config.MiPackageNO);
            dictMqttFileDataConfig.Add("ProductNO", _config.ProductNO);
            dictMqttFileDataConfig.Add("EndProductNO", _config.EndProductNO);
            dictMqttFileDataConfig.Add("AssetsNO", _config.AssetsNO);
            if (_config.IschangeAgDevice)
                dictMqttFileDataConfig.Add("IschangeAgDevice", "1");
            else
                dictMqttFileDataConfig.Add("IschangeAgDevice", "0");
            dictMqttFileDataConfig.Add("Shift", _config.IFactoryShift);
            //直接赋值 每次重启软件都会重置为ini设置值
            _dictMqttFileDataConfigText = this.DictMqttFileDataDefaultValue;
            // The dictionary starts from a fresh set of defaults, so each start resets it. A
            // config value replaces a default only when it is not null or empty, so an empty
            // config field keeps its default.
            foreach (var item in dictMqttFileDataConfig)
            {
                if (!string.IsNullOrEmpty(item.Value))
                {
                    _dictMqttFileDataConfigText[item.Key] = item.Value;
                }
            }
            // This runs after the dictionary is built. Every default is non-blank, so for the
            // eight default keys the dictionary value is written over the ini. Ini values are
            // taken in only for extra fields that the ini lists.
            GetMqttConfigMessageFromIni();
        }

        /// <summary>
        /// 获取合法的配置
        /// </summary>
        private void GetMqttConfigMessageFromIni()
        {
            // sData collects only fields that are legal and have a non-empty ini value. It
            // replaces the stored list at the end, so a listed field whose ini value is empty
            // drops out of the list.
            string sData = string.Empty;
            //获取当前记录的各个字段的值
            foreach (string mqttFileDataConfigFieldText in MqttFileDataConfigFieldList)
            {
                string sReadRet = ReadIniStr(mqttFileDataConfigFieldText);
                //有效的配置
                if (sReadRet != string.Empty && JudgeMqttFileDataConfigFieldLegal(mqttFileDataConfigFieldText))
                {
                    // For an accepted field, a non-blank dictionary value wins and is written to
                    // the ini. Only a missing or blank dictionary value lets the ini value into
                    // the dictionary.
                    sData += mqttFileDataConfigFieldText + ",";
                    //ini有一级配置值且config.xml也有配置时，用config.xml的配置覆盖ini
                    if (_dictMqttFileDataConfigText.ContainsKey(mqttFileDataConfigFieldText) && !string.IsNullOrWhiteSpace(_dictMqttFileDataConfigText[mqttFileDataConfigFieldText]))
                    {
                        //每次重启软件都会重置为ini设置值
                        WriteIni(mqttFileDataConfigFieldText, _dictMqttFileDataConfigText[mqttFileDataConfigFieldText]);
                    }
                    else
                        _dictMqttFileDataConfigText[mqttFileDataConfigFieldText] = sReadRet;
                }
            }
            // The list is written even when empty. An empty list makes the next
            // GetMqttFileDataConfigFields fall back to the default keys.
            WriteIni(FileDataFieldsContent, sData);
            LogFile.LogHit("Mqtt Legal FileData Config Text:" + sData);
        }
        #endregion
    }
}
