/*
 * Shows a dialog that lists message sub-packs and lets the user mark one as the barcode message.
 * The constructor flattens the nested sub-pack lists of the passed collection into
 * m_vcMsgSubPackTs, whose order matches the list rows one to one. updateDataList then draws a
 * check mark on every row whose message ID, bis data and multiplex value equal the target pack.
 * Clicking the mark column floats a CheckBox over the cell. When the box loses focus and is
 * checked, that row's pack is copied into the target object, and then the box hides and the list
 * is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PridaLix
{
    public class winFormSetShowMsg : Form
    {
        /// <summary>
        /// When true, clicks in the list are ignored and the OK button is disabled on load.
        /// </summary>
        public bool m_bReadOnly;
        private int m_currRow = -1;
        private int m_currClm = -1;
        /// <summary>
        /// Row highlighted by the previous click, restored to the default color when another row is
        /// clicked; -1 before any click.
        /// </summary>
        private int m_lastRow = -1;
        private Color m_defRowBackColor;
        private Color m_clkRowBackColor = Color.FromArgb(204, 232, 207);
        private Color m_clkCbxBackColor = Color.FromArgb(152, 251, 152);
        /// <summary>
        /// Target pack; it refers to the caller's object, so copying a checked row into it is
        /// visible to the caller.
        /// </summary>
        public MsgSubPackT m_MsgBarcodeSubPackT;
        public MsgSubPackTAddS m_MsgSubPackTAddS;
        /// <summary>
        /// Flattened sub-packs; index i is row i of the list view, which CheckBoxCtrl_Leave relies
        /// on.
        /// </summary>
        public List<MsgSubPackT> m_vcMsgSubPackTs = new List<MsgSubPackT>();
        public List<MsgSubPack> vcMsgSubPackS = new List<MsgSubPack>();
        /// <summary>
        /// One reusable editor, created hidden in initDynamicCtrls and moved over a column 1 cell
        /// on each click.
        /// </summary>
        CheckBox cbxSwitch = new CheckBox();
        private MouseButtons m_MouseButton;
        /// <summary>
        /// Row the checkbox is bound to, or -1 while it is hidden; static, so it is shared by all
        /// instances of the form.
        /// </summary>
        private static int m_btCtrlBindRow = -1;

        private IContainer components;
        private ListView listViewCheckMsg;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private ImageList imgListHight;
        private ColumnHeader columnHeader0;
        private ToolStripMenuItem menuItemTop;
        private ContextMenuStrip menuOnList;
        private Button btnSel_Ok;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label stxtBarcodeSet;

        public winFormSetShowMsg(ref MsgSubPackT mMsgBarcodeSubPackT, MsgSubPackTAddS mMsgSubPackTAddS, bool bReadOnly = false)
        {
            InitializeComponent();
            
            this.m_bReadOnly = bReadOnly;

            this.m_MsgSubPackTAddS = mMsgSubPackTAddS;
            this.m_vcMsgSubPackTs.Clear();
            // Walks each group in order and each pack within it, so the flattened order is group
            // by group.
            for (int i = 0; i < this.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds.Count(); i++)
            {
                for (int j = 0; j < this.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT.Count; j++)
                {
                    MsgSubPackT vcMsgSubPackT = this.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT[j];
                    this.m_vcMsgSubPackTs.Add(vcMsgSubPackT);
                }
            }
            this.m_MsgBarcodeSubPackT = mMsgBarcodeSubPackT;
            updateDataList();
        }

        private void winFormSetShowMsg_Load(object sender, EventArgs e) {

            initDynamicCtrls();

            if (this.m_bReadOnly) {
                this.btnSel_Ok.Enabled = false;
            }

            // 多语言化
            this.stxtBarcodeSet.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SetBarcodeMsg);

            this.btnSel_Ok.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_BtnOk);

            this.listViewCheckMsg.Columns[1].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SetBarcodeSetAsBarcode);
            this.listViewCheckMsg.Columns[2].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SetBarcodeMsgName);
            
        }
        #region dynamic_ctrl

        private void initDynamicCtrls()
        {
            ColumnHeader clm = listViewCheckMsg.Columns[1];
            int width = clm.Width;
            int x = listViewCheckMsg.Columns[1].Width;
            int y = imgListHight.ImageSize.Height + 2;
            int nHeight = imgListHight.ImageSize.Height + 2;

            cbxSwitch.Checked = false;
            cbxSwitch.BringToFront();
            cbxSwitch.BackColor = m_clkCbxBackColor;

            // Leave is where the checkbox state is written back, which is why the box is focused
            // whenever it is shown.
            cbxSwitch.Leave += CheckBoxCtrl_Leave;

            x += clm.Width;
            clm = listViewCheckMsg.Columns[1];
            width = clm.Width;
            cbxSwitch.Location = new Point(x, y);
            cbxSwitch.Size = new System.Drawing.Size(width, nHeight);
            listViewCheckMsg.Controls.Add(cbxSwitch);
            cbxSwitch.Visible = false;

            this.m_defRowBackColor = listViewCheckMsg.BackColor;

        }
        private void updateDataList()
        {
            bool bSelect = false;
            //reset view
            this.listViewCheckMsg.BeginUpdate();
            // Clearing drops all highlight colors, and rows are rebuilt in the order of
            // m_vcMsgSubPackTs.
            this.listViewCheckMsg.Items.Clear();
            for (Int32 i = 0; i < this.m_vcMsgSubPackTs.Count(); ++i)
            {
                MsgSubPackT mMsgSubPackT = this.m_vcMsgSubPackTs[i];
                bSelect = false;

                // A row is marked only when all three fields match the target; a null target marks
                // no row, and several packs with the same three values would all be marked.
                if (m_MsgBarcodeSubPackT != null &&
                    m_MsgBarcodeSubPackT.m_dwMsgID == mMsgSubPackT.m_dwMsgID  &&
                    m_MsgBarcodeSubPackT.m_dwBisData == mMsgSubPackT.m_dwBisData &&
                    m_MsgBarcodeSubPackT.m_dwMultiPlexValue == mMsgSubPackT.m_dwMultiPlexValue)
                {
                    bSelect = true;
                }
                // Column 0 is zero width and empty; column 1 holds the mark and column 2 the name.
                ListViewItem item = this.listViewCheckMsg.Items.Add("");
                String chk = "";
                if (bSelect)
                { chk = "√"; }
                item.SubItems.Add(chk);

                // 增加消息名
                String szPackName = "";

                szPackName = new string(mMsgSubPackT.m_vcchName);

                item.SubItems.Add(szPackName);
            }
            this.listViewCheckMsg.EndUpdate();
        }


        /// <summary>
        /// Returns true only if the box was visible; hiding it also unbinds the row.
        /// </summary>
        private bool hideDynamicCtrls()
        {
            bool bRes = true;
            if (cbxSwitch.Visible == true)
            {
                cbxSwitch.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else
            {
                bRes = false;
            }
            return bRes;
        }
        
        #endregion

        private void winFormSetShowMsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, with or without OK, reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void listViewCheckMsg_MouseUp(object sender, MouseEventArgs e)
        {
            // Every click first hides an open checkbox, before the read-only check and the hit
            // test.
            hideDynamicCtrls();
            if (m_bReadOnly)
            {
                return;
            }
            Point point = new Point(e.X, e.Y);
            m_MouseButton = e.Button;
            ListViewItem item = this.listViewCheckMsg.HitTest(point).Item;
            int nHit_ColIndex = -1;
            // hit condition
            if (item != null)
            {
                m_currRow = listViewCheckMsg.Items.IndexOf(item);
            }
            else
            {
                ListView lView = (ListView)sender;
                int nRowHeight = lView.Columns[0].ImageList.ImageSize.Height + lView.Margin.Top;
                if (listViewCheckMsg.Items.Count == 0)
                {
                    // Add First Row
                    m_currRow = 0;
                }
                else
                {
                    // With no item under the pointer, a click within two row heights below the
                    // last row selects index Count; for example, with 3 rows of 21 pixels the
                    // limit is e.Y < 105. Clicks lower than that are ignored.
                    int nViewHigh = (listViewCheckMsg.Items.Count + 2) * lView.Columns[0].ImageList.ImageSize.Height;
                    if (e.Y < nViewHigh)
                    {
                        // Add One NEW Row
                        m_currRow = listViewCheckMsg.Items.Count;
                    }
                    else
                    {
                        // not hit world
                        return;
                    }
                }
            }
            // Finds the column by summing widths from left to right: with widths 0, 120 and 300, x
            // = 50 gives column 1, while x = 500 runs past all three and the click is ignored.
            int nMouseX = 0;
            for (nHit_ColIndex = 0; nHit_ColIndex < this.listViewCheckMsg.Columns.Count; nHit_ColIndex++)
            {
                nMouseX = nMouseX + listViewCheckMsg.Columns[nHit_ColIndex].Width;
                if (nMouseX > e.X)
                {
                    break;
                }
            }
            if (nHit_ColIndex >= this.listViewCheckMsg.Columns.Count)
            {
                return;
            }
            m_currClm = nHit_ColIndex;
            // An empty list gets one blank row, and the click ends there.
            if (listViewCheckMsg.Items.Count <= 0)
            {
                listViewCheckMsg.Items.Add("");
                return;
            }
            // A click below the last row leaves m_currRow equal to Count, so this block is
            // skipped.
            if (m_currRow < this.listViewCheckMsg.Items.Count && m_currClm < this.listViewCheckMsg.Items[m_currRow].SubItems.Count)
            {
                ListViewItem.ListViewSubItem subItem = this.listViewCheckMsg.Items[m_currRow].SubItems[m_currClm];
                m_btCtrlBindRow = m_currRow;
                if (m_currClm == 1)
                {
                    string szTmp = subItem.Text;
                    string szChk = "√";
                    bool bChecked = false;
                    if (szTmp.Equals(szChk))
                    {
                        bChecked = true;
                    }
                    // The text is cleared so the mark does not show behind the floating checkbox.
                    subItem.Text = "";
                    editCbxSwitchItem(subItem, bChecked);
                }
                this.listViewCheckMsg.Items[m_currRow].BackColor = m_clkRowBackColor;
            }
            // Restores the previous row's color only when a different row that still exists was
            // clicked.
            if (m_lastRow >= 0 && m_lastRow != m_currRow && m_lastRow < this.listViewCheckMsg.Items.Count)
            {
                this.listViewCheckMsg.Items[m_lastRow].BackColor = m_defRowBackColor;
            }
            m_lastRow = m_currRow;
        }
        #region dynamic_ctrl

        private void editCbxSwitchItem(ListViewItem.ListViewSubItem subItem, bool bChecked)
        {
            if (subItem != null)
            {
                Rectangle rt = subItem.Bounds;
                // Indented 20 pixels from the cell's left edge; a column 1 cell at x 0 and 120
                // wide gives a box at x 20 that is 100 wide.
                cbxSwitch.Bounds = new Rectangle(rt.Left + 20, rt.Top - 1, rt.Width - 20, rt.Height);
                cbxSwitch.Text = "";
                cbxSwitch.Visible = true;
                // Tag holds the sub-item so that Leave can write the mark back to it.
                cbxSwitch.Tag = subItem;
                cbxSwitch.Select();
                // Focus is needed so that clicking elsewhere raises Leave.
                cbxSwitch.Focus();
            }
            if (bChecked)
            {
                this.cbxSwitch.Checked = true;
            }
            else
            {
                this.cbxSwitch.Checked = false;
            }
        }

        private void CheckBoxCtrl_Leave(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox cbxCtrl = sender as CheckBox;
                if (cbxCtrl.Tag is ListViewItem.ListViewSubItem && m_btCtrlBindRow >= 0 && m_btCtrlBindRow < this.listViewCheckMsg.Items.Count)
                {
                    // The row index maps straight into m_vcMsgSubPackTs because updateDataList
                    // built the rows in that order.
                    int nRow = (int)m_btCtrlBindRow;
                    string tag = "";
                    MsgSubPackT mMsgSubPackT = m_vcMsgSubPackTs[nRow];
                    if (cbxCtrl.Checked)
                    {
                        // Only checking changes data; unchecking just clears the cell text, and
                        // the refresh below redraws the mark if the target still matches.
                        if (m_MsgBarcodeSubPackT != null)
                        {
                            m_MsgBarcodeSubPackT.Copy(mMsgSubPackT);
                        }

                        tag = "√";
                    }
                    else
                    {
                        tag = "";
                    }

                    (cbxCtrl.Tag as ListViewItem.ListViewSubItem).Text = tag;
                    // A null event argument means a direct call, which hides the box and returns
                    // focus to the list.
                    if (e == null)
                    {
                        cbxCtrl.Visible = false;
                        listViewCheckMsg.Focus();
                    }
                }
            }
            // Runs even when the box is unbound, then rebuilds the list so the marks follow the
            // current target.
            hideDynamicCtrls();
            updateDataList();
        }
        #endregion
        private void btnSel_Ok_Click(object sender, EventArgs e)
        {
            // A null target only shows a warning; the dialog still closes with OK.
            if (this.m_MsgBarcodeSubPackT == null)
            {   
                System.Windows.Forms.MessageBox.Show("UnKnow VarID!!!");
            }
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 has width 0, and the 1 by 21 image list set as SmallImageList fixes the row
        /// height at 21 pixels, the height that MouseUp and initDynamicCtrls also read.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(winFormSetShowMsg));
            this.listViewCheckMsg = new ListView();
            this.columnHeader0 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.imgListHight = new ImageList(this.components);
            this.menuOnList = new ContextMenuStrip(this.components);
            this.menuItemTop = new ToolStripMenuItem();
            this.btnSel_Ok = new Button();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.stxtBarcodeSet = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewCheckMsg
            // 
            this.listViewCheckMsg.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader0,
                this.columnHeader1,
                this.columnHeader3});
            this.listViewCheckMsg.GridLines = true;
            this.listViewCheckMsg.Location = new Point(5, 20);
            this.listViewCheckMsg.Name = "listViewCheckMsg";
            this.listViewCheckMsg.Size = new System.Drawing.Size(1256, 497);
            this.listViewCheckMsg.SmallImageList = this.imgListHight;
            this.listViewCheckMsg.TabIndex = 0;
            this.listViewCheckMsg.UseCompatibleStateImageBehavior = false;
            this.listViewCheckMsg.View = View.Details;
            this.listViewCheckMsg.MouseUp += new MouseEventHandler(this.listViewCheckMsg_MouseUp);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "设置为条码";
            this.columnHeader1.TextAlign = HorizontalAlignment.Center;
            this.columnHeader1.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "消息名";
            this.columnHeader3.TextAlign = HorizontalAlignment.Center;
            this.columnHeader3.Width = 300;
            // 
            // imgListHight
            // 
            this.imgListHight.ColorDepth = ColorDepth.Depth8Bit;
            this.imgListHight.ImageSize = new System.Drawing.Size(1, 21);
            this.imgListHight.TransparentColor = Color.Transparent;
            // 
            // menuOnList
            // 
            this.menuOnList.Name = "menuOnList";
            this.menuOnList.Size = new System.Drawing.Size(61, 4);
            // 
            // menuItemTop
            // 
            this.menuItemTop.Name = "menuItemTop";
            this.menuItemTop.Size = new System.Drawing.Size(32, 19);
            // 
            // btnSel_Ok
            // 
            this.btnSel_Ok.Location = new Point(113, 16);
            this.btnSel_Ok.Name = "btnSel_Ok";
            this.btnSel_Ok.Size = new System.Drawing.Size(183, 23);
            this.btnSel_Ok.TabIndex = 1;
            this.btnSel_Ok.Text = "确定";
            this.btnSel_Ok.UseVisualStyleBackColor = true;
            this.btnSel_Ok.Click += new EventHandler(this.btnSel_Ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewCheckMsg);
            this.groupBox1.Location = new Point(7, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1267, 531);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.stxtBarcodeSet);
            this.groupBox2.Controls.Add(this.btnSel_Ok);
            this.groupBox2.Location = new Point(7, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1267, 45);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // stxtBarcodeSet
            // 
            this.stxtBarcodeSet.AutoSize = true;
            this.stxtBarcodeSet.Location = new Point(24, 21);
            this.stxtBarcodeSet.Name = "stxtBarcodeSet";
            this.stxtBarcodeSet.Size = new System.Drawing.Size(53, 12);
            this.stxtBarcodeSet.TabIndex = 2;
            this.stxtBarcodeSet.Text = "条码设置";
            // 
            // winFormSetShowMsg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 590);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "winFormSetShowMsg";
            this.Text = "winFormSetShowMsg";
            this.FormClosing += new FormClosingEventHandler(this.winFormSetShowMsg_FormClosing);
            this.Load += new EventHandler(this.winFormSetShowMsg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
