/*
 * A settings dialog that edits one RQConfig held in _config. On Load, SetConfig copies the Url,
 * Topic, Site, IP, project name and device-to-resource map into the text boxes and grid. On OK,
 * ConfigCheck validates every field. The values are then written back into that same _config
 * object, saved to an INI file in the config directory, and the form is minimized rather than
 * closed. A context-menu Delete removes the selected grid rows after a Yes/No confirmation.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Common;
using System.Windows.Forms;
using Steps;

namespace BTS.Manual.ALDETOR_Kafka
{
    /// <summary>
    /// Kafka配置窗体
    /// </summary>
    public partial class RQKafkaConfig : System.Windows.Forms.Form
    {
        /// <summary>参数设置</summary>
        public RQConfig _config = new RQConfig();
        /// <summary>
        /// Used both as the INI file name under the config directory and as the application name
        /// passed to IniAttribute.SaveIniConfig.
        /// </summary>
        private const string ConfigApp = "RQConfig";

        public RQKafkaConfig()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Runs after InitializeComponent so the resource strings replace the designer texts;
            // lblUrl, lblTopic and lblIP keep their designer text.
            RefreshLanguage();
        }
        public void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.argConf;
            lblSite.Text = Common.Resource.Resource.ConfigMesLogText6;
            lblProjectName.Text = Common.Resource.Resource.ProjectName;
            groupDevRemark.Text = Common.Resource.Resource.ResourceNum;
            DeviceID.HeaderText = Common.Resource.Resource.devID;
            ResNo.HeaderText = Common.Resource.Resource.ResourceNum;
            btnOK.Text = Common.Resource.Resource.ok;
            ToolStripMenuItemDel.Text = Common.Resource.Resource.delete;
        }

        private void RQKafkaConfig_Load(object sender, EventArgs e)
        {
            // Fields are filled at Load rather than in the constructor, so a config assigned to
            // _config after construction but before the form loads is what the user sees.
            SetConfig();
        }
        private void SetConfig()
        {
            txtUrl.Text = _config.Url;
            txtTopic.Text = _config.Topic;
            txtSite.Text = _config.Site;
            txtIP.Text = _config.IP;
            txtProjectName.Text = _config.Projectname;
            // Clearing first keeps a repeated SetConfig from appending a second copy of every row.
            dataGridViewDevRemark.Rows.Clear();
            foreach (KeyValuePair<UInt32, string> item in _config.resouce)
            {
                dataGridViewDevRemark.Rows.Add(item.Key, item.Value);
            }
        }

        private void SaveConfig()
        {
            // The path is the config directory plus a backslash plus ConfigApp, so the file is
            // named after the INI section.
            string fileName = Common.BTS.ConfigDir() + "\\" + RQKafkaConfig.ConfigApp;

            SaveConfigByini(_config, fileName);

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validation runs before any assignment, so a rejected input leaves _config exactly as
            // it was.
            if(!ConfigCheck())
            {
                return;
            }

            _config.Url = txtUrl.Text;
            _config.Topic = txtTopic.Text;
            _config.Site = txtSite.Text;
            _config.IP = txtIP.Text;
            _config.Projectname = txtProjectName.Text;
            // The map is rebuilt from the grid. Assigning through the indexer means a device
            // number entered twice keeps the later row's resource number instead of throwing.
            _config.resouce.Clear();
            // The loop stops before the last row, which in a grid that lets users add rows is the
            // uncommitted new row; ConfigCheck uses the same bound, so every row read here has
            // been validated.
            for(int i = 0; i< dataGridViewDevRemark.Rows.Count - 1; i++)
            {
                // ConfigCheck rejects blank cells and device numbers that are not numeric text
                // within the UInt32 range.
                UInt32 devid = Convert.ToUInt32(dataGridViewDevRemark.Rows[i].Cells[DeviceID.Index].Value);
                // ConfigCheck has already rejected null or blank resource cells, so ToString is
                // not called on null here.
                string resnor = dataGridViewDevRemark.Rows[i].Cells[ResNo.Index].Value.ToString();
                _config.resouce[devid] = resnor;
            }

            SaveConfig();
            // Minimizing keeps the form and its updated _config alive for the code that opened it.
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Checks the fields in on-screen order and stops at the first failure, showing an error
        /// that names that field and returning false.
        /// </summary>
        private bool ConfigCheck()
        {
            if (string.IsNullOrWhiteSpace(txtUrl.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblUrl.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtTopic.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblTopic.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtSite.Text))
            {
                // The message uses the resource string that RefreshLanguage also puts on lblSite,
                // so the wording matches the label.
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.ConfigMesLogText6), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtIP.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblIP.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtProjectName.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.ProjectName), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A device cell passes only if it is non-blank and parses as UInt32: "42" passes,
            // while "-1", "12a" and "4294967296" all fail.
            for (int i = 0; i < dataGridViewDevRemark.Rows.Count - 1; i++)
            {
                if (dataGridViewDevRemark.Rows[i].Cells[DeviceID.Index].Value == null || string.IsNullOrWhiteSpace(dataGridViewDevRemark.Rows[i].Cells[DeviceID.Index].Value.ToString())
                    || !UInt32.TryParse(dataGridViewDevRemark.Rows[i].Cells[DeviceID.Index].Value.ToString(), out _))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.devID), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (dataGridViewDevRemark.Rows[i].Cells[ResNo.Index].Value == null || string.IsNullOrWhiteSpace(dataGridViewDevRemark.Rows[i].Cells[ResNo.Index].Value.ToString()))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.ResourceNum), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Static, so it needs no open form. A null config returns without writing anything. Any
        /// exception is logged and shown in a message box only when TestSimuIni reports client
        /// debug mode.
        /// </summary>
        public static void SaveConfigByini(RQConfig sysConfig, string strPath)
        {
            try
            {
                if (sysConfig == null)
                    return;
                // Empties the shared ComSaveIni buffer before SaveIniConfig fills it and SaveIni
                // writes it to strPath, in that order.
                ComSaveIni.dicPathAndContent?.Clear();
                IniAttribute.SaveIniConfig(sysConfig, strPath, ConfigApp, sysConfig.SaveSpecial);
                ComSaveIni.SaveIni(strPath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SaveConfigByini RQConfig Exception:" + ex.ToString());
                if (TestSimuIni.IsBTSClientDebug())
                    MessageBox.Show(ex.ToString());
            }
        }
        private void ToolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is found through the menu's SourceControl rather than the
                // dataGridViewDevRemark field, so the handler works for whichever grid opened the
                // menu.
                DataGridView dataView = GetMenuDataGridView(sender);
                if (dataView == null)
                    return;
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                var dic = NetCommWnd.GetSelectRow(dataView);
                // Rows are removed by the indices returned as the dictionary's keys.
                foreach (var item in dic)
                    dataView.Rows.RemoveAt(item.Key);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Walks from the clicked item to its owning ContextMenuStrip and then to the control that
        /// opened it, returning null as soon as any step is not of the expected type.
        /// </summary>
        protected DataGridView GetMenuDataGridView(object sender)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi == null)
                return null;
            ContextMenuStrip cms = tsmi.Owner as ContextMenuStrip;
            if (cms == null)
                return null;
            DataGridView dgv = cms.SourceControl as DataGridView;
            if (dgv == null)
                return null;
            return dgv;
        }

    }

    /// <summary>
    /// 配置信息
    /// </summary>
    [Serializable]
    public class RQConfig
    {
        /// <summary>Url</summary>
        [IniConventionalAttributes]
        public string Url { get; set; }
        /// <summary>Topic</summary>
        [IniConventionalAttributes]
        public string Topic { get; set; }

        /// <summary>站点</summary>
        [IniConventionalAttributes]
        public string Site { get; set; }
        /// <summary>IP</summary>
        [IniConventionalAttributes]
        public string IP { get; set; }
        /// <summary>项目名称</summary>
        [IniConventionalAttributes]
        public string Projectname { get; set; }


        /// <summary>
        /// Initialized non-null, so on a fresh RQConfig the foreach in SetConfig and the Clear in
        /// btnOK_Click both work.
        /// </summary>
        private Dictionary<UInt32, string> _resouce = new Dictionary<UInt32, string>();
        /// <summary>设备号与资源号</summary>
        [IniConventionalAttributes]
        public Dictionary<UInt32, string> resouce { get => _resouce; set => _resouce = value; }


        internal void LoadSpecial(RQConfig sysConfig, PropertyInfo pinfo, string str, string AppPath)
        {
        }
        /// <summary>
        /// Both hooks have empty bodies; SaveSpecial is passed as the callback argument to
        /// IniAttribute.SaveIniConfig.
        /// </summary>
        internal void SaveSpecial(RQConfig sysConfig, PropertyInfo pinfo, object obj, string AppPath)
        {
        }
    }
}
