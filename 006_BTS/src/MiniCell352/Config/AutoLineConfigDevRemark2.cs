/*
 * Edits MES connection settings on a config page whose fields and layout depend on the start mode
 * in _sysConfigParam.sysSet.StartModee. SetConfig copies values from _sysConfig into the interface
 * grid, check boxes and text boxes. OnApply checks the grid, and GetConfig then writes the
 * controls back into _sysConfig. In WELNOTRO mode, GetConfig can run the certification path when
 * certain settings change. That path posts the operator, process and center numbers as JSON to the
 * workCertificateValidate address and, on success, stores them in
 * AutoLine.AutoLine.WELNOTROValidatedInfo. The certification button runs the same path on demand.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigDevRemark2 : AutoLineConfigForm
    {
        #region 构造
        public AutoLineConfigDevRemark2()
            : base()
        {
            InitializeComponent();
            // Resource strings overwrite the designer's fixed captions, so this call must follow
            // InitializeComponent, which creates the controls.
            RefreshLanguage();
        }

        /// <summary>
        /// Sets the captions from the Common.Resource resources; the Url column header is not among
        /// them and keeps its designer text.
        /// </summary>
        public void RefreshLanguage()
        {
            groupLoginConfig.Text = Common.Resource.Resource.loginConfig;
            lblCenterNo.Text = Common.Resource.Resource.CenterNo;
            lblProcessCode.Text = Common.Resource.Resource.processCode;
            lblOperatorNo.Text = Common.Resource.Resource.OperatorNo;
            groupHttpIp.Text = Common.Resource.Resource.interfaceAddr;
            ckbPrintThrowMsg.Text = Common.Resource.Resource.PrintThrowMesMsg;
            Interface.HeaderText = Common.Resource.Resource.Interface;
            btn_CertValidate.Text = Common.Resource.Resource.CertValidate;
            cbx_enableMesUpload.Text = Common.Resource.Resource.enableMesUploadData;
            cbx_enableCertValidate.Text = Common.Resource.Resource.enableCertValidate;
            this.lblProductPross.Text = Common.Resource.Resource.ProcessLabTip;
            groupBoxExBorderProductPross.Text = Common.Resource.Resource.ProcConfig;
        }
        #endregion

        public override bool OnApply()
        {
            // Only WELNOTRO mode checks the URLs. A null or whitespace-only cell blocks the apply
            // by returning false after the message.
            if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WELNOTRO)
            {
                for (int i = 0; i < dataGridViewAdder.Rows.Count; i++)
                {
                    // Cells[1] is the Url column; the first blank row shows one message and ends
                    // the loop.
                    if (string.IsNullOrWhiteSpace(Convert.ToString(dataGridViewAdder.Rows[i].Cells[1].Value)))
                    {
                        MessageBox.Show(Common.Resource.Resource.interfaceAddrEmpty);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Values are written back only in WELNOTRO and PRIVIVEL modes; any other start mode leaves
        /// _sysConfig untouched.
        /// </summary>
        public override void GetConfig()
        {
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WELNOTRO)
            {
                // The address map is rebuilt from every grid row, with the column 0 text mapped
                // back to the interface enum. Two rows that map to the same value make Add throw.
                Dictionary<Common.MiniCellConfig.HZHPMESInterface, string> intefAddress = new Dictionary<Common.MiniCellConfig.HZHPMESInterface, string>();
                for (int i = 0; i < dataGridViewAdder.Rows.Count; i++)
                {
                    Common.MiniCellConfig.HZHPMESInterface mesInterface = new Common.MiniCellConfig.HZHPMESInterface();
                    string addr = string.Empty;
                    mesInterface = Common.MiniCellConfig.TextHZHPMESInterfaceType(Convert.ToString(dataGridViewAdder.Rows[i].Cells[0].Value));
                    addr = Convert.ToString(dataGridViewAdder.Rows[i].Cells[1].Value);
                    intefAddress.Add(mesInterface, addr);
                }
                bool reValidate = false;
                // The comparison must come before the writes below, which overwrite the old values
                // it needs; a change in any one of the three numbers sets the flag.
                if (_sysConfig.WELNOTROCenterNo != this.txtCenterNo.Text || _sysConfig.HZHPprocessCode != this.txtProcessCode.Text || _sysConfig.HZHPoperatorNo != this.txtOperatorNo.Text)
                {
                    reValidate = true;
                }
                // The new map is stored before certification runs, because
                // WELNOTRO_MesCertValidate reads the workCertificateValidate URL from _sysConfig,
                // not from the grid.
                _sysConfig.HZHPMESInterfaceAddress = intefAddress;
                _sysConfig.IsPrintThrowMsg = ckbPrintThrowMsg.Checked;
                _sysConfig.WELNOTROCenterNo = this.txtCenterNo.Text; 
                _sysConfig.HZHPprocessCode = this.txtProcessCode.Text;
                _sysConfig.HZHPoperatorNo = this.txtOperatorNo.Text;
                _sysConfig.HZHPenableMesUpload = this.cbx_enableMesUpload.Checked;
                _sysConfig.HZHPenableCertValidate = this.cbx_enableCertValidate.Checked;
                 // Certification needs all three: a changed number, upload enabled and
                 // certification enabled. If the numbers are unchanged it is skipped, even when
                 // the check boxes were just turned on.
                 if (reValidate && _sysConfig.HZHPenableMesUpload && _sysConfig.HZHPenableCertValidate)
                {
                     WELNOTRO_CertValidate();//进行上岗认证
                 }
            }
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PRIVIVEL)
            {
               // Rows 0 and 1 are read by position, so they must match the order SetConfig adds
               // them: getHcStep, then hc_fr_dataupload. The login fields and upload check boxes
               // are not saved in this mode.
               _sysConfig.MesAddress= Convert.ToString (dataGridViewAdder.Rows[0].Cells[1].Value);
               _sysConfig.UrlConfig = Convert.ToString(dataGridViewAdder.Rows[1].Cells[1].Value);
               _sysConfig.IsPrintThrowMsg = ckbPrintThrowMsg.Checked;
               _sysConfig.Procedure = txtProductPross.Text;
            }
        }
        public override void SetConfig()
        {
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WELNOTRO)
            {
                // Clearing first keeps repeated SetConfig calls from stacking duplicate rows.
                dataGridViewAdder.Rows.Clear();
                // With no saved map, four default interface rows are shown, each with its raw
                // interface name in the first column.
                if (_sysConfig.HZHPMESInterfaceAddress == null)
                {
                    dataGridViewAdder.Rows.Add("deviceProcessParameter", "http://203.0.113.57:30110/mom/devicedc/center/deviceProcessParameter");
                    dataGridViewAdder.Rows.Add("deviceProcessParameterRealTimeUpload", "http://203.0.113.57:30110/mom/devicedc/center/deviceProcessParameterRealTimeUpload");
                    dataGridViewAdder.Rows.Add("workCertificateValidate", "http://203.0.113.58:30308/pm/center/pmMesPostsQualification/workCertificateValidate");
                    dataGridViewAdder.Rows.Add("getRespCapacityParamDownloadByTaskNo", "http://203.0.113.58:30308/pm/center/pmQmsCheckInfoParam/getRespCapacityParamDownloadByTaskNo");
                }
                else
                {
                    // Adds one row per enum value, in declaration order. For an interface missing
                    // from the map, TryGetValue leaves addr null, so the URL cell is blank and
                    // OnApply will reject it.
                    foreach (Common.MiniCellConfig.HZHPMESInterface welnotroType in Enum.GetValues(typeof(Common.MiniCellConfig.HZHPMESInterface)))
                    {
                        string addr = string.Empty;
                        _sysConfig.HZHPMESInterfaceAddress.TryGetValue(welnotroType, out addr);
                        dataGridViewAdder.Rows.Add(Common.MiniCellConfig.HZHPMESInterfaceTypeText(welnotroType), addr);
                    }
                }
                ckbPrintThrowMsg.Checked = _sysConfig.IsPrintThrowMsg;
                this.txtCenterNo.Text = _sysConfig.WELNOTROCenterNo;
                this.txtProcessCode.Text = _sysConfig.HZHPprocessCode;
                this.txtOperatorNo.Text = _sysConfig.HZHPoperatorNo;
                this.cbx_enableMesUpload.Checked = _sysConfig.HZHPenableMesUpload;
                this.cbx_enableCertValidate.Checked = _sysConfig.HZHPenableCertValidate;
                // The button state is set directly because assigning Checked raises CheckedChanged
                // only when the value actually changes.
                this.btn_CertValidate.Enabled = cbx_enableCertValidate.Checked;
            }
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PRIVIVEL)
            {
               dataGridViewAdder.Rows.Clear();
               dataGridViewAdder.Rows.Add("getHcStep",_sysConfig.MesAddress);
               dataGridViewAdder.Rows.Add("hc_fr_dataupload", _sysConfig.UrlConfig);
               ckbPrintThrowMsg.Checked = _sysConfig.IsPrintThrowMsg;
               // PRIVIVEL mode has no login or upload settings, so those controls are hidden and
               // the procedure group is shown instead.
               groupLoginConfig.Visible = false;
               cbx_enableMesUpload.Visible = false;
               groupBoxExBorderProductPross.Visible = true;
               this.txtProductPross.Text = _sysConfig.Procedure;
            }
            // This runs after both mode branches have set the visibility of groupLoginConfig,
            // cbx_enableMesUpload and the procedure group.
            InitHideAutomaticLayout(this);
        }
        private void cbx_enableCertValidate_CheckedChanged(object sender, EventArgs e)
        {
            // The manual certification button is usable only while certification is enabled.
            btn_CertValidate.Enabled = cbx_enableCertValidate.Checked;
        }

        private void btn_CertValidate_Click(object sender, EventArgs e)
        {
            // A manual run uses the text box values shown on screen but the URL already saved in
            // _sysConfig, so a grid edit that has not been applied is ignored.
            WELNOTRO_CertValidate();
        }
        /// <summary>
        /// 活化分容人员岗位认证
        /// </summary>
        public void WELNOTRO_CertValidate()
        {
            try
            {
                AutoLine.AutoLine.CertValidate_WELNOTRO certValidateWELNOTRO = new AutoLine.AutoLine.CertValidate_WELNOTRO();
                certValidateWELNOTRO.operatorNo = txtOperatorNo.Text;
                certValidateWELNOTRO.processCode = txtProcessCode.Text;
                certValidateWELNOTRO.centerNo = txtCenterNo.Text;
                // The center number is sent twice, as both centerNo and deviceDcNo.
                certValidateWELNOTRO.deviceDcNo = txtCenterNo.Text;
                bool reVal = WELNOTRO_MesCertValidate(certValidateWELNOTRO);
                // The shared validated info is replaced only on success; a failure keeps the
                // previous value.
                if (reVal == true)
                {
                    AutoLine.AutoLine.WELNOTROValidatedInfo = certValidateWELNOTRO;
                }               
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged, and this layer shows no message box for them.
                LogFile.LogErr(ex.ToString());
            }
        }

        private bool WELNOTRO_MesCertValidate(AutoLine.AutoLine.CertValidate_WELNOTRO data)
        {
            try
            {
                // The login time is stamped just before serialization, as local time in
                // year-month-day hour:minute:second form.
                data.loginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string postdata = Newtonsoft.Json.JsonConvert.SerializeObject(data);
                string rvStr = string.Empty;

                // A null map or a missing workCertificateValidate key throws here. The outer catch
                // then logs it and returns false without showing a message box.
                string postUrl = _sysConfig.HZHPMESInterfaceAddress[Common.MiniCellConfig.HZHPMESInterface.workCertificateValidate];

                if (_sysConfig.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("WELNOTRO_MesRecordResultUp() 参数为{0}", postdata));
                }
                // DebugMode swaps the HTTP post for a fixed JSON reply string.
                if (_sysConfig.DebugMode)
                {
                    rvStr = "{\"code\":0,\"message\":\"成功\",\"data\":\"\"}";
                }
                else
                {
                    using (new Common.FuncTime("WELNOTRO_MesCertValidate", 5000, true))
                    {
                        // PostResponse returns the response body, an empty string on a non-success
                        // status, or exception text. Text that is not JSON fails parsing below and
                        // is shown to the user.
                        rvStr = PostResponse(postUrl, postdata);
                    }
                }
                if (_sysConfig.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("WELNOTRO_MesCertValidate()返回值为{0}", rvStr));
                }
                AutoLine.AutoLine.MesReturnWELNOTRO mr = new AutoLine.AutoLine.MesReturnWELNOTRO();
               
                try
                {
                    mr = Newtonsoft.Json.JsonConvert.DeserializeObject<AutoLine.AutoLine.MesReturnWELNOTRO>(rvStr);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                    MessageBox.Show(Common.Resource.Resource.certVilidFail + rvStr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                // A reply that deserializes to null counts as a failure, and the raw text is
                // shown.
                if (mr == null)
                {
                    LogFile.LogErr("WELNOTRO_MesCertValidate返回值格式化为空，返回字符串：" + rvStr);
                    MessageBox.Show(string.Format(Common.Resource.Resource1.failed, Common.Resource.Resource.CertValidate) + rvStr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Only code 20000 counts as success. For example, a reply with code 500 and a
                // message has both formatted into the errcode text for the log and the error box.
                if (mr.code != 20000)
                {
                    string strerrcode = string.Format(Common.Resource.Resource2.errcode, mr.code, mr.message);
                    LogFile.LogErr(strerrcode);
                    MessageBox.Show(string.Format(Common.Resource.Resource1.failed, Common.Resource.Resource.CertValidate) + strerrcode, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                LogFile.LogHit("上岗资质认证成功！"+postdata);
                MessageBox.Show(Common.Resource.Resource.CertValidateSuccess+postdata, Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WELNOTRO_MesCertValidate()异常:" + ex.ToString());
                return false;
            }
        }
        private string PostResponse(string url, string postData)
        {
            try
            {
                string result = string.Empty;
                // ServicePointManager's protocol setting is process-wide, so it also applies to
                // other connections made afterwards.
                if (url.StartsWith("https"))
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;
                }
                System.Net.Http.HttpContent httpContent = new System.Net.Http.StringContent(postData);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient();

                // .Result blocks the calling thread until the response arrives; for the
                // certification button that is the UI thread.
                System.Net.Http.HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;

                // On a non-success status the response body is dropped and an empty string is
                // returned.
                if (response.IsSuccessStatusCode)
                {
                    result = response.Content.ReadAsStringAsync().Result;
                    return result;
                }
                else
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are returned as text rather than thrown, so callers can only spot
                // this failure by the content of the reply.
                return ex.ToString();
            }
        }
    }
}
