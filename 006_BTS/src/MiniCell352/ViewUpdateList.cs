/*
 * Lists update windows that were already created, optionally filtered by device ID, and brings the
 * chosen one to the front on double-click. The caller sets CurrDevID and ListUpdate before
 * showing. The list is filled once, in the Load handler, and holds the Form objects themselves, so
 * double-click acts on the real window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 升级任务列表: 列出中位机/下位机的升级窗口, 双击打开该任务的升级窗口
    /// (CurrDevID 非0时只列标题含该设备号的任务)
    /// </summary>
    public class ViewUpdateList : Form
    {
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };

        public byte CurrDevID { get; set; }
        public List<Form> ListUpdate { get; set; }

        public ViewUpdateList()
        {
            this.Text = "升级状态";
            this.Size = new System.Drawing.Size(420, 320);
            this.StartPosition = FormStartPosition.CenterParent;
            // Items are the Form objects, so DisplayMember shows each window's title rather than
            // its type name.
            _list.DisplayMember = "Text";
            _list.DoubleClick += (s, e) =>
            {
                // Windows that were closed and disposed after the list was filled stay in the
                // list, but double-clicking them does nothing.
                if (_list.SelectedItem is Form wnd && !wnd.IsDisposed)
                {
                    wnd.Show();
                    wnd.Activate();
                }
            };
            this.Controls.Add(_list);
            this.Load += (s, e) =>
            {
                // A null ListUpdate leaves the list empty.
                if (ListUpdate == null)
                {
                    return;
                }
                foreach (Form wnd in ListUpdate)
                {
                    // This is a plain substring test on the title: CurrDevID 3 also matches a
                    // title containing "13" or "30".
                    if (CurrDevID == 0 || wnd.Text.Contains(CurrDevID.ToString()))
                    {
                        _list.Items.Add(wnd);
                    }
                }
            };
        }
    }
}
