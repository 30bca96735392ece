/*
 * Edits a list of custom export entries in a grid, one row per entry, with columns for type name,
 * file type, directory name, file name and export template. The caller assigns
 * listCustomExportData and calls InitLoad, which fills both combo columns from the two enums and
 * then adds the rows. Double-clicking a name cell opens EditFileName, and double-clicking a
 * template cell opens CustomReportSetWnd; the result is written back only on OK. Changing a row's
 * type name or file type in its combo clears the cells that depend on it. SavelistCustomExportData
 * checks every row and rebuilds the list from the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common.Resource;
using static Common.AutoLinePlusConfig.ExportData.CustomReportEnum;


namespace Interface.CustomReport
{
    public partial class CustomExportWnd : Form
    {
        /// <summary>
        /// 多模无线参数一键修改  记录用
        /// </summary>
        bool _boneZwjManyFix = false;
        /// <summary>
        /// Only read when it is passed to EditFileName as its second argument, so set it before the
        /// user starts editing names.
        /// </summary>
        public bool boneZwjManyFix
        {
            get { return _boneZwjManyFix; }
            set { _boneZwjManyFix = value; }
        }

        /// <summary>
        /// 自定义导出类型列表
        /// </summary>
        List<Common.AutoLinePlusConfig.CustomExportData> _listCustomExportData = new List<Common.AutoLinePlusConfig.CustomExportData>();
        /// <summary>
        /// Read by InitLoad and refilled by SavelistCustomExportData. Save clears the list object
        /// currently held, so a list the caller assigned here is itself emptied and refilled.
        /// </summary>
        public List<Common.AutoLinePlusConfig.CustomExportData> listCustomExportData
        {
            get { return _listCustomExportData; }
            set { _listCustomExportData = value; }
        }

        /// <summary>
        /// When bPldAuto is true, the template column stops filling the free width and gets a fixed
        /// 120 width. The minimum size drops to zero so a host can shrink the form. RefreshLanguage
        /// runs after InitializeComponent so its headers replace the designer text.
        /// </summary>
        public CustomExportWnd(bool bPldAuto = false)
        {
            InitializeComponent();
            if (bPldAuto)
            {
                colExportTemplate.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                colExportTemplate.Width = 120;
                Size size = new Size(0, 0);
                MinimumSize = (size);
            }
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// 初始化加载
        /// </summary>
        public void InitLoad()
        {
            // Fills the combos before any row is added, so each row's type and file-type text
            // matches an item in its combo column.
            InitLoadcmb();
            dataGridViewCustomExport.Rows.Clear();

            foreach (Common.AutoLinePlusConfig.CustomExportData customExportData in _listCustomExportData)
            {
                // Values follow the column order. The CtReportConfig object itself is kept as the
                // template cell value, and the double-click and save code read it back with an
                // "as" cast.
                dataGridViewCustomExport.Rows.Add(
                    new object[] {
                        Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ReportTypeNameText(customExportData.TypeName),
                        Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ReportFileTypeText(customExportData.FileType),
                        customExportData.strDirName,
                        customExportData.strFileName,
                        customExportData.ctReportConfig
                    }
                );
            }
        }

        /// <summary>
        /// Items follow the enum declaration order. The handlers map text back with
        /// ReportTypeNameToText and ReportFileTypeToText, so these must stay the inverse of the
        /// Text functions used here.
        /// </summary>
        private void InitLoadcmb()
        {
            ///类型名
            colTypeName.Items.Clear();
            foreach (ReportTypeName reportTypeName
                in Enum.GetValues(typeof(ReportTypeName)))
            {
                colTypeName.Items.Add(ReportTypeNameText(reportTypeName));
            }

            ///文件类型
            colfileType.Items.Clear();
            foreach (ReportFileType reportFileType
                in Enum.GetValues(typeof(ReportFileType)))
            {
                colfileType.Items.Add(ReportFileTypeText(reportFileType));
            }
        }

        /// <summary>
        /// 双击处理
        ///  编辑文件名或者导出模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomExport_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridViewCell cell = dataGridViewCustomExport.CurrentCell;
            if (cell == null)
            {
                return;
            }

            // EditedFormattedValue is read so a combo choice not yet committed in this row still
            // counts. If the type name is blank, no dialog opens.
            string s = dataGridViewCustomExport.Rows[cell.RowIndex].Cells[colTypeName.Index].EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(s))
            {
                return;
            }
            ReportTypeName reportTypeName = ReportTypeNameToText(s);
            bool bIsSystem = true; /// 默认为基站
            // Only UserDefine1 gives false; every other type name keeps true.
            if (reportTypeName == ReportTypeName.UserDefine1)
            {
                bIsSystem = false; /// 自定義基站=true 自定義鄰區=false
            }

            // A file type is required before any dialog opens, even though only the template
            // branch uses it.
            string s1 = dataGridViewCustomExport.Rows[cell.RowIndex].Cells[colfileType.Index].EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(s1))
            {
                return;
            }
            ReportFileType reportFileType = ReportFileTypeToText(s1);

            /// 编辑文件名
            if (cell.ColumnIndex == colDirectoryName.Index
                || cell.ColumnIndex == colfilename.Index)
            {
                bool bis0 = false; /// 目录名 bis0=false
                if (cell.ColumnIndex == colfilename.Index)
                {
                    bis0 = true;  /// 文件名 bis0=true
                }

                // bis0 is false for the directory column and true for the file name column; the
                // last argument is always true.
                EditFileName editFileName = new EditFileName(bis0, _boneZwjManyFix, bIsSystem, true);
                editFileName.editValue = cell.EditedFormattedValue.ToString();
                if (editFileName.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                cell.Value = editFileName.editValue;
                return;
            }

            /// 编辑导出模板
            if (cell.ColumnIndex == colExportTemplate.Index)
            {
                // An empty template cell gets a new CtReportConfig seeded with the row's file type
                // before the dialog opens, so the dialog always receives an object. This seeded
                // object stays in the cell even if the dialog is cancelled.
                if (cell.Value == null)
                {
                    Common.AutoLinePlusConfig.ExportData.CtReportConfig ctReportConfig = new Common.AutoLinePlusConfig.ExportData.CtReportConfig();
                    ctReportConfig.reportFileType = reportFileType;
                    cell.Value = ctReportConfig;
                }
                CustomReportSetWnd customReportSetWnd = new CustomReportSetWnd();
                customReportSetWnd.ctReportConfig = cell.Value as Common.AutoLinePlusConfig.ExportData.CtReportConfig;
                if (customReportSetWnd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                cell.Value = customReportSetWnd.ctReportConfig;
                return;
            }
        }

        /// <summary>
        /// 当下拉列表已发生更改时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetResCustomizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Attached in EditingControlShowing, so the sender is the grid's editing combo for the
            // type-name or file-type column.
            ComboBox cb = (ComboBox)sender;
            int colCurr = dataGridViewCustomExport.CurrentCell.ColumnIndex;
            int rowCurr = dataGridViewCustomExport.CurrentCell.RowIndex;

            /// 类型名 or文件类型
            if (colTypeName.Index != colCurr
                && colfileType.Index != colCurr)
            {
                return;
            }

            string str = cb.Text;
            string cellText = string.Empty;
            if (dataGridViewCustomExport.CurrentCell.Value != null)
            {
                cellText = dataGridViewCustomExport.CurrentCell.Value.ToString();
            }
            // Acts only when the combo text differs from the committed cell value. A new type name
            // clears directory, file name and template. A new file type clears only the template.
            // For example, switching a filled row to another type leaves only its type and file
            // type set.
            if (str != cellText)
            {
                if (colTypeName.Index == colCurr) /// 类型名
                {
                    /// 文件名置空
                    dataGridViewCustomExport.Rows[rowCurr].Cells[colDirectoryName.Index].Value = null;
                    dataGridViewCustomExport.Rows[rowCurr].Cells[colfilename.Index].Value = null;
                }

                /// 导出模板置空
                dataGridViewCustomExport.Rows[rowCurr].Cells[colExportTemplate.Index].Value = null;
            }
        }

        /// <summary>
        /// 制定dataGridView组合列加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomExport_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewCell cell = dataGridViewCustomExport.CurrentCell;
            if (cell == null)
            {
                return;
            }

            if (colTypeName.Index != cell.ColumnIndex
                && colfileType.Index != cell.ColumnIndex) /// 类型名 or文件类型
            {
                return;
            }

            // Guards the cast below; only combo cells supply a ComboBox editing control.
            if (!(cell is DataGridViewComboBoxCell))
            {
                return;
            }

            ComboBox cb = (ComboBox)e.Control;
            // The grid can reuse one editing control across edits, so removing before adding keeps
            // a single handler on the combo.
            cb.SelectedIndexChanged -= new EventHandler(GetResCustomizeComboBox_SelectedIndexChanged);
            cb.SelectedIndexChanged += new EventHandler(GetResCustomizeComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// 删除右键菜单项响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Row removal is left to the shared helper; any exception is logged and shown, and
                // never rethrown.
                Common.OperaDataGridView.OperaDataGridView.DeleteDataGridViewRow(sender, e);
            }
            catch (Exception except)
            {
                Common.LogFile.LogErr("dataGridViewCustomExport ToolStripDelete_Click Exception:" + except.ToString());
                MessageBox.Show(except.Message);
            }
        }

        /// <summary>
        /// 保存自定义导出列表
        /// </summary>
        /// <returns></returns>
        public bool SavelistCustomExportData()
        {
            // Because the list is cleared first, a check that fails midway leaves only the rows
            // before it. If row 3 fails, the list holds rows 1 and 2.
            _listCustomExportData.Clear();

            // The grid shows a blank add row last. With 4 rows shown, rows 0 to 2 are saved.
            int iCountRow = dataGridViewCustomExport.Rows.Count - 1; /// -1是为了去掉最后的一个空白（添加）行
            for (int iRow = 0; iRow < iCountRow; ++iRow)
            {
                DataGridViewRow row = dataGridViewCustomExport.Rows[iRow];

                /// 类型名
                string typeName = row.Cells[colTypeName.Index].EditedFormattedValue.ToString();
                /// 文件类型
                string fileType = row.Cells[colfileType.Index].EditedFormattedValue.ToString();
                /// 目录名
                string directoryName = row.Cells[colDirectoryName.Index].EditedFormattedValue.ToString();
                /// 文件名
                string filename = row.Cells[colfilename.Index].EditedFormattedValue.ToString();

                /// 导出模板
                Common.AutoLinePlusConfig.ExportData.CtReportConfig ctReportConfig = row.Cells[colExportTemplate.Index].Value as Common.AutoLinePlusConfig.ExportData.CtReportConfig;

                // Checks run in column order and stop at the first failure. The message gets iRow
                // + 1, so the first grid row is reported as 1.
                if (string.IsNullOrWhiteSpace(typeName))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.SavelistCustomExportData1, iRow + 1));
                    return false;
                }

                if (string.IsNullOrWhiteSpace(fileType))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.SavelistCustomExportData2, iRow + 1));
                    return false;
                }

                if (string.IsNullOrWhiteSpace(directoryName))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.SavelistCustomExportData3, iRow + 1));
                    return false;
                }

                if (string.IsNullOrWhiteSpace(filename))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.SavelistCustomExportData4, iRow + 1));
                    return false;
                }

                if (ctReportConfig == null)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.SavelistCustomExportData5, iRow + 1));
                    return false;
                }

                Common.AutoLinePlusConfig.CustomExportData customExportData = new Common.AutoLinePlusConfig.CustomExportData();
                // Turns the display text back into enum values; this relies on the text having
                // come from the combo items.
                customExportData.TypeName = ReportTypeNameToText(typeName);
                customExportData.FileType = ReportFileTypeToText(fileType);
                customExportData.strDirName = directoryName;
                customExportData.strFileName = filename;
                customExportData.ctReportConfig = ctReportConfig;

                _listCustomExportData.Add(customExportData);
            }

            return true;
        }


        /// <summary>
        /// 多语言加载
        /// </summary>
        private void RefreshLanguage()
        {
            // Headers come from resource strings, so the designer's header text only shows if this
            // is not called.
            colTypeName.HeaderText = Common.Resource.Resource.TypeName;
            colfileType.HeaderText = Common.Resource.Resource.fileType;
            colDirectoryName.HeaderText = Common.Resource.Resource.DirectoryName;
            colfilename.HeaderText = Common.Resource.Resource.fileName;
            colExportTemplate.HeaderText = Common.Resource.Resource.exportMode;
        }
    }
}
