using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Network;

namespace BTS
{
    /// <summary>
    /// 历史页左边的查询条件(HistoryResult.CndWnd): 设备类型、设备/单元/通道、电池名、制作者、备注、
    /// 条码、开始时间范围和条数上限；云服务器模式下还可选服务器(或全部服务器 "allip")。
    /// 点"查询"时 HistoryResult 按这些条件查服务器的数据库
    /// </summary>
    public class HistoryCondition : Form
    {
        /// <summary>点了查询</summary>
        public event EventHandler QueryClick;

        private ComboBox cmbDevType = new ComboBox();
        private TextBox txtDevID = new TextBox();
        private TextBox txtUnitID = new TextBox();
        private TextBox txtChlID = new TextBox();
        private TextBox txtSN = new TextBox();
        private TextBox txtCreator = new TextBox();
        private TextBox txtRemark = new TextBox();
        private TextBox txtBarcode = new TextBox();
        private TextBox txtLimitCount = new TextBox();
        private DateTimePicker dtpStart = new DateTimePicker();
        private DateTimePicker dtpEnd = new DateTimePicker();
        private ComboBox cmbServer = new ComboBox();
        private Label lblServer;
        private Button btnQuery = new Button();

        /// <summary>全部服务器(云服务器模式下"全部"选项的值)</summary>
        public const string AllIP = "allip";

        public HistoryCondition()
        {
            FormBorderStyle = FormBorderStyle.None;
            AutoScroll = true;
            cmbDevType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbServer.DropDownStyle = ComboBoxStyle.DropDownList;
            dtpStart.Format = dtpEnd.Format = DateTimePickerFormat.Custom;
            dtpStart.CustomFormat = dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            // 不勾选为不限
            dtpStart.ShowCheckBox = dtpEnd.ShowCheckBox = true;
            dtpStart.Checked = dtpEnd.Checked = false;
            // The default range, today to tomorrow, only applies once a box is checked. Unchecked
            // gives MinValue or MaxValue.
            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today.AddDays(1);
            txtLimitCount.Text = "1000";
            int row = 0;
            AddRow(ref row, Resource.devType, cmbDevType);
            AddRow(ref row, Resource.devID, txtDevID);
            AddRow(ref row, Resource.unitID, txtUnitID);
            AddRow(ref row, Resource.chlID, txtChlID);
            AddRow(ref row, Resource.SerialNum, txtSN);
            AddRow(ref row, Resource.creator, txtCreator);
            AddRow(ref row, Resource.testName, txtRemark);
            AddRow(ref row, Resource.barcode, txtBarcode);
            AddRow(ref row, Resource.StartTime, dtpStart);
            AddRow(ref row, Resource.endTime, dtpEnd);
            AddRow(ref row, "Limit", txtLimitCount);
            // The server row is always laid out and only hidden, so the query button keeps its
            // place below it whether cloud mode shows the row or not.
            lblServer = AddRow(ref row, Resource.service, cmbServer);
            lblServer.Visible = cmbServer.Visible = false;
            btnQuery.Text = Resource.query;
            // After 12 rows, row is 12, so the button sits at y 10 + 12*28 = 346.
            btnQuery.Location = new Point(90, 10 + row * 28);
            btnQuery.Size = new Size(80, 25);
            btnQuery.Click += (s, e) => QueryClick?.Invoke(this, EventArgs.Empty);
            Controls.Add(btnQuery);
            // None is filtered out of the list, so this selects "All".
            SetDevTypes(DevType.type.None);
        }

        private Label AddRow(ref int row, string text, Control ctrl)
        {
            // Rows are 28 px apart, and labels sit 3 px lower than their controls. For row 3 the
            // control is at y 94 and the label at y 97.
            Label lbl = new Label { Text = text, Location = new Point(6, 13 + row * 28), AutoSize = true };
            ctrl.Location = new Point(90, 10 + row * 28);
            ctrl.Width = 150;
            Controls.Add(lbl);
            Controls.Add(ctrl);
            row++;
            return lbl;
        }

        #region 条件
        /// <summary>查询的服务器(当前节点的服务器)</summary>
        public IClient Client { get; private set; }

        /// <summary>全部已连接的服务器(按 IP)，历史结果按通道的服务器发命令</summary>
        public Dictionary<string, Client> DicAllClient { get; private set; } = new Dictionary<string, Client>();

        /// <summary>设备类型，0 为全部</summary>
        public byte DeviceType
        {
            get
            {
                // Item 0 is the "All" string, which casts to null and reads as 0.
                DevType.type? t = cmbDevType.SelectedItem as DevType.type?;
                return t.HasValue ? (byte)t.Value : (byte)0;
            }
        }

        public string DevID { get { return txtDevID.Text.Trim(); } }
        public string UnitID { get { return txtUnitID.Text.Trim(); } }
        public string ChlID { get { return txtChlID.Text.Trim(); } }
        public string SN { get { return txtSN.Text.Trim(); } }
        public string Creator { get { return txtCreator.Text.Trim(); } }
        public string Remark { get { return txtRemark.Text.Trim(); } }
        public string Barcode { get { return txtBarcode.Text.Trim(); } }
        /// <summary>条数上限，空为不限</summary>
        public string LimitCount { get { return txtLimitCount.Text.Trim(); } }

        /// <summary>开始时间的下限，不限为 DateTime.MinValue</summary>
        public DateTime StartTime { get { return dtpStart.Checked ? dtpStart.Value : DateTime.MinValue; } }

        /// <summary>开始时间的上限，不限为 DateTime.MaxValue</summary>
        public DateTime EndTime { get { return dtpEnd.Checked ? dtpEnd.Value : DateTime.MaxValue; } }

        /// <summary>选的服务器(云服务器模式)，AllIP 为全部</summary>
        public string SreverIP
        {
            // Index 0 is the "All" entry. Any other choice returns the shown text, which has the
            // suffix for 9-series servers.
            get { return cmbServer.SelectedIndex == 0 ? AllIP : cmbServer.Text; }
        }

        /// <summary>全部服务器的 IP(9 系列的带后缀)</summary>
        public List<string> SreverIPlist { get; private set; } = new List<string>();
        #endregion

        /// <summary>
        /// 切到历史页时: 查当前节点的服务器，设备类型选当前节点的类型
        /// </summary>
        public void Refresh(IClient client, DevType.type devType)
        {
            Client = client;
            SetDevTypes(devType);
        }

        private void SetDevTypes(DevType.type devType)
        {
            cmbDevType.Items.Clear();
            cmbDevType.Items.Add(Resource.All);
            // The current node's type is appended so it can be selected even when HisSearchDevType
            // lacks it. Distinct drops the duplicate, and None is never listed.
            foreach (DevType.type t in DevType.HisSearchDevType.Concat(new[] { devType }).Where(t => t != DevType.type.None).Distinct())
            {
                cmbDevType.Items.Add((DevType.type?)t);
            }
            int index = cmbDevType.Items.IndexOf((DevType.type?)devType);
            // Index 0 is "All", and a type that is not found (-1) also falls back to it.
            cmbDevType.SelectedIndex = index > 0 ? index : 0;
        }

        /// <summary>
        /// 已连接的服务器。云服务器模式下可以选一个或全部服务器查询
        /// </summary>
        public void InitSeriplist(Dictionary<string, Client> dicClient, Dictionary<string, Client9> dicClient9, SystemSet.StartMode mode)
        {
            // The dictionary is copied, so later changes to the caller's dictionary do not show
            // here. Client9 entries are not included.
            DicAllClient = new Dictionary<string, Client>(dicClient);
            SreverIPlist = dicClient.Keys.Concat(dicClient9.Keys.Select(ip => ip + Client9.EndTag9s)).ToList();
            // The old text is kept before Clear so the same server stays selected after a refresh.
            // If that server is gone, "All" is selected.
            string old = cmbServer.Text;
            cmbServer.Items.Clear();
            cmbServer.Items.Add(Resource.All);
            cmbServer.Items.AddRange(SreverIPlist.ToArray());
            int index = cmbServer.Items.IndexOf(old);
            cmbServer.SelectedIndex = index > 0 ? index : 0;
            lblServer.Visible = cmbServer.Visible = mode == SystemSet.StartMode.SERVER_CLOUD;
        }
    }
}
