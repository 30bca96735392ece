/*
 * Drives the signal table of the DBC management form. It filters keystrokes in the grid's edit
 * boxes and tracks multi-row selection as row indices in m_vcRowCtrl. It runs the right-click
 * copy, paste, insert, delete and watch actions, and checks the table for conflicts. Mouse
 * handlers fill m_vcRowCtrl; each menu action reads it, edits the model list m_vcMsgSubPack,
 * clears the modifier flags and selection, then calls FreshFormMangeDBCList. That method rebuilds
 * every grid row from the model and reassigns each row's unique name, which delete and
 * bInPackTAddS rely on. Copy fills m_vcMsgSubPackCopy, paste inserts from it, and insert empties
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Linq;

namespace PridaLix
{
    public partial class winFormManageDBC : Form
    {
        /// <summary>
        /// Hides at most one of the five floating editor combo boxes per call. It checks them in a
        /// fixed order, stops at the first visible one and clears m_btCtrlBindRow so no grid row
        /// stays bound to it. Returns true when something was hidden and false when none was
        /// visible, which tells a caller whether the click only dismissed an editor.
        /// </summary>
        private bool hideDynamicCtrls()
        {
            bool bIsShow = true;

            if (combxSwitch.Visible == true)
            {
                combxSwitch.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (cbxFreshRate.Visible == true)
            {
                cbxFreshRate.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (cbxEndian.Visible == true)
            {
                cbxEndian.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (cbxDataType.Visible == true)
            {
                cbxDataType.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (cbxShowType.Visible == true)
            {
                cbxShowType.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else
            {
                bIsShow = false;
            }
            return bIsShow;
        }

        // 只允许輸入 所有数字
        private void itxtIntegerControl_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Character code 8 is Backspace and is always let through so text can be erased; every
            // other character outside the digit set is swallowed by setting Handled, which keeps
            // the TextBox from inserting it.
            if (e.KeyChar != (char)8)
            {
                if ("1234567890".IndexOf((char)e.KeyChar) == -1)
                {
                    e.Handled = true;
                }
            }

        }

        // 只允许輸入 数字和小数点
        private void itxtDecimalControl_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8)
            {
                if ("1234567890.".IndexOf((char)e.KeyChar) == -1)
                {
                    e.Handled = true;
                }
            }

            // The dot limit is checked against the whole current text: if it already holds a dot,
            // a further '.' is rejected, so "15" can become "1.5" but "1.5" cannot become "1.5.".
            TextBox tb = (TextBox)sender;
            int p = Regex.Matches(tb.Text, (@"\.")).Count;

            if (p > 0)
                if ('.' == e.KeyChar)
                    e.Handled = true;
        }

        //只允许输入 所有以数字，小数点，负号
        private void itxtMinusDecimalControl_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8)
            {
                if ("-1234567890.".IndexOf((char)e.KeyChar) == -1)
                {
                    e.Handled = true;
                }
            }

            // Same single-dot rule as the decimal handler; the minus sign passes the character
            // check wherever it is typed.
            TextBox tb = (TextBox)sender;
            int p = Regex.Matches(tb.Text, (@"\.")).Count;

            if (p > 0)
                if ('.' == e.KeyChar)
                    e.Handled = true;
        }

        // 只允許輸入十六进制的所有数字
        private void itxtHexIntegerControl_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Accepts hex digits in either case plus Backspace, so "ff" and "FF" both pass; no
            // length or prefix check is made.
            if (e.KeyChar != (char)8)
            {
                if ("1234567890abcdefABCDEF".IndexOf((char)e.KeyChar) == -1)
                {
                    e.Handled = true;
                }
            }
        }

        // 只允许輸入 数字，大小写英文
        private void itxtstringControl_KeyPress(Object sender, KeyPressEventArgs e)
        {

            // Allows ASCII digits, letters, underscore and Backspace (8); the ranges compare
            // character codes, so letters outside A–Z and a–z are rejected.
            if (!(((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'z')) || (e.KeyChar == '_') || (e.KeyChar == 8)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the plain string handler, plus the space character so space-separated
        /// groups can be entered.
        /// </summary>
        private void itxtHexstringControl_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (!(((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'z')) || (e.KeyChar == '_') || (e.KeyChar == ' ') || (e.KeyChar == 8)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same letter, digit, underscore and Backspace set, extended with '.', '%' and '*'.
        /// </summary>
        private void itxtUnitControl_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (!(((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'z')) || (e.KeyChar == '_') || (e.KeyChar == 8) || (e.KeyChar == '.') || (e.KeyChar == '%') || (e.KeyChar == '*')))
            {
                e.Handled = true;
            }
        }

        //右键菜单中，Copy, Del, COL的函数实现
        private bool bCopyCtrlList(int nCurrRow)
        {
            // A plain click, with neither Ctrl nor Shift held, starts a new selection: the list is
            // emptied before the clicked row is toggled in below.
            if (!m_bCtrl && !m_bShift)
                m_vcRowCtrl.Clear();

            // Shift extends a range from the anchor, taken as the last index in m_vcRowCtrl. For
            // example, list [2] and a Shift-click on row 5 gives [2,3,4,5]; a further Shift-click
            // on row 0 then uses 5 as anchor and gives 0 to 5. With an empty list nothing is
            // added.
            if (m_bShift)
            {
                // nCurrRow may equal Count, one past the last model row; anything greater returns
                // false.
                if (nCurrRow <= m_vcMsgSubPack.Count)
                {
                    if (m_vcRowCtrl.Count > 0)
                    {
                        Int32 StartRow = m_vcRowCtrl[m_vcRowCtrl.Count - 1];
                        m_vcRowCtrl.Clear();
                        for (int i = Math.Min(StartRow, nCurrRow); i <= Math.Max(StartRow, nCurrRow); i++)
                            m_vcRowCtrl.Add(i);
                    }
                }
                else
                    return false;
            }
            else
            {
                // With Ctrl, the row is toggled: an existing entry equal to nCurrRow is removed,
                // otherwise the row is appended, so Ctrl-clicking a selected row deselects it.
                // After a plain click the list is empty, so the row is always added.
                if (nCurrRow <= m_vcMsgSubPack.Count) //判断CurrRow是否合法
                {
                    //判断m_vcRowCtrl中是否有与CurrRow重复的值
                    Boolean bExists = false;
                    for (int i = 0; i < m_vcRowCtrl.Count; i++)
                    {
                        if (nCurrRow == m_vcRowCtrl[i])
                        {
                            bExists = true;
                            m_vcRowCtrl.RemoveAt(i);
                        }
                    }
                    if (!bExists)
                        m_vcRowCtrl.Add(nCurrRow);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Selects every non-space row by index. Without Ctrl, both the index list and
        /// m_vcMsgSubPackCtrl are emptied first; with Ctrl held, the indices are appended to what
        /// is already there, so an index can appear twice. Always returns true.
        /// </summary>
        private bool bCopyAllToCtrlList()
        {
            if (!m_bCtrl)
            {
                m_vcRowCtrl.Clear();
                m_vcMsgSubPackCtrl.Clear();
            }
            for (int i = 0; i < m_vcMsgSubPack.Count; i++)
            {
                MsgSubPack hMsgSubPack = m_vcMsgSubPack.ElementAt(i);
                if (!hMsgSubPack.m_bSpaceRow)
                    m_vcRowCtrl.Add(i);
            }
            return true;
        }

        /// <summary>
        /// Unlike bCopyCtrlList, this only adds the row when it is not already listed and never
        /// removes one, so an existing multi-row selection stays intact. Returns false for rows
        /// beyond Count.
        /// </summary>
        private bool bRightCopyCtrlList(int nCurrRow)
        {
            if (nCurrRow <= m_vcMsgSubPack.Count)
            {
                Boolean bExists = false;
                for (int i = 0; i < m_vcRowCtrl.Count; i++)
                {
                    if (m_vcRowCtrl[i] == nCurrRow)
                    {
                        bExists = true;
                    }
                }
                if (!bExists)
                {
                    m_vcRowCtrl.Add(nCurrRow);
                }
            }
            else
                return false;
            return true;
        }
        private void menuItemDel_Click(Object sender, EventArgs e)
        {
            // The action needs a clicked row; several handlers set m_currRow back to -1 when they
            // finish.
            if (m_currRow < 0)
                return;

            // The first pass turns the selected indices into MsgSubPack references, skipping
            // out-of-range indices and space rows. Indices are resolved up front because the
            // removals in the second pass shift the positions of later rows.
            m_vcMsgSubPackCtrl.Clear();

            for (int i = 0; i < m_vcRowCtrl.Count(); i++)
            {
                if (m_vcRowCtrl[i] < m_vcMsgSubPack.Count)
                {
                    MsgSubPack hMsgSubPack = m_vcMsgSubPack[m_vcRowCtrl[i]];
                    if (!hMsgSubPack.m_bSpaceRow)
                        m_vcMsgSubPackCtrl.Add(hMsgSubPack);
                }
            }

            // Each collected row is found again by message ID plus unique name, and only the first
            // match is removed. The unique name embeds the row number, so two otherwise identical
            // signals are told apart. m_bDBCFileEdit is set only when a row is actually removed.
            for (int i = 0; i < m_vcMsgSubPackCtrl.Count(); i++)
            {
                MsgSubPack CtrlMsgSubPackTmp = m_vcMsgSubPackCtrl[i];
                String strCtrlMsgSubPackTmpUni = new string(CtrlMsgSubPackTmp.m_vcchUniqueName);
                for (int j = 0; j < m_vcMsgSubPack.Count(); j++)
                {
                    String strMsgSubPackTmpUni = new string(m_vcMsgSubPack[j].m_vcchUniqueName);
                    if (CtrlMsgSubPackTmp.m_dwMsgID == m_vcMsgSubPack[j].m_dwMsgID && strCtrlMsgSubPackTmpUni.Equals(strMsgSubPackTmpUni))
                    {
                        m_vcMsgSubPack.RemoveAt(j);
                        m_bDBCFileEdit = true;
                        break;
                    }
                }
            }

            // Modifier flags, selection and the reference list are cleared before the rebuild, so
            // the next click starts with nothing selected.
            m_bShift = false;
            m_bCtrl = false;
            m_vcRowCtrl.Clear();
            m_vcMsgSubPackCtrl.Clear();
            FreshFormMangeDBCList();
            m_currRow = -1;
        }

        private void menuItemPaste_Click(System.Object sender, System.EventArgs e)
        {
            if (m_currRow < 0)
                return;
            m_vcMsgSubPackTrans.Clear();
            // Paste inserts the copy buffer before the clicked row. The tail from m_currRow onward
            // moves to m_vcMsgSubPackTrans, fresh copies of the buffer are appended, and then the
            // tail is put back. For example, rows [A,B,C] with m_currRow 1 and buffer [X] become
            // [A,X,B,C]. When m_currRow equals Count, the list is left unchanged.
            if (m_currRow + 1 <= m_vcMsgSubPack.Count())
            {
                // No increment is needed: RemoveAt(i) shifts the next row into index i, and the
                // loop ends once the list has shrunk to m_currRow rows.
                for (int i = m_currRow; i < m_vcMsgSubPack.Count(); )
                {
                    m_vcMsgSubPackTrans.Add(m_vcMsgSubPack[i]);
                    m_vcMsgSubPack.RemoveAt(i);
                }

                // Each paste builds new objects with Copy, so pasted rows share no objects with
                // the buffer; the buffer itself is kept, so it can be pasted again.
                for (int i = 0; i < m_vcMsgSubPackCopy.Count(); i++)
                {
                    MsgSubPack Tmp = new MsgSubPack();
                    Tmp.Copy(m_vcMsgSubPackCopy[i]);
                    m_vcMsgSubPack.Add(Tmp);
                }
                for (int i = 0; i < m_vcMsgSubPackTrans.Count(); i++)
                {
                    m_vcMsgSubPack.Add(m_vcMsgSubPackTrans[i]);
                }
            }
            m_vcRowCtrl.Clear();
            m_vcMsgSubPackTrans.Clear();
            m_vcMsgSubPackCtrl.Clear();
            // m_bDBCFileEdit is set even when nothing was pasted. After the rebuild, the clicked
            // position is selected; it now holds the first pasted row, or the original row if the
            // buffer was empty.
            m_bDBCFileEdit = true;

            FreshFormMangeDBCList();
            dataGridView.Rows[m_currRow].Selected = true;
        }

        private void menuItemInsert_Click(System.Object sender, System.EventArgs e)
        {
            if (m_currRow < 0)
                return;
            m_vcMsgSubPackTrans.Clear();
            // Insert adds one new row at m_currRow, using the same move-the-tail-and-restore steps
            // as paste.
            if (!(m_currRow >= m_vcMsgSubPack.Count()))
            {
                for (int i = m_currRow; i < m_vcMsgSubPack.Count(); )
                {
                    m_vcMsgSubPackTrans.Add(m_vcMsgSubPack[i]);
                    m_vcMsgSubPack.RemoveAt(i);
                }
                String strUniqName = "";
                // The new row copies the clicked row when rows follow it; when the clicked row is
                // the last one, the row above it is copied instead. If the clicked row is the only
                // row, nothing is inserted. The unique name is blanked here, and the rebuild
                // assigns a new one.
                if (m_vcMsgSubPackTrans.Count() > 1)
                {
                    MsgSubPack Tmp = new MsgSubPack();
                    Tmp.Copy(m_vcMsgSubPackTrans[0]);
                    Tmp.m_vcchUniqueName = strUniqName.ToArray();
                    m_vcMsgSubPack.Add(Tmp);
                    m_bDBCFileEdit = true;
                }
                else if (m_vcMsgSubPack.Count() > 0)
                {
                    MsgSubPack Tmp = new MsgSubPack();        //复制最后一行的信号
                    Tmp.Copy(m_vcMsgSubPack[m_vcMsgSubPack.Count() - 1]);
                    Tmp.m_vcchUniqueName = strUniqName.ToArray();
                    m_vcMsgSubPack.Add(Tmp);
                    m_bDBCFileEdit = true;
                }
                for (int i = 0; i < m_vcMsgSubPackTrans.Count(); i++)
                {
                    m_vcMsgSubPack.Add(m_vcMsgSubPackTrans[i]);
                }
            }

            // Insert also discards any pending copy: the buffer is emptied and bHasCopy is
            // cleared.
            m_vcRowCtrl.Clear();
            m_vcMsgSubPackCopy.Clear();
            m_vcMsgSubPackTrans.Clear();
            m_vcMsgSubPackCtrl.Clear();
            bHasCopy = false;
            FreshFormMangeDBCList();

            // After the rebuild, the clicked row's original data sits at m_currRow + 1, so that
            // row is selected when it exists. Without it, row 0 is selected only if it was the one
            // clicked.
            if (dataGridView.Rows.Count > m_currRow + 1)
            {
                dataGridView.Rows[m_currRow + 1].Selected = true;
            }
            else
            {
                if (m_currRow == 0)
                {
                    dataGridView.Rows[m_currRow].Selected = true;
                }
            }
        }

        private void menuItemCopy_Click(System.Object sender, System.EventArgs e)
        {
            if (m_currRow < 0)
                return;

            // Sorting puts the buffer in table order whatever order the rows were clicked in;
            // clicks on 5 then 2 copy row 2 first.
            m_vcRowCtrl.Sort();
            m_vcMsgSubPackCopy.Clear();
            m_vcMsgSubPackCtrl.Clear();

            for (int i = 0; i < m_vcRowCtrl.Count(); i++)
            {
                if (m_vcRowCtrl[i] < m_vcMsgSubPack.Count)
                {
                    MsgSubPack CtrlMsgSubPackTmp = m_vcMsgSubPack[m_vcRowCtrl[i]];
                    if (!CtrlMsgSubPackTmp.m_bSpaceRow)
                    {
                        // Each row is stored as a new object filled by Copy, so later edits to the
                        // table do not change the buffer. Out-of-range indices and space rows are
                        // skipped.
                        MsgSubPack Tmp = new MsgSubPack();
                        Tmp.Copy(CtrlMsgSubPackTmp);
                        this.m_vcMsgSubPackCopy.Add(Tmp);

                        bHasCopy = true;
                    }
                }
            }


            m_bShift = false;
            m_bCtrl = false;
            m_vcRowCtrl.Clear();
            m_vcMsgSubPackCtrl.Clear();
            m_currRow = -1;
        }

        private void menuItemSel_Click(System.Object sender, System.EventArgs e)
        {
            if (m_currRow < 0)
                return;

            // m_bDBCFileEdit is set before any row is checked, so the file counts as edited even
            // if no row qualifies.
            m_bDBCFileEdit = true;

            for (int i = 0; i < m_vcRowCtrl.Count(); i++)
            {
                if (m_vcRowCtrl[i] < m_vcMsgSubPack.Count)
                {
                    MsgSubPack hMsgSubPack = m_vcMsgSubPack[m_vcRowCtrl[i]];
                    if (!hMsgSubPack.m_bSpaceRow)
                    {
                        hMsgSubPack.m_bWatch = true;
                        // A signal that depends on a switch also gets that switch watched. The
                        // rows above it are searched upward for the nearest row flagged
                        // m_bIsSwitch whose name equals m_vcSwitchName; only rows above are
                        // considered. Names are compared as raw char arrays, without the NUL
                        // trimming used for display.
                        if (hMsgSubPack.m_bHasSwitch)
                        {
                            String strSwitchRowData = new string(hMsgSubPack.m_vcSwitchName);
                            for (int j = m_vcRowCtrl[i] - 1; j >= 0; j--)
                            {
                                String strMsgSubPackSwitchDataTemp = new string(m_vcMsgSubPack[j].m_vcchName);
                                if (strMsgSubPackSwitchDataTemp.Equals(strSwitchRowData) && (m_vcMsgSubPack[j].m_bIsSwitch))
                                {
                                    m_vcMsgSubPack[j].m_bWatch = true;
                                    if (j < dataGridView.Rows.Count)
                                    {
                                        // Cells[6] is the watch checkbox column, filled from
                                        // m_bWatch by FreshFormMangeDBCList; the rebuild at the
                                        // end rewrites it from the model anyway.
                                        dataGridView.Rows[j].Cells[6].Value = true;
                                    }
                                    break;
                                }
                            }
                        }
                        if (i < m_vcRowCtrl.Count)
                        {
                            dataGridView.Rows[m_vcRowCtrl[i]].Cells[6].Value = true;
                        }
                    }
                }
            }
            m_bShift = false;
            m_bCtrl = false;
            m_vcRowCtrl.Clear();
            m_vcMsgSubPackCtrl.Clear();
            FreshFormMangeDBCList();
            m_currRow = -1;
        }

        private void menuItemUnSel_Click(System.Object sender, System.EventArgs e)
        {
            if (m_currRow < 0)
                return;

            m_bDBCFileEdit = true;
            for (int i = 0; i < m_vcRowCtrl.Count(); i++)
            {
                if (m_vcRowCtrl[i] < m_vcMsgSubPack.Count)
                {
                    MsgSubPack hMsgSubPack = m_vcMsgSubPack[m_vcRowCtrl[i]];
                    if (!hMsgSubPack.m_bSpaceRow)
                    {
                        // Only the selected rows are unwatched; a switch row that was watched
                        // together with a dependent signal keeps its flag.
                        hMsgSubPack.m_bWatch = false;
                        if (i < m_vcRowCtrl.Count)
                        {
                            dataGridView.Rows[m_vcRowCtrl[i]].Cells[6].Value = false;
                        }
                    }
                }
            }
            m_bShift = false;
            m_bCtrl = false;
            m_vcRowCtrl.Clear();
            m_vcMsgSubPackCtrl.Clear();
            FreshFormMangeDBCList();
            m_currRow = -1;
        }

        /// <summary>
        /// Works like watching the selection, but over every non-space row and without the
        /// m_currRow guard, so no clicked row is needed; it does not set m_bDBCFileEdit. Grid row i
        /// is written directly, which relies on grid and model indices matching as
        /// FreshFormMangeDBCList lays them out.
        /// </summary>
        private void menuItemSelAll_Click(System.Object sender, System.EventArgs e)
        {
            for (int i = 0; i < m_vcMsgSubPack.Count; i++)
            {
                MsgSubPack hMsgSubPack = m_vcMsgSubPack[i];
                if (!hMsgSubPack.m_bSpaceRow)
                {
                    hMsgSubPack.m_bWatch = true;
                    if (hMsgSubPack.m_bHasSwitch)
                    {
                        String strSwitchRowData = new string(hMsgSubPack.m_vcSwitchName);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            String strMsgSubPackSwitchDataTemp = new string(m_vcMsgSubPack[j].m_vcchName);
                            if (strMsgSubPackSwitchDataTemp.Equals(strSwitchRowData) && (m_vcMsgSubPack[j].m_bIsSwitch))
                            {
                                m_vcMsgSubPack[j].m_bWatch = true;
                                break;
                            }
                        }
                    }

                    dataGridView.Rows[i].Cells[6].Value = true;
                }
            }
            m_bShift = false;
            m_bCtrl = false;
            m_vcRowCtrl.Clear();
            m_vcMsgSubPackCtrl.Clear();
            FreshFormMangeDBCList();
            m_currRow = -1;
        }

        /// <summary>
        /// Clears m_bWatch and the checkbox on every non-space row, including switch rows. Like
        /// select-all, it does not set m_bDBCFileEdit.
        /// </summary>
        private void menuItemUnSelAll_Click(System.Object sender, System.EventArgs e)
        {
            for (int i = 0; i < m_vcMsgSubPack.Count; i++)
            {
                MsgSubPack hMsgSubPack = m_vcMsgSubPack[i];
                if (!hMsgSubPack.m_bSpaceRow)
                {
                    hMsgSubPack.m_bWatch = false;
                    dataGridView.Rows[i].Cells[6].Value = false;
                }
            }
            m_bShift = false;
            m_bCtrl = false;
            m_vcRowCtrl.Clear();
            m_vcMsgSubPackCtrl.Clear();
            FreshFormMangeDBCList();
            m_currRow = -1;
        }

        /// <summary>
        /// Drops one trailing character while the string ends in "00", which cuts a run of trailing
        /// zeros down to a single zero: "1.00" becomes "1.0" and "0.500" becomes "0.50". Strings
        /// without a dot, or with the dot at index 0, come back unchanged, as "100" does.
        /// </summary>
        public static String delZero(String src)
        {
            if (src.IndexOf(".") <= 0)
            {
                return src;
            }
            if (src.EndsWith("00"))
            {
                return delZero(src.Substring(0, src.Length - 1));
            }
            return src;
        }

        //刷新DBC内容
        private void FreshFormMangeDBCList()
        {
            // Every pass starts from an empty grid, so read-only flags and grey colours set for
            // one row never carry over to other rows.
            dataGridView.Rows.Clear();

            // The path box shows the DBC file path only while a file is loaded; otherwise it is
            // emptied.
            String strDBCFileNameTmp = "";
            if (bHasLoadDBCFileTmp)
            {
                strDBCFileNameTmp = strDBCFullPathTmp;
            }
            textDBCPath.Text = strDBCFileNameTmp;

            UpdateToShowDBCPros(bHasLoadDBCFileTmp, m_StDBCProsTmp);

            // An empty model still shows the single space item and skips the column setup below.
            if (m_vcMsgSubPack.Count <= 0)
            {
                AddSpaceDataItem();
                return;
            }

            // Column 3 holds the message name and is shown only in CAN mode; the other bus modes
            // also use the reduced column layout.
            if (TagBusType.eModeCanBus != m_btsmbusdbcModeTmp)
            {
                this.dataGridView.Columns[3].Visible = false;
                ShowNoMsgNameColumns();
            }
            else
            {
                this.dataGridView.Columns[3].Visible = true;
                ShowFullColumns();
            }
            
            Boolean bSpaceTag = true;
            String strTemp = "", strTmp = "";
            for (int i = 0; i < m_vcMsgSubPack.Count; i++)
            {
                MsgSubPack hMsgSubPack = m_vcMsgSubPack[i];

                if (false == hMsgSubPack.m_bSpaceRow)
                {
                    // Rows[i] addresses the row just added; that holds only while every earlier
                    // model row was a non-space row that added its own grid row.
                    dataGridView.Rows.Add(); //在最后添加一行
                    dataGridView.Rows[i].Cells[0].Value = Convert.ToString(i + 1);

                    // Address and message ID appear as lowercase hex padded to at least two
                    // digits: ID 0x5 shows "05" and 0x1A3 shows "1a3".
                    strTemp = Convert.ToString(hMsgSubPack.m_btAddress, 16).PadLeft(2, '0');
                    dataGridView.Rows[i].Cells[1].Value = strTemp;

                    strTemp = Convert.ToString(hMsgSubPack.m_dwMsgID, 16).PadLeft(2, '0');
                    dataGridView.Rows[i].Cells[2].Value = strTemp;

                    // Names are stored as char arrays, so NUL padding is trimmed from both ends
                    // before display.
                    strTemp = new string(hMsgSubPack.m_vcchMsgName);
                    strTemp = strTemp.Trim("\0".ToCharArray());
                    dataGridView.Rows[i].Cells[3].Value = strTemp;

                    strTemp = new string(hMsgSubPack.m_vcchName);
                    strTemp = strTemp.Trim("\0".ToCharArray());
                    dataGridView.Rows[i].Cells[4].Value = strTemp;

                    strTemp = hMsgSubPack.m_btMsgByteCount.ToString();
                    dataGridView.Rows[i].Cells[5].Value = strTemp;

                    // Column 7 shows a check mark on a switch row and the name of the switch on a
                    // dependent signal; otherwise it stays empty.
                    if (hMsgSubPack.m_bIsSwitch)
                    {
                        strTemp = "√";
                    }
                    else if (hMsgSubPack.m_bHasSwitch)
                    {
                        strTemp = new string(hMsgSubPack.m_vcSwitchName);
                        strTemp = strTemp.Trim("\0".ToCharArray());
                    }
                    else
                    {
                        strTemp = "";
                    }
                    dataGridView.Rows[i].Cells[7].Value = strTemp;

                    // The multiplex value is shown as hex left-padded with zeros to eight digits,
                    // so 0x3 shows "00000003".
                    strTmp = Convert.ToString(hMsgSubPack.m_dwMultiPlexValue, 16);
                    if (strTmp.Length <= 8)
                    {
                        strTmp = Convert.ToString(hMsgSubPack.m_dwMultiPlexValue, 16).PadLeft(8, '0');
                    }

                    dataGridView.Rows[i].Cells[8].Value = strTmp;
                    dataGridView.Rows[i].Cells[6].Value = hMsgSubPack.m_bWatch;

                    // getCmboxStrByIndex turns each stored byte index into dropdown text; its
                    // second argument is the column number.
                    strTemp = getCmboxStrByIndex(hMsgSubPack.m_btUpdateRate, 9);
                    dataGridView.Rows[i].Cells[9].Value = strTemp;

                    strTemp = getCmboxStrByIndex(hMsgSubPack.m_btDataMode, NEW_COL_ENDIAN);
                    dataGridView.Rows[i].Cells[NEW_COL_ENDIAN].Value = strTemp;//数据格式

                    // Fixed-point types show "Q" followed by m_btFixPoint, so a value of 15 shows
                    // "Q15", instead of a dropdown entry.
                    if (hMsgSubPack.m_btDataType != DBCValueType.eDBCValType_FixPoint)
                    {
                        strTemp = getCmboxStrByIndex((byte)hMsgSubPack.m_btDataType, NEW_COL_DATA_TYPE);
                    }
                    else
                    {
                        strTemp = "Q" + hMsgSubPack.m_btFixPoint.ToString();
                    }
                    dataGridView.Rows[i].Cells[NEW_COL_DATA_TYPE].Value = strTemp;

                    strTemp = hMsgSubPack.m_dwStartBit.ToString();
                    dataGridView.Rows[i].Cells[NEW_COL_START_BIT].Value = strTemp;//起始位

                    strTemp = hMsgSubPack.m_dwBisCount.ToString();
                    dataGridView.Rows[i].Cells[NEW_COL_VALID_BIT].Value = strTemp; //有效位

                    strTemp = getCmboxStrByIndex(hMsgSubPack.m_btShowType, NEW_COL_SHOW_TYPE);
                    dataGridView.Rows[i].Cells[NEW_COL_SHOW_TYPE].Value = strTemp; //显示格式

                    strTemp = new string(hMsgSubPack.m_vcchUnitName);
                    strTemp = strTemp.Trim("\0".ToCharArray());
                    dataGridView.Rows[i].Cells[NEW_COL_UNIT].Value = strTemp; //单位

                    // Factor 1 and offset 0 get the fixed text "1.0" and "0.0". Other values are
                    // converted to float before ToString, then passed through delZero. Column 16
                    // is the factor column.
                    if (hMsgSubPack.m_dFactor == 1)
                    {
                        strTemp = "1.0";
                    }
                    else
                    {
                        strTemp = ((float)hMsgSubPack.m_dFactor).ToString(); ;
                        strTemp = delZero(strTemp);
                    }
                    dataGridView.Rows[i].Cells[16].Value = strTemp; //比例因子

                    if (hMsgSubPack.m_dOffset == 0)
                    {
                        strTemp = "0.0";
                    }
                    else
                    {
                        strTemp = ((float)hMsgSubPack.m_dOffset).ToString();
                        strTemp = delZero(strTemp);
                    }
                    dataGridView.Rows[i].Cells[NEW_COL_OFFSET].Value = strTemp; //数量偏移值
                    bool bFullWrite = false;
                    if (hMsgSubPack.m_btToWrite == 1)
                    {
                        bFullWrite = true;
                    }
                    dataGridView.Rows[i].Cells[NEW_COL_WRITE].Value = bFullWrite;
                    // For write rows, NEW_COL_WRITE_MSG shows the first m_btMsgByteCount bytes of
                    // m_vcbtFullMsgWrite as uppercase two-digit hex separated by spaces, so {0x01,
                    // 0xAB} shows "01 AB". It is the only cell here made editable for such rows.
                    if (hMsgSubPack.m_btToWrite == 1)//上传类型信号
                    {
                        strTemp = "";
                        for (int j = 0; j < hMsgSubPack.m_btMsgByteCount; j++)
                        {
                            if (j > 0)
                            {
                                strTemp += " ";
                            }
                            strTmp = "";
                            strTmp = Convert.ToString(hMsgSubPack.m_vcbtFullMsgWrite[j], 16).PadLeft(2, '0');
                            strTemp += strTmp.ToUpper();
                        }
                        // A write row covers the whole message. Multiplex, start bit, bit count,
                        // factor and offset are forced to "00000000", "0", byte count × 8 ("64"
                        // for 8 bytes), "1.0" and "0.0", then made read-only and greyed. The
                        // endian cell is only greyed and stays editable.
                        strTmp = strTemp;//上传数据
                        dataGridView.Rows[i].Cells[8].Value = "00000000";//复用位
                        dataGridView.Rows[i].Cells[8].ReadOnly = true;
                        dataGridView.Rows[i].Cells[8].Style.ForeColor = Color.LightGray;

                        dataGridView.Rows[i].Cells[NEW_COL_ENDIAN].Style.ForeColor = Color.LightGray;

                        dataGridView.Rows[i].Cells[NEW_COL_START_BIT].Value = "0";//起始位
                        dataGridView.Rows[i].Cells[NEW_COL_START_BIT].ReadOnly = true;
                        dataGridView.Rows[i].Cells[NEW_COL_START_BIT].Style.ForeColor = Color.LightGray;

                        dataGridView.Rows[i].Cells[NEW_COL_VALID_BIT].Value = (hMsgSubPack.m_btMsgByteCount * 8).ToString(); //有效位
                        dataGridView.Rows[i].Cells[NEW_COL_VALID_BIT].ReadOnly = true;
                        dataGridView.Rows[i].Cells[NEW_COL_VALID_BIT].Style.ForeColor = Color.LightGray;

                        dataGridView.Rows[i].Cells[16].Value = "1.0"; //比例因子
                        dataGridView.Rows[i].Cells[16].ReadOnly = true;
                        dataGridView.Rows[i].Cells[16].Style.ForeColor = Color.LightGray;

                        dataGridView.Rows[i].Cells[NEW_COL_OFFSET].Value = "0.0"; //数量偏移值;
                        dataGridView.Rows[i].Cells[NEW_COL_OFFSET].ReadOnly = true;
                        dataGridView.Rows[i].Cells[NEW_COL_OFFSET].Style.ForeColor = Color.LightGray;

                        dataGridView.Rows[i].Cells[NEW_COL_WRITE_MSG].ReadOnly = false;
                        dataGridView.Rows[i].Cells[NEW_COL_WRITE_MSG].Value = strTmp;
                    }
                    else
                    {
                        // Rows that are not write rows get an empty, read-only write-message cell.
                        strTemp = "";
                        dataGridView.Rows[i].Cells[NEW_COL_WRITE_MSG].Value = strTemp;
                        dataGridView.Rows[i].Cells[NEW_COL_WRITE_MSG].ReadOnly = true;
                    }
                    // The unique name is rebuilt as the 1-based row number, an underscore and the
                    // signal name: row index 2 named "Volt" becomes "3_Volt". The name is not
                    // trimmed, so any NUL padding is kept. Delete and bInPackTAddS match rows by
                    // this value.
                    strTemp = new string(hMsgSubPack.m_vcchName);
                    strTemp = ((int)(i + 1)).ToString() + "_" + strTemp;
                    hMsgSubPack.m_vcchUniqueName = strTemp.ToArray();
                    // Odd indices get the alternating background colour.
                    if ((i % 2) == 1)
                    {
                        dataGridView.Rows[i].DefaultCellStyle.BackColor = m_clkAlternatingRowsBackColor;
                    }
                }
                else
                {
                    // A space row in the model updates the existing space item instead of adding a
                    // row, and clears bSpaceTag so no second item is appended below.
                    UpdateSpaceDataItem();

                    bSpaceTag = false;
                }
            }
            if (true == bSpaceTag)
            {
                AddSpaceDataItem();
            }
            // No row stays highlighted after a rebuild; the paste and insert handlers reselect a
            // row afterwards.
            dataGridView.ClearSelection();
        }

        /// <summary>
        /// Looks up a matching sub-item in m_MsgPackAddSTmp. The entry's message ID must equal the
        /// row's, and the sub-item's multiplex value, start bit, bit count and unique name must all
        /// match. On a hit, the sub-item's own message ID goes to dwOutMsgID and true is returned;
        /// otherwise dwOutMsgID is left untouched and false is returned.
        /// </summary>
        private bool bInPackTAddS(MsgSubPack hMsgSubPack, ref UInt32 dwOutMsgID)
        {
            bool bIsInPackTAddS = false;
            for (int i = 0; i < m_MsgPackAddSTmp.m_vcMsgSubPackTAdds.Count(); i++)
            {
                uint uiRowID = m_MsgPackAddSTmp.m_vcMsgSubPackTAdds[i].m_dwMsgID;
                if (TagBusType.eModeSMBus == m_btsmbusdbcModeTmp ||
                    TagBusType.eModeHDQ == m_btsmbusdbcModeTmp ||
                    TagBusType.eModeI2C == m_btsmbusdbcModeTmp)
                {
                    // On SMBus, HDQ and I2C, the row ID is taken from bits 8–15 of the stored ID
                    // before comparing, so 0x1234 compares as 0x12.
                    uiRowID = (uiRowID & 0xFF00u) >> 8;
                }

                if (uiRowID == hMsgSubPack.m_dwMsgID)
                {
                    for (int j = 0; j < m_MsgPackAddSTmp.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT.Count(); j++)
                    {
                        MsgSubPackT hMsgSubPackTTmp = m_MsgPackAddSTmp.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT[j];
                        if (hMsgSubPackTTmp.m_dwMultiPlexValue == hMsgSubPack.m_dwMultiPlexValue)
                        {
                            // m_dwBisData packs two fields: the start bit in bits 0–8 and the bit
                            // count in bits 16–24. For example, 0x00100008 gives start bit 8 and
                            // count 16.
                            UInt32 dwFlag = hMsgSubPackTTmp.m_dwBisData;
                            UInt32 dwBisCount = hMsgSubPackTTmp.m_dwBisData;
                            dwFlag &= 0x01ffu;
                            dwBisCount = (dwBisCount & 0x1FF0000u) >> 16;

                            String strPackTAddSMsgName = new string(hMsgSubPackTTmp.m_vcchUniqueName);
                            String strMsgMsgName = new string(hMsgSubPack.m_vcchUniqueName);
                            if (strMsgMsgName.Equals(strPackTAddSMsgName) && dwFlag == hMsgSubPack.m_dwStartBit && dwBisCount == hMsgSubPack.m_dwBisCount)
                            {
                                dwOutMsgID = hMsgSubPackTTmp.m_dwMsgID;
                                bIsInPackTAddS = true;
                                break;
                            }
                        }
                    }
                    // The first match ends both loops; an ID match without a matching sub-item
                    // lets the search continue with the next entry.
                    if (bIsInPackTAddS)
                        break;
                }
            }
            return bIsInPackTAddS;
        }

        // 检查合法性
        private bool CheckParam()
        {
            // Validation runs three pairwise passes, stops at the first conflict, shows a message
            // naming both 1-based row numbers and returns false; true means no pass found one. A
            // pair is skipped only when its later row is a space row. Work grows with the square
            // of the row count. This first pass requires rows with the same message ID to carry
            // the same message name.
            for (int i = 0; i < m_vcMsgSubPack.Count; i++)//判断信号ID是否重复
            {
                for (int j = i + 1; j < m_vcMsgSubPack.Count; j++)//[i]被[j]相比较
                {
                    if (m_vcMsgSubPack[i].m_dwMsgID == m_vcMsgSubPack[j].m_dwMsgID)
                    {
                        String strMsgSubpackName = new string(m_vcMsgSubPack[i].m_vcchMsgName);
                        String strMsgSubpackNameTmp = new string(m_vcMsgSubPack[j].m_vcchMsgName);
                        if (false == strMsgSubpackName.Equals(strMsgSubpackNameTmp) && !m_vcMsgSubPack[j].m_bSpaceRow)
                        {
                            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_MessageSameNameDiffMsgID) + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + (i + 1).ToString() + multLangMng.GetLangStr(EnumLangID.BuildTest_RowNo) + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + (j + 1).ToString() + multLangMng.GetLangStr(EnumLangID.BuildTest_RowNo));
                            return false;
                        }
                    }
                }
            }
            // The second pass requires signal names to be unique across the whole table, whatever
            // message they belong to; the duplicated name is appended to the message.
            for (int i = 0; i < m_vcMsgSubPack.Count; i++)//判断信号名是否全局唯一
            {
                for (int j = i + 1; j < m_vcMsgSubPack.Count; j++)
                {
                    String strVcchName = new string(m_vcMsgSubPack[i].m_vcchName);
                    String strOtherVcchName = new string(m_vcMsgSubPack[j].m_vcchName);
                    if (strVcchName.Equals(strOtherVcchName) && !m_vcMsgSubPack[j].m_bSpaceRow)
                    {
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_MessageSignalNameRepeat) + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + (i + 1).ToString() + multLangMng.GetLangStr(EnumLangID.BuildTest_RowNo) + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + (j + 1).ToString() + multLangMng.GetLangStr(EnumLangID.BuildTest_RowNo) + " : " + strVcchName);
                        return false;
                    }
                }
            }
            // The third pass is the reverse of the first: rows sharing a message name must share a
            // message ID. It reports with the first pass's text plus the name.
            for (int i = 0; i < m_vcMsgSubPack.Count; i++)//判断报文名是否全局唯一
            {
                for (int j = i + 1; j < m_vcMsgSubPack.Count; j++)
                {
                    String strMsgMsgName = new string(m_vcMsgSubPack[i].m_vcchMsgName);
                    String strMsgMsgNameTmp = new string(m_vcMsgSubPack[j].m_vcchMsgName);
                    if (strMsgMsgName.Equals(strMsgMsgNameTmp) && (m_vcMsgSubPack[i].m_dwMsgID != m_vcMsgSubPack[j].m_dwMsgID) && !m_vcMsgSubPack[j].m_bSpaceRow)
                    {
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_MessageSameNameDiffMsgID) + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + (i + 1).ToString() + multLangMng.GetLangStr(EnumLangID.BuildTest_RowNo) + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + (j + 1).ToString() + multLangMng.GetLangStr(EnumLangID.BuildTest_RowNo) + " : " + strMsgMsgName);
                        return false;
                    }
                }
            }
            
            return true;
        }
    }
}
