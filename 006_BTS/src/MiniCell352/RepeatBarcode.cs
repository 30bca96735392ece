/*
 * A form that lists the duplicate-barcode entries it is given and lets the user tick the ones to
 * delete. OK copies the ticked entries into listSelectDeleteBarcode for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 重复条码提示: 列出重复的条码, 勾选要从夹具中删除的条码
    /// </summary>
    public class RepeatBarcode : Form
    {
        private readonly List<RepeatBarcodeInfo> _listRepeat;
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        /// <summary>
        /// 确定时勾选的条码
        /// </summary>
        public List<RepeatBarcodeInfo> listSelectDeleteBarcode { get; } = new List<RepeatBarcodeInfo>();

        public RepeatBarcode(SystemSet.StartMode mode, List<RepeatBarcodeInfo> listRepeat)
        {
            _listRepeat = listRepeat ?? new List<RepeatBarcodeInfo>();
            this.Text = SystemSet.Text(mode);
            this.Size = new System.Drawing.Size(420, 360);
            foreach (RepeatBarcodeInfo info in _listRepeat)
            {
                // Items are added in the same order as _listRepeat, so each checked index maps
                // straight back to its entry.
                _list.Items.Add(string.Format("{0} {1}-{2}-{3}: {4}", info.FixtID, info.DevID, info.UnitID, info.ChannelID, info.Barcode));
            }
            Button btnOK = new Button { Text = Common.Resource.Resource.ok, Dock = DockStyle.Bottom };
            btnOK.Click += (s, e) =>
            {
                // The result is rebuilt from the current ticks, so nothing from an earlier press
                // remains.
                listSelectDeleteBarcode.Clear();
                foreach (int index in _list.CheckedIndices)
                {
                    listSelectDeleteBarcode.Add(_listRepeat[index]);
                }
                this.DialogResult = DialogResult.OK;
            };
            this.Controls.Add(_list);
            this.Controls.Add(btnOK);
        }
    }
}
