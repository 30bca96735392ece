/*
 * Shows DBC.DefaultEscapeChar in a read-only grid running in virtual mode. Load only sets the row
 * count to the list's length. The grid then asks for every visible cell through CellValueNeeded,
 * which builds the text from that row's list entry: a 1-based index, the escape string, the hex
 * byte value and a comment. The last column only fills the leftover width and never gets a value.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using CommonCtrl;

namespace Steps
{
    public class EscapeCharacterWnd : Form
    {
        private IContainer components;
        private Panel panelEscapeChar;
        private DataGridViewNF dataGridViewEscapeChar;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewLimitTextBoxColumn colEscapeChar;
        private DataGridViewTextBoxColumn colAscii;
        private DataGridViewTextBoxColumn colComment;
        private DataGridViewTextBoxColumn colFill;

        public EscapeCharacterWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.EscapeCharList;
            colIndex.HeaderText = Common.Resource.Resource.index;
            colEscapeChar.HeaderText = Common.Resource.Resource.EscapeCharacter;
            colComment.HeaderText = Common.Resource.Resource.comment;
            colAscii.HeaderText = Common.Resource.Resource.AsciiValue;
        }

        private void EscapeCharacterWnd_Load(object sender, EventArgs e)
        {
            // Resetting to zero first drops any existing rows, so every cell is requested again.
            dataGridViewEscapeChar.RowCount = 0;
            dataGridViewEscapeChar.RowCount = DBC.DefaultEscapeChar.Count();
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops the grid from showing its default
        /// error dialog.
        /// </summary>
        private void dataGridViewEscapeChar_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridViewEscapeChar_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Skips header cells (index -1) and any row index past the end of
                // the list.
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0) || (e.RowIndex >= DBC.DefaultEscapeChar.Count()))
                {
                    return;
                }
                DBC.EscapeCharType escapeChar = DBC.DefaultEscapeChar[e.RowIndex];
                if (e.ColumnIndex == 0)
                {
                    // Column 0 is the index column, so row 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colEscapeChar.Index)
                {
                    e.Value = DBC.EscapeCharStr(escapeChar);
                }
                else if (e.ColumnIndex == colAscii.Index)
                {
                    // Casts the enum value to byte and prints two uppercase hex digits, so 10
                    // becomes "0A".
                    e.Value = ((byte)escapeChar).ToString("X2");
                }
                else if (e.ColumnIndex == colComment.Index)
                {
                    e.Value = DBC.EscapeCharCommentStr(escapeChar);              
                }               
            }
            catch(Exception ex)
            {
                // On failure the exception is logged and the cell stays empty.
                LogFile.LogErr(ex.ToString());
            }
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
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            this.panelEscapeChar = new Panel();
            this.dataGridViewEscapeChar = new DataGridViewNF();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colEscapeChar = new DataGridViewLimitTextBoxColumn();
            this.colAscii = new DataGridViewTextBoxColumn();
            this.colComment = new DataGridViewTextBoxColumn();
            this.colFill = new DataGridViewTextBoxColumn();
            this.panelEscapeChar.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewEscapeChar).BeginInit();
            this.SuspendLayout();
            // 
            // panelEscapeChar
            // 
            this.panelEscapeChar.Controls.Add(this.dataGridViewEscapeChar);
            this.panelEscapeChar.Dock = DockStyle.Fill;
            this.panelEscapeChar.Location = new Point(0, 0);
            this.panelEscapeChar.Margin = new Padding(0);
            this.panelEscapeChar.Name = "panelEscapeChar";
            this.panelEscapeChar.Padding = new Padding(10);
            this.panelEscapeChar.Size = new Size(687, 450);
            this.panelEscapeChar.TabIndex = 131;
            // 
            // dataGridViewEscapeChar
            // 
            this.dataGridViewEscapeChar.AllowUserToAddRows = false;
            this.dataGridViewEscapeChar.AllowUserToDeleteRows = false;
            this.dataGridViewEscapeChar.AllowUserToResizeRows = false;
            this.dataGridViewEscapeChar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewEscapeChar.BackgroundColor = SystemColors.Window;
            this.dataGridViewEscapeChar.bIntervalColor = false;
            this.dataGridViewEscapeChar.bNeedDisableGray = false;
            this.dataGridViewEscapeChar.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewEscapeChar.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(232, 232, 232);
            headerStyle.Font = new Font("微软雅黑", 9F);
            headerStyle.ForeColor = Color.FromArgb(36, 47, 68);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewEscapeChar.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewEscapeChar.ColumnHeadersHeight = 25;
            this.dataGridViewEscapeChar.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewEscapeChar.Columns.AddRange(new DataGridViewColumn[] {
            this.colIndex,
            this.colEscapeChar,
            this.colAscii,
            this.colComment,
            this.colFill});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("微软雅黑", 9F);
            cellStyle.ForeColor = Color.FromArgb(36, 47, 68);
            cellStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            cellStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewEscapeChar.DefaultCellStyle = cellStyle;
            this.dataGridViewEscapeChar.EnableCellValueChanged = true;
            this.dataGridViewEscapeChar.EnableHeadersVisualStyles = false;
            this.dataGridViewEscapeChar.Font = new Font("微软雅黑", 9F);
            this.dataGridViewEscapeChar.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewEscapeChar.Location = new Point(10, 10);
            this.dataGridViewEscapeChar.Name = "dataGridViewEscapeChar";
            this.dataGridViewEscapeChar.ReDrawHead = false;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("微软雅黑", 9F);
            rowHeaderStyle.ForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            rowHeaderStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewEscapeChar.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridViewEscapeChar.RowHeadersVisible = false;
            this.dataGridViewEscapeChar.RowHeadersWidth = 30;
            this.dataGridViewEscapeChar.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewEscapeChar.RowTemplate.Height = 25;
            this.dataGridViewEscapeChar.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridViewEscapeChar.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewEscapeChar.Size = new Size(667, 428);
            this.dataGridViewEscapeChar.TabIndex = 136;
            this.dataGridViewEscapeChar.VirtualMode = true;
            this.dataGridViewEscapeChar.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewEscapeChar_CellValueNeeded);
            this.dataGridViewEscapeChar.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewEscapeChar_DataError);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Width = 80;
            // 
            // colEscapeChar
            // 
            this.colEscapeChar.HeaderText = "转义字符";
            this.colEscapeChar.MinimumWidth = 50;
            this.colEscapeChar.Name = "colEscapeChar";
            this.colEscapeChar.Resizable = DataGridViewTriState.True;
            this.colEscapeChar.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colAscii
            // 
            this.colAscii.HeaderText = "ASCII码值(Hex)";
            this.colAscii.Name = "colAscii";
            this.colAscii.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colAscii.Width = 120;
            // 
            // colComment
            // 
            this.colComment.HeaderText = "注释";
            this.colComment.Name = "colComment";
            this.colComment.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colComment.Width = 360;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.MinimumWidth = 3;
            this.colFill.Name = "colFill";
            this.colFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // EscapeCharacterWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(687, 450);
            this.Controls.Add(this.panelEscapeChar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "EscapeCharacterWnd";
            this.Text = "转义字符表";
            this.Load += new EventHandler(this.EscapeCharacterWnd_Load);
            this.panelEscapeChar.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewEscapeChar).EndInit();
            this.ResumeLayout(false);
        }
    }
}
