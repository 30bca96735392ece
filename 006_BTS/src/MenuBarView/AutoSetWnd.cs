/*
 * Edits the automatic-backup and battery-model settings in one dialog. The constructor wraps the
 * config object in an embedded backup-settings form. On Load, saved backup parameters are read
 * from a file into that form, then the config values fill the check boxes, the address box and the
 * model grid. OK lets the backup form validate first, saves its parameters to the same file, then
 * copies the dialog's fields back into the config object. Because Load reads the config, any
 * replacement through SysConfig has to happen before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BTS.MenuBarView
{
    public partial class AutoSetWnd : Form
    {
        private Steps.BackupSet _backup = null;
        public Common.SysConfigParam SysConfig { get { return _sysConfig; } set { _sysConfig = value; } }
        List<string> listData = new List<string>();
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        public Network.Client CurrClient { get; set; }

        string strPath = Common.BTS.ConfigDir() + @"\AutoBackupParam.config";
        public AutoSetWnd()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
            // The backup form receives whichever config object is held at this moment, so a later
            // SysConfig assignment is not passed to it.
            this._backup = new Steps.BackupSet(_sysConfig, false);
        }

        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.set;
            lblLink.Text = Common.Resource.Resource.ConfigWcfText4;
            btnOK.Text = Common.Resource.Resource.ok;
            btnChannel.Text = Common.Resource.Resource.cancel;
            MenuItemDel.Text = Common.Resource.Resource.delete;
            ckbatteryCheck.Text = Common.Resource.Resource.batteryTypeCheck;
            ckBackUp.Text = Common.Resource.Resource.standBackupExport;
            colINdex.HeaderText = Common.Resource.Resource.index;
            colType.HeaderText = Common.Resource.Resource.Model1;
        }

        private void AutoSetWnd_Load(object sender, EventArgs e)
        {
            InitBackupWnd();
            SetConfig();
        }


        private void InitBackupWnd()
        {
            // If there is no saved file, or it deserializes to null, the backup form keeps its
            // defaults.
            if (File.Exists(this.strPath))
            {
                Common.BackupParam temp = Common.Serializer.DeserializeBinary<Common.BackupParam>(this.strPath, Encoding.UTF8, "InitBackupWnd");
                if (temp != null)
                {
                    this._backup.Set(temp);
                }
            }

            // A Form must have TopLevel turned off before it can be added as a child control of
            // the panel.
            this._backup.TopLevel = false;
            this.pnlBackUpSet.Controls.Add(this._backup);
            this._backup.Dock = DockStyle.Fill;
            this._backup.Show();
        }

        /// <summary>
        /// 当前配置显示
        /// </summary>
        private void SetConfig()
        {
            ckBackUp.Checked = _sysConfig.sysSet.IndependentBackup;//独立备份导出
            ckbatteryCheck.Checked = _sysConfig.sysSet.BatteryTypeCheck;//电池型号校验
            txtThirdLink.Text = _sysConfig.sysSet.ThirdLink;//第三方系统地址
                                                                  //型号
            if (_sysConfig.sysSet.listBatteryType != null && _sysConfig.sysSet.listBatteryType.Count > 0)
            {
                for (int i = 0; i < _sysConfig.sysSet.listBatteryType.Count; i++)
                {
                    dataGridViewBatteryType.Rows.Add(i + 1, _sysConfig.sysSet.listBatteryType[i]);
                    listData.Add(_sysConfig.sysSet.listBatteryType[i]);
                }
            }
        }

        /// <summary>
        /// 从界面获取配置信息
        /// </summary>
        private void GetConfig()
        {
            _sysConfig.sysSet.IndependentBackup = ckBackUp.Checked;
            _sysConfig.sysSet.BatteryTypeCheck = ckbatteryCheck.Checked;
            _sysConfig.sysSet.ThirdLink = txtThirdLink.Text;
            // The list must already exist here, because Clear is called without a null check.
            _sysConfig.sysSet.listBatteryType.Clear();
            // Stopping at Count - 1 skips the grid's trailing blank row for new input. Blank or
            // whitespace-only model cells are dropped, so the saved list can be shorter than the
            // grid.
            for (int i = 0; i < dataGridViewBatteryType.Rows.Count - 1; i++)
            {
                string rowText = Convert.ToString(dataGridViewBatteryType.Rows[i].Cells[1].Value);
                if (!string.IsNullOrWhiteSpace(rowText))
                {
                    _sysConfig.sysSet.listBatteryType.Add(rowText);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When the backup form rejects its input, nothing is saved or copied back and the
            // dialog stays open.
            if (!this._backup.OnApply()) return;
            if (this._backup != null)
            {
                Common.Serializer.SerializeBinary(this._backup.BackupParam, this.strPath, Encoding.UTF8);
            }

            GetConfig();
            this.Close();
        }

        private void btnChannel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = GetMenuDataGridView(sender);
                if (dgv == null) return;

                // Nothing is removed unless the user answers Yes.
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                Dictionary<int, DataGridViewRow> Rows = Steps.NetCommWnd.GetSelectRow(dgv, false);
                // listData is refreshed from the grid so rows typed in since loading are kept.
                listData.Clear();
                for (int r = 0; r < dgv.Rows.Count; r++)
                {
                    if (!dgv.Rows[r].IsNewRow) listData.Add(Convert.ToString(dgv.Rows[r].Cells[1].Value));
                }
                foreach (KeyValuePair<int, DataGridViewRow> e1 in Rows)
                {
                    listData.RemoveAt(e1.Key);
                    dgv.Rows.RemoveAt(e1.Key);

                }
                // The grid is rebuilt from listData so the row numbers stay consecutive. For
                // example, deleting B from A, B, C gives 1 A, 2 C.
                dataGridViewBatteryType.Rows.Clear();
                for (int i = 0; i < listData.Count; i++)
                {
                    dataGridViewBatteryType.Rows.Add(new object[] { i + 1, listData[i] });
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Goes from the clicked menu item to its ContextMenuStrip and then to SourceControl, the
        /// control the menu was opened on. It returns null if any link is not of the expected type.
        /// </summary>
        protected DataGridView GetMenuDataGridView(object sender)
        {
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            if (menu == null) return null;

            ContextMenuStrip owner = menu.Owner as ContextMenuStrip;
            if (owner == null) return null;

            DataGridView dgv = owner.SourceControl as DataGridView;
            if (dgv == null) return null;
            return dgv;
        }
    }
}
