/*
 * Keeps the in-memory list of message sub-packs (m_vcMsgSubPack) in step with what the user edits
 * in dataGridView, and sets m_bDBCFileEdit whenever a stored value actually changes. The pop-up
 * combo box handlers write the chosen index into the sub-pack picked by the static
 * m_btCtrlBindRow, echo the display text into the grid row m_currRow, then hide the dynamic
 * controls and give focus back to the grid. dataGridView_CellEndEdit routes finished text edits to
 * strCtrl_Leave and checkbox edits to the watch and write handlers.
 * dataGridView_EditingControlShowing fits each editable column with one key filter and a maximum
 * length. TransMsgToMsgPackAdd later walks the watched rows to build the sub-pack list and the
 * virtual switch list that go out. The bus-mode combo changes which columns are shown and how wide
 * they are.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;

namespace PridaLix
{
    public partial class winFormManageDBC : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies the switch-column choice to the bound sub-pack. A row can be a switch source
        /// ("√"), have no switch (""), or depend on the switch row whose variable name was chosen.
        /// Only indexes inside m_vccomboxSwitchName are applied; any other selection changes
        /// nothing and just closes the editor.
        /// </summary>
        private void ComboxSwitch_SelectedIndexChanged(object sender, EventArgs e)
        { 

            if (sender is ComboBox)
            { 
                ComboBox cbSwitch = (ComboBox)sender;
                // The model row comes from the static m_btCtrlBindRow, while the grid cells
                // written below are addressed through m_currRow.
                int nCurrRow = winFormManageDBC.m_btCtrlBindRow;
                if (nCurrRow >= 0 && nCurrRow < m_vcMsgSubPack.Count)
                {
                    int i = nCurrRow; 
                    MsgSubPack pMsgSubPack = m_vcMsgSubPack[i];
                 
                    if (cbSwitch.SelectedIndex>=0)
                    { 
                        string strComboxswitch = "";
                        if (cbSwitch.SelectedIndex < m_vccomboxSwitchName.Count)
                        {
                            strComboxswitch = m_vccomboxSwitchName[cbSwitch.SelectedIndex]; 
                            // The old switch name is rebuilt from the stored char array, so the
                            // file is marked edited only when the chosen text differs from it.
                            string strYuan = new string(pMsgSubPack.m_vcSwitchName);
                            if (!strYuan.Equals(strComboxswitch))
                            {
                                m_bDBCFileEdit = true;
                            }

                            // A "√" row is a switch source: it is not tied to another switch, so
                            // its stored switch name is emptied. The cell still shows "√".
                            if (strComboxswitch.Equals("√"))
                            {
                                pMsgSubPack.m_bIsSwitch = true;
                                pMsgSubPack.m_bHasSwitch = false;
                                pMsgSubPack.m_vcSwitchName = "".ToArray();
                                strComboxswitch = "√";
                            }
                            else if (strComboxswitch.Equals(""))
                            {
                                // Clearing the switch also resets the multiplex value to 0, and
                                // the multiplex cell (column 8) is reset to the matching
                                // eight-digit "00000000".
                                pMsgSubPack.m_bIsSwitch = false;
                                pMsgSubPack.m_bHasSwitch = false;
                                pMsgSubPack.m_dwMultiPlexValue = 0;
                                pMsgSubPack.m_vcSwitchName = strComboxswitch.ToArray();

                                dataGridView.Rows[m_currRow].Cells[8].Value = "00000000";                    
                            }
                            else
                            {
                                // Any other entry is the variable name of a switch row.
                                // ShowDBCCtrl_CheckedChanged and TransMsgToMsgPackAdd later search
                                // backward for that name.
                                pMsgSubPack.m_bIsSwitch = false;
                                pMsgSubPack.m_bHasSwitch = true;
                                pMsgSubPack.m_vcSwitchName = strComboxswitch.ToArray();
                            } 
 
                            // The cell text is written after the model update so the grid shows
                            // the same switch text that was stored.
                            dataGridView.Rows[m_currRow].Cells[7].Value = strComboxswitch;

                        }
                    }
                }
            }
            // Runs on every path, including an out-of-range row, so the floating combo never stays
            // visible over the grid.
            hideDynamicCtrls();
        
            dataGridView.Focus();
        }
     
			/// <summary>
			/// Stores the refresh-rate choice for the bound row. The combo index itself is kept as
			/// m_btUpdateRate, so the combo's item order must match the codes that
			/// getCmboxStrByIndex expects for column 9.
			/// </summary>
			private void ComboxFreshRate_SelectedIndexChanged(object sender, EventArgs e)
			{ 
				 if (sender is ComboBox)
				 { 
					 ComboBox pBox = (ComboBox)sender;
					 int nCurrRow = winFormManageDBC.m_btCtrlBindRow;
					 if (nCurrRow >= 0 && nCurrRow < m_vcMsgSubPack.Count)
					 {
						 int i = nCurrRow; 
						 MsgSubPack pMsgSubPack = m_vcMsgSubPack[i];
						 
						 if (pBox.SelectedIndex >= 0)
						 { 
							     string strShowValue = "";
                  // Compare before assigning; otherwise reselecting the same rate would mark the
                  // file as edited.
                  if (pMsgSubPack.m_btUpdateRate!=(byte)pBox.SelectedIndex)
                  {
                      m_bDBCFileEdit = true;
                  }

                  pMsgSubPack.m_btUpdateRate=(byte)pBox.SelectedIndex; 

                  // The display text is looked up from the index rather than taken from the combo,
                  // so the grid and the model use one mapping.
                  strShowValue = getCmboxStrByIndex(pBox.SelectedIndex,9);
									dataGridView.Rows[m_currRow].Cells[9].Value = strShowValue;
						 }
					 }
				 }
                 hideDynamicCtrls();
                 dataGridView.Focus(); 
			 }

      /// <summary>
      /// Stores the byte-order choice as m_btDataMode, using the same compare, assign and display
      /// pattern as the refresh-rate handler but on column NEW_COL_ENDIAN.
      /// </summary>
      private void ComboxEndian_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox pBox = (ComboBox)sender;
                int nCurrRow = winFormManageDBC.m_btCtrlBindRow;
                if (nCurrRow >= 0 && nCurrRow < m_vcMsgSubPack.Count)
                {
                    int i = nCurrRow;
                    MsgSubPack pMsgSubPack = m_vcMsgSubPack[i];

                    if (pBox.SelectedIndex >= 0)
                    {
                        string strShowValue = "";
                        if (pMsgSubPack.m_btDataMode != (byte)pBox.SelectedIndex)
                        {
                            m_bDBCFileEdit = true;
                        }

                        pMsgSubPack.m_btDataMode = (byte)pBox.SelectedIndex;
                       
                        strShowValue = getCmboxStrByIndex(pBox.SelectedIndex, NEW_COL_ENDIAN);
                        dataGridView.Rows[m_currRow].Cells[NEW_COL_ENDIAN].Value = strShowValue;
                    }
                }
            }
            hideDynamicCtrls();
            dataGridView.Focus(); 
        }

        /// <summary>
        /// Stores the data type for the bound row. This handler has no type check on sender, and
        /// the stored value and the change test read cbxDataType.SelectedIndex rather than pBox.
        /// </summary>
        private void ComboxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox pBox = (ComboBox)sender;
            int nCurrRow = winFormManageDBC.m_btCtrlBindRow;
            if (nCurrRow >= 0 && nCurrRow < m_vcMsgSubPack.Count)
            {
                int i = nCurrRow;
                MsgSubPack pMsgSubPack = m_vcMsgSubPack[i];
                string strShowValue = "";
               
                // Index 4 opens a modal fixed-point dialog. Only OK stores the new point position;
                // Cancel keeps the previous m_btFixPoint, which is still used for the "Q" text
                // below.
                if (pBox.SelectedIndex == 4)
                { 
                    winFormFixPoint pfix = new winFormFixPoint();
                    pfix.StartPosition = FormStartPosition.CenterParent;
                    if (pfix.ShowDialog() == DialogResult.OK)
                    {
                        byte btOld = pMsgSubPack.m_btFixPoint; 
                        if (btOld != (byte)pfix.nFixPoint)
                        {
                            m_bDBCFileEdit = true;
                        }

                        pMsgSubPack.m_btFixPoint = (byte)pfix.nFixPoint;

                    }
                }

                // The change test runs before the assignment below, so it compares the old data
                // type against the new selection.
                if((byte)pMsgSubPack.m_btDataType!=(byte)cbxDataType.SelectedIndex)
                {
                    m_bDBCFileEdit = true;
                }

                pMsgSubPack.m_btDataType = (DBCValueType)(byte)cbxDataType.SelectedIndex;
                if (pMsgSubPack.m_btDataType != DBCValueType.eDBCValType_FixPoint)
                {
                    strShowValue = getCmboxStrByIndex(cbxDataType.SelectedIndex, NEW_COL_DATA_TYPE);
                }
                else
                {
                    // Fixed-point types display as "Q" plus the point position; for example, an
                    // m_btFixPoint of 15 shows "Q15". Every other type uses the column's lookup
                    // text.
                    strShowValue = "Q" + pMsgSubPack.m_btFixPoint.ToString(); 
                }
                dataGridView.Rows[m_currRow].Cells[NEW_COL_DATA_TYPE].Value = strShowValue;
            }
            hideDynamicCtrls();
            dataGridView.Focus();
        }

        /// <summary>
        /// Stores the display format for the bound row. A row marked for writing (m_btToWrite == 1)
        /// is held to format 1 whatever the user picks, and its write-message cell is refreshed as
        /// hex text.
        /// </summary>
        private void ComboxShowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox pBox = (ComboBox)sender;
            int nCurrRow = winFormManageDBC.m_btCtrlBindRow;
            if (nCurrRow >= 0 && nCurrRow < m_vcMsgSubPack.Count)
            {
                int i = nCurrRow;
                MsgSubPack pMsgSubPack = m_vcMsgSubPack[i];

                if (pBox.SelectedIndex >= 0)
                {
                    string strShowValue = "";

                    if (pMsgSubPack.m_btShowType != (byte)pBox.SelectedIndex)
                    {
                        m_bDBCFileEdit = true;
                    }

                    // Assigning SelectedIndex here can raise SelectedIndexChanged again if the
                    // index actually changes. The re-entered call then finds index 1 already set
                    // and takes the same path.
                    if (pMsgSubPack.m_btToWrite == 1)
                    {
                        pMsgSubPack.m_btShowType = 1;
                        pBox.SelectedIndex = 1;
                    } 

                    pMsgSubPack.m_btShowType = (byte)pBox.SelectedIndex;

                    strShowValue =  getCmboxStrByIndex(pBox.SelectedIndex, NEW_COL_SHOW_TYPE);

                    if (pMsgSubPack.m_btToWrite == 1)
                    {
                        string strValue ="";
                        // Builds space-separated two-digit lowercase hex from the first
                        // m_btMsgByteCount bytes of m_vcbtFullMsgWrite. For example, bytes 0x0A
                        // and 0xFF give "0a ff", and a byte count of 0 gives an empty string.
                        for (int k=0;k<pMsgSubPack.m_btMsgByteCount;k++)
                        {
                            if(k>0)
                            {
                                strValue += " ";
                            }
                            strValue += System.Convert.ToString(pMsgSubPack.m_vcbtFullMsgWrite[k], 16).PadLeft(2, '0');
                        } 

                        dataGridView.Rows[m_currRow].Cells[NEW_COL_WRITE_MSG].Value = strValue;
                    }

                    dataGridView.Rows[m_currRow].Cells[NEW_COL_SHOW_TYPE].Value = strShowValue;
                }
            }
            hideDynamicCtrls();
            dataGridView.Focus();
        }



        /// <summary>
        /// The grid reuses its editing TextBox across cells, so each time an editor is shown, every
        /// key filter is detached before the single one for the current column is attached. Without
        /// this, handlers would pile up and several filters would run on each key press.
        /// MaxInputLength is set on the column, so it limits every cell of that column.
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            // The hex-string filter is detached here for every column; the other five are detached
            // inside each matching branch.
            e.Control.KeyPress -= new KeyPressEventHandler(itxtHexstringControl_KeyPress);
            // Columns 1 and 2 take two hex digits, which is one byte each.
            if (dataGridView.CurrentCell.ColumnIndex == 1||dataGridView.CurrentCell.ColumnIndex ==2)
            {
                e.Control.KeyPress -= new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);

                e.Control.KeyPress -= new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtstringControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtUnitControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);
                (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as DataGridViewTextBoxColumn).MaxInputLength = 2;

                return;
            }

            // Column 8, the multiplex value, takes up to eight hex digits. That matches the
            // "00000000" written by the switch and write handlers.
            if (dataGridView.CurrentCell.ColumnIndex == 8 )
            {
                e.Control.KeyPress -= new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);

                e.Control.KeyPress -= new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtstringControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtUnitControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);
                (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as DataGridViewTextBoxColumn).MaxInputLength = 8;

                return;
            }


            // Columns 3 and 4 are the name fields: free text limited to 32 characters by the
            // string filter.
            if (dataGridView.CurrentCell.ColumnIndex ==3 || dataGridView.CurrentCell.ColumnIndex ==4)
            {
                e.Control.KeyPress -= new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);

                e.Control.KeyPress -= new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtstringControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtUnitControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(itxtstringControl_KeyPress);
                (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as DataGridViewTextBoxColumn).MaxInputLength = 32;
                return;
            }
            // Column 5 takes at most two decimal digits.
            if (dataGridView.CurrentCell.ColumnIndex == 5 )
            {
                e.Control.KeyPress -= new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);

                e.Control.KeyPress -= new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtstringControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtUnitControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as DataGridViewTextBoxColumn).MaxInputLength = 2;
                return;
            }

            // Start bit and valid-bit count take up to three decimal digits, enough for a value
            // such as 64.
            if (dataGridView.CurrentCell.ColumnIndex == NEW_COL_START_BIT || dataGridView.CurrentCell.ColumnIndex == NEW_COL_VALID_BIT)
            {
                e.Control.KeyPress -= new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);

                e.Control.KeyPress -= new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtstringControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtUnitControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as DataGridViewTextBoxColumn).MaxInputLength = 3;
                return;
            }
  

            // The unit column has its own character filter and an 8-character limit.
            if (dataGridView.CurrentCell.ColumnIndex == NEW_COL_UNIT)
            {
                e.Control.KeyPress -= new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);

                e.Control.KeyPress -= new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtstringControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtUnitControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(itxtUnitControl_KeyPress);
                (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as DataGridViewTextBoxColumn).MaxInputLength = 8;
                return;
            }


            // Column 16 and the offset accept signed decimals through the minus-decimal filter, up
            // to 12 characters, so values such as "-0.5" or "1.0" fit.
            if (dataGridView.CurrentCell.ColumnIndex == 16 || dataGridView.CurrentCell.ColumnIndex ==NEW_COL_OFFSET)
            {
                e.Control.KeyPress -= new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);

                e.Control.KeyPress -= new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtstringControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtUnitControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as DataGridViewTextBoxColumn).MaxInputLength = 12;

                return;
            }
           
            // The write-message cell holds hex bytes separated by spaces. With 128 characters,
            // that is about 42 bytes in the "0a ff" style.
            if (dataGridView.CurrentCell.ColumnIndex == NEW_COL_WRITE_MSG)
            {
                e.Control.KeyPress -= new KeyPressEventHandler(itxtIntegerControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtHexIntegerControl_KeyPress);

                e.Control.KeyPress -= new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtstringControl_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(itxtUnitControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(itxtHexstringControl_KeyPress);
                (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as DataGridViewTextBoxColumn).MaxInputLength = 128;
                return; 
            }
        }

        /// <summary>
        /// Handles the watch checkbox. The file is marked edited on every call, even when the value
        /// is unchanged. Checking a row that depends on a switch also marks the nearest earlier
        /// switch row with that name as watched. Unchecking affects only this row.
        /// </summary>
        private void ShowDBCCtrl_CheckedChanged( int nCurrClm, int nCurrRow, bool bChecked)
        { 
            if (nCurrRow >=0&& nCurrRow <m_vcMsgSubPack.Count)
            {
                int i = nCurrRow;
                m_bDBCFileEdit=true; 
                MsgSubPack  pMsgSubPack = m_vcMsgSubPack[i];
                // Blank separator rows cannot be watched, so the tick is cleared straight away and
                // the method returns.
                if(pMsgSubPack.m_bSpaceRow)
                {
                    dataGridView.Rows[i].Cells[nCurrClm].Value = false;
                    hideDynamicCtrls();
                    dataGridView.Focus();
                    return;
                }

                if (bChecked)
                {
                    pMsgSubPack.m_bWatch = true;
                     if(pMsgSubPack.m_bHasSwitch)
                    {
                        string strcur = new string(pMsgSubPack.m_vcSwitchName);
                        // Walks backward from the row above. For example, if row 5 depends on
                        // switch "A" and rows 1 and 3 are both switch rows named "A", row 3 is
                        // picked. The search uses the same rule as TransMsgToMsgPackAdd, so the
                        // watched switch is the one that gets linked later.
                        for (int j=i-1;j>=0;j--)
                        {
                            string str = new string(m_vcMsgSubPack[j].m_vcchName);
                            if (str.Equals(strcur)&&m_vcMsgSubPack[j].m_bIsSwitch)
                            {
                                m_vcMsgSubPack[j].m_bWatch = true;
                                // The model can have more entries than the grid has rows. In that
                                // case only the model flag is set and the cell update is skipped.
                                if(j>=dataGridView.Rows.Count)
                                {
                                    break;
                                }
                                // Column 6 is the watch column; the parent switch's tick is set
                                // directly in the grid.
                                dataGridView.Rows[j].Cells[6].Value = true;
                                break;
                            }
                        }
                    }
                    dataGridView.Rows[i].Cells[nCurrClm].Value = true;
                }
                else
                {
                    pMsgSubPack.m_bWatch = false;
                    dataGridView.Rows[i].Cells[nCurrClm].Value = false;
                }
            }

            hideDynamicCtrls();
            dataGridView.Focus();
        }
        
        /// <summary>
        /// Rebuilds the outgoing sub-pack list and the virtual switch list from the watched,
        /// non-blank rows, converting each one with the current bus mode. It returns false at the
        /// first watched row with an empty message name or variable name, after a message box. In
        /// that case the lists stay partly filled with the rows before it.
        /// </summary>
        private bool TransMsgToMsgPackAdd()
        {
            bool bReturn = true;



            // Both output collections are cleared first, so calling this again replaces their
            // contents instead of adding to them.
            mvcDBCVirSwitchS.m_vcVirtualDBCSwitchS.Clear();
            m_MsgPackAddSTmp.m_vcMsgSubPackTAdds.Clear();

            for (int k = 0; k < m_vcMsgSubPack.Count(); k++)
            {
                MsgSubPack pMsgSubPack = m_vcMsgSubPack[k];
               
                if(pMsgSubPack.m_bSpaceRow)
                {
                    continue;
                }
                if (!pMsgSubPack.m_bWatch)
                {
                    continue;
                }
                string strMsgName = new string(pMsgSubPack.m_vcchMsgName);
                // The names are stored as char arrays, so emptiness is tested on the rebuilt
                // string.
                if (strMsgName.Equals(""))
                {
                    bReturn = false;
                    MessageBox.Show("MsgName Empty!");
                    break;
                }

                string strYuan = new string(pMsgSubPack.m_vcchName);
                if (strYuan.Equals(""))
                {
                    bReturn = false;
                    MessageBox.Show("VarName Empty!");
                    break;
                }


                MsgSubPackT subPackT = new MsgSubPackT();

                // Conversion comes before the switch lookup because the virtual switch below reads
                // the multiplex value and name from subPackT.
                pMsgSubPack.TransSubPackToPackT(ref subPackT, m_btsmbusdbcModeTmp);


                if (pMsgSubPack.m_bHasSwitch)
                {
                    bool bfind = false;
                    MsgSubPack pSwitchPack = new MsgSubPack();
                    string strcur = new string(pMsgSubPack.m_vcSwitchName);
                    // Same backward search as in ShowDBCCtrl_CheckedChanged. The nearest earlier
                    // row whose variable name matches and which is a switch source becomes the
                    // parent. If none is found, no virtual switch is added, but the sub-pack is
                    // still added below.
                    for (int j = k - 1; j >= 0; j--)
                    {
                        string str = new string(m_vcMsgSubPack[j].m_vcchName);
                        if (str.Equals(strcur) && m_vcMsgSubPack[j].m_bIsSwitch)
                        {
                            pSwitchPack = m_vcMsgSubPack[j];
                            bfind = true;
                            break;
                        }
                    }

                    if (bfind && pSwitchPack.m_bIsSwitch)
                    {

                        // Each dependent row adds one virtual switch entry. Its value is the row's
                        // multiplex value as an unsigned 32-bit number, and its set name is the
                        // parent switch's name. For example, rows "Mode" (switch) and "Speed"
                        // (depends on "Mode", multiplex 2) give an entry named "Speed" with value
                        // 2 in set "Mode".
                        VirtualDBCSwitch pVirSwitch = new VirtualDBCSwitch();
                        pVirSwitch.mVarType = TagValueType.eValue_u32;
                        pVirSwitch.m_uValue = subPackT.m_dwMultiPlexValue;
                        pVirSwitch.m_vcchName = subPackT.m_vcchName;
                        pVirSwitch.m_vcSetName = pMsgSubPack.m_vcSwitchName;
                        mvcDBCVirSwitchS.AddOneVirSwitch(pVirSwitch);
                    }
                }
                

 
                // Each watched row that passed both name checks adds exactly one sub-pack, whether
                // or not it has a switch.
                m_MsgPackAddSTmp.AddOneSubPackT(subPackT, m_btsmbusdbcModeTmp);
            }
            return bReturn;
        }

        /// <summary>
        /// Handles the write checkbox. Ticking turns the row into a whole-message write: the bit
        /// layout, type, format, scale and offset are fixed and grayed out, and only the
        /// write-message cell stays editable. Unticking makes those cells editable again and clears
        /// the write message. It does not restore the earlier model values.
        /// </summary>
        private void CheckBoxCtrl_CheckedChange(int  nCurrClm, int nCurrRow, bool bChecked)
        {
            if (nCurrRow >= 0 && nCurrRow < m_vcMsgSubPack.Count)
            { 
                int i = nCurrRow;
                MsgSubPack pMsgSubPack = m_vcMsgSubPack[i];

                if (pMsgSubPack.m_bSpaceRow)
                {
                    dataGridView.Rows[i].Cells[nCurrClm].Value = false;
                    hideDynamicCtrls();
                    dataGridView.Focus();
                    return;
                }

                if (bChecked)
                {

                    if (nCurrClm == NEW_COL_WRITE)
                    {
                        if(pMsgSubPack.m_btToWrite != 1)
                        {
                            m_bDBCFileEdit = true;
                        }
                        pMsgSubPack.m_btToWrite = 1;
                        // The bit count covers the whole message; for example, an 8-byte message
                        // gives 64 bits.
                        pMsgSubPack.m_dwBisCount = (uint)(pMsgSubPack.m_btMsgByteCount * 8);
                        dataGridView.Rows[i].Cells[nCurrClm].Value = true;


                        // The multiplex cell is reset and locked. Only its text is reset here; the
                        // model's m_dwMultiPlexValue is left as is.
                        dataGridView.Rows[i].Cells[8].Value = "00000000";
                        dataGridView.Rows[i].Cells[8].ReadOnly = true;
                        dataGridView.Rows[i].Cells[8].Style.ForeColor = Color.LightGray;


                        // The byte-order cell is only grayed, not made read-only.
                        dataGridView.Rows[i].Cells[NEW_COL_ENDIAN].Style.ForeColor = Color.LightGray; 
                         

                        // The data type is forced to binary and the format to 1, the same format
                        // ComboxShowType_SelectedIndexChanged keeps for writable rows.
                        pMsgSubPack.m_btDataType = DBCValueType.eDBCValType_Binary;
                         
                        dataGridView.Rows[i].Cells[NEW_COL_DATA_TYPE].Value = getCmboxStrByIndex((byte)pMsgSubPack.m_btDataType, NEW_COL_DATA_TYPE);
                        dataGridView.Rows[i].Cells[NEW_COL_DATA_TYPE].ReadOnly = true;
                        dataGridView.Rows[i].Cells[NEW_COL_DATA_TYPE].Style.ForeColor = Color.LightGray;


                        pMsgSubPack.m_btShowType = 1;

                        dataGridView.Rows[i].Cells[NEW_COL_SHOW_TYPE].Value = getCmboxStrByIndex(pMsgSubPack.m_btShowType, NEW_COL_SHOW_TYPE);
                        dataGridView.Rows[i].Cells[NEW_COL_SHOW_TYPE].ReadOnly = true;
                        dataGridView.Rows[i].Cells[NEW_COL_SHOW_TYPE].Style.ForeColor = Color.LightGray;


                        // Start bit 0 with a valid width of byteCount*8 covers the full message.
                        // Only the grid text is set here; the bit count stored in the model is
                        // m_dwBisCount, set above.
                        dataGridView.Rows[i].Cells[NEW_COL_START_BIT].Value = "0";
                        dataGridView.Rows[i].Cells[NEW_COL_START_BIT].ReadOnly = true;
                        dataGridView.Rows[i].Cells[NEW_COL_START_BIT].Style.ForeColor = Color.LightGray;

                        dataGridView.Rows[i].Cells[NEW_COL_VALID_BIT].Value = (pMsgSubPack.m_btMsgByteCount * 8).ToString();
                        dataGridView.Rows[i].Cells[NEW_COL_VALID_BIT].ReadOnly = true;
                        dataGridView.Rows[i].Cells[NEW_COL_VALID_BIT].Style.ForeColor = Color.LightGray;

                        // Column 16 gets "1.0" and the offset "0.0", so a write row is never
                        // scaled or shifted in the grid.
                        dataGridView.Rows[i].Cells[16].Value = "1.0";
                        dataGridView.Rows[i].Cells[16].ReadOnly = true;
                        dataGridView.Rows[i].Cells[16].Style.ForeColor = Color.LightGray;

                        dataGridView.Rows[i].Cells[NEW_COL_OFFSET].Value = "0.0";
                        dataGridView.Rows[i].Cells[NEW_COL_OFFSET].ReadOnly = true;
                        dataGridView.Rows[i].Cells[NEW_COL_OFFSET].Style.ForeColor = Color.LightGray;

                        dataGridView.Rows[i].Cells[NEW_COL_WRITE_MSG].ReadOnly = false;
                 
                    }

                }
                else
                {
                    if (nCurrClm == NEW_COL_WRITE)
                    {
                        if (pMsgSubPack.m_btToWrite!=0)
                        {
                            m_bDBCFileEdit = true;
                        }
                            
                        pMsgSubPack.m_btToWrite = 0;
                       

                        // The normal text colour is taken from column 0 of the same row, so the
                        // restored cells match the row's own style.
                        dataGridView.Rows[i].Cells[8].ReadOnly = false;
                        dataGridView.Rows[i].Cells[8].Style.ForeColor = dataGridView.Rows[i].Cells[0].Style.ForeColor;
 

                        dataGridView.Rows[i].Cells[NEW_COL_ENDIAN].Style.ForeColor = dataGridView.Rows[i].Cells[0].Style.ForeColor;

                        dataGridView.Rows[i].Cells[NEW_COL_DATA_TYPE].ReadOnly = false;
                        dataGridView.Rows[i].Cells[NEW_COL_DATA_TYPE].Style.ForeColor = dataGridView.Rows[i].Cells[0].Style.ForeColor;

                        dataGridView.Rows[i].Cells[NEW_COL_SHOW_TYPE].ReadOnly = false;
                        dataGridView.Rows[i].Cells[NEW_COL_SHOW_TYPE].Style.ForeColor = dataGridView.Rows[i].Cells[0].Style.ForeColor;
 
                        dataGridView.Rows[i].Cells[NEW_COL_START_BIT].ReadOnly = false;
                        dataGridView.Rows[i].Cells[NEW_COL_START_BIT].Style.ForeColor = dataGridView.Rows[i].Cells[0].Style.ForeColor;

                        dataGridView.Rows[i].Cells[NEW_COL_VALID_BIT].ReadOnly =false;
                        dataGridView.Rows[i].Cells[NEW_COL_VALID_BIT].Style.ForeColor = dataGridView.Rows[i].Cells[0].Style.ForeColor;

                        dataGridView.Rows[i].Cells[16].ReadOnly = false;
                        dataGridView.Rows[i].Cells[16].Style.ForeColor = dataGridView.Rows[i].Cells[0].Style.ForeColor;

                        dataGridView.Rows[i].Cells[NEW_COL_OFFSET].ReadOnly =false;
                        dataGridView.Rows[i].Cells[NEW_COL_OFFSET].Style.ForeColor = dataGridView.Rows[i].Cells[0].Style.ForeColor;
                        // The write message is emptied and locked when writing is turned off. The
                        // column 8 text stays "00000000" until it is edited again.
                        dataGridView.Rows[i].Cells[NEW_COL_WRITE_MSG].ReadOnly = true;
                        dataGridView.Rows[i].Cells[NEW_COL_WRITE_MSG].Value = "";
           
                    }
                    // In the untick branch the grid cell is cleared for any column passed in; only
                    // NEW_COL_WRITE also changes the model.
                    dataGridView.Rows[i].Cells[nCurrClm].Value = false;
                }
            }

            hideDynamicCtrls();
            dataGridView.Focus();
        }

        /// <summary>
        /// Maps the transfer-mode combo to a bus type: index 1 is SMBus, index 2 is I2C, and any
        /// other index is eModeInvalid. The mode decides whether port and flexible-rate inputs are
        /// enabled and which column layout is used. The edit flag is set only when the mode differs
        /// from m_btsmbusdbcModeTmp.
        /// </summary>
        private void CombTrafMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex = CombTrafMode.SelectedIndex;
            if (nIndex >= 0 && nIndex < CombTrafMode.Items.Count)
            {
                TagBusType btmodetmp = TagBusType.eModeI2C;

                if(nIndex ==1)
                {
                    btmodetmp = TagBusType.eModeSMBus;
                }
                else if (nIndex ==2)
                {
                    btmodetmp = TagBusType.eModeI2C;
                }
                else
                {
                    btmodetmp = TagBusType.eModeInvalid;
                }

                // Port and flexible-rate inputs are enabled only for the CAN bus mode.
                if (btmodetmp != TagBusType.eModeCanBus)
                {
                    stxtPort.Enabled = false;
                    textBoxPort.Enabled = false;
                    stxtFlexibleRate.Enabled = false;
                    textBoxFlexibleRate.Enabled = false;
                }
                else
                {
                    stxtPort.Enabled = true;
                    textBoxPort.Enabled = true;
                    stxtFlexibleRate.Enabled = true;
                    textBoxFlexibleRate.Enabled = true;
                }

                if (m_btsmbusdbcModeTmp != btmodetmp)
                {
                    m_bDBCFileEdit = true;
                }

                m_btsmbusdbcModeTmp = btmodetmp;

                // Outside CAN bus mode, column 3 (a message-name column, going by the layout name)
                // is hidden and the remaining columns are widened to fill its space.
                if (m_btsmbusdbcModeTmp != TagBusType.eModeCanBus)
                {
                    dataGridView.Columns[3].Visible = false;
                   
                    ShowNoMsgNameColumns();
                }
                else
                {
                    dataGridView.Columns[3].Visible = true;
                  
                    ShowFullColumns();
                }
            }
        }
      
        /// <summary>
        /// Column widths in pixels for the layout with column 3 visible; they total 1258.
        /// </summary>
        private void ShowFullColumns()
        {
                dataGridView.Columns[0].Width = 30;
                dataGridView.Columns[1].Width = 50;
                dataGridView.Columns[2].Width = 50;
                dataGridView.Columns[3].Width = 115;
                dataGridView.Columns[4].Width = 115;
                dataGridView.Columns[5].Width = 40;
                dataGridView.Columns[6].Width = 40;
                dataGridView.Columns[7].Width = 115;
                dataGridView.Columns[8].Width = 50;
                dataGridView.Columns[9].Width =65;
                dataGridView.Columns[NEW_COL_ENDIAN].Width = 60;
                dataGridView.Columns[NEW_COL_DATA_TYPE].Width = 58;
                dataGridView.Columns[NEW_COL_SHOW_TYPE].Width = 50;
                dataGridView.Columns[NEW_COL_START_BIT].Width = 50;
                dataGridView.Columns[NEW_COL_VALID_BIT].Width = 50;
                dataGridView.Columns[NEW_COL_UNIT].Width = 45;
                dataGridView.Columns[16].Width = 65;
                dataGridView.Columns[NEW_COL_OFFSET].Width = 65;
                dataGridView.Columns[NEW_COL_WRITE].Width = 35;
                dataGridView.Columns[NEW_COL_WRITE_MSG].Width = 75;
                dataGridView.Columns[NEW_COL_Move].Width = 35;

     
        }

        /// <summary>
        /// Layout with column 3 hidden. Its width is not set here, and the other widths total 1255
        /// pixels, close to the 1258 of the full layout.
        /// </summary>
        private void ShowNoMsgNameColumns()
        {
            dataGridView.Columns[0].Width = 25;
            dataGridView.Columns[1].Width = 50;  
            dataGridView.Columns[2].Width = 50;
            dataGridView.Columns[4].Width = 130;
            dataGridView.Columns[5].Width = 40;
            dataGridView.Columns[6].Width = 40;
            dataGridView.Columns[7].Width = 120;
            dataGridView.Columns[8].Width = 60;
            dataGridView.Columns[9].Width = 60;
            dataGridView.Columns[NEW_COL_ENDIAN].Width = 60;
            dataGridView.Columns[NEW_COL_DATA_TYPE].Width = 60;
            dataGridView.Columns[NEW_COL_SHOW_TYPE].Width = 50;
            dataGridView.Columns[NEW_COL_START_BIT].Width = 60;
            dataGridView.Columns[NEW_COL_VALID_BIT].Width = 60;
            dataGridView.Columns[NEW_COL_UNIT].Width = 50;
            dataGridView.Columns[16].Width = 60;
            dataGridView.Columns[NEW_COL_OFFSET].Width = 60;
            dataGridView.Columns[NEW_COL_WRITE].Width = 35;
            dataGridView.Columns[NEW_COL_WRITE_MSG].Width = 155;
            dataGridView.Columns[NEW_COL_Move].Width = 30;
        }

        /// <summary>
        /// Runs when a cell edit is committed. Row and column are kept in m_nRow and m_nCol, and
        /// negative indexes return early.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            m_nRow = e.RowIndex;
            m_nCol = e.ColumnIndex;
            if (m_nRow < 0 || m_nCol < 0)
            {
                return;
            }

            switch (m_nCol)
            {
                // Numeric and hex text columns go to strCtrl_Leave only when the cell has a value.
                // An emptied cell is not processed.
                case 1:
                case 2:
                case 5:
                case 8:
                case NEW_COL_START_BIT:
                case NEW_COL_VALID_BIT:

                case 16:
                case NEW_COL_OFFSET:
                case NEW_COL_WRITE_MSG: 
                    {
                        
                        if (this.dataGridView.Rows[m_nRow].Cells[m_nCol].Value != null)
                        {
                            string strValue = (string)(this.dataGridView.Rows[m_nRow].Cells[m_nCol].Value);
                            if (strValue != null)
                            {
                                strCtrl_Leave(m_nCol, m_nRow, strValue);
                            }
                        }
                    }
                    break;

                // For the name and unit columns, an emptied cell is passed on as "" so that
                // clearing the text is still applied.
                case 3:
                case 4:
                case NEW_COL_UNIT:
                    {
                        if (this.dataGridView.Rows[m_nRow].Cells[m_nCol].Value != null)
                        {
                            string strValue = (string)(this.dataGridView.Rows[m_nRow].Cells[m_nCol].Value);
                            if (strValue != null)
                            {
                                strCtrl_Leave(m_nCol, m_nRow, strValue);
                            }
                        }
                        else
                        {
                            string strValue = "";
                            strCtrl_Leave(m_nCol, m_nRow, strValue);

                        }
                    }
                    break;

                // Column 6 is the watch checkbox; its committed bool goes to
                // ShowDBCCtrl_CheckedChanged.
                case 6:
                    {
                        bool bValue = false;
                        if (this.dataGridView.Rows[m_nRow].Cells[m_nCol].Value != null)
                        {
                            bValue = (Boolean)(this.dataGridView.Rows[m_nRow].Cells[m_nCol].Value);
                            ShowDBCCtrl_CheckedChanged(6, m_nRow, bValue);
                        }
                    }
                    break;

                case NEW_COL_WRITE:
                    {
                        bool bValue = false;
                        if (this.dataGridView.Rows[m_nRow].Cells[m_nCol].Value != null)
                        {
                            bValue = (Boolean)(this.dataGridView.Rows[m_nRow].Cells[m_nCol].Value);
                            CheckBoxCtrl_CheckedChange(NEW_COL_WRITE, m_nRow, bValue);
                        }
                    }
                    break;

                // Combo-backed columns need no work here; their values are stored by the
                // SelectedIndexChanged handlers above.
                case 7:
                case 9:
                case NEW_COL_ENDIAN:
                case NEW_COL_DATA_TYPE:
                case NEW_COL_SHOW_TYPE:

                default:
                    break;
            }

        }

        /// <summary>
        /// Clears the Ctrl flag when the key is released. cmbBox_KeyDown is the one that sets it.
        /// </summary>
        private void dataGridView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                m_bCtrl = false;
            }
        }

        /// <summary>
        /// Records modifier state while a row is selected; it does nothing when m_currRow is
        /// negative. Ctrl is only ever set here and only cleared in dataGridView_KeyUp.
        /// </summary>
        private void cmbBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (m_currRow < 0)
            {
                return;
            }

            if (e.KeyCode == Keys.ControlKey)
            {
                m_bCtrl = true;
            }
            // Shift is true only when the latest key pressed is Shift itself; any other key resets
            // it to false.
            if (e.KeyCode == Keys.ShiftKey)
            {
                m_bShift = true;
            }
            else
            {

                m_bShift = false;
            }

        }
    }
}
