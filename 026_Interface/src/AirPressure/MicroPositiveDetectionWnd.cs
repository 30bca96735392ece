/*
 * A test window that, once a second while it is visible, rebuilds a grid with one row per device
 * in dicDevRes and one column per layer. Each cell shows that layer's pressure from the client's
 * Device.ListPressure, coloured red outside NegativePressureSetMin to NegativePressureSetMax and
 * light green inside. The caller sets the public properties, and closing by the user only hides
 * the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Network;

namespace Interface.AirPressure
{
    /// <summary>
    /// 负压微压检测测试窗口: 定时读取各设备每层的压力 (Device.ListPressure), 与负压范围设定值比较, 超出范围标红
    /// </summary>
    public class MicroPositiveDetectionWnd : Form
    {
        public Client client { get; set; }
        /// <summary>设备号 -> 资源名 (显示用)</summary>
        public Func<int, string> funcGetDevResName { get; set; }
        /// <summary>负压范围设定值（Pa）最小</summary>
        public double NegativePressureSetMin { get; set; }
        /// <summary>负压范围设定值（Pa）最大</summary>
        public double NegativePressureSetMax { get; set; }
        /// <summary>层数</summary>
        public int nLayers { get; set; }
        /// <summary>设备号 -> 资源</summary>
        public Dictionary<int, string> dicDevRes { get; set; } = new Dictionary<int, string>();
        public DevType.type DeviceType { get; set; }

        private readonly DataGridView grid = new DataGridView();
        private readonly Timer timer = new Timer();

        public MicroPositiveDetectionWnd()
        {
            Text = "负压微压检测";
            ClientSize = new Size(600, 420);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(grid);
            timer.Interval = 1000;
            timer.Tick += (s, e) => RefreshGrid();
            // The timer runs only while the window is visible, and becoming visible refreshes the
            // grid at once instead of waiting up to a second.
            VisibleChanged += (s, e) => { timer.Enabled = Visible; if (Visible) RefreshGrid(); };
            // closing only hides it: the caller keeps the single instance and shows it again
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
        }

        /// <summary>
        /// 一台设备一行, 每层一列: 压力值, 超出 [Min, Max] 标红
        /// </summary>
        private void RefreshGrid()
        {
            // Columns are rebuilt only when nLayers changes; e.g. nLayers 4 needs 5 columns, the
            // device name plus layers 1 to 4.
            if (grid.Columns.Count != nLayers + 1)
            {
                grid.Columns.Clear();
                grid.Columns.Add("colDev", "Dev");
                for (int i = 1; i <= nLayers; i++)
                    grid.Columns.Add("colLayer" + i, i.ToString());
            }
            // Rows are cleared and rebuilt on every tick, so a device removed from dicDevRes
            // disappears on the next tick.
            grid.Rows.Clear();
            if (dicDevRes == null)
                return;
            foreach (int devID in dicDevRes.Keys)
            {
                int r = grid.Rows.Add();
                // funcGetDevResName, when set, takes precedence over the dictionary value for the
                // device name.
                grid.Rows[r].Cells[0].Value = funcGetDevResName != null ? funcGetDevResName(devID) : dicDevRes[devID];
                Device dev = client?.LookForDev(DeviceType, (ushort)devID);
                for (int layer = 0; layer < nLayers; layer++)
                {
                    var cell = grid.Rows[r].Cells[layer + 1];
                    // "--" marks a layer with no reading: no client, device not found, no pressure
                    // list, or a list shorter than nLayers.
                    if (dev == null || dev.ListPressure == null || layer >= dev.ListPressure.Count)
                    {
                        cell.Value = "--";
                        continue;
                    }
                    int p = dev.ListPressure[layer];
                    cell.Value = p;
                    // Both bounds are inclusive: with Min -500 and Max -100, readings of -500 and
                    // -100 are green and -501 is red.
                    cell.Style.BackColor = (p < NegativePressureSetMin || p > NegativePressureSetMax) ? Color.Red : Color.LightGreen;
                }
            }
        }
    }
}
