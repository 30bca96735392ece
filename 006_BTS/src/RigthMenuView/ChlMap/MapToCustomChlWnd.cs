/*
 * Lets the user tick which main channels, shown as "unit-channel", an auxiliary channel maps to.
 * The caller fills ListAllChlPanel and adds the already-mapped panels to ListSelectChlPanel before
 * showing. On Load every panel becomes a checked or unchecked item. On OK the ticked items are
 * turned back into panels by list position, and ListSelectChlPanel is replaced with them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BTS.ChlMap;

namespace BTS.RigthMenuView.ChlMap
{
    /// <summary>
    /// 映射到自定义通道: 勾选辅助通道要映射到的主通道(单元-通道)
    /// </summary>
    public class MapToCustomChlWnd : Form
    {
        private readonly CheckedListBox _list = new CheckedListBox();
        /// <summary>
        /// Item positions in the list box match positions in this list, since Load adds one item
        /// per panel in order.
        /// </summary>
        private List<PanelChl> _listAllChlPanel = new List<PanelChl>();
        private readonly List<PanelChl> _listSelectChlPanel = new List<PanelChl>();

        public MapToCustomChlWnd()
        {
            Text = Common.Resource.Resource.MapToCustomChl;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 360);

            _list.Location = new Point(12, 12);
            _list.Size = new Size(236, 300);
            _list.CheckOnClick = true;
            _list.MultiColumn = false;

            Button btnOK = new Button { Text = Common.Resource.Resource.ok, Location = new Point(92, 324) };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel, Location = new Point(173, 324) };
            btnOK.Click += BtnOK_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { _list, btnOK, btnCancel });
            Load += MapToCustomChlWnd_Load;
        }

        /// <summary>
        /// 映射图上的所有主通道
        /// </summary>
        public List<PanelChl> ListAllChlPanel
        {
            get { return _listAllChlPanel; }
            // Null is stored as an empty list, so Load and OK never see null.
            set { _listAllChlPanel = value ?? new List<PanelChl>(); }
        }

        /// <summary>
        /// 打开时: 已映射的通道; 确定后: 勾选的通道
        /// </summary>
        public List<PanelChl> ListSelectChlPanel
        {
            // Read-only reference. Callers preset the selection by adding to this same list before
            // the window loads.
            get { return _listSelectChlPanel; }
        }

        private void MapToCustomChlWnd_Load(object sender, EventArgs e)
        {
            _list.Items.Clear();
            foreach (PanelChl panel in _listAllChlPanel)
            {
                // A panel starts ticked when the selection list contains it, using PanelChl's
                // equality. Two panels with the same unit and channel numbers show identical text.
                _list.Items.Add(string.Format("{0}-{1}", panel.MapUnitID, panel.MapChlID), _listSelectChlPanel.Contains(panel));
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            _listSelectChlPanel.Clear();
            // Each checked index is a position in ListAllChlPanel. Ticking items 0 and 2, for
            // example, selects the first and third panels.
            foreach (int index in _list.CheckedIndices)
            {
                _listSelectChlPanel.Add(_listAllChlPanel[index]);
            }
            // The OK button has no DialogResult of its own, so setting it here is what closes the
            // dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
