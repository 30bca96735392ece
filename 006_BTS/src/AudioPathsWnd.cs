using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace BTS
{
    /// <summary>
    /// 报警音设置: 每个报警等级播放的 wav 文件(SysConfigParam.dicgradePath). 只读时只能查看
    /// </summary>
    public class AudioPathsWnd : Form
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly Button _btnOk = new Button();
        private readonly Button _btnCancel = new Button();
        private Dictionary<int, string> _dicgradePath = new Dictionary<int, string>();

        /// <summary>
        /// 等级 -> wav 文件; 确定后为编辑后的新字典
        /// </summary>
        public Dictionary<int, string> dicgradePath
        {
            get { return _dicgradePath; }
            set { _dicgradePath = value ?? new Dictionary<int, string>(); }
        }

        public bool onlyRead { get; set; }

        /// <summary>
        /// 蜂鸣是否打开(关闭时仍可设置, 但不会响)
        /// </summary>
        public bool IsBeep { get; set; }

        public AudioPathsWnd()
        {
            Text = Common.Resource.Resource.file;
            Icon = ProgramImage.Icon;
            StartPosition = FormStartPosition.CenterParent;
            Width = 480;
            Height = 320;
            _grid.Dock = DockStyle.Top;
            _grid.Height = 230;
            _grid.AllowUserToAddRows = true;
            _grid.Columns.Add("grade", Common.Resource.Resource.grade);
            _grid.Columns.Add("file", Common.Resource.Resource.file);
            _grid.Columns.Add(new DataGridViewButtonColumn { Name = "select", HeaderText = string.Empty, Text = Common.Resource.Resource.select, UseColumnTextForButtonValue = true });
            _grid.Columns["file"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _grid.CellContentClick += Grid_CellContentClick;
            _btnOk.Text = Common.Resource.Resource.ok;
            _btnOk.SetBounds(280, 245, 80, 26);
            _btnOk.Click += BtnOk_Click;
            _btnCancel.Text = Common.Resource.Resource.cancel;
            _btnCancel.SetBounds(370, 245, 80, 26);
            _btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(_grid);
            Controls.Add(_btnOk);
            Controls.Add(_btnCancel);
            CancelButton = _btnCancel;
            Load += AudioPathsWnd_Load;
        }

        private void AudioPathsWnd_Load(object sender, EventArgs e)
        {
            foreach (KeyValuePair<int, string> item in _dicgradePath)
            {
                _grid.Rows.Add(item.Key.ToString(), item.Value);
            }
            _grid.ReadOnly = onlyRead;
            _grid.AllowUserToAddRows = !onlyRead;
            _btnOk.Enabled = !onlyRead;
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (onlyRead || e.RowIndex < 0 || _grid.Columns[e.ColumnIndex].Name != "select")
            {
                return;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "*.wav|*.wav";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _grid.Rows[e.RowIndex].Cells["file"].Value = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// 收集等级和文件: 等级须为整数且不重复, 文件为空的行忽略
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                string file = Convert.ToString(row.Cells["file"].Value);
                if (string.IsNullOrWhiteSpace(file))
                {
                    continue;
                }
                int grade;
                if (!int.TryParse(Convert.ToString(row.Cells["grade"].Value), out grade) || dic.ContainsKey(grade))
                {
                    _grid.CurrentCell = row.Cells["grade"];
                    MessageBox.Show(this, Common.Resource.Resource.grade, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                dic[grade] = file.Trim();
            }
            _dicgradePath = dic;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
