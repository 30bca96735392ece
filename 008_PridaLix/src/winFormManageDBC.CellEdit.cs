/*
 * Backs the editable message-and-signal grid of the DBC manager form, where a grid row index is
 * also the index of its MsgSubPack entry in m_vcMsgSubPack. strCtrl_Leave checks the text typed
 * into one cell, normalises it, stores it in that entry and sets m_bDBCFileEdit when a stored
 * value really changes. A trailing placeholder row whose ID cell reads "*" sits at the end of the
 * list; giving it a message ID fills it with defaults and appends a new placeholder. The form
 * keeps a working set of fields ending in Tmp beside a committed set: LoadDBCFile and
 * FresshDBCVarSession fill the working set, BindToStepSession copies it into the committed set,
 * and UnBindToStepSession clears the committed set. The edit* methods lay an owner-drawn combo box
 * over one grid cell and keep that cell in the combo's Tag, and ComboxCtrl_Leave hides the dynamic
 * controls again.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Linq;

namespace PridaLix
{
    public partial class winFormManageDBC : Form
    {
        #region

        /////////////////////////////////
        private void UpdateSpaceDataItem()
        {
            string strTmpShow = "";

            // Appends a grid row only; unlike AddDataItem it adds no MsgSubPack to m_vcMsgSubPack.
            // The order number shown is the current list count, not count + 1, and the address
            // comes from the first entry rather than the last.
            dataGridView.Rows.Add();
            if (dataGridView.Rows.Count > 0)
            {
                DataGridViewRow dtRow =
                    dataGridView.Rows[
                        dataGridView.Rows.Count - 1];

                int nAddress = 0;
                // With an empty list the address stays 0 and is shown as "00".
                if (m_vcMsgSubPack.Count() > 0)
                {
                    nAddress =
                        m_vcMsgSubPack[0].m_btAddress;
                }

                int nOrderNo = m_vcMsgSubPack.Count();

                dtRow.Cells[0].Value = nOrderNo.ToString();
                // The address is shown as lowercase hex padded to two digits, e.g. 10 gives "0a"
                // and 255 gives "ff".
                strTmpShow =
                    Convert.ToString(nAddress, 16).PadLeft(2, '0');
                dtRow.Cells[1].Value = strTmpShow;
                // A "*" in the ID column marks the placeholder; strCtrl_Leave returns without
                // committing anything while that cell still reads "*".
                strTmpShow = "*";
                dtRow.Cells[2].Value = strTmpShow;

            }
        }

        /////////////////////////////////
        private void AddDataItem(DataGridViewRow dtRow)
        {
            // Builds the placeholder entry for a row the caller already holds: flagged as a space
            // row, message ID 0, and appended so the row's index equals its list index.
            MsgSubPack stMsgSubPack = new MsgSubPack();
            stMsgSubPack.m_bSpaceRow = true;

            string strTmpShow = "";
            int nAddress = 0;
            // The placeholder inherits the address of the last entry; an empty list gives 0.
            if (m_vcMsgSubPack.Count() > 0)
            {
                nAddress =
                    m_vcMsgSubPack[m_vcMsgSubPack.Count() - 1].m_btAddress;
            }

            // Order numbers are 1-based: with 4 entries already in the list, the new row shows 5.
            int nOrderNo = m_vcMsgSubPack.Count() + 1;

            dtRow.Cells[0].Value = nOrderNo.ToString();
            strTmpShow =
                Convert.ToString(nAddress, 16).PadLeft(2, '0');
            // The stored address is the same number as the one shown, cut to one byte.
            stMsgSubPack.m_btAddress = (byte)(nAddress);
            dtRow.Cells[1].Value = strTmpShow;
            strTmpShow = "*";
            dtRow.Cells[2].Value = strTmpShow;
            stMsgSubPack.m_dwMsgID = 0x00;

            // Appended last, after the cells are filled; strCtrl_Leave treats the entry at index
            // Count - 1 as the placeholder to promote when it gets an ID.
            m_vcMsgSubPack.Add(stMsgSubPack);
        }

        /////////////////////////////////////
        public void BindToStepFile()
        {
            // Toggles binding. The bool from BindToStepSession is dropped here, so a failed bind
            // simply leaves m_bBindMode false.
            if (m_bBindMode)
            {
                UnBindToStepSession();
            }
            else
            {
                BindToStepSession();
            }
        }

        /////////////////////////////////////////////
        public void UnBindToStepSession()
        {
            // Empties both the committed and the working added-pack lists, so nothing of the last
            // session is kept; the committed paths and the loaded flag are cleared too.
            m_MsgPackAddS.m_vcMsgSubPackTAdds.Clear();
            m_MsgPackAddSTmp.m_vcMsgSubPackTAdds.Clear();
            strDBCPath = "";
            strDBCFullPath = "";
            bHasLoadDBCFile = false;
            // model
            m_StDBCPros.m_StDBCPros.m_btTrafMode =
                TagBusType.eModeI2C;
            // Together with the I2C mode set just above, this resets the committed bus settings to
            // pull-resistor option 0x03; the other fields of m_StDBCPros keep their values.
            m_StDBCPros.m_StDBCPros.m_btPullRes = 0x03;
            
            // Cleared last, so the next BindToStepFile call binds again.
            m_bBindMode = false;
        }

        /////////////////////////////////////
        public bool BindToStepSession()
        {
            // TransMsgToMsgPackAdd must succeed first; if it fails, nothing committed changes and
            // false is returned.
            if (!TransMsgToMsgPackAdd())
            {
                return false;
            }
            else
            {
                // The committed list is emptied before it is passed by ref to the working copy's
                // CopyDeep, the reverse of the call in FresshDBCVarSession.
                m_MsgPackAddS.m_vcMsgSubPackTAdds.Clear();
                m_MsgPackAddSTmp.CopyDeep(ref m_MsgPackAddS);
                // The committed m_StDBCPros is handed over by ref here, after the pack copy and
                // before the path fields.
                UpdateShowToDBCPros(ref m_StDBCPros);
                // Each working Tmp field is now copied into its committed twin: path, full path,
                // loaded flag and bus mode.
                strDBCPath = strDBCPathTmp;
                strDBCFullPath = strDBCFullPathTmp;
                bHasLoadDBCFile = bHasLoadDBCFileTmp;
                m_btsmbusdbcMode = m_btsmbusdbcModeTmp;
                // The edit flag is cleared on a successful bind, so any later change made through
                // strCtrl_Leave sets it again.
                m_bDBCFileEdit = false;
                m_bBindMode = true;
                
            }

            return true;
        }

        /////////////////////////////////////////////
        public void LoadDBCFile(string strLoadFile)
        {
            // The file is read into a fresh MsgPackS, so a failed load leaves the current working
            // pack as it was.
            MsgPackS stMsgPackSTmp = new MsgPackS();
            // The edit flag is reset before the load, whatever its outcome.
            m_bDBCFileEdit = false; 
            // strLoadFile is passed by ref, so the path shown and split below is whatever
            // LoadFromDBCFile leaves in it.
            if (stMsgPackSTmp.LoadFromDBCFile(ref strLoadFile))
            {
                // The old working pack's message list is emptied before the field is pointed at
                // the newly loaded pack.
                m_MsgPackSTmp.m_vcMsgPack.Clear();
                m_MsgPackSTmp = stMsgPackSTmp;
                textDBCPath.Text = strLoadFile;
                string strTmp = strLoadFile;
                strDBCFullPathTmp = strLoadFile;
                
                // Only the last backslash-separated segment is kept: "C:\dbc\bus.dbc" splits into
                // "C:", "dbc" and "bus.dbc", giving "bus.dbc".
                string[] resPath = strTmp.Split(new string[] { "\\" }, 
                    StringSplitOptions.RemoveEmptyEntries);

                int nCount = resPath.Length;
                string strDBCFileTmpName = "";
                // An empty path yields no segments, so the name stays empty.
                if (nCount > 0)
                {
                    strDBCFileTmpName = resPath[nCount - 1];      
                }

                string strFileName = "";
                // The name is kept only when it ends in lowercase ".dbc"; "bus.DBC" or "bus.txt"
                // leave strFileName empty.
                if (strDBCFileTmpName.EndsWith(".dbc"))
                {
                    strFileName = strDBCFileTmpName;
                   
                }

                bHasLoadDBCFileTmp = true;
                strDBCPathTmp = strFileName;
                // The bare file name, not the full path, is what goes into the working file
                // properties.
                m_MsgPackSTmp.m_StDBCFilePros.
                   chDBCFilePath = strDBCPathTmp.ToArray();
                // Working DBC properties are taken from the loaded file and then shown in the
                // controls, which also sets m_btsmbusdbcModeTmp.
                m_StDBCProsTmp = m_MsgPackSTmp.m_StDBCFilePros;
                // 进行界面显示
                UpdateToShowDBCPros(bHasLoadDBCFileTmp,
                    m_StDBCProsTmp);
                
                // Both the working added list and the grid's entry list are emptied before
                // TransMsgPackSToVector runs, so no entry of the previous file remains.
                m_MsgPackAddSTmp.m_vcMsgSubPackTAdds.Clear();
                m_vcMsgSubPack.Clear();
                TransMsgPackSToVector();

                // A new load only drops the bound flag; the committed set stays as it was until
                // BindToStepSession or UnBindToStepSession runs.
                m_bBindMode = false;
                FreshFormMangeDBCList();
            }
            else
            {
                // On a failed load only a localized error is shown; apart from m_bDBCFileEdit,
                // working state is unchanged.
                MessageBox.Show(
                    multLangMng.GetLangStr(EnumLangID.BuildTest_LoadDBCError));
            }
        }

        ////////////////////////////////////
        public void FresshDBCVarSession()
        {
            // Throws away working edits: the working added list and the grid entries are emptied,
            // then every working field is reloaded from its committed twin, the reverse of
            // BindToStepSession.
            m_MsgPackAddSTmp.m_vcMsgSubPackTAdds.Clear();
            m_vcMsgSubPack.Clear();
            strDBCPathTmp = strDBCPath;
            // Here the committed pack is the receiver and the just-emptied working copy the ref
            // argument.
            m_MsgPackAddS.CopyDeep(ref m_MsgPackAddSTmp);
            strDBCFullPathTmp = strDBCFullPath;
            bHasLoadDBCFileTmp = bHasLoadDBCFile;
            m_btsmbusdbcModeTmp = m_btsmbusdbcMode;
            m_StDBCProsTmp = m_StDBCPros;
            // The grid entries are rebuilt only after the working set is restored, and before the
            // controls and the list are refreshed.
            TransDataToDlgVector();
            // 进行界面显示
            UpdateToShowDBCPros(bHasLoadDBCFileTmp,
                m_StDBCProsTmp);
            // 界面更新 
            FreshFormMangeDBCList();
        }

        ///////////////////////////////////////////
        private void UpdateToShowDBCPros(bool bLoadDBCFile, DBCFilePros mStDBCPros)
        {
            // Besides filling the controls, this overwrites m_btsmbusdbcModeTmp, which
            // strCtrl_Leave reads to decide whether a message name follows its signal name.
            m_btsmbusdbcModeTmp = mStDBCPros.m_StDBCPros.m_btTrafMode;
            // The combo order is fixed: index 1 is SMBus, index 2 is I2C, and any other mode falls
            // to index 0.
            if (m_btsmbusdbcModeTmp == TagBusType.eModeSMBus)
            {
                CombTrafMode.SelectedIndex = 1;
            }
            else
            {
                if (m_btsmbusdbcModeTmp == TagBusType.eModeI2C)
                {
                    CombTrafMode.SelectedIndex = 2;
                }
                else
                {
                    CombTrafMode.SelectedIndex = 0;
                }
            }

            // These use the stored byte directly as the item index, so each value must be below
            // its combo's item count or SelectedIndex throws ArgumentOutOfRangeException.
            CombCRCSel.SelectedIndex 
                = (int)mStDBCPros.m_StDBCPros.m_btCRCType;
            cBxPortVolt.SelectedIndex = 
                (int)mStDBCPros.m_StDBCPros.m_btPortVolt;
            cBxPullRes.SelectedIndex =
                (int)mStDBCPros.m_StDBCPros.m_btPullRes;
            // Port, interval and the two rates are shown as plain decimal text.
            textBoxPort.Text =
                mStDBCPros.m_StDBCPros.m_btPortNo.ToString();
            textBoxInterval.Text =
                mStDBCPros.m_StDBCPros.m_btInterval.ToString();

            textBoxFlexibleRate.Text =
                mStDBCPros.m_StDBCPros.dwFlexibleRate.ToString();

            textBoxNominalRate.Text =
                mStDBCPros.m_StDBCPros.dwNominalRate.ToString();
        }

        /////////////////////////////////////////
        private string getCmboxStrByIndex(int nIndex, int nClm)
        {
            // Maps a stored index to the text its combo column shows; a column not handled here
            // yields an empty string.
            string strRes = "";
            // Update-rate column: 0 and 1 have their own text and any other value shows the low
            // refresh rate, so the default of 3 set in strCtrl_Leave shows as FreshLow.
            if (nClm == 9)
            {
                if (nIndex == 0)
                {
                    strRes = multLangMng.GetLangStr(
                        EnumLangID.BuildTest_Decode);
                }
                else
                {
                    if (nIndex == 1)
                    {
                        strRes = multLangMng.GetLangStr(
                            EnumLangID.BuildTest_FreshOnce);
                    }
                    else
                    {
                        strRes = multLangMng.GetLangStr(
                            EnumLangID.BuildTest_FreshLow);
                    }
                }
            }
            else if (nClm == NEW_COL_ENDIAN)
            {
                // Only 1 means big endian; 0 and every other value show little endian.
                if (nIndex == 1)
                {
                    strRes = multLangMng.GetLangStr(
                        EnumLangID.BuildTest_BigEnDian);
                }
                else
                {
                    strRes = multLangMng.GetLangStr(
                        EnumLangID.BuildTest_LittleEnDian);
                }
            }
            else if (nClm == NEW_COL_DATA_TYPE)
            {
                // Indexes above 6 give an empty string; callers must pass a non-negative index.
                if (nIndex <= 6)
                {
                    strRes = strDataTypeList[nIndex];
                }
            }
            else if (nClm == NEW_COL_SHOW_TYPE)
            {
                // Indexes above 2 give an empty string; the same non-negative rule applies.
                if (nIndex <= 2)
                {
                    strRes = strShowTypeList[nIndex];
                }
            }

            return strRes;
        }

        /////////////////////////////////////////
        private bool bHexFitsUInt32(string strHex)
        {
            // Only overflow is caught, so text that is not hex still throws FormatException;
            // callers test Misc.IsHexNumNonLen first and rely on && stopping early. "FFFFFFFF"
            // returns true, while the nine digits "100000000" overflow and return false.
            try
            {
                Convert.ToUInt32(strHex, 16);
                return true;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        /////////////////////////////////////////
        private bool bCheckFullNameUnique(string msgName, int nRow)
        {
            // Compares the candidate only with the names of custom variables in m_AddConstomVarS,
            // exact and case-sensitive; names of other grid entries are not checked.
            bool bRes = true;
            string strSource = msgName;

            if (bRes)
            {
                for (int j = 0; j < m_AddConstomVarS.m_vcConstomVar.Count; j++)
                {
                    string strNameMi = 
                        new string(m_AddConstomVarS.m_vcConstomVar[j].
                        m_vcchName);
                    // Stops at the first clash, after one localized message that ends with the
                    // clashing name.
                    if (strNameMi == strSource)
                    {
                        bRes = false;
                        MessageBox.Show(
                            multLangMng.GetLangStr(
                            EnumLangID.BuildTest_MessageSignalNameRepeat) + " "
                            + multLangMng.GetLangStr(
                            EnumLangID.BuildTest_CertainVar) + " : "
                            + strSource);
                        break;
                    }
                }
            }

            return bRes;
        }

        /////////////////////////////////////////
        private void strCtrl_Leave(int nCurrClm, int nCurrRow, string txtCtrl)
        {
            // Commits one cell's text to the entry at the same index; a row outside the list is
            // ignored. Accepted input falls through to the final write-back of the normalised
            // text, while rejected input returns early and leaves the entry unchanged.
            if ((nCurrRow >= 0) && (nCurrRow < m_vcMsgSubPack.Count))
            {
                int nIndex = nCurrRow;
                string strCtrlTmp = txtCtrl;
                // Trimmed first, so the length limits and the empty check below see the text
                // without outer spaces.
                strCtrlTmp = strCtrlTmp.Trim();
                MsgSubPack stMsgSubPackCurr = m_vcMsgSubPack[nIndex];

                // Cleared before any branch runs, including those that return early.
                m_bEditStatus = false;
                // Column 1, address: hex with an optional 0x or 0X prefix; only the last 8 hex
                // digits are converted and only the low byte is stored.
                if (nCurrClm == 1)
                {
                    uint nCheckTmp = 0;
                    if (Misc.IsHexNumNonLen(strCtrlTmp))
                    {
                        // Example: "0x7" loses its prefix, converts to 7 and is shown back as
                        // "07".
                        string strHex = strCtrlTmp.StartsWith("0x") || strCtrlTmp.StartsWith("0X") ?
                            strCtrlTmp.Substring(2) : strCtrlTmp;
                        // Keeping at most 8 digits means the conversion cannot overflow:
                        // "123456789" becomes "23456789".
                        nCheckTmp = Convert.ToUInt32(strHex.Length > 8 ?
                            strHex.Substring(strHex.Length - 8) : strHex, 16);
                        strCtrlTmp =
                            Convert.ToString(nCheckTmp, 16).PadLeft(2, '0');
                    }
                    else
                    {
                        // Rejected text is put back in the cell as typed and the entry keeps its
                        // old address.
                        dataGridView.Rows[nIndex].
                            Cells[nCurrClm].Value = strCtrlTmp;
                        MessageBox.Show(
                            multLangMng.GetLangStr(
                            EnumLangID.BuildTest_InPutHexNum2Len));
                        return;
                    }

                    // The edit flag is set only when the stored byte changes; typing "0x05" over
                    // an address of 5 leaves it alone.
                    if ((byte)(nCheckTmp) != stMsgSubPackCurr.m_btAddress)
                    {
                        m_bDBCFileEdit = true;
                    }

                    stMsgSubPackCurr.m_btAddress = (byte)(nCheckTmp);
                }
                else if (nCurrClm == 2)
                {
                    // A cell still reading "*" is the untouched placeholder and is not committed.
                    if (strCtrlTmp.Equals("*"))
                    {
                        return;
                    }

                    uint nCheckTmp = 0;
                    // Accepted input is hex that fits 32 bits; it is shown back as lowercase hex
                    // of at least two digits, e.g. "1F" becomes "1f".
                    if (Misc.IsHexNumNonLen(strCtrlTmp) && bHexFitsUInt32(strCtrlTmp))
                    {
                        nCheckTmp = Convert.ToUInt32(strCtrlTmp, 16);
                        strCtrlTmp =
                            Convert.ToString(nCheckTmp, 16).PadLeft(2, '0');
                        if (nCheckTmp != stMsgSubPackCurr.m_dwMsgID)
                        {
                            m_bDBCFileEdit = true;
                        }

                        stMsgSubPackCurr.m_dwMsgID = nCheckTmp;
                        
                        // Giving the trailing placeholder a real ID promotes it to a signal with
                        // defaults and then appends a new placeholder; editing the ID of any
                        // earlier row changes only the ID.
                        if (nIndex == m_vcMsgSubPack.Count - 1)
                        {
                            string strTmp = "";
                            // Here Count equals nIndex + 1, so with three entries both names
                            // become "Name3" and the unique name "3_Name3", the same 1-based row
                            // prefix column 4 uses.
                            strTmp = "Name" + m_vcMsgSubPack.Count.ToString();
                            stMsgSubPackCurr.m_vcchMsgName = strTmp.ToArray();
                            dataGridView.Rows[nIndex].
                                Cells[3].Value = strTmp;
                            
                            strTmp = "Name" + m_vcMsgSubPack.Count.ToString();
                            stMsgSubPackCurr.m_vcchName = strTmp.ToArray();
                            dataGridView.Rows[nIndex].
                                Cells[4].Value = strTmp;
                            // set default for others
                            stMsgSubPackCurr.m_bSpaceRow = false;
                            // 是否为扩展
                            dataGridView.Rows[nIndex].
                                Cells[6].Value = false;
                            // The defaults agree with each other: 2 bytes and 16 valid bits from
                            // bit 0, so the byte-count and valid-bit limits below already hold.
                            stMsgSubPackCurr.m_btMsgByteCount = 2;
                            dataGridView.Rows[nIndex].
                                Cells[5].Value = "2";
                            stMsgSubPackCurr.m_dwMultiPlexValue = 0x00;
                            dataGridView.Rows[nIndex].
                                Cells[8].Value = "00000000";
                            // The update rate of 3 is shown through getCmboxStrByIndex, which maps
                            // any value above 1 to FreshLow.
                            stMsgSubPackCurr.m_btUpdateRate = 3;
                            dataGridView.Rows[nIndex].
                                Cells[9].Value =
                                getCmboxStrByIndex(3, 9);

                            stMsgSubPackCurr.m_btDataMode = 0;
                            dataGridView.Rows[nIndex].
                                Cells[NEW_COL_ENDIAN].Value =
                                getCmboxStrByIndex(0, NEW_COL_ENDIAN);

                            // The stored unsigned type is shown using entry 0 of strDataTypeList.
                            stMsgSubPackCurr.m_btDataType =
                                DBCValueType.eDBCValType_UnSigned;
                            dataGridView.Rows[nIndex].
                                Cells[NEW_COL_DATA_TYPE].Value =
                                getCmboxStrByIndex(0, NEW_COL_DATA_TYPE);

                            stMsgSubPackCurr.m_dwStartBit = 0;
                            dataGridView.Rows[nIndex].
                                Cells[NEW_COL_START_BIT].Value = "0";

                            stMsgSubPackCurr.m_dwBisCount = 16;
                            dataGridView.Rows[nIndex].
                                Cells[NEW_COL_VALID_BIT].Value = "16";

                            stMsgSubPackCurr.m_btShowType = 0;
                            dataGridView.Rows[nIndex].
                                Cells[NEW_COL_SHOW_TYPE].Value =
                                getCmboxStrByIndex(0, NEW_COL_SHOW_TYPE);

                            dataGridView.Rows[nIndex].
                                Cells[NEW_COL_UNIT].Value = "";

                            stMsgSubPackCurr.m_dFactor = 1.0;
                            dataGridView.Rows[nIndex].
                                Cells[16].Value = "1.0";

                            stMsgSubPackCurr.m_dOffset = 0.0;
                            dataGridView.Rows[nIndex].
                                Cells[NEW_COL_OFFSET].Value = "0.0";

                            // The unique name is built from the signal name just set, prefixed
                            // with the 1-based row number.
                            string strUninqueNameTmp = "";
                            strUninqueNameTmp =
                                new string(stMsgSubPackCurr.m_vcchName);
                            strUninqueNameTmp =
                                m_vcMsgSubPack.Count.ToString() + 
                                "_" +
                                strUninqueNameTmp;
                            stMsgSubPackCurr.m_vcchUniqueName =
                                strUninqueNameTmp.ToArray();

                            // Called last, once this entry is no longer flagged as a space row.
                            AddSpaceDataItem();
                        }
                    }
                    else
                    {
                        // Rejected text is put back as typed and a message shown; the placeholder
                        // is not promoted.
                        dataGridView.Rows[nIndex].Cells[nCurrClm].Value =
                            strCtrlTmp;
                        MessageBox.Show(
                            multLangMng.GetLangStr(
                            EnumLangID.BuildTest_InPutHexNum2Len));
                        return;
                    }
                }
                else if (nCurrClm == 3)
                {
                    // Column 3, message name: cut to 32 characters and refused if it starts with a
                    // digit such as "1abc"; a refusal returns before the cell is rewritten.
                    if (strCtrlTmp.Length > 32)
                    {
                        strCtrlTmp = strCtrlTmp.Substring(0, 32);
                    }
                    for (int j = 0; j <= 9; j++)
                    {
                        if (strCtrlTmp.StartsWith(j.ToString()))
                        {
                            MessageBox.Show(
                                multLangMng.GetLangStr(
                                EnumLangID.BuildTest_ConstomVarNameErrorRetryInput));
                            return;
                        }
                    }
                    // The edit flag is set only when the text differs from the stored name.
                    string strOrig = new string(stMsgSubPackCurr.m_vcchMsgName); 
                    if(!strOrig.Equals(strCtrlTmp))
                    {
                        m_bDBCFileEdit = true;
                    }
                    stMsgSubPackCurr.m_vcchMsgName = strCtrlTmp.ToArray();
                }
                else if (nCurrClm == 4)
                {
                    // Column 4, signal name: the same 32-character cut and digit rule as column 3,
                    // plus a clash check against custom variable names.
                    if (strCtrlTmp.Length > 32)
                    {
                        strCtrlTmp = strCtrlTmp.Substring(0, 32);
                    }
                    for (int j = 0; j <= 9; j++)
                    {
                        if (strCtrlTmp.StartsWith(j.ToString()))
                        {
                            MessageBox.Show(
                                multLangMng.GetLangStr(
                                EnumLangID.BuildTest_ConstomVarNameErrorRetryInput));
                            return;
                        }
                    }
                    string strNameOrg = new string(stMsgSubPackCurr.m_vcchName);
                    // A name already used by a custom variable is rejected. The original name is
                    // put back, so the following comparison then finds no change.
                    if (!bCheckFullNameUnique(strCtrlTmp, nCurrRow))
                    {
                        stMsgSubPackCurr.m_vcchName = strNameOrg.ToArray();
                        strCtrlTmp = strNameOrg;
                    }
                    // After a reverted clash this comparison sees the original name, so no edit is
                    // flagged.
                    if (!strNameOrg.Equals(strCtrlTmp))
                    {
                        m_bDBCFileEdit = true;
                    }
                    stMsgSubPackCurr.m_vcchName = strCtrlTmp.ToArray();
                    // Outside CAN bus mode the message name is kept equal to the signal name; in
                    // CAN mode it is left to column 3.
                    if (m_btsmbusdbcModeTmp != TagBusType.eModeCanBus)
                    {
                        stMsgSubPackCurr.m_vcchMsgName = strCtrlTmp.ToArray();
                    }
                    // The unique name is the 1-based row, "_", then the name: row index 0 named
                    // "Temp" gives "1_Temp". It is rebuilt even when the name was reverted.
                    string strUninqueNameTmp = strCtrlTmp;
                    strUninqueNameTmp = (nCurrRow + 1).ToString() +
                        "_" +
                        strUninqueNameTmp;
                    stMsgSubPackCurr.m_vcchUniqueName =
                        strUninqueNameTmp.ToArray();
                }
                else if (nCurrClm == 5)
                {
                    // Column 5, byte count: capped at 64. Text Misc.IsNumber refuses leaves the
                    // stored count at 0.
                    uint strCheckTmp = 0;
                    if (Misc.IsNumber(strCtrlTmp))
                    {
                        // Digits too large for uint fail TryParse and become uint.MaxValue, so
                        // they are capped to 64 as well.
                        if (!uint.TryParse(strCtrlTmp, out strCheckTmp))
                        {
                            strCheckTmp = uint.MaxValue;
                        }
                        if (strCheckTmp > 64)
                        {
                            strCheckTmp = 64;
                            strCtrlTmp = strCheckTmp.ToString();
                        }
                    }

                    if ((byte)(strCheckTmp) != stMsgSubPackCurr.m_btMsgByteCount)
                    {
                        m_bDBCFileEdit = true;

                    }
                    stMsgSubPackCurr.m_btMsgByteCount = (byte)(strCheckTmp);
                    // Keeps the valid bits within the message: with 1 byte and 16 bits the bits
                    // drop to 8, and a bit count of 0 is filled to the full width.
                    if (stMsgSubPackCurr.m_dwBisCount >
                        stMsgSubPackCurr.m_btMsgByteCount * 8
                        ||
                        stMsgSubPackCurr.m_dwBisCount == 0)
                    {
                        stMsgSubPackCurr.m_dwBisCount =
                            stMsgSubPackCurr.m_btMsgByteCount * 8u;
                        dataGridView.Rows[nIndex].Cells[NEW_COL_VALID_BIT].Value =
                            stMsgSubPackCurr.m_dwBisCount.ToString();
                    }
                    // 2017-01-07 添加写数据的进度位数修复
                    if (stMsgSubPackCurr.m_btToWrite == 1)
                    {
                        // Entries with m_btToWrite of 1 always span the whole message: start bit 0
                        // and bits equal to bytes × 8, e.g. 4 bytes give 32.
                        stMsgSubPackCurr.m_dwStartBit = 0;
                        dataGridView.Rows[nIndex].Cells[NEW_COL_START_BIT].Value = "0";
                        stMsgSubPackCurr.m_dwBisCount = stMsgSubPackCurr.m_btMsgByteCount * 8u;
                        dataGridView.Rows[nIndex].Cells[NEW_COL_VALID_BIT].Value =
                            stMsgSubPackCurr.m_dwBisCount.ToString();
                    }
                }
                else if (nCurrClm == 8)
                {
                    // Column 8, multiplex value: hex that fits 32 bits. Only an entry that has or
                    // is a switch keeps it; any other entry is reset to 0 and shown as "00000000"
                    // without setting the edit flag.
                    uint dwCheckTmp = 0;
                    if (Misc.IsHexNumNonLen(strCtrlTmp) && bHexFitsUInt32(strCtrlTmp))
                    {
                        if (stMsgSubPackCurr.m_bHasSwitch ||
                            stMsgSubPackCurr.m_bIsSwitch)
                        {
                            // The accepted text is written back as typed, not reformatted.
                            dwCheckTmp = Convert.ToUInt32(strCtrlTmp, 16);
                            if (dwCheckTmp != stMsgSubPackCurr.m_dwMultiPlexValue)
                            {
                                m_bDBCFileEdit = true;
                            }
                            stMsgSubPackCurr.m_dwMultiPlexValue = dwCheckTmp;
                        }
                        else
                        {
                            strCtrlTmp = "00000000";
                            stMsgSubPackCurr.m_dwMultiPlexValue = 0;
                        }
                    }
                    else
                    {
                        // Rejected text stays in the cell as typed, with a hex-input message.
                        dataGridView.Rows[nIndex].
                            Cells[nCurrClm].Value = strCtrlTmp;
                        MessageBox.Show(
                            multLangMng.GetLangStr(
                            EnumLangID.BuildTest_InPutHexadecimalNum));
                        return;
                    }
                }
                else if (nCurrClm == NEW_COL_START_BIT)
                {
                    // Start bit: non-numeric text stores 0; no upper limit is applied in this
                    // branch.
                    uint strCheckTmp = 0;
                    if (Misc.IsNumber(strCtrlTmp))
                    {
                        strCheckTmp = Convert.ToUInt32(strCtrlTmp);
                    }
                    if (strCheckTmp != stMsgSubPackCurr.m_dwStartBit)
                    {
                        m_bDBCFileEdit = true;
                    }
                    stMsgSubPackCurr.m_dwStartBit = strCheckTmp;
                }
                else if (nCurrClm == NEW_COL_VALID_BIT)
                {
                    // Valid bits: capped at byte count × 8, so 20 with 2 bytes becomes 16;
                    // non-numeric text stores 0.
                    uint strCheckTmp = 0;
                    if (Misc.IsNumber(strCtrlTmp))
                    {
                        strCheckTmp = Convert.ToUInt32(strCtrlTmp);
                        if (strCheckTmp > 
                            stMsgSubPackCurr.m_btMsgByteCount * 8)
                        {
                            strCheckTmp = 
                                stMsgSubPackCurr.m_btMsgByteCount * 8u;
                            strCtrlTmp = 
                                strCheckTmp.ToString();
                        }
                    }
                    if (strCheckTmp != stMsgSubPackCurr.m_dwBisCount)
                    {
                        m_bDBCFileEdit = true;
                    }
                    stMsgSubPackCurr.m_dwBisCount = strCheckTmp;
                }
                else if (nCurrClm == NEW_COL_UNIT)
                {
                    // Unit: cut to 8 characters; an empty unit is accepted.
                    if (strCtrlTmp.Length > 8)
                    {
                        strCtrlTmp = strCtrlTmp.Substring(0, 8);
                    }
                    string strOrig = 
                        new string(stMsgSubPackCurr.m_vcchUnitName);
                    if (!strOrig.Equals(strCtrlTmp))
                    {
                        m_bDBCFileEdit = true;
                    }
                    stMsgSubPackCurr.m_vcchUnitName = strCtrlTmp.ToArray();
                }
                else if (nCurrClm == 16)
                {
                    // Factor (column 16): text Misc.IsMinusNumber accepts is parsed as a double
                    // and tidied by delZero, except the exact default "1.0"; any other text stores
                    // 0.
                    double dScaleTmp = 0;
                    if (Misc.IsMinusNumber(strCtrlTmp))
                    {
                        dScaleTmp = Convert.ToDouble(strCtrlTmp);
                        if (!strCtrlTmp.Equals("1.0"))
                        {
                            strCtrlTmp = delZero(strCtrlTmp);
                        }
                    }
                    if (dScaleTmp != stMsgSubPackCurr.m_dFactor)
                    {
                        m_bDBCFileEdit = true;
                    }
                    stMsgSubPackCurr.m_dFactor = dScaleTmp;

                }
                else if (nCurrClm == NEW_COL_OFFSET)
                {
                    // Offset: same handling as the factor, with "0.0" as the text left untouched;
                    // any other rejected text stores 0.
                    double dScaleTmp = 0;
                    if (Misc.IsMinusNumber(strCtrlTmp))
                    {
                        dScaleTmp = Convert.ToDouble(strCtrlTmp);
                        if (!strCtrlTmp.Equals("0.0"))
                        {
                            strCtrlTmp = delZero(strCtrlTmp);
                        }
                    }
                    if (dScaleTmp != stMsgSubPackCurr.m_dOffset)
                    {
                        m_bDBCFileEdit = true;
                    }
                    stMsgSubPackCurr.m_dOffset = dScaleTmp;
                }
                else if (nCurrClm == NEW_COL_WRITE_MSG)
                {
                    // Write data: at most 128 characters of space-separated two-digit hex bytes.
                    // Empty text commits nothing; any other text sets the edit flag before it is
                    // checked.
                    if (strCtrlTmp.Length > 128)
                    {
                        strCtrlTmp = strCtrlTmp.Substring(0, 128);
                    }
                    if (strCtrlTmp.Equals(""))
                    {
                        return;
                    }
                    m_bDBCFileEdit = true;
                    strCtrlTmp = strCtrlTmp.Trim();
                    string[] resstr = strCtrlTmp.Split(new string[] { " " }, 
                        StringSplitOptions.RemoveEmptyEntries);
                    // Bytes go into a fresh 64-byte buffer, so bytes not typed stay 0 and tokens
                    // past the 64th are dropped.
                    byte[] msgTmp = new byte[64];
                    // A token's position is its byte index; tokens longer than two characters are
                    // skipped but still use up their slot, so "01 ABC 02" gives bytes 01, 00, 02.
                    for (int nSubCount = 0; nSubCount < resstr.Count(); nSubCount++)
                    {
                        string strWrite = resstr[nSubCount].Trim();
                            
                        if (strWrite.Length <= 2)
                        {
                            if (Misc.IsHexNum2Len(strWrite))
                            {
                                uint nTmp = Convert.ToUInt32(strWrite, 16);
                                if (nTmp > 255)
                                {
                                    strCtrlTmp = "0";
                                    stMsgSubPackCurr.
                                            m_vcbtWriteMsg = BitConverter.GetBytes(0);
                                    dataGridView.Rows[nIndex].
                                        Cells[nCurrClm].Value = strCtrlTmp;
                                    MessageBox.Show(
                                        multLangMng.GetLangStr(
                                        EnumLangID.BuildTest_InPutHexadecimalNum));
                                    return;
                                }
                                if (nSubCount < 64)
                                {
                                    msgTmp[nSubCount] = (byte)nTmp;
                                }
                            }
                            else
                            {
                                // A bad token resets the write bytes to the four zero bytes of
                                // BitConverter.GetBytes(0), shows "0" and stops;
                                // m_vcbtFullMsgWrite keeps its previous contents.
                                strCtrlTmp = "0";
                                stMsgSubPackCurr.
                                        m_vcbtWriteMsg = BitConverter.GetBytes(0);
                                dataGridView.Rows[nIndex].
                                    Cells[nCurrClm].Value = strCtrlTmp;
                                MessageBox.Show(
                                    multLangMng.GetLangStr(
                                    EnumLangID.BuildTest_InPutHexadecimalNum));
                                return;
                            }
                            
                        }
                    }
                    // Only a fully accepted input replaces the whole 64-byte buffer.
                    stMsgSubPackCurr.m_vcbtFullMsgWrite = msgTmp;
                    string strTmp = "";
                    string strTmpShow = "";
                    // The cell shows only the first m_btMsgByteCount bytes, uppercase and
                    // space-separated: with 3 bytes, "01 0a" shows as "01 0A 00". Column 5 caps
                    // the count at 64, the buffer length.
                    for (int nSubCount = 0; 
                        nSubCount < stMsgSubPackCurr.m_btMsgByteCount;
                        nSubCount++)
                    {
                        if (nSubCount > 0)
                        {
                            strTmp += " ";
                        }
                        strTmpShow = "";
                        strTmpShow = Convert.ToString(
                            (stMsgSubPackCurr.m_vcbtFullMsgWrite[nSubCount]), 16).
                            PadLeft(2, '0');
                        strTmp += strTmpShow.ToUpper();
                    }
                    strCtrlTmp = strTmp;
                }
                // Every branch that did not return writes its normalised text back here, e.g. "1f"
                // for an ID typed as "1F".
                dataGridView.Rows[nIndex].Cells[nCurrClm].Value = strCtrlTmp;
            }
        }

        /////////////////////////////////////////
        private void cmboxSwitch_DrawItem(object sender,
            DrawItemEventArgs e)
        {
            // Owner-draw for the switch combo: each item is painted as black text on white, with
            // the variable named fontColor filling the background and backColor drawing the text.
            // An index of -1, meaning no item, paints nothing.
            if (combxSwitch.Items.Count > 0)
            {
                Color fontColor = Color.White;
                Color backColor = System.Drawing.Color.Black;
                if (e.Index < 0)
                {
                    return;
                }
                e.Graphics.FillRectangle(
                   new SolidBrush(fontColor),
                   e.Bounds);
                e.Graphics.DrawString(combxSwitch.Items[e.Index].ToString(),
                e.Font, new SolidBrush(backColor),
                e.Bounds
                );
            }

        }

        /////////////////////////////////////////
        private void cmboxFreshRate_DrawItem(object sender,
            DrawItemEventArgs e)
        {
            // Same painting as the switch combo, applied to the refresh-rate combo.
            if (cbxFreshRate.Items.Count > 0)
            {
                Color fontColor = Color.White;
                Color backColor = System.Drawing.Color.Black;
                if (e.Index < 0)
                {
                    return;
                }
                e.Graphics.FillRectangle(
                   new SolidBrush(fontColor),
                   e.Bounds);
                e.Graphics.DrawString(cbxFreshRate.Items[e.Index].ToString(),
                e.Font, new SolidBrush(backColor),
                e.Bounds
                );
            }

        }

        /////////////////////////////////////////
        private void cmboxEndian_DrawItem(object sender, 
            DrawItemEventArgs e)
        {
            // Same painting, applied to the endian combo.
            if (cbxEndian.Items.Count > 0)
            {
                Color fontColor = Color.White;
                Color backColor = System.Drawing.Color.Black;
                if (e.Index < 0)
                {
                    return;
                }
                e.Graphics.FillRectangle(
                   new SolidBrush(fontColor),
                   e.Bounds);
                e.Graphics.DrawString(cbxEndian.Items[e.Index].ToString(),
                e.Font, new SolidBrush(backColor),
                e.Bounds
                );
            }

        }

        /////////////////////////////////////////
        private void cmboxDataType_DrawItem(object sender,
            DrawItemEventArgs e)
        {
            // Same painting, applied to the data-type combo.
            if (cbxDataType.Items.Count > 0)
            {
                Color fontColor = Color.White;
                Color backColor = System.Drawing.Color.Black;
                if (e.Index < 0)
                {
                    return;
                }
                e.Graphics.FillRectangle(
                   new SolidBrush(fontColor),
                   e.Bounds);
                e.Graphics.DrawString(cbxDataType.Items[e.Index].ToString(),
                e.Font, new SolidBrush(backColor),
                e.Bounds
                );
            }

        }

        /////////////////////////////////////////
        private void cmboxShowType_DrawItem(object sender,
            DrawItemEventArgs e)
        {
            // Same painting, applied to the show-type combo.
            if (cbxShowType.Items.Count > 0)
            {
                Color fontColor = Color.White;
                Color backColor = System.Drawing.Color.Black;
                if (e.Index < 0)
                {
                    return;
                }
                e.Graphics.FillRectangle(
                   new SolidBrush(fontColor),
                   e.Bounds);
                e.Graphics.DrawString(cbxShowType.Items[e.Index].ToString(),
                e.Font, new SolidBrush(backColor),
                e.Bounds
                );
            }

        }

        /////////////////////////////////////////
        /// <summary>
        /// 编辑Switch列表项
        /// </summary>
        private void editCombxSwitchItem(int nCurrRow, DataGridViewCell dgCurrCell)
        {
            // The combo items and m_vccomboxSwitchName are rebuilt together, so the name list
            // mirrors the items for the duplicate check below.
            combxSwitch.Items.Clear();
            m_vccomboxSwitchName.Clear();
            int nIndex = nCurrRow;
            // nCurrRow must index an existing entry of m_vcMsgSubPack.
            MsgSubPack stOpenSignalTmp = m_vcMsgSubPack[nIndex];

            //先插入一个空项
            string strTmp = "";
            string strAdd = "√";
            string strName = new string(stOpenSignalTmp.m_vcchName);
            // The first two choices are a blank item and a check mark, ahead of any switch names.
            combxSwitch.Items.Add(strTmp);
            m_vccomboxSwitchName.Add(strTmp);
            combxSwitch.Items.Add(strAdd);
            m_vccomboxSwitchName.Add(strAdd);
            bool bFind = false;

            // Offers every entry flagged m_bIsSwitch except one named like this row, each name
            // once: two switches both named "Mode" give a single item.
            for (int nSubCount = 0; nSubCount < m_vcMsgSubPack.Count(); nSubCount++)
            {
                if (m_vcMsgSubPack[nSubCount].m_bIsSwitch)
                {
                    strTmp = new string(m_vcMsgSubPack[nSubCount].m_vcchName);
                    if (!strName.Equals(strTmp))
                    {
                        bFind = false;
                        for (int nIndTmp = 0;
                            nIndTmp < m_vccomboxSwitchName.Count;
                            nIndTmp++)
                        {
                            if (m_vccomboxSwitchName[nIndTmp].Equals(strTmp))
                            {
                                bFind = true;
                                break;
                            }
                        }
                        if (!bFind)
                        {
                            combxSwitch.Items.Add(strTmp);
                            m_vccomboxSwitchName.Add(strTmp);
                        }
                    }
                }
            }
            // With a null cell the list is built but the combo stays hidden.
            if (dgCurrCell != null)
            {
                Rectangle rect = dataGridView.
                   GetCellDisplayRectangle(
                   dgCurrCell.ColumnIndex,
                   dgCurrCell.RowIndex, false);
                // The combo covers the cell's display rectangle, moved 1 pixel right and 1 pixel
                // up and made 1 pixel narrower.
                combxSwitch.Bounds =
                    new Rectangle(
                    rect.Left + 1, rect.Top - 1,
                    rect.Width - 1, rect.Height);

                if (dgCurrCell.Value != null)
                {
                    combxSwitch.Text =
                        dgCurrCell.Value.ToString();
                }

                combxSwitch.Visible = true;
                // The Tag holds the cell being edited, so the chosen value can be put back in the
                // right cell.
                combxSwitch.Tag = dgCurrCell;
                combxSwitch.Select();
                combxSwitch.Focus();
            }
        }

        /////////////////////////////////////////
        /// <summary>
        /// 编辑刷新率列表项
        /// </summary>
        private void editCbxFreshRateItem(DataGridViewCell dgCurrCell)
        {
            // The item order Decode, FreshOnce, FreshLow matches indexes 0, 1 and 2 of column 9 in
            // getCmboxStrByIndex.
            cbxFreshRate.Items.Clear();
            cbxFreshRate.Items.Add(
                multLangMng.GetLangStr(EnumLangID.BuildTest_Decode));
            cbxFreshRate.Items.Add(
                multLangMng.GetLangStr(EnumLangID.BuildTest_FreshOnce));
            cbxFreshRate.Items.Add(
                multLangMng.GetLangStr(EnumLangID.BuildTest_FreshLow));
            if (dgCurrCell != null)
            {
                Rectangle rect =
                    dataGridView.GetCellDisplayRectangle(
                    dgCurrCell.ColumnIndex,
                    dgCurrCell.RowIndex, false);
                // Placed over the cell the same way as the switch combo.
                cbxFreshRate.Bounds =
                    new Rectangle(rect.Left + 1,
                    rect.Top - 1,
                    rect.Width - 1,
                    rect.Height);

                if (dgCurrCell.Value != null)
                {
                    cbxFreshRate.Text = dgCurrCell.Value.ToString();
                }

                cbxFreshRate.Visible = true;
                cbxFreshRate.Tag = dgCurrCell;
                cbxFreshRate.Select();
                cbxFreshRate.Focus();
            }
        }

        /////////////////////////////////////////
        /// <summary>
        /// 编辑编码顺序列表项
        /// </summary>
        private void editCbxEndianItem(DataGridViewCell dgCurrCell)
        {
            // Little endian comes first and big endian second, matching indexes 0 and 1 in
            // getCmboxStrByIndex.
            cbxEndian.Items.Clear();
            cbxEndian.Items.Add(
                multLangMng.GetLangStr(EnumLangID.BuildTest_LittleEnDian));
            cbxEndian.Items.Add(
                multLangMng.GetLangStr(EnumLangID.BuildTest_BigEnDian));
            if (dgCurrCell != null)
            {
                Rectangle rect =
                    dataGridView.GetCellDisplayRectangle(
                    dgCurrCell.ColumnIndex,
                    dgCurrCell.RowIndex, false);
                cbxEndian.Bounds =
                    new Rectangle(rect.Left + 1,
                    rect.Top - 1,
                    rect.Width - 1,
                    rect.Height);

                if (dgCurrCell.Value != null)
                {
                    cbxEndian.Text = dgCurrCell.Value.ToString();
                }

                cbxEndian.Visible = true;
                cbxEndian.Tag = dgCurrCell;
                cbxEndian.Select();
                cbxEndian.Focus();
            }
        }

        /////////////////////////////////////////
        /// <summary>
        /// 编辑数据类型列表项
        /// </summary>
        private void editCbxDataTypeItem(DataGridViewCell dgCurrCell)
        {
            // Items come straight from strDataTypeList, so an item's index equals the list index
            // getCmboxStrByIndex uses.
            cbxDataType.Items.Clear();

            for (int j = 0; j < strDataTypeList.Length; j++)
            {
                cbxDataType.Items.Add(strDataTypeList[j]);
            }
            if (dgCurrCell != null)
            {
                Rectangle rect =
                    dataGridView.GetCellDisplayRectangle(
                    dgCurrCell.ColumnIndex,
                    dgCurrCell.RowIndex, false);
                cbxDataType.Bounds =
                    new Rectangle(rect.Left + 1,
                    rect.Top - 1,
                    rect.Width - 1,
                    rect.Height);

                if (dgCurrCell.Value != null)
                {
                    cbxDataType.Text = dgCurrCell.Value.ToString();
                }

                cbxDataType.Visible = true;
                cbxDataType.Tag = dgCurrCell;
                cbxDataType.Select();
                cbxDataType.Focus();
            }
        }

        /////////////////////////////////////////
        /// <summary>
        /// 编辑显示格式列表项
        /// </summary>
        private void editCbxShowTypeItem(DataGridViewCell dgCurrCell)
        {
            // Items come straight from strShowTypeList, so an item's index equals the list index
            // getCmboxStrByIndex uses.
            cbxShowType.Items.Clear();

            for (int j = 0; j < strShowTypeList.Length; j++)
            {
                cbxShowType.Items.Add(strShowTypeList[j]);
            }
            if (dgCurrCell != null)
            {
                Rectangle rect =
                    dataGridView.GetCellDisplayRectangle(
                    dgCurrCell.ColumnIndex,
                    dgCurrCell.RowIndex, false);
                cbxShowType.Bounds =
                    new Rectangle(rect.Left + 1,
                    rect.Top - 1,
                    rect.Width - 1,
                    rect.Height);

                if (dgCurrCell.Value != null)
                {
                    cbxShowType.Text = dgCurrCell.Value.ToString();
                }

                cbxShowType.Visible = true;
                cbxShowType.Tag = dgCurrCell;
                cbxShowType.Select();
                cbxShowType.Focus();
            }
        }

        /////////////////////////////////////////////
        private void ComboxCtrl_Leave(object sender, EventArgs e)
        {
            // The inner branch runs only for a combo whose Tag is a DataGridCell and only when
            // called with null event args; it then empties and hides that combo itself.
            if (sender is ComboBox)
            {
                ComboBox txt = (ComboBox)sender;
                if (txt.Tag is DataGridCell)
                {
                    if (e == null)
                    {
                        txt.Items.Clear();

                        txt.Visible = false;
                        dataGridView.Focus();
                    }
                }
            }

            // Whatever the sender, hideDynamicCtrls runs and focus goes back to the grid.
            hideDynamicCtrls();
            dataGridView.Focus();
        }

        #endregion
        ///////////////////
    }
}
