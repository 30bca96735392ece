/*
 * Lets an operator re-export stored test data by hand for chosen formation names. The caller sets
 * _autoLine, _listFormationName and Client before showing the form. Load fills the grid from the
 * list and shows the area box only for the two MES configuration types that IsUreAreaName checks.
 * On Export, each non-blank row is looked up in the database to find its device and unit, and a
 * FixtureStatus is built with the computed fixture number. StartExportThrow then runs on a
 * background task, exporting through AutoLine and then analysing the result.
 */
using Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace BTS.MiniCell352.ExportHistory
{
    public class ExportHistoryWnd : Form
    {
        /// <summary>
        /// Supplies Config and the export, analysis and tip methods. It must be assigned before the
        /// form loads, because Load already reads Config through IsUreAreaName.
        /// </summary>
        public AutoLine.AutoLine _autoLine;
        /// <summary>
        /// Formation names are copied into the grid once, on Load, and blank entries are skipped.
        /// </summary>
        public List<string> _listFormationName = new List<string>();
        private Client _client;
        public Client Client { get { return _client; } set { _client = value; } }

        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.DataGridViewNF dataGridViewManualExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFame;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label label4;
        private CommonCtrl.LimitTextBox txtAreaName;

        /// <summary>
        /// True only when a config exists and its MES URL type is one of the two values checked. In
        /// that case an area name is required before export and the area box is shown.
        /// </summary>
        public bool IsUreAreaName
        {
            get
            {
                if (null != _autoLine.Config)
                {
                    if (_autoLine.Config.selectMesUrlConfigType == AutoLine.AutoLine.MesUrlConfigType.AA库
                        || _autoLine.Config.selectMesUrlConfigType == AutoLine.AutoLine.MesUrlConfigType.老AA库)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        public ExportHistoryWnd()
        {
            InitializeComponent();

            Icon = Common.ProgramImage.Icon;

            RefreshLanguage();
        }

        public void RefreshLanguage()
        {         
            Text = Common.Resource.Resource.ManuallyExport;
            btnExport.Text = Common.Resource.Resource.export;
            colFame.HeaderText = Common.Resource.Resource.FormationName;
        }

        /// <summary>
        /// Checks the area name when it is required, then walks every grid row. The try wraps the
        /// whole loop, so an exception in one row, such as a non-numeric dev_uid, stops the rows
        /// after it and is shown and logged.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                
                //按区域导出
                if (IsUreAreaName)
                {
                    if (string.IsNullOrWhiteSpace(txtAreaName.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.inputRegionName);
                        return;
                    }
                }

                foreach (DataGridViewRow dr in dataGridViewManualExport.Rows)
                {
                    string formName = dr.Cells[colFame.Index].EditedFormattedValue.ToString();
             
                    if (!string.IsNullOrWhiteSpace(formName))
                    {
                        AutoLine.FixtureStatus fixStatus = new AutoLine.FixtureStatus();

                        //赋值区域名
                        fixStatus.MesRegionName = txtAreaName.Text;
                        fixStatus.FormationName = formName;
                        fixStatus.ListDevID.Add(1);
                        
                        // Servers at or above the WeiHu version keep these records in the table
                        // named test; older servers use test_note.
                        string table = "test_note";

                        if (_client.SvrVersion >= Common.Version.ServerVersion.WeiHu)
                        {
                            table = "test";
                        }

                        string strsql = "SELECT * FROM " + table + " WHERE test_name='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(formName) + "';";
                        DataView dv = Common.MySqlHelper.Execute(_client.SvrIP, strsql, false);
                        // A name with no matching row is reported and skipped, and the remaining
                        // rows still run.
                        if (dv.Count == 0)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.formNotExistInDB, formName));
                            continue;
                        }

                        string devuid = Common.Sql.ParseStr(dv, 0, "dev_uid");
                        string unitid = Common.Sql.ParseStr(dv, 0, "unit_id");
                        ushort devID = Common.ValueValidate.GetDevIDFromDevUid(Convert.ToUInt32(devuid));//夹具所在主机
                        // Fixture numbers run on across devices: with FixCountEachDev 8, device 2
                        // and unit_id 3 give (2 - 1) * 8 + 3 = 11.
                        fixStatus.FixtureID = (devID - 1) * _autoLine.Config.FixCountEachDev + Convert.ToInt32(unitid);
                        
                        // Each formation that is found gets its own task, so several exports can
                        // run at once while the form stays responsive.
                        MessageBox.Show(string.Format(Common.Resource.Resource1.formBeginExport, formName));
                        System.Threading.Tasks.TaskFactory taskfactory = new System.Threading.Tasks.TaskFactory();
                        taskfactory.StartNew(StartExportThrow, fixStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Common.LogFile.LogErr("ExportHistoryWnd btnExport_Click Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a pool thread. Analysis runs only if ExportDataThread left Exported true. The
        /// final GetAnalyticThrowFinished flag decides between a success tip and an error box.
        /// </summary>
        private void StartExportThrow(object objFix)
        {
            AutoLine.FixtureStatus objfix = objFix as AutoLine.FixtureStatus;

            if (objfix != null)
            {
                // These flags are read after the calls below, so they are cleared first to reflect
                // only this run.
                objfix.QueryFormationName = "";
                objfix.GetAnalyticThrowFinished = false;
                objfix.Exported = false;
                objfix.Progres = AutoLine.FixtureStatus.Progress.InExportingThrow;
                //导出数据为Tip，正常的提示信息
                _autoLine.SendTip(objfix.FixtureID, Common.Log.Leaver.N2Line2, string.Format(Common.Resource.Resource1.fixManualExport, objfix.FixtureID));

                _autoLine.ExportDataThread(objfix);

                if (objfix.Exported)
                {
                    //当前状态：开始解析数据
                    objfix.Progres = AutoLine.FixtureStatus.Progress.InAnalyticThrow;

                    _autoLine.AnalyticThrowData(objfix);
                }

                if (objfix.GetAnalyticThrowFinished)
                {
                    _autoLine.SendTip(objfix.FixtureID, Common.Log.Leaver.N2Line2, string.Format(Common.Resource.Resource1.fixManualExportSuccess, objfix.FixtureID));
                }
                else
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource2.fixManualExportFailure, objfix.FixtureID, objfix.FormationName), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void ExportHistoryWnd_Load(object sender, EventArgs e)
        {
            if (IsUreAreaName)
            {
                txtAreaName.Visible = true;
            }
            else
            {
                txtAreaName.Visible = false;
            }

            foreach (var strFormationName in _listFormationName)
            {
                if (!string.IsNullOrWhiteSpace(strFormationName))
                {                    
                    dataGridViewManualExport.Rows.Add(strFormationName);
                }
            }
        }

        /// <summary>
        /// The chosen region replaces the text only when the selection dialog returns OK; otherwise
        /// the text is left unchanged.
        /// </summary>
        private void txtAreaName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RegionalSelectionRequestWnd selwnd = new RegionalSelectionRequestWnd();
            selwnd._config = _autoLine.Config;
            if (selwnd.ShowDialog()!=System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            txtAreaName.Text = selwnd.strSelectREgianal;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a one-column grid of formation names, the export button, a thin divider
        /// label and the area box. It also wires the Click, MouseDoubleClick and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewManualExport = new CommonCtrl.DataGridViewNF();
            this.colFame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAreaName = new CommonCtrl.LimitTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManualExport)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewManualExport
            // 
            this.dataGridViewManualExport.AllowUserToResizeColumns = false;
            this.dataGridViewManualExport.AllowUserToResizeRows = false;
            this.dataGridViewManualExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewManualExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewManualExport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFame});
            this.dataGridViewManualExport.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewManualExport.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewManualExport.Name = "dataGridViewManualExport";
            this.dataGridViewManualExport.ReDrawHead = false;
            this.dataGridViewManualExport.RowHeadersVisible = false;
            this.dataGridViewManualExport.RowTemplate.Height = 23;
            this.dataGridViewManualExport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewManualExport.Size = new System.Drawing.Size(266, 267);
            this.dataGridViewManualExport.TabIndex = 18;
            // 
            // colFame
            // 
            this.colFame.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFame.HeaderText = "化成名";
            this.colFame.Name = "colFame";
            this.colFame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(325, 114);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 69);
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(301, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(2, 140);
            this.label4.TabIndex = 84;
            this.label4.Text = "label4";
            // 
            // txtAreaName
            // 
            this.txtAreaName.HintText = "双击选择区域名";
            this.txtAreaName.Location = new System.Drawing.Point(301, 28);
            this.txtAreaName.Name = "txtAreaName";
            this.txtAreaName.Size = new System.Drawing.Size(102, 21);
            this.txtAreaName.TabIndex = 85;
            this.txtAreaName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAreaName_MouseDoubleClick);
            // 
            // ExportHistoryWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 291);
            this.Controls.Add(this.txtAreaName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dataGridViewManualExport);
            this.Name = "ExportHistoryWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手动导出数据";
            this.Load += new System.EventHandler(this.ExportHistoryWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManualExport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
