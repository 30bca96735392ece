/*
 * Provides the small dialogs used around step editing. SetTestName takes a directory and a test
 * name and checks both against file-name characters. StepCopyChl lets the user tick other channels
 * and writes the ticked ones into the caller's list. SearchBmsIdWnd sends BMS ID search commands
 * through a Client and gathers the replies as they arrive. Each dialog reads its inputs from
 * properties set before it is shown, fills its controls on Load, and hands back results only on
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Network;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 预约(Quavilor)启动的测试名称: 测试名称目录(根目录下)、测试名称, 是否使用上次测试的条码
    /// </summary>
    public class SetTestName : Form
    {
        private readonly TextBox _txtDir = new TextBox();
        private readonly TextBox _txtName = new TextBox();
        private readonly CheckBox _ckbLast = new CheckBox();

        public SetTestName()
        {
            Text = Resource.testName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 150);
            Controls.Add(new Label { Text = Resource.directory, Location = new Point(12, 16), AutoSize = true });
            Controls.Add(new Label { Text = Resource.testName, Location = new Point(12, 48), AutoSize = true });
            _txtDir.SetBounds(120, 12, 285, 24);
            _txtName.SetBounds(120, 44, 285, 24);
            _ckbLast.SetBounds(120, 76, 285, 24);
            _ckbLast.Text = Resource.barcode;
            Button btnOK = new Button { Text = Resource.ok, Location = new Point(225, 112), Size = new Size(85, 26) };
            // With DialogResult set on this button and CancelButton pointing to it, both the
            // button and Esc close the dialog with Cancel and skip validation.
            Button btnCancel = new Button { Text = Resource.cancel, Location = new Point(320, 112), Size = new Size(85, 26), DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            Controls.AddRange(new Control[] { _txtDir, _txtName, _ckbLast, btnOK, btnCancel });
            CancelButton = btnCancel;
            // The fields are filled on Load, so TestNameDir, TestName and UseLastTestBarcode must
            // be set before ShowDialog.
            Load += (s, e) => { _txtDir.Text = TestNameDir; _txtName.Text = TestName; _ckbLast.Checked = UseLastTestBarcode; };
        }

        public SysConfigParam sysConfig { get; set; }
        public string TestNameRoot { get; set; }
        public string TestName { get; set; }
        public string TestNameDir { get; set; }
        public List<Channel> ListAllChl { get; set; }
        public List<Channel> ListSelChl { get; set; }
        public bool UseLastTestBarcode { get; set; }

        /// <summary>
        /// 名称和目录都不能空, 也不能带文件名里不允许的字符(目录可以有子目录)
        /// </summary>
        public static bool IsValidName(string name, bool bDir)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return false;
            }
            // For a directory, '\' and '/' are taken out of the invalid set so nested paths pass:
            // "lot\cell" is valid as a directory but not as a name. ':' stays invalid, so "C:\x"
            // fails in both cases.
            char[] invalid = Path.GetInvalidFileNameChars().Where(c => !bDir || (c != '\\' && c != '/')).ToArray();
            return name.IndexOfAny(invalid) < 0;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Both values are checked after trimming, and either failure shows the same message
            // and keeps the dialog open.
            if (!IsValidName(_txtDir.Text.Trim(), true) || !IsValidName(_txtName.Text.Trim(), false))
            {
                MessageBox.Show(Resource.fileNameEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The trimmed values are stored, so callers never see leading or trailing spaces.
            TestNameDir = _txtDir.Text.Trim();
            TestName = _txtName.Text.Trim();
            UseLastTestBarcode = _ckbLast.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// 复制通道: 从同一设备的通道里勾选要按当前工步启动的通道(当前通道除外), 确定后写进 ListCopyChl
    /// </summary>
    public class StepCopyChl : Form
    {
        private readonly CheckedListBox _list = new CheckedListBox();

        public StepCopyChl()
        {
            Text = Resource.ChlCopy;
            Size = new Size(360, 460);
            StartPosition = FormStartPosition.CenterParent;
            _list.Dock = DockStyle.Fill;
            // A single click toggles the check instead of first selecting the row.
            _list.CheckOnClick = true;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button btnOK = new Button { Text = Resource.ok, Location = new Point(150, 8), Size = new Size(85, 26) };
            Button btnCancel = new Button { Text = Resource.cancel, Location = new Point(245, 8), Size = new Size(85, 26), DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(btnCancel);
            Controls.Add(_list);
            Controls.Add(bottom);
            CancelButton = btnCancel;
            Load += StepCopyChl_Load;
        }

        public SystemSet SysSet { get; set; }
        public List<Channel> ListChl { get; set; }
        public Channel CurrChl { get; set; }
        /// <summary>
        /// 调用者的列表, 确定后内容被换成勾选的通道
        /// </summary>
        public List<Channel> ListCopyChl { get; set; }
        public DevType.type DeviceType { get; set; }

        private void StepCopyChl_Load(object sender, EventArgs e)
        {
            // A null ListChl shows an empty list.
            foreach (Channel chl in ListChl ?? new List<Channel>())
            {
                // The channel equal (by ==) to CurrChl is left out, so a step is never copied onto
                // its own channel.
                if (chl == CurrChl)
                {
                    continue;
                }
                // Each item wraps the channel and its index in ListChl; IndexOf returns the first
                // match, so duplicate entries share one index.
                int n = _list.Items.Add(new StepEdit.StepChl(chl, ListChl.IndexOf(chl)) { DevType = DeviceType });
                // Channels already in ListCopyChl start ticked, so reopening the dialog shows the
                // earlier choice.
                _list.SetItemChecked(n, ListCopyChl != null && ListCopyChl.Contains(chl));
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The caller's list is changed in place rather than replaced, so whoever holds that
            // reference sees the result. With a null list nothing is recorded, but the dialog
            // still returns OK.
            if (ListCopyChl != null)
            {
                ListCopyChl.Clear();
                ListCopyChl.AddRange(_list.CheckedItems.Cast<StepEdit.StepChl>().Select(p => p.Chl));
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// 启动前检索 BMS ID: 对每路要检索的 CAN 总线发检索命令, 列出中位机回的 ID; 确定后 ListStartBmsID 为列出的 ID
    /// </summary>
    public class SearchBmsIdWnd : Form
    {
        private readonly Client _client;
        private readonly List<Channel> _listChl;
        private readonly List<Tuple<byte, bool>> _listBus;
        private readonly ListBox _list = new ListBox();

        public SearchBmsIdWnd(Client client, List<Channel> listChl, List<Tuple<byte, bool>> listCanBusID)
        {
            _client = client;
            _listChl = listChl ?? new List<Channel>();
            // Null inputs become empty lists, so Load and the handler need no null checks.
            _listBus = listCanBusID ?? new List<Tuple<byte, bool>>();
            Text = "BMS ID";
            Size = new Size(320, 360);
            StartPosition = FormStartPosition.CenterParent;
            _list.Dock = DockStyle.Fill;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button btnOK = new Button { Text = Resource.ok, Location = new Point(110, 8), Size = new Size(85, 26) };
            Button btnCancel = new Button { Text = Resource.cancel, Location = new Point(205, 8), Size = new Size(85, 26), DialogResult = DialogResult.Cancel };
            // OK only closes the dialog; ListStartBmsID already holds whatever replies arrived
            // before the click.
            btnOK.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(btnCancel);
            Controls.Add(_list);
            Controls.Add(bottom);
            CancelButton = btnCancel;
            Load += SearchBmsIdWnd_Load;
            // Unsubscribes on close so that replies arriving later do not reach a closed form.
            FormClosed += (s, e) => { if (_client != null) _client.OnLineMsg -= Client_OnLineMsg; };
        }

        public List<uint> ListStartBmsID { get; private set; } = new List<uint>();

        private void SearchBmsIdWnd_Load(object sender, EventArgs e)
        {
            // With no client or no channels nothing is sent, and the dialog stays empty.
            if (_client == null || _listChl.Count == 0)
            {
                return;
            }
            // Subscribes before sending so that a fast reply is not missed.
            _client.OnLineMsg += Client_OnLineMsg;
            // Only buses whose flag (Item2) is true are searched, with Item1 as SearchType; for
            // example [(1,true),(2,false),(3,true)] gives two searches, types 1 and 3.
            List<SearchBmsID> items = _listBus.Where(p => p.Item2).Select(p => new SearchBmsID { SearchType = p.Item1 }).ToList();
            foreach (SearchBmsID item in items)
            {
                // One command per bus, each one covering all the channels.
                _client.SendSearchBmsIdPlus(_listChl, new List<SearchBmsID> { item });
            }
        }

        private void Client_OnLineMsg(NetEvent e)
        {
            PacketSearchBmsIdResp resp = e.Msg1 as PacketSearchBmsIdResp;
            // Other message types, other packet types and replies after disposal are ignored.
            if (e.MsgType != NetEvent.type.SearchBmsIdSuccess || resp == null || IsDisposed)
            {
                return;
            }
            // The event may arrive off the UI thread, so list updates are marshalled through
            // BeginInvoke.
            BeginInvoke(new Action(() =>
            {
                foreach (uint id in resp.ListResult.SelectMany(p => p.IDValueList))
                {
                    // IDs are de-duplicated across all replies and shown in hex, so 419 appears
                    // once as "0x1A3".
                    if (!ListStartBmsID.Contains(id))
                    {
                        ListStartBmsID.Add(id);
                        _list.Items.Add(string.Format("0x{0:X}", id));
                    }
                }
            }));
        }
    }

    /// <summary>
    /// 工步检查出错的列表窗口
    /// </summary>
    public class StepErrWnd : Form
    {
        public void RefreshLanguage()
        {
            // Only the caption follows the language setting.
            Text = Resource.error;
        }
    }

    /// <summary>
    /// 工步的 DBC 视图(工步编辑器里的 DBC 停靠页由 StepEdit 自己的表格显示)
    /// </summary>
    public class DbcView : UserControl
    {
    }

    /// <summary>
    /// 工步的 SMBUS 视图(工步编辑器里的 SMBUS 停靠页由 StepEdit 自己的表格显示)
    /// </summary>
    public class ViewSMBUS : UserControl
    {
    }
}
