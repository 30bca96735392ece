using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// MES 异常列表: 列出 MesAbnormalStorage 中的夹具, 选中后"异常排除"交给产线处理并移出列表
    /// </summary>
    public class AbnormalGridWnd : Form
    {
        public delegate void AbnormityExclusionDelegate(FixtureStatus fix);
        public event AbnormityExclusionDelegate AbnormityExclusionEvent;

        private readonly DataGridView _grid = new DataGridView();
        private readonly Button _btnExclusion = new Button();

        public AutoLine.AutoLine _autoLine;
        public Dictionary<int, FixtureStatus.MesAbnormalType> MesAbnormalStorage { get; set; }
        public AutoLineSysConfig SysConfig { get; set; }
        public List<FixtureStatus> ListFixStatus { get; set; }

        public AbnormalGridWnd()
        {
            this.Text = "MES";
            this.Size = new System.Drawing.Size(600, 450);
            this.StartPosition = FormStartPosition.CenterParent;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add("FixID", Common.Resource.Resource.fixture);
            _grid.Columns.Add("Type", "MES");
            _btnExclusion.Text = "异常排除";
            _btnExclusion.Dock = DockStyle.Bottom;
            _btnExclusion.Click += BtnExclusion_Click;
            this.Controls.Add(_grid);
            this.Controls.Add(_btnExclusion);
            this.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    this.Hide();
                }
            };
        }

        /// <summary>
        /// 重新列出异常的夹具
        /// </summary>
        public void Init()
        {
            _grid.Rows.Clear();
            if (MesAbnormalStorage == null)
            {
                return;
            }
            foreach (KeyValuePair<int, FixtureStatus.MesAbnormalType> kv in MesAbnormalStorage)
            {
                _grid.Rows.Add(kv.Key, kv.Value.ToString());
            }
        }

        private void BtnExclusion_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in _grid.SelectedRows)
            {
                int nFixID = Convert.ToInt32(row.Cells[0].Value);
                FixtureStatus fix = ListFixStatus?.Find(f => f.FixtureID == nFixID);
                if (fix == null)
                {
                    continue;
                }
                AbnormityExclusionEvent?.Invoke(fix);
                MesAbnormalStorage.Remove(nFixID);
            }
            Init();
        }
    }
}
