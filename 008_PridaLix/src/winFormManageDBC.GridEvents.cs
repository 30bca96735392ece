/*
 * Drives the message-list grid of the DBC management form. It handles keyboard shortcuts and arrow
 * navigation, left and right mouse clicks with a context menu, cell edit tracking, drag-and-drop
 * reordering of rows, and change detection for the property text boxes. The handlers share form
 * state: m_currRow/m_currClm mark the row and column being worked on, m_bCtrl/m_bShift hold
 * modifier keys, m_vcRowCtrl/m_vcMsgSubPackCtrl hold the selection, and m_vcMsgSubPack is the
 * backing list whose order a drop changes. A drag runs MouseDown, then MouseMove, then DragOver
 * (through OnRowDragOver and RowPostPaint), then DragDrop.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class winFormManageDBC : Form
    {
        #region ------按键相关--------
        /*键盘按下响应函数 */
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler only ever sets m_bCtrl to true and never sets it back to false, so the
            // Ctrl flag outlives the key press itself.
            if (e.KeyCode == Keys.ControlKey)                               // ctrl 键被按下
            {
                m_bCtrl = true;
            }

            // The Shift flag is recomputed on every key press, so any key other than Shift clears
            // it.
            if (e.KeyCode == Keys.ShiftKey)                                 // shift 键被按下
            {
                m_bShift = true;
            }
            else
            {
                m_bShift = false;
            }

            // Shortcuts and arrow keys need a current row. While m_currRow is negative (nothing
            // clicked yet), only the modifier tracking above takes effect.
            if (m_currRow < 0)           // 当前没有编辑首行列表的行
            {
                return;
            }

            // The letter shortcuts act only while m_bCtrl is true and call the context-menu
            // handlers directly with null arguments. Delete below calls the same handler as Ctrl+D
            // but needs no Ctrl.
            if (e.KeyCode == Keys.D)                                        //ctrl +  D
            {
                if (m_bCtrl == true)
                {
                    this.menuItemDel_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.C)                                   //ctrl +  C 复制
            {
                if (m_bCtrl == true)
                {
                    this.menuItemCopy_Click(null, null);

                }
            }
            else if (e.KeyCode == Keys.I)                                   //ctrl +  I 插入
            {
                if (m_bCtrl == true)
                {
                    this.menuItemInsert_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.V)                                   //ctrl +V  粘贴
            {
                if (m_bCtrl == true)
                {
                    this.menuItemPaste_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.Delete)                              // delete 删除
            {
                this.menuItemDel_Click(null, null);
            }
            else if (e.KeyCode == Keys.S)                                   //ctrl +s 主动使能
            {
                if (m_bCtrl == true)
                {
                    this.menuItemSel_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.U)                                   // ctrl + U 禁用主动
            {
                if (m_bCtrl == true)
                {
                    this.menuItemUnSel_Click(null, null);
                }

            }
            else if (e.KeyCode == Keys.A)                                   // ctrl + A 选择所有
            {
                if (m_bCtrl == true)
                {
                    // Ctrl+A calls bCopyAllToCtrlList instead of going through a menu handler.
                    this.bCopyAllToCtrlList();
                }

            }
            /* 键盘按下方向键选择报文列表情况  ctrl是否按下*/
            if (e.KeyCode == Keys.Up)                                        //向上
            {       
                // Moves up only when a row exists above. For example, m_currRow 0 stays 0, and
                // m_lastRow is set either way.
                if ((m_currRow > 0) && ((m_currRow - 1) < m_vcMsgSubPack.Count)  )
                {
                    m_currRow--;
                    bCopyCtrlList(m_currRow);
                }
                m_lastRow = m_currRow;
            }

            if (e.KeyCode == Keys.Down)                                     // 向下
            {

                // Moves down only while a next message exists. With 5 messages and m_currRow 4,
                // the test 5 < 5 fails and the row stays at 4.
                if ((m_currRow >= 0) && ((m_currRow + 1) < m_vcMsgSubPack.Count))
                {
                    m_currRow++;
                    bCopyCtrlList(m_currRow);
                }

                m_lastRow = m_currRow;
            }
        }
        #endregion

        #region ---------DataGridView相关-------
        private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)//结束编辑模式(存在编辑模式下移动)
        {
            // The position comes from m_currRow/m_currClm, which a left click sets, not from the
            // grid's current cell.
            m_nRow = m_currRow;
            m_nCol = m_currClm;
            if (m_nRow < 0 || m_nCol < 0)
            {
                return;
            }
            if (m_currRow >= 0 && m_currRow < m_vcMsgSubPack.Count)
            {
                int rowIndex = m_currRow;
                MsgSubPack temp = m_vcMsgSubPack[rowIndex];
                // Column 6 is only acted on for a valid row. For a space row (m_bSpaceRow) the
                // checkbox is forced back to false. In both branches the dynamic editors are
                // hidden and focus returns to the grid.
                if (m_nCol == 6)//“可选报文”列 ,报文还未定义前，点击无效
                {
                    if (temp.m_bSpaceRow)  //未定义，点击无效
                    {
                        dataGridView.Rows[rowIndex].Cells[m_nCol].Value = false; //不显示选择contorl
                        hideDynamicCtrls();
                        dataGridView.Focus();
                    }
                    else
                    {
                        hideDynamicCtrls();
                        dataGridView.Focus(); // 获取焦点
                    }
                }
            }
        }
        /*  鼠标选中报文列表的Cell控件时 - 选择操作的行*/
        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on a header gives row or column -1, and the handler does nothing.
            m_nRow = e.RowIndex;
            m_nCol = e.ColumnIndex;
            if (m_nRow < 0 || m_nCol < 0) // 当选择列时为 -1
            {
                return;
            }
            m_MouseButton = e.Button;
            // In read-only mode no menu or editor is shown, and the whole grid is made read-only.
            if (!m_bReadOnly)
            {
                /*鼠标右键-选择列表控件操作行*/
                if (m_MouseButton == MouseButtons.Right)
                {
                    // Right-click is ignored while a text cell edit is active. CellBeginEdit sets
                    // m_bEditStatus.
                    if (m_bEditStatus)
                    {
                        return;
                    }

                    // Without Ctrl, right-clicking a row outside the current m_vcRowCtrl selection
                    // clears the grid selection and both control lists. Right-clicking a row
                    // already in the selection keeps the multi-selection.
                    if ((m_bCtrl == false) && (m_currRow != e.RowIndex))//右键选中该行,当前没有选择行时不执行deselect
                    {
                        bool bFlag = true;
                        for (int i = 0; i < m_vcRowCtrl.Count(); i++)//右键不重复选择
                        {
                            if (m_vcRowCtrl[i] == e.RowIndex)
                            {
                                bFlag = false;
                                break;
                            }
                        }
                        if (bFlag)//清空操作列表
                        {
                            for (int i = 0; i < dataGridView.Rows.Count; i++)
                            {
                                dataGridView.Rows[i].Selected = false;
                            }
                            m_vcRowCtrl.Clear();
                            m_vcMsgSubPackCtrl.Clear();
                        }
                    }
                    // Whatever the selection test decided, the clicked row is selected and becomes
                    // the current row.
                    dataGridView.Rows[e.RowIndex].Selected = true;//选中整行
                    m_currRow = e.RowIndex;
                    System.Console.WriteLine("Row-CtrRowCnt: " + m_vcRowCtrl.Count().ToString());

                    /* 设置右键弹出的菜单条目的显示*/
                    if (m_nCol == 6)    //鼠标右键在“可选报文列”按键，显示条目变化
                    {
                        // In column 6 only menu items 4–7 are shown.
                        menuOnList.Items[0].Visible = false;
                        menuOnList.Items[1].Visible = false;
                        menuOnList.Items[2].Visible = false;
                        menuOnList.Items[3].Visible = false;
                        menuOnList.Items[4].Visible = true;
                        menuOnList.Items[5].Visible = true;
                        menuOnList.Items[6].Visible = true;
                        menuOnList.Items[7].Visible = true;
                    }
                    else //在列表中点击鼠标右键，显示列表菜单条目
                    {
                        // Elsewhere, items 0, 2 and 3 are shown, and item 1 appears only when
                        // bHasCopy is set.
                        if (bHasCopy)
                        {
                            menuOnList.Items[1].Visible = true;
                        }
                        else
                        {
                            menuOnList.Items[1].Visible = false;
                        }
                        menuOnList.Items[0].Visible = true;

                        menuOnList.Items[2].Visible = true;
                        menuOnList.Items[3].Visible = true;
                        menuOnList.Items[4].Visible = false;
                        menuOnList.Items[5].Visible = false;
                        menuOnList.Items[6].Visible = false;
                        menuOnList.Items[7].Visible = false;
                    }

                    //给菜单定位及调出菜单
                    Rectangle headerRectangle
                        = this.dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                    //定义菜单调出时显示的坐标点（基于当前列左下角位置）
                    Point menuPoint = new Point(0, 0);
                    //基础位置
                    menuPoint.X += headerRectangle.X;
                    // The menu is placed at the cell's top-left corner and then pushed down by the
                    // header height. For example, a cell at (120, 48) with a 23-pixel header opens
                    // the menu at (120, 71).
                    menuPoint.Y += headerRectangle.Y;
                    //菜单调出往下偏移表头高度的值，这样菜单调出时不会挡住表头
                    menuPoint.Y += this.dataGridView.ColumnHeadersHeight;
                    // The coordinates are relative to dataGridView, because it is passed as the
                    // owner control.
                    menuOnList.Show(dataGridView, menuPoint.X, menuPoint.Y);
                    //控制列表拷贝
                    this.bRightCopyCtrlList(m_nRow);
                }
                /*鼠标左键-选择列表控件操作行-在控制list中该行信息*/
                else 
                {
                    if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    {
                        return;
                    }

                    DataGridViewCell dgvc = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // BeginEdit(true) starts editing with the cell's text selected, before the
                    // column-specific editor below is attached.
                    dataGridView.BeginEdit(true);//编辑文本框

                    m_currRow = m_nRow;//操作的行
                    m_currClm = m_nCol;

                    // m_btCtrlBindRow is set to the clicked row on every left click.
                    m_btCtrlBindRow = m_nRow;
                    System.Console.WriteLine("Left-m_currRow:"+m_currRow.ToString()+" m_nRow "+ m_nRow.ToString());

                    // The clicked row is copied into the control list before any editor opens, so
                    // the editors work on an up-to-date selection.
                    bCopyCtrlList(m_currRow);//单击时拷贝该行信息
                    System.Console.WriteLine("Left-CtrRowCnt: " + m_vcRowCtrl.Count().ToString());


                    // Each editable column gets its own dynamic editor. Endian, DataType and
                    // ShowType open an editor only when that row's BitLen cell is not read-only,
                    // so their editability follows the BitLen cell.
                    switch (m_nCol)
                    {
                        case (int)MsgList.MsgTx: //开关
                            editCombxSwitchItem(m_currRow,dgvc);
                            break;

                        case (int)MsgList.FlashRate:// 刷新频率 - 文本框
                            editCbxFreshRateItem(dgvc);
                            break;
                        case (int)MsgList.Endian:// 大小尾
                            if (dataGridView.Rows[e.RowIndex].Cells[(int)MsgList.BitLen].ReadOnly == true)
                            {
                                break;
                            }
                            editCbxEndianItem(dgvc);
                            break;
                        case (int)MsgList.DataType:// 符号
                            if (dataGridView.Rows[e.RowIndex].Cells[(int)MsgList.BitLen].ReadOnly == true)
                            {
                                break;
                            }
                            editCbxDataTypeItem(dgvc);
                            break;
                        case (int)MsgList.ShowType:// 显示格式
                            if (dataGridView.Rows[e.RowIndex].Cells[(int)MsgList.BitLen].ReadOnly == true)
                            {
                                break;
                            }
                            editCbxShowTypeItem(dgvc);
                            break;
                    }
                }
            }
            else//仅探测次功能 禁用编辑功能
            {
                dataGridView.ReadOnly = true;
            }
            
        }

        #endregion

        #region ---------DataGridView - 1 - 相关-------
        /// <summary>
        /// These leave handlers only set m_bDBCFileEdit when the typed value differs from the
        /// stored one; they do not store the value. Non-integer text changes nothing.
        /// </summary>
        private void textBoxInterval_Leave(object sender, System.EventArgs e)
        {
            UInt32 nVal = 0;
            string strNum = textBoxInterval.Text;
            if (Misc.IsIntegerNum(strNum))
            {
                nVal = Convert.ToUInt32(strNum);
                // The comparison uses only the low 8 bits of the entered number. For example, 300
                // compares as 44, so a stored 44 raises no edit flag.
                if (m_StDBCProsTmp.m_StDBCPros.m_btInterval != (byte)nVal)
                {
                    m_bDBCFileEdit = true;
                }
            }
        }

        private void textBoxPort_Leave(object sender, System.EventArgs e)
        {
            UInt32 nVal = 0;
            string strNum = textBoxPort.Text;
            if (Misc.IsIntegerNum(strNum))
            {
                nVal = Convert.ToUInt32(strNum);
                // Like the interval field, the port compares as a byte.
                if (m_StDBCProsTmp.m_StDBCPros.m_btPortNo != (byte)nVal)
                {
                    m_bDBCFileEdit = true;
                }
            }
        }

        private void textBoxNominalRate_Leave(object sender, System.EventArgs e)
        {
            UInt32 nVal = 0;
            string strNum = textBoxNominalRate.Text;
            if (Misc.IsIntegerNum(strNum))
            {
                nVal = Convert.ToUInt32(strNum);
                // The rate fields compare the full 32-bit value.
                if (m_StDBCProsTmp.m_StDBCPros.dwNominalRate != nVal)
                {
                    m_bDBCFileEdit = true;
                }
            }

        }

        private void textBoxFlexibleRate_Leave(object sender, System.EventArgs e)
        {
            UInt32 nVal = 0;
            string strNum = textBoxFlexibleRate.Text;
            if (Misc.IsIntegerNum(strNum))
            {
                nVal = Convert.ToUInt32(strNum);
                if (m_StDBCProsTmp.m_StDBCPros.dwFlexibleRate != nVal)
                {
                    m_bDBCFileEdit = true;
                }
            }
        }
        #endregion

        #region ------ 拖动相关-----
        /* 报文顺序 - 拖动相关 */
        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo;
            hitTestInfo = dataGridView.HitTest(e.X, e.Y);
            // A drag can start only from a cell in the NEW_COL_Move column. Other clicks leave the
            // previous drag box as it is.
            if (hitTestInfo.Type != DataGridViewHitTestType.Cell)            //没有点击为DataGridView的cell中
                return;
            if (hitTestInfo.ColumnIndex != NEW_COL_Move)                   //没有点击到拖动列
                return;
            indexOfItemUnderMouseToDrag = hitTestInfo.RowIndex;         //得到点击的行
            if (indexOfItemUnderMouseToDrag > -1)
            {
                // The drag box is centred on the press point and has the system drag size. For
                // example, a 4x4 size at (100, 50) gives a box from (98, 48). Leaving the box
                // starts the drag.
                Size dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
               dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the box on release stops a later move from starting a drag without a fresh
            // press.
            dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void dataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Only left-button moves can start a drag.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;

            if (dragBoxFromMouseDown != Rectangle.Empty &&  !dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                if (indexOfItemUnderMouseToDrag < 0)
                    return;
                DataGridViewRow selectedRow = dataGridView.Rows[indexOfItemUnderMouseToDrag];
                // DoDragDrop returns only when the drop or cancel is done, so the insertion line
                // is cleared after any outcome.
                dataGridView.DoDragDrop(selectedRow, DragDropEffects.All);
                OnRowDragOver(-1);
            }
        }

        private void dataGridView_DragOver(object sender, DragEventArgs e)
        {
            // DragEventArgs carries screen coordinates, and HitTest needs client coordinates.
            Point clientPoint = dataGridView.PointToClient(new Point(e.X, e.Y));                    //传入当前坐标（X，Y），转为当前控件坐标
            DataGridView.HitTestInfo hitTestInfo = dataGridView.HitTest(clientPoint.X,clientPoint.Y);

            // Over the source row or outside any cell, a drop is refused and the insertion line is
            // removed.
            if (hitTestInfo.Type != DataGridViewHitTestType.Cell
                || hitTestInfo.RowIndex == indexOfItemUnderMouseToDrag)
            {
                e.Effect = DragDropEffects.None;
                OnRowDragOver(-1);
            }
            else
            {
                e.Effect = DragDropEffects.Move;
                OnRowDragOver(hitTestInfo.RowIndex);
            }
        }

        //拖动后，报文顺序改变控制
        private void dataGridView_DragDrop(object sender, DragEventArgs e)
        {
            Point clientPoint = dataGridView.PointToClient(new Point(e.X, e.Y));//传入当前坐标（X，Y），转为当前控件坐标
            DataGridView.HitTestInfo hitTestInfo = dataGridView.HitTest(clientPoint.X, clientPoint.Y);


            // Dropping on the row just below the source is ignored, because inserting before that
            // row would leave the order unchanged.
            if (hitTestInfo.Type != DataGridViewHitTestType.Cell
                || hitTestInfo.RowIndex == indexOfItemUnderMouseToDrag + 1)
            {
                return;
            }
            // The dragged message goes in before the target row, which matches the line drawn at
            // the row's top edge.
            indexOfItemUnderMouseToDrop = hitTestInfo.RowIndex;//获得拖动的坐标

            // 交换拖动和放置的内容
            if ((indexOfItemUnderMouseToDrag >= 0) && (indexOfItemUnderMouseToDrag < m_vcMsgSubPack.Count))
            {
                // The item is copied into a new object before it is removed from the list.
                MsgSubPack temp = new MsgSubPack();
                temp.Copy(m_vcMsgSubPack[indexOfItemUnderMouseToDrag]);
                m_vcMsgSubPack.RemoveAt(indexOfItemUnderMouseToDrag);
                // Removal shifts later rows up by one, so a downward target is decremented. For
                // example, in A B C D E, dragging row 1 onto row 4 removes B, inserts it at 3, and
                // gives A C D B E.
                if (indexOfItemUnderMouseToDrag < indexOfItemUnderMouseToDrop)
                {
                    indexOfItemUnderMouseToDrop--;
                }
                m_vcMsgSubPack.Insert(indexOfItemUnderMouseToDrop, temp);
            }
            // The drag index is reset and the list display refreshed after every accepted drop,
            // including one whose source index was out of range.
            indexOfItemUnderMouseToDrag = -1;
            this.FreshFormMangeDBCList();
        } 
        
        #endregion

        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // A 2-pixel orange-red line along the top of the hovered row marks where the dragged
            // message will be inserted.
            if (e.RowIndex == indexOfItemUnderMouseOver)
            {
                e.Graphics.FillRectangle(Brushes.OrangeRed, e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width, 2);
            }
        }

        private void OnRowDragOver(int rowIndex)
        {
            // The grid repaints only when the hovered row changes. The old row is invalidated to
            // erase its line and the new one to draw its line; -1 means no row.
            if (indexOfItemUnderMouseOver == rowIndex)
                return;

            int rowIndexcopy = indexOfItemUnderMouseOver;

            indexOfItemUnderMouseOver = rowIndex;

            if (rowIndexcopy > -1)
                dataGridView.InvalidateRow(rowIndexcopy);

            if (rowIndex > -1)
                dataGridView.InvalidateRow(rowIndex);
        }

        #region --------
        //文本选择框状态设置 
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Marks m_bEditStatus for the text-edited columns, which blocks the right-click menu.
            // Columns with dynamic editors are left out.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (!m_bReadOnly)
            {
                DataGridViewCell dgvc = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                switch (e.ColumnIndex)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 8:
                    case 13:
                    case 14:
                    case 15:
                    case (int)MsgList.BitLen://位EndBit
                    case 17:
                    case 19:
                        // Nothing in this handler clears m_bEditStatus, so the flag stays set
                        // after the edit begins.
                        m_bEditStatus = true;
                        break;

                    default:
                        break;
                }
            }
            else//仅探测次功能 禁用编辑功能
            {
                dataGridView.ReadOnly = true;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
