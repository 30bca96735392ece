/*
 * Lets the user find test data files saved under the configured backup folder within a date range,
 * list them in a grid, and upload the selected files again as JSON records. A query click starts a
 * background thread that walks the folder tree, reads barcode, device, channel and start time from
 * each file name, and merges matches into the shared listPath, newest first. The grid runs in
 * virtual mode, so it only learns the row count and then reads each cell from listPath on demand.
 * An upload click starts a second thread that turns each selected row's CSV or 7z file into one
 * payload and posts it. Both threads reach the UI only through Invoke wrappers, which hide the
 * progress ring when the work ends.
 */
using Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common.Helper;
using static Common.MiniCellConfig;
using System.Data.OleDb;

namespace BTS.MiniCell352
{
    public partial class DataRePross : Form
    {
        /// <summary>
        /// Only one query thread runs at a time: a click while it is still alive starts nothing
        /// new.
        /// </summary>
        private Thread threadQury;
        /// <summary>
        /// Only one upload thread runs at a time, checked the same way as the query thread.
        /// </summary>
        private Thread threadRepross;
        /// <summary>
        /// Formatted into the lookup key for the device remark table during upload.
        /// </summary>
        public Common.DevType.type _DeviceType;
        /// <summary>
        /// Supplies the backup root searched by a query, the CMDID value, the upload address and
        /// the logging and debug switches.
        /// </summary>
        public AutoLine.AutoLineSysConfig _config;

        /// <summary>
        /// Start of the search range: the From picker's date at midnight, with its time of day
        /// dropped.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, 0, 0, 0);
            }
        }
        /// <summary>
        /// End of the search range: the To picker's date at 23:59:59, so the whole last day is
        /// included. If both pickers show the same day, the range covers exactly that one day.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return new DateTime(dateTimePickerTo.Value.Year, dateTimePickerTo.Value.Month, dateTimePickerTo.Value.Day, 23, 59, 59);
            }
        }
        /// <summary>
        /// Its DicDevRemark table must be filled before uploading, or every row is logged and
        /// skipped.
        /// </summary>
        public SysConfigParam SysConfig
        {
            set { _sysConfig = value; }
            get { return _sysConfig; }
        }
        private SysConfigParam _sysConfig = new SysConfigParam(); //需要的系统参数

        /// <summary>
        /// One file found by a query and the source of one grid row; the fields come from the parts
        /// of the file name.
        /// </summary>
        private class ReProssInfo
        {
            public DateTime StartTime;
            public string Dev;
            public string Chl;
            public string Path;
            public string Barcode;
        }
        /// <summary>
        /// One data row of a CSV file. With Newtonsoft's default settings the property names become
        /// the JSON keys, so renaming a property changes the uploaded payload.
        /// </summary>
        [Serializable]
        public class SOLDENEXDataItem
        {
            public string TEST_START_TIME { get; set; }
            public string TEST_END_TIME { get; set; }
            public string TEST_TOTAL_TIME { get; set; }
            public string TEST_STEP { get; set; }
            public string CAPACITY { get; set; }
            public string END_VOLTAGE { get; set; }
            public string FAIL_TIME { get; set; }
            public string TEST_RESULT { get; set; }
            public string TEST_USER { get; set; }
            public string V_ALL { get; set; }
            public string V1 { get; set; }
            public string V2 { get; set; }
            public string V3 { get; set; }
            public string V4 { get; set; }
            public string V5 { get; set; }
            public string V6 { get; set; }
            public string V7 { get; set; }
            public string V8 { get; set; }
            public string V9 { get; set; }
            public string V10 { get; set; }
            public string V11 { get; set; }
            public string V12 { get; set; }
            public string V13 { get; set; }
            public string V14 { get; set; }
            public string V15 { get; set; }
            public string V16 { get; set; }
            public string V17 { get; set; }
            public string V18 { get; set; }
            public string V19 { get; set; }
            public string V20 { get; set; }
            public string VOL_DIFF { get; set; }
        }
        /// <summary>
        /// The whole upload payload: one device and product with the rows read from one file.
        /// </summary>
        [Serializable]
        public class SOLDENEXData
        {
            public int CMDID { get; set; }
            public string DEVICE_CODE { get; set; }
            public string BATCH_NO { get; set; }
            public string PRODUCT_CODE { get; set; }
            public List<SOLDENEXDataItem> BURNINLIST { get; set; }
        }
        /// <summary>
        /// Reply from the upload service; Status 1 counts as success.
        /// </summary>
        [Serializable]
        public class SOLDENEXResult
        {
            public int Status { set; get; }
            public string Msg { set; get; }
        }
        /// <summary>
        /// Query results, read by the grid's cell callback and kept newest first. Queries fill it
        /// and a query click clears it.
        /// </summary>
        private List<ReProssInfo> listPath = new List<ReProssInfo>();
        public DataRePross()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Overwrites the designer's fixed captions with the localized resource strings.
            RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            this.btnQure.Text = Common.Resource.Resource.query;
            this.btnRePross.Text = Common.Resource.Resource.DataReUpload;
            this.lblStartTime.Text = Common.Resource.Resource.beginTime;
            this.lblEndTime.Text = Common.Resource.Resource.endTime;
            this.ColIndex.HeaderText = Common.Resource.Resource.index;
            this.ColDev.HeaderText = Common.Resource.Resource.devID;
            this.ColChlIndex.HeaderText = Common.Resource.Resource.chlID;
            this.ColStartTime.HeaderText = Common.Resource.Resource.beginTime;
            this.ColBarcode.HeaderText = Common.Resource.Resource.barcode;
            this.ColPath.HeaderText = Common.Resource.Resource.StepDataPath;
        }


        private void DataRePross_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 获取数据文件目录
        /// </summary>
        /// <param name="strPath">搜索主目录</param>
        private void Director(string strPath, DateTime dtStart, DateTime dtEnd)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(strPath);       //获取父目录

                FileSystemInfo[] fsinfos = dir.GetFileSystemInfos();

                DataTable dataTable = new DataTable();
                List<ReProssInfo> lisData = new List<ReProssInfo>();

                foreach (FileSystemInfo fsinfo in fsinfos)
                {
                    if (fsinfo is DirectoryInfo)
                    {
                        Director(fsinfo.FullName, dtStart, dtEnd);
                    }
                    else
                    {
                        string FileName = Path.GetFileNameWithoutExtension(fsinfo.FullName);
                        string FileType = Path.GetExtension(fsinfo.FullName);
                        // The name must split on '_' into exactly five parts: barcode, device,
                        // channel, an unused part and a 14-digit timestamp. A barcode with an
                        // underscore in it gives six parts, so that file is skipped.
                        string[] strTmp = FileName.Split('_');

                        if (strTmp.Length == 5)
                        {
                            DateTime dtDate;
                            try
                            {
                                // A timestamp that does not parse skips only this file. The scan
                                // goes on with the next entry.
                                dtDate = DateTime.ParseExact(strTmp[4], "yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture);
                            }
                            catch (Exception)
                            {
                                continue;
                            }

                            // Both bounds are inclusive, so a file stamped 23:59:59 on the To date
                            // is still listed.
                            if (dtDate >= dtStart && dtDate <= dtEnd)
                            {
                                ReProssInfo info = new ReProssInfo();
                                info.StartTime = dtDate;
                                info.Barcode = strTmp[0];
                                info.Dev = strTmp[1];
                                info.Chl = strTmp[2];
                                info.Path = fsinfo.FullName;
                                lisData.Add(info);
                            }
                        }
                    }
                }
                // Puts this folder's matches together with earlier results and orders them newest
                // first. Items with the same time stay in their existing order, since LINQ's
                // ordering is stable.
                var lis = lisData.Concat(listPath).OrderByDescending(table => table.StartTime);

                listPath = lis.ToList();
                UpdetedataGridView(dataTable);
            }
            catch (Exception exp)
            { }
        }

        /// <summary>
        /// 把数据文件转化为数据表格
        /// </summary>
        /// <param name="strPath">数据文件</param>
        /// <returns></returns>
        private List<SOLDENEXDataItem> GetUpdata(string strPath)
        {
            try
            {
                List<SOLDENEXDataItem> dataList = new List<SOLDENEXDataItem>();
                bool bFalg = true;
                using (StreamReader sr = new StreamReader(strPath, Encoding.Default))
                {
                    while (!sr.EndOfStream)
                    {
                        string[] strLine = sr.ReadLine().Split(',');//;读取csv
                        // Stops reading rather than skipping, so valid rows after a malformed line
                        // are never read.
                        if (strLine.Length != 32)
                            break;
                        if (bFalg)
                        {
                            bFalg = false;
                        }
                        else
                        {
                            SOLDENEXDataItem table = new SOLDENEXDataItem();

                            table.TEST_START_TIME = strLine[1];
                            table.TEST_END_TIME = strLine[2];
                            table.TEST_TOTAL_TIME = strLine[3];
                            table.TEST_STEP = strLine[4];
                            table.CAPACITY = strLine[5];
                            table.END_VOLTAGE = strLine[6];
                            table.FAIL_TIME = strLine[7];
                            table.TEST_RESULT = strLine[8];
                            table.TEST_USER = strLine[9];
                            table.V_ALL = strLine[10];
                            table.V1 = strLine[11];
                            table.V2 = strLine[12];
                            table.V3 = strLine[13];
                            table.V4 = strLine[14];
                            table.V5 = strLine[15];
                            table.V6 = strLine[16];
                            table.V7 = strLine[17];
                            table.V8 = strLine[18];
                            table.V9 = strLine[19];
                            table.V10 = strLine[20];
                            table.V11 = strLine[21];
                            table.V12 = strLine[22];
                            table.V13 = strLine[23];
                            table.V14 = strLine[24];
                            table.V15 = strLine[25];
                            table.V16 = strLine[26];
                            table.V17 = strLine[27];
                            table.V18 = strLine[28];
                            table.V19 = strLine[29];
                            table.V20 = strLine[30];
                            table.VOL_DIFF = strLine[31];

                            dataList.Add(table);
                        }
                    }
                }
                return dataList;
            }
            catch (Exception exp)
            {
                LogFile.LogErr("GetUpdata()" + exp.ToString());
                return null;
            }
        }

      
        /// <summary>
        /// 查询文件路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQure_Click(object sender, EventArgs e)
        {
            // Clears the old results before the new search starts.
            listPath.Clear();
            // Passing false shows the spinning dot with no percentage, because a folder scan has
            // no known total.
            ShowProgress(false);
            if (threadQury == null || !threadQury.IsAlive)
            {
                threadQury = new Thread(RunQury);
                threadQury.IsBackground = true;
                threadQury.Start();
            }
        }


        private void btnRePross_Click(object sender, EventArgs e)
        {
            // Passing true shows the donut ring with percentage text, starting at 0.
            ShowProgress(true);
            if (threadRepross == null || !threadRepross.IsAlive)
            {
                threadRepross = new Thread(RunDataReProssToMes);
                threadRepross.IsBackground = true;
                threadRepross.Start();
            }
        }

        private void RunQury()
        {
            string strBackPath = _config.BackUpPath;
            // Searches the configured backup folder and its subfolders. The progress ring is
            // hidden only after the whole walk returns.
            Director(strBackPath, StartTime, EndTime);
            OnEndSelect();
        }
        /// <summary>
        /// Uploads each selected row as one SOLDENEXData. Cells[1], Cells[4] and Cells[5] are the
        /// device, barcode and path columns, by the order set in the designer's Columns.AddRange.
        /// Reordering those columns changes what is read here.
        /// </summary>
        private void RunDataReProssToMes()
        {
            for (int i = 0; i < dataGridViewNF1.SelectedRows.Count; i++)
            {
                DataGridViewRow row = dataGridViewNF1.SelectedRows[i];
                string sPath = row.Cells[5].Value.ToString();
                string FileName = Path.GetFileNameWithoutExtension(sPath);
                string FileType = Path.GetExtension(sPath);
                // Builds the key for DicDevRemark from a fixed prefix, the device type and the
                // device cell. A row whose key is missing is logged and skipped without being
                // uploaded.
                string strDeviceCode = string.Format("127.0.0.1_{0}_{1}", _DeviceType, row.Cells[1].Value.ToString());
                SOLDENEXData m_data = new SOLDENEXData();
                m_data.BURNINLIST = new List<SOLDENEXDataItem>();
                // CMDID is the configured interface index, the same for every row.
                m_data.CMDID = Convert.ToInt32(_config.InterfaceIndex);
                string strDevRemark;
                if (!_sysConfig.DicDevRemark.TryGetValue(strDeviceCode, out strDevRemark))
                {
                    LogFile.LogErr("RunDataReProssToMes() " + strDeviceCode);
                    continue;
                }
                m_data.DEVICE_CODE = strDevRemark;
                // The barcode from the file name is sent as the product code.
                m_data.PRODUCT_CODE = row.Cells[4].Value.ToString();

                // The extension check is case-sensitive. A file with any other extension,
                // including ".CSV", adds no rows, but its record is still uploaded with an empty
                // list.
                if (FileType == ".csv")
                {
                    m_data.BURNINLIST.AddRange(GetUpdata(sPath) ?? new List<SOLDENEXDataItem>());
                }
                // Extracts only the first archive entry into the archive's own folder. It expects
                // that entry to be named <archive name>.csv, reads it, then deletes the extracted
                // copy. An archive that cannot be read is logged and uploaded with what was read.
                if(FileType == ".7z")
                {
                    try
                    {
                        using (BTSZip.SevenZipExtractor extractor = new BTSZip.SevenZipExtractor(sPath))
                        {                     
                            string str = Path.GetDirectoryName(sPath);                   
                            string strFolder = str + string.Format("\\{0}.csv", FileName);
                            extractor.ExtractFiles(str, extractor.ArchiveFileData[0].Index);
                            m_data.BURNINLIST.AddRange(GetUpdata(strFolder) ?? new List<SOLDENEXDataItem>());
                            File.Delete(strFolder);
                        }
                    }
                    catch (Exception exp)
                    {
                        LogFile.LogErr("RunDataReProssToMes() " + exp.ToString());
                    }

                }

                // The upload runs even when reading the file added nothing, such as when the
                // archive could not be read.
                UpDataSOLDENEXData(m_data);
                // Computed before the row counts as done. With 4 rows selected this gives 0, 25,
                // 50 and 75.
                Progress((i * 100) / dataGridViewNF1.SelectedRows.Count);
                // Waits half a second between rows, so uploads go out one at a time.
                Thread.Sleep(500);
            }
            // Hides the ring when the loop ends, even if every row was skipped.
            OnEndSelect();
        }

        private void ShowProgress(bool bProgressTextVisible)
        {
            // Used by both buttons. The ring stays visible until HideProgress is called through
            // OnEndSelect.
            ProgressSelect.Visible = true;

            if (bProgressTextVisible)
            {
                ProgressSelect.Value = 0;
                ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            }
            else
            {
                ProgressSelect.IsRunning = true;
                ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            }

            ProgressSelect.ProgressTextVisible = bProgressTextVisible;
        }

        private void HideProgress()
        {
            ProgressSelect.Visible = false;
            ProgressSelect.IsRunning = false;
            ProgressSelect.Update();
        }

        private delegate void UpdateListDelegate();

        /// <summary>
        /// Called from the worker threads. It runs HideProgress on the UI thread and does nothing
        /// once the form is disposed or has no handle. Invoke blocks the worker until the UI thread
        /// has run it.
        /// </summary>
        private void OnEndSelect()
        {
            try
            {
                if (IsDisposed == false && this.IsHandleCreated)
                {
                    UpdateListDelegate updateListDelegate = new UpdateListDelegate(HideProgress);
                    this.Invoke(updateListDelegate);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private delegate void ProgressDelegate(int iProgress);

        /// <summary>
        /// Sends a percentage from a worker thread to UpdateProgress on the UI thread, with the
        /// same disposal and handle checks.
        /// </summary>
        private void Progress(int nProgress)
        {
            try
            {
                if (IsDisposed == false && this.IsHandleCreated)
                {
                    ProgressDelegate progressDelegate = new ProgressDelegate(UpdateProgress);
                    this.Invoke(progressDelegate, nProgress);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private void UpdateProgress(int iProgress)
        {
            try
            {
                // Keeps the value between 0 and 100 before it goes to the control. For example,
                // 130 is shown as 100 and -5 as 0.
                if (iProgress > 100)
                {
                    iProgress = 100;
                }
                else if (iProgress < 0)
                {
                    iProgress = 0;
                }

                ProgressSelect.Value = iProgress;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private delegate void UpdataGridViewDelegate(DataTable dt);

        /// <summary>
        /// Runs UpdetedataGridViewNF on the UI thread, since Director calls this from the query
        /// thread.
        /// </summary>
        private void UpdetedataGridView(DataTable dtTable)
        {
            try
            {
                if (IsDisposed == false && this.IsHandleCreated)
                {
                    UpdataGridViewDelegate updataGridViewDelegate = new UpdataGridViewDelegate(UpdetedataGridViewNF);
                    this.Invoke(updataGridViewDelegate, dtTable);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private void UpdetedataGridViewNF(DataTable dtTable)
        {
            try
            {
                // In virtual mode, setting RowCount makes the grid ask for each visible cell
                // through CellValueNeeded. Nothing is copied into the grid.
                dataGridViewNF1.RowCount = listPath.Count;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private void dataGridViewNF1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Guards against header cells and against the grid asking for rows that listPath
                // no longer has, such as after a new query cleared it.
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || listPath.Count <= e.RowIndex)
                {
                    return;
                }

                ReProssInfo info = listPath[e.RowIndex];
                // Matches cells by each column's Index property, so this display follows the
                // columns if they are reordered. The upload loop reads fixed cell positions
                // instead.
                if (e.ColumnIndex == ColStartTime.Index)
                {
                    e.Value = info.StartTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else if (e.ColumnIndex == ColDev.Index)
                {
                    e.Value = info.Dev;
                }
                else if (e.ColumnIndex == ColChlIndex.Index)
                {
                    e.Value = info.Chl;
                }
                else if (e.ColumnIndex == ColPath.Index)
                {
                    e.Value = info.Path;
                }
                else if (e.ColumnIndex == ColBarcode.Index)
                {
                    e.Value = info.Barcode;
                }
                else if (e.ColumnIndex == ColIndex.Index)
                {
                    // The row number shown is 1-based: row 0 shows 1.
                    e.Value = e.RowIndex + 1;
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Posts one payload as JSON to the DataUpload address from the config. The parameters are
        /// logged first when IsPrintThrowMsg is set. In DebugMode no request is sent, and a fixed
        /// Status 1 reply stands in for the answer. A reply whose Status is not 1 shows a message
        /// box with the URL, parameters and reply message. Any exception, such as a reply that
        /// cannot be parsed, is only logged.
        /// </summary>
        private void UpDataSOLDENEXData(SOLDENEXData dHCData)
        {
            try
            {
                string strUrl = _config.SOLDENEXInterfaceAddress[(SOLDENEXInterface)SOLDENEXInterface.DataUpload];
                string strParam = JsonConvert.SerializeObject(dHCData);
                string strResult = string.Empty;
                if (_config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("接口{0}上抛参数为{1}", strUrl, strParam));
                }
                if (_config.DebugMode)
                {
                    strResult = "{\"Status\": 1,\"Msg\": \"成功\"}";
                }
                else
                {
                    strResult = HttpHelper.HttpPostToJsWeb(strUrl, strParam);
                }
                SOLDENEXResult result = new SOLDENEXResult();
                for (int i = 0; i < 3; i++)
                {
                    result = JsonConvert.DeserializeObject<SOLDENEXResult>(strResult);
                    if (result.Status == 1)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }
                if (result.Status != 1)
                {
                    string strShow = strUrl + "\r\n" + strParam + "\r\n";
                    System.Windows.Forms.MessageBox.Show(strShow + result.Msg, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr("UpDataSOLDENEXData()" + exp.ToString());
            }
        }
    }
}
