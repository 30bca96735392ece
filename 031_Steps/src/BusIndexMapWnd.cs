/*
 * Shows each channel's CAN and RS485 bus index lists for one device in a grid and writes the
 * edited lists back with MySql.UpdateBusIndex. The constructor builds the grid and a Save button.
 * The Load event runs LoadMap, which fetches the channel list and calls the virtual FillGrid. Save
 * commits the grid and calls the virtual SaveMap, which parses every row before anything is
 * stored. SaveMap pairs grid row i with _listChl[i] by position, so rows must be added in
 * channel-list order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Network;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 总线序号映射(bus_index_map): 设备每个通道的 CAN / RS485 总线序号, 以逗号分开; 保存写回数据库
    /// </summary>
    public class BusIndexMapWnd : Form
    {
        /// <summary>
        /// May be null; LoadMap then works with an empty channel list.
        /// </summary>
        private readonly Client _client;
        /// <summary>
        /// Protected so a derived window can override FillGrid and SaveMap and reuse the grid and
        /// channel list.
        /// </summary>
        protected readonly DataGridView _grid = new DataGridView();
        protected List<Channel> _listChl = new List<Channel>();

        public BusIndexMapWnd(Client client)
        {
            _client = client;
            Size = new Size(640, 460);
            StartPosition = FormStartPosition.CenterParent;
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button btnSave = new Button { Text = Resource.save, Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // The Right anchor keeps the button at a fixed distance from the panel's right edge
            // when the docked panel is resized.
            btnSave.Location = new Point(bottom.Width - 100, 8);
            btnSave.Click += (s, e) => Save();
            bottom.Controls.Add(btnSave);
            Controls.Add(_grid);
            Controls.Add(bottom);
            // Loading waits for Load so that SvrIP, DevTypee and DevID, set after construction,
            // are used.
            Load += (s, e) => LoadMap();
        }

        public string SvrIP { get; set; }

        public DevType.type DevTypee { get; set; }

        public ushort DevID { get; set; }

        private void LoadMap()
        {
            Text = string.Format("{0} {1}-{2}", SvrIP, DevTypee, DevID);
            // A null client or a null result both give an empty list, so the grid gets no rows and
            // SaveMap saves an empty list.
            _listChl = _client != null ? _client.LookForChls(DevTypee, DevID) ?? new List<Channel>() : new List<Channel>();
            // Columns are cleared first so that a repeated load does not duplicate them; FillGrid
            // adds the editable columns after unit and channel.
            _grid.Columns.Clear();
            _grid.Columns.Add("colUnit", Resource.unit);
            _grid.Columns.Add("colChl", Resource.chl);
            _grid.Columns[0].ReadOnly = _grid.Columns[1].ReadOnly = true;
            FillGrid();
        }

        /// <summary>
        /// SaveMap reads cells by the names colCan and colRs485, so an override that keeps the base
        /// SaveMap must add columns with those names. A list [1,2] is shown as "1,2".
        /// </summary>
        protected virtual void FillGrid()
        {
            _grid.Columns.Add("colCan", "CAN");
            _grid.Columns.Add("colRs485", "RS485");
            foreach (BusIndexMap map in MySql.GetListBusIndexMap(SvrIP, _listChl))
            {
                _grid.Rows.Add(map.UnitID, map.ChlID, string.Join(",", map.ListCanBusIndex), string.Join(",", map.ListRs485BusIndex));
            }
        }

        private void Save()
        {
            // Commits a cell still being edited, otherwise its typed text would not be in
            // Cell.Value when SaveMap reads it.
            _grid.EndEdit();
            string err;
            if (!SaveMap(out err))
            {
                MessageBox.Show(err, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The dialog closes only after a successful save; on error it stays open with the
            // user's edits.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected virtual bool SaveMap(out string err)
        {
            err = string.Empty;
            List<BusIndexMap> list = new List<BusIndexMap>();
            // Bounded by both counts, so surplus rows or channels are ignored.
            for (int i = 0; i < _grid.Rows.Count && i < _listChl.Count; i++)
            {
                List<int> can, rs485;
                // Values are stored as bytes, so anything above 255 fails, for example "1,300";
                // negatives are already rejected by ParseList. The first bad row stops the loop
                // and its channel is named in err.
                if (!ParseList(_grid.Rows[i].Cells["colCan"].Value, out can) || !ParseList(_grid.Rows[i].Cells["colRs485"].Value, out rs485)
                    || can.Any(p => p > byte.MaxValue) || rs485.Any(p => p > byte.MaxValue))
                {
                    err = string.Format("{0} {1}", Resource.chl, _listChl[i].ChlID);
                    return false;
                }
                list.Add(new BusIndexMap
                {
                    DevUid = _listChl[i].DevUid,
                    UnitID = _listChl[i].UnitID,
                    ChlID = _listChl[i].ChlID,
                    ListCanBusIndex = can.Select(p => (byte)p).ToList(),
                    ListRs485BusIndex = rs485.Select(p => (byte)p).ToList(),
                });
            }
            // Reached only when every row parsed, so a bad row means nothing is written.
            MySql.UpdateBusIndex(SvrIP, list);
            return true;
        }

        /// <summary>
        /// "1,2,3" → [1,2,3]; 空为空表; 有不是非负整数的项时 false
        /// </summary>
        public static bool ParseList(object value, out List<int> list)
        {
            // Convert.ToString(null) gives an empty string, so an empty cell yields an empty list
            // and true. Splitting uses ASCII comma, full-width comma and space and drops empty
            // entries: "3， 4,,5" gives [3,4,5]; "1.5", "-1" or a value beyond int range gives
            // false.
            list = new List<int>();
            foreach (string s in Convert.ToString(value).Split(new[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int n;
                if (!int.TryParse(s, out n) || n < 0)
                {
                    return false;
                }
                list.Add(n);
            }
            return true;
        }
    }
}
