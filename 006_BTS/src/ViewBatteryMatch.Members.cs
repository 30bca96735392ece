/*
 * Lets the user tick channels of the current device type in a three-level tree (root, devices,
 * channels) and reads per-battery ranges and group limits from a fixed table of criterion rows. It
 * then splits the ticked channels' batteries into qualified groups and rejects.
 * IsConditionalSatisfaction runs first on the UI thread: it checks the input and copies the
 * channels, criteria and group size into the _listMatch* fields and _groupNumber. OnbtnMatch works
 * only from those copies and hands its two result lists back through BeginInvoke. There they
 * replace _listQualifiedData and _listLoseData and the display is redrawn. The tree is built from
 * ListChl and can be rebuilt one device at a time with UpdateNodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Resource;
using DevComponents.AdvTree;
using Network;

namespace BTS
{
    /// <summary>
    /// 配组视图: 在左边的设备树中勾选通道，按单个电池的范围挑出合格电池，
    /// 再按组内判据(最大差值、标准差)把合格电池分成每组 N 个，其余为不合格(lose)
    /// </summary>
    public partial class ViewBatteryMatch : Form
    {
        private SysConfigParam _sysConfig = new SysConfigParam();
        private IClient _client;
        /// <summary>上一次配组用的服务器(点灯按它找通道)</summary>
        private IClient _lastMatchClient;
        /// <summary>
        /// Flat list holding both the device marker entries and the channel entries that the tree
        /// is built from. The ListChl setter turns null into an empty list, so the LINQ filters
        /// below never see null.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        private string _currentSvrIP = string.Empty;
        private DevType.type _currDevType;
        private ushort _currDevID;
        private bool _isSvrOnline;
        private Thread _thread;
        /// <summary>配组结果: 合格电池按组连续存放(每组 _groupNumber 个)和不合格电池</summary>
        private List<SortData> _listQualifiedData = new List<SortData>();
        private List<SortData> _listLoseData = new List<SortData>();
        /// <summary>
        /// Batteries per group; it starts at 1 and is overwritten from numGroupNumber on each
        /// successful check.
        /// </summary>
        private int _groupNumber = 1;
        // 本次配组的通道和判据(IsConditionalSatisfaction 在界面线程中取出)
        private List<Channel> _listMatchChl = new List<Channel>();
        private List<MatchingDataRangeItem> _listMatchRange = new List<MatchingDataRangeItem>();
        private List<MatchingDataRangeItem> _listMatchIntraRange = new List<MatchingDataRangeItem>();

        public ViewBatteryMatch()
        {
            InitializeComponent();
        }

        #region 属性
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        public IClient Client
        {
            get { return _client; }
            set { _client = value; }
        }

        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value ?? new List<Channel>(); }
        }

        public string CurrentSvrIP
        {
            get { return _currentSvrIP; }
            set { _currentSvrIP = value; }
        }

        public DevType.type CurrDevType
        {
            get { return _currDevType; }
            set { _currDevType = value; }
        }

        public ushort CurrDevID
        {
            get { return _currDevID; }
            set { _currDevID = value; }
        }

        public bool IsSvrOnline
        {
            get { return _isSvrOnline; }
            set { _isSvrOnline = value; }
        }
        #endregion

        #region 设备树
        /// <summary>
        /// 设备类型 → 设备 → 通道。设备由 ChlType 为 0x7fffffff 的条目表示；当前设备预先勾选
        /// </summary>
        public void InitDevTree()
        {
            devTree.Nodes.Clear();
            NodeEx root = new NodeEx();
            root.CheckBoxVisible = true;
            root.Expanded = true;
            // Only the root takes the server's online flag; device and channel nodes take IsOnline
            // from their own Channel entries.
            root.IsOnline = _isSvrOnline;
            root.NodeType = NodeEx.type.deviceType;
            root.SvrIP = _currentSvrIP;
            root.DeviceType = _currDevType;
            root.Refresh();
            devTree.Nodes.Add(root);
            // Only marker entries of the current device type become device nodes. The root
            // therefore holds a single device type, and its children can be found by DevID alone,
            // as UpdateNodes does.
            foreach (Channel dev in _listChl.Where(c => (int)c.ChlType == 0x7fffffff && c.DevType == _currDevType))
            {
                root.Nodes.Add(NewDevNode(dev));
            }
            // Sorted once after every device is added; the order comes from NodeExComparer.
            root.Nodes.Sort(0, root.Nodes.Count, NodeExComparer.Default);
            // If the current device has no node, nothing is pre-ticked. Otherwise the device and
            // all of its channel nodes are ticked, so GetSelectChl returns that device's channels
            // by default.
            NodeEx curr = root.Nodes.Cast<NodeEx>().FirstOrDefault(n => n.DevID == _currDevID);
            if (curr != null)
            {
                SetChecked(curr, true);
            }
        }

        /// <summary>
        /// 一个设备的节点(设备重新上线或通道变化时 MainFrame 调用 UpdateNodes 重建它)
        /// </summary>
        private NodeEx NewDevNode(Channel dev)
        {
            NodeEx node = new NodeEx();
            node.CheckBoxVisible = true;
            node.NodeType = NodeEx.type.device;
            node.SvrIP = _currentSvrIP;
            node.DeviceType = dev.DevType;
            node.DevID = dev.DevID;
            node.IsOnline = dev.IsOnline;
            node.Refresh();
            // Channels of the same device, with the marker excluded; channel nodes keep _listChl
            // order and are not sorted.
            foreach (Channel chl in _listChl.Where(c => c.DevID == dev.DevID && c.DevType == dev.DevType && (int)c.ChlType != 0x7fffffff))
            {
                NodeEx chlNode = new NodeEx();
                chlNode.CheckBoxVisible = true;
                chlNode.NodeType = NodeEx.type.chl;
                chlNode.SvrIP = _currentSvrIP;
                chlNode.DeviceType = chl.DevType;
                chlNode.DevID = chl.DevID;
                chlNode.IsOnline = chl.IsOnline;
                // GetSelectChl reads the channel back from this Chl property, so a channel node
                // without it is never selected.
                chlNode.Chl = chl;
                chlNode.Refresh();
                node.Nodes.Add(chlNode);
            }
            return node;
        }

        public void UpdateNodes(ushort devID)
        {
            // Before InitDevTree has run there is no root to update.
            if (devTree.Nodes.Count == 0)
            {
                return;
            }
            Node root = devTree.Nodes[0];
            // The old node is removed and a fresh one built, so any ticks on that device are lost.
            // If the device no longer has a marker entry, it simply drops out of the tree.
            NodeEx old = root.Nodes.Cast<NodeEx>().FirstOrDefault(n => n.DevID == devID);
            if (old != null)
            {
                root.Nodes.Remove(old);
            }
            Channel dev = _listChl.FirstOrDefault(c => c.DevID == devID && c.DevType == _currDevType && (int)c.ChlType == 0x7fffffff);
            if (dev != null)
            {
                root.Nodes.Add(NewDevNode(dev));
                // Add appends at the end, so the devices are sorted again.
                root.Nodes.Sort(0, root.Nodes.Count, NodeExComparer.Default);
            }
        }

        private void SetChecked(Node node, bool bChecked)
        {
            // Sets this node and, depth first, every descendant to the same state.
            node.Checked = bChecked;
            foreach (Node child in node.Nodes)
            {
                SetChecked(child, bChecked);
            }
        }

        /// <summary>
        /// 用鼠标勾选一个节点时，它下面的节点跟着勾选或取消
        /// </summary>
        private void devTree_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            Node node = e.Cell.Parent;
            // Only mouse actions cascade. This keeps the child check changes that SetChecked makes
            // from code from each cascading again. Unticking a child never changes its parent.
            if (node != null && e.Action == eTreeAction.Mouse)
            {
                foreach (Node child in node.Nodes)
                {
                    SetChecked(child, node.Checked);
                }
            }
        }

        private List<Channel> GetSelectChl()
        {
            List<Channel> list = new List<Channel>();
            // Walks exactly root, device, channel. A device node's own tick is ignored and only
            // ticked channel nodes count, so a ticked device whose channels are all unticked gives
            // nothing.
            foreach (Node root in devTree.Nodes)
            {
                foreach (Node dev in root.Nodes)
                {
                    list.AddRange(dev.Nodes.Cast<NodeEx>().Where(n => n.Checked && n.Chl != null).Select(n => n.Chl));
                }
            }
            return list;
        }
        #endregion

        #region 判据
        /// <summary>
        /// 判据表的一行和它对应的配组品种。内阻没有可查的数据，衰减百分比不在配组的比较
        /// (sortValue/ApplaySortRange)中，这两行不对应品种
        /// </summary>
        private IEnumerable<Tuple<CapSort.type?, CheckBox, TextBox, TextBox, CheckBox, TextBox, TextBox>> CriterionRows()
        {
            // Tuple items: 1 sort type (null when there is none), 2 range checkbox, 3 min, 4 max,
            // 5 group checkbox, 6 max difference, 7 standard deviation. Row order here becomes
            // list order, so the first ticked group row in this order is the one OnbtnMatch passes
            // to InitValue.
            yield return Tuple.Create((CapSort.type?)CapSort.type.DchgCap, checkBoxDChgCap, txtDChgCapMin, txtDChgCapMax, checkBoxDChgCapTeam, txtDChgCapMaxDiff, txtDChgCapStdDev);
            yield return Tuple.Create((CapSort.type?)CapSort.type.DchgTime, checkBoxDChgTime, txtDChgTimeMin, txtDChgTimeMax, checkBoxDChgTimeTeam, txtDChgTimeMaxDiff, txtDChgTimeStdDev);
            yield return Tuple.Create((CapSort.type?)CapSort.type.PlatCap1, checkBoxPlatCap1, txtPlatCap1Min, txtPlatCap1Max, checkBoxPlatCap1Team, txtPlatCap1MaxDiff, txtPlatCap1StdDev);
            yield return Tuple.Create((CapSort.type?)CapSort.type.PlatCap2, checkBoxPlatCap2, txtPlatCap2Min, txtPlatCap2Max, checkBoxPlatCap2Team, txtPlatCap2MaxDiff, txtPlatCap2StdDev);
            yield return Tuple.Create((CapSort.type?)CapSort.type.PlatCap3, checkBoxPlatCap3, txtPlatCap3Min, txtPlatCap3Max, checkBoxPlatCap3Team, txtPlatCap3MaxDiff, txtPlatCap3StdDev);
            yield return Tuple.Create((CapSort.type?)CapSort.type.OpenVolt, checkBoxOpenVolt, txtOpenVoltMin, txtOpenVoltMax, checkBoxOpenVoltTeam, txtOpenVoltMaxDiff, txtOpenVoltStdDev);
            yield return Tuple.Create((CapSort.type?)CapSort.type.MidVolt, checkBoxMidVolt, txtMidVoltMin, txtMidVoltMax, checkBoxMidVoltTeam, txtMidVoltMaxDiff, txtMidVoltStdDev);
            yield return Tuple.Create((CapSort.type?)CapSort.type.ChgdchgEfficiency, checkBoxDcrEff, txtDcrEffMin, txtDcrEffMax, checkBoxDcrEffTeam, txtDcrEffMaxDiff, txtDcrEffStdDev);
            // These two rows yield null, so the Where filters in both Get methods skip them even
            // when they are ticked.
            yield return Tuple.Create((CapSort.type?)null, checkBoxWeakPerc, txtWeakPercMin, txtWeakPercMax, checkBoxWeakPercTeam, txtWeakPercMaxDiff, txtWeakPercStdDev);
            yield return Tuple.Create((CapSort.type?)null, checkBoxIR, txtIRMin, txtIRMax, checkBoxIRTeam, txtIRMaxDiff, txtIRStdDev);
            yield return Tuple.Create((CapSort.type?)CapSort.type.EndVolt, checkBoxEndVolt, txtEndVoltMin, txtEndVoltMax, checkBoxEndVoltTeam, txtEndVoltMaxDiff, txtEndVoltStdDev);
        }

        private static bool ParseValue(TextBox txt, out double value)
        {
            // Trims the text and uses double.TryParse with the current culture; an empty box
            // fails.
            return double.TryParse(txt.Text.Trim(), out value);
        }

        /// <summary>
        /// 勾选的单个电池范围(显示单位)；输入不是数字或最小值大于最大值时提示并返回 null
        /// </summary>
        private List<MatchingDataRangeItem> GetMatchingDataRange()
        {
            List<MatchingDataRangeItem> list = new List<MatchingDataRangeItem>();
            foreach (var row in CriterionRows().Where(r => r.Item1.HasValue && r.Item2.Checked))
            {
                double min, max;
                // One bad row aborts the whole list: a message names that row's checkbox and null
                // is returned instead of a partial list. Min equal to max is accepted, while min 5
                // with max 3 is rejected.
                if (!ParseValue(row.Item3, out min) || !ParseValue(row.Item4, out max) || min > max)
                {
                    MessageBox.Show(string.Format("{0}: {1}", row.Item2.Text, Resource.gradMustNum), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
                list.Add(new MatchingDataRangeItem { SortType = row.Item1.Value, Min = min, Max = max });
            }
            return list;
        }

        /// <summary>
        /// 勾选的组内判据: 最大差值必填，标准差空着为不限；输入不对时提示并返回 null
        /// </summary>
        private List<MatchingDataRangeItem> GetMatchingDataIntraGroupRange()
        {
            List<MatchingDataRangeItem> list = new List<MatchingDataRangeItem>();
            foreach (var row in CriterionRows().Where(r => r.Item1.HasValue && r.Item5.Checked))
            {
                double maxDiff, stdDev = 0;
                // Max difference must parse and be at least 0. A deviation is parsed only when its
                // box has text, and then it must not be negative. Example: max difference 0.5 with
                // a blank deviation passes, and a deviation of -1 fails.
                if (!ParseValue(row.Item6, out maxDiff) || maxDiff < 0
                    || (!string.IsNullOrWhiteSpace(row.Item7.Text) && (!ParseValue(row.Item7, out stdDev) || stdDev < 0)))
                {
                    MessageBox.Show(string.Format("{0}: {1}", row.Item5.Text, Resource.gradMustNum), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
                // stdDev stays 0 when its box is blank, and IsGroup tests deviation only above 0,
                // so blank and an entered 0 both mean no limit.
                list.Add(new MatchingDataRangeItem { SortType = row.Item1.Value, MaxDifference = maxDiff, StdDev = stdDev, IsIntraGroup = true });
            }
            return list;
        }

        /// <summary>
        /// 配组前的检查: 有勾选的通道，判据输入正确。通过时记下本次的通道、判据和每组电池数
        /// </summary>
        private bool IsConditionalSatisfaction()
        {
            List<Channel> listChl = GetSelectChl();
            if (listChl.Count == 0)
            {
                MessageBox.Show(Resource.noGradChl, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Both lists are built before either is tested, so two bad sections can show two
            // messages in a row.
            List<MatchingDataRangeItem> range = GetMatchingDataRange();
            List<MatchingDataRangeItem> intra = GetMatchingDataIntraGroupRange();
            if (range == null || intra == null)
            {
                return false;
            }
            // The fields are replaced only after every check passes, so a failed check leaves the
            // previous settings untouched.
            _listMatchChl = listChl;
            _listMatchRange = range;
            _listMatchIntraRange = intra;
            // The control's decimal Value is truncated to an int.
            _groupNumber = (int)numGroupNumber.Value;
            return true;
        }
        #endregion

        #region 配组
        /// <summary>
        /// 配组线程: 查出每个通道的数据，在所有范围内的为合格；合格电池按第一个组内判据从小到大排，
        /// 从头找连续的 N 个，组内每个判据的值都小于组内最小值加最大差值、标准差不超过上限的成为一组，
        /// 组外的电池和凑不满一组的电池为不合格
        /// </summary>
        private void OnbtnMatch()
        {
            // Results are gathered in locals and swapped into the fields in one step on the UI
            // thread. After an exception, whatever was gathered so far is still published.
            List<SortData> qualified = new List<SortData>();
            List<SortData> lose = new List<SortData>();
            try
            {
                List<SortData> pool = new List<SortData>();
                foreach (Channel chl in _listMatchChl)
                {
                    SortData sortData = new SortData(chl);
                    // QuerySortData fills the battery's values. With no range criteria, All is
                    // true and every battery enters the pool.
                    QuerySortData(sortData);
                    if (_listMatchRange.All(r => ApplaySortRange(sortData, r)))
                    {
                        pool.Add(sortData);
                    }
                    else
                    {
                        lose.Add(sortData);
                    }
                }
                int n = _groupNumber;
                // Each pass takes the first window of n consecutive pool entries that passes
                // IsGroup, removes it and starts again from index 0. Example: n = 3 with 5 pooled
                // batteries; window 0–2 fails and 1–3 passes, so those three qualify. The 2 that
                // remain are fewer than 3, which ends the loop, and both are lost.
                while (pool.Count >= n)
                {
                    List<SortData> group = null;
                    for (int i = 0; i + n <= pool.Count; i++)
                    {
                        // With no group criteria InitValue is not called and IsGroup always
                        // passes. Groups are then just consecutive runs of n in channel order.
                        if (_listMatchIntraRange.Count > 0)
                        {
                            // InitValue gets the pool by ref at every window start i, together
                            // with the first group criterion.
                            InitValue(_listMatchIntraRange[0], ref pool, i);
                        }
                        List<SortData> candidate = pool.Skip(i).Take(n).ToList();
                        if (IsGroup(candidate))
                        {
                            group = candidate;
                            break;
                        }
                    }
                    if (group == null)
                    {
                        // No window fits, so the remaining batteries can never form a group;
                        // stopping here prevents an endless loop.
                        break;
                    }
                    qualified.AddRange(group);
                    pool.RemoveAll(group.Contains);
                }
                // Batteries left over, whether unmatched or too few for a full group, are
                // rejected.
                lose.AddRange(pool);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs whether the match succeeded or threw. BeginInvoke moves the result swap,
                // redraw, progress hiding and re-enabling of the form onto the UI thread.
                BeginInvoke(new Action(() =>
                {
                    _listQualifiedData = qualified;
                    _listLoseData = lose;
                    dataGridViewResultDetail.Rows.Clear();
                    MatchingGroupingDisplay();
                    HideProgress();
                    Enabled = true;
                }));
            }
        }

        /// <summary>
        /// 一组是否满足所有组内判据
        /// </summary>
        private bool IsGroup(List<SortData> group)
        {
            // Fails on the first criterion that does not hold. For each criterion, the group's
            // minimum is the reference passed to ApplaySortMaxDifferenceRange for every member.
            foreach (MatchingDataRangeItem r in _listMatchIntraRange)
            {
                List<double> values = group.Select(s => sortValue(s, r)).ToList();
                double min = values.Min();
                if (!group.All(s => ApplaySortMaxDifferenceRange(s, r, min)))
                {
                    return false;
                }
                // Example: a limit of 0.2 against a computed deviation of 0.3 rejects the group,
                // while a limit of 0 skips this test.
                if (r.StdDev > 0 && CalculateStdDev(values) > r.StdDev)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
