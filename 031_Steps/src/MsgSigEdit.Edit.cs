/*
 * Edits the messages and signals of a DBC on a JSON deep copy, so DbcEdit stays unchanged until
 * btnOk_Click accepts the edits. The upper grid lists messages. Moving its current cell calls
 * ShowSignals, which first writes the lower grid back into the previously shown message and then
 * loads the new one. Grid rows map to messages and signals by index, and rows cannot be added or
 * deleted. The outer window must call btnOk_Click to validate and collect the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Common;
using Newtonsoft.Json;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// DBC 报文/信号编辑: 上表是报文(名称、ID、说明), 下表是选中报文的信号(名称、说明、起始位、长度、系数、偏移、
    /// 有符号、单位、最小值、最大值). 编辑的是副本, btnOk_Click 检查通过后副本成为 DbcEdit
    /// </summary>
    public partial class MsgSigEdit
    {
        private DBC _dbc;
        private readonly bool _isCanFD;
        private DataGridView dataGridViewMsg;
        private DataGridView dataGridViewSig;
        /// <summary>
        /// These names are both the column keys read through Cell() and the DBCSignal members they
        /// edit.
        /// </summary>
        private static readonly string[] SigColumns = { "strName", "strComment", "iStartBit", "iLength", "dFactor", "dOffset", "IsSigned", "Unit", "dMininum", "dMaxinum" };

        public bool EnableEdit { get; set; } = true;
        public SysConfigParam SysConfParam { get; set; } = new SysConfigParam();
        public int MsgIndex { get; set; }
        public int SigIndex { get; set; }
        public bool IsChanged { get; private set; }
        public DBC DbcEdit { get; private set; }

        /// <summary>
        /// The grids stay null with this constructor; MsgSigEdit_FormClosed checks for that.
        /// </summary>
        public MsgSigEdit()
        {
        }

        public MsgSigEdit(DBC dbc, bool isCanFD)
        {
            DbcEdit = dbc ?? new DBC();
            // JSON round trip gives an independent copy, so grid edits never reach DbcEdit
            // directly.
            _dbc = JsonConvert.DeserializeObject<DBC>(JsonConvert.SerializeObject(DbcEdit));
            _isCanFD = isCanFD;
            FormBorderStyle = FormBorderStyle.None;
            dataGridViewMsg = NewGrid(DockStyle.Top);
            dataGridViewMsg.Height = 180;
            dataGridViewMsg.Columns.Add("Name", Resource.message);
            dataGridViewMsg.Columns.Add("nMessage_Id", "ID(HEX)");
            dataGridViewMsg.Columns.Add("MsgComment", Resource.remark);
            dataGridViewSig = NewGrid(DockStyle.Fill);
            foreach (string col in SigColumns)
            {
                dataGridViewSig.Columns.Add(col, col);
            }
            dataGridViewSig.Columns["strName"].HeaderText = Resource.signal;
            dataGridViewSig.Columns["strComment"].HeaderText = Resource.remark;
            Controls.Add(dataGridViewSig);
            Controls.Add(dataGridViewMsg);
            // Fires on any cell move, including within the same row, which writes back and reloads
            // that same message's signals.
            dataGridViewMsg.CurrentCellChanged += (s, e) => ShowSignals();
            Load += MsgSigEdit_Load;
        }

        private static DataGridView NewGrid(DockStyle dock)
        {
            return new DataGridView
            {
                Dock = dock,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = SystemColors.Window,
            };
        }

        private void MsgSigEdit_Load(object sender, EventArgs e)
        {
            dataGridViewMsg.ReadOnly = !EnableEdit;
            dataGridViewSig.ReadOnly = !EnableEdit;
            foreach (DBCMessage msg in _dbc.messages)
            {
                // Shown as hex without a prefix, for example 291 → "123", and parsed back as hex
                // in btnOk_Click.
                dataGridViewMsg.Rows.Add(msg.Name, msg.nMessage_Id.ToString("X"), msg.MsgComment);
            }
            // An out-of-range MsgIndex is ignored and the grid keeps its default current cell.
            if (MsgIndex >= 0 && MsgIndex < dataGridViewMsg.Rows.Count)
            {
                dataGridViewMsg.CurrentCell = dataGridViewMsg.Rows[MsgIndex].Cells[0];
            }
            // Called directly so the signal grid is filled even when setting CurrentCell did not
            // change the cell.
            ShowSignals();
            if (SigIndex >= 0 && SigIndex < dataGridViewSig.Rows.Count)
            {
                dataGridViewSig.CurrentCell = dataGridViewSig.Rows[SigIndex].Cells[0];
            }
        }

        private DBCMessage _sigMsg;

        /// <summary>下表换成当前报文的信号; 换之前把下表的修改写回上一个报文</summary>
        private void ShowSignals()
        {
            string strErr;
            // A write-back error is only reported; the switch still goes ahead. Rows before the
            // bad one are already stored, and the rest of the edits are lost when the grid is
            // cleared.
            if (_sigMsg != null && !ReadSignals(_sigMsg, out strErr))
            {
                MessageBox.Show(strErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dataGridViewSig.Rows.Clear();
            int index = dataGridViewMsg.CurrentCell == null ? -1 : dataGridViewMsg.CurrentCell.RowIndex;
            // A missing current cell or an out-of-range row leaves _sigMsg null and the signal
            // grid empty.
            _sigMsg = index >= 0 && index < _dbc.messages.Count ? _dbc.messages[index] : null;
            if (_sigMsg == null)
            {
                return;
            }
            foreach (DBCSignal sig in _sigMsg.vSignals)
            {
                dataGridViewSig.Rows.Add(sig.strName, sig.strComment, sig.iStartBit, sig.iLength, sig.dFactor, sig.dOffset, sig.IsSigned, sig.Unit, sig.dMininum, sig.dMaxinum);
            }
        }

        private bool ReadSignals(DBCMessage msg, out string strErr)
        {
            strErr = string.Empty;
            // 8 data bytes for classic CAN or 64 for CAN FD, times 8 bits: 64 or 512. On classic
            // CAN, start bit 60 with length 8 ends at 68 and is rejected.
            int maxBits = (_isCanFD ? 64 : 8) * 8;
            for (int i = 0; i < msg.vSignals.Count && i < dataGridViewSig.Rows.Count; i++)
            {
                DataGridViewCellCollection cells = dataGridViewSig.Rows[i].Cells;
                DBCSignal sig = msg.vSignals[i];
                uint start, len;
                double factor, offset, min, max;
                bool signed;
                // Negative or empty numbers fail uint.TryParse and a length of 0 is rejected.
                // IsSigned must read "True" or "False", which is how a bool cell converts, so "1"
                // fails.
                if (!uint.TryParse(Cell(cells, "iStartBit"), out start) || !uint.TryParse(Cell(cells, "iLength"), out len) || len == 0 || start + len > maxBits
                    || !TryDouble(Cell(cells, "dFactor"), out factor) || !TryDouble(Cell(cells, "dOffset"), out offset)
                    || !TryDouble(Cell(cells, "dMininum"), out min) || !TryDouble(Cell(cells, "dMaxinum"), out max)
                    || !bool.TryParse(Cell(cells, "IsSigned"), out signed))
                {
                    // Signals in earlier rows have already been written to the message when this
                    // error returns.
                    strErr = string.Format("{0} {1}: {2}", msg.Name, Resource.signal, Cell(cells, "strName"));
                    return false;
                }
                sig.strName = Cell(cells, "strName");
                sig.strComment = Cell(cells, "strComment");
                sig.iStartBit = start;
                sig.iLength = len;
                sig.dFactor = factor;
                sig.dOffset = offset;
                sig.IsSigned = signed;
                sig.Unit = Cell(cells, "Unit");
                sig.dMininum = min;
                sig.dMaxinum = max;
            }
            return true;
        }

        private static string Cell(DataGridViewCellCollection cells, string col)
        {
            // InvariantCulture keeps doubles such as 0.1 as "0.1" whatever the locale, matching
            // TryDouble's invariant parse.
            return Convert.ToString(cells[col].Value, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        private static bool TryDouble(string s, out double d)
        {
            // Allows a sign, a decimal point and an exponent ("1e-3"), but not thousands
            // separators ("1,000" fails).
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// 检查并取回界面的修改: 通过时副本成为 DbcEdit, 有改动时 IsChanged; 不通过时提示并返回 false
        /// </summary>
        public bool btnOk_Click()
        {
            // In read-only mode the grids are not read and IsChanged keeps its value.
            if (!EnableEdit)
            {
                return true;
            }
            // Commits cells still being edited so their text is read below.
            dataGridViewMsg.EndEdit();
            dataGridViewSig.EndEdit();
            string strErr;
            // IDs parse as plain hex: "7FF" gives 2047, but "0x7FF" fails. On failure, messages in
            // earlier rows have already been updated in the copy.
            for (int i = 0; i < _dbc.messages.Count && i < dataGridViewMsg.Rows.Count; i++)
            {
                DataGridViewCellCollection cells = dataGridViewMsg.Rows[i].Cells;
                uint id;
                if (!uint.TryParse(Cell(cells, "nMessage_Id"), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id))
                {
                    MessageBox.Show(string.Format("{0}: ID {1}", Cell(cells, "Name"), Cell(cells, "nMessage_Id")), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                _dbc.messages[i].Name = Cell(cells, "Name");
                _dbc.messages[i].nMessage_Id = id;
                _dbc.messages[i].MsgComment = Cell(cells, "MsgComment");
            }
            // Only the message shown now is read here; other messages were written back when the
            // user moved away from them.
            if (_sigMsg != null && !ReadSignals(_sigMsg, out strErr))
            {
                MessageBox.Show(strErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Changes are detected by comparing JSON. IsChanged is set here and is never reset to
            // false.
            if (JsonConvert.SerializeObject(_dbc) != JsonConvert.SerializeObject(DbcEdit))
            {
                IsChanged = true;
                DbcEdit = _dbc;
                _dbc = JsonConvert.DeserializeObject<DBC>(JsonConvert.SerializeObject(DbcEdit));
            }
            return true;
        }

        /// <summary>外层窗口关闭时: 正在编辑的单元格放弃</summary>
        public void MsgSigEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Discards uncommitted cell text; the null check covers the parameterless constructor.
            if (dataGridViewMsg != null)
            {
                dataGridViewMsg.CancelEdit();
                dataGridViewSig.CancelEdit();
            }
        }
    }
}
