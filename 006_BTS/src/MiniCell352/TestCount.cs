/*
 * Shows and edits the cumulative test, fault/NG and OK counters kept in an INI file under the
 * configuration directory. On Load the form picks its layout and reads the counters. The Clear
 * buttons only change the textboxes, and only after a password check. OK writes the values back
 * and closes. FlexCell start mode adds an OK counter and uses different INI keys. After a full
 * reset in that mode, it also zeroes a counter row in a MySQL database reached through autoLine.
 */
using AutoLine;
using Common;
using Network;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public class TestCount : Form
    {
        private Client _client;

        private SysConfigParam _sysConfig;

        private AutoLine.AutoLine _autoLine;

        private IContainer components = null;

        private CommonCtrl.LimitTextBox txtTestCount;

        private CommonCtrl.LimitTextBox txtNGCount;

        private Button btnTestCount;

        private Button btnNGCount;

        private Button btnOK;

        private Label lblTestCount;

        private Label lblNGCount;

        private Label lblOK;

        private CommonCtrl.LimitTextBox txtOKCount;

        /// <summary>
        /// Base name of the INI file, giving ConfigDir() + "\" + name + ".ini". Set it before the
        /// form loads, because Load and OK both build the path from it.
        /// </summary>
        private string _configFileName = "MiniCell";

        /// <summary>
        /// Set only by the NG Clear button in FlexCell mode. It is never reset, and it decides
        /// whether OK also clears the database row.
        /// </summary>
        private bool _countsCleared;

        public string ConfigFileName
        {
            get
            {
                return _configFileName;
            }
            set
            {
                _configFileName = value;
            }
        }

        public AutoLine.AutoLine autoLine
        {
            get
            {
                return _autoLine;
            }
            set
            {
                _autoLine = value;
            }
        }

        public TestCount(Client client, SysConfigParam sysConfig)
        {
            InitializeComponent();
            _client = client;
            _sysConfig = sysConfig;
            base.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            btnTestCount.Text = Common.Resource.Resource.Clear;
            btnNGCount.Text = Common.Resource.Resource.Clear;
            btnOK.Text = Common.Resource.Resource.ok;
            lblTestCount.Text = Common.Resource.Resource.cumulativeTestCount;
            lblNGCount.Text = Common.Resource.Resource.cumulativeFaultCount;
            lblOK.Text = Common.Resource.Resource.OKCount;
            Text = Common.Resource.Resource.countStatistics;
        }

        /// <summary>
        /// Only changes the textbox, and nothing is saved until OK. In FlexCell mode InitShow hides
        /// this button.
        /// </summary>
        private void btnTestCount_Click(object sender, EventArgs e)
        {
            if (UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.undefine))
            {
                txtTestCount.Text = "0";
            }
        }

        private void btnNGCount_Click(object sender, EventArgs e)
        {
            if (!UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.undefine))
            {
                return;
            }
            // In FlexCell mode one clear resets all three counters together. In other modes it
            // resets only the fault count.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FlexCell)
            {
                txtNGCount.Text = "0";
                txtTestCount.Text = "0";
                txtOKCount.Text = "0";
                _countsCleared = true;
            }
            else
            {
                txtNGCount.Text = "0";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With the default name "MiniCell", this gives ConfigDir() + "\MiniCell.ini".
            string configFile = Common.BTS.ConfigDir() + "\\" + _configFileName + ".ini";
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FlexCell)
            {
                // These keys must match the ones read in TestCount_Load. In FlexCell mode the NG
                // count uses key "NGCount", while other modes store it under "FaultSum".
                IniFile.Write(configFile, "BTS", "TestCount", txtTestCount.Text);
                IniFile.Write(configFile, "BTS", "NGCount", txtNGCount.Text);
                IniFile.Write(configFile, "BTS", "OKCount", txtOKCount.Text);
                // Runs on OK in FlexCell mode only after the counters were reset, and dereferences
                // autoLine, which must be assigned first.
                if (_countsCleared)
                {
                    ClearDateBase();
                }
            }
            else
            {
                IniFile.Write(configFile, "BTS", "TestCount", txtTestCount.Text);
                IniFile.Write(configFile, "BTS", "FaultSum", txtNGCount.Text);
            }
            // Only this handler writes the counters, so closing the form any other way throws away
            // cleared values.
            Close();
        }

        private void TestCount_Load(object sender, EventArgs e)
        {
            // Runs before the counters are read, so in FlexCell mode the OK counter controls are
            // visible before they are filled. A missing key reads as "0".
            InitShow();
            string configFile = Common.BTS.ConfigDir() + "\\" + _configFileName + ".ini";
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FlexCell)
            {
                txtTestCount.Text = IniFile.Read(configFile, "BTS", "TestCount", "0", 1024);
                txtNGCount.Text = IniFile.Read(configFile, "BTS", "NGCount", "0", 1024);
                txtOKCount.Text = IniFile.Read(configFile, "BTS", "OKCount", "0", 1024);
            }
            else
            {
                txtTestCount.Text = IniFile.Read(configFile, "BTS", "TestCount", "0", 1024);
                txtNGCount.Text = IniFile.Read(configFile, "BTS", "FaultSum", "0", 1024);
            }
        }

        /// <summary>
        /// Does nothing outside FlexCell mode. In FlexCell mode it replaces the two label texts set
        /// by RefreshLanguage with fixed text.
        /// </summary>
        private void InitShow()
        {
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FlexCell)
            {
                btnTestCount.Visible = false;
                txtOKCount.Visible = true;
                lblOK.Visible = true;
                lblNGCount.Text = "NG数量";
                lblTestCount.Text = "总数";
            }
        }

        private void ClearDateBase()
        {
            // REPLACE INTO overwrites any existing row with id 1, or inserts it, so all three
            // database counters end up at 0.
            string cmdText = "REPLACE INTO xnzd_dcir_testcount (id,testcount,ok,ng) values (1,0,0,0)";
            MySqlHelper.ExecuteNonQuery(_autoLine.Config.DplIP, _autoLine.Config.DplDbName, _autoLine.Config.DplUserName, _autoLine.Config.DplPwd, _autoLine.Config.DplPort, cmdText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TestCount));
            btnTestCount = new Button();
            btnNGCount = new Button();
            btnOK = new Button();
            lblTestCount = new Label();
            lblNGCount = new Label();
            txtNGCount = new CommonCtrl.LimitTextBox();
            txtTestCount = new CommonCtrl.LimitTextBox();
            lblOK = new Label();
            txtOKCount = new CommonCtrl.LimitTextBox();
            SuspendLayout();
            btnTestCount.Location = new Point(263, 36);
            btnTestCount.Name = "btnTestCount";
            btnTestCount.Size = new Size(75, 23);
            btnTestCount.TabIndex = 2;
            btnTestCount.Text = "清除";
            btnTestCount.UseVisualStyleBackColor = true;
            btnTestCount.Click += new EventHandler(btnTestCount_Click);
            btnNGCount.Location = new Point(263, 74);
            btnNGCount.Name = "btnNGCount";
            btnNGCount.Size = new Size(75, 23);
            btnNGCount.TabIndex = 3;
            btnNGCount.Text = "清除";
            btnNGCount.UseVisualStyleBackColor = true;
            btnNGCount.Click += new EventHandler(btnNGCount_Click);
            btnOK.Location = new Point(263, 112);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 4;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            lblTestCount.AutoSize = true;
            lblTestCount.Location = new Point(21, 40);
            lblTestCount.Name = "lblTestCount";
            lblTestCount.Size = new Size(77, 12);
            lblTestCount.TabIndex = 5;
            lblTestCount.Text = "累计测试次数";
            lblNGCount.AutoSize = true;
            lblNGCount.Location = new Point(21, 80);
            lblNGCount.Name = "lblNGCount";
            lblNGCount.Size = new Size(77, 12);
            lblNGCount.TabIndex = 6;
            lblNGCount.Text = "累计故障次数";
            txtNGCount.BackColor = Color.FromArgb(254, 240, 158);
            txtNGCount.BorderStyle = BorderStyle.FixedSingle;
            txtNGCount.Font = new Font("微软雅黑", 9f);
            txtNGCount.ForeColor = Color.FromArgb(36, 47, 68);
            txtNGCount.Location = new Point(115, 74);
            txtNGCount.Name = "txtNGCount";
            txtNGCount.ReadOnly = true;
            txtNGCount.Size = new Size(100, 23);
            txtNGCount.TabIndex = 1;
            txtNGCount.TextEncode = (Encoding)resources.GetObject("txtNGCount.TextEncode");
            txtTestCount.BackColor = Color.FromArgb(254, 240, 158);
            txtTestCount.BorderStyle = BorderStyle.FixedSingle;
            txtTestCount.Font = new Font("微软雅黑", 9f);
            txtTestCount.ForeColor = Color.FromArgb(36, 47, 68);
            txtTestCount.Location = new Point(115, 34);
            txtTestCount.Name = "txtTestCount";
            txtTestCount.ReadOnly = true;
            txtTestCount.Size = new Size(100, 23);
            txtTestCount.TabIndex = 0;
            txtTestCount.TextEncode = (Encoding)resources.GetObject("txtTestCount.TextEncode");
            lblOK.AutoSize = true;
            lblOK.Location = new Point(21, 117);
            lblOK.Name = "lblOK";
            lblOK.Size = new Size(41, 12);
            lblOK.TabIndex = 9;
            lblOK.Text = "OK数量";
            lblOK.Visible = false;
            txtOKCount.BackColor = Color.FromArgb(254, 240, 158);
            txtOKCount.BorderStyle = BorderStyle.FixedSingle;
            txtOKCount.Font = new Font("微软雅黑", 9f);
            txtOKCount.ForeColor = Color.FromArgb(36, 47, 68);
            txtOKCount.Location = new Point(115, 111);
            txtOKCount.Name = "txtOKCount";
            txtOKCount.ReadOnly = true;
            txtOKCount.Size = new Size(100, 23);
            txtOKCount.TabIndex = 7;
            txtOKCount.TextEncode = (Encoding)resources.GetObject("txtOKCount.TextEncode");
            txtOKCount.Visible = false;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(366, 168);
            Controls.Add(lblOK);
            Controls.Add(txtOKCount);
            Controls.Add(lblNGCount);
            Controls.Add(lblTestCount);
            Controls.Add(btnOK);
            Controls.Add(btnNGCount);
            Controls.Add(btnTestCount);
            Controls.Add(txtNGCount);
            Controls.Add(txtTestCount);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TestCount";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "次数统计";
            Load += new EventHandler(TestCount_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
