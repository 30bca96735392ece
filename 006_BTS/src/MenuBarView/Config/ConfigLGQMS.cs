/*
 * Loads and saves the Solace connection settings (address, credentials, VPN name, device and
 * client names, channel-status upload interval and the two queue names) between the BTS.ini
 * section DefaultDir and this form's text boxes. SetConfigToDisplay fills the boxes from the ini
 * file, falling back to built-in defaults for empty keys, and GetConfigFromDisplay validates the
 * address, writes every box back and restarts the _LGQMSServer connection when any stored value
 * changed. The label above the fields only raises OnClicked so a host view can react. Both config
 * methods read and write the same nine ini keys.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CommonCtrlEx;
using System.Net;
using System.Linq;
using Common;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigLGQMS : Form
    {
        #region 成员及属性

        /// <summary>
        /// Connection manager assigned from outside the form; it may stay null, in which case
        /// saving changed settings only updates the ini file.
        /// </summary>
        public BTS.PipeAPI.LGQMSManager _LGQMSServer;

        #endregion

        #region 构造函数


        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigLGQMS()
        {

            // InitializeComponent must run first, because RefreshLanguage writes into labels it
            // creates.
            InitializeComponent();
            RefreshLanguage();
            return;
        }
        #endregion

        #region 语言

        /// <summary>
        /// Replaces the designer text of five labels with localized resource strings; the VPN,
        /// client, queue and interval labels keep their designer text.
        /// </summary>
        public void RefreshLanguage()
        {
            lblAPIConfig.Text = "Solace" + Common.Resource.Resource.connect + Common.Resource.Resource.set;
            lblUserName.Text = Common.Resource.Resource.userName + ":";
            lblPassword.Text = Common.Resource.Resource.pwd + ":";
            lblIPAddr.Text = Common.Resource.Resource.IPAddress + ":";
            lblDevName.Text = Common.Resource.Resource.deviceCode + ":";
        }
        #endregion

        #region 显示界面
        /// <summary>
        /// Forwards the click with the original sender and arguments; with no subscribers nothing
        /// happens.
        /// </summary>
        private void APIConfig_Click(object sender, EventArgs e)
        {
            OnClicked?.Invoke(sender, e);
            return;
        }
        #endregion

        /// <summary>
        /// 单击编辑文本框事件
        /// </summary>
        public event EventHandler OnClicked;
        /// <summary>
        /// 把文本框元素转换成文件
        /// </summary>
        /// <param name="sysSet">系统设置</param>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            //判断ip地址格式是否有效

            string ipStr = this.txtIPAddr.Text;

            // A single valid IP passes straight through; otherwise the text must be exactly two
            // comma-separated IPs, so "A,B" is checked part by part while a three-part list or any
            // other text is rejected.
            if (!Common.ValueValidate.IsIP(ipStr))
            {
                string[] ips = ipStr.Split(',');
                if (ips.Count() == 2)
                {
                    foreach (var ip in ips)
                    {
                        // Each part is validated as it stands, so a space after the comma is part
                        // of the second address.
                        if (!Common.ValueValidate.IsIP(ip))
                        {
                            string s1 = string.Format(Common.Resource.Resource1.ParamFormatErr, ip);
                            Common.LogFile.LogErr(s1);
                            MessageBox.Show(s1, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returning here, before any ini write, leaves the stored settings and
                            // the running connection untouched.
                            return;
                        }
                    }
                }
                else
                {
                    string s1 = string.Format(Common.Resource.Resource1.ParamFormatErr, ipStr);
                    Common.LogFile.LogErr(s1);
                    MessageBox.Show(s1, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Old values are read before the writes below overwrite them; reading afterwards would
            // make every comparison equal and the restart would never run. A missing key reads as
            // an empty string.
            string oldIPAddr = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "IPAddr_LGAPI", "");
            string oldUserName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "UserName_LGAPI", "");
            string oldPassword = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "Password_LGAPI", "");
            string oldVPNName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "VPNName_LGAPI", "");
            string oldDevName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "");
            string oldClientName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ClientName_LGAPI", "");
            string oldUpChlStatusInterval = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "UpChlStatusInterval_LGAPI", "");
            string oldORTtoQMS = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ORTtoQMS_LGAPI", "");
            string oldQMStoORT = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "QMStoORT_LGAPI", "");

            // All nine keys are written on every successful save, even when a value has not
            // changed.
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "IPAddr_LGAPI", this.txtIPAddr.Text);
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "UserName_LGAPI", this.txtUserName.Text);
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "Password_LGAPI", this.txtPassword.Text);
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "VPNName_LGAPI", this.txtVPNName.Text);
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", this.txtDevName.Text);
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ClientName_LGAPI", this.txtClientName.Text);
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "UpChlStatusInterval_LGAPI", this.txtUploadChlStatusInterval.Text);
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ORTtoQMS_LGAPI", this.txtORTtoQMS.Text);
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "QMStoORT_LGAPI", this.txtQMStoORT.Text);

            // One differing value is enough to restart; for example changing only the interval
            // from 60 to 30 still restarts the connection.
            if (!string.Equals(oldIPAddr, this.txtIPAddr.Text) ||
                !string.Equals(oldUserName, this.txtUserName.Text) ||
                !string.Equals(oldPassword, this.txtPassword.Text) ||
                !string.Equals(oldVPNName, this.txtVPNName.Text) ||
                !string.Equals(oldDevName, this.txtDevName.Text) ||
                !string.Equals(oldClientName, this.txtClientName.Text) ||
                !string.Equals(oldUpChlStatusInterval, this.txtUploadChlStatusInterval.Text) ||
                !string.Equals(oldORTtoQMS, this.txtORTtoQMS.Text) ||
                !string.Equals(oldQMStoORT, this.txtQMStoORT.Text)
                )
            {
                Common.LogFile.LogHit("Restart Solace Connect");
                // Restarts by disposing and then starting the same manager instance; both calls
                // are skipped when no manager is assigned.
                _LGQMSServer?.Dispose();
                _LGQMSServer?.Start();
            }
            return;
        }
        /// <summary>
        /// 把文件转换成文本框元素
        /// </summary>
        /// <param name="sysSet">系统设置</param>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            // Outside URL start mode the text boxes are left as they are and nothing is read from
            // the file.
            if (sysSet.StartModee == SystemSet.StartMode.URL)//配置时才从文件读
            {
                #region IPAddr
                string iPAddr_LGAPI = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "IPAddr_LGAPI", "");
                if (!string.IsNullOrEmpty(iPAddr_LGAPI))
                {
                    this.txtIPAddr.Text = iPAddr_LGAPI;
                }
                else
                {
                    // Each field follows the same rule: a non-empty stored value wins, an empty or
                    // missing key shows the default.
                    this.txtIPAddr.Text = "10.93.120.245";//新建之后,默认地址
                }
                #endregion

                #region UserName
                string userName_LGAPI = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "UserName_LGAPI", "");
                if (!string.IsNullOrEmpty(userName_LGAPI))
                {
                    this.txtUserName.Text = userName_LGAPI;
                }
                else
                {
                    this.txtUserName.Text = "default";//新建之后,默认用户名
                }
                #endregion

                #region Password
                string password_LGAPI = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "Password_LGAPI", "");
                // Password is the one field with no fallback, so a missing key leaves the box
                // empty.
                this.txtPassword.Text = password_LGAPI;

                #endregion

                #region VPNName
                string vPNName_LGAPI = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "VPNName_LGAPI", "");
                if (!string.IsNullOrEmpty(vPNName_LGAPI))
                {
                    this.txtVPNName.Text = vPNName_LGAPI;
                }
                else
                {
                    this.txtVPNName.Text = "default";//新建之后,默认VPNName
                }
                #endregion

                #region DevName
                string devName_LGAPI = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "");
                if (!string.IsNullOrEmpty(devName_LGAPI))
                {
                    this.txtDevName.Text = devName_LGAPI;
                }
                else
                {
                    // A missing device code defaults to this machine's DNS host name.
                    this.txtDevName.Text = Dns.GetHostName();//新建之后,默认设备编号
                }
                #endregion

                #region ClientName
                string clientName_LGAPI = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ClientName_LGAPI", "");
                if (!string.IsNullOrEmpty(clientName_LGAPI))
                {
                    this.txtClientName.Text = clientName_LGAPI;
                }
                else
                {
                    this.txtClientName.Text = "default";//新建之后,默认ClientName
                }
                #endregion

                #region 上传通道状态间隔
                string upChlStatusInterval_LGAPI = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "UpChlStatusInterval_LGAPI", "");
                if (!string.IsNullOrEmpty(upChlStatusInterval_LGAPI))
                {
                    this.txtUploadChlStatusInterval.Text = upChlStatusInterval_LGAPI;
                }
                else
                {
                    // Shown beside the "min" label, so the default means 60 minutes; the designer
                    // restricts this box to integer input.
                    this.txtUploadChlStatusInterval.Text = "60";//新建之后,默认上传通道状态间隔
                }
                #endregion

                #region ORTtoQMS
                string oRTtoQMS_LGAPI = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ORTtoQMS_LGAPI", "");
                if (!string.IsNullOrEmpty(oRTtoQMS_LGAPI))
                {
                    this.txtORTtoQMS.Text = oRTtoQMS_LGAPI;
                }
                else
                {
                    // Default queue names used when the ini key is empty; saving the form then
                    // writes them into the file.
                    this.txtORTtoQMS.Text = "PROC_TYPE/LGES_DEV_ECM_QMS/ORT_ENGN/NJ_ORT";//新建之后,默认ORTtoQMS topic
                }
                #endregion

                #region QMStoORT

                string qMStoORT_LGAPI = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "QMStoORT_LGAPI", "");
                if (!string.IsNullOrEmpty(qMStoORT_LGAPI))
                {
                    this.txtQMStoORT.Text = qMStoORT_LGAPI;
                }
                else
                {
                    this.txtQMStoORT.Text = "PROC_TYPE/LGES_DEV_ECM_QMS/QMS_ENGN/SA_QMS";//新建之后,默认QMStoORT topic
                }
                #endregion
            }
            return;
        }
    }
}
