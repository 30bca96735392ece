using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 通道交叉点检: 每秒刷新夹具各通道的在线状态、电压、电流和辅助通道的值,
    /// 用来核对主通道与辅助通道(温度/电压)的对应关系. bAuto 为产线自动弹出(标题注明)
    /// </summary>
    public class ChlCheck : Form
    {
        private readonly AutoLine.AutoLine _autoLine;
        private readonly int _nFixIndex;
        private readonly DataGridView _grid = new DataGridView();
        /// <summary>
        /// This is the Windows Forms timer, so each tick runs RefreshChl on the UI thread and it
        /// can write to the grid directly.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 1000 };

        /// <param name="autoLine">产线</param>
        /// <param name="nFixIndex">夹具序号(从0起)</param>
        /// <param name="bAuto">产线自动弹出</param>
        public ChlCheck(AutoLine.AutoLine autoLine, int nFixIndex, bool bAuto)
        {
            _autoLine = autoLine;
            _nFixIndex = nFixIndex;
            this.Text = string.Format("{0}{1}{2}", Common.Resource.Resource.fixture, nFixIndex + 1, bAuto ? " (Auto)" : string.Empty);
            this.Size = new System.Drawing.Size(640, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add("Chl", "Dev-Unit-Chl");
            _grid.Columns.Add("Online", "Online");
            _grid.Columns.Add("Volt", "V");
            _grid.Columns.Add("Curr", "I");
            _grid.Columns.Add("Aux", "Aux");
            this.Controls.Add(_grid);
            _timer.Tick += (s, e) => RefreshChl();
            // The first refresh runs on Load, so data shows at once instead of one interval later.
            // The timer starts only after that refresh.
            this.Load += (s, e) => { RefreshChl(); _timer.Start(); };
            // Disposing the timer on close stops any further ticks against the closed form.
            this.FormClosed += (s, e) => _timer.Dispose();
        }

        private void RefreshChl()
        {
            // This is checked on every tick. A null line or an index outside the fixture list
            // returns early and leaves the grid as it was.
            if (_autoLine == null || _nFixIndex < 0 || _nFixIndex >= _autoLine.ListFixStatus.Count)
            {
                return;
            }
            List<Channel> listChl = _autoLine.GetFixChl(_autoLine.ListFixStatus[_nFixIndex]);
            // Rows are rebuilt only when the channel count changes. Otherwise the existing rows
            // are updated in place each second.
            if (_grid.Rows.Count != listChl.Count)
            {
                _grid.Rows.Clear();
                foreach (Channel chl in listChl)
                {
                    _grid.Rows.Add();
                }
            }
            for (int i = 0; i < listChl.Count; i++)
            {
                Channel chl = listChl[i];
                DataGridViewRow row = _grid.Rows[i];
                row.Cells[0].Value = chl.devUnitChl_ID_ToString();
                row.Cells[1].Value = chl.IsOnline;
                row.Cells[2].Value = chl.Volt;
                row.Cells[3].Value = chl.Curr;
                // Each aux channel shows as ID:value, joined by spaces. For example, two aux
                // channels give "1:25.3 2:3.71", and no aux channels give an empty cell.
                row.Cells[4].Value = string.Join(" ", chl.ListAuxChl.Select(a => string.Format("{0}:{1}", a.AuxID, a.Value)));
            }
        }
    }
}
