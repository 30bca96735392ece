/*
 * Runs a modal dialog where an operator enters an employee number and pairs a scanned fixture code
 * with a battery barcode on each grid row, one row per channel in listChl. On OK, btnOK_Click
 * rejects blank, duplicate or unknown fixture codes, and GetConfig then writes the filtered
 * barcodes into the Channel objects. Depending on IsManualStart, config.IsUploadMes and
 * config.IsNewStationCheck, the dialog then calls a server once per barcode, either through
 * GARDELIXVerifyAPI or through GetStepAPI_GARDELIX followed by StationCheck_GARDELIX. Each
 * per-channel result is stored in a dictionary on config, keyed by the channel number (DevID - 1)
 * * FixCountEachDev + ChlID. listChl and config must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using System.Net;
using System.IO;
using System.Data;
using System.Net.NetworkInformation;
using Common;
using Common.Helper;
using CommonCtrl;
using Newtonsoft.Json;
using System.Net.Http;
using System.Web;
using CommonCtrl.NwCtrlEx;
using System.Net.Http.Headers;
using RestSharp;
using static BTS.RigthMenuView.StepEditAndView.ScanChlCodeAndBarcode;

namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// listChl and config must be assigned before the form is shown: Load sizes the grid from
    /// listChl.Count and reads config.EmployeeNumber, and every later step dereferences both.
    /// </summary>
    public class ScanChlCodeAndBarcode : Form
    {
        /// <summary>
        /// Set to true at the start of each OK click. Any failed row check clears it, and so does
        /// Cancel. It gates GetConfig and the server calls, and it stays true when a server call
        /// fails after the row checks passed.
        /// </summary>
        public bool IsTrueBarcode { get; set; }
        /// <summary>
        /// Picks the OK path. When true, server checks run only if config.IsUploadMes is set. It
        /// also selects the V2 module name instead of V3 in GARDELIXVerifyAPI.
        /// </summary>
        public bool IsManualStart { get; set; }
        /// <summary>
        /// Channels shown as grid rows. GetConfig writes the scanned barcodes into these objects,
        /// and the server methods read them back from here.
        /// </summary>
        public List<Channel> listChl;
        /// <summary>
        /// Shared configuration. It is read for ListChlCodeConfig, FixCountEachDev and the server
        /// settings. It is written with EmployeeNumber and the per-channel dictionaries
        /// GARDELIX_dicEmployeeNum, GARDELIX_dicVerify, GARDELIX_Stepinfo and GARDELIX_Product.
        /// </summary>
        public AutoLine.AutoLineSysConfig config;
        /// <summary>
        /// Both lists are rebuilt on every OK click and on every Enter in the grid. They catch a
        /// fixture code or barcode entered twice within one pass.
        /// </summary>
        List<string> listFixCode = null;
        List<string> listBatCode = null;

        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.DataGridViewNF dataGridViewChlCodeMapping;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEmployeeNumber;
        private System.Windows.Forms.Label lblEmployeeNumber;

        /// <summary>
        /// HttpPostToJsWeb reads sysSet.StartModee through this property to choose how the request
        /// URL is built.
        /// </summary>
        public SysConfigParam SysConfig
        { 
            get =>  _sysConfig;
            set => _sysConfig = value; 
        }
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Maps codes that the station-check server returns in Data to Chinese explanations. Both
        /// station-check methods append the explanation when the code is a key, and any other code
        /// is shown as received. Keys must match the returned text exactly, including spaces and
        /// commas.
        /// </summary>
        public static readonly Dictionary<string, string> dicErrInfo = new Dictionary<string, string>
        {
            {"NO_PRODUCT_CONFIG","没有在MES2.0中配置卡站产品组" },
            {"IN_BLACKLIST","在黑名单表中" },
            {"NO_BARCODE_DATA","Online表没有此barcode数据"},
            {"TEST-1 NO_DATA,TEST-2 0","TEST-1工站没数据，TEST-2工站不通过"},
            {"MAX_CHECK_COUNT_EXCEED","检测次数超过"},
            {"SERVER_500","服务器处理错误"},
            {"TEST1 NO_DATA","指定的逆序工站TEST1没有online表字段" },
            {"TEST1 HAS_BACKWARD_DATA","指定逆序工站TEST1在online表有逆序测试数据，即不该有测试数据" },
            {"LAST_CHECK_ALREADY_PASS","当前工站最后一次检测为通过"},
        };

        public String configFileNameGARDELIX = "GARDELIX";
        /// <summary>
        /// The controls are built before RefreshLanguage runs, because it writes captions into
        /// them.
        /// </summary>
        public ScanChlCodeAndBarcode()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed Chinese captions with the localized resource strings.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.scanBarcode;
            this.colChlCode.HeaderText = Common.Resource.Resource.FixCode;
            this.colBarcode.HeaderText = Common.Resource.Resource.batteryBarcode;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.lblEmployeeNumber.Text = Common.Resource.Resource.enterEmployeeNum;
        }

        /// <summary>
        /// Copies each row's barcode onto its Channel. The row's fixture code is looked up in
        /// config.ListChlCodeConfig, and the first matching entry gives the position. When listChl
        /// holds more channels than FixCountEachDev, the position is (DevID - 1) * FixCountEachDev
        /// + ChlID. For example, DevID 2, ChlID 3 and FixCountEachDev 8 give 11, which is
        /// listChl[10]. Otherwise ChlID alone is used. Either way, listChl must be ordered by that
        /// number.
        /// </summary>
        private void GetConfig()
        {
            try
            {
                foreach (DataGridViewRow item in this.dataGridViewChlCodeMapping.Rows)
                {
                    if (item.Cells["colChlCode"].Value != null)
                    {
                        foreach (var c in config.ListChlCodeConfig)
                        {
                            if (c.ChlCode == item.Cells["colChlCode"].Value.ToString())
                            {
                                if(listChl.Count() > config.FixCountEachDev)
                                {
                                    int index = (c.DevID - 1) * config.FixCountEachDev + c.ChlID;

                                    // FilterChar_GARDELIX keeps only the first run of letters,
                                    // digits, CJK ideographs and hyphens. For example, " AB-12 x"
                                    // is stored as "AB-12", and text with none of these characters
                                    // is stored as an empty string.
                                    listChl[index - 1].Barcode = FilterChar_GARDELIX(item.Cells["colBarcode"].Value.ToString());
                                    break;
                                }
                                else
                                {
                                    listChl[c.ChlID - 1].Barcode = FilterChar_GARDELIX(item.Cells["colBarcode"].Value.ToString());
                                    break;
                                }
                                
                            }
                        }
                    }
                }
                // Saved to the shared config, so a later Load with the same config pre-fills this
                // number.
                config.EmployeeNumber = txtEmployeeNumber.Text;
            }
            catch (Exception e)
            {
                // An exception, such as an index outside listChl, is shown and logged. Barcodes
                // copied before the exception stay in listChl.
                MessageBox.Show(e.Message);
                LogFile.LogErr("获取夹具和电池条码配置异常: " + e.ToString());
            }
        }

        /// <summary>
        /// Handled at form level before the focused control sees the key. Enter, including the
        /// Enter a scanner sends after a code, moves focus like Tab instead of triggering the
        /// control's own Enter behaviour. Returning true marks the key as consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Keys.Return == keyData)
            {
                SendKeys.Send("{TAB}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Validates the form, then submits it. The employee number must be non-empty and at least
        /// 6 characters. Each row check shows a message and sets IsTrueBarcode to false, which
        /// leaves the dialog open. Only when every row passes are barcodes copied (GetConfig) and a
        /// server path chosen.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                IsTrueBarcode = true;
                //判断员工号不为空
                if (string.IsNullOrEmpty(this.txtEmployeeNumber.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.EmployeeNumber + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //检查员工号是否小于6位
                if (this.txtEmployeeNumber.Text.Length < 6)
                {
                    MessageBox.Show(Common.Resource.Resource.employeeNumTooShort, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // This message does not return. IsTrueBarcode stays false, so the row loop below
                // can only add further messages, and GetConfig and the server calls are skipped.
                if (this.dataGridViewChlCodeMapping.Rows[0].Cells["colChlCode"].Value == null)
                {
                    IsTrueBarcode = false;
                    MessageBox.Show(Common.Resource.Resource.FixCode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                listFixCode = new List<string>();
                listBatCode = new List<string>();
                foreach (DataGridViewRow item in this.dataGridViewChlCodeMapping.Rows)
                {
                    // A row must have both cells filled or both empty. Fully empty rows are
                    // skipped, so fewer rows than channels may be filled.
                    if (item.Cells["colChlCode"].Value != null && item.Cells["colBarcode"].Value == null)
                    {
                        IsTrueBarcode = false;
                        MessageBox.Show(string.Format(Common.Resource.ResourceN.scanChlCodeAndBarcodeFormat1, item.Index + 1, Common.Resource.Resource.batteryBarcode, Common.Resource.Resource.cannotBeEmpty), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                    else if (item.Cells["colBarcode"].Value != null && item.Cells["colChlCode"].Value == null)
                    {
                        IsTrueBarcode = false;
                        MessageBox.Show(string.Format(Common.Resource.ResourceN.scanChlCodeAndBarcodeFormat1, item.Index + 1, Common.Resource.Resource.FixCode, Common.Resource.Resource.cannotBeEmpty), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    if (item.Cells["colChlCode"].Value != null)
                    {
                        bool flagChlCode = false;
                        bool flagChlCode2 = false;
                        string chlCode = item.Cells["colChlCode"].Value.ToString();
                        // The same fixture code on two rows stops the check at the second one.
                        if (listFixCode.Contains(chlCode))
                        {
                            IsTrueBarcode = false;
                            MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat1, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;

                        }
                        // The number after the last hyphen is taken as the channel number:
                        // "A-2-11" gives 11, and a code without hyphens is parsed whole. Text that
                        // is not an integer throws FormatException, which the outer catch shows.
                        string[] arry = chlCode.Split('-');
                        int ChlCode = int.Parse(arry[arry.Count() - 1]);
                        // Two conditions must hold. The code must appear in ListChlCodeConfig
                        // (flagChlCode), and its trailing number must equal (DevID - 1) *
                        // FixCountEachDev + ChlID for some channel in listChl (flagChlCode2). With
                        // FixCountEachDev 8, "...-11" matches the channel with DevID 2 and ChlID
                        // 3. The config entry's own DevID and ChlID are not compared here.
                        foreach (var c in config.ListChlCodeConfig)
                        {
                            if (c.ChlCode == chlCode)
                            {
                                flagChlCode = true;
                                foreach (var fc in listChl)
                                {
                                    int ChlCodesss = (fc.DevID - 1) * config.FixCountEachDev + fc.ChlID;
                                    if (ChlCodesss == ChlCode)
                                    {
                                        flagChlCode2 = true;
                                        listFixCode.Add(chlCode);
                                        // Records this employee number for the channel number,
                                        // replacing any earlier entry.
                                        if (!config.GARDELIX_dicEmployeeNum.ContainsKey(ChlCodesss))
                                        {
                                            config.GARDELIX_dicEmployeeNum.Add(ChlCodesss, txtEmployeeNumber.Text);
                                        }
                                        else
                                        {
                                            config.GARDELIX_dicEmployeeNum[ChlCodesss] = txtEmployeeNumber.Text;
                                        }
                                        break;
                                    }
                                }
                                if (!flagChlCode2)
                                {
                                    IsTrueBarcode = false;
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat2, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // This break leaves only the ListChlCodeConfig loop. The row
                                    // loop goes on to the barcode check and later rows, with
                                    // IsTrueBarcode already false.
                                    break;
                                }
                            }
                        }
                        // Reached when no entry in ListChlCodeConfig has this exact code text.
                        if (!flagChlCode)
                        {
                            IsTrueBarcode = false;
                            MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat3, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        // The duplicate check compares the raw cell text, before
                        // FilterChar_GARDELIX trims it in GetConfig. Two scans that differ only in
                        // trailing characters therefore pass here.
                        string barcode = item.Cells["colBarCode"].Value.ToString();
                        if (listBatCode.Contains(barcode))
                        {
                            IsTrueBarcode = false;
                            MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat4, barcode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        listBatCode.Add(barcode);

                    }
                }
                // There are three paths. A manual start verifies through GARDELIXVerifyAPI only
                // when IsUploadMes is set, and otherwise closes at once. An automatic start with
                // IsNewStationCheck fetches step scripts and then checks the station. Any other
                // automatic start uses GARDELIXVerifyAPI.
                if (IsTrueBarcode)
                {
                    // Must run before any server call, because those calls read chl.Barcode, which
                    // GetConfig fills.
                    GetConfig();
                    if (IsManualStart)
                    {

                        if (config.IsUploadMes)//启用MES
                        {
                            if (!GARDELIXVerifyAPI())
                            {
                                LogFile.LogHit(Common.Resource.Resource.getCrossStationInfoFail);
                                MessageBox.Show(Common.Resource.Resource.getCrossStationInfoFail, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            // Without upload, a manual start closes with IsTrueBarcode true and
                            // makes no server call.
                            this.Close();
                            return;
                        }

                    }
                    else if (config.IsNewStationCheck)
                    {
                        // Must precede StationCheck_GARDELIX, which reads the product this call
                        // stores per channel.
                        if (!GetStepAPI_GARDELIX())
                        {
                            // GetStepAPI_GARDELIX has already shown its own message, so this path
                            // returns without another one.
                            return;
                        }
                        if (!StationCheck_GARDELIX())
                        {
                            LogFile.LogHit(Common.Resource.Resource.getCrossStationInfoFail);
                            MessageBox.Show(Common.Resource.Resource.getCrossStationInfoFail, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        if (!GARDELIXVerifyAPI())
                        {
                            LogFile.LogHit(Common.Resource.Resource.getCrossStationInfoFail);
                            MessageBox.Show(Common.Resource.Resource.getCrossStationInfoFail, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // The dialog closes even when individual barcodes were rejected. Per-channel
                    // results stay in config.GARDELIX_dicVerify, where an empty string means
                    // passed. On any failure above, the dialog stays open for rescanning.
                    this.Close();
                        
                }

            }
            catch (Exception exp)
            {
                // Exceptions from the row checks, such as int.Parse on a fixture code, end up here
                // and leave the dialog open.
                MessageBox.Show(exp.Message);
                LogFile.LogErr("获取夹具和电池条码配置异常: " + exp.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Barcodes copied into listChl by an earlier OK whose server call failed are not
            // undone here.
            IsTrueBarcode = false;
            this.Close();
        }

        private void ScanChlCodeAndBarcode_Load(object sender, EventArgs e)
        {
            // One empty row is added per channel. The grid does not let users add or delete rows,
            // so this loop fixes the row count.
            for (int i = 0; i < listChl.Count(); i++)
            {
                this.dataGridViewChlCodeMapping.Rows.Add();
                this.dataGridViewChlCodeMapping.Rows[i].Height = 45;

            }
            txtEmployeeNumber.Text = config.EmployeeNumber;

        }

        /// <summary>
        /// Gives early feedback when Enter is released in the grid. It runs the same duplicate and
        /// lookup checks as btnOK_Click, but it changes only listFixCode and listBatCode: it sets
        /// no flag, stores no employee number and calls no server. Unlike OK, it checks a barcode
        /// for duplicates even when its row has no fixture code, and it does not report half-filled
        /// rows.
        /// </summary>
        private void dataGridViewChlCodeMapping_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    if (this.dataGridViewChlCodeMapping.Rows[0].Cells["colChlCode"].Value == null)
                    {
                        MessageBox.Show(Common.Resource.Resource.FixCode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        listFixCode = new List<string>();
                        listBatCode = new List<string>();
                        foreach (DataGridViewRow item in this.dataGridViewChlCodeMapping.Rows)
                        {

                            if (item.Cells["colChlCode"].Value != null)
                            {
                                bool flagChlCode = false;
                                bool flagChlCode2 = false;
                                string chlCode = item.Cells["colChlCode"].Value.ToString();
                                if (listFixCode.Contains(chlCode))
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat1, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;

                                }

                                // The same trailing-number parse as in btnOK_Click. A non-numeric
                                // tail throws, and the catch below shows it.
                                string[] arry = chlCode.Split('-');
                                int ChlCode = int.Parse(arry[arry.Count() - 1]);
                                foreach (var c in config.ListChlCodeConfig)
                                {

                                    if (c.ChlCode == chlCode)
                                    {
                                        flagChlCode = true;
                                        foreach (var fc in listChl)
                                        {
                                            int ChlCodesss = (fc.DevID - 1) * config.FixCountEachDev + fc.ChlID;
                                            if (ChlCodesss == ChlCode)
                                            {
                                                flagChlCode2 = true;
                                                listFixCode.Add(chlCode);
                                                break;
                                            }
                                        }
                                        if (!flagChlCode2)
                                        {
                                            MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat2, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // As in btnOK_Click, this break exits only the
                                            // ListChlCodeConfig loop.
                                            break;
                                        }
                                    }
                                }
                                if (!flagChlCode)
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat3, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            if (item.Cells["colBarCode"].Value != null)
                            {
                                string barcode = item.Cells["colBarCode"].Value.ToString();
                                if (listBatCode.Contains(barcode))
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat4, barcode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;

                                }
                                listBatCode.Add(barcode);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                LogFile.LogErr("获取夹具和电池条码配置异常: " + exp.ToString());
            }
        }

        /// <summary>
        /// Request body for the verify call, serialized to JSON with these property names.
        /// GARDELIXVerifyAPI fills only Module and Data, so File and VerifyCode are written as
        /// null.
        /// </summary>
        [Serializable]
        public class VerifyAPI
        {
            public string Module { get; set; }
            public string File { get; set; }
            public string Data { get; set; }
            public string VerifyCode { get; set; }
        }

        /// <summary>
        /// 过站检查
        /// </summary>
        /// <returns></returns>
        private bool GARDELIXVerifyAPI()
        {
            // Sends one verify request for each channel with a non-blank barcode, reusing one
            // VerifyAPI object. Data is the barcode and config.MesType joined by a comma, so "B1"
            // and "X" give "B1,X". A false from GARDELIXVerifyAPIToMes stops the loop, so later
            // channels are not sent. A barcode the server refuses is not such a false, because the
            // refusal is recorded and true is returned.
            try
            {
                VerifyAPI verifyapi = new VerifyAPI();
                foreach (Channel chl in listChl)
                {
                    if (!string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        verifyapi.Data = chl.Barcode + "," + config.MesType;
                        if (IsManualStart)
                        {
                            verifyapi.Module = "TestRange.HWES_VerifyCapacity_In_V2";
                        }
                        else
                        {
                            verifyapi.Module = "TestRange.HWES_VerifyCapacity_In_V3";
                        }
                        if (!GARDELIXVerifyAPIToMes(verifyapi, chl))
                        {
                            LogFile.LogHit(string.Format("调用接口HZ_DSVerifyAPI() 失败"));
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GARDELIXVerifyAPI()" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Shape of the verify reply. Json.NET matches property names without regard to case, so
        /// "Errorcode" fills ErrorCode. It also converts the strings "true" and "false" into
        /// Success, which the debug replies rely on.
        /// </summary>
        [Serializable]
        public class ResponseValue
        {
            public bool Success { get; set; }
            public string ErrorCode { get; set; }
            public string ErrorMessage { get; set; }
            public string Data { get; set; }
        }

        /// <summary>
        /// 连接指定IP的mes接口
        /// </summary>
        /// <param name="verifyapi">verify对象</param>
        /// <param name="chl">通道对象</param>
        /// <returns></returns>
        private bool GARDELIXVerifyAPIToMes(VerifyAPI verifyapi, Channel chl)
        {
            // Posts one request and stores the outcome under index, the channel number. On
            // refusal, the server's ErrorMessage goes into GARDELIX_dicVerify. On success, a step
            // entry goes into GARDELIX_Stepinfo and an empty string into GARDELIX_dicVerify. It
            // returns true in both cases and false only when something throws.
            try
            {
                HttpHelper helper = new HttpHelper();
                string res = JsonConvert.SerializeObject(verifyapi);
                string result = string.Empty;
                // Throws KeyNotFoundException, and so returns false, when JALDELINInterfaceAddress
                // has no entry for this key.
                string verifyAddress = config.JALDELINInterfaceAddress[MiniCellConfig.JALDELINDevRemark.GARDELIX];
                int index = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("调用接口HZ_DSVerifyAPI() 参数为{0}",res ));
                }
                // Canned replies by ChlID let every branch run without a server: channels 1 and 2
                // get refusals with messages, and every other channel gets a success whose Data
                // ends in a step name.
                if (config.DebugMode)
                {
                    if (chl.ChlID == 1)
                    {
                        result = "{\"Success\":\"false\",\"Errorcode\":\"\",\"ErrorMessage\":\"老化测试连续NG超过3次\",\"Data\":\"验证不通过\"}";

                    }
                    else if (chl.ChlID == 2)
                    {
                        result = "{\"Success\":\"false\",\"Errorcode\":\"\",\"ErrorMessage\":\"该条码已老化\",\"Data\":\"验证不通过\"}";
                    }
                    else
                    {
                        result = "{\"Success\":\"true\",\"Errorcode\":\"\",\"ErrorMessage\":\"\",\"Data\":\"HWES:验证通过,执行第一段老化,脚本:低压04工步\"}";
                    }

                }
                else
                {
                    using (FuncTime ft = new FuncTime("HttpPostToJsWeb", 5000, true))
                    {
                        result = HttpPostToJsWeb(verifyAddress, res);
                    }
                }

                ResponseValue resValue = new ResponseValue();
                // An empty reply, which HttpPostToJsWeb returns after any error, deserializes to
                // null. The next member access then throws, and the catch returns false.
                resValue = JsonConvert.DeserializeObject<ResponseValue>(result);
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("接口HZ_DSVerifyAPI() 返回值为{0}", result));
                }
                // A refusal is recorded but still returns true. Only the dictionary entry tells
                // the channel failed.
                if (!resValue.Success)//调用API判断是否成功
                {
                    LogFile.LogErr(string.Format("条码{0}未过站，Success:{1},ErrorMessage:{2}",verifyapi.Data,resValue.Success,resValue.ErrorMessage));
                    if (!config.GARDELIX_dicVerify.ContainsKey(index))
                    {
                        config.GARDELIX_dicVerify.Add(index, resValue.ErrorMessage);
                    }
                    else
                    {
                        config.GARDELIX_dicVerify[index] = resValue.ErrorMessage;
                    }
                }
                else
                {
                    //根据Data拿到最后一个字段
                    MiniCellConfig.StepData_GARDELIX _stepData = new MiniCellConfig.StepData_GARDELIX();
                    _stepData.StepFilePath = config.ShareStepPath;
                    // The step file is the text after the last colon in Data: "A:B,C:D" gives "D",
                    // and Data without a colon is used whole. A null Data on success throws and
                    // returns false.
                    string[] arr = resValue.Data.Split(':');
                    int cntArry = arr.Count();
                    _stepData.WorkStepFile = arr[cntArry - 1];
                    if (!config.GARDELIX_Stepinfo.ContainsKey(index))
                    {
                        config.GARDELIX_Stepinfo.Add(index, _stepData);
                    }
                    else
                    {
                        config.GARDELIX_Stepinfo[index] = _stepData;
                    }
                    if (!config.GARDELIX_dicVerify.ContainsKey(index))
                    {
                        config.GARDELIX_dicVerify.Add(index, "");
                    }
                    else
                    {
                        config.GARDELIX_dicVerify[index] = "";
                    }
                }


                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GARDELIXVerifyAPIToMes()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 以POST方式调用Web接口
        /// </summary>
        /// <param name="url"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        private string HttpPostToJsWeb(string url, string body)
        {
            // Posts body as JSON and returns the reply text, or an empty string after logging any
            // exception. In BatteryErrList start mode, the body is also appended to the URL after
            // "jsonData=" and the reply is read as UTF-8. Otherwise the URL is used as given and
            // the reader's default encoding applies.
            try
            {
                lock (new object())
                {
                    if (SysConfig.sysSet.StartModee == SystemSet.StartMode.BatteryErrList)
                    {
                        // Appended directly to url, so url must already end with "?" or "&" for
                        // jsonData to form a query parameter.
                        string strURL = "jsonData=";
                        //创建一个HTTP请求  
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + strURL + body);                        
                        //Post请求方式  
                        request.Method = "Post";
                        //内容类型
                        request.ContentType = "application/json";
                        //创建输入流
                        byte[] bs = Encoding.Default.GetBytes(body);
                        // Set from the Encoding.Default byte count, the system ANSI code page on
                        // .NET Framework, so it matches exactly the bytes written below.
                        request.ContentLength = bs.Length;
                        using (Stream sendStream = request.GetRequestStream())
                        {
                            sendStream.Write(bs, 0, bs.Length);
                        }

                        //获得响应流  
                        string result = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8).ReadToEnd();
                        return result;

                    }
                    else
                    {
                        // Same POST as above, but the URL is not altered.
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                        //Post请求方式  
                        request.Method = "Post";
                        //内容类型
                        request.ContentType = "application/json";
                        //创建输入流
                        byte[] bs = Encoding.Default.GetBytes(body);
                        request.ContentLength = bs.Length;
                        using (Stream sendStream = request.GetRequestStream())
                        {
                            sendStream.Write(bs, 0, bs.Length);
                        }

                        // 响应流
                        using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream()))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("上传报警信息日志码给JSWeb异常：" + ex.Message);
                return "";
            }
        }


        [Serializable]
        public class StepData
        {
            public string WorkStepFile { get; set; }
            public string StepFilePath { get; set; }
        }


        /// <summary>
        /// Fields of the step-script query. The live path sends the same values as GET parameters,
        /// and the JSON serialization of this object is used only for logging.
        /// </summary>
        public class GetStepAPI_Req
        {
            public bool multiple { get; set; }
            public string typeCode { get; set; }
            public string Item { get; set; }
            public string Barcode { get; set; }
        }

        /// <summary>
        /// Reply of the step-script query. Only result[0] is read, so a success with an empty or
        /// missing list throws and becomes a failure.
        /// </summary>
        public class GetStepAPI_Res
        {
            public bool success { get; set; }
            public string code { get; set; }
            public string message { get; set; }
            public List<GetStepData> result { get; set; }
        }

        public class GetStepData
        {
            public string MOID { get; set; }
            public string SCRIPT { get; set; }
            public string PRODUCT { get; set; }
            public string BARCODE { get; set; }
        }

        /// <summary>
        /// Request for the station check. CurrentSetp carries config.StationCode, and the property
        /// names are serialized as spelled.
        /// </summary>
        public class StationCheckAPI_Req
        {
            public string Barcode { get; set; }
            public string CurrentSetp { get; set; }
            public string Method { get; set; }
            public string Product { get; set; }
        }

        /// <summary>
        /// Result "1" means the barcode passed. Any other value is a refusal, with its code in
        /// Data.
        /// </summary>
        public class StationCheckAPI_Res
        {
            public string Result { get; set; }
            public string Data { get; set; }
        }

        /// <summary>
        /// 获取步骤
        /// </summary>
        /// <returns></returns>        
        private bool GetStepAPI_GARDELIX()
        {
            // Fetches the step script and product for each channel with a non-blank barcode. The
            // first failure stops the loop and returns false. The per-channel overload shows its
            // own message, so this method only logs.
            try
            {
                GetStepAPI_Req verifyapi = new GetStepAPI_Req();
                foreach (Channel chl in listChl)
                {
                    if (!string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        verifyapi.Barcode = chl.Barcode;
                        verifyapi.multiple = false;
                        verifyapi.typeCode = "ES_MO_Script";
                        verifyapi.Item = "Ageing_Script";
                        if (!GetStepAPI_GARDELIX(verifyapi, chl))
                        {
                            LogFile.LogHit(string.Format("调用接口GetStepAPI_GARDELIX() 失败" ));
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetStepAPI_GARDELIX()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 调用Emes获取步骤脚本接口
        /// </summary>
        /// <param name="verifyapi"></param>
        /// <param name="chl"></param>
        /// <returns></returns>
        private bool GetStepAPI_GARDELIX(GetStepAPI_Req verifyapi, Channel chl)
        {
            // Sends a GET carrying the barcode and the fixed typeCode and Item as parameters. On
            // success, result[0].SCRIPT becomes the step file in GARDELIX_Stepinfo and PRODUCT
            // goes into GARDELIX_Product, both keyed by channel number. On refusal or exception,
            // it shows a message, writes nothing for this channel and returns false.
            try
            {
                string res = JsonConvert.SerializeObject(verifyapi);
                string result = string.Empty;
                string verifyAddress = @"http://203.0.113.10:30999/produce/stationCheckAPI/table/data";
                int index = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("调用接口GetStepAPI_GARDELIX 参数为{0}",res));
                }
                if (config.DebugMode)
                {
                    result = "{\"success\":\"true\",\"code\":\"200\",\"message\":\"操作成功\",\"result\":{\"SCRIPT\":\"低压04工步\",\"PRODUCT\":\"2550001\"}}";

                }
                else
                {
                    using (FuncTime ft = new FuncTime("GetStepAPI_GARDELIX_RestRequest", 5000, true))
                    {
                        var client = new RestClient(verifyAddress);
                        client.Timeout = -1;
                        var request = new RestRequest(Method.GET);
                        request.AddParameter("Barcode", chl.Barcode);
                        request.AddParameter("multiple", false);
                        request.AddParameter("typeCode", "ES_MO_Script");
                        request.AddParameter("Item", "Ageing_Script");
                        IRestResponse response = client.Execute(request);
                        result = response.Content;
                    }
                }

                GetStepAPI_Res resValue = new GetStepAPI_Res();
                // The reply text, including an empty string from a failed request, is deserialized
                // here. A null result makes the next line throw, which leads to the catch.
                resValue = JsonConvert.DeserializeObject<GetStepAPI_Res>(result);
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("接口GetStepAPI_GARDELIX 返回值为{0}", result));
                }
                if (!resValue.success)//调用API判断是否成功
                {
                    LogFile.LogErr(string.Format("条码{0}接口GetStepAPI_HZ_DS调用失败，错误信息:{1}", verifyapi.Barcode, resValue.message));
                    MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat5, resValue.message), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    MiniCellConfig.StepData_GARDELIX _stepData = new MiniCellConfig.StepData_GARDELIX();
                    _stepData.StepFilePath = config.ShareStepPath;
                    _stepData.WorkStepFile = resValue.result[0].SCRIPT;

                    if (!config.GARDELIX_Stepinfo.ContainsKey(index))
                    {
                        config.GARDELIX_Stepinfo.Add(index, _stepData);
                    }
                    else
                    {
                        config.GARDELIX_Stepinfo[index] = _stepData;
                    }

                    //记录型号
                    if (!config.GARDELIX_Product.ContainsKey(index))
                    {
                        config.GARDELIX_Product.Add(index, resValue.result[0].PRODUCT);
                    }
                    else
                    {
                        config.GARDELIX_Product[index] = resValue.result[0].PRODUCT;
                    }
                    return true;
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr("GARDELIXVerifyAPIToMes()" + ex.ToString());
                MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat5, ex.ToString()), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Runs the station check for each channel with a barcode and gathers refusals into one
        /// message. Each refusal adds a line with the barcode and the returned code, plus the
        /// dicErrInfo text when the code is known, ending in ";\n". A call failure returns false at
        /// once, without showing the collected lines. Refusals do not make the result false.
        /// </summary>
        private bool StationCheck_GARDELIX()
        {
            try
            {
                string sMsg = string.Empty;
                StationCheckAPI_Req verifyapi = new StationCheckAPI_Req();
                foreach (Channel chl in listChl)
                {
                    if (!string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        int index = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                        verifyapi.Barcode = chl.Barcode;
                        verifyapi.CurrentSetp = config.StationCode;
                        verifyapi.Method = "GetBarcodeStatus";
                        // Requires the product stored by GetStepAPI_GARDELIX for this channel. A
                        // missing key throws, and the catch returns false.
                        verifyapi.Product = config.GARDELIX_Product[index];
                        if (StationCheckAPI_GARDELIX(verifyapi, chl))
                        {
                            // A non-empty entry, just written by StationCheckAPI_GARDELIX for this
                            // channel, marks a refusal. An empty string means the barcode passed.
                            if (config.GARDELIX_dicVerify.ContainsKey(index) && config.GARDELIX_dicVerify[index] != "")
                            {
                                sMsg = sMsg + "条码" + chl.Barcode +" " + config.GARDELIX_dicVerify[index];
                                if (dicErrInfo.ContainsKey(config.GARDELIX_dicVerify[index]))
                                {
                                    sMsg = sMsg + " " + dicErrInfo[config.GARDELIX_dicVerify[index]];
                                }

                                sMsg += ";\n";
                            }
                        }
                        else
                        {
                            LogFile.LogHit(string.Format("调用接口StationCheckAPI_GARDELIX() 失败"));
                            return false;
                        }
                    }
                }
                // Nothing is shown when every barcode passed.
                if(!string.IsNullOrWhiteSpace(sMsg))
                {
                    MessageBox.Show(sMsg, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("StationCheck_GARDELIX()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Posts through HttpPostToJsWeb, so the SysConfig start mode decides the request form here
        /// too. Result "1" stores an empty string in GARDELIX_dicVerify, and any other result
        /// stores Data. Returns true whenever the reply parses. An empty reply becomes null and
        /// throws, so false is returned.
        /// </summary>
        private bool StationCheckAPI_GARDELIX(StationCheckAPI_Req verifyapi, Channel chl)
        {
            try
            {
                string res = JsonConvert.SerializeObject(verifyapi);
                string result = string.Empty;
                string verifyAddress = @"http://203.0.113.10:30091/produce/stationCheckAPI/getInfo";
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("调用接口StationCheckAPI_GARDELIX() 上传参数为{0}", res));
                }
                int index = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                if (config.DebugMode)
                {
                    
                    // Canned replies by ChlID: channel 1 is refused with one listed code, channel
                    // 2 passes, and the other channels are refused with another listed code.
                    if (chl.ChlID == 1)
                    {
                        result = "{\"Result\":\"0\",\"Data\":\"TEST1 HAS_BACKWARD_DATA\"}";
                    }
                    else if (chl.ChlID == 2)
                    {
                        result = "{\"Result\":\"1\",\"Data\":\"\"}";
                    }
                    else
                    {
                        result = "{\"Result\":\"2\",\"Data\":\"LAST_CHECK_ALREADY_PASS\"}";
                    }
                }
                else
                {
                    using (FuncTime ft = new FuncTime("HttpPostToJsWeb", 5000, true))
                    {
                        result = HttpPostToJsWeb(verifyAddress, res);
                    }
                }

                StationCheckAPI_Res resValue = new StationCheckAPI_Res();
                resValue = JsonConvert.DeserializeObject<StationCheckAPI_Res>(result);
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("接口StationCheckAPI_GARDELIX() 返回值为{0}", result));
                }
                if (resValue.Result != "1")//调用API判断是否成功
                {
                    // A refusal whose Data is null makes ContainsKey throw, so the method returns
                    // false instead of recording it.
                    if (dicErrInfo.ContainsKey(resValue.Data))
                    {
                        LogFile.LogErr(string.Format("条码{0}未过站,Data:{1},卡站信息:{2}", verifyapi.Barcode, resValue.Data,dicErrInfo[resValue.Data]));
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("条码{0}未过站,Data:{1}", verifyapi.Barcode, resValue.Data));
                    }
                    if (!config.GARDELIX_dicVerify.ContainsKey(index))
                    {
                        config.GARDELIX_dicVerify.Add(index, resValue.Data);
                    }
                    else
                    {
                        config.GARDELIX_dicVerify[index] = resValue.Data;
                    }
                }
                else
                {
                    if (!config.GARDELIX_dicVerify.ContainsKey(index))
                    {
                        config.GARDELIX_dicVerify.Add(index, "");
                    }
                    else
                    {
                        config.GARDELIX_dicVerify[index] = "";
                    }
                }

               
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("StationCheckAPI_GARDELIX()" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// STEP中批号录入,添加过滤无效字符方法
        /// </summary>
        /// <param name="inputValue">过滤的条码</param>
        /// <returns>过滤后的条码</returns>
        private static string FilterChar_GARDELIX(string inputValue)
        {
            //匹配第一段连续的[字母数字中文-]字符
            if (Regex.IsMatch(inputValue, "[A-Za-z0-9\u4E00-\u9FA5-]+"))
                return Regex.Match(inputValue, "[A-Za-z0-9\u4E00-\u9FA5-]+").Value;
            else //未匹配到符合字段将返回空字符
                return "";
        }

        /// <summary>
        /// Standard form disposal: designer components are released only on an explicit Dispose,
        /// not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a grid with columns named colChlCode and colBarcode, whose names the
        /// handlers use as cell keys; an employee-number box; and OK and Cancel buttons wired to
        /// the handlers above. Users cannot add or delete rows, so Load controls the row count.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewChlCodeMapping = new CommonCtrl.DataGridViewNF();
            this.colChlCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtEmployeeNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblEmployeeNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChlCodeMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewChlCodeMapping
            // 
            this.dataGridViewChlCodeMapping.AllowUserToAddRows = false;
            this.dataGridViewChlCodeMapping.AllowUserToDeleteRows = false;
            this.dataGridViewChlCodeMapping.AllowUserToResizeColumns = false;
            this.dataGridViewChlCodeMapping.AllowUserToResizeRows = false;
            this.dataGridViewChlCodeMapping.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewChlCodeMapping.bIntervalColor = false;
            this.dataGridViewChlCodeMapping.bNeedDisableGray = false;
            this.dataGridViewChlCodeMapping.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChlCodeMapping.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChlCodeMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewChlCodeMapping.ColumnHeadersHeight = 40;
            this.dataGridViewChlCodeMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChlCode,
            this.colBarcode});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewChlCodeMapping.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewChlCodeMapping.EnableCellValueChanged = true;
            this.dataGridViewChlCodeMapping.EnableHeadersVisualStyles = false;
            this.dataGridViewChlCodeMapping.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewChlCodeMapping.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewChlCodeMapping.Location = new System.Drawing.Point(12, 52);
            this.dataGridViewChlCodeMapping.MultiSelect = false;
            this.dataGridViewChlCodeMapping.Name = "dataGridViewChlCodeMapping";
            this.dataGridViewChlCodeMapping.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChlCodeMapping.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewChlCodeMapping.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewChlCodeMapping.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewChlCodeMapping.RowTemplate.Height = 45;
            this.dataGridViewChlCodeMapping.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewChlCodeMapping.Size = new System.Drawing.Size(540, 598);
            this.dataGridViewChlCodeMapping.TabIndex = 0;
            this.dataGridViewChlCodeMapping.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridViewChlCodeMapping_KeyUp);
            // 
            // colChlCode
            // 
            this.colChlCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChlCode.HeaderText = "夹具条码";
            this.colChlCode.Name = "colChlCode";
            this.colChlCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBarcode
            // 
            this.colBarcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBarcode.HeaderText = "电池条码";
            this.colBarcode.Name = "colBarcode";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(364, 656);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(144, 656);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtEmployeeNumber
            // 
            this.txtEmployeeNumber.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtEmployeeNumber.Border.Class = "TextBoxBorder";
            this.txtEmployeeNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEmployeeNumber.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtEmployeeNumber.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEmployeeNumber.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtEmployeeNumber.Location = new System.Drawing.Point(150, 9);
            this.txtEmployeeNumber.Name = "txtEmployeeNumber";
            this.txtEmployeeNumber.PreventEnterBeep = true;
            this.txtEmployeeNumber.Size = new System.Drawing.Size(209, 34);
            this.txtEmployeeNumber.TabIndex = 106;
            // 
            // lblEmployeeNumber
            // 
            this.lblEmployeeNumber.AutoSize = true;
            this.lblEmployeeNumber.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmployeeNumber.Location = new System.Drawing.Point(7, 12);
            this.lblEmployeeNumber.Name = "lblEmployeeNumber";
            this.lblEmployeeNumber.Size = new System.Drawing.Size(137, 27);
            this.lblEmployeeNumber.TabIndex = 105;
            this.lblEmployeeNumber.Text = "请输入员工号:";
            // 
            // ScanChlCodeAndBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 691);
            this.Controls.Add(this.txtEmployeeNumber);
            this.Controls.Add(this.lblEmployeeNumber);
            this.Controls.Add(this.dataGridViewChlCodeMapping);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanChlCodeAndBarcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "录入条码";
            this.Load += new System.EventHandler(this.ScanChlCodeAndBarcode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChlCodeMapping)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
