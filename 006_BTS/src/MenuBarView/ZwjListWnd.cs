/*
 * Lists the units that answer a UDP search and lets the user change a selected unit's own IP and
 * server IP. Load creates the Udp object, hooks its ClientAppEvent to UDPReceiveEventMethod and
 * calls Search, which clears the tree, the node dictionary and the grid before sending the encoded
 * search command. Each search reply is decoded into a com2net, wrapped in a NodeEx, checked
 * against _dicNodes for duplicates and placed in the tree in IP32 order. Selecting a node fills
 * the grid with four rows. btnSet reads the edited IP and server IP from grid rows 1 and 3 and
 * sends an encoded modify command to the address the selected unit replied from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using Common;
using ZwjList;
using Network;
using Common.Resource;
using System.ComponentModel;

namespace BTS.MenuBarView
{
    public partial class ZwjListWnd : Form
    {
        /// <summary>
        /// 中位机IP实体结点
        /// </summary>
        private class NodeEx : TreeNode
        {
            /// <summary>
            /// 中位机实体类
            /// </summary>
            private com2net _com = null;
            /// <summary>
            /// 中位机可识别IP
            /// </summary>
            private string _ip = null;
            /// <summary>
            /// Sender address packed into one int for ordering the tree, built in the constructor;
            /// it stays 0 when the address does not parse.
            /// </summary>
            private int _ip32 = 0;
            public com2net Com
            {
                get { return _com; }
            }
            public string IP
            {
                get { return _ip; }
            }
            public int IP32
            {
                get { return _ip32; }
            }
            /// <summary>
            /// strIP is the address the reply came from, which can differ from the IP the unit
            /// reports about itself through GetMidIP.
            /// </summary>
            public NodeEx(com2net com, string strIP)
            {
                _com = com;
                _ip = strIP;
                IPAddress iPAddress;
                if (IPAddress.TryParse(strIP, out iPAddress))
                {
                    byte[] b = iPAddress.GetAddressBytes();
                    _ip32 = b[3] + (b[2] << 8) + (b[1] << 16) + (b[0] << 24);
                }
                // The tree shows the IP the unit reports, not the sender address kept in IP.
                Text = ToString();
            }
            /// <summary>
            /// 获得节点索引key值
            /// </summary>
            /// <returns></returns>
            public string Key()
            {
                // Reported IP plus MAC identify a unit, so repeated replies from the same unit
                // give the same key; the sender address is not part of it.
                return _com.GetMidIP() + "+" + _com.GetMac();
            }
            public override string ToString()
            {
                return _com.GetMidIP();
            }
        }

        private Udp _udp = null;
        /// <summary>
        /// Comes from the constructor argument; when false, InitEnabled disables the set button and
        /// shows the hint label.
        /// </summary>
        private bool IsSet = false;
        /// <summary>
        /// Nodes found since the last Search, keyed by NodeEx.Key(); used only to drop repeated
        /// replies, and cleared together with the tree in Search.
        /// </summary>
        private Dictionary<string, NodeEx> _dicNodes = new Dictionary<string, NodeEx>();
        public ZwjListWnd(bool _isSet)
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            this.IsSet = _isSet;
            RefreshLanguage();
        }

        private void ZwjListWnd_Load(object sender, EventArgs e)
        {
            // The Udp object must exist before Search sends through it, and the reply handler is
            // attached before the first Send.
            this._udp = new Udp();
            this._udp.ClientAppEvent += UDPReceiveEventMethod;
            InitEnabled();
            Search();
        }
        /// <summary>
        /// 是否为管理员，控制设置按钮使能
        /// </summary>
        private void InitEnabled()
        {
            lblSet.Visible = false;
            if (!IsSet)
            {
                btnSet.Enabled = false;
                lblSet.Visible = true;
                // The hint joins two resource strings with "--" between them.
                lblSet.Text = string.Format("{0}--{1}", Resource.set, Resource.useAdministrator);
            }
        }

        public void RefreshLanguage()
        {
            Text = Resource.ZWJIPModify;
            this.colAttribute.HeaderText = Resource.attribute;
            this.colValues.HeaderText = Resource.value;
            this.btnSearch.Text = Resource.SearchAgain;
            this.btnSet.Text = Resource.set;
        }
        /// <summary>
        /// 更新数据列显示
        /// </summary>
        /// <param name="node"></param>
        private void UpdataDataGridView(NodeEx node)
        {
            // Rows are added in a fixed order (ID, IP, MAC, server IP);
            // dataGridViewZWJ_CellValidating and btnSet_Click read rows 1 and 3 by index, so they
            // depend on this order.
            dataGridViewZWJ.Rows.Clear();
            com2net com = node.Com;
            //设备ID
            int n = dataGridViewZWJ.Rows.Add();
            DataGridViewRow row = dataGridViewZWJ.Rows[n];
            row.Cells[colAttribute.Name].Value = Resource.zwjID;
            row.Cells[colValues.Name].Value = com.Dev_ID;
            row.Cells[colValues.Name].ReadOnly = true;

            //设备IP地址
            n = dataGridViewZWJ.Rows.Add();
            row = dataGridViewZWJ.Rows[n];
            row.Cells[colAttribute.Name].Value = Resource.zwjIP;
            row.Cells[colValues.Name].ReadOnly = false;
            row.Cells[colValues.Name].Value = com.GetMidIP();
            // Green when the reported IP equals the sender address; otherwise red, with the sender
            // address shown in the tooltip.
            if (com.GetMidIP() == node.IP)
            {
                row.Cells[colValues.Name].Style.ForeColor = Color.ForestGreen;
                row.Cells[colValues.Name].ToolTipText = "";
            }
            else
            {
                row.Cells[colValues.Name].ToolTipText = Resource.IPAddress + ":" + node.IP;
                row.Cells[colValues.Name].Style.ForeColor = Color.Red;
            }

            //本机MAC地址
            n = dataGridViewZWJ.Rows.Add();
            row = dataGridViewZWJ.Rows[n];
            row.Cells[colAttribute.Name].Value = Resource.zwjMACAddress;
            row.Cells[colValues.Name].Value = com.GetMac();
            row.Cells[colValues.Name].ReadOnly = true;

            //服务器IP地址
            n = dataGridViewZWJ.Rows.Add();
            row = dataGridViewZWJ.Rows[n];
            row.Cells[colAttribute.Name].Value = Resource.zwjServerIP;
            row.Cells[colValues.Name].Value = com.GetServerIP();
            row.Cells[colValues.Name].ReadOnly = false;
            row.Cells[colValues.Name].Style.ForeColor = Color.ForestGreen;

        }

        private void dataGridViewZWJ_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dataGridViewZWJ.CurrentCell == null) return;
            // Column 1 is colValues; only the IP and server IP rows are checked, and e.Cancel
            // keeps the edit open until the text passes ValueValidate.IsIP.
            if (e.ColumnIndex == 1)
            {
                if (e.RowIndex == 1 || e.RowIndex == 3)
                {
                    if (!ValueValidate.IsIP(e.FormattedValue.ToString()))
                    {
                        MessageBox.Show(Resource.ipFormatErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void treeViewZWJList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            NodeEx node = e.Node as NodeEx;
            if (node != null)
            {
                UpdataDataGridView(node);
            }
        }
        /// <summary>
        /// UDP数据响应函数
        /// </summary>
        /// <param name="msg">接收到的数据</param>
        /// <param name="strOppositeIP">对方IP地址</param>
        private void UDPReceiveEventMethod(byte[] msg, String strOppositeIP)
        {
            try
            {
                com2net com = new com2net();
                com.DecodeValue(msg);
                // Only search acknowledgements add nodes; any other command is just logged at
                // debug level.
                if (com.CmdID == (int)cmdid.CMD_UDP_NODE_SEARCH_ACK)
                {
                    // A mismatch is only logged; the node is still added and keeps the sender
                    // address as its IP.
                    if (com.GetMidIP() != strOppositeIP)
                    {
                        LogFile.LogErr(string.Format("中位机实际IP为{0}, 返回IP为{1}", strOppositeIP, com.GetMidIP()));
                    }
                    NodeEx node = new NodeEx(com, strOppositeIP);
                    string key = node.Key();
                    // Repeated replies from a unit already listed are ignored, so the first
                    // reply's node stays in the tree.
                    if (!_dicNodes.ContainsKey(key))
                    {
                        _dicNodes.Add(key, node);
                        NodeAdd(node);
                    }
                }
                else
                {
                    LogFile.LogDebug(string.Format("IP:{0} cmd:{1}", strOppositeIP, com.CmdID));
                }
            }
            catch (Exception e)
            {
                // Decode or tree errors are logged and swallowed here, so they do not leave the
                // event handler.
                LogFile.LogErr(e.ToString());
            }
        }

        delegate void deleTree(NodeEx node);
        private void NodeAdd(NodeEx node)
        {
            // Replies arrive through the Udp event, so the tree is only changed after the tree's Invoke
            // moves the call onto the UI thread (the form's own Invoke runs it in place while the form's
            // handle is still being made, and a reply to the search of Load can come that early).
            if(treeViewZWJList.InvokeRequired)
            {
                deleTree dele = new deleTree(NodeAdd);
                treeViewZWJList.Invoke(dele, node);
                return;
            }
            bool b = false;
            // Inserts before the first node with a larger IP32 so the list stays ascending, and
            // equal values go after the existing ones. With nodes of 5 and 9, a node of 7 lands at
            // index 1.
            for (int i = 0; i < treeViewZWJList.Nodes.Count; i++)
            {
                if (((NodeEx)treeViewZWJList.Nodes[i]).IP32 > node.IP32)
                {
                    treeViewZWJList.Nodes.Insert(i, node);
                    b = true;
                    break;
                }
            }
            if (!b)
            {
                treeViewZWJList.Nodes.Add(node);
            }
            // The first node found is selected at once, which raises AfterSelect and fills the
            // grid.
            if (treeViewZWJList.Nodes.Count == 1)
            {
                treeViewZWJList.SelectedNode = node;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            //节点未选中，退出
            if (treeViewZWJList.SelectedNode == null)
            {
                MessageBox.Show(Resource.NoZwjIPSelected, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(Resource.makesureFinish, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            NodeEx node = treeViewZWJList.SelectedNode as NodeEx;
            if (node != null)
            {
                com2net com = node.Com;
                // EditedFormattedValue gives the text still being edited, so a change not yet
                // committed to the cell is used as well.
                object o1 = dataGridViewZWJ.Rows[1].Cells[colValues.Name].EditedFormattedValue;
                object o2 = dataGridViewZWJ.Rows[3].Cells[colValues.Name].EditedFormattedValue;
                string strIP = o1.ToString();
                string strServerIP = o2.ToString();
                if (!ValueValidate.IsIP(strIP))
                {
                    MessageBox.Show(Resource.zwjIP + ":" + Resource.ipFormatErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!ValueValidate.IsIP(strServerIP))
                {
                    MessageBox.Show(Resource.zwjServerIP + ":" + Resource.ipFormatErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Nothing is sent when both values equal what the unit reported.
                if (string.Equals(strIP, com.GetMidIP()) && string.Equals(strServerIP, com.GetServerIP()))
                {
                    MessageBox.Show(Resource.zwjIPAndServerIPNoModif, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Set(com, strIP, strServerIP);
            }
        }
        private void Set(com2net com, string locatIP, string serverIP)
        {
            List<byte> bufs = new List<byte>();
            // EncodeModify appends the command bytes to bufs.
            com.EncodeModify(bufs, locatIP, serverIP);
            // The modify command goes to the address the selected unit replied from (node.IP).
            this._udp.Send(bufs.ToArray(), ((NodeEx)treeViewZWJList.SelectedNode).IP);
            // The notice is shown right after sending; no reply to the modify command is awaited
            // here.
            MessageBox.Show(Resource.ModifSentRestartZwj, Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void Search()
        {
            // Clearing _dicNodes as well lets units seen before be listed again when they answer
            // this search.
            treeViewZWJList.Nodes.Clear();
            this._dicNodes.Clear();
            dataGridViewZWJ.Rows.Clear();
            List<byte> list = new List<byte>();
            com2net com = new com2net();
            // A fresh com2net serves only to encode the search command, and the send gives no
            // target address.
            com.EncodeSearch(list);
            this._udp.Send(list.ToArray());
        }

        private void ZwjListWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the Udp object created in Load.
            this._udp.Dispose();
        }
    }
}
