/*
 * Dialog that maps real channels onto unit-channel slots of one combined device. Before it is
 * shown, callers set the slot limits with InitSupperMap, this device's existing mappings with
 * AddExitMap, the channels taken by other combined devices with AddExitNotCurrMap, and the
 * candidate channels with ListMap. On Load, FillGrid merges these into the nodes and adds one grid
 * row per node. OK first validates every editable row. It writes results back to each node's
 * MapChannel only if all rows pass, and sets IsChanged when any mapping differs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace BTS.ChlMap
{
    /// <summary>
    /// 超级映射(虚拟柜): 把真实通道映射到虚拟设备的 单元号-通道号 格上.
    /// 每行一个真实通道(ListMap), 填入映射到的单元号、通道号(0 为不映射); 已被其他虚拟柜映射的通道不能编辑.
    /// 确定后映射写回各 MapNodeChl.MapChannel, IsChanged 表示是否有改动
    /// </summary>
    public class ChlSupperMapView : Form
    {
        private readonly DataGridView _grid = new DataGridView();
        /// <summary>
        /// Slot limits default to 32 units and 32 channels until InitSupperMap replaces them; OnOK
        /// accepts 1 up to the limit, or 0 for unmapped.
        /// </summary>
        private uint _unitCount = 32;
        private uint _chlCount = 32;
        private List<MapNodeChl> _listMap = new List<MapNodeChl>();
        /// <summary>
        /// Existing mappings of this combined device, and channels used by other devices; both are
        /// keyed by the string from Key.
        /// </summary>
        private readonly Dictionary<string, MapChlPanelBase> _dicExit = new Dictionary<string, MapChlPanelBase>();
        private readonly HashSet<string> _setOther = new HashSet<string>();

        /// <summary>
        /// 可映射的真实通道
        /// </summary>
        public List<MapNodeChl> ListMap
        {
            get { return _listMap; }
            // Assigning null gives an empty list, so FillGrid always has a list to walk.
            set { _listMap = value ?? new List<MapNodeChl>(); }
        }

        public bool IsChanged { get; private set; }

        public ChlSupperMapView()
        {
            Text = Common.Resource.Resource.chl;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 480);
            _grid.SetBounds(12, 12, 496, 420);
            _grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.Columns.Add("real", Common.Resource.Resource.chl);
            _grid.Columns.Add("unit", Common.Resource.Resource.unitID);
            _grid.Columns.Add("chl", Common.Resource.Resource.chl);
            _grid.Columns[0].ReadOnly = true;
            _grid.Columns[0].Width = 200;
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            btnOK.SetBounds(352, 444, 75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The OK button has no DialogResult of its own; the form closes only when OnOK
            // succeeds and sets DialogResult.
            btnOK.Click += delegate { OnOK(); };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(433, 444, 75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(_grid);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            // The grid is filled on Load, so the Init and Add calls and ListMap must all be set
            // before the form is shown.
            Load += delegate { FillGrid(); };
        }

        /// <summary>
        /// 虚拟设备的格数: nUnitCount 个单元, 每单元 nChlCount 个通道
        /// </summary>
        public void InitSupperMap(uint nUnitCount, uint nChlCount)
        {
            _unitCount = nUnitCount;
            _chlCount = nChlCount;
        }

        /// <summary>
        /// 当前虚拟设备已有的映射
        /// </summary>
        public void AddExitMap(uint nCombUnitID, uint nCombChlID, DevType.type devType, int nRealDevID, uint nRealUnitID, uint nRealChlID, bool bAllowMap)
        {
            // Only the combined unit and channel are kept, and a later call for the same real
            // channel replaces the earlier entry.
            _dicExit[Key(devType, nRealDevID, nRealUnitID, nRealChlID)] = new MapChlPanelBase { MapUnitID = nCombUnitID, MapChlID = nCombChlID };
        }

        /// <summary>
        /// 已被其他虚拟设备映射的真实通道
        /// </summary>
        public void AddExitNotCurrMap(DevType.type devType, int nRealDevID, uint nRealUnitID, uint nRealChlID)
        {
            _setOther.Add(Key(devType, nRealDevID, nRealUnitID, nRealChlID));
        }

        private static string Key(DevType.type devType, int devID, uint unitID, uint chlID)
        {
            // Joins the device type name, device id, unit and channel with dashes, so both
            // overloads give the same key for the same real channel.
            return string.Format("{0}-{1}-{2}-{3}", devType, devID, unitID, chlID);
        }

        private static string Key(MapNodeChl node)
        {
            return Key(node.SupperMapRealDevType, node.SupperMapRealDevID, node.SupperMapRealUnitID, node.SupperMapRealChlID);
        }

        private void FillGrid()
        {
            _grid.Rows.Clear();
            foreach (MapNodeChl node in _listMap)
            {
                string key = Key(node);
                // FillGrid writes to the nodes themselves: the other-device flag and any preset
                // mapping are set on load, even if the dialog is later cancelled.
                node.IsMapedInOtherCombDev = _setOther.Contains(key);
                MapChlPanelBase exit;
                if (_dicExit.TryGetValue(key, out exit))
                {
                    // A mapping given through AddExitMap overrides whatever MapChannel the node
                    // already had.
                    node.MapChannel = exit;
                }
                // Each row shows the device type text and the real dev-unit-chl ids; an unmapped
                // node shows 0 and 0.
                int row = _grid.Rows.Add(string.Format("{0} {1}-{2}-{3}", DevType.Text(node.SupperMapRealDevType), node.SupperMapRealDevID, node.SupperMapRealUnitID, node.SupperMapRealChlID),
                    node.MapChannel != null ? node.MapChannel.MapUnitID : 0u,
                    node.MapChannel != null ? node.MapChannel.MapChlID : 0u);
                // Rows for channels mapped by another combined device are read-only. OnOK skips
                // them, so their MapChannel is left untouched.
                _grid.Rows[row].ReadOnly = node.IsMapedInOtherCombDev;
                _grid.Rows[row].Tag = node;
            }
        }

        private void OnOK()
        {
            // used collects the unit-channel pairs already taken in this pass, so two rows cannot
            // claim the same slot.
            HashSet<string> used = new HashSet<string>();
            List<KeyValuePair<MapNodeChl, MapChlPanelBase>> result = new List<KeyValuePair<MapNodeChl, MapChlPanelBase>>();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                MapNodeChl node = row.Tag as MapNodeChl;
                if (node == null || node.IsMapedInOtherCombDev)
                {
                    continue;
                }
                uint unit, chl;
                // Cell values are formatted to text first, because they hold uint when loaded and
                // strings after editing; an empty cell fails parsing. Unit and channel must both
                // be 0 (unmapped) or both be nonzero, so 3 and 0 is rejected, as is any value
                // above the limits.
                if (!uint.TryParse(string.Format("{0}", row.Cells[1].Value), out unit) || !uint.TryParse(string.Format("{0}", row.Cells[2].Value), out chl)
                    || unit > _unitCount || chl > _chlCount || ((unit == 0) != (chl == 0)))
                {
                    // The first bad row shows its text and values, and OnOK stops before any node
                    // has been changed.
                    MessageBox.Show(string.Format("{0}: {1}-{2}", row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value));
                    return;
                }
                MapChlPanelBase map = null;
                if (unit > 0)
                {
                    // Only nonzero pairs are checked for duplicates, so any number of rows may
                    // stay unmapped at 0-0.
                    if (!used.Add(string.Format("{0}-{1}", unit, chl)))
                    {
                        MessageBox.Show(string.Format("{0}-{1}", unit, chl));
                        return;
                    }
                    map = new MapChlPanelBase { MapUnitID = unit, MapChlID = chl };
                }
                result.Add(new KeyValuePair<MapNodeChl, MapChlPanelBase>(node, map));
            }
            // This second pass runs only when every row has passed, so a failure never leaves some
            // nodes updated and others not.
            foreach (KeyValuePair<MapNodeChl, MapChlPanelBase> item in result)
            {
                MapChlPanelBase old = item.Key.MapChannel;
                // Compares unit and channel ids rather than object identity, so re-entering an
                // identical mapping does not count as a change.
                bool same = (old == null && item.Value == null)
                    || (old != null && item.Value != null && old.MapUnitID == item.Value.MapUnitID && old.MapChlID == item.Value.MapChlID);
                if (!same)
                {
                    // IsChanged is only ever set to true here and never reset to false.
                    IsChanged = true;
                }
                item.Key.MapChannel = item.Value;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
