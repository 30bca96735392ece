/*
 * Maps each channel entry of listMap to read signals of an adapter configuration, identified by
 * GloIndex. The grid shows one row per map item, and row i stays paired with _listMap[i]. OK
 * parses every row against the configuration before changing anything. It then replaces each
 * item's signal list, stamps the configuration GUID, writes the map to the database and sends it
 * through the client when one is given. The static IsAllowAutoUpdateMapInfo lets a caller avoid
 * the dialog when the mapped signals did not change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// 外部设备转换器映射: 设备的每个通道映射到转换器配置(AdapterInfo)里的哪些读取信号(按 GloIndex).
    /// 确定后映射记上配置的 GUID, 存数据库并下发给设备
    /// </summary>
    public class ExternalAdapterMapWnd : Form
    {
        private readonly Network.Client _client;
        private readonly AdapterInfo _allPlc;
        private readonly List<AdapterMapItem> _listMap;
        private readonly DataGridView dataGridViewMap;
        private readonly DataGridViewTextBoxColumn colChl;
        private readonly DataGridViewTextBoxColumn colSignal;

        public string SvrIP { get; set; } = string.Empty;
        public DevType.type DevTypee { get; set; }
        public ushort DevID { get; set; }
        /// <summary>多个服务器时通道前显示服务器IP</summary>
        public bool IsShowSvrIP { get; set; }

        /// <summary>
        /// bRestMap: 配置已变, 重新映射: 配置里已没有的信号先从映射里去掉
        /// </summary>
        public ExternalAdapterMapWnd(Network.Client client, AdapterInfo allPlc, List<AdapterMapItem> listMap, bool bRestMap)
        {
            _client = client;
            // Null arguments become empty objects, so the grid can show nothing and the filtering
            // below still works.
            _allPlc = allPlc ?? new AdapterInfo();
            _listMap = listMap ?? new List<AdapterMapItem>();
            // _listMap is the caller's own list when one is given, so this filtering changes the
            // caller's items in place before the dialog is even shown.
            if (bRestMap)
            {
                HashSet<int> valid = new HashSet<int>(_allPlc.ListReadElement.Select(p => p.GloIndex));
                foreach (AdapterMapItem item in _listMap)
                {
                    item.ListSignalItem = item.ListSignalItem.Where(p => valid.Contains(p.GloIndex)).ToList();
                }
            }
            Icon = ProgramImage.Icon;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 360);
            colChl = new DataGridViewTextBoxColumn { HeaderText = Resource.chl, ReadOnly = true, Width = 160 };
            colSignal = new DataGridViewTextBoxColumn { HeaderText = Resource.signal, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            dataGridViewMap = new DataGridView
            {
                Location = new Point(8, 8),
                Size = new Size(404, 310),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
            };
            dataGridViewMap.Columns.AddRange(colChl, colSignal);
            Button btnOK = new Button { Text = Resource.ok, Location = new Point(246, 326), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = Resource.cancel, Location = new Point(332, 326), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { dataGridViewMap, btnOK, btnCancel });
            CancelButton = btnCancel;
            Load += ExternalAdapterMapWnd_Load;
        }

        private void ExternalAdapterMapWnd_Load(object sender, EventArgs e)
        {
            // With IsShowSvrIP, the title joins the server IP, DevID and the signal word with
            // hyphens; otherwise it uses DevID and the signal word.
            Text = string.Format("{0}-{1}", IsShowSvrIP ? SvrIP + "-" + DevID : DevID.ToString(), Resource.signal);
            foreach (AdapterMapItem item in _listMap)
            {
                string chl = item.ToString(false);
                if (IsShowSvrIP)
                {
                    chl = SvrIP + "-" + chl;
                }
                // Signals are shown as their GloIndex values, for example "1,4", in the same order
                // as _listMap.
                dataGridViewMap.Rows.Add(chl, string.Join(",", item.ListSignalItem.Select(p => p.GloIndex)));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewMap.EndEdit();
                // Keyed by GloIndex; if two elements share an index, the later one wins.
                Dictionary<int, AdapterReadElement> dicElement = new Dictionary<int, AdapterReadElement>();
                foreach (AdapterReadElement element in _allPlc.ListReadElement)
                {
                    dicElement[element.GloIndex] = element;
                }
                List<List<AdapterReadElement>> listNew = new List<List<AdapterReadElement>>();
                for (int i = 0; i < _listMap.Count; i++)
                {
                    List<AdapterReadElement> listChlElements = new List<AdapterReadElement>();
                    string strSignals = Convert.ToString(dataGridViewMap.Rows[i].Cells[colSignal.Index].Value) ?? string.Empty;
                    // Only comma and space separate the values here. A non-number or an index
                    // missing from the configuration aborts the whole save with a message naming
                    // the row's channel and the bad value.
                    foreach (string s in strSignals.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int index;
                        if (!int.TryParse(s, out index) || !dicElement.ContainsKey(index))
                        {
                            MessageBox.Show(string.Format("{0}: {1} {2}", dataGridViewMap.Rows[i].Cells[colChl.Index].Value, Resource.signal, s),
                                Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Cloned, so the map items do not share element objects with the
                        // configuration.
                        listChlElements.Add(dicElement[index].Clone());
                    }
                    listNew.Add(listChlElements);
                }
                // Applied only after every row has parsed, so a rejected row leaves all items
                // untouched.
                for (int i = 0; i < _listMap.Count; i++)
                {
                    _listMap[i].ListSignalItem = listNew[i];
                    _listMap[i].GUID = _allPlc.GUID.ToString();
                }
                Common.MySql.UpdateExternalAdapterMap(SvrIP, _listMap);
                if (_client != null)
                {
                    // Without a client the map is still written to the database, but nothing is
                    // sent.
                    _client.SendAdapterMapPlus((byte)DevTypee, DevID, _listMap);
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 配置变了但映射的信号都没变(只是 GUID 不同)时, 映射改记新配置的 GUID 并返回 true, 可自动更新; 否则 false, 要重新映射
        /// </summary>
        public static bool IsAllowAutoUpdateMapInfo(AdapterInfo allPlc, List<AdapterMapItem> listMap)
        {
            // A missing configuration or map means no automatic update.
            if (allPlc == null || listMap == null)
            {
                return false;
            }
            // Only items for which HasValue is true are checked; any one with changed signals
            // forces a remap and leaves every GUID as it was.
            if (listMap.Any(p => p.HasValue() && p.JudgeMapSigChange(allPlc)))
            {
                return false;
            }
            // Every item, including those without values, gets the new GUID in place.
            foreach (AdapterMapItem item in listMap)
            {
                item.GUID = allPlc.GUID.ToString();
            }
            return true;
        }
    }
}
