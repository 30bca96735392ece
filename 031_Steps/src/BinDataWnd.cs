/*
 * Dialog that edits the BMS frames to send on CAN, RS485 or SMBUS as grid rows. The caller sets
 * the mode, the bus counts and the frame lists before showing it. Load builds the columns and rows
 * for BinEditType. OK parses every row back into new lists, and only on success replaces
 * ListCanDbc, ListRs485 or BinSmbus and closes with DialogResult.OK, so the caller reads the
 * results after ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// BMS 数据帧发送窗口(CAN / RS485 / SMBUS): 每行一帧(总线路号、帧ID、十六进制数据、周期、次数),
    /// 确定后把表格写回 ListCanDbc / ListRs485 / BinSmbus, 由调用者发送并保存
    /// </summary>
    public class BinDataWnd : Form
    {
        /// <summary>
        /// RIGHT: 通道右键菜单的帧发送; SendDbcDataHigh: 高级(通用)发送
        /// </summary>
        public enum ShowMode
        {
            RIGHT,
            SendDbcDataHigh,
        }

        /// <summary>
        /// 可编辑的总线: ONLY_PROTOCOL 为 CAN 与 RS485 两种帧, Can/DatFile 只 CAN, Rs485 只 RS485, Smbus 只 SMBUS
        /// </summary>
        public enum EditType
        {
            ONLY_PROTOCOL,
            Can,
            DatFile,
            Rs485,
            Smbus,
        }

        private readonly DataGridView _grid = new DataGridView();
        private readonly Button _btnOK = new Button();
        private readonly Button _btnCancel = new Button();
        /// <summary>
        /// The three backing fields are never null, because the setters replace null with an empty
        /// instance.
        /// </summary>
        private List<DBC> _listCanDbc = new List<DBC>();
        private List<DBC> _listRs485 = new List<DBC>();
        private SMBUS _binSmbus = new SMBUS();

        public BinDataWnd()
        {
            Text = Resource.message;
            Size = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = true;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            _btnOK.Text = Resource.ok;
            _btnCancel.Text = Resource.cancel;
            _btnOK.SetBounds(540, 8, 90, 26);
            _btnCancel.SetBounds(640, 8, 90, 26);
            _btnOK.Anchor = _btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            _btnOK.Click += BtnOK_Click;
            _btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            bottom.Controls.Add(_btnOK);
            bottom.Controls.Add(_btnCancel);
            Controls.Add(_grid);
            Controls.Add(bottom);
            CancelButton = _btnCancel;
            Load += BinDataWnd_Load;
        }

        public ShowMode ShowType { get; set; }

        public EditType BinEditType { get; set; }

        public bool EnableEdit { get; set; }

        /// <summary>
        /// 各总线的路数(CAN, RS485); 没给出时为 1
        /// </summary>
        public Dictionary<NetCommItem.Type, int> DicCount { get; set; }

        public List<DBC> ListCanDbc
        {
            get { return _listCanDbc; }
            set { _listCanDbc = value ?? new List<DBC>(); }
        }

        public List<DBC> ListRs485
        {
            get { return _listRs485; }
            set { _listRs485 = value ?? new List<DBC>(); }
        }

        public SMBUS BinSmbus
        {
            get { return _binSmbus; }
            set { _binSmbus = value ?? new SMBUS(); }
        }

        private bool ShowCan
        {
            get { return BinEditType == EditType.ONLY_PROTOCOL || BinEditType == EditType.Can || BinEditType == EditType.DatFile; }
        }

        private bool ShowRs485
        {
            get { return BinEditType == EditType.ONLY_PROTOCOL || BinEditType == EditType.Rs485; }
        }

        /// <summary>
        /// Worked example: with no dictionary, a missing key or a value of 0 the count is 1; an
        /// entry of 4 gives 4 buses.
        /// </summary>
        private int Count(NetCommItem.Type t)
        {
            int n;
            if (DicCount != null && DicCount.TryGetValue(t, out n) && n > 0)
            {
                return n;
            }
            return 1;
        }

        private void BinDataWnd_Load(object sender, EventArgs e)
        {
            // Read-only when editing is off: no new-row line and OK disabled, so only Cancel
            // closes the dialog.
            _grid.ReadOnly = !EnableEdit;
            _grid.AllowUserToAddRows = EnableEdit;
            _btnOK.Enabled = EnableEdit;
            // SMBUS mode uses a plain two-column grid of chip and register names and skips the
            // frame columns entirely.
            if (BinEditType == EditType.Smbus)
            {
                _grid.Columns.Add("colChip", Resource.ChipName);
                _grid.Columns.Add("colReg", Resource.RegisterName);
                foreach (Chip chip in _binSmbus.listChip)
                {
                    // A chip without registers still gets a row, so it survives OK, which creates
                    // the chip from that row.
                    if (chip.listReg.Count == 0)
                    {
                        _grid.Rows.Add(chip.ChipName, "");
                    }
                    foreach (Register reg in chip.listReg)
                    {
                        _grid.Rows.Add(chip.ChipName, reg.Name);
                    }
                }
                return;
            }
            // The bus column lists CAN1..CANn and RS4851..RS485n; the row values must match these
            // strings, because OK parses the bus number from them.
            DataGridViewComboBoxColumn colBus = new DataGridViewComboBoxColumn { Name = "colBus", HeaderText = Resource.type };
            if (ShowCan)
            {
                for (int i = 1; i <= Count(NetCommItem.Type.CAN); i++) colBus.Items.Add(BusName(NetCommItem.Type.CAN, i));
            }
            if (ShowRs485)
            {
                for (int i = 1; i <= Count(NetCommItem.Type.RS485); i++) colBus.Items.Add(BusName(NetCommItem.Type.RS485, i));
            }
            _grid.Columns.Add(colBus);
            _grid.Columns.Add("colID", "ID(Hex)");
            _grid.Columns.Add("colData", Resource.message + "(Hex)");
            _grid.Columns.Add("colInterval", "Interval(ms)");
            _grid.Columns.Add("colNum", "Num");
            _grid.Columns["colData"].FillWeight = 250;
            if (ShowCan) AddRows(NetCommItem.Type.CAN, _listCanDbc);
            if (ShowRs485) AddRows(NetCommItem.Type.RS485, _listRs485);
        }

        private static string BusName(NetCommItem.Type t, int index)
        {
            return string.Format("{0}{1}", t == NetCommItem.Type.CAN ? "CAN" : "RS485", index);
        }

        private void AddRows(NetCommItem.Type t, List<DBC> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                DataGridViewComboBoxColumn colBus = (DataGridViewComboBoxColumn)_grid.Columns["colBus"];
                string bus = BusName(t, i + 1);
                // When a list holds more DBCs than the configured count, the extra bus names are
                // added so the combo cells hold a value listed in their column.
                if (!colBus.Items.Contains(bus)) colBus.Items.Add(bus);
                foreach (DBCMessage msg in list[i].messages)
                {
                    // The ID is written as uppercase hex without a prefix, which OK reads back
                    // with HexNumber.
                    _grid.Rows.Add(bus, msg.nMessage_Id.ToString("X"), StrChg.BufToStr16(msg.ListBinData?.ToArray()), msg.Interval, msg.SendNum);
                }
            }
        }

        /// <summary>
        /// 表格写回各总线的帧列表: 第 n 路的帧进列表的第 n 项; 一行格式不对时提示并不关闭
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so its value is read below.
            _grid.EndEdit();
            if (BinEditType == EditType.Smbus)
            {
                // A fresh SMBUS keeps the path and bin flag, and rows with the same chip name are
                // merged into one chip.
                SMBUS smbus = new SMBUS { Path = _binSmbus.Path, IsBinType = _binSmbus.IsBinType };
                foreach (DataGridViewRow row in _grid.Rows)
                {
                    if (row.IsNewRow) continue;
                    string chipName = Convert.ToString(row.Cells[0].Value);
                    Chip chip = smbus.listChip.FirstOrDefault(c => c.ChipName == chipName);
                    if (chip == null)
                    {
                        chip = new Chip { ChipName = chipName };
                        smbus.listChip.Add(chip);
                    }
                    string regName = Convert.ToString(row.Cells[1].Value);
                    // A blank register name adds no register, but the chip is still created.
                    if (!string.IsNullOrWhiteSpace(regName)) chip.listReg.Add(new Register { Name = regName });
                }
                _binSmbus = smbus;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // Hidden buses get a count of 0. The result is then assigned only if the bus is shown.
            List<DBC> listCan = NewList(_listCanDbc, ShowCan ? Count(NetCommItem.Type.CAN) : 0, DBC.Type.CANBin);
            List<DBC> listRs485 = NewList(_listRs485, ShowRs485 ? Count(NetCommItem.Type.RS485) : 0, DBC.Type.RS485Bin);
            foreach (DataGridViewRow row in _grid.Rows)
            {
                if (row.IsNewRow) continue;
                string bus = Convert.ToString(row.Cells["colBus"].Value);
                uint id, interval = 0, sendNum = 0;
                // Convert.ToString gives "" for an empty cell, so data is never null; an empty
                // data cell passes IsHex.
                string data = (Convert.ToString(row.Cells["colData"].Value) ?? "").Trim();
                // An empty interval or count cell leaves 0, while any other text must parse as an
                // unsigned decimal.
                bool ok = uint.TryParse(Convert.ToString(row.Cells["colID"].Value), NumberStyles.HexNumber, null, out id)
                    && (row.Cells["colInterval"].Value == null || uint.TryParse(Convert.ToString(row.Cells["colInterval"].Value), out interval))
                    && (row.Cells["colNum"].Value == null || uint.TryParse(Convert.ToString(row.Cells["colNum"].Value), out sendNum))
                    && IsHex(data);
                List<DBC> target = bus.StartsWith("CAN") ? listCan : bus.StartsWith("RS485") ? listRs485 : null;
                int index;
                // Worked example: "CAN2" gives index 2 and fills listCan[1], and "RS4851" gives
                // index 1; an empty bus cell has neither prefix and is rejected.
                if (!ok || target == null || !int.TryParse(bus.Substring(bus.StartsWith("CAN") ? 3 : 5), out index) || index < 1)
                {
                    // The row number is shown 1-based. Returning here discards the local lists, so
                    // the original frames stay untouched.
                    MessageBox.Show(string.Format("{0} {1}", Resource.error, row.Index + 1), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A bus number beyond the prepared entries appends empty DBCs of the bus's bin
                // type up to that index.
                while (target.Count < index)
                {
                    target.Add(new DBC { sendType = target == listCan ? DBC.Type.CANBin : DBC.Type.RS485Bin });
                }
                target[index - 1].messages.Add(new DBCMessage { nMessage_Id = id, ListBinData = StrChg.Str16ToBuf(data), Interval = interval, SendNum = sendNum });
            }
            // Only the buses this mode shows are replaced.
            if (ShowCan) _listCanDbc = listCan;
            if (ShowRs485) _listRs485 = listRs485;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 每路一项, 保留原来的设置(ID、波特率等), 帧清空后由表格重填
        /// </summary>
        private static List<DBC> NewList(List<DBC> old, int count, DBC.Type sendType)
        {
            List<DBC> list = new List<DBC>();
            // Worked example: count 2 with three old entries gives three DBCs, so an existing bus
            // beyond the count keeps its settings, though its frames come only from the grid.
            for (int i = 0; i < Math.Max(count, old.Count); i++)
            {
                DBC src = i < old.Count ? old[i] : null;
                list.Add(new DBC
                {
                    sendType = src != null ? src.sendType : sendType,
                    CanID = src != null ? src.CanID : 0,
                    CommBaud = src != null ? src.CommBaud : null,
                    DBCFilePath = src != null ? src.DBCFilePath : null,
                    CanFD = src != null ? src.CanFD : (byte)0,
                    MsgChl = src != null ? src.MsgChl : (sbyte)0,
                });
            }
            return list;
        }

        /// <summary>
        /// 十六进制字节串: 空格分开或连写, 字节数为整数
        /// </summary>
        internal static bool IsHex(string data)
        {
            string s = data.Replace(" ", "");
            // Worked example: "01 A2" becomes "01A2", four hex digits, and passes; "1 2 3" becomes
            // "123", odd, and fails; "0 1" passes as the single byte 01.
            return s.Length % 2 == 0 && s.All(Uri.IsHexDigit);
        }
    }
}
