/*
 * Handles keyboard shortcuts on the step grid and mouse clicks on the project's step-file and
 * DBC-file lists for a step-configuration user control. KeyDown maps Ctrl shortcuts and the
 * Delete, Insert and arrow keys onto the control's menu handlers and row-navigation helpers. KeyUp
 * clears the m_bCtrl, m_bShift and nShiftFirstRow state that KeyDown sets. Each MouseUp handler
 * resolves the clicked row by hit testing, with a height-scan fallback. It then checks reset state
 * and permission, offers to save pending edits, loads the chosen file and moves the highlight from
 * the previous row to the new one. Two buttons spread step parameters through CopyStepPrtParam,
 * and the bind button copies DBC state from the DBC manager form into mainForm and the record
 * list.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace PridaLix
{
    /// <summary>
    /// ucDefaultStepStyleWindow 的摘要说明
    /// </summary>
    public partial class ucDefaultStepStyleWindow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Modifier state is kept in fields rather than read only from e, so it persists between
        /// events until KeyUp or a shortcut clears it; m_currRow is the focused row index into
        /// m_dataAdv, and m_lastRow is the row focused before it.
        /// </summary>
        private void listDftStyleStepCfg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control)
                m_bCtrl = true;
            if (e.Shift)
            {
                // When Shift goes down with a row focused, that row becomes the anchor in
                // nShiftFirstRow; KeyUp resets it to -1 when Shift is released.
                m_bShift = true;
                if (m_currRow >= 0)
                {
                    nShiftFirstRow = m_currRow;
                }
            }
            // Modifier tracking runs before this guard so it stays accurate even with no focused
            // row or in read-only mode; every shortcut below is skipped in those cases.
            if (m_currRow < 0 || m_bReadOnly)
                return;
            if (e.KeyCode == System.Windows.Forms.Keys.C)
            {
                if (m_bCtrl)
                {
                    this.CopyStep();
                    // The flag is cleared after copying, but a later KeyDown with Ctrl still held
                    // sets it again at the top.
                    m_bCtrl = false;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.X)
            {
                if (m_bCtrl)
                {
                    this.CutStep();
                    m_bCtrl = false;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.V)
            {
                if (m_bCtrl)
                {
                    // Paste reuses the context-menu handler with null sender and args; m_currRow
                    // then becomes -1, so further shortcuts are ignored by the guard above until a
                    // row is chosen again.
                    this.menuItemPaste_Click(null, null);
                    this.m_currRow = -1;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D)
            {
                if (m_bCtrl)
                {
                    // Ctrl+D and the plain Delete key both go to the same delete-row handler and
                    // both clear the focused row afterwards.
                    this.menuItemDelRow_Click(null, null);
                    this.m_currRow = -1;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.I)
            {
                if (m_bCtrl)
                {
                    this.menuItemInsertStep_Click(null, null);
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                this.menuItemDelRow_Click(null, null);
                this.m_currRow = -1;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Insert)
            {
                this.menuItemInsertStep_Click(null, null);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Q)
            {
                if (m_bCtrl)
                {
                    // Ctrl+Q runs the clean-steps handler and drops the focused row, since the
                    // rows it pointed at may no longer exist.
                    this.menuItemCleanSteps_Click(null, null);
                    this.m_currRow = -1;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.K)
            {
                if (m_bCtrl)
                {
                    // Ctrl+K runs the step check; the focused row is left unchanged.
                    this.menuItemCheckSteps_Click(null, null);
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                // Up moves only when the focused row is above 0 and inside m_dataAdv: with
                // m_currRow = 3 and ten entries, item 2 is selected, m_currRow becomes 2,
                // bCopyCtrlRows(2) runs and item 2 is scrolled into view.
                int nStepID = -1;
                if (this.m_currRow > 0 && m_currRow <= m_dataAdv.Count - 1)
                {
                    // The list view may hold fewer items than m_dataAdv, so selection is set only
                    // when the target item exists.
                    if (m_currRow - 1 < listDftStyleStepCfg.Items.Count)
                    {
                        listDftStyleStepCfg.Items[m_currRow - 1].Selected = true;
                    }
                    m_currRow -= 1;                    
                    bCopyCtrlRows(m_currRow);
                    listDftStyleStepCfg.Items[m_currRow].EnsureVisible();
                }
                // This runs even when the row did not move, for example at row 0: the step's
                // dwStepID is turned into its line number by SearchStepLineNo, and setStepTPos
                // positions on that line.
                if (m_currRow >= 0 && m_currRow <= m_dataAdv.Count - 1)
                {
                    nStepID = m_dataAdv[m_currRow].dwStepID;
                    nStepID = SearchStepLineNo(nStepID);
                    setStepTPos(nStepID);
                }
                // Without Ctrl the previously focused row is deselected, so only the new row stays
                // selected; with Ctrl held the old row keeps its selection and the selection
                // grows.
                if (m_lastRow >= 0 && m_lastRow != m_currRow && m_lastRow < listDftStyleStepCfg.Items.Count && (m_bCtrl == false))
                    listDftStyleStepCfg.Items[m_lastRow].Selected = false;
                // Remembering the row just reached lets the next arrow press deselect it.
                m_lastRow = m_currRow;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                int nStepID = -1;
                // Down moves only when a next entry exists in m_dataAdv; at the last entry
                // m_currRow stays put.
                if (this.m_currRow >= 0 && m_currRow + 1 <= m_dataAdv.Count - 1)
                {
                    if (m_currRow + 1 < listDftStyleStepCfg.Items.Count)
                    {
                        listDftStyleStepCfg.Items[m_currRow + 1].Selected = true;
                    }
                    m_currRow += 1;
                    bCopyCtrlRows(m_currRow);
                    listDftStyleStepCfg.Items[m_currRow].EnsureVisible();
                }
                // m_currRow is non-negative here because the early-return guard above already
                // rejected -1.
                if (m_currRow <= m_dataAdv.Count - 1)
                {
                    nStepID = m_dataAdv[m_currRow].dwStepID;
                    nStepID = SearchStepLineNo(nStepID);
                    setStepTPos(nStepID);
                }
                if (m_lastRow >= 0 && m_lastRow != m_currRow && m_lastRow < listDftStyleStepCfg.Items.Count && (m_bCtrl == false))
                    listDftStyleStepCfg.Items[m_lastRow].Selected = false;
                m_lastRow = m_currRow;
            }
            else
            {
                // Only keys not handled above reach this point; pressing one of them without Ctrl
                // clears a flag left set earlier, so a plain key cannot be read as a shortcut.
                if (e.Control == false)
                    m_bCtrl = false;
            }
        }

        /// <summary>
        /// The focused grid row gives a dwStepID, which SearchStepLineNo turns into a line number
        /// stored in m_currMainRow; that step's parameters are then copied onto every step whose
        /// type is not 0, stop, condition or condition-add, including the source itself.
        /// </summary>
        private void btnPrtParamToAll_Click(object sender, System.EventArgs e)
        {
            int nStepId = -1, nStepNo = -1;
            if (m_currRow < 0 || m_dataAdv.Count <= 0)
                return;
            // Flags the step file as edited, so switching step files later prompts to save.
            m_bStepFileEdit = true;
            nStepId = m_dataAdv[m_currRow].dwStepID;
            nStepNo = SearchStepLineNo(nStepId);
            m_currMainRow = nStepNo;
            StepInfoT stepSrc = m_stepTCfg[m_currMainRow - 1];
            ITEM_VALUE_SINGLE dataSrc = m_dataAdv[m_currMainRow - 1];
            for (int i = 0; i < this.m_stepTCfg.Count; i++)
            {
                if (m_stepTCfg[i].btStepType != 0 && m_stepTCfg[i].btStepType != EnumStepType.stStop && m_stepTCfg[i].btStepType != EnumStepType.stCondition && m_stepTCfg[i].btStepType != EnumStepType.stConditionAdd)
                {
                    StepInfoT stepDest = m_stepTCfg[i];
                    stepSrc.CopyStepPrtParam(ref stepDest);
                }
            }
        }

        /// <summary>
        /// Same source lookup as the copy-to-all button, but the targets are limited to steps whose
        /// btStepType equals the source's; the source step matches itself.
        /// </summary>
        private void btnParamToStepType_Click(object sender, System.EventArgs e)
        {
            int nStepId = -1, nStepNo = -1;
            if (m_currRow < 0 || m_dataAdv.Count <= 0)
                return;
            m_bStepFileEdit = true;
            nStepId = m_dataAdv[m_currRow].dwStepID;
            nStepNo = SearchStepLineNo(nStepId);
            m_currMainRow = nStepNo;
            StepInfoT stepSrc = m_stepTCfg[m_currMainRow - 1];
            ITEM_VALUE_SINGLE dataSrc = m_dataAdv[m_currMainRow - 1];
            for (int i = 0; i < this.m_stepTCfg.Count; i++)
            {
                if (stepSrc.btStepType == m_stepTCfg[i].btStepType)
                {
                    StepInfoT stepDest = m_stepTCfg[i];
                    stepSrc.CopyStepPrtParam(ref stepDest);
                }
            }
        }

        private void listView_DBCFileList_Click(object sender, System.EventArgs e)
        {
        }

        private void btnBindStepFile_Click(object sender, System.EventArgs e)
        {
            // Tab index 2 is the DBC tab, where winLastForm holds the DBC manager form; the cast
            // relies on that pairing.
            if (this.tabControlMain.SelectedIndex == 2)
            {
                winFormManageDBC formManageDBC = (winFormManageDBC)winLastForm;
                // After binding, the button text follows m_bBindMode: the unbind label while
                // bound, the bind label otherwise.
                formManageDBC.BindToStepFile();
                m_bCurIsSession = true;
                if (formManageDBC.m_bBindMode)
                    this.btnBindStepFile.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_UnBindStepFile);
                else
                    this.btnBindStepFile.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_BindStepFile);
                // Marks the DBC session as edited; this makes the step-file list prompt before
                // another step file is loaded.
                m_bDBCSessionEdit = true;
                bHasLoadDBCFile = formManageDBC.bHasLoadDBCFile;
                // With no DBC file loaded, mainForm's message sub-pack list is emptied; otherwise
                // mainForm takes the manager form's m_MsgPackAddS.
                if (!bHasLoadDBCFile)
                {
                    mainForm.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds.Clear();
                }
                else
                {
                    mainForm.m_MsgSubPackTAddS = formManageDBC.m_MsgPackAddS;
                }
                mainForm.m_btDBCTransMode = formManageDBC.m_btsmbusdbcMode;
                strDBCPath = formManageDBC.strDBCPath;
                strDBCFileFullPath = formManageDBC.strDBCFullPath;
                mainForm.m_StDBCPros = formManageDBC.m_StDBCPros;
                // The DBC path is also stored as a char array in the DBC properties taken from the
                // manager form.
                mainForm.m_StDBCPros.chDBCFilePath = strDBCPath.ToArray<char>();
                // The DBC file list is refreshed only when the manager form has at least one
                // message group.
                if (formManageDBC.m_MsgPackAddS.m_vcMsgSubPackTAdds.Count() > 0)
                {
                    this.listView_DBCFileListFresh(true);
                }
                if (mainForm.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds.Count() > 0)
                {
                    // One record is added for every sub-pack entry in every group, with dwVarID 0,
                    // btDataSrc 2, btToExport 0 and the entry's name; two groups holding 3 and 1
                    // entries give 4 records.
                    for (int i = 0; i < mainForm.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds.Count(); i++)
                    {
                        for (int j = 0; j < mainForm.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT.Count(); j++)
                        {
                            RecordDataSt Item = new RecordDataSt();
                            Item.dwVarID = 0;
                            Item.btDataSrc = 2;
                            Item.btToExport = 0;
                            Item.m_vcchName = new string(mainForm.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT[j].m_vcchName).ToArray();
                            this.mRecordDataStSM.AddRecordDataSt(Item);
                        }
                    }
                }
                formManageDBC.FresshDBCVarSession();
            }
        }

        /// <summary>
        /// 判断此DBC文件是在工程目录下的文件还是规约的session_File
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        private bool bFileFullPathIsSessionFile(string strFilePath)
        {
            // Splits on backslashes with empty parts dropped and compares only the last segment
            // with strSessionPath, using ordinal case-sensitive Equals: "C:\proj\a.dbc" is
            // compared as "a.dbc". A path with forward slashes is not split, so the whole string
            // is compared.
            string[] routePathTmp = strFilePath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
            string fileName = "";
            int nLen = routePathTmp.Length;
            if (nLen > 0)
            {
                fileName = routePathTmp[nLen - 1];
            }
            if (fileName.Equals(strSessionPath))
                return true;
            else
                return false;
        }
        private void listView_DBCFileList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int nHorzPos, nVertPos;
            int x, y;
            // The horizontal scroll offset from GetScrollPos is added to the click X before hit
            // testing, while Y is used as given.
            nHorzPos = mainWindow.GetScrollPos(listView_DBCFileList.Handle, mainWindow.SB_HORZ);
            nVertPos = mainWindow.GetScrollPos(listView_DBCFileList.Handle, mainWindow.SB_VERT);
            x = e.X + nHorzPos;
            y = e.Y;
            Point pointClked = new Point(x, y);
            this.m_MouseButton = e.Button;
            ListViewItem item = listView_DBCFileList.HitTest(pointClked).Item;
            if (item != null)
            {
                m_nDBCFileListCurrRow = this.listView_DBCFileList.Items.IndexOf(item);
            }
            else
            {
                // A click beside the items, for example right of the last column, is retried at x
                // = 5 on the same Y, inside the first column.
                Point pointClked2 = new Point(5, y);
                ListViewItem itemEx = listView_DBCFileList.HitTest(pointClked2).Item;
                if (itemEx != null)
                {
                    m_nDBCFileListCurrRow = this.listView_DBCFileList.Items.IndexOf(itemEx);
                }
                else
                {
                    // As a last resort, Y is shifted by the vertical scroll position times
                    // NEW_COL_SET_VALUE, and row heights are summed starting from the first
                    // column's image height.
                    y = e.Y + nVertPos * NEW_COL_SET_VALUE;

                    int itemHeight = ((ListView)sender).Columns[0].ImageList.ImageSize.Height;
                    if (listView_DBCFileList.Items.Count == 0)
                    {
                        m_nDBCFileListCurrRow = 0;
                    }
                    else
                    {
                        // The first row whose running total exceeds Y is taken: with all heights
                        // 20 and Y = 50, the total is 40 after row 0 and 60 after row 1, so row 1
                        // is chosen; a Y past the last row returns without action.
                        int i = 0;
                        int nSumOfItemWidth = itemHeight;
                        for (i = 0; i < listView_DBCFileList.Items.Count; i++)
                        {
                            nSumOfItemWidth += listView_DBCFileList.Items[i].ImageList.ImageSize.Height;
                            if (nSumOfItemWidth > y)
                            {
                                break;
                            }
                        }
                        if (i >= listView_DBCFileList.Items.Count)
                            return;
                        m_nDBCFileListCurrRow = i;
                    }
                }
            }

            // The row must exist in m_listDBCFileInProject; this also rejects the row 0 set for an
            // empty view when the project list is empty too.
            if (m_nDBCFileListCurrRow >= this.m_listDBCFileInProject.Count)
                return;
            if (m_bResetStep)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ResetStepNotAllowChange));
                return;
            }
            // Permission is checked outside build-test mode, and inside it only when
            // m_bGetBTSCPopedomCode is set.
            if (mainForm.m_eShowMode != EnumShowMode.eShowMode_BuildTest || m_bGetBTSCPopedomCode)
            {
                if (!this.bLoadStepFilePopedom())
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_User_Permis_Error));
                    return;
                }
            }
            if (tabControlMain.SelectedIndex == 2)
            {
                winFormManageDBC formManageDBC = (winFormManageDBC)winLastForm;
                string strDBCName = m_listDBCFileInProject[m_nDBCFileListCurrRow];
                // An existing path ending in ".dbc" is loaded as a DBC file; a listed path that is
                // empty or missing on disk goes to the else branch, which only acts when its last
                // segment names the session file.
                if ("" != strDBCName && System.IO.File.Exists(strDBCName))
                {
                    if (strDBCName.EndsWith(".dbc"))
                    {
                        // With unsaved DBC edits and a plain DBC file current, Yes saves (to
                        // strDBCPathTmp when it ends in ".dbc", otherwise with an empty path) and
                        // aborts if saving fails, No discards the edits, and Cancel aborts.
                        if (formManageDBC.m_bDBCFileEdit)             //如果修改了DBC文件
                        {
                            if (!m_bCurIsSession)
                            {
                                DialogResult dtMsg = MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_DBCFileHasEdited), "", MessageBoxButtons.YesNoCancel);
                                if (dtMsg == DialogResult.Yes)
                                {
                                    string strRootRoute = "";
                                    strRootRoute = this.getRootProjectPath();
                                    byte btOpType = 1;
                                    bool bIsSaveDone = false;
                                    if (formManageDBC.strDBCPathTmp.EndsWith(".dbc"))
                                        bIsSaveDone = formManageDBC.SaveDBCFile(btOpType, true, formManageDBC.strDBCPathTmp, strRootRoute);
                                    else
                                        bIsSaveDone = formManageDBC.SaveDBCFile(btOpType, true, "", strRootRoute);
                                    if (!bIsSaveDone)
                                        return;
                                }
                                else if (dtMsg == DialogResult.Cancel)
                                    return;
                            }
                            else
                            {
                                // With a bound session current, the BoxMode choice decides: 1
                                // binds the edits to the step session and marks it edited, 3 saves
                                // with op type 2, and 4 aborts; a failed bind or save aborts too.
                                // Any other result, or closing the box without OK, continues to
                                // loading.
                                BoxMode boxBondSession = new BoxMode(multLangMng.GetLangStr(EnumLangID.BuildTest_DBCSessionHasEdited));
                                boxBondSession.StartPosition = FormStartPosition.CenterParent;
                                if (boxBondSession.ShowDialog() == DialogResult.OK)
                                {
                                    if (boxBondSession.nResult == 1)
                                    {
                                        if (!formManageDBC.BindToStepSession())
                                            return;
                                        m_bDBCSessionEdit = true;
                                    }
                                    else if (boxBondSession.nResult == 3)
                                    {
                                        string strRootRoute = "";
                                        strRootRoute = this.getRootProjectPath();
                                        if (!formManageDBC.SaveDBCFile(2, true, "", strRootRoute))
                                            return;
                                    }
                                    else if (boxBondSession.nResult == 4)
                                        return;
                                }
                            }
                        }
                        //加载新的文件
                        formManageDBC.LoadDBCFile(strDBCName);
                        // A freshly loaded DBC file leaves session and bind mode, gets the
                        // clicked-row colour, and the button returns to the bind label.
                        m_bCurIsSession = false;
                        formManageDBC.m_bBindMode = false;
                        listView_DBCFileList.Items[m_nDBCFileListCurrRow].BackColor = m_clkRowBackColor;
                        this.btnBindStepFile.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_BindStepFile);
                        // The previous row loses its highlight unless its path is the session
                        // file, which keeps its colour while another DBC file is open.
                        if (m_nDBCFileListLastRow >= 0 && m_nDBCFileListLastRow != m_nDBCFileListCurrRow && m_nDBCFileListCurrRow < listView_DBCFileList.Items.Count)
                        {
                            string strTmpFilePath = m_listDBCFileInProject[m_nDBCFileListLastRow];
                            if (!bFileFullPathIsSessionFile(strTmpFilePath))
                                listView_DBCFileList.Items[m_nDBCFileListLastRow].BackColor = m_defRowBackColor;
                        }
                        m_nDBCFileListLastRow = m_nDBCFileListCurrRow;
                    }
                }
                else
                {
                    if (bFileFullPathIsSessionFile(strDBCName))
                    {
                        // Same save prompt as for a DBC file, except that the save result is
                        // ignored here, so loading continues even if saving fails.
                        if (formManageDBC.m_bDBCFileEdit)             //如果修改了DBC文件
                        {
                            DialogResult dtMsg = MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_DBCFileHasEdited), "", MessageBoxButtons.YesNoCancel);
                            if (dtMsg == DialogResult.Yes)
                            {
                                string strRootRoute = "";
                                strRootRoute = this.getRootProjectPath();
                                byte btOpType = 1;
                                if (formManageDBC.strDBCPathTmp.EndsWith(".dbc"))
                                    formManageDBC.SaveDBCFile(btOpType, true, formManageDBC.strDBCPathTmp, strRootRoute);
                                else
                                    formManageDBC.SaveDBCFile(btOpType, true, "", strRootRoute);
                            }
                            else if (dtMsg == DialogResult.Cancel)
                                return;
                        }
                        // Choosing the session entry switches to bind mode with the file-list
                        // highlight colour and the unbind label, then refreshes the session
                        // variables.
                        m_bCurIsSession = true;
                        listView_DBCFileList.Items[m_nDBCFileListCurrRow].BackColor = m_clkFileListRowBackColor;
                        this.btnBindStepFile.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_UnBindStepFile);
                        formManageDBC.m_bBindMode = true;
                        formManageDBC.FresshDBCVarSession();
                        // Unlike the DBC-file branch, the previous row is reset to the default
                        // colour without the session-file check.
                        if (m_nDBCFileListLastRow >= 0 && m_nDBCFileListLastRow != m_nDBCFileListCurrRow && m_nDBCFileListCurrRow < listView_DBCFileList.Items.Count)
                            listView_DBCFileList.Items[m_nDBCFileListLastRow].BackColor = m_defRowBackColor;
                        m_nDBCFileListLastRow = m_nDBCFileListCurrRow;
                    }
                }
            }
        }

        private void listStepFileList_Click(object sender, System.EventArgs e)
        {

        }

        private void listStepFileList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int nHorzPos, nVertPos;
            int x, y;
            // Row resolution matches the DBC list handler: scroll-adjusted hit test, a retry at x
            // = 5, then the height scan.
            nHorzPos = mainWindow.GetScrollPos(listStepFileList.Handle, mainWindow.SB_HORZ);
            nVertPos = mainWindow.GetScrollPos(listStepFileList.Handle, mainWindow.SB_VERT);
            x = e.X + nHorzPos;
            y = e.Y;
            Point pointClked = new Point(x, y);
            this.m_MouseButton = e.Button;
            ListViewItem item = listStepFileList.HitTest(pointClked).Item;
            if (item != null)
            {
                m_nStepFileListCurrRow = this.listStepFileList.Items.IndexOf(item);
            }
            else
            {
                Point pointClked2 = new Point(5, y);
                ListViewItem itemEx = listStepFileList.HitTest(pointClked2).Item;
                if (itemEx != null)
                {
                    m_nStepFileListCurrRow = this.listStepFileList.Items.IndexOf(itemEx);
                }
                else
                {
                    y = e.Y + nVertPos * NEW_COL_SET_VALUE;

                    int itemHeight = ((ListView)sender).Columns[0].ImageList.ImageSize.Height;
                    if (listStepFileList.Items.Count == 0)
                    {
                        m_nStepFileListCurrRow = 0;
                    }
                    else
                    {
                        int i = 0;
                        int nSumOfItemWidth = itemHeight;
                        for (i = 0; i < listStepFileList.Items.Count; i++)
                        {
                            nSumOfItemWidth += listStepFileList.Items[i].ImageList.ImageSize.Height;
                            if (nSumOfItemWidth > y)
                            {
                                break;
                            }
                        }
                        if (i >= listStepFileList.Items.Count)
                            return;
                        m_nStepFileListCurrRow = i;
                    }
                }
            }

            // Returns only when the row lies beyond both m_listStepFileInProject and the view's
            // items.
            if (m_nStepFileListCurrRow >= this.m_listStepFileInProject.Count && m_nStepFileListCurrRow >= listStepFileList.Items.Count)
                return;
            if (m_bResetStep)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ResetStepNotAllowChange));
                return;
            }
            if (mainForm.m_eShowMode != EnumShowMode.eShowMode_BuildTest || m_bGetBTSCPopedomCode)
            {
                if (!this.bLoadStepFilePopedom())
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_User_Permis_Error));
                    return;
                }
            }
            String strProjectListFile;
            strProjectListFile = m_listStepFileInProject[m_nStepFileListCurrRow];
            // Only existing files ending in ".njob" are loaded; other entries are ignored after
            // the permission checks.
            if ("" != strProjectListFile && System.IO.File.Exists(strProjectListFile))
            {
                if (strProjectListFile.EndsWith(".njob"))
                {
                    // Pending step edits or DBC-session edits prompt before switching; when the
                    // session was edited, its message replaces the step-file one.
                    if (m_bStepFileEdit || m_bDBCSessionEdit)
                    {
                        string strInfo = multLangMng.GetLangStr(EnumLangID.BuildTest_StepFileHasEdited);
                        if (m_bDBCSessionEdit)
                            strInfo = multLangMng.GetLangStr(EnumLangID.BuildTest_StepDBCSessionHasEdited);
                        DialogResult dtMsg = MessageBox.Show(strInfo, "", MessageBoxButtons.YesNoCancel);
                        if (dtMsg == DialogResult.Yes)
                        {
                            System.Windows.Forms.SaveFileDialog saveFileDialog = null;
                            // The Save As dialog repeats until the chosen name has no character in
                            // the range 0x4E00 to 0x9FBB; finding one sets bFileNameOK, shows the
                            // error and loops. Cancelling the dialog returns without loading the
                            // clicked file.
                            while (true)
                            {
                                saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                                String strTile = multLangMng.GetLangStr(EnumLangID.BuildTest_SaveAsStepFile);
                                saveFileDialog.Title = strTile;
                                saveFileDialog.FileName = "StepFile1";
                                // The filter offers three formats in this order: njob, sdu and
                                // 000, each label prefixed with the localized step-file text.
                                string strFilter = multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                                strFilter += " BTS9系列(*.njob)|*.njob|";
                                strFilter += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                                strFilter += " arbin格式(*.sdu)|*.sdu|";
                                strFilter += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                                strFilter += " maccor格式(*.000)|*.000||";
                                saveFileDialog.Filter = strFilter;
                                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                                    return;
                                bool bFileNameOK = false;
                                char[] arrOpName = saveFileDialog.FileName.ToCharArray();
                                // The whole FileName is scanned, directory included, so a folder
                                // name containing such a character is rejected as well.
                                for (int i = 0; i < arrOpName.Length; i++)
                                {
                                    if (arrOpName[i] >= 0x4E00 && arrOpName[i] <= 0x9FBB)
                                    {
                                        bFileNameOK = true;
                                        break;
                                    }
                                }
                                if (!bFileNameOK)
                                    break;
                                else
                                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileNameStringError));
                            }
                            string strSaveFileName = saveFileDialog.FileName;
                            // The full chosen path goes to saveStepFile, then the project-name box
                            // is updated.
                            saveStepFile(strSaveFileName, true);
                            this.txtProjectNameInputEdit(true);
                        }
                        else if (dtMsg == DialogResult.Cancel)
                            return;
                    }
                    // The highlight is set before loading, so it stays even if loadStepFile fails;
                    // only a successful load is added to the history.
                    listStepFileList.Items[m_nStepFileListCurrRow].BackColor = m_clkFileListRowBackColor;
                    if (loadStepFile(strProjectListFile))
                    {
                        addStepFileToHistory(strProjectListFile);
                    }

                    // The previous row goes back to the default colour only when it differs from
                    // the new row and still exists in the view.
                    if (m_nStepFileListLastRow >= 0 && m_nStepFileListLastRow != m_nStepFileListCurrRow && m_nStepFileListLastRow < listStepFileList.Items.Count)
                        listStepFileList.Items[m_nStepFileListLastRow].BackColor = m_defRowBackColor;
                    m_nStepFileListLastRow = m_nStepFileListCurrRow;
                }
            }
        }

        private void listDftStyleStepCfg_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Releasing Ctrl clears the flag KeyDown set, so arrow keys stop keeping earlier
            // selections.
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                m_bCtrl = false;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.ShiftKey)
            {
                // Releasing Shift clears its flag and drops the anchor row to -1.
                m_bShift = false;
                nShiftFirstRow = -1;
            }
        }

    }
}
