/*
 * A window that lists the fan states of every device under each client. Each refresh clears the
 * list and builds it again from the client delegate. A one-second WinForms timer, started on Load
 * and stopped on FormClosed, drives the refreshes, so the view follows servers and devices as they
 * come and go.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace BTS.Manual.PAN
{
    /// <summary>
    /// 风扇状态: 各在线服务器下每台设备的整机风扇状态(设备上报的 PanStatuss, 2 为故障).
    /// 状态栏的风扇按钮和设备上报风扇异常(Pan_Exception)时打开, 每秒刷新
    /// </summary>
    public class PanStatusWnd : Form
    {
        private readonly ListView _list = new ListView();
        /// <summary>
        /// This is the WinForms timer, whose Tick runs on the UI thread, so RefreshStatus can touch
        /// the ListView directly.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 1000 };
        /// <summary>
        /// The delegate is called on every refresh, not captured once, so newly connected or
        /// dropped clients show up.
        /// </summary>
        private readonly Func<IEnumerable<Network.Client>> _clients;

        public PanStatusWnd(Func<IEnumerable<Network.Client>> clients)
        {
            _clients = clients;
            Text = Common.Resource.Resource.CoolFanState;
            Icon = Common.ProgramImage.Icon;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(420, 300);
            _list.SetBounds(12, 12, 396, 240);
            _list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.Columns.Add(Common.Resource.Resource.device, 200);
            _list.Columns.Add(Common.Resource.Resource.fan, 60);
            _list.Columns.Add(Common.Resource.Resource.status, 120);
            // Setting DialogResult.Cancel and making the button the CancelButton lets Esc close
            // the window too.
            Button btnClose = new Button { Text = Common.Resource.Resource.close, DialogResult = DialogResult.Cancel };
            btnClose.SetBounds(333, 264, 75, 25);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Click += delegate { Close(); };
            Controls.Add(_list);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            _timer.Tick += delegate { RefreshStatus(); };
            Load += delegate { RefreshStatus(); _timer.Start(); };
            FormClosed += delegate { _timer.Stop(); };
        }

        private void RefreshStatus()
        {
            // BeginUpdate and EndUpdate hold off redrawing while every row is cleared and re-added
            // each second, which avoids flicker.
            _list.BeginUpdate();
            _list.Items.Clear();
            foreach (Network.Client client in _clients())
            {
                foreach (Device dev in client.LookForAllDev())
                {
                    string name = string.Format("{0} {1} {2}", client.SvrIP, Common.DevType.Text(dev.DevType), dev.DevID);
                    // A null fan array is treated as empty, so a device without fan data still
                    // gets one row with dashes.
                    uint[] pans = dev.PlcWholeStatus.PanStatuss ?? new uint[0];
                    if (pans.Length == 0)
                    {
                        _list.Items.Add(new ListViewItem(new[] { name, "-", "-" }));
                    }
                    for (int i = 0; i < pans.Length; i++)
                    {
                        // Only the eErr value counts as abnormal and every other value shows
                        // Normal; for example, fans {other, eErr} give rows "1 Normal" and "2
                        // Abnormal", the second in red.
                        bool err = pans[i] == (uint)Network.EM_PlcBlowerStatus.eErr;
                        var item = new ListViewItem(new[] { name, (i + 1).ToString(), err ? Common.Resource.Resource.Abnormal : Common.Resource.Resource.Normal });
                        if (err)
                        {
                            item.ForeColor = System.Drawing.Color.Red;
                        }
                        _list.Items.Add(item);
                    }
                }
            }
            _list.EndUpdate();
        }
    }
}
