/*
 * Region picker. _config must be set before showing, since Load fills the list from the keys of
 * its two region MES URL dictionaries. OK or a double-click stores the selected name in
 * strSelectREgianal and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;

namespace BTS.MiniCell352.ExportHistory
{
    /// <summary>
    /// 选择区域名: 列出自动线配置里已设区域 MES 地址的区域(前缀或按接口的地址), 选中一项后确定
    /// </summary>
    public class RegionalSelectionRequestWnd : Form
    {
        public AutoLineSysConfig _config;

        /// <summary>选中的区域名(确定后)</summary>
        public string strSelectREgianal = string.Empty;

        private readonly ListBox listRegional = new ListBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public RegionalSelectionRequestWnd()
        {
            Text = Common.Resource.Resource.inputRegionName;
            Icon = Common.ProgramImage.Icon;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 300);
            listRegional.Dock = DockStyle.Fill;
            listRegional.DoubleClick += (s, e) => Select();
            // Right-to-left flow puts Cancel, which is added first, at the far right, with OK to
            // its left.
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnOK.Click += (s, e) => Select();
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
            bottom.Controls.Add(btnCancel);
            bottom.Controls.Add(btnOK);
            // The list is added before the bottom bar, so docking gives the bar its strip first
            // and the list fills the rest.
            Controls.Add(listRegional);
            Controls.Add(bottom);
            Load += RegionalSelectionRequestWnd_Load;
        }

        private void RegionalSelectionRequestWnd_Load(object sender, EventArgs e)
        {
            IEnumerable<string> names = Enumerable.Empty<string>();
            if (_config != null && _config.DirRegionMesUrlregionUrlPrefixNow != null)
            {
                names = names.Concat(_config.DirRegionMesUrlregionUrlPrefixNow.Keys);
            }
            if (_config != null && _config.DirRegionMesUrlregionUrlDetailedNow != null)
            {
                names = names.Concat(_config.DirRegionMesUrlregionUrlDetailedNow.Keys);
            }
            // Prefix-map keys come first, then detailed-map keys; blanks are dropped, and Distinct
            // lists a region found in both maps once.
            listRegional.Items.AddRange(names.Where(n => !string.IsNullOrWhiteSpace(n)).Distinct().Cast<object>().ToArray());
        }

        /// <summary>
        /// new hides Control.Select(). With no selection it does nothing, and after Cancel
        /// strSelectREgianal keeps its empty default.
        /// </summary>
        private new void Select()
        {
            if (listRegional.SelectedItem == null)
            {
                return;
            }
            strSelectREgianal = listRegional.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
