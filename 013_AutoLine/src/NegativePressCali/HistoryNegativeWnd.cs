/*
 * A dialog that lists saved negative-pressure calibration files (*.NePC) found one folder below a
 * root directory, newest first, in a virtual-mode grid. UpdataNePCFileDic fills dicNePCFile from
 * disk, strDirs copies its keys as the row order, and CellValueNeeded reads both for each cell
 * shown. Deleting rows removes each file's whole folder from disk. Double-clicking a row raises
 * UpdataNegaPressCailInterface with the file's full path and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace AutoLine.NegativePressCali
{
    public class HistoryNegativeWnd : Form
    {
        public delegate void UpdataNegaPressCailGridDelegate(string strPath);//历史窗体中的一条负压测试历史双击后响应的委托
        public event UpdataNegaPressCailGridDelegate UpdataNegaPressCailInterface;//历史窗体中的一条负压测试历史双击后响应的委托

        private string DefaultNegativePath =string.Empty;//负压标定文件放置的根目录

        /// <summary>
        /// Row i of the grid shows strDirs[i]; the array is refilled from the dictionary keys each
        /// time the row count is reset.
        /// </summary>
        private string[] strDirs = new string[] { };//根目录下的的文件集

        /// <summary>
        /// Maps file name to full path. A second file with the same name in another folder is
        /// skipped, so only the first one found is listed.
        /// </summary>
        Dictionary<string, string> dicNePCFile;

        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.DataGridViewNF dataGridViewHistort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNPFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;

        /// <summary>
        /// InitializeComponent must run first, because the file scan sets the grid's RowCount and
        /// RefreshLanguage writes control texts.
        /// </summary>
        public HistoryNegativeWnd(string DefaultPath)
        {
            InitializeComponent();

            Icon = Common.ProgramImage.Icon;

            DefaultNegativePath = DefaultPath;

            UpdataNePCFileDic();

            RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            // Resource strings replace the designer's fixed captions, so calling this again
            // relabels an open dialog.
            MenuItemDelete.Text = Common.Resource.Resource.delete;
            this.Text = Common.Resource.Resource.negativeHistory;
            colSerial.HeaderText = Common.Resource.Resource.index;
            colNPFileName.HeaderText = Common.Resource.Resource.NPFileName;
            colTime.HeaderText = Common.Resource.Resource.time;
        }

        /// <summary>
        /// 更新显示表格
        /// </summary>
        private void UpdataDataGridViewHistort()
        {
            if (dicNePCFile == null)
                return;
            // In virtual mode, setting RowCount makes the grid request its cells through
            // CellValueNeeded, which indexes strDirs, so the copy must be taken first.
            strDirs = dicNePCFile.Keys.ToArray();
            dataGridViewHistort.RowCount = strDirs.Length;
        }

        /// <summary>
        /// 更新负压目录下所有文件集
        /// </summary>
        public void UpdataNePCFileDic()
        {
            try
            {
                dicNePCFile = new Dictionary<string, string>();
                string strMainDir = this.DefaultNegativePath;
                // Creates the root when it is missing. Only its immediate subfolders are searched,
                // so .NePC files in the root itself or deeper are not listed.
                Directory.CreateDirectory(strMainDir);
                DirectoryInfo dir = new DirectoryInfo(strMainDir);
                foreach (DirectoryInfo dirNePCFile in dir.GetDirectories())
                {
                    string[] strNePCFiles = Directory.GetFiles(dirNePCFile.FullName, "*.NePC");
                    foreach (string strNePCFile in strNePCFiles)//只取负压标定文件，一个文件夹一个*.NePC
                    {
                        string strTemp = Path.GetFileName(strNePCFile);
                        if (!dicNePCFile.ContainsKey(strTemp))
                            dicNePCFile.Add(strTemp, strNePCFile);
                    }
                }

                // Sorts by last write time, newest first. Rebuilding the dictionary from the
                // sorted sequence gives the grid its order, because strDirs is taken from Keys.
                var elements = from objDic in dicNePCFile
                               orderby new FileInfo(objDic.Value).LastWriteTime descending
                               select objDic;
                dicNePCFile = elements.ToDictionary(pair => pair.Key, pair => pair.Value);

                UpdataDataGridViewHistort();
            }
            catch (Exception e)
            {
                // On failure the dictionary may be only partly filled and the grid is not
                // refreshed.
                Common.LogNegaPress.LogError(string.Format("负压历史窗体--更新获取负压目录下*.NePC文件集：{0}", e.Message));
            }
        }

        private void dataGridViewHistort_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Header cells have negative indexes, and rows past strDirs have no file to show.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (e.RowIndex >= strDirs.Length)
                    return;
                DataGridViewCell cell = dataGridViewHistort.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Rows alternate colour: index 0 gets a pale blue tint, index 1 white, and so on.
                if (e.RowIndex % 2 == 0)
                {
                    cell.Style.BackColor = Color.FromArgb(243, 251, 255);
                }
                else
                {
                    cell.Style.BackColor = Color.FromArgb(255, 255, 255);
                }
                int nCol = e.ColumnIndex;
                int nRow = e.RowIndex;
                if (nCol == colSerial.Index)
                {
                    // The serial number is one-based.
                    e.Value = nRow + 1;
                }
                else if (nCol == colNPFileName.Index)
                {
                    e.Value = strDirs[nRow];
                }
                else if (nCol == colTime.Index)
                {
                    // The time is read from the file each time a cell is requested, not cached.
                    FileInfo file = new FileInfo(dicNePCFile[strDirs[nRow]]);
                    e.Value = file.LastWriteTime;
                }
            }
            catch (Exception ex)
            {
                Common.LogNegaPress.LogError(string.Format("负压历史窗体--更新表格界面异常：{0}", ex.Message));
            }
        }

        #region 右键菜单的删除操作

        /// <summary>
        /// 右键菜单的删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteDataGridViewRow(sender, e);

            }
            catch (Exception ex)
            {
                Common.LogNegaPress.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 删除选中的行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DeleteDataGridViewRow(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                DataGridView dgView = GetMenuDataGridView(sender);
                if (dgView == null)
                    return;

                List<DataGridViewRow> listDeleteRow = new List<DataGridViewRow>();
                // Rows are collected first so the dictionary is changed only after the selection
                // has been read. Rows whose first (serial) cell is blank are skipped.
                foreach (DataGridViewRow item in dgView.SelectedRows)
                {
                    if (item.Cells[0].Value == null || string.IsNullOrWhiteSpace(item.Cells[0].Value.ToString()))
                        continue;
                    listDeleteRow.Add(item);
                }

                foreach (DataGridViewRow item in listDeleteRow)
                {
                    string strFileName = item.Cells[colNPFileName.Index].Value.ToString();
                    // Deletes, recursively, the whole folder that holds the .NePC file, with
                    // everything in it. If a deletion throws, folders already deleted stay gone
                    // and the grid is not refreshed.
                    DirectoryInfo strPath = new DirectoryInfo(Path.GetDirectoryName(dicNePCFile[strFileName]));
                    strPath.Delete(true);
                    dicNePCFile.Remove(strFileName);
                }


                UpdataDataGridViewHistort();
            }
            catch (Exception ex)
            {
                Common.LogNegaPress.LogError("负压历史窗体--删除数据时异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// 获取右键菜单所操作的dataGridView对象控件
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        protected DataGridView GetMenuDataGridView(object sender)
        {
            // Walks from the clicked menu item to its ContextMenuStrip and then to the control the
            // menu was opened on. A link of the wrong type gives null, and deletion is abandoned.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
                return null;
            ContextMenuStrip owner = item.Owner as ContextMenuStrip;
            if (owner == null)
                return null;
            DataGridView dataGridView = owner.SourceControl as DataGridView;
            if (dataGridView == null)
            {
                return null;
            }
            return dataGridView;
        }
        #endregion

        /// <summary>
        /// 历史窗体中的一条负压测试历史的双击响应
        /// 通过文件路径，对负压测试数据表格进行更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewHistort_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Uses the grid's current row, not the row under the pointer.
            DataGridViewRow dgvRow = dataGridViewHistort.CurrentRow;
            if (dgvRow == null)
                return;

            string strFileName = dgvRow.Cells[colNPFileName.Index].EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(strFileName))
                return;
            if (!dicNePCFile.ContainsKey(strFileName))
                return;

            // With no subscriber nothing is raised and the dialog stays open.
            if (UpdataNegaPressCailInterface != null)
            {
                UpdataNegaPressCailInterface(dicNePCFile[strFileName]);
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. VirtualMode with the CellValueNeeded hookup means cells hold no values
        /// of their own, and FullRowSelect makes SelectedRows in the delete handler cover whole
        /// rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle serialCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fileNameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle timeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewHistort = new CommonCtrl.DataGridViewNF();
            this.colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNPFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistort)).BeginInit();
            this.contextMenuStripDelete.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewHistort
            // 
            this.dataGridViewHistort.AllowUserToAddRows = false;
            this.dataGridViewHistort.AllowUserToResizeRows = false;
            this.dataGridViewHistort.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewHistort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHistort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSerial,
            this.colNPFileName,
            this.colTime});
            this.dataGridViewHistort.ContextMenuStrip = this.contextMenuStripDelete;
            this.dataGridViewHistort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewHistort.EnableHeadersVisualStyles = false;
            this.dataGridViewHistort.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewHistort.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewHistort.Name = "dataGridViewHistort";
            this.dataGridViewHistort.RowHeadersVisible = false;
            this.dataGridViewHistort.RowHeadersWidth = 40;
            this.dataGridViewHistort.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewHistort.RowTemplate.Height = 23;
            this.dataGridViewHistort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHistort.Size = new System.Drawing.Size(542, 420);
            this.dataGridViewHistort.TabIndex = 12;
            this.dataGridViewHistort.VirtualMode = true;
            this.dataGridViewHistort.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewHistort_CellValueNeeded);
            this.dataGridViewHistort.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewHistort_MouseDoubleClick);
            // 
            // colSerial
            // 
            serialCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSerial.DefaultCellStyle = serialCellStyle;
            this.colSerial.HeaderText = "序号";
            this.colSerial.Name = "colSerial";
            this.colSerial.ReadOnly = true;
            this.colSerial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNPFileName
            // 
            this.colNPFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            fileNameCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNPFileName.DefaultCellStyle = fileNameCellStyle;
            this.colNPFileName.HeaderText = "负压文件名";
            this.colNPFileName.Name = "colNPFileName";
            this.colNPFileName.ReadOnly = true;
            this.colNPFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTime
            // 
            timeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTime.DefaultCellStyle = timeCellStyle;
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime.Width = 200;
            // 
            // contextMenuStripDelete
            // 
            this.contextMenuStripDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDelete});
            this.contextMenuStripDelete.Name = "contextMenuStripDelete";
            this.contextMenuStripDelete.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // HistoryNegativeWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(542, 420);
            this.Controls.Add(this.dataGridViewHistort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HistoryNegativeWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "负压历史";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistort)).EndInit();
            this.contextMenuStripDelete.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
