/*
 * A form that searches test records on a MySQL server and writes the checked ones out as NDC
 * files. A search click turns the filter boxes into a TestParam and hands it to a background
 * thread. That thread picks the tables, builds the query in GetSql and maps each row to a
 * TestParam. OnFinishSelect then marshals the list back to the UI thread, where it becomes
 * _listAllTest, the store behind the virtual-mode grid. An export click starts a second thread
 * that walks the checked entries and passes each to ExportSingleTest. ExportSingleTest opens or
 * creates the NDC file and runs a converter chosen by file version, reporting messages and
 * progress through Invoke. While a worker runs, its button becomes a stop button, and a second
 * click aborts the thread; each worker's finally block restores the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Ndc;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace TestCSharp
{
    public partial class MysqlToNdc : Form
    {
        /// <summary>
        /// One test record. It serves two roles: btnSelect_Click fills it as the search filter, and
        /// RunThreadSelect fills one per result row. In the filter role, a zero ID or an empty
        /// string means GetSql adds no condition for that field.
        /// </summary>
        public class TestParam
        {
            /// <summary>
            /// Defaults to true, so every test returned by a search starts out selected for export
            /// until the user clears it in the grid or through the context menu.
            /// </summary>
            private bool _checked = true;
            /// <summary>
            /// Holds the device type decoded from dev_uid. The property exposing it is spelled
            /// DevTypee and is used under that name throughout the form.
            /// </summary>
            private DevType.type _devType;
            private int _devID;
            private int _unitID;
            private int _chlID;
            /// <summary>
            /// Unsigned because it is parsed with uint.Parse from the filter box and with
            /// Sql.ParseUInt32 from the test_id column.
            /// </summary>
            private uint _testID;
            /// <summary>
            /// Starts empty and is filled by ExportSingleTest from Common.MySql.GetAuxChls just
            /// before the NDC file is created with it.
            /// </summary>
            private List<AuxChl> _listAuxChl = new List<AuxChl>();
            public bool Checked
            {
                get { return _checked; }
                set { _checked = value; }
            }
            public DevType.type DevTypee
            {
                get { return _devType; }
                set { _devType = value; }
            }
            public int DevID
            {
                get { return _devID; }
                set { _devID = value; }
            }

            public int UnitID
            {
                get { return _unitID; }
                set { _unitID = value; }
            }

            public int ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            public uint TestID
            {
                get { return _testID; }
                set { _testID = value; }
            }
            public List<AuxChl> ListAuxChl
            {
                get { return _listAuxChl; }
                set { _listAuxChl = value; }
            }

            /// <summary>
            /// The MinValue default marks "no start time". CellValueNeeded leaves the cell blank
            /// for it, and AddSqlCndTime adds no condition for it.
            /// </summary>
            private DateTime _startTime = DateTime.MinValue;
            public DateTime StartTime
            {
                get { return _startTime; }
                set { _startTime = value; }
            }

            /// <summary>
            /// Defaults to MaxValue. CellValueNeeded blanks only MinValue, so a MaxValue end time
            /// that reaches the grid is still displayed.
            /// </summary>
            private DateTime _endTime = DateTime.MaxValue;
            public DateTime EndTime
            {
                get { return _endTime; }
                set { _endTime = value; }
            }

            /// <summary>
            /// Filled from the batch_no column, which the query aliases as test_name. As a filter
            /// it becomes a LIKE match on batch_no.
            /// </summary>
            private string _sn = string.Empty;
            public string SN
            {
                get { return _sn; }
                set { _sn = value; }
            }

            private string _barcode = string.Empty;
            public string Barcode
            {
                get { return _barcode; }
                set { _barcode = value; }
            }

            private string _creator = string.Empty;
            public string Creator
            {
                get { return _creator; }
                set { _creator = value; }
            }

            private string _remark = string.Empty;
            public string Remark
            {
                get { return _remark; }
                set { _remark = value; }
            }

            /// <summary>
            /// Read from the table_name column, which only the V20-and-later query selects.
            /// </summary>
            private string _testTableName = string.Empty;
            public string TestTableName
            {
                get { return _testTableName; }
                set { _testTableName = value; }
            }

            /// <summary>
            /// The NDC path stored with the test. ExportSingleTest skips a test when it is blank,
            /// and GetNdcPath turns it into the target path.
            /// </summary>
            public string NdcPath { get; set; }

            /// <summary>
            /// Taken from main_first_table and main_second_table. Both travel to the converter
            /// classes as part of the TestParam handed to their constructors.
            /// </summary>
            public string FirstTableName { get; set; }
            public string SecondTableName { get; set; }
            /// <summary>
            /// When set, both query builders read only the table named "test" instead of the
            /// history tables.
            /// </summary>
            public bool CurentOnly { get; set; }
            /// <summary>
            /// Produces the dash-joined key type-dev-unit-chl-test used to name a test in every
            /// export message.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}-{1}-{2}-{3}-{4}", DevTypee, DevID, UnitID, ChlID, TestID);
            }
        }
        /// <summary>
        /// Every version lookup, table listing, search query and aux-channel fetch in this form
        /// goes to this address.
        /// </summary>
        string _svrIP = "127.0.0.1";
        /// <summary>
        /// Kept so a second click on the search button can tell that a search is still running and
        /// abort it instead of starting another.
        /// </summary>
        Thread _threadSelect;

        /// <summary>
        /// Row i of the virtual grid shows element i of this list. It is replaced as a whole only
        /// in RunFinishSelect, on the UI thread. The check-box handlers, the context-menu items and
        /// the export snapshot all work on the same instances.
        /// </summary>
        List<TestParam> _listAllTest = new List<TestParam>();
        /// <summary>
        /// These three fields are written by the export thread and read by OnUpdateProgress to work
        /// out the overall percentage.
        /// </summary>
        int _allTestCount;
        int _testIndex;
        double _currTestProgress;
        public MysqlToNdc()
        {
            InitializeComponent();
        }

        private void MysqlToNdc_Load(object sender, EventArgs e)
        {
            dtPickerFrom.Value = DateTime.Now.AddYears(-2);
            cbDevType.Items.Add("");
            cbDevType.Items.Add(DevType.Text(DevType.type.YCCORE));
            cbDevType.Items.Add(DevType.Text(DevType.type.YCBUA));
            cbDevType.Items.Add(DevType.Text(DevType.type.YCTH));
            cbDevType.Items.Add(DevType.Text(DevType.type.YCTHSim));
            cbDevType.Items.Add(DevType.Text(DevType.type.Arb));
            // This later assignment sets the default start of the search window to one year before
            // now.
            dtPickerFrom.Value = DateTime.Now.AddYears(-1);
            // Restores the export folder saved under the NdcExportDir key of BTS.ini, which
            // btnExportDir_Click writes when a folder is picked.
            txtExportDir.Text = IniFile.ReadLocal("BTS.ini", "BTS", "NdcExportDir", "");
        }

        /// <summary>
        /// Toggles only the filter inputs, the folder button and the context menu. The search and
        /// export buttons are handled by their callers, because the running worker's button must
        /// stay enabled so it can act as the stop button.
        /// </summary>
        void SetEnable(Boolean bEnable)
        {
            cbDevType.Enabled = bEnable;
            txtDevID.Enabled = bEnable;
            txtUnitID.Enabled = bEnable;
            txtChlID.Enabled = bEnable;
            txtTestID.Enabled = bEnable;
            txtRemark.Enabled = bEnable;
            dtPickerFrom.Enabled = bEnable;
            dtPickerTo.Enabled = bEnable;

            txtSn.Enabled = bEnable;
            txtBarcode.Enabled = bEnable;
            txtCreator.Enabled = bEnable;
            btnExportDir.Enabled = bEnable;

            MenuItemSelect.Enabled = bEnable;
            MenuItemCancel.Enabled = bEnable;
            MenuItemSelectAll.Enabled = bEnable;
            MenuItemCancelAll.Enabled = bEnable;
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // A second click during a search aborts the worker. Its ThreadAbortException handler
            // logs the stop, and its finally block still calls OnFinishSelect, which resets this
            // button and re-enables the form.
            if (_threadSelect != null && _threadSelect.IsAlive == true)
            {
                _threadSelect.Abort();
                return;
            }
            TestParam cnd = new TestParam();
            cnd.DevTypee = DevType.TextToType(cbDevType.Text);
            // A non-numeric or out-of-range ID is reported in the output and no search starts.
            try
            {
                // A blank box leaves the field at 0, and GetSql treats 0 as "no filter" for
                // device, unit and channel IDs.
                if (!string.IsNullOrWhiteSpace(txtDevID.Text))
                {
                    cnd.DevID = int.Parse(txtDevID.Text);
                }
                if (!string.IsNullOrWhiteSpace(txtUnitID.Text))
                {
                    cnd.UnitID = int.Parse(txtUnitID.Text);
                }
                if (!string.IsNullOrWhiteSpace(txtChlID.Text))
                {
                    cnd.ChlID = int.Parse(txtChlID.Text);
                }
                if (!string.IsNullOrWhiteSpace(txtTestID.Text))
                {
                    cnd.TestID = uint.Parse(txtTestID.Text);
                }
            }
            catch (Exception ex)
            {
                OutPut(Log.Leaver.Error, "查找条件异常:" + ex.Message);
                return;
            }

            // These copies are not used by GetSql, which reads the two date pickers directly when
            // it builds the time range.
            cnd.StartTime = dtPickerFrom.Value;
            cnd.EndTime = dtPickerTo.Value;
            cnd.Remark = txtRemark.Text;

            cnd.SN = txtSn.Text;
            cnd.Barcode = txtBarcode.Text;
            cnd.Creator = txtCreator.Text;

            cnd.CurentOnly = cbCurrent.Checked;
            

            // The controls are locked before the thread starts, so the filters cannot change while
            // the worker is reading them.
            SetEnable(false);
            btnExport.Enabled = false;
            OutPut(Log.Leaver.Info, "开始查找");
            btnSelect.Text = "停止查找";

            // Runs as a background thread so an unfinished search does not keep the process alive
            // after the window closes.
            _threadSelect = new Thread(RunThreadSelect);
            _threadSelect.IsBackground = true;
            _threadSelect.Start(cnd);
        }

        void RunThreadSelect(object objCnd)
        {
            // Declared outside the try so that the finally block can hand over whatever rows were
            // collected, even after an abort or an error.
            List<TestParam> listTest = new List<TestParam>();
            TestParam cnd = (TestParam)objCnd;
            try
            {
                Common.Version.ServerVersion svrVer = Common.MySql.GetSvrVersion(_svrIP, false);
                List<string> tableNames = new List<string>();
                // Chooses which tables to query. "Current only" reads just the "test" table. V20
                // and later servers query every name returned by GetAllTableName, each used as a
                // history-table suffix. Older servers get a single empty name, which GetSql
                // replaces with h_test.
                if (cnd.CurentOnly == true)
                {
                    tableNames.Add("test");
                }
                else if (svrVer >= Common.Version.ServerVersion.V20)
                {
                    tableNames = Common.MySql.GetAllTableName(_svrIP);
                }
                else
                {
                    tableNames.Add("");
                }
                // Once set to false, the loop breaks before the next table. The table that
                // triggered it has still been queried.
                bool bNext = true;
                foreach (string strTableName in tableNames)
                {
                    if (bNext == false)
                    {
                        break;
                    }

                    // Reads the first eight characters of the table name as year (four digits),
                    // month (two) and day (two). If that day is earlier than the from-day at
                    // midnight, this table is the last one read. Stopping here skips only older
                    // tables if the names arrive newest first.
                    if (cnd.CurentOnly == false && dtPickerFrom.Value != DateTime.MinValue && !string.IsNullOrWhiteSpace(strTableName))
                    {
                        DateTime fromTime = new DateTime(dtPickerFrom.Value.Year,dtPickerFrom.Value.Month,dtPickerFrom.Value.Day,0,0,0);
                        int year = int.Parse(strTableName.Substring(0, 4));
                        int month = int.Parse(strTableName.Substring(4, 2));
                        int day = int.Parse(strTableName.Substring(6, 2));
                        TimeSpan tsFirstDay = new DateTime(year, month, day) - fromTime;
                        if (tsFirstDay.TotalDays < 0)
                        {
                            bNext = false;
                        }
                    }

                    // Sends one query per table and appends every returned row to the shared
                    // result list.
                    string sql = GetSql(svrVer,strTableName, cnd);
                    DataView dvTest = Common.MySqlHelper.Execute(_svrIP, sql);
                    for (int i = 0; i < dvTest.Count; i++)
                    {
                        TestParam testAdd = new TestParam();
                        // The single dev_uid value carries both the device type and the device ID,
                        // which are split apart by ValueValidate.
                        uint devUID = Sql.ParseUInt32(dvTest, i, "dev_uid");
                        testAdd.DevTypee = (DevType.type)ValueValidate.GetDevTypeFromDevUid(devUID);
                        testAdd.DevID = ValueValidate.GetDevIDFromDevUid(devUID);
                        testAdd.UnitID = Sql.ParseInt32(dvTest, i, "unit_id");
                        testAdd.ChlID = Sql.ParseInt32(dvTest, i, "chl_id");
                        testAdd.TestID = Sql.ParseUInt32(dvTest, i, "test_id");
                        testAdd.StartTime = Sql.ParseDateTime(dvTest, i, "start_time");
                        testAdd.EndTime = Sql.ParseDateTime(dvTest, i, "end_time");
                        testAdd.SN = Sql.ParseStr(dvTest, i, "test_name");
                        // The column name "barocde" must stay spelled exactly like the alias in
                        // both SQL builders, or this lookup finds no column.
                        testAdd.Barcode = StrChg.ChangeBarcode(dvTest[i]["barocde"] as string);
                        // Creator and remark text pass through Utf8ToUnicode with the server
                        // version. This mirrors the re-encoding that AddSqlCndCharEncoding applies
                        // to the search text for older servers.
                        testAdd.Creator = Common.MySql.Utf8ToUnicode(dvTest[i]["creator"] as string, svrVer);
                        testAdd.Remark = Common.MySql.Utf8ToUnicode(dvTest[i]["info"] as string, svrVer);
                        testAdd.NdcPath = Sql.ParseStr(dvTest, i, "ndc_path");
                        testAdd.FirstTableName = Sql.ParseStr(dvTest, i, "main_first_table");
                        testAdd.SecondTableName = Sql.ParseStr(dvTest, i, "main_second_table");
                        testAdd.TestTableName = Sql.ParseStr(dvTest, i, "table_name");
                        listTest.Add(testAdd);
                    }
                }
                OutPut(Log.Leaver.Info, "查找完成，总共查找记录条数:" + listTest.Count.ToString());
            }
            catch (ThreadAbortException)
            {
                OutPut(Log.Leaver.Info, "手动停止查找");
            }
            catch (Exception e)
            {
                // The full exception, including the stack trace, goes to the log file; the output
                // box shows only the message.
                LogFile.LogErr(e.ToString());
                OutPut(Log.Leaver.Error, "查找异常:" + e.Message);
            }
            finally
            {
                OnFinishSelect(listTest);
            }
        }


        /// <summary>
        /// Builds one complete SELECT for a single table. Servers older than V20 read test or
        /// h_test joined with test_note and barcode_history. V20 and later read one test or
        /// h_test-plus-suffix table that holds every column. The filter conditions are collected in
        /// strCnd; a blank string means no WHERE clause.
        /// </summary>
        string GetSql(Common.Version.ServerVersion svrVer,string strTableName, TestParam cnd)
        {
            string sql;
            if (svrVer < Common.Version.ServerVersion.V20)
            {
                if (cnd.CurentOnly == true)
                {
                    strTableName = "test";
                }
                else
                {
                    strTableName = "h_test";
                }

                sql = "select t.dev_uid as dev_uid,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time,n.batch_no as test_name,";
                sql += " b.battery_code as barocde,";
                sql += "n.creator as creator,n.info as info,t.test_id as test_id,t.ndc_path as ndc_path,t.main_first_table as main_first_table,t.main_second_table as main_second_table from " + strTableName + " as t,test_note as n ";
                sql += ",barcode_history as b ";
            }
            else
            {
                if (cnd.CurentOnly == true)
                {
                    strTableName = "test";
                }
                else
                {
                    // The table name from the server list becomes the suffix, so a name made of
                    // digits like those parsed in RunThreadSelect is queried as h_test followed by
                    // those digits.
                    strTableName = "h_test" + strTableName;
                }
                sql = "select t.dev_uid as dev_uid,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time,t.batch_no as test_name,";
                sql += " t.battery_code as barocde,";
                sql += "t.creator as creator,t.info as info,t.test_id as test_id,t.ndc_path as ndc_path,t.main_first_table as main_first_table,t.main_second_table as main_second_table,t.table_name as table_name from " + strTableName + " as t ";
            }
            
            string strCnd = "";
            // Device filter. With both type and ID, it matches the exact uid. With only an ID, it
            // matches the last four decimal digits of dev_uid. With only a type, it keeps uids
            // strictly between the uid built for this type with ID 0 and the uid built for the
            // next type value with ID 0.
            if (cnd.DevTypee != DevType.type.All && cnd.DevID != 0)
            {
                strCnd += " t.dev_uid = "+ ValueValidate.MakeDevUid((byte)cnd.DevTypee, cnd.DevID).ToString();
            }
            else if(cnd.DevID != 0)
            {
            strCnd += " t.dev_uid % 10000 = " + cnd.DevID.ToString();
            }
            else if (cnd.DevTypee != DevType.type.All)
            {
                strCnd += " t.dev_uid > " + ValueValidate.MakeDevUid((byte)cnd.DevTypee, 0).ToString() + " and t.dev_uid < " + ValueValidate.MakeDevUid((byte)(cnd.DevTypee+1), 0).ToString();
            }

            // With no device type given, each row is matched in one of two ways depending on
            // whether its dev_uid is above or below 270000. Above that value the row's chl_id is a
            // flat number across units of 8 channels; below it, the unit_id and chl_id columns are
            // compared directly.
            if (cnd.DevTypee == DevType.type.All)
            {
                if (cnd.UnitID != 0 && cnd.ChlID != 0)
                {
                    if(strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += "(";
                    // Flat channel number = (unit - 1) * 8 + channel. For example, unit 2 and
                    // channel 3 give chl_id 11.
                    strCnd += "( t.dev_uid > 270000 and t.chl_id = " + ((cnd.UnitID - 1) * 8 + cnd.ChlID).ToString() + ")";
                    strCnd += " or (t.dev_uid < 270000 and t.unit_id = " + cnd.UnitID.ToString() + " and t.chl_id = " + cnd.ChlID.ToString() + ")";
                    strCnd += ")";
                }
                else if (cnd.UnitID != 0)
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += "(";
                    // This recovers the unit from a flat channel number: chl_id 11 gives (11 - 1)
                    // DIV 8 + 1 = 2.
                    strCnd += "( t.dev_uid > 270000 and (t.chl_id - 1) DIV 8 + 1 = " + cnd.UnitID.ToString() + ")";
                    strCnd += " or (t.dev_uid < 270000 and t.unit_id = " + cnd.UnitID.ToString() + ")";
                    strCnd += ")";
                }
                else if (cnd.ChlID != 0)
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += "(";
                    // This recovers the channel within its unit: chl_id 11 gives (11 - 1) % 8 + 1
                    // = 3.
                    strCnd += "( t.dev_uid > 270000 and (t.chl_id - 1) % 8 + 1 = " + cnd.ChlID.ToString() + ")";
                    strCnd += " or (t.dev_uid < 270000 and t.chl_id = " + cnd.ChlID.ToString() + ")";
                    strCnd += ")";
                }

            }
            else if (cnd.DevTypee < DevType.type.Arb)
            {
                if (cnd.UnitID != 0)
                {
                    AddSqlCndInt(ref strCnd, cnd.UnitID.ToString(), "t.unit_id");
                }
                if (cnd.ChlID != 0)
                {
                    AddSqlCndInt(ref strCnd, cnd.ChlID.ToString(), "t.chl_id");
                }
            }
            else
            {
                // Arb and later types use only the flat chl_id column, with the same 8-per-unit
                // arithmetic as the mixed case above.
                if (cnd.UnitID != 0 && cnd.ChlID != 0)
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += " t.chl_id = " + ((cnd.UnitID - 1) * 8 + cnd.ChlID).ToString();
                }
                else if (cnd.UnitID != 0)
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += " (t.chl_id - 1) DIV 8 + 1 = " + cnd.UnitID.ToString();
                }
                else if (cnd.ChlID != 0)
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += " (t.chl_id - 1) % 8 + 1 = " + cnd.ChlID.ToString();
                }
            }

            // Text filters are substring LIKE matches on unprefixed column names. In the older
            // join, batch_no, creator and info come only from test_note and battery_code only from
            // barcode_history.
            AddSqlCndCharEncoding(ref strCnd, cnd.SN, "batch_no",svrVer);
            AddSqlCndCharEncoding(ref strCnd, cnd.Creator, "creator",svrVer);
            AddSqlCndCharEncoding(ref strCnd, cnd.Remark, "info", svrVer);
            AddSqlCndCharEncoding(ref strCnd, cnd.Barcode, "battery_code",svrVer);

            // The range always covers whole days: from the from-day at 00:00:00 to the to-day at
            // 23:59:59, both compared against start_time.
            DateTime dtFrom = new DateTime(dtPickerFrom.Value.Year,dtPickerFrom.Value.Month,dtPickerFrom.Value.Day,0,0,0);
            AddSqlCndTime(ref strCnd, dtFrom, "t.start_time", " >= ");
            DateTime dtEnd = new DateTime(dtPickerTo.Value.Year, dtPickerTo.Value.Month, dtPickerTo.Value.Day, 23, 59, 59);
            AddSqlCndTime(ref strCnd, dtEnd, "t.start_time"," <= ");
            if (strCnd.Length > 0)
            {
                sql += " where ";
                sql += strCnd;
            }
            // Older servers always need the join keys. They extend an existing WHERE clause with "
            // and ", or open one when no filter was added.
            if(svrVer < Common.Version.ServerVersion.V20)
            {
                if (strCnd.Length > 0)
                {
                    sql += " and ";
                }
                else
                {
                    sql += " where ";
                }
                sql += " t.dev_uid = n.dev_uid and t.unit_id = n.unit_id  and t.chl_id = n.chl_id and t.test_id = n.test_id";
                sql += " and t.dev_uid = b.dev_uid and t.unit_id = b.unit_id  and t.chl_id = b.chl_id and t.test_id = b.test_id";
                sql += " ORDER BY n.update_time DESC ";
            }
            // The query is wrapped as a subquery named b. For older servers, the outer GROUP BY on
            // the four key columns collapses the extra rows the three-table join can return for
            // one test. The final sort puts the newest start time first.
            sql = "select * from (" + sql + ")b ";
            if (svrVer < Common.Version.ServerVersion.V20)
            {
                sql += " group by dev_uid,unit_id,chl_id,test_id ";
            }
            sql += " order by start_time desc,dev_uid asc,unit_id asc,chl_id asc,test_id desc";
            return sql;
        }

        /// <summary>
        /// Appends "key = value" joined by " and ". A blank value adds nothing. The value is
        /// inserted as given, so callers pass numeric text.
        /// </summary>
        public void AddSqlCndInt(ref string strCnd, string strValue, string strKey)
        {
            if (string.IsNullOrWhiteSpace(strValue) == false)
            {
                if (strCnd.Length > 0)
                {
                    strCnd = strCnd + " and ";
                }
                strCnd = strCnd + " " + strKey + " = " + strValue;
            }
        }
        /// <summary>
        /// Builds a substring LIKE match after passing the text through StrChg.ChgSymbol.
        /// </summary>
        public void AddSqlCndChar(ref string strCnd, string strValue, string strKey)
        {
            if (string.IsNullOrWhiteSpace(strValue) == false)
            {
                if (strCnd.Length > 0)
                {
                    strCnd = strCnd + " and ";
                }
                strCnd = strCnd + " " + strKey + " like '%" + StrChg.ChgSymbol(strValue) + "%'";
            }
        }
        /// <summary>
        /// Same LIKE match as AddSqlCndChar, except that for servers older than V20 the text is
        /// also converted with StrChg.UnicodeToUtf8Str before it goes into the pattern.
        /// </summary>
        public void AddSqlCndCharEncoding(ref string strCnd, string strValue, string strKey, Common.Version.ServerVersion svrVer)
        {
            if (string.IsNullOrWhiteSpace(strValue) == false)
            {
                if (strCnd.Length > 0)
                {
                    strCnd = strCnd + " and ";
                }
                if (svrVer >= Common.Version.ServerVersion.V20)
                {
                    strCnd = strCnd + " " + strKey + " like '%" + StrChg.ChgSymbol(strValue) + "%'";
                }
                else
                {
                    strCnd = strCnd + " " + strKey + " like '%" + StrChg.UnicodeToUtf8Str(StrChg.ChgSymbol(strValue)) + "%'";
                }
            }
        }

        /// <summary>
        /// DateTime.MinValue and MaxValue are treated as "no bound". Any other value is written as
        /// a zero-padded quoted literal in year-month-day hour:minute:second order.
        /// </summary>
        public void AddSqlCndTime(ref string strCnd, DateTime dateTime, string strKey, string strCompare)
        {
            if (dateTime != DateTime.MaxValue && dateTime != DateTime.MinValue)
            {
                if (strCnd.Length > 0)
                {
                    strCnd = strCnd + " and ";
                }
                string strValue = "";
                strValue = dateTime.Year.ToString() + "-" + dateTime.Month.ToString("D2") + "-" + dateTime.Day.ToString("D2")
                                + " " + dateTime.Hour.ToString("D2") + ":" + dateTime.Minute.ToString("D2") + ":" + dateTime.Second.ToString("D2");

                strCnd = strCnd + " " + strKey + " " + strCompare + " '" + strValue + "'";
            }
        }

        private delegate void DelegateSelectThreadFinish(List<TestParam> listTest);
        /// <summary>
        /// Called from the worker's finally block. Invoke blocks the worker until RunFinishSelect
        /// has run on the UI thread. If the form is already disposed or has no handle, the results
        /// are dropped.
        /// </summary>
        private void OnFinishSelect(List<TestParam> listTest)
        {
            try
            {
                if (this.IsDisposed == false && this.IsHandleCreated == true)
                {
                    DelegateSelectThreadFinish exeuteDelegate = new DelegateSelectThreadFinish(RunFinishSelect);
                    this.Invoke(exeuteDelegate, new object[] { listTest });
                }
            }
            catch(Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void RunFinishSelect(List<TestParam> listTest)
        {
            _listAllTest = listTest;
            // Setting the count to zero first discards the existing virtual rows, so every cell is
            // requested again through CellValueNeeded even when the new count equals the old one.
            dataGridView1.RowCount = 0;
            dataGridView1.RowCount = _listAllTest.Count;
            dataGridView1.Invalidate();

            btnSelect.Text = "查找";
            SetEnable(true);
            btnExport.Enabled = true;
        }

        /// <summary>
        /// Virtual-mode supplier: the grid stores no values and asks here for each visible cell.
        /// Row indexes beyond the list are ignored, so a redraw that runs while the count is
        /// changing leaves those cells empty.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listAllTest.Count)
                {
                    return;
                }
                TestParam test = _listAllTest[e.RowIndex];
                if (e.ColumnIndex == colCheck.Index)
                {
                    e.Value = test.Checked;
                }
                else if (e.ColumnIndex == colIndex.Index)
                {
                    // The sequence number is the 1-based row position, not a stored field.
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == colDevType.Index)
                {
                    e.Value = test.DevTypee;
                }
                else if (e.ColumnIndex == colDevID.Index)
                {
                    e.Value = test.DevID;
                }
                else if (e.ColumnIndex == colUnitID.Index)
                {
                    e.Value = test.UnitID;
                }
                else if (e.ColumnIndex == colChlID.Index)
                {
                    e.Value = test.ChlID;
                }
                else if (e.ColumnIndex == colTestID.Index)
                {
                    e.Value = test.TestID;
                }
                else if (e.ColumnIndex == colStartTime.Index)
                {
                    if (test.StartTime != DateTime.MinValue)
                    {
                        e.Value = test.StartTime;
                    }
                }
                else if (e.ColumnIndex == colEndTime.Index)
                {
                    if (test.EndTime != DateTime.MinValue)
                    {
                        e.Value = test.EndTime;
                    }
                }
                else if (e.ColumnIndex == colSN.Index)
                {
                    e.Value = test.SN;
                }
                else if (e.ColumnIndex == colBarcode.Index)
                {
                    e.Value = test.Barcode;
                }
                else if (e.ColumnIndex == colCreator.Index)
                {
                    e.Value = test.Creator;
                }
                else if (e.ColumnIndex == colRemark.Index)
                {
                    e.Value = test.Remark;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The handler flips the flag instead of reading the cell. It therefore relies on exactly
        /// one commit per click, which the immediate CommitEdit in CurrentCellDirtyStateChanged
        /// provides.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                if(e.RowIndex > _listAllTest.Count)
                {
                    return;
                }

                if(e.ColumnIndex == colCheck.Index)
                {
                    _listAllTest[e.RowIndex].Checked = !_listAllTest[e.RowIndex].Checked;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Commits a check-box click at once rather than when the cell loses focus, so the Checked
        /// flag changes on the click itself.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.IsCurrentCellDirty == true)
                {
                    dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checks every highlighted row. Invalidate makes the grid re-request the check-box values
        /// from the list.
        /// </summary>
        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dr in dataGridView1.SelectedRows)
                {
                    if (dr.Index < _listAllTest.Count)
                    {
                        _listAllTest[dr.Index].Checked = true;
                    }
                }
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dr in dataGridView1.SelectedRows)
                {
                    if (dr.Index < _listAllTest.Count)
                    {
                        _listAllTest[dr.Index].Checked = false;
                    }
                }
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Acts on the whole result list, not only the highlighted rows.
        /// </summary>
        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TestParam test in _listAllTest)
                {
                    test.Checked = true;
                }
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clears every entry's Checked flag.
        /// </summary>
        private void MenuItemCancelAll_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    foreach (TestParam test in _listAllTest)
                    {
                        test.Checked = false;
                    }
                    dataGridView1.Invalidate();
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private delegate void AddTextLineDelegate(Log.Leaver lever,String obj);

        /// <summary>
        /// Safe to call from the worker threads: Invoke runs AddResult on the UI thread and waits
        /// for it. Messages are dropped once the form is disposed or before its handle exists, and
        /// a failed call is only logged.
        /// </summary>
        private void OutPut(Common.Log.Leaver lever,string strMsg)
        {
            try
            {
                if (this.IsDisposed == false && this.IsHandleCreated == true)
                {
                    AddTextLineDelegate exeuteDelegate = new AddTextLineDelegate(AddResult);
                    this.Invoke(exeuteDelegate, new object[] {lever,strMsg});
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("DataMonitor.AddLine" + e.ToString());
            }
        }

        /// <summary>
        /// Every message also goes to the log file. The output box gets the message with a
        /// timestamp prefix.
        /// </summary>
        private void AddResult(Log.Leaver lever,string strMsg)
        {
            LogFile.GetInstance().WriteLine(lever, strMsg);

            strMsg = string.Format("[{0}] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strMsg);
            //最后有内容才自动跳转到最后
            if (txtOutPut.SelectionLength == 0 && txtOutPut.SelectionStart == txtOutPut.TextLength)
            {
                txtOutPut.SelectionStart = txtOutPut.TextLength;
                if(lever == Log.Leaver.Error)
                {
                    txtOutPut.SelectionColor = Color.Red;
                }
                else if(lever == Log.Leaver.Warn)
                {
                    txtOutPut.SelectionColor = Color.Orange;
                }
                txtOutPut.AppendText(strMsg);
                txtOutPut.AppendText("\n");
                txtOutPut.SelectionStart = txtOutPut.TextLength;
                txtOutPut.ScrollToCaret();
            }
            else
            {
                if (lever == Log.Leaver.Error)
                {
                    int istart = txtOutPut.SelectionStart;
                    int ilen = txtOutPut.SelectionLength;
                    txtOutPut.SelectionStart = txtOutPut.TextLength;
                    txtOutPut.SelectionColor = Color.Red;
                    txtOutPut.AppendText(strMsg);
                    txtOutPut.AppendText("\n");
                    txtOutPut.SelectionStart = istart;
                    txtOutPut.SelectionLength = ilen;
                }
                else if (lever == Log.Leaver.Warn)
                {
                    int istart = txtOutPut.SelectionStart;
                    int ilen = txtOutPut.SelectionLength;
                    txtOutPut.SelectionStart = txtOutPut.TextLength;
                    txtOutPut.SelectionColor = Color.Orange;
                    txtOutPut.AppendText(strMsg);
                    txtOutPut.AppendText("\n");
                    txtOutPut.SelectionStart = istart;
                    txtOutPut.SelectionLength = ilen;
                }
                else
                {
                    txtOutPut.AppendText(strMsg);
                    txtOutPut.AppendText("\n");
                }
            }
        }

        private delegate void DelegateUpdateProgress();

        /// <summary>
        /// Same marshalling pattern as OutPut. It is called after each finished test and on every
        /// progress event from a converter.
        /// </summary>
        private void UpdateProgress()
        {
            try
            {
                if (this.IsDisposed == false && this.IsHandleCreated == true)
                {
                    DelegateUpdateProgress exeuteDelegate = new DelegateUpdateProgress(OnUpdateProgress);
                    this.Invoke(exeuteDelegate);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void OnUpdateProgress()
        {
            try
            {
                double progress = 0;
                if (_testIndex < _allTestCount)
                {
                    // Each test is an equal share of 100, and the current test adds its own
                    // percentage of that share. With 4 tests, _testIndex 1 and _currTestProgress
                    // 50, the share is 25 and the result is 25 + 12.5 = 37.5. The result is then
                    // clamped to the range 0 to 100.
                    double oneTestProgress = 100.0f / _allTestCount;
                    progress = _testIndex * oneTestProgress + oneTestProgress * _currTestProgress/100;
                }
                if (progress > 100)
                {
                    progress = 100;
                }
                if (progress < 0)
                {
                    progress = 0;
                }
                progressBar1.Value = (int)progress;
                lblProgress.Text = string.Format("{0:f2}%", progress);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void btnExportDir_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog folderDialog = new CommonOpenFileDialog();
            folderDialog.IsFolderPicker = true;
            string exportDir = IniFile.ReadLocal("BTS.ini", "BTS", "NdcExportDir", "");
            // The dialog opens in the saved folder only if that folder still exists. Choosing a
            // folder updates both the text box and BTS.ini.
            if (string.IsNullOrWhiteSpace(exportDir) == false && Directory.Exists(exportDir))
            {
                folderDialog.InitialDirectory = exportDir;
            }
            if (folderDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                txtExportDir.Text = folderDialog.FileName;

                IniFile.WriteLocal("BTS.ini", "BTS", "NdcExportDir", folderDialog.FileName);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-empty export folder is created before the thread starts, and creating a
                // folder that already exists is not an error. An empty box is allowed: GetNdcPath
                // then derives the location from each test's stored path.
                if (string.IsNullOrWhiteSpace(txtExportDir.Text) == false)
                {
                    try
                    {
                        DirectoryInfo dir = new DirectoryInfo(txtExportDir.Text);
                        dir.Create();
                        if (dir.Exists == false)
                        {
                            MessageBox.Show("导出路径不存在");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("导出路径异常:{0}", ex.Message));
                        return;
                    }
                }
                // A second click during an export aborts the worker. Its abort handler logs the
                // stop, and OnFinishExport restores the controls.
                if (_threadExport != null && _threadExport.IsAlive == true)
                {
                    _threadExport.Abort();
                    return;
                }
                SetEnable(false);
                btnSelect.Enabled = false;
                progressBar1.Visible = true;
                lblProgress.Visible = true;
                btnExport.Text = "停止导出";
                // Locking the check column keeps the selection fixed while the export runs.
                colCheck.ReadOnly = true;

                _threadExport = new Thread(RunThreadExport);
                _threadExport.IsBackground = true;
                _threadExport.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        string _exportDir = string.Empty;
        Thread _threadExport;
        /// <summary>
        /// Only V15 and V20 servers are exported. The folder text is captured into _exportDir once,
        /// and the checked tests are copied into a separate list before the loop. The counters are
        /// reset before the first test, and _testIndex is advanced after each one so the progress
        /// bar moves by whole shares.
        /// </summary>
        void RunThreadExport()
        {
            try
            {
                Common.Version.ServerVersion svrVer = Common.MySql.GetSvrVersion(_svrIP, false);
                switch (svrVer)
                {
                    case Common.Version.ServerVersion.V15:
                    case Common.Version.ServerVersion.V20:
                        {
                            _exportDir = txtExportDir.Text;

                            List<TestParam> testsExport = _listAllTest.Where(table => table.Checked == true).ToList<TestParam>();
                            if(testsExport.Count <= 0)
                            {
                                OutPut(Log.Leaver.Info, "未选择要导出的任何测试");
                                return;
                            }
                            OutPut(Log.Leaver.Info, "开始导出");

                            _allTestCount = testsExport.Count;
                            _testIndex = 0;
                            _currTestProgress = 0;
                            foreach (TestParam test in testsExport)
                            {

                                // Each test's export runs inside a FuncTime scope labelled with
                                // its type, device, unit and channel.
                                using (FuncTime funcTime = new FuncTime(string.Format("{0}-{1}-{2}-{3}",test.DevTypee,test.DevID,test.UnitID,test.ChlID), 2000, true))
                                {
                                    ExportSingleTest(test,svrVer);
                                    _testIndex++;
                                    UpdateProgress();
                                }
                            }
                            OutPut(Log.Leaver.Info, "全部导出完成");
                        }
                        break;
                    default:
                        OutPut(Log.Leaver.Error,"暂不支持的服务器版本:" + svrVer.ToString());
                        break;
                }
            }
            catch (ThreadAbortException)
            {
                OutPut(Log.Leaver.Info, "手动停止导出");
            }
            catch (Exception e)
            {
                OutPut(Log.Leaver.Error, "导出异常:" + e.Message);
            }
            finally
            {
                OnFinishExport();
            }
        }

        private delegate void DelegateExportThreadFinish();
        private void OnFinishExport()
        {
            try
            {
                if (this.IsDisposed == false && this.IsHandleCreated == true)
                {
                    DelegateExportThreadFinish exeuteDelegate = new DelegateExportThreadFinish(RunFinishExport);
                    this.Invoke(exeuteDelegate);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void RunFinishExport()
        {
            SetEnable(true);
            btnSelect.Enabled = true;
            progressBar1.Visible = false;
            lblProgress.Visible = false;
            colCheck.ReadOnly = false;
            btnExport.Text = "导出";
        }

        /// <summary>
        /// Writes one test into an NDC file. If the target file already exists and opens, its own
        /// version decides the converter. Otherwise the version is chosen from the device type, and
        /// for YCTH also from the server version. Ver12 is therefore reached only through an
        /// existing file.
        /// </summary>
        private void ExportSingleTest(TestParam test, Common.Version.ServerVersion svrVer)
        {
            // This check sits before the try block, so a blank path returns before any NdcFile is
            // opened or closed.
            if (string.IsNullOrWhiteSpace(test.NdcPath))
            {
                OutPut(Log.Leaver.Error, "测试" + test.ToString() + "NDC路径为空");
                return;
            }
            string ndcPath = GetNdcPath(test);

            OutPut(Log.Leaver.Info, "导出测试" + (_testIndex + 1).ToString() + "(" + test.ToString() + ")到" + ndcPath);
            NdcDefine.NdcVer version = NdcDefine.NdcVer.Invalid;
            NdcFile ndcFileDest = new NdcFile();

            try
            {
                ndcFileDest.FilePathMain = ndcPath;
                if (File.Exists(ndcFileDest.FullFilePathMain) == true)//已经存在文件
                {
                    if (ndcFileDest.OpenFile(false, true) == true)
                    {
                        version = ndcFileDest.NdcVersion;
                    }
                }
                else
                {
                    // A new file's parent folder is created first, so exporting to a deep path
                    // that does not exist yet still works.
                    Directory.CreateDirectory(Path.GetDirectoryName(ndcFileDest.FilePathMain));
                }
                if (version == NdcDefine.NdcVer.Invalid)
                {
                    if (test.DevTypee == DevType.type.YCTH)
                    {
                        if (svrVer == Common.Version.ServerVersion.V20)
                        {
                            version = NdcDefine.NdcVer.Ver5;
                        }
                        else if (svrVer == Common.Version.ServerVersion.V15)
                        {
                            version = NdcDefine.NdcVer.Ver2;
                        }
                        else
                        {
                            OutPut(Log.Leaver.Error, string.Format("暂不支持的服务器版本:{0}", svrVer));
                            return;
                        }
                    }
                    else if (test.DevTypee == DevType.type.YCTHSim)
                    {
                        version = NdcDefine.NdcVer.Ver11;
                    }
                    else if (test.DevTypee == DevType.type.YCTHEx)
                    {
                        version = NdcDefine.NdcVer.Ver13;
                    }
                    else if (test.DevTypee == DevType.type.Arb)
                    {
                        version = NdcDefine.NdcVer.Ver14;
                    }
                    else
                    {
                        OutPut(Log.Leaver.Error, string.Format("暂不支持的设备类型:{0}", test.DevTypee));
                        return;
                    }
                    ndcFileDest.NdcVersion = version;
                    ndcFileDest.RealNdcVersion = version;
                }
                else
                {
                    // An existing file with a version that has no converter below is rejected
                    // rather than overwritten.
                    if (version != NdcDefine.NdcVer.Ver2 && version != NdcDefine.NdcVer.Ver5 && version != NdcDefine.NdcVer.Ver11 && version != NdcDefine.NdcVer.Ver12
                        && version != NdcDefine.NdcVer.Ver13 && version != NdcDefine.NdcVer.Ver14)
                    {
                        OutPut(Log.Leaver.Error, string.Format("暂不支持的NDC文件版本:{0}", version));
                        return;
                    }
                }

                // The Channel is built only to fetch this test's auxiliary channels. The file is
                // created with that list.
                Channel chl = new Channel();
                chl.DevType = test.DevTypee;
                chl.DevID = (UInt16)test.DevID;
                chl.UnitID = (Byte)test.UnitID;
                chl.ChlID = test.ChlID;
                chl.DevUid = ValueValidate.MakeDevUid((byte)test.DevTypee, test.DevID);
                test.ListAuxChl = Common.MySql.GetAuxChls(_svrIP, chl, test.TestID);
                if(ndcFileDest.CreateFile(test.ListAuxChl ) == false)
                {
                    OutPut(Log.Leaver.Error, "测试" + test.ToString() + "创建文件失败");
                }

                MySqlToNdcBase testExport = null;

                if (version == NdcDefine.NdcVer.Ver2)
                {
                    testExport = new MySqlToNdc2(test, ndcFileDest);
                }
                else if (version == NdcDefine.NdcVer.Ver5)
                {
                    testExport = new MySqlToNdc5(test, ndcFileDest);
                }
                else if (version == NdcDefine.NdcVer.Ver11)
                {
                    testExport = new MySqlToNdc11(test, ndcFileDest);
                }
                else if (version == NdcDefine.NdcVer.Ver12)
                {
                    testExport = new MySqlToNdc12(test, ndcFileDest);
                }
                else if (version == NdcDefine.NdcVer.Ver13)
                {
                    testExport = new MySqlToNdc13(test, ndcFileDest);
                }
                else if (version == NdcDefine.NdcVer.Ver14)
                {
                    testExport = new MySqlToNdc14(test, ndcFileDest);
                }

                if (testExport != null)
                {
                    // Converter messages go through OutPut. Progress events set _currTestProgress,
                    // which OnUpdateProgress reads as a 0 to 100 percentage of the current test.
                    testExport.OnOutPut += new MySqlToNdcBase.NDCMsg(MysqlToNdc_OnOutPut);
                    testExport.OnProgress += new MySqlToNdcBase.NDCMsg(MysqlToNdc_OnProgress);
                    testExport.Run();
                }
            }
            catch (Exception ex)
            {
                OutPut(Log.Leaver.Error, string.Format("导出文件{0}失败，失败原因:{1}", ndcFileDest.FullFilePathMain, ex.Message));
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs on every path that entered the try block, including the early returns for
                // an unsupported version or device type.
                ndcFileDest.CloseFile();
            }
        }

        
        void MysqlToNdc_OnProgress(object sender, MySqlToNdcBase.NdcEvent e)
        {
            _currTestProgress = e.Value;
            UpdateProgress();
        }

        void MysqlToNdc_OnOutPut(object sender, MySqlToNdcBase.NdcEvent e)
        {
            OutPut(e.LogLever, e.Msg);
        }

        /// <summary>
        /// Without an export folder, a rooted stored path is used as is, and a relative one is
        /// placed under the parent of the BtsServer service install path. With an export folder,
        /// only the stored file name is kept: a stored path whose file name is a.ndc, exported to
        /// D:\out, becomes D:\out\a.ndc.
        /// </summary>
        string GetNdcPath(TestParam test)
        {
            string dir;
            if (string.IsNullOrWhiteSpace(_exportDir) == true)
            {
                if (Path.IsPathRooted(test.NdcPath) == true)
                {
                    dir = test.NdcPath;
                }
                else
                {
                    dir = BTS.GetWindowsServiceInstallPath("BtsServer") + "\\.." + "\\" + test.NdcPath;
                }
            }
            else
            {
                dir = Path.Combine(_exportDir, Path.GetFileName(test.NdcPath));
            }
            return dir;
        }
    }
}
