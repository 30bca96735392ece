using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Ndc;
using System.Data;
using System.Text;
using System.IO;
using System.Threading;

namespace TestCSharp
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class NdcToMysqlWnd : Form
	{
		/// <summary>
		/// Worker running the current import. A new one replaces it on each import click, and
		/// btnStop_Click aborts it while it is still alive.
		/// </summary>
		private Thread _thread;

		/// <summary>
		/// Record index at which the main and auxiliary imports switch tables: indexes 1 to 500000
		/// go into the first table and higher ones into the second. For a file with 1200000
		/// records, 500000 land in the first table and 700000 in the second; with 500000 or fewer
		/// no second table is created or written.
		/// </summary>
		private const int MaxFirstTableDataCount = 500000;

		/// <summary>
		/// Batch limit: the import loops flush the pending list when it already holds 5000 values,
		/// before adding the next one, so no single insert carries more than 5000 rows. 12001
		/// records go out as 5000, 5000 and a final 2001.
		/// </summary>
		private const int MaxSeqCountOnce = 5000;

		/// <summary>
		/// Server address given to the MySql and MySqlHelper calls that take one;
		/// MySql.GetCurrTestID is called without it.
		/// </summary>
		private const string _svrIP = @"127.0.0.1";

		/// <summary>
		/// Holds both .ndc file paths and folder paths. An entry counts as a file when ".ndc"
		/// occurs, in any case, after its first character, and as a folder otherwise. The grid is in virtual mode
		/// and its row i shows entry i, so the grid's RowCount has to be reset whenever this list
		/// changes.
		/// </summary>
		List<string> _listAllFile = new List<string>();

		/// <summary>
		/// Copy of cbCurrent taken in btnImport_Click on the UI thread, so the worker reads this
		/// field instead of the control. When true, the main, auxiliary and log imports skip files
		/// whose test id is not the channel's current test.
		/// </summary>
		private bool _CurrentOnly = false;

		/// <summary>
		/// Number of files the progress bar is divided by: explicitly listed files plus every file
		/// found under listed folders, including files that RunImport later skips.
		/// </summary>
		private int _fileCount;

		/// <summary>
		/// Files finished so far, advanced after each file whether it was imported, skipped or
		/// failed; OnUpdateProgress turns it into whole slices of the bar.
		/// </summary>
		private int _fileIndex;

		/// <summary>
		/// Record count of the stream being imported from the current file, set by the per-version
		/// importers before their loops. Together with _dataIDCurrFile it fills the current file's
		/// slice of the bar.
		/// </summary>
		private int _dataCountCurrFile;

		/// <summary>
		/// Index of the last record queued for insert in the current file, reset to 0 by each
		/// per-version importer. OnUpdateProgress uses it only when it lies between 1 and
		/// _dataCountCurrFile.
		/// </summary>
		private int _dataIDCurrFile;

		/// <summary>
		/// Version passed to OpenMainNdc when a file matches none of the recognized data flags;
		/// overwritten from comboBoxVer at every import start.
		/// </summary>
		private NdcDefine.NdcVer _defaultNdcVer = NdcDefine.NdcVer.VER_80;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Runs in virtual mode: it stores no row data, and dataGridView1_CellValueNeeded supplies
		/// each cell from _listAllFile.
		/// </summary>
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button btnAddFile;
		private System.Windows.Forms.Button btnAddFolder;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.RichTextBox txtOutPut;
		private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDir;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
		private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
		private System.Windows.Forms.ProgressBar progress;
		private System.Windows.Forms.Label lblProgress;
		/// <summary>
		/// Saved to Ndc.ini at import start and read directly by ImportLogNdcFile on the worker
		/// thread.
		/// </summary>
		private System.Windows.Forms.CheckBox cbLog;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemAddFile;
		private System.Windows.Forms.ToolStripMenuItem MenuItemAddFolder;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		/// <summary>
		/// Copied into _CurrentOnly when an import starts.
		/// </summary>
		private System.Windows.Forms.CheckBox cbCurrent;
		/// <summary>
		/// Holds NdcVer member names added in NdcToMysqlWnd_Load; its Text is parsed back into
		/// _defaultNdcVer.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxVer;
		private System.Windows.Forms.Label lblVer;

		/// <summary>
		/// Only builds the controls; the version list, the log checkbox state and the tooltips are
		/// set in NdcToMysqlWnd_Load.
		/// </summary>
		public NdcToMysqlWnd()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Restores the log-import choice saved by an earlier btnImport_Click, sets the tooltips
		/// and fills the fallback version list.
		/// </summary>
		private void NdcToMysqlWnd_Load(object sender, System.EventArgs e)
		{
			// Any nonzero value in the ImportLogMysql key checks the box; btnImport_Click writes
			// "1" or "0" back to the same key.
			int nImportLog = IniFile.ReadLocalInt(@"Ndc.ini", @"Ndc", @"ImportLogMysql", "");
			cbLog.Checked = (nImportLog == 0) ? false : true;
			// The tooltip warns that log data is not filtered for duplicates; the 8.2 log table
			// created by CreateLogMid82 has no primary key to filter on.
			toolTip1.SetToolTip(cbLog, "日志不会过滤重复数据，重复导入会导致数据库中产生大量日志，占用磁盘");

			// The label and the box share one text: the chosen version is used only when a file's
			// header cannot be read as a known type.
			toolTip1.SetToolTip(lblVer, "如果读到的NDC头文件损坏，则使用指定的NDC文件版本\nNDC文件版本向研发获取，获取时提供服务器版本信息\n暂时只支持主通道数据"); 
			toolTip1.SetToolTip(comboBoxVer, "如果读到的NDC头文件损坏，则使用指定的NDC文件版本\nNDC文件版本向研发获取，获取时提供服务器版本信息\n暂时只支持主通道数据"); 

			// Items are enum member names because btnImport_Click turns comboBoxVer.Text back into
			// the enum with Enum.Parse; an item that is not a member name would make that parse
			// throw.
			comboBoxVer.Items.Add(NdcDefine.NdcVer.VER_80.ToString());
			comboBoxVer.Items.Add(NdcDefine.NdcVer.VER_85.ToString());
			// Selecting the first item keeps Text from being empty, so an import starts with
			// VER_80 unless the user picks another entry.
			comboBoxVer.SelectedIndex = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard Dispose pattern: the container holding the context menu strip and the
			// tooltip is disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDir = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemAddFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemAddFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAddFile = new System.Windows.Forms.Button();
			this.btnAddFolder = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.txtOutPut = new System.Windows.Forms.RichTextBox();
			this.progress = new System.Windows.Forms.ProgressBar();
			this.lblProgress = new System.Windows.Forms.Label();
			this.cbLog = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cbCurrent = new System.Windows.Forms.CheckBox();
			this.comboBoxVer = new System.Windows.Forms.ComboBox();
			this.lblVer = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colDir,
            this.colFileName});
			this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridView1.Location = new System.Drawing.Point(3, 2);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(1036, 413);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.VirtualMode = true;
			this.dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
			// 
			// colIndex
			// 
			this.colIndex.HeaderText = "序号";
			this.colIndex.Name = "colIndex";
			this.colIndex.ReadOnly = true;
			this.colIndex.Width = 60;
			// 
			// colDir
			// 
			this.colDir.HeaderText = "路径";
			this.colDir.Name = "colDir";
			this.colDir.ReadOnly = true;
			this.colDir.Width = 500;
			// 
			// colFileName
			// 
			this.colFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colFileName.HeaderText = "文件名";
			this.colFileName.Name = "colFileName";
			this.colFileName.ReadOnly = true;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAddFile,
            this.MenuItemAddFolder,
            this.MenuItemDelete,
            this.MenuItemClear});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(125, 92);
			// 
			// MenuItemAddFile
			// 
			this.MenuItemAddFile.Name = "MenuItemAddFile";
			this.MenuItemAddFile.Size = new System.Drawing.Size(124, 22);
			this.MenuItemAddFile.Text = "添加文件";
			this.MenuItemAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
			// 
			// MenuItemAddFolder
			// 
			this.MenuItemAddFolder.Name = "MenuItemAddFolder";
			this.MenuItemAddFolder.Size = new System.Drawing.Size(124, 22);
			this.MenuItemAddFolder.Text = "添加目录";
			this.MenuItemAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
			// 
			// MenuItemDelete
			// 
			this.MenuItemDelete.Name = "MenuItemDelete";
			this.MenuItemDelete.Size = new System.Drawing.Size(124, 22);
			this.MenuItemDelete.Text = "删除";
			this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
			// 
			// MenuItemClear
			// 
			this.MenuItemClear.Name = "MenuItemClear";
			this.MenuItemClear.Size = new System.Drawing.Size(124, 22);
			this.MenuItemClear.Text = "清空";
			this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
			// 
			// btnAddFile
			// 
			this.btnAddFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddFile.Location = new System.Drawing.Point(707, 600);
			this.btnAddFile.Name = "btnAddFile";
			this.btnAddFile.Size = new System.Drawing.Size(75, 23);
			this.btnAddFile.TabIndex = 1;
			this.btnAddFile.Text = "添加文件";
			this.btnAddFile.UseVisualStyleBackColor = true;
			this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
			// 
			// btnAddFolder
			// 
			this.btnAddFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddFolder.Location = new System.Drawing.Point(788, 600);
			this.btnAddFolder.Name = "btnAddFolder";
			this.btnAddFolder.Size = new System.Drawing.Size(75, 23);
			this.btnAddFolder.TabIndex = 2;
			this.btnAddFolder.Text = "添加目录";
			this.btnAddFolder.UseVisualStyleBackColor = true;
			this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
			// 
			// btnImport
			// 
			this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImport.Location = new System.Drawing.Point(877, 600);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(75, 23);
			this.btnImport.TabIndex = 3;
			this.btnImport.Text = "导入MYSQL";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnStop
			// 
			this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(958, 600);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.TabIndex = 4;
			this.btnStop.Text = "停止导入";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// txtOutPut
			// 
			this.txtOutPut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOutPut.Location = new System.Drawing.Point(3, 421);
			this.txtOutPut.Name = "txtOutPut";
			this.txtOutPut.ReadOnly = true;
			this.txtOutPut.Size = new System.Drawing.Size(1036, 168);
			this.txtOutPut.TabIndex = 6;
			this.txtOutPut.Text = "";
			// 
			// progress
			// 
			this.progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.progress.Location = new System.Drawing.Point(4, 602);
			this.progress.Name = "progress";
			this.progress.Size = new System.Drawing.Size(272, 18);
			this.progress.TabIndex = 28;
			this.progress.Visible = false;
			// 
			// lblProgress
			// 
			this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblProgress.AutoSize = true;
			this.lblProgress.Location = new System.Drawing.Point(281, 605);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(17, 12);
			this.lblProgress.TabIndex = 29;
			this.lblProgress.Text = "0%";
			this.lblProgress.Visible = false;
			// 
			// cbLog
			// 
			this.cbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cbLog.AutoSize = true;
			this.cbLog.Location = new System.Drawing.Point(586, 604);
			this.cbLog.Name = "cbLog";
			this.cbLog.Size = new System.Drawing.Size(120, 16);
			this.cbLog.TabIndex = 30;
			this.cbLog.Text = "是否导入日志数据";
			this.cbLog.UseVisualStyleBackColor = true;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "序号";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 60;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.HeaderText = "路径";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 500;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn3.HeaderText = "文件名";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			// 
			// cbCurrent
			// 
			this.cbCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cbCurrent.AutoSize = true;
			this.cbCurrent.Location = new System.Drawing.Point(485, 604);
			this.cbCurrent.Name = "cbCurrent";
			this.cbCurrent.Size = new System.Drawing.Size(96, 16);
			this.cbCurrent.TabIndex = 31;
			this.cbCurrent.Text = "只导当前测试";
			this.cbCurrent.UseVisualStyleBackColor = true;
			// 
			// comboBoxVer
			// 
			this.comboBoxVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVer.FormattingEnabled = true;
			this.comboBoxVer.Location = new System.Drawing.Point(418, 602);
			this.comboBoxVer.Name = "comboBoxVer";
			this.comboBoxVer.Size = new System.Drawing.Size(56, 20);
			this.comboBoxVer.TabIndex = 32;
			// 
			// lblVer
			// 
			this.lblVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblVer.AutoSize = true;
			this.lblVer.Location = new System.Drawing.Point(341, 606);
			this.lblVer.Name = "lblVer";
			this.lblVer.Size = new System.Drawing.Size(71, 12);
			this.lblVer.TabIndex = 33;
			this.lblVer.Text = "异常NDC版本";
			// 
			// NdcToMysqlWnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1041, 628);
			this.Controls.Add(this.lblVer);
			this.Controls.Add(this.comboBoxVer);
			this.Controls.Add(this.cbCurrent);
			this.Controls.Add(this.cbLog);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.progress);
			this.Controls.Add(this.txtOutPut);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnAddFolder);
			this.Controls.Add(this.btnAddFile);
			this.Controls.Add(this.dataGridView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "NdcToMysqlWnd";
			this.Text = "NdcToMysqlWnd";
			this.Load += new System.EventHandler(this.NdcToMysqlWnd_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Adds one or more .ndc files chosen in a dialog; the context menu's add-file item runs
		/// the same handler.
		/// </summary>
		private void btnAddFile_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog openDlg = new OpenFileDialog();
			openDlg.Filter = "*.ndc|*.ndc";
			openDlg.Multiselect = true;
			if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				foreach (string filePath in openDlg.FileNames)
				{
					// The duplicate check is an exact, case-sensitive string comparison, so one
					// path spelled with different letter case is listed twice.
					if (!_listAllFile.Contains(filePath))
					{
						_listAllFile.Add(filePath);
					}
				}

				// In virtual mode, setting RowCount is what makes the grid show the new entries;
				// their cells are then filled through CellValueNeeded.
				this.dataGridView1.RowCount = _listAllFile.Count;
			}
		}

		/// <summary>
		/// Adds a folder as a single entry. Its files are looked up only at import time by
		/// GetFileInFolder, so files placed in it later are still picked up.
		/// </summary>
		private void btnAddFolder_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog folderDlg = new FolderBrowserDialog();
			if (folderDlg.ShowDialog() == DialogResult.OK)
			{
				if (!_listAllFile.Contains(folderDlg.SelectedPath))
				{
					_listAllFile.Add(folderDlg.SelectedPath);
				}
				this.dataGridView1.RowCount = _listAllFile.Count;
			}
		}

		/// <summary>
		/// Removes the entries of the selected rows. Grid row i shows list entry i, so the selected
		/// row indexes are the list indexes.
		/// </summary>
		private void MenuItemDelete_Click(object sender, EventArgs e)
		{
			try
			{
				List<int> listSel = new List<int>();
				foreach (DataGridViewRow row in this.dataGridView1.SelectedRows)
				{
					listSel.Add(row.Index);
				}

				// Removing from the highest index down keeps the lower indexes valid. With five
				// entries and rows 1 and 3 selected, removing 3 then 1 deletes the right pair;
				// removing 1 first would shift old entry 3 to index 2 and delete old entry 4
				// instead.
				listSel = listSel.OrderByDescending(table => table).ToList();

				foreach (int nIndex in listSel)
				{
					_listAllFile.RemoveAt(nIndex);
				}

				// RowCount has to follow the list, or the grid would ask CellValueNeeded for rows
				// that no longer exist.
				this.dataGridView1.RowCount = _listAllFile.Count();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Empties the list; errors from resetting the grid are logged rather than shown.
		/// </summary>
		private void MenuItemClear_Click(object sender, EventArgs e)
		{
			try
			{
				_listAllFile.Clear();
				this.dataGridView1.RowCount = _listAllFile.Count();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Stops a running import after a confirmation whose default answer is No.
		/// </summary>
		private void btnStop_Click(object sender, EventArgs e)
		{
			// Nothing to stop when no import was started or the worker has already ended.
			if (_thread == null || !_thread.IsAlive)
				return;

			if (System.Windows.Forms.MessageBox.Show(
				"确定停止导入?",
				@"询问",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			// Checked again because the worker may finish while the dialog is open. Abort raises
			// ThreadAbortException inside the worker, which RunExportThread catches, and its
			// finally block then re-enables the controls.
			if (_thread.IsAlive)
			{
				AddLine(Log.Leaver.TIP, "手动停止导入");
				_thread.Abort();
			}
		}

		/// <summary>
		/// Starts an import run. The control values the worker needs, except cbLog, are copied into
		/// fields here on the UI thread before the thread starts.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			this.txtOutPut.Clear();
			AddLine(Log.Leaver.INFO, "启动NDC导入MySql");
			// Persists the checkbox so the next NdcToMysqlWnd_Load restores it.
			IniFile.WriteLocal(@"Ndc.ini", @"Ndc", @"ImportLogMysql", cbLog.Checked ? "1" : "0");

			// The parse succeeds because comboBoxVer holds only enum names added in Load, and its
			// DropDownList style does not accept typed text.
			this._defaultNdcVer = (NdcDefine.NdcVer)Enum.Parse(typeof(NdcDefine.NdcVer), this.comboBoxVer.Text);

			// Reset before the progress controls become visible, so a finished run's value is not
			// shown at the start.
			progress.Value = 0;
			lblProgress.Text = "0%";

			this._CurrentOnly = cbCurrent.Checked;

			// Disabling the add, delete and clear commands matters: RunImport enumerates
			// _listAllFile with foreach on the worker, and changing the list during that loop
			// would throw.
			SetEnable(false);

			_thread = new Thread(new ThreadStart(RunExportThread));
			// A background thread, so closing the application does not wait for the import to end.
			_thread.IsBackground = true;
			_thread.Start();
		}

		/// <summary>
		/// Switches between editing mode (true) and running mode (false): the list commands, import
		/// button and log checkbox follow bEnable, the stop button and progress controls the
		/// opposite. cbCurrent and comboBoxVer stay enabled; their values were copied at import
		/// start, so changing them has no effect on a running import.
		/// </summary>
		private void SetEnable(bool bEnable)
		{
			btnAddFile.Enabled = bEnable;
			btnAddFolder.Enabled = bEnable;
			btnImport.Enabled = bEnable;
			btnStop.Enabled = !bEnable;

			progress.Visible = !bEnable;
			lblProgress.Visible = !bEnable;

			cbLog.Enabled = bEnable;

			MenuItemAddFile.Enabled = bEnable;
			MenuItemAddFolder.Enabled = bEnable;
			MenuItemDelete.Enabled = bEnable;
			MenuItemClear.Enabled = bEnable;
		}

		/// <summary>
		/// Supplies one grid cell on demand from _listAllFile; exceptions are logged so a bad entry
		/// does not break painting.
		/// </summary>
		private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				// Negative indexes belong to header cells.
				if (e.RowIndex < 0 || e.ColumnIndex < 0)
					return;
				// Guards rows the grid still asks for after the list has shrunk.
				if (e.RowIndex >= _listAllFile.Count)
					return;

				if (e.ColumnIndex == colIndex.Index)
				{
					// Row numbers start at 1 for display.
					e.Value = e.RowIndex + 1;
				}
				else if (e.ColumnIndex == colDir.Index)
				{
					// Same file-or-folder rule as RunImport. For "C:\data\a.ndc" this column shows
					// "C:\data" and the next one "a.ndc"; for a folder entry "C:\data" this column
					// shows the whole path and the file name column stays empty.
					if (_listAllFile[e.RowIndex].IndexOf(".ndc", StringComparison.OrdinalIgnoreCase) > 0)
					{
						e.Value = System.IO.Path.GetDirectoryName(_listAllFile[e.RowIndex]);
					}
					else
					{
						e.Value = _listAllFile[e.RowIndex];
					}
				}
				else if (e.ColumnIndex == colFileName.Index)
				{
					if (_listAllFile[e.RowIndex].IndexOf(".ndc", StringComparison.OrdinalIgnoreCase) > 0)
					{
						e.Value = System.IO.Path.GetFileName(_listAllFile[e.RowIndex]);
					}
					else
					{
						e.Value = "";
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Signature used to marshal OnUpdateProgress onto the UI thread.
		/// </summary>
		private delegate void DelegateUpdateProgress();

		/// <summary>
		/// Called from the worker after each queued record and each finished file. Invoke waits
		/// until the UI thread has run OnUpdateProgress, so the worker pauses on every call;
		/// nothing happens once the form is disposed or has no handle. An exception from Invoke,
		/// such as when the form closes between the check and the call, is logged instead of
		/// reaching the import loop.
		/// </summary>
		private void UpdateProgress()
		{
			try
			{
				if (!this.IsDisposed && this.IsHandleCreated)
				{
					DelegateUpdateProgress del = new DelegateUpdateProgress(OnUpdateProgress);
					this.Invoke(del);
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		/// <summary>
		/// Splits the bar into equal slices, one per file: finished files count whole, and the
		/// current file adds the share of its records already queued. With 4 files, _fileIndex 1,
		/// 1000 records and _dataIDCurrFile 500, the slice is 25 and the result 25 + (25 / 1000) ×
		/// 500 = 37.5, so the bar shows 37 and the label "37.5%".
		/// </summary>
		private void OnUpdateProgress()
		{
			try
			{
				double dProgress = 0;
				// With _fileCount 0 this branch is skipped, so there is no division by zero.
				if (this._fileIndex < this._fileCount)
				{
					double dLittle = (double)100 / (double)this._fileCount;
					dProgress = (double)this._fileIndex * dLittle;

					// Requiring _dataIDCurrFile between 1 and _dataCountCurrFile also keeps a
					// record count of 0 out of the division below.
					if (_dataIDCurrFile > 0 && _dataIDCurrFile <= this._dataCountCurrFile)
					{
						double dCurrData = dLittle / (double)this._dataCountCurrFile;
						dProgress += dCurrData * this._dataIDCurrFile;
					}
				}
				// The bar keeps its default range of 0 to 100, and assigning a Value outside that
				// range throws, so the result is clamped first.
				if (dProgress > 100)
					dProgress = 100;
				if (dProgress < 0)
					dProgress = 0;
				progress.Value = (int)dProgress;
				// f1 gives one decimal place, while the bar itself takes only the truncated
				// integer.
				lblProgress.Text = string.Format("{0:f1}%", dProgress);
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Routes a message through AddResult on the UI thread. It is called both from the worker
		/// and from UI handlers; from the UI thread Invoke runs the delegate directly. When the
		/// form is disposed or has no handle the message is dropped, including its LogFile entry,
		/// because AddResult is what writes that entry.
		/// </summary>
		private void AddLine(Log.Leaver lever, string strMsg)
		{
			try
			{
				if (!this.IsDisposed && this.IsHandleCreated)
				{
					AddTextLineDelegate del = new AddTextLineDelegate(AddResult);
					// Arguments in the order of AddTextLineDelegate.
					this.Invoke(del, new object[] { lever, strMsg });
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr("DataMonitor.AddLine" + ex.ToString());
			}
		}

		private delegate void AddTextLineDelegate(Log.Leaver lever, string obj);

		/// <summary>
		/// Writes the message to LogFile, then appends it with a timestamp to txtOutPut. When the
		/// caret sits at the end with nothing selected, the line is colored by level and the box
		/// scrolls to it; otherwise the user's selection is left where it was.
		/// </summary>
		private void AddResult(Log.Leaver lever, string strMsg)
		{
			LogFile.GetInstance().WriteLine(lever, strMsg);
			// The prefix is the local time in yyyy-MM-dd HH:mm:ss inside square brackets.
			strMsg = string.Format("[{0}] {1}",
				DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss"),
				strMsg);
			// True when the user has neither selected text nor moved the caret away from the end.
			if (this.txtOutPut.SelectionLength == 0 && this.txtOutPut.SelectionStart == this.txtOutPut.TextLength)
			{
				// Placing the caret at the end first makes the SelectionColor set below apply to
				// the text appended next; BUG lines turn red and TIP lines orange.
				this.txtOutPut.SelectionStart = this.txtOutPut.TextLength;
				if (lever == Log.Leaver.BUG)
				{
					this.txtOutPut.SelectionColor = Color.Red;
				}
				else if (lever == Log.Leaver.TIP)
				{
					this.txtOutPut.SelectionColor = Color.Orange;
				}
				this.txtOutPut.AppendText(strMsg);
				this.txtOutPut.AppendText("\n");

				// Moving the caret to the new end and scrolling keeps the newest line in view.
				this.txtOutPut.SelectionStart = this.txtOutPut.TextLength;
				this.txtOutPut.ScrollToCaret();
			}
			else
			{
				// The user has a selection or the caret elsewhere: BUG and TIP lines are colored
				// by moving the caret to the end, appending, then restoring the saved start and
				// length.
				if (lever == Log.Leaver.BUG)
				{
					int start = this.txtOutPut.SelectionStart;
					int len = this.txtOutPut.SelectionLength;

					this.txtOutPut.SelectionStart = this.txtOutPut.TextLength;
					this.txtOutPut.SelectionColor = Color.Red;
					this.txtOutPut.AppendText(strMsg);
					this.txtOutPut.AppendText("\n");

					this.txtOutPut.SelectionStart = start;
					this.txtOutPut.SelectionLength = len;
				}
				else if (lever == Log.Leaver.TIP)
				{
					int start = this.txtOutPut.SelectionStart;
					int len = this.txtOutPut.SelectionLength;

					this.txtOutPut.SelectionStart = this.txtOutPut.TextLength;
					this.txtOutPut.SelectionColor = Color.Orange;
					this.txtOutPut.AppendText(strMsg);
					this.txtOutPut.AppendText("\n");

					this.txtOutPut.SelectionStart = start;
					this.txtOutPut.SelectionLength = len;
				}
				else
				{
					// Other levels are appended without moving the selection and without
					// scrolling.
					this.txtOutPut.AppendText(strMsg);
					this.txtOutPut.AppendText("\n");
				}
			}
		}
	
		/// <summary>
		/// Worker entry point. It imports only when the server reports one of the two accepted
		/// versions, and its finally block re-enables the controls after success, failure or abort.
		/// </summary>
		private void RunExportThread()
		{
			try
			{
				// GetSvrVersion is queried once for each of the two comparisons.
				if (MySql.GetSvrVersion(_svrIP, false) != MySql.SvrVersion.VER_80_36_34_38 
					&& MySql.GetSvrVersion(_svrIP, false) != MySql.SvrVersion.VER_30_36_34_38)
				{
					AddLine(Log.Leaver.TIP, "当前服务器版本为" + MySql.GetSvrVersionStr(_svrIP, false) + ",暂不支持此版本");
				}
				else
				{
					RunImport();
					AddLine(Log.Leaver.INFO, "导入完成");
				}
			}
			catch (ThreadAbortException)
			{// 线程终止异常
				LogFile.LogDebug("手动终止线程");
			}
			catch (Exception ex)
			{
				// Other failures are logged in full, and only the message goes to the output box.
				LogFile.LogErr(ex.ToString());

				AddLine(Log.Leaver.BUG, string.Format("导入失败:{0}", ex.Message));
			}
			finally
			{
				OnFinishImport();
			}
		}


		private delegate void DelegateThreadFinish();

		/// <summary>
		/// Marshals FinishImport onto the UI thread; skipped when the form is already disposed,
		/// since there are then no controls to re-enable.
		/// </summary>
		void OnFinishImport()
		{
			try
			{
				if (!this.IsDisposed && this.IsHandleCreated)
				{
					DelegateThreadFinish del = new DelegateThreadFinish(FinishImport);
					this.Invoke(del);
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		/// <summary>
		/// Returns the window to editing mode.
		/// </summary>
		void FinishImport()
		{
			SetEnable(true);
		}

		/// <summary>
		/// Expands the list into concrete files and imports them one after another. Folder contents
		/// go first, then explicitly listed files, and a listed file is skipped when its directory
		/// was already imported as a folder. With folder "D:\t" holding x.ndc and the entry
		/// "D:\t\x.ndc", x.ndc is imported once in the folder pass and the entry is reported and
		/// skipped.
		/// </summary>
		void RunImport()
		{
			List<string> listFolder = new List<string>();
			List<string> listFile = new List<string>();

			foreach (string strItem in _listAllFile)
			{
				// Same file-or-folder test as the grid: ".ndc" anywhere after the first character,
				// in any letter case.
				if (strItem.IndexOf(".ndc", StringComparison.OrdinalIgnoreCase) > 0)
				{
					listFile.Add(strItem);
				}
				else
				{
					listFolder.Add(strItem);
				}
			}

			List<string> listRealFolderPath = new List<string>();
			List<string> listRealFilePath = new List<string>();
			foreach (string strFolder in listFolder)
			{
				GetFileInFolder(strFolder, listRealFolderPath, listRealFilePath);
			}

			// Skipped files are counted too, since the second loop advances _fileIndex for them as
			// well, so _fileIndex ends equal to _fileCount.
			this._fileCount = listRealFilePath.Count + listFile.Count;
			this._fileIndex = 0;
			// Cleared here once; the per-version importers set them again for each file they
			// import.
			this._dataIDCurrFile = 0;
			this._dataCountCurrFile = 0;
			foreach (string strFilePath in listRealFilePath)
			{
				using (new FuncTime(strFilePath, 5000, false))
				{
					ImportSingleFile(strFilePath);
				}
				// Advanced after the file, so the file's slice is complete before the next file's
				// records start moving the bar.
				this._fileIndex++;
				UpdateProgress();
			}

			foreach (string strFilePath in listFile)
			{
				string strFolderPath = Path.GetDirectoryName(strFilePath);
				// An exact string match between GetDirectoryName of the listed path and the
				// DirectoryInfo.FullName values, so paths that differ only in letter case do not
				// match.
				if (listRealFolderPath.Contains(strFolderPath))
				{// 拖进去的文件 与 拖进去的文件夹中的一个文件 是同一个目录，且之前已经导入过，则不再导入了
					AddLine(Log.Leaver.INFO, @"文件" + strFilePath + "所在目录已经导入过，不再重复导入");
				}
				else
				{
					using (new FuncTime(strFilePath, 5000, false))
					{
						ImportSingleFile(strFilePath);
					}
				}
				// Skipped files advance the count as well.
				this._fileIndex++;
				UpdateProgress();
			}
		}

		// 在一个文件夹中拖路径
		void GetFileInFolder(string strFolder, List<string> listRealFolder, List<string> listFileInFolder)
		{
			// Recursive walk. A folder counts as imported when it directly holds at least one
			// *.ndc file; then every file in it, whatever its extension, is queued, and
			// ImportSingleFile decides per file what to do. Subfolders are walked whether or not
			// the parent matched.
			DirectoryInfo info = new DirectoryInfo(strFolder);
			if (info.GetFiles(@"*.ndc").Count() > 0)
			{
				// 添加文件夹
				listRealFolder.Add(info.FullName);
				// 添加文件
				foreach (FileInfo subInfo in info.GetFiles())
				{
					// FullName gives absolute paths, which ImportSingleFile and the directory
					// check in RunImport work with.
					listFileInFolder.Add(subInfo.FullName);
				}
			}

			// Depth-first: a folder's own files are queued before those of its subfolders.
			foreach (DirectoryInfo subInfo in info.GetDirectories())
			{
				GetFileInFolder(subInfo.FullName, listRealFolder, listFileInFolder);
			}
		}

		/// <summary>
		/// Chooses how to import one file. A successful OpenFile(true, false) means main-channel
		/// data; otherwise MainFileDataFlag decides: AUX_32 and LOG files are opened again with
		/// their own calls, CALC_MAIN_OR_AUX and RUN_INFO files are only reported, and other files
		/// are forced open as main data with the version from comboBoxVer. The file is closed in
		/// finally whatever happened.
		/// </summary>
		void ImportSingleFile(string strFileName)
		{
			NdcFile ndc = new NdcFile();
			// Set before any open call, so loading does not log undefined types.
			ndc.LogUndefineTypeWhenLoadMain = false;
			try
			{
				AddLine(Log.Leaver.INFO,@"导入文件" + strFileName);
				ndc.FilePathMain = strFileName;
				if (ndc.OpenFile(true, false))
				{
					ImportMainNdcFile(ndc);
				}
				else if (ndc.MainFileDataFlag == NdcDefine.NdcFlag.CALC_MAIN_OR_AUX)
				{
					AddLine(Log.Leaver.INFO,@"工步层数据，同主通道数据一起导入MYSQL");
				}
				else if (ndc.MainFileDataFlag == NdcDefine.NdcFlag.AUX_32)
				{
					// A case-sensitive search in the whole path; files whose path contains "Free"
					// after the first character are reported and not imported.
					if (strFileName.IndexOf(@"Free") > 0)
					{
						AddLine(Log.Leaver.INFO,@"闲时数据，不导入MYSQL");
					}
					else
					{
						// The same path is handed over as the auxiliary file before OpenSingleAux
						// is called.
						ndc.SingleAuxFilePath = strFileName;
						if (ndc.OpenSingleAux())
						{
							ImportAuxNdcFile(ndc);
						}
						else
						{
							// The reader's ErrCode is shown to explain the failed open.
							AddLine(Log.Leaver.BUG,@"打开辅助通道数据失败:" + ndc.ErrCode.ToString());
						}
					}
				}
				else if (ndc.MainFileDataFlag == NdcDefine.NdcFlag.LOG)
				{
					// A failed OpenLogFile ends this file without a message; ImportLogNdcFile in
					// turn returns early when cbLog is unchecked.
					if (ndc.OpenLogFile())
					{
						ImportLogNdcFile(ndc);
					}
				}
				else if (ndc.MainFileDataFlag == NdcDefine.NdcFlag.RUN_INFO)
				{
					AddLine(Log.Leaver.INFO, @"RunInfo数据，同主通道数据一起导入MYSQL");
				}
				else if (ndc.OpenMainNdc(this._defaultNdcVer))
				{// 非BTS数据，尝试打开，强制导入
					AddLine(Log.Leaver.TIP, @"头文件损坏，强制导入主通道");
					ImportMainNdcFile(ndc);
				}
				else
				{
					// In this case nothing reaches txtOutPut; only LogFile gets the note.
					LogFile.LogHit("当前数据暂不导入MYSQL");
				}
			}
			catch (Exception ex)
			{
				// Any exception for this file is shown as a BUG line and swallowed, so RunImport
				// goes on with the next file.
				AddLine(Log.Leaver.BUG, @"导入文件" + strFileName + "异常"
					+ ex.Message);
			}
			finally
			{
				// Runs on success, failure and early return alike.
				ndc.CloseFile();
			}
		}

		#region 主通道

		#region 解析

		/// <summary>
		/// 解析通道
		/// </summary>
		/// <param name="strPath"></param>
		/// <returns></returns>
		private Channel ParseChl(string strPath)
		{
			// Reads the channel from the file name: the name without extension is split on '_' and
			// fields 2 to 5 become DevUid, UnitID, ChlID and TestID, while fields 0 and 1 are
			// ignored. For the example name that gives DevUid 2, UnitID 0, ChlID 100 and TestID 1.
			// Fewer than six fields returns null, and a field that does not convert or overflows
			// its type (UnitID above 255, for one) is logged and also returns null.
			try
			{
				// zero_1_2_0_100_1_3
				string strName = System.IO.Path.GetFileNameWithoutExtension(strPath);
				string[] ss = strName.Split(new char[] { '_' });
				if (ss.Count() < 6)
					return null;
				Channel chl = new Channel();
				chl.DevUid = Convert.ToUInt32(ss[2]);
				// DevType and DevID are derived from DevUid, not read from the name.
				chl.DevType = (DevType.type)ValueValidate.GetDevTypeFromDevUid(chl.DevUid);
				chl.DevID = ValueValidate.GetDevIDFromDevUid(chl.DevUid);
				chl.UnitID = Convert.ToByte(ss[3]);
				chl.ChlID = Convert.ToInt32(ss[4]);
				chl.TestID = Convert.ToUInt32(ss[5]);
				return chl;
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
				return null;
			}
		}

		/// <summary>
		/// Auxiliary id from the file name, taken from the field after the six that ParseChl uses.
		/// A numeric seventh field is returned as it is; if that field is "free" in any letter
		/// case, a numeric eighth field is returned instead; otherwise, or with seven fields
		/// missing, the result is 0. The example name gives 3, and "zero_1_2_0_100_1_free_3" gives
		/// 3 as well.
		/// </summary>
		private int ParseAuxID(string strPath)
		{
			// zero_1_2_0_100_1_3_8_0
			string strName = System.IO.Path.GetFileNameWithoutExtension(strPath);
			string[] ss = strName.Split(new char[] { '_' });
			if (ss.Count() < 6)
				return 0;
			int n = 0;
			if (ss.Count() > 6)
			{
				if (int.TryParse(ss[6], out n))
					return n;
				if (ss[6].ToLower() == "free" && ss.Count() > 7 && int.TryParse(ss[7], out n))
					return n;
			}
			return 0;
		}
		#endregion 解析

		#region 公共

		/// <summary>
		/// Sends one batch as a single multi-row statement: with strCnd "insert ignore into t(a,b)"
		/// and values "(1,2)" and "(3,4)" it sends "insert ignore into t(a,b) values (1,2),(3,4)".
		/// When that returns a negative result, each value is sent in its own statement so rows
		/// that succeed alone are still written. An empty list returns before any SQL is sent, and
		/// exceptions from the batch are logged, not thrown.
		/// </summary>
		private void ExecuteNonQuery(string strCnd, List<string> listValue)
		{
			if (listValue.Count <= 0)
			{
				return;
			}

			try
			{
				// START TRANSACTION and COMMIT are sent as separate calls around the batch.
				MySqlHelper.ExecuteNonQuery(_svrIP, "START TRANSACTION;");

				StringBuilder sb = new StringBuilder();
				sb.Append(strCnd);
				sb.Append(@" values ");
				for (int i = 0; i < listValue.Count; ++i)
				{
					if (i != 0)
					{
						sb.Append(",");
					}
					sb.Append(listValue[i]);
				}

				if (MySqlHelper.ExecuteNonQuery(_svrIP, sb.ToString()) < 0)
				{
					for (int i = 0; i < listValue.Count; ++i)
					{
						MySqlHelper.ExecuteNonQuery(
							_svrIP, strCnd + " values " + listValue[i]);
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
			finally
			{
				// In finally, so COMMIT is sent even when building or sending the batch throws.
				MySqlHelper.ExecuteNonQuery(_svrIP, "COMMIT;");
			}
		}

		#endregion 公共

		/// <summary>
		/// 导入ndc主通道文件
		/// </summary>
		/// <param name="ndc"> 文件</param>
		private void ImportMainNdcFile(NdcFile ndc)
		{
			// Preparation shared by the main-channel versions: parse the channel, apply the
			// current-test filter, find the h_test row for this channel and test, and read the
			// table names it records before dispatching by device type.
			Channel chl = ParseChl(ndc.FilePathMain);
			if (chl == null)
			{
				AddLine(Log.Leaver.BUG, "从文件名获取通道信息失败");
				return;
			}

			if (this._CurrentOnly)
			{
				// A result of 0 is treated as no current test, so the file is skipped in that case
				// too.
				uint nTestID = MySql.GetCurrTestID(chl);

				if (nTestID == 0 || nTestID != chl.TestID)
				{
					AddLine(Log.Leaver.BUG, String.Format("{0} 不是当前测试", ndc.FilePathMain));
					return;
				}
			}

			// 查找主通道主表
			string strTableName = String.Empty;
			// On servers at or above VER_80_36_34_38 a suffix from LookForTableName is appended to
			// h_test and passed on to the importers. If the lookup returns nothing it is only
			// reported, and the query below runs against plain h_test.
			if (MySql.GetSvrVersion(_svrIP, false) >= MySql.SvrVersion.VER_80_36_34_38)
			{
				strTableName = MySql.LookForTableName(_svrIP, chl, chl.TestID);
				if (String.IsNullOrWhiteSpace(strTableName))
				{
					AddLine(Log.Leaver.BUG, "从数据库获取测试信息失败");
				}
			}

			// The values are numbers from ParseChl, joined straight into the SQL text.
			string strCnd =
				"select * from " + "h_test" + strTableName + " where dev_uid = " + chl.DevUid.ToString() +
				" and unit_id = " + chl.UnitID.ToString() + " and chl_id = " + chl.ChlID.ToString() +
				" and test_id = " + chl.TestID.ToString();
			DataView dv = MySqlHelper.Execute(_svrIP, strCnd);
			// No matching row means the test is not registered, and nothing is imported.
			if (dv == null || dv.Count <= 0)
			{
				AddLine(Log.Leaver.BUG, "从h_test表获取测试信息失败");
				return;
			}

			// Row 0 is used when more than one row matches.
			string strMainFirstTable = Sql.ParseStr(dv, 0, "main_first_table");
			string strMainSecondTable = Sql.ParseStr(dv, 0, "main_second_table");
			// The first table name has to come from h_test; only the second table name may be
			// generated by the importers.
			if (string.IsNullOrWhiteSpace(strMainFirstTable))
			{
				AddLine(Log.Leaver.BUG, "main_first_table 为空");
				return;
			}

			// Checked from newest to oldest, so a type at or above BTS_85 takes the 8.5 path
			// before the BTS_83 test is reached; anything below BTS_83 is handled as 8.2.
			if (chl.DevType >= DevDefine.DEV_TYPE.BTS_85)
			{// 85
				ImportMainNdcFile85(ndc, chl, strTableName,
					strMainFirstTable, strMainSecondTable);
			}
			else if (chl.DevType >= DevDefine.DEV_TYPE.BTS_83)
			{// 83
				ImportMainNdcFile83(ndc, chl, strTableName,
					strMainFirstTable, strMainSecondTable);
			}
			else
			{// 82
				ImportMainNdcFile82(ndc, chl, strTableName,
					strMainFirstTable, strMainSecondTable);
			}
		}

		#region 8.5
		/// <summary>
		/// 8.5 main import: needs server version VER_80_36_34_38 exactly, creates the first table,
		/// creates the second table only when the file holds more than MaxFirstTableDataCount
		/// records, then inserts both ranges in batches.
		/// </summary>
		private void ImportMainNdcFile85(NdcFile ndc, Channel chl, string strTableName,
			string strMainFirstTable, string strMainSecondTable)
		{
			if (MySql.GetSvrVersion(_svrIP, false) != MySql.SvrVersion.VER_80_36_34_38)
			{
				AddLine(Log.Leaver.BUG, "当前服务器版本为" + MySql.GetSvrVersionStr(_svrIP, false) + ",NDC文件设备类型为BTS85,版本不支持");
				return;
			}

			if (!CreateMainFirst85(strMainFirstTable))
			{
				AddLine(Log.Leaver.BUG, "创建主通道主表失败");
				return;
			}

			// Progress within this file starts at zero.
			_dataCountCurrFile = (int)ndc.DataCount();
			_dataIDCurrFile = 0;

			// 创建主通道辅助表
			if (ndc.DataCount() > MaxFirstTableDataCount)
			{
				if (String.IsNullOrWhiteSpace(strMainSecondTable))
				{
					// Name generated when h_test records none: for DevUid 2, UnitID 0, ChlID 100
					// and TestID 1 it is "data_2_0_100_1".
					strMainSecondTable =
						"data_" + chl.DevUid.ToString() + "_" + chl.UnitID.ToString() + "_" + chl.ChlID.ToString() +
						"_" + chl.TestID.ToString();
					// The name is written to h_test before the table is created, so later runs
					// read it from main_second_table instead of generating it again.
					if (!UpdateMainSecondTable(chl, strTableName, strMainSecondTable))
					{
						AddLine(Log.Leaver.BUG, "更新主通道辅助表失败");
						return;
					}
				}
				if (!CreateMainSecond85(strMainSecondTable))
				{
					AddLine(Log.Leaver.BUG, "创建主通道辅助表失败");
					return;
				}
			}

			// The first table gets chl_id and test_id columns; the second table, named per channel
			// and test, does not.
			string strCnd = GetMainCnd85(strMainFirstTable, true);
			List<string> listValue = new List<string>();
			// Records are numbered from 1. A record whose Seek leaves IsOK false is skipped and
			// not queued.
			for (int i = 1; i <= (long)Math.Min(MaxFirstTableDataCount, ndc.DataCount()); i++)
			{
				ndc.Seek(0, (uint)i);
				if (ndc.IsOK())
				{
					// The first record that is not CALC ends this loop; the rows queued before it
					// are still inserted below, and the second-table loop still runs.
					UInt16 Flag = ndc.GetNdcFlag((uint)i);
					if (Flag != (UInt16)NdcDefine.NdcFlag.CALC)
					{
						AddLine(Log.Leaver.BUG, @"第" + i.ToString() + @"条数据，数据块类型错误: " + Flag.ToString());
						break;
					}

					// Flushing before adding keeps each batch at MaxSeqCountOnce rows or fewer.
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					// Built right after Seek, since GetMainValue85 reads the record the file is
					// positioned on.
					string strValue = GetMainValue85(chl, ndc, i, true);
					listValue.Add(strValue);
					this._dataIDCurrFile = i;

					// One Invoke per record, so the worker waits for the UI thread on every row.
					UpdateProgress();
				}
			}
			// Sends the last, partial batch; an empty list sends nothing.
			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();

			// Starts at 500001. With 500000 records or fewer the loop body never runs and the
			// ExecuteNonQuery below gets an empty list, so an empty strMainSecondTable is never
			// used in SQL.
			strCnd = GetMainCnd85(strMainSecondTable, false);
			for (int i = MaxFirstTableDataCount + 1; i <= (long)ndc.DataCount(); i++)
			{
				ndc.Seek(0, (uint)i);
				if (ndc.IsOK())
				{
					UInt16 Flag = ndc.GetNdcFlag((uint)i);
					if (Flag != (UInt16)NdcDefine.NdcFlag.CALC)
					{
						AddLine(Log.Leaver.BUG, @"第" + i.ToString() + @"条数据，数据块类型错误: " + Flag.ToString());
						break;
					}

					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					string strValue = GetMainValue85(chl, ndc, i, false);
					listValue.Add(strValue);
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}

			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();
		}

		/// <summary>
		/// Column list for the 8.5 insert; its order must match the values from GetMainValue85 one
		/// for one. total_time exists in the first table but is not listed, so it keeps its default
		/// of 0.
		/// </summary>
		string GetMainCnd85(string strTableName, bool bFirstTable)
		{
			string strCnd = "insert ignore into " + strTableName + @"(";
			if (bFirstTable)
			{
				strCnd += @"chl_id,test_id,";
			}
			strCnd += @"seq_id,cycle,"
					+ @"step_id,step_id2,step_id3,step_id4,step_id5,step_index,step_type,"
					+ @"work_type,test_time,test_vol,test_cur,"
					+ @"test_capchg,test_capdchg,test_engchg,test_engdchg,"
					+ @"cur_step_range,dataupdate,test_atime,run_index,"
					+ @"time_interval,atime_ms)";

			return strCnd;
		}

		/// <summary>
		/// One value tuple for the record at the current Seek position. seq_id is the loop index
		/// passed in, not a field of the record; dataupdate is the local time of the import and
		/// test_atime the record's own time.
		/// </summary>
		string GetMainValue85(Channel chl, NdcFile ndc, int nSeqID, bool bFirstTable)
		{
			string strValue = "(";
			if (bFirstTable)
			{
				strValue += chl.ChlID.ToString() + @"," + chl.TestID.ToString() + @",";
			}
			strValue += nSeqID.ToString() + @"," + ndc.CycleID().ToString() + @",";

			strValue +=
				ndc.StepID().ToString() + @"," + ndc.SubStepID(1).ToString() + @"," + ndc.SubStepID(2).ToString()
				+ @"," + ndc.SubStepID(3).ToString() + @"," + ndc.SubStepID(4).ToString()
				+ @"," + ndc.StepIndex().ToString() + @"," + ndc.StepType().ToString() + @",";

			strValue += ndc.WorkType().ToString() + @"," + ndc.TestTime().ToString() + @"," +
				ndc.VoltF().ToString() + @"," + ndc.CurrF().ToString() + @",";

			strValue +=
				ndc.CCapF().ToString() + @"," + ndc.DCapF().ToString() + @"," +
				ndc.CEngF().ToString() + @"," + ndc.DEngF().ToString() + @",";

			// Both times are written as yyyy-MM-dd HH:mm:ss inside single quotes, a text form
			// MySQL accepts for datetime columns.
			strValue += ndc.CurStepRangeF().ToString() + @",'" +
				DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"','" +
				ndc.ATime().ToString(@"yyyy-MM-dd HH:mm:ss") + @"'," + ndc.RunIndex().ToString() + @"," +
				ndc.TimeInterval().ToString() + @"," + ndc.ATimeMs().ToString() + @")";
			return strValue;
		}
		#endregion 8.5

		#region 8.3
		/// <summary>
		/// Same flow as ImportMainNdcFile85, using the 8.3 table definitions and column lists.
		/// </summary>
		private void ImportMainNdcFile83(NdcFile ndc, Channel chl, string strTableName,
			string strMainFirstTable, string strMainSecondTable)
		{
			if (MySql.GetSvrVersion(_svrIP, false) != MySql.SvrVersion.VER_80_36_34_38)
			{
				AddLine(Log.Leaver.BUG, "当前服务器版本为" + MySql.GetSvrVersionStr(_svrIP, false) + ",NDC文件设备类型为BTS83,版本不支持");
				return;
			}

			if (!CreateMainFirst83(strMainFirstTable))
			{
				AddLine(Log.Leaver.BUG, "创建主通道主表失败");
				return;
			}

			_dataCountCurrFile = (int)ndc.DataCount();
			_dataIDCurrFile = 0;
			// 创建主通道辅助表
			if (ndc.DataCount() > MaxFirstTableDataCount)
			{
				if (String.IsNullOrWhiteSpace(strMainSecondTable))
				{
					// Same naming rule as the 8.5 path, so an 8.3 test gets data_ plus its four
					// channel fields.
					strMainSecondTable =
						"data_" + chl.DevUid.ToString() + "_" + chl.UnitID.ToString() + "_" + chl.ChlID.ToString() +
						"_" + chl.TestID.ToString();
					if (!UpdateMainSecondTable(chl, strTableName, strMainSecondTable))
					{
						AddLine(Log.Leaver.BUG, "更新主通道辅助表失败");
						return;
					}
				}
				if (!CreateMainSecond83(strMainSecondTable))
				{
					AddLine(Log.Leaver.BUG, "创建主通道辅助表失败");
					return;
				}
			}

			// Here the first table also carries unit_id.
			string strCnd = GetMainCnd83(strMainFirstTable, true);
			List<string> listValue = new List<string>();
			for (int i = 1; i <= (long)Math.Min(MaxFirstTableDataCount, ndc.DataCount()); i++)
			{
				ndc.Seek(0, (uint)i);
				if (ndc.IsOK())
				{
					UInt16 Flag = ndc.GetNdcFlag((uint)i);
					if (Flag != (UInt16)NdcDefine.NdcFlag.CALC)
					{
						AddLine(Log.Leaver.BUG, @"第" + i.ToString() + @"条数据，数据块类型错误: " + Flag.ToString());
						break;
					}

					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					string strValue = GetMainValue83(chl, ndc, i, true);
					listValue.Add(strValue);
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}

			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();

			// As in the 8.5 path, this loop runs only when the file has more than
			// MaxFirstTableDataCount records.
			strCnd = GetMainCnd83(strMainSecondTable, false);
			for (int i = MaxFirstTableDataCount + 1; i <= (long)ndc.DataCount(); i++)
			{
				ndc.Seek(0, (uint)i);
				if (ndc.IsOK())
				{
					UInt16 Flag = ndc.GetNdcFlag((uint)i);
					if (Flag != (UInt16)NdcDefine.NdcFlag.CALC)
					{
						AddLine(Log.Leaver.BUG, @"第" + i.ToString() + @"条数据，数据块类型错误: " + Flag.ToString());
						break;
					}

					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					string strValue = GetMainValue83(chl, ndc, i, false);
					listValue.Add(strValue);
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}
			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();
		}

		/// <summary>
		/// 8.3 column list. Compared with 8.5 it adds step_changecount, test_ir, test_tmp and
		/// total_time and lists charge energy before discharge capacity, so GetMainValue83 has to
		/// follow this order, not the 8.5 one.
		/// </summary>
		string GetMainCnd83(string strTableName, bool bFirstTable)
		{
			string strCnd = "insert ignore into " + strTableName + @"(";
			if (bFirstTable)
			{
				strCnd += @"unit_id,chl_id,test_id,";
			}
			strCnd += @"seq_id,cycle,step_id,step_type,step_changecount,work_type,"
					+ @"test_time,test_vol,test_cur,test_ir,test_tmp,"
					+ @"test_capchg,test_engchg,test_capdchg,test_engdchg,"
					+ @"cur_step_range,test_atime,dataupdate,step_index,run_index,"
					+ @"time_interval,total_time,atime_ms) ";

			return strCnd;
		}

		/// <summary>
		/// Values in GetMainCnd83 order; here test_atime comes before dataupdate, the reverse of
		/// the 8.5 tuple.
		/// </summary>
		string GetMainValue83(Channel chl, NdcFile ndc, int nSeqID, bool bFirstTable)
		{
			string strValue = " (";
			if (bFirstTable)
			{
				strValue += chl.UnitID.ToString() + @"," + chl.ChlID.ToString() + @"," + chl.TestID.ToString() + @",";
			}
			strValue += nSeqID.ToString() + @"," + ndc.CycleID().ToString() + @"," + ndc.StepID().ToString() + @"," + ndc.StepType() + @"," + ndc.StepChgCount().ToString() + @"," + ndc.WorkType().ToString() + @",";

			strValue +=
				ndc.TestTime().ToString() + @"," + ndc.VoltF().ToString() + @"," + ndc.CurrF().ToString() + @"," + ndc.IR() + @"," + ndc.Temp() + @",";

			strValue +=
				ndc.CCapF().ToString() + @"," + ndc.CEngF().ToString() + @"," + ndc.DCapF().ToString() + @"," + ndc.DEngF().ToString() + @",";

			strValue += ndc.CurStepRangeF().ToString() + @",'" + ndc.ATime().ToString(@"yyyy-MM-dd HH:mm:ss") +
				@"','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"'," + ndc.StepIndex().ToString() + @"," + ndc.RunIndex().ToString() + @"," +
				ndc.TimeInterval().ToString() + @"," + ndc.TotalTime().ToString() + @"," + ndc.ATimeMs().ToString() + @")";

			return strValue;
		}
		#endregion 8.3

		#region 8.2
		/// <summary>
		/// 8.2 variant: no server version check, and both tables share one column list that
		/// includes unit_id, chl_id and test_id.
		/// </summary>
		private void ImportMainNdcFile82(NdcFile ndc, Channel chl, string strTableName,
			string strMainFirstTable, string strMainSecondTable)
		{
			if (!CreateMainFirst82(strMainFirstTable))
			{
				AddLine(Log.Leaver.BUG, "创建主通道主表失败");
				return;
			}

			_dataCountCurrFile = (int)ndc.DataCount();
			_dataIDCurrFile = 0;
			// 创建主通道辅助表
			if (ndc.DataCount() > MaxFirstTableDataCount)
			{
				if (String.IsNullOrWhiteSpace(strMainSecondTable))
				{
					strMainSecondTable =
						"data_" + chl.DevUid.ToString() + "_" + chl.UnitID.ToString() + "_" + chl.ChlID.ToString() +
						"_" + chl.TestID.ToString();
					if (!UpdateMainSecondTable(chl, strTableName, strMainSecondTable))
					{
						AddLine(Log.Leaver.BUG, "更新主通道辅助表失败");
						return;
					}
				}
				if (!CreateMainSecond82(strMainSecondTable))
				{
					AddLine(Log.Leaver.BUG, "创建主通道辅助表失败");
					return;
				}
			}

			// GetMainCnd82 takes no first-table flag because the 8.2 second table declares the
			// same unit, channel and test columns as the first.
			string strCnd = GetMainCnd82(strMainFirstTable);
			List<string> listValue = new List<string>();
			for (int i = 1; i <= (long)Math.Min(MaxFirstTableDataCount, ndc.DataCount()); i++)
			{
				ndc.Seek(0, (uint)i);
				if (ndc.IsOK())
				{
					UInt16 Flag = ndc.GetNdcFlag((uint)i);
					if (Flag != (UInt16)NdcDefine.NdcFlag.CALC)
					{
						AddLine(Log.Leaver.BUG, @"第" + i.ToString() + @"条数据，数据块类型错误: " + Flag.ToString());
						break;
					}

					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					listValue.Add(GetMainValue82(chl, ndc, i));
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}
			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();

			// Same column list, second table.
			strCnd = GetMainCnd82(strMainSecondTable);
			for (int i = MaxFirstTableDataCount + 1; i <= (long)ndc.DataCount(); i++)
			{
				ndc.Seek(0, (uint)i);
				if (ndc.IsOK())
				{
					UInt16 Flag = ndc.GetNdcFlag((uint)i);
					if (Flag != (UInt16)NdcDefine.NdcFlag.CALC)
					{
						AddLine(Log.Leaver.BUG, @"第" + i.ToString() + @"条数据，数据块类型错误: " + Flag.ToString());
						break;
					}

					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					listValue.Add(GetMainValue82(chl, ndc, i));
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}
			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();
		}

		/// <summary>
		/// 8.2 stores each capacity and energy total as a factor column paired with a value column.
		/// </summary>
		string GetMainCnd82(string strTableName)
		{
			string strCnd = "insert ignore into " + strTableName + @"("
					+ @"unit_id,chl_id,test_id,seq_id,"
					+ @"cycle,step_id,step_type,step_changecount,work_type,"
					+ @"test_time,test_vol,test_cur,test_ir,test_tmp,"
					+ @"factor_capchg,test_capchg,factor_capdchg,test_capdchg,"
					+ @"factor_engchg,test_engchg,factor_engdchg,test_engdchg,"
					+ @"cur_step_range,test_atime,dataupdate) ";

			return strCnd;
		}

		/// <summary>
		/// Each capacity and energy total is passed by ref to CapChange.ChangeCapEng; the value
		/// left after the call is stored together with the factor it returns. Voltage and current
		/// use Volt() and Curr() instead of the F getters of 8.3 and 8.5, and the 8.2 tables
		/// declare those columns as int(11).
		/// </summary>
		string GetMainValue82(Channel chl, NdcFile ndc, int nSeqID)
		{
			long capchg = (long)ndc.CCap();
			byte factor_capchg = CapChange.ChangeCapEng(ref capchg);
			long capdchg = (long)ndc.DCap();
			byte factor_capdchg = CapChange.ChangeCapEng(ref capdchg);
			long engchg = (long)ndc.CEng();
			byte factor_engchg = CapChange.ChangeCapEng(ref engchg);
			long engdchg = (long)ndc.DEng();
			byte factor_engdchg = CapChange.ChangeCapEng(ref engdchg);
			string strValue = @" (" + chl.UnitID.ToString() + @"," + chl.ChlID.ToString() + @"," + chl.TestID.ToString() + @"," + nSeqID.ToString() + @","
					+ ndc.CycleID().ToString() + @"," + ndc.StepID().ToString() + @"," + ndc.StepType().ToString() + @"," + ndc.StepChgCount().ToString() +  @"," + ndc.WorkType().ToString() + @","
					+ ndc.TestTime().ToString() + @"," + ndc.Volt().ToString() + @"," + ndc.Curr().ToString() + @"," + ndc.IR().ToString() + @"," + ndc.Temp().ToString() + @","
					+ factor_capchg.ToString() + @"," + capchg.ToString() + @"," + factor_capdchg.ToString() + @"," + capdchg.ToString() + @","
					+ factor_engchg.ToString() + @"," + engchg.ToString() + @"," + factor_engdchg.ToString() + @"," + engdchg.ToString() + @","
					+ ndc.CurStepRangeF().ToString() + @",'" + ndc.ATime().ToString(@"yyyy-MM-dd HH:mm:ss") +
					@"','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"')";
			return strValue;
		}
		#endregion 8.2
		#endregion 主通道

		#region 辅助通道
		/// <summary>
		/// Preparation for auxiliary files, matching ImportMainNdcFile but reading aux_first_table
		/// and aux_second_table from the h_test row.
		/// </summary>
		void ImportAuxNdcFile(NdcFile ndc)
		{
			Channel chl = ParseChl(ndc.FilePathMain);
			if (chl == null)
			{
				AddLine(Log.Leaver.BUG, "从文件名获取通道信息失败");
				return;
			}

			if (this._CurrentOnly)
			{
				uint nTestID = MySql.GetCurrTestID(chl);

				if (nTestID == 0 || nTestID != chl.TestID)
				{
					AddLine(Log.Leaver.BUG, String.Format("{0} 不是当前测试", ndc.FilePathMain));
					return;
				}
			}

			// 查找主通道主表
			string strTableName = String.Empty;
			// Same suffix lookup as the main path; an empty result falls back to plain h_test.
			if (MySql.GetSvrVersion(_svrIP, false) >= MySql.SvrVersion.VER_80_36_34_38)
			{
				strTableName = MySql.LookForTableName(_svrIP, chl, chl.TestID);
				if (String.IsNullOrWhiteSpace(strTableName))
				{
					AddLine(Log.Leaver.BUG, "从数据库获取测试信息失败");
				}
			}

			string strCnd =
				"select * from " + "h_test" + strTableName + " where dev_uid = " + chl.DevUid.ToString() +
				" and unit_id = " + chl.UnitID.ToString() + " and chl_id = " + chl.ChlID.ToString() +
				" and test_id = " + chl.TestID.ToString();
			DataView dv = MySqlHelper.Execute(_svrIP, strCnd);
			if (dv == null || dv.Count <= 0)
			{
				AddLine(Log.Leaver.BUG, "从h_test表获取测试信息失败");
				return;
			}

			string strAuxFirstTable = Sql.ParseStr(dv, 0, "aux_first_table");
			string strAuxSecondTable = Sql.ParseStr(dv, 0, "aux_second_table");
			// The first auxiliary table name has to come from h_test.
			if (String.IsNullOrWhiteSpace(strAuxFirstTable))
			{
				AddLine(Log.Leaver.BUG, "aux_first_table 为空");
				return;
			}

			// Same newest-to-oldest device dispatch as ImportMainNdcFile.
			if (chl.DevType >= DevDefine.DEV_TYPE.BTS_85)
			{// 85
				ImportAuxNdcFile85(ndc, chl, strTableName,
					   strAuxFirstTable, strAuxSecondTable);
			}
			else if (chl.DevType >= DevDefine.DEV_TYPE.BTS_83)
			{// 83
				ImportAuxNdcFile83(ndc, chl, strTableName,
					   strAuxFirstTable, strAuxSecondTable);
			}
			else
			{// 82
				ImportAuxNdcFile82(ndc, chl, strTableName,
					   strAuxFirstTable, strAuxSecondTable);
			}
		}

		#region 8.5
		/// <summary>
		/// 8.5 auxiliary import: records are read through the key of the first auxiliary stream,
		/// and the aux id, type and type id come from the file name. Unlike the main import,
		/// records are not checked for a CALC flag.
		/// </summary>
		private void ImportAuxNdcFile85(NdcFile ndc, Channel chl, string strTableName,
			string strAuxFirstTable, string strAuxSecondTable)
		{
			if (MySql.GetSvrVersion(_svrIP, false) != MySql.SvrVersion.VER_80_36_34_38)
			{
				AddLine(Log.Leaver.BUG, "当前服务器版本为" + MySql.GetSvrVersionStr(_svrIP, false) + ",NDC文件设备类型为" + chl.DevType.ToString() + ",版本不支持");
				return;
			}

			if (!CreateAuxFirst85(strAuxFirstTable))
			{
				AddLine(Log.Leaver.BUG, "创建辅助通道主表失败");
				return;
			}

			// GetAuxKey(0) selects the stream that DataCount and Seek use below.
			long auxkey = ndc.GetAuxKey(0);

			int nAuxID = 0;
			int nAuxType = 0;
			int nTypeID = 0;
			// A name that does not parse stops the file after the first table is created but
			// before any rows are inserted.
			if (!ndc.ParseAuxFromFileName(System.IO.Path.GetFileNameWithoutExtension(ndc.FilePathMain), ref nAuxID, ref nAuxType, ref nTypeID))
			{
				AddLine(Log.Leaver.BUG, "从文件名解析辅助通道信息失败");
				return;
			}


			_dataCountCurrFile = (int)ndc.DataCount(auxkey);
			_dataIDCurrFile = 0;
			// 创建辅助通道辅助表
			if (ndc.DataCount(auxkey) > MaxFirstTableDataCount)
			{
				if (String.IsNullOrWhiteSpace(strAuxSecondTable))
				{
					// Prefix aux_data_, for example "aux_data_2_0_100_1".
					strAuxSecondTable =
						"aux_data_" + chl.DevUid.ToString() + "_" + chl.UnitID.ToString() + "_" + chl.ChlID.ToString() +
						"_" + chl.TestID.ToString();
					if (!UpdateAuxSecondTable(chl, strTableName, strAuxSecondTable))
					{
						AddLine(Log.Leaver.BUG, "更新辅助通道辅助表失败");
						return;
					}
				}
				if (!CreateAuxSecond85(strAuxSecondTable))
				{
					AddLine(Log.Leaver.BUG, "创建辅助通道辅助表失败");
					return;
				}
			}

			List<string> listValue = new List<string>();
			string strCnd = GetAuxCnd85(strAuxFirstTable, true);
			for (int i = 1; i <= (long)Math.Min(MaxFirstTableDataCount, ndc.DataCount(auxkey)); i++)
			{
				ndc.Seek(auxkey, (UInt32)i);
				if (ndc.IsOK())
				{
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					// aux_seq_id is the loop index; seq_id comes from the record inside
					// GetAuxValue85.
					listValue.Add(GetAuxValue85(chl, ndc, i, nAuxID, nAuxType, nTypeID, true));
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}

			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();

			strCnd = GetAuxCnd85(strAuxSecondTable, false);
			for (int i = MaxFirstTableDataCount + 1; i <= (long)ndc.DataCount(auxkey); i++)
			{
				ndc.Seek(auxkey, (UInt32)i);
				if (ndc.IsOK())
				{
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					listValue.Add(GetAuxValue85(chl, ndc, i, nAuxID, nAuxType, nTypeID, false));
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}

			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();
		}

		/// <summary>
		/// The first table adds chl_id and test_id; the second table is keyed on aux id, type, type
		/// id and aux_seq_id.
		/// </summary>
		string GetAuxCnd85(string strTableName, bool bFirstTable)
		{
			string strCnd = "insert ignore into " + strTableName + @"(";
			if (bFirstTable)
			{
				strCnd += @"chl_id, test_id,";
			}
			strCnd += @"aux_id,aux_type,type_id,aux_seq_id,seq_id,"
					+ @"value,dataupdate) ";

			return strCnd;
		}

		/// <summary>
		/// Tuple order: chl_id and test_id for the first table, then aux id, aux type, type id,
		/// loop index, the record's seq id, the value and the import time.
		/// </summary>
		string GetAuxValue85(Channel chl, NdcFile ndc, int nSeqID, int nAuxID, int nAuxType, int nTypeID, bool bFirstTable)
		{
			string strValue = " (";
			if (bFirstTable)
			{
				strValue += chl.ChlID.ToString() + @"," + chl.TestID.ToString() + @",";
			}
			strValue += nAuxID.ToString() + @"," + nAuxType.ToString() + @"," + nTypeID.ToString() + @"," + nSeqID.ToString() + @","
					+ ndc.SeqID(true).ToString() + @"," + ndc.AuxValue() + @",'"
					+ DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"')";

			return strValue;
		}
		#endregion 8.5

		#region 8.3
		/// <summary>
		/// 8.3 auxiliary import; the aux id stored in each row comes from ParseAuxID applied to
		/// FullFilePathMain.
		/// </summary>
		private void ImportAuxNdcFile83(NdcFile ndc, Channel chl, string strTableName,
			string strAuxFirstTable, string strAuxSecondTable)
		{
			if (MySql.GetSvrVersion(_svrIP, false) != MySql.SvrVersion.VER_80_36_34_38)
			{
				AddLine(Log.Leaver.BUG, "当前服务器版本为" + MySql.GetSvrVersionStr(_svrIP, false) + ",NDC文件设备类型为BTS83,版本不支持");
				return;
			}

			if (!CreateAuxFirst83(strAuxFirstTable))
			{
				AddLine(Log.Leaver.BUG, "创建辅助通道主表失败");
				return;
			}

			// auxkey drives DataCount and Seek below.
			long auxkey = ndc.GetAuxKey(0);
			AuxKey.GetAuxID(auxkey);
			AuxKey.GetAuxType(auxkey);
			AuxKey.GetAuxTypeID(auxkey);

			_dataCountCurrFile = (int)ndc.DataCount(auxkey);
			_dataIDCurrFile = 0;

			// 创建辅助通道辅助表
			if (ndc.DataCount(auxkey) > MaxFirstTableDataCount)
			{
				if (String.IsNullOrWhiteSpace(strAuxSecondTable))
				{
					strAuxSecondTable =
						"aux_data_" + chl.DevUid.ToString() + "_" + chl.UnitID.ToString() + "_" + chl.ChlID.ToString() +
						"_" + chl.TestID.ToString();
					if (!UpdateAuxSecondTable(chl, strTableName, strAuxSecondTable))
					{
						AddLine(Log.Leaver.BUG, "更新辅助通道辅助表失败");
						return;
					}
				}
				if (!CreateAuxSecond83(strAuxSecondTable))
				{
					AddLine(Log.Leaver.BUG, "创建辅助通道辅助表失败");
					return;
				}
			}

			List<string> listValue = new List<string>();
			string strCnd = GetAuxCnd83(strAuxFirstTable, true);
			for (int i = 1; i <= (long)Math.Min(MaxFirstTableDataCount, ndc.DataCount(auxkey)); i++)
			{
				ndc.Seek(auxkey, (UInt32)i);
				if (ndc.IsOK())
				{
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					// ParseAuxID reads the same path for every record, so the stored aux id is
					// constant within one file.
					listValue.Add(GetAuxValue83(chl, ndc, i, ParseAuxID(ndc.FullFilePathMain), true));
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}

			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();

			strCnd = GetAuxCnd83(strAuxSecondTable, false);
			for (int i = MaxFirstTableDataCount + 1; i <= (long)ndc.DataCount(auxkey); i++)
			{
				ndc.Seek(auxkey, (UInt32)i);
				if (ndc.IsOK())
				{
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					listValue.Add(GetAuxValue83(chl, ndc, i, ParseAuxID(ndc.FullFilePathMain), false));
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}

			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();
		}

		/// <summary>
		/// 8.3 auxiliary columns; the first table adds unit_id, chl_id and test_id in front.
		/// </summary>
		string GetAuxCnd83(string strTableName, bool bFirstTable)
		{
			string strCnd = "insert ignore into " + strTableName + @"(";
			if (bFirstTable)
			{
				strCnd += @"unit_id,chl_id,test_id,";
			}
			strCnd += @"auxchl_id,data_flag,seq_id,cycle,step_id,step_type,step_changecount,"
					+ @"work_type,test_time,test_vol,test_cur,test_ir,test_tmp,"
					+ @"test_capchg,test_capdchg,test_engchg,test_engdchg,"
					+ @"cur_step_range,test_atime,dataupdate) ";

			return strCnd;
		}

		/// <summary>
		/// The seq_id column is filled from the record's SeqID(true). Capacity and energy use the
		/// raw CCap, DCap, CEng and DEng values, matching the bigint columns of the 8.3 auxiliary
		/// tables.
		/// </summary>
		string GetAuxValue83(Channel chl, NdcFile ndc, int nSeqID, int nAuxID, bool bFirstTable)
		{
			string strValue = " (";
			if (bFirstTable)
			{
				strValue += chl.UnitID.ToString() + @"," + chl.ChlID.ToString() + @"," + chl.TestID.ToString() + @",";
			}
			strValue += nAuxID.ToString()  + @"," + ndc.DataFlag().ToString() + @"," + ndc.SeqID(true).ToString() + @"," + ndc.CycleID().ToString() + @"," + ndc.StepID().ToString() + @"," + ndc.StepType().ToString() + @"," + ndc.StepChgCount().ToString() + @","
					+ ndc.WorkType().ToString() + @"," + ndc.TestTime().ToString() + @"," + ndc.VoltF().ToString() + @"," + ndc.CurrF().ToString() + @"," + ndc.IR().ToString() + @"," + ndc.Temp().ToString() + @","
					+ ndc.CCap().ToString() + @"," + ndc.DCap().ToString() + @"," + ndc.CEng().ToString() + @"," + ndc.DEng().ToString() + @"," + ndc.CurStepRangeF().ToString() + @","
					+ @"'" + ndc.ATime().ToString(@"yyyy-MM-dd HH:mm:ss") +
					@"','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"')";
			return strValue;
		}
		#endregion 8.3

		#region 8.2
		/// <summary>
		/// The 8.2 auxiliary import keys DataCount and Seek by the int from GetAuxID(0) rather than
		/// by an auxiliary key.
		/// </summary>
		private void ImportAuxNdcFile82(NdcFile ndc, Channel chl, string strTableName,
			string strAuxFirstTable, string strAuxSecondTable)
		{
			if (!CreateAuxFirst82(strAuxFirstTable))
			{
				AddLine(Log.Leaver.BUG, "创建辅助通道主表失败");
				return;
			}

			int nAuxID = ndc.GetAuxID(0);

			_dataCountCurrFile = (int)ndc.DataCount(nAuxID);
			_dataIDCurrFile = 0;
			// 创建辅助通道辅助表
			if (ndc.DataCount(nAuxID) > MaxFirstTableDataCount)
			{
				if (String.IsNullOrWhiteSpace(strAuxSecondTable))
				{
					strAuxSecondTable =
						"aux_data_" + chl.DevUid.ToString() + "_" + chl.UnitID.ToString() + "_" + chl.ChlID.ToString() +
						"_" + chl.TestID.ToString();
					if (!UpdateAuxSecondTable(chl, strTableName, strAuxSecondTable))
					{
						AddLine(Log.Leaver.BUG, "更新辅助通道辅助表失败");
						return;
					}
				}
				if (!CreateAuxSecond82(strAuxSecondTable))
				{
					AddLine(Log.Leaver.BUG, "创建辅助通道辅助表失败");
					return;
				}
			}

			List<string> listValue = new List<string>();
			string strCnd = GetAuxCnd82(strAuxFirstTable);
			for (int i = 1; i <= (long)Math.Min(MaxFirstTableDataCount, ndc.DataCount(nAuxID)); i++)
			{
				ndc.Seek(nAuxID, (UInt32)i);
				if (ndc.IsOK())
				{
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					// Aux id from the file name, as in the 8.3 path.
					listValue.Add(GetAuxValue82(chl, ndc, ParseAuxID(ndc.FullFilePathMain)));
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}

			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();

			strCnd = GetAuxCnd82(strAuxSecondTable);
			for (int i = MaxFirstTableDataCount + 1; i <= (long)ndc.DataCount(nAuxID); i++)
			{
				ndc.Seek(nAuxID, (UInt32)i);
				if (ndc.IsOK())
				{
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					listValue.Add(GetAuxValue82(chl, ndc, ParseAuxID(ndc.FullFilePathMain)));
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}

			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();
		}

		/// <summary>
		/// One column list for both 8.2 auxiliary tables, whose definitions both carry unit_id,
		/// chl_id and test_id.
		/// </summary>
		string GetAuxCnd82(string strTableName)
		{
			return "insert ignore into " + strTableName + @"("
					+ @"unit_id,chl_id,auxchl_id,data_flag,test_id,seq_id,"
					+ @"cycle,step_id,step_type,step_changecount,work_type,"
					+ @"test_time,test_vol,test_cur,test_ir,test_tmp,test_capchg,test_capdchg,"
					+ @"test_engchg,test_engdchg,cur_step_range,test_atime,dataupdate) ";
		}

		/// <summary>
		/// seq_id comes from the record; capacity and energy are raw values, unlike the factor
		/// pairs of the 8.2 main tables.
		/// </summary>
		string GetAuxValue82(Channel chl, NdcFile ndc, int nAuxID)
		{
			return " (" + chl.UnitID.ToString() + @"," + chl.ChlID.ToString() + @"," + nAuxID.ToString() + @"," + ndc.DataFlag().ToString() + @"," + chl.TestID.ToString() + @","
					+ ndc.SeqID(true).ToString() + @"," + ndc.CycleID().ToString() + @"," + ndc.StepID().ToString() + @"," + ndc.StepType().ToString() + @"," + ndc.StepChgCount().ToString() + @","
					+ ndc.WorkType().ToString() + @"," + ndc.TestTime().ToString() + @"," + ndc.VoltF().ToString() + @"," + ndc.CurrF().ToString() + @"," + ndc.IR().ToString() +
					@"," + ndc.Temp().ToString() + @"," + ndc.CCap().ToString() + @"," + ndc.DCap().ToString() + @"," + ndc.CEng().ToString() + @"," + ndc.DEng().ToString() +
					@"," + ndc.CurStepRangeF().ToString() + @"," + @"'" + ndc.ATime().ToString(@"yyyy-MM-dd HH:mm:ss") +
					@"','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"')";
		}
		#endregion 8.2
		#endregion 辅助通道

		#region 日志通道
		/// <summary>
		/// Log files are imported only when cbLog is checked, read here on the worker. No h_test
		/// row is needed: the log table name is a fixed prefix plus the suffix from
		/// LookForTableName.
		/// </summary>
		void ImportLogNdcFile(NdcFile ndc)
		{
			if (!cbLog.Checked)
				return;

			Channel chl = ParseChl(ndc.FilePathMain);
			if (chl == null)
			{
				AddLine(Log.Leaver.BUG, "从文件名获取通道信息失败");
				return;
			}

			if (this._CurrentOnly)
			{
				uint nTestID = MySql.GetCurrTestID(chl);

				if (nTestID == 0 || nTestID != chl.TestID)
				{
					AddLine(Log.Leaver.BUG, String.Format("{0} 不是当前测试", ndc.FilePathMain));
					return;
				}
			}

			// 查找主通道主表
			string strTableName = String.Empty;
			if (MySql.GetSvrVersion(_svrIP, false) >= MySql.SvrVersion.VER_80_36_34_38)
			{
				strTableName = MySql.LookForTableName(_svrIP, chl, chl.TestID);
				if (String.IsNullOrWhiteSpace(strTableName))
				{
					AddLine(Log.Leaver.BUG, "从数据库获取测试信息失败");
				}
			}

			// Same newest-to-oldest device dispatch as the main and auxiliary paths.
			if (chl.DevType >= DevDefine.DEV_TYPE.BTS_85)
			{// 85
				ImportLogNdcFile85(ndc, chl, strTableName);
			}
			else if (chl.DevType >= DevDefine.DEV_TYPE.BTS_83)
			{// 83
				ImportLogNdcFile83(ndc, chl, strTableName);
			}
			else
			{// 82
				ImportLogNdcFile82(ndc, chl, strTableName);
			}
		}

		#region 8.5
		/// <summary>
		/// 8.5 log import into h_log_mid85 plus the suffix, in batches and without a first/second
		/// table split; with an empty suffix the table is h_log_mid85.
		/// </summary>
		void ImportLogNdcFile85(NdcFile ndc, Channel chl, string strTableName)
		{
			if (MySql.GetSvrVersion(_svrIP, false) != MySql.SvrVersion.VER_80_36_34_38)
			{
				AddLine(Log.Leaver.BUG, "当前服务器版本为" + MySql.GetSvrVersionStr(_svrIP, false) + ",NDC文件设备类型为BTS85,版本不支持");
				return;
			}

			if (!CreateLogMid85(strTableName))
			{
				AddLine(Log.Leaver.BUG, @"创建日志表失败");
				return;
			}

			// GetLogKey selects the log stream that DataCount and Seek use.
			long logkey = AuxKey.GetLogKey();

			_dataCountCurrFile = (int)ndc.DataCount(logkey);
			_dataIDCurrFile = 0;
			List<string> listValue = new List<string>();
			string strCnd = @"insert ignore into h_log_mid85" + strTableName + @"("
					+ @"dev_uid,chl_id,test_id,log_seq_id,seq_id,log_code,"
					+ @"value1,value2,value3,value4,value5,test_atime,dataupdate) ";
			for (int i = 1; i <= (long)ndc.DataCount(logkey); i++)
			{
				ndc.Seek(logkey, (UInt32)i);
				if (ndc.IsOK())
				{
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					// log_seq_id is the loop index and part of the table's primary key, so
					// re-importing the same file is skipped by insert ignore; LogValue 0 to 4 fill
					// value1 to value5.
					string strValue = @" (" + chl.DevUid.ToString() + @"," + chl.ChlID.ToString() + @"," + chl.TestID.ToString() + @"," +
							i.ToString() + @"," + ndc.SeqID(true).ToString() + @"," + ndc.LogCode().ToString() + @"," +
							ndc.LogValue(0).ToString() + @"," + ndc.LogValue(1).ToString() + @"," +
							ndc.LogValue(2).ToString() + @"," + ndc.LogValue(3).ToString() + @"," + ndc.LogValue(4).ToString() + @",'" +
							ndc.ATime().ToString(@"yyyy-MM-dd HH:mm:ss") + @"','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"')";
					listValue.Add(strValue);
					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}

			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();
		}
		#endregion 8.5

		#region 8.3
		/// <summary>
		/// 8.3 log import into h_log_mid83 plus the suffix; the primary key includes log_seq_id,
		/// the loop index.
		/// </summary>
		void ImportLogNdcFile83(NdcFile ndc, Channel chl, string strTableName)
		{
			if (MySql.GetSvrVersion(_svrIP, false) != MySql.SvrVersion.VER_80_36_34_38)
			{
				AddLine(Log.Leaver.BUG, "当前服务器版本为" + MySql.GetSvrVersionStr(_svrIP, false) + ",NDC文件设备类型为BTS83,版本不支持");
				return;
			}

			if (!CreateLogMid83(strTableName))
			{
				AddLine(Log.Leaver.BUG, @"创建日志表失败");
				return;
			}

			long logkey = AuxKey.GetLogKey();

			_dataCountCurrFile = (int)ndc.DataCount(logkey);
			_dataIDCurrFile = 0;
			List<string> listValue = new List<string>();
			string strCnd = @"insert ignore into h_log_mid83" + strTableName + @"("
					+ @"dev_uid,unit_id,chl_id,log_seq_id,test_id,seq_id,cycle,step_id,step_type,"
					+ @"work_type,test_time,test_vol,test_cur,test_ir,test_tmp,test_capchg,"
					+ @"test_engchg,test_capdchg,test_engdchg,test_atime,dataupdate) ";
			for (int i = 1; i <= (long)ndc.DataCount(logkey); i++)
			{
				ndc.Seek(logkey, (UInt32)i);
				if (ndc.IsOK())
				{
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					string strValue = @" (" + chl.DevUid.ToString() + @"," + chl.UnitID.ToString() + @"," + chl.ChlID.ToString() + @"," +
							i.ToString() + @"," + chl.TestID.ToString() + @"," + ndc.SeqID(true).ToString() + @"," +
							ndc.CycleID().ToString() + @"," + ndc.StepID().ToString() + @"," + ndc.StepType().ToString() + @"," +
							ndc.WorkType().ToString() + @"," + ndc.TestTime().ToString() + @"," + ndc.VoltF().ToString() + @"," +
							ndc.CurrF().ToString() + @"," + ndc.IR().ToString() + @"," + ndc.Temp().ToString() + @"," +
							ndc.CCap().ToString() + @"," + ndc.CEng().ToString() + @"," + ndc.DCap().ToString() + @"," +
							ndc.DEng().ToString() + @",'" + ndc.ATime().ToString(@"yyyy-MM-dd HH:mm:ss") +
							@"','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"')";
					listValue.Add(strValue);

					this._dataIDCurrFile = i;

					UpdateProgress();
				}
			}
			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();
		}

		#endregion 8.3

		#region 8.2
		/// <summary>
		/// 8.2 log import into h_log_mid plus the suffix. The table declares no primary or unique
		/// key, so insert ignore has nothing to skip on and a repeated import adds the rows again.
		/// </summary>
		void ImportLogNdcFile82(NdcFile ndc, Channel chl, string strTableName)
		{
			if (!CreateLogMid82(strTableName))
			{
				AddLine(Log.Leaver.BUG, @"创建日志表失败");
				return;
			}

			long logkey = AuxKey.GetLogKey();

			_dataCountCurrFile = (int)ndc.DataCount(logkey);
			_dataIDCurrFile = 0;
			List<string> listValue = new List<string>();
			string strCnd = @"insert ignore into h_log_mid" + strTableName + @"("
					+ @"dev_uid,unit_id,chl_id,test_id,seq_id,cycle,step_id,step_type,"
					+ @"work_type,test_time,test_vol,test_cur,test_ir,test_tmp,test_capchg,"
					+ @"test_engchg,test_capdchg,test_engdchg,test_atime,dataupdate) ";
			for (int i = 1; i <= (long)ndc.DataCount(logkey); i++)
			{
				ndc.Seek(logkey, (UInt32)i);
				if (ndc.IsOK())
				{
					if (listValue.Count >= MaxSeqCountOnce)
					{
						ExecuteNonQuery(strCnd, listValue);
						listValue.Clear();
					}

					string strValue = @" (" + chl.DevUid.ToString() + @"," + chl.UnitID.ToString() + @"," + chl.ChlID.ToString() + @"," + chl.TestID.ToString() + @"," +
							ndc.SeqID(true).ToString() + @"," + ndc.CycleID().ToString() + @"," + ndc.StepID().ToString() + @"," + ndc.StepType().ToString() + @"," +
							ndc.WorkType().ToString() + @"," + ndc.TestTime().ToString() + @"," + ndc.Volt().ToString() + @"," +
							ndc.Curr().ToString() + @"," + ndc.IR().ToString() + @"," + ndc.Temp().ToString() + @"," +
							ndc.CCap().ToString() + @"," + ndc.CEng().ToString() + @"," + ndc.DCap().ToString() + @"," +
							ndc.DEng().ToString() + @",'" + ndc.ATime().ToString(@"yyyy-MM-dd HH:mm:ss") +
							@"','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"')";
					listValue.Add(strValue);

					this._dataIDCurrFile = i;
				}
			}
			ExecuteNonQuery(strCnd, listValue);
			listValue.Clear();
		}
		#endregion 8.2
		#endregion 日志通道

		#region 建表

		#region 8.5
		/// <summary>
		/// Creates the 8.5 main first table when missing; an existing table is left as it is,
		/// whatever its columns. A negative result from MySqlHelper counts as failure. The key
		/// (chl_id, test_id, seq_id) is what lets insert ignore skip records already imported.
		/// </summary>
		bool CreateMainFirst85(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `chl_id` smallint(5) unsigned NOT NULL,            "
					+ @"  `test_id` int(10) unsigned NOT NULL,               "
					+ @"  `seq_id` int(10) unsigned NOT NULL,                "
					+ @"  `cycle` int(11) DEFAULT NULL,                      "
					+ @"  `step_id` int(11) NOT NULL DEFAULT '0',            "
					+ @"  `step_id2` int(11) NOT NULL DEFAULT '0',           "
					+ @"  `step_id3` int(11) NOT NULL DEFAULT '0',           "
					+ @"  `step_id4` int(11) NOT NULL DEFAULT '0',           "
					+ @"  `step_id5` int(11) NOT NULL DEFAULT '0',           "
					+ @"  `step_index` int(11) NOT NULL DEFAULT '0',         "
					+ @"  `step_type` tinyint(4) NOT NULL DEFAULT '0',       "
					+ @"  `work_type` tinyint(4) NOT NULL DEFAULT '0',       "
					+ @"  `test_time` bigint(20) NOT NULL DEFAULT '0',       "
					+ @"  `total_time` bigint(20) NOT NULL DEFAULT '0',      "
					+ @"  `test_vol` float NOT NULL DEFAULT '0',             "
					+ @"  `test_cur` float NOT NULL DEFAULT '0',             "
					+ @"  `test_capchg` float NOT NULL DEFAULT '0',          "
					+ @"  `test_capdchg` float NOT NULL DEFAULT '0',         "
					+ @"  `test_engchg` float NOT NULL DEFAULT '0',          "
					+ @"  `test_engdchg` float NOT NULL DEFAULT '0',         "
					+ @"  `cur_step_range` float NOT NULL DEFAULT '0',       "
					+ @"  `test_atime` datetime DEFAULT NULL,                "
					+ @"  `dataupdate` datetime DEFAULT NULL,                "
					+ @"  `run_index` int(11) NOT NULL DEFAULT '0',          "
					+ @"  `time_interval` int(11) NOT NULL DEFAULT '0',      "
					+ @"  `atime_ms` smallint(5) unsigned NOT NULL DEFAULT '0',  "
					+ @"  PRIMARY KEY (`chl_id`,`test_id`,`seq_id`)         "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8           ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 8.5 main second table: one table per channel and test, keyed on seq_id alone.
		/// </summary>
		bool CreateMainSecond85(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `seq_id` int(10) unsigned NOT NULL,                              "
					+ @"  `cycle` int(11) NOT NULL DEFAULT '0',                            "
					+ @"  `step_id` int(11) NOT NULL DEFAULT '0',                          "
					+ @"  `step_id2` int(11) NOT NULL DEFAULT '0',                         "
					+ @"  `step_id3` int(11) NOT NULL DEFAULT '0',                         "
					+ @"  `step_id4` int(11) NOT NULL DEFAULT '0',                         "
					+ @"  `step_id5` int(11) NOT NULL DEFAULT '0',                         "
					+ @"  `step_index` int(11) NOT NULL DEFAULT '0',                       "
					+ @"  `step_type` tinyint(4) NOT NULL DEFAULT '0',                     "
					+ @"  `work_type` tinyint(4) NOT NULL DEFAULT '0',                     "
					+ @"  `test_time` bigint(20) NOT NULL DEFAULT '0',                     "
					+ @"  `test_vol` float NOT NULL DEFAULT '0',                           "
					+ @"  `test_cur` float NOT NULL DEFAULT '0',                           "
					+ @"  `test_capchg` float NOT NULL DEFAULT '0',                        "
					+ @"  `test_capdchg` float NOT NULL DEFAULT '0',                       "
					+ @"  `test_engchg` float NOT NULL DEFAULT '0',                        "
					+ @"  `test_engdchg` float NOT NULL DEFAULT '0',                       "
					+ @"  `cur_step_range` float NOT NULL DEFAULT '0',                     "
					+ @"  `test_atime` datetime DEFAULT NULL,                              "
					+ @"  `dataupdate` datetime DEFAULT NULL,                              "
					+ @"  `run_index` int(11) NOT NULL DEFAULT '0',                        "
					+ @"  `time_interval` int(11) NOT NULL DEFAULT '0',                    "
					+ @"  `atime_ms` smallint(5) unsigned NOT NULL DEFAULT '0',            "
					+ @"  PRIMARY KEY (`seq_id`)                                          "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8                         ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 8.5 auxiliary first table, keyed over channel, test, aux id, type, type id and
		/// aux_seq_id, with a separate index on seq_id.
		/// </summary>
		bool CreateAuxFirst85(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"                               `chl_id` smallint(5) unsigned NOT NULL,                                     "
					+ @"                               `test_id` int(10) unsigned NOT NULL,                                        "
					+ @"                               `aux_id` smallint(5) unsigned NOT NULL,                                     "
					+ @"                               `aux_type` tinyint(4) unsigned NOT NULL,                                    "
					+ @"                               `type_id` tinyint(4) unsigned NOT NULL,                                     "
					+ @"                               `aux_seq_id` int(10) unsigned NOT NULL,                                     "
					+ @"                               `seq_id` int(10) NOT NULL DEFAULT '0',                                      "
					+ @"                               `value` float NOT NULL DEFAULT '0',                                         "
					+ @"                               `dataupdate` datetime DEFAULT NULL,                                         "
					+ @"                               PRIMARY KEY (`chl_id`,`test_id`,`aux_id`,`aux_type`,`type_id`,`aux_seq_id`), "
					+ @"                               KEY `seq_id` (`seq_id`)                                                     "
					+ @"                             ) ENGINE=InnoDB DEFAULT CHARSET=utf8                                    ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 8.5 auxiliary second table: the same key without chl_id and test_id.
		/// </summary>
		bool CreateAuxSecond85(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `aux_id` smallint(5) unsigned NOT NULL,                            "
					+ @"  `aux_type` tinyint(4) unsigned NOT NULL,                           "
					+ @"  `type_id` tinyint(4) unsigned NOT NULL,                            "
					+ @"  `aux_seq_id` int(10) unsigned NOT NULL,                            "
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `value` float NOT NULL DEFAULT '0',                                "
					+ @"  `dataupdate` datetime DEFAULT NULL,                                "
					+ @"  PRIMARY KEY (`aux_id`,`aux_type`,`type_id`,`aux_seq_id`),           "
					+ @"  KEY `seq_id` (`seq_id`)                                          "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8 ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		#endregion 8.5

		#region 8.3
		/// <summary>
		/// 8.3 main first table, keyed on unit_id, chl_id, test_id and seq_id.
		/// </summary>
		bool CreateMainFirst83(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',                  "
					+ @"  `chl_id` smallint(5) unsigned NOT NULL DEFAULT '0',                  "
					+ @"  `test_id` int(10) unsigned NOT NULL DEFAULT '0',                     "
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                      "
					+ @"  `cycle` int(11) NOT NULL DEFAULT '0',                                "
					+ @"  `step_id` smallint(5) unsigned NOT NULL DEFAULT '0',                 "
					+ @"  `step_type` tinyint(4) NOT NULL DEFAULT '0',                         "
					+ @"  `step_changecount` tinyint(3) unsigned NOT NULL DEFAULT '0',         "
					+ @"  `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',                "
					+ @"  `test_time` bigint(20) NOT NULL DEFAULT '0',                         "
					+ @"  `test_vol` float NOT NULL DEFAULT '0',                               "
					+ @"  `test_cur` float NOT NULL DEFAULT '0',                               "
					+ @"  `test_ir` int(11) NOT NULL DEFAULT '0',                              "
					+ @"  `test_tmp` int(11) NOT NULL DEFAULT '0',                             "
					+ @"  `test_capchg` float NOT NULL DEFAULT '0',                            "
					+ @"  `test_engchg` float NOT NULL DEFAULT '0',                            "
					+ @"  `test_capdchg` float NOT NULL DEFAULT '0',                           "
					+ @"  `test_engdchg` float NOT NULL DEFAULT '0',                           "
					+ @"  `cur_step_range` float NOT NULL DEFAULT '0',                         "
					+ @"  `test_atime` datetime DEFAULT NULL,                                  "
					+ @"  `dataupdate` datetime DEFAULT NULL,                                  "
					+ @"  `step_index` int(11) NOT NULL DEFAULT '0',                           "
					+ @"  `run_index` int(11) NOT NULL DEFAULT '0',                            "
					+ @"  `time_interval` int(11) NOT NULL DEFAULT '0',                        "
					+ @"  `total_time` bigint(20) NOT NULL DEFAULT '0',                        "
					+ @"  `atime_ms` smallint(5) unsigned NOT NULL DEFAULT '0',                "
					+ @"  PRIMARY KEY (`unit_id`,`chl_id`,`test_id`,`seq_id`)                 "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8                             ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 8.3 main second table, keyed on seq_id alone.
		/// </summary>
		bool CreateMainSecond83(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                 "
					+ @"  `cycle` int(11) NOT NULL DEFAULT '0',                           "
					+ @"  `step_id` smallint(5) unsigned NOT NULL DEFAULT '0',            "
					+ @"  `step_type` tinyint(4) NOT NULL DEFAULT '0',                    "
					+ @"  `step_changecount` tinyint(3) unsigned NOT NULL DEFAULT '0',    "
					+ @"  `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',           "
					+ @"  `test_time` bigint(20) NOT NULL DEFAULT '0',                    "
					+ @"  `test_vol` float NOT NULL DEFAULT '0',                          "
					+ @"  `test_cur` float NOT NULL DEFAULT '0',                          "
					+ @"  `test_ir` int(11) NOT NULL DEFAULT '0',                         "
					+ @"  `test_tmp` int(11) NOT NULL DEFAULT '0',                        "
					+ @"  `test_capchg` float NOT NULL DEFAULT '0',                       "
					+ @"  `test_engchg` float NOT NULL DEFAULT '0',                       "
					+ @"  `test_capdchg` float NOT NULL DEFAULT '0',                      "
					+ @"  `test_engdchg` float NOT NULL DEFAULT '0',                      "
					+ @"  `cur_step_range` float NOT NULL DEFAULT '0',                    "
					+ @"  `test_atime` datetime DEFAULT NULL,                             "
					+ @"  `dataupdate` datetime DEFAULT NULL,                             "
					+ @"  `step_index` int(11) NOT NULL DEFAULT '0',                      "
					+ @"  `run_index` int(11) NOT NULL DEFAULT '0',                       "
					+ @"  `time_interval` int(11) NOT NULL DEFAULT '0',                   "
					+ @"  `total_time` bigint(20) NOT NULL DEFAULT '0',                   "
					+ @"  `atime_ms` smallint(5) unsigned NOT NULL DEFAULT '0',           "
					+ @"  PRIMARY KEY (`seq_id`)                                         "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8                        ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 8.3 auxiliary first table; the key includes auxchl_id, and capacity and energy are
		/// bigint unsigned.
		/// </summary>
		bool CreateAuxFirst83(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `chl_id` smallint(5) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `auxchl_id` tinyint(3) unsigned NOT NULL DEFAULT '0',                  "
					+ @"  `data_flag` tinyint(3) unsigned NOT NULL DEFAULT '0',                  "
					+ @"  `test_id` int(10) unsigned NOT NULL DEFAULT '0',                       "
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                        "
					+ @"  `cycle` int(11) NOT NULL DEFAULT '0',                                  "
					+ @"  `step_id` smallint(5) unsigned NOT NULL DEFAULT '0',                   "
					+ @"  `step_type` tinyint(4) NOT NULL DEFAULT '0',                           "
					+ @"  `step_changecount` tinyint(3) unsigned NOT NULL DEFAULT '0',           "
					+ @"  `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',                  "
					+ @"  `test_time` bigint(20) NOT NULL DEFAULT '0',                           "
					+ @"  `test_vol` float NOT NULL DEFAULT '0',                                 "
					+ @"  `test_cur` float NOT NULL DEFAULT '0',                                 "
					+ @"  `test_ir` int(11) NOT NULL DEFAULT '0',                                "
					+ @"  `test_tmp` int(11) NOT NULL DEFAULT '0',                               "
					+ @"  `test_capchg` bigint(20) unsigned NOT NULL DEFAULT '0',                "
					+ @"  `test_engchg` bigint(20) unsigned NOT NULL DEFAULT '0',                "
					+ @"  `test_capdchg` bigint(20) unsigned NOT NULL DEFAULT '0',               "
					+ @"  `test_engdchg` bigint(20) unsigned NOT NULL DEFAULT '0',               "
					+ @"  `cur_step_range` float NOT NULL DEFAULT '0',                           "
					+ @"  `test_atime` datetime DEFAULT NULL,                                    "
					+ @"  `dataupdate` datetime DEFAULT NULL,                                    "
					+ @"  PRIMARY KEY (`unit_id`,`chl_id`,`auxchl_id`,`test_id`,`seq_id`)       "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8                               ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 8.3 auxiliary second table, keyed on auxchl_id and seq_id.
		/// </summary>
		bool CreateAuxSecond83(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `auxchl_id` tinyint(3) unsigned NOT NULL DEFAULT '0',              "
					+ @"  `data_flag` tinyint(3) unsigned NOT NULL DEFAULT '0',              "
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `cycle` int(11) NOT NULL DEFAULT '0',                              "
					+ @"  `step_id` smallint(5) unsigned NOT NULL DEFAULT '0',               "
					+ @"  `step_type` tinyint(4) NOT NULL DEFAULT '0',                       "
					+ @"  `step_changecount` tinyint(3) unsigned NOT NULL DEFAULT '0',       "
					+ @"  `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',              "
					+ @"  `test_time` bigint(20) NOT NULL DEFAULT '0',                       "
					+ @"  `test_vol` float NOT NULL DEFAULT '0',                             "
					+ @"  `test_cur` float NOT NULL DEFAULT '0',                             "
					+ @"  `test_ir` int(11) NOT NULL DEFAULT '0',                            "
					+ @"  `test_tmp` int(11) NOT NULL DEFAULT '0',                           "
					+ @"  `test_capchg` bigint(20) unsigned NOT NULL DEFAULT '0',            "
					+ @"  `test_engchg` bigint(20) unsigned NOT NULL DEFAULT '0',            "
					+ @"  `test_capdchg` bigint(20) unsigned NOT NULL DEFAULT '0',           "
					+ @"  `test_engdchg` bigint(20) unsigned NOT NULL DEFAULT '0',           "
					+ @"  `cur_step_range` float NOT NULL DEFAULT '0',                       "
					+ @"  `test_atime` datetime DEFAULT NULL,                                "
					+ @"  `dataupdate` datetime DEFAULT NULL,                                "
					+ @"  PRIMARY KEY (`auxchl_id`,`seq_id`)                                "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8                           ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}
		#endregion 8.3

		#region 8.2
		/// <summary>
		/// 8.2 main first table: voltage and current are int, and each capacity and energy value
		/// has a tinyint factor beside it.
		/// </summary>
		bool CreateMainFirst82(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',                 "
					+ @"  `chl_id` smallint(5) unsigned NOT NULL DEFAULT '0',                 "
					+ @"  `test_id` int(10) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                     "
					+ @"  `cycle` int(11) NOT NULL DEFAULT '0',                               "
					+ @"  `step_id` smallint(5) unsigned NOT NULL DEFAULT '0',                "
					+ @"  `step_type` tinyint(4) NOT NULL DEFAULT '0',                        "
					+ @"  `step_changecount` tinyint(3) unsigned NOT NULL DEFAULT '0',        "
					+ @"  `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',               "
					+ @"  `test_time` bigint(20) NOT NULL DEFAULT '0',                        "
					+ @"  `test_vol` int(11) NOT NULL DEFAULT '0',                            "
					+ @"  `test_cur` int(11) NOT NULL DEFAULT '0',                            "
					+ @"  `test_ir` int(11) NOT NULL DEFAULT '0',                             "
					+ @"  `test_tmp` int(11) NOT NULL DEFAULT '0',                            "
					+ @"  `factor_capchg` tinyint(4) NOT NULL DEFAULT '0',                    "
					+ @"  `test_capchg` int(10) unsigned NOT NULL DEFAULT '0',                "
					+ @"  `factor_engchg` tinyint(4) NOT NULL DEFAULT '0',                    "
					+ @"  `test_engchg` int(10) unsigned NOT NULL DEFAULT '0',                "
					+ @"  `factor_capdchg` tinyint(4) NOT NULL DEFAULT '0',                   "
					+ @"  `test_capdchg` int(10) unsigned NOT NULL DEFAULT '0',               "
					+ @"  `factor_engdchg` tinyint(4) NOT NULL DEFAULT '0',                   "
					+ @"  `test_engdchg` int(10) unsigned NOT NULL DEFAULT '0',               "
					+ @"  `cur_step_range` float NOT NULL DEFAULT '0',                        "
					+ @"  `test_atime` datetime DEFAULT NULL,                                 "
					+ @"  `dataupdate` datetime DEFAULT NULL,                                 "
					+ @"  PRIMARY KEY (`unit_id`,`chl_id`,`test_id`,`seq_id`)                "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8                            ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 8.2 main second table: the same columns as the first, keyed on seq_id alone, which is
		/// why GetMainCnd82 serves both.
		/// </summary>
		bool CreateMainSecond82(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',                     "
					+ @"  `chl_id` smallint(5) unsigned NOT NULL DEFAULT '0',                     "
					+ @"  `test_id` int(10) unsigned NOT NULL DEFAULT '0',                        "
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                         "
					+ @"  `cycle` int(11) NOT NULL DEFAULT '0',                                   "
					+ @"  `step_id` smallint(5) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `step_type` tinyint(4) NOT NULL DEFAULT '0',                            "
					+ @"  `step_changecount` tinyint(3) unsigned NOT NULL DEFAULT '0',            "
					+ @"  `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',                   "
					+ @"  `test_time` bigint(20) NOT NULL DEFAULT '0',                            "
					+ @"  `test_vol` int(11) NOT NULL DEFAULT '0',                                "
					+ @"  `test_cur` int(11) NOT NULL DEFAULT '0',                                "
					+ @"  `test_ir` int(11) NOT NULL DEFAULT '0',                                 "
					+ @"  `test_tmp` int(11) NOT NULL DEFAULT '0',                                "
					+ @"  `factor_capchg` tinyint(4) NOT NULL DEFAULT '0',                        "
					+ @"  `test_capchg` int(10) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `factor_engchg` tinyint(4) NOT NULL DEFAULT '0',                        "
					+ @"  `test_engchg` int(10) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `factor_capdchg` tinyint(4) NOT NULL DEFAULT '0',                       "
					+ @"  `test_capdchg` int(10) unsigned NOT NULL DEFAULT '0',                   "
					+ @"  `factor_engdchg` tinyint(4) NOT NULL DEFAULT '0',                       "
					+ @"  `test_engdchg` int(10) unsigned NOT NULL DEFAULT '0',                   "
					+ @"  `cur_step_range` float NOT NULL DEFAULT '0',                            "
					+ @"  `test_atime` datetime DEFAULT NULL,                                     "
					+ @"  `dataupdate` datetime DEFAULT NULL,                                     "
					+ @"  PRIMARY KEY (`seq_id`)                                                 "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8                                ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 8.2 auxiliary first table, keyed on unit, channel, auxchl_id, test and seq_id.
		/// </summary>
		bool CreateAuxFirst82(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"             `unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',               "
					+ @"             `chl_id` smallint(5) unsigned NOT NULL DEFAULT '0',               "
					+ @"             `auxchl_id` tinyint(3) unsigned NOT NULL DEFAULT '0',             "
					+ @"             `data_flag` tinyint(3) unsigned NOT NULL DEFAULT '0',             "
					+ @"             `test_id` int(10) unsigned NOT NULL DEFAULT '0',                  "
					+ @"             `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                   "
					+ @"             `cycle` int(11) NOT NULL DEFAULT '0',                             "
					+ @"             `step_id` smallint(5) unsigned NOT NULL DEFAULT '0',              "
					+ @"             `step_type` tinyint(4) NOT NULL DEFAULT '0',                      "
					+ @"             `step_changecount` tinyint(3) unsigned NOT NULL DEFAULT '0',      "
					+ @"             `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',             "
					+ @"             `test_time` bigint(20) NOT NULL DEFAULT '0',                      "
					+ @"             `test_vol` int(11) NOT NULL DEFAULT '0',                          "
					+ @"             `test_cur` int(11) NOT NULL DEFAULT '0',                          "
					+ @"             `test_ir` int(11) NOT NULL DEFAULT '0',                           "
					+ @"             `test_tmp` int(11) NOT NULL DEFAULT '0',                          "
					+ @"             `test_capchg` bigint(20) unsigned NOT NULL DEFAULT '0',           "
					+ @"             `test_engchg` bigint(20) unsigned NOT NULL DEFAULT '0',           "
					+ @"             `test_capdchg` bigint(20) unsigned NOT NULL DEFAULT '0',          "
					+ @"             `test_engdchg` bigint(20) unsigned NOT NULL DEFAULT '0',          "
					+ @"             `cur_step_range` float NOT NULL DEFAULT '0',                      "
					+ @"             `test_atime` datetime DEFAULT NULL,                               "
					+ @"             `dataupdate` datetime DEFAULT NULL,                               "
					+ @"             PRIMARY KEY (`unit_id`,`chl_id`,`auxchl_id`,`test_id`,`seq_id`)  "
					+ @"           ) ENGINE=InnoDB DEFAULT CHARSET=utf8                          ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 8.2 auxiliary second table: full column set, keyed on auxchl_id and seq_id.
		/// </summary>
		bool CreateAuxSecond82(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `" + strTableName + @"` ("
					+ @"  `unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',                         "
					+ @"  `chl_id` smallint(5) unsigned NOT NULL DEFAULT '0',                         "
					+ @"  `auxchl_id` tinyint(3) unsigned NOT NULL DEFAULT '0',                       "
					+ @"  `data_flag` tinyint(3) unsigned NOT NULL DEFAULT '0',                       "
					+ @"  `test_id` int(10) unsigned NOT NULL DEFAULT '0',                            "
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                             "
					+ @"  `cycle` int(11) NOT NULL DEFAULT '0',                                       "
					+ @"  `step_id` smallint(5) unsigned NOT NULL DEFAULT '0',                        "
					+ @"  `step_type` tinyint(4) NOT NULL DEFAULT '0',                                "
					+ @"  `step_changecount` tinyint(3) unsigned NOT NULL DEFAULT '0',                "
					+ @"  `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',                       "
					+ @"  `test_time` bigint(20) NOT NULL DEFAULT '0',                                "
					+ @"  `test_vol` int(11) NOT NULL DEFAULT '0',                                    "
					+ @"  `test_cur` int(11) NOT NULL DEFAULT '0',                                    "
					+ @"  `test_ir` int(11) NOT NULL DEFAULT '0',                                     "
					+ @"  `test_tmp` int(11) NOT NULL DEFAULT '0',                                    "
					+ @"  `test_capchg` bigint(20) unsigned NOT NULL DEFAULT '0',                     "
					+ @"  `test_engchg` bigint(20) unsigned NOT NULL DEFAULT '0',                     "
					+ @"  `test_capdchg` bigint(20) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `test_engdchg` bigint(20) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `cur_step_range` float NOT NULL DEFAULT '0',                                "
					+ @"  `test_atime` datetime DEFAULT NULL,                                         "
					+ @"  `dataupdate` datetime DEFAULT NULL,                                         "
					+ @"  PRIMARY KEY (`auxchl_id`,`seq_id`)                                         "
					+ @"  ) ENGINE=InnoDB DEFAULT CHARSET=utf8                                    ";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}
		#endregion 8.2

		#region 更新
		/// <summary>
		/// Records a generated second-table name in main_second_table of the h_test row matched by
		/// the same four channel fields as the lookup in ImportMainNdcFile; a negative result
		/// counts as failure.
		/// </summary>
		bool UpdateMainSecondTable(Channel chl, string strTestTableName, string strTableName)
		{
			string strCnd = "update h_test" + strTestTableName + " set main_second_table = '" + strTableName + @"' where dev_uid = " + chl.DevUid.ToString() +
					" and unit_id = " + chl.UnitID.ToString() + @" and chl_id = " + chl.ChlID.ToString() + @" and test_id = " + chl.TestID.ToString();
			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		/// <summary>
		/// Same as UpdateMainSecondTable for the aux_second_table column.
		/// </summary>
		bool UpdateAuxSecondTable(Channel chl, string strTestTableName, string strTableName)
		{
			string strCnd = "update h_test" + strTestTableName + " set aux_second_table = '" + strTableName + @"' where dev_uid = " + chl.DevUid.ToString() +
					@" and unit_id = " + chl.UnitID.ToString() + @" and chl_id = " + chl.ChlID.ToString() + @" and test_id = " + chl.TestID.ToString();
			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}
		#endregion 更新

		#region 建表

		#region 8.5
		/// <summary>
		/// The table name is built here from the h_log_mid85 prefix and the suffix passed in,
		/// matching the insert in ImportLogNdcFile85.
		/// </summary>
		bool CreateLogMid85(string strTableName)
		{
			string strCnd = "CREATE TABLE IF NOT EXISTS `h_log_mid85" + strTableName + @"` ("
					+ @"  `dev_uid` int(10) unsigned NOT NULL,                            "
					+ @"  `chl_id` smallint(5) unsigned NOT NULL,                         "
					+ @"  `test_id` int(10) unsigned NOT NULL,                            "
					+ @"  `log_seq_id` int(10) unsigned NOT NULL,                         "
					+ @"  `seq_id` int(10) NOT NULL DEFAULT '0',                          "
					+ @"  `log_code` int(10) NOT NULL DEFAULT '0',                        "
					+ @"  `value1` float NOT NULL DEFAULT '0',                            "
					+ @"  `value2` float NOT NULL DEFAULT '0',                            "
					+ @"  `value3` float NOT NULL DEFAULT '0',                            "
					+ @"  `value4` float NOT NULL DEFAULT '0',                            "
					+ @"  `value5` float NOT NULL DEFAULT '0',                            "
					+ @"  `test_atime` datetime DEFAULT NULL,                             "
					+ @"  `dataupdate` datetime DEFAULT NULL,                             "
					+ @"  PRIMARY KEY (`dev_uid`,`chl_id`,`test_id`,`log_seq_id`)        "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}
		#endregion 8.5

		#region 8.3
		/// <summary>
		/// 8.3 log table: primary key over device, unit, channel, test and log_seq_id, plus indexes
		/// on seq_id and dataupdate.
		/// </summary>
		bool CreateLogMid83(string strTableName)
		{
			string strCnd = "CREATE TABLE IF NOT EXISTS `h_log_mid83" + strTableName + "` ("
					+ @"  `dev_uid` int(10) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',                 "
					+ @"  `chl_id` smallint(5) unsigned NOT NULL DEFAULT '0',                 "
					+ @"  `log_seq_id` int(10) unsigned NOT NULL DEFAULT '0',                 "
					+ @"  `test_id` int(10) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                     "
					+ @"  `cycle` int(10) unsigned NOT NULL DEFAULT '0',                      "
					+ @"  `step_id` smallint(5) unsigned DEFAULT '0',                         "
					+ @"  `step_type` tinyint(3) unsigned NOT NULL DEFAULT '0',               "
					+ @"  `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',               "
					+ @"  `test_time` bigint(20) unsigned NOT NULL DEFAULT '0',               "
					+ @"  `test_vol` float NOT NULL DEFAULT '0',                              "
					+ @"  `test_cur` float NOT NULL DEFAULT '0',                              "
					+ @"  `test_ir` int(11) NOT NULL DEFAULT '0',                             "
					+ @"  `test_tmp` int(11) NOT NULL DEFAULT '0',                            "
					+ @"  `test_capchg` bigint(20) unsigned NOT NULL DEFAULT '0',             "
					+ @"  `test_engchg` bigint(20) unsigned NOT NULL DEFAULT '0',             "
					+ @"  `test_capdchg` bigint(20) unsigned NOT NULL DEFAULT '0',            "
					+ @"  `test_engdchg` bigint(20) unsigned NOT NULL DEFAULT '0',            "
					+ @"  `test_atime` datetime DEFAULT NULL,                                 "
					+ @"  `dataupdate` datetime DEFAULT NULL,                                 "
					+ @"  PRIMARY KEY (`dev_uid`,`unit_id`,`chl_id`,`test_id`,`log_seq_id`),   "
					+ @"  KEY `dev_uid` (`dev_uid`,`unit_id`,`chl_id`,`test_id`,`seq_id`),    "
					+ @"  KEY `dataupdate` (`dataupdate`)                                   "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}

		#endregion 8.3

		#region 8.2
		/// <summary>
		/// 8.2 log table with two plain indexes and no primary key.
		/// </summary>
		bool CreateLogMid82(string strTableName)
		{
			string strCnd = @"CREATE TABLE IF NOT EXISTS `h_log_mid" + strTableName + @"` ("
					+ @"  `dev_uid` int(10) unsigned DEFAULT '0',                            "
					+ @"  `unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',                "
					+ @"  `chl_id` smallint(5) unsigned NOT NULL DEFAULT '0',                "
					+ @"  `test_id` int(10) unsigned NOT NULL DEFAULT '0',                   "
					+ @"  `seq_id` int(10) unsigned NOT NULL DEFAULT '0',                    "
					+ @"  `cycle` int(10) unsigned NOT NULL DEFAULT '0',                     "
					+ @"  `step_id` smallint(5) unsigned DEFAULT '0',                        "
					+ @"  `step_type` tinyint(3) unsigned NOT NULL DEFAULT '0',              "
					+ @"  `work_type` tinyint(3) unsigned NOT NULL DEFAULT '0',              "
					+ @"  `test_time` bigint(20) unsigned NOT NULL DEFAULT '0',              "
					+ @"  `test_vol` int(11) NOT NULL DEFAULT '0',                           "
					+ @"  `test_cur` int(11) NOT NULL DEFAULT '0',                           "
					+ @"  `test_ir` int(11) NOT NULL DEFAULT '0',                            "
					+ @"  `test_tmp` int(11) NOT NULL DEFAULT '0',                           "
					+ @"  `test_capchg` bigint(20) unsigned NOT NULL DEFAULT '0',            "
					+ @"  `test_engchg` bigint(20) unsigned NOT NULL DEFAULT '0',            "
					+ @"  `test_capdchg` bigint(20) unsigned NOT NULL DEFAULT '0',           "
					+ @"  `test_engdchg` bigint(20) unsigned NOT NULL DEFAULT '0',           "
					+ @"  `test_atime` datetime DEFAULT NULL,                                "
					+ @"  `dataupdate` datetime DEFAULT NULL,                                "
					+ @"  KEY `dev_uid` (`dev_uid`,`unit_id`,`chl_id`,`test_id`,`seq_id`),   "
					+ @"  KEY `dataupdate` (`dataupdate`)                                  "
					+ @") ENGINE=InnoDB DEFAULT CHARSET=utf8";

			if (MySqlHelper.ExecuteNonQuery(_svrIP, strCnd) < 0)
				return false;
			return true;
		}
		#endregion 8.2
		#endregion 建表
		#endregion 建表
	}
}
