/*
 * Edits a TempBox communication configuration in a tabbed form: a variable grid, a message grid, a
 * message group grid, and send and receive segment grids for the selected message. A management
 * window is embedded in the first tab. SetConfig keeps the given config object and fills each
 * grid, putting the model object each row shows into the row's Tag. Each edit flows back the same
 * way: a grid's Get method rebuilds a list from its rows and their Tags, an Apply method stores
 * that list on the config, and ValueChangedEvent is raised. The send and receive grids show only
 * the message selected in the message grid, so edits there are written into that message as they
 * happen and again in GetConfig. Every grid's add, insert, delete and move commands come from
 * context menus that share GetMoveEnabled and MoveDataGridRow.
 */
namespace BTS.BTS9s.TempBox9s
{
    using Steps;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;


    /// <summary>
    /// TempBoxConfigTabWnd9s
    /// </summary>
    public partial class TempBoxConfigTabWnd9s : Form
    {
        /// <summary>
        /// Raised with no arguments after any edit that changes configuration data, such as a cell
        /// edit, a row add, insert, delete or move, or a group list chosen in the dialog. It is a
        /// public field, so callers can replace or clear it; every call site checks it for null.
        /// </summary>
        public Action ValueChangedEvent;
        /// <summary>
        /// Holds the begin/end picker that the send or receive grid shows while a crc segment's
        /// Other cell is edited. EditingControlShowing creates it, CellEndEdit reads its Begin and
        /// End values, and then CellEndEdit disposes it and sets this field back to null. The send
        /// and receive grids both use this one field.
        /// </summary>
        private Control _sendReceiveEditControl = null; // 编辑控件
        /// <summary>
        /// Holds the combo box shown in the K column while a varint variable is edited. CellEndEdit
        /// copies its text into the cell, then disposes it and clears this field.
        /// </summary>
        private Control _varEditControl = null; // 编辑控件
        /// <summary>
        /// The message whose segments the send and receive grids currently show. It is null when no
        /// message row is current, and the send and receive context menus refuse to open in that
        /// state. ApplySendList, ApplyReceiveList and GetConfig write the grids back into this
        /// object.
        /// </summary>
        private BTS9.TempBoxMsg _currentSelectMsgConfig = null; // 当前选中的消息（显示收发格式）
        /// <summary>
        /// True only while SetConfig refills the grids. During that time
        /// dataGridViewVar_CellValueChanged returns at once, so loaded K values are not cleared
        /// when the variable type cells are written.
        /// </summary>
        private bool _isLoading = false; // 设置温箱配置时为true
        private TempBoxManagementWnd _managementWnd = null; // 温箱管理窗体
        private Network.Client9 _client = null;
        /// <summary>
        /// The configuration being edited. SetConfig replaces it with the caller's object, not a
        /// copy, so the row Tags and every Apply method change that caller's object in place.
        /// </summary>
        private BTS9.TempBoxConfig _tempBoxConfig = new BTS9.TempBoxConfig();

        /// <summary>
        /// 构造函数
        /// </summary>
        public TempBoxConfigTabWnd9s(Network.Client9 client)
        {
            InitializeComponent();

            _client = client;
            // The management window is a Form placed inside a tab page. WinForms rejects a
            // top-level form as a child control, so TopLevel is set to false before the form is
            // added to tabPage_Management.Controls. Show is then needed for the embedded form to
            // become visible.
            _managementWnd = new TempBoxManagementWnd(_client);
            _managementWnd.TopLevel = false;
            _managementWnd.FormBorderStyle = FormBorderStyle.None;
            _managementWnd.Dock = DockStyle.Fill;
            tabPage_Management.Controls.Add(_managementWnd);
            _managementWnd.Show();
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        private void TempBoxConfigWnd9s_Load(object sender, EventArgs e)
        {
            // Runs after the designer layout exists, so the splitter sizes and combo column items
            // set in Init can use the real control sizes.
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // The combo columns get their item lists before SetConfig writes any values. A
                // DataGridViewComboBoxCell whose value is not in its Items raises DataError, so
                // this order matters. RefreshLanguage then replaces the designer texts before the
                // data is shown.
                InitConfigControl();
                InitConfigDataGridComboBox();
                InitVarDataGridCombobox();
                RefreshLanguage();

                // On first load this shows the empty config created by the field initializer. A
                // config passed to SetConfig before Load is shown here instead.
                if (_tempBoxConfig != null)
                {
                    SetConfig(_tempBoxConfig);
                }
            }
            catch (Exception ex)
            {
                // Any failure during setup is only logged. The form still opens, possibly with
                // empty grids.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 切换语言刷新界面
        /// </summary>
        public void RefreshLanguage()
        {
            // Every visible caption comes from the shared resource strings, so calling this again
            // after a language switch retitles all tabs, group boxes, column headers and menu
            // items without touching the data.
            Text = Common.Resource.Resource.setTempBox;
            tabPage_Config.Text = Common.Resource.Resource.Config;
            tabPage_Var.Text = Common.Resource.Resource.varManager;

            grpMsgConfig.Text = Common.Resource.Resource.msgConfig;
            grpMsgGroup.Text = Common.Resource.Resource.msgGroup;
            grpSendFormat.Text = Common.Resource.Resource.sendFormat;
            grpReceiveFormat.Text = Common.Resource.Resource.receiveFormat;

            // dataGridMsgConfig列头
            colMsgConfigMsgName.HeaderText = Common.Resource.Resource.MessageName;
            colMsgConfigMsgMode.HeaderText = Common.Resource.Resource.msgMode;
            colMsgConfigSendRecvMode.HeaderText = Common.Resource.Resource.sendReceive;
            // The interval column stores milliseconds, so the unit is added to the translated
            // header text.
            colMsgConfigInterval.HeaderText = Common.Resource.Resource.intervalTime + "(ms)";

            colMsgGroupName.HeaderText = Common.Resource.Resource.msgGroupName;
            colMsgGroupInfo.HeaderText = Common.Resource.Resource.msgGroup;

            colSendField.HeaderText = Common.Resource.Resource.fieldname;
            colSendLength.HeaderText = Common.Resource.Resource.length;
            colSendOther.HeaderText = Common.Resource.Resource.other;

            colReceiveField.HeaderText = Common.Resource.Resource.fieldname;
            colReceiveLength.HeaderText = Common.Resource.Resource.length;
            colReceiveOther.HeaderText = Common.Resource.Resource.other;

            colVarName.HeaderText = Common.Resource.Resource.VariableName;
            colVarType.HeaderText = Common.Resource.Resource.variableType;
            colVarLength.HeaderText = Common.Resource.Resource.length;
            colVarValueType.HeaderText = Common.Resource.Resource.valueType;
            // This is only the default caption for the K column.
            // dataGridViewVar_CurrentCellChanged later swaps it for the length-type caption
            // whenever the current row's variable type is varint.
            colVarK.HeaderText = Common.Resource.Resource.K_V;
            colVarB.HeaderText = Common.Resource.Resource.B_V;
            colVarDefaultVaule.HeaderText = Common.Resource.Resource.defaultvalue;
            colVarBind.HeaderText = Common.Resource.Resource.correlation;
            colVarTempArea.HeaderText = Common.Resource.Resource.tempArea;


            // MenuConfig
            MenuItemConfigAdd.Text = Common.Resource.Resource.add;
            MenuItemConfigDelete.Text = Common.Resource.Resource.delete;
            MenuItemConfigInsertUp.Text = Common.Resource.Resource.InsertUp;
            MenuItemConfigInsertDown.Text = Common.Resource.Resource.InsertDown;
            MenuItemConfigMoveUp.Text = Common.Resource.Resource.MoveUp;
            MenuItemConfigMoveDown.Text = Common.Resource.Resource.MoveDown;

            // MenuGroup
            MenuItemGroupAdd.Text = Common.Resource.Resource.add;
            MenuItemGroupDelete.Text = Common.Resource.Resource.delete;
            MenuItemGroupInsertUp.Text = Common.Resource.Resource.InsertUp;
            MenuItemGroupInsertDown.Text = Common.Resource.Resource.InsertDown;
            MenuItemGroupMoveUp.Text = Common.Resource.Resource.MoveUp;
            MenuItemGroupMoveDown.Text = Common.Resource.Resource.MoveDown;

            // MenuSend
            MenuItemSendAdd.Text = Common.Resource.Resource.add;
            MenuItemSendDelete.Text = Common.Resource.Resource.delete;
            MenuItemSendInsertUp.Text = Common.Resource.Resource.InsertUp;
            MenuItemSendInsertDown.Text = Common.Resource.Resource.InsertDown;
            MenuItemSendMoveUp.Text = Common.Resource.Resource.MoveUp;
            MenuItemSendMoveDown.Text = Common.Resource.Resource.MoveDown;

            // MenuReceive
            MenuItemReceiveAdd.Text = Common.Resource.Resource.add;
            MenuItemReceiveDelete.Text = Common.Resource.Resource.delete;
            MenuItemReceiveInsertUp.Text = Common.Resource.Resource.InsertUp;
            MenuItemReceiveInsertDown.Text = Common.Resource.Resource.InsertDown;
            MenuItemReceiveMoveUp.Text = Common.Resource.Resource.MoveUp;
            MenuItemReceiveMoveDown.Text = Common.Resource.Resource.MoveDown;

            MenuItemVarAdd.Text = Common.Resource.Resource.add;
            MenuItemVarDelete.Text = Common.Resource.Resource.delete;

            tabPage_Management.Text = Common.Resource.Resource.tempBoxManagement;
        }

        /// <summary>
        /// 更新温箱Config对象
        /// </summary>
        /// <param name="tempBoxConfig"></param>
        public void SetConfig(BTS9.TempBoxConfig tempBoxConfig)
        {
            try
            {
                // Raising the flag stops dataGridViewVar_CellValueChanged from clearing K cells
                // while the grid is filled from stored data.
                _isLoading = true;

                // A null argument makes the next line throw. The catch below logs it, and the
                // grids keep their previous contents.
                _tempBoxConfig = tempBoxConfig;

                // Variables load first, and the field combo items are rebuilt right after from the
                // new VarList. Segment cells show variable names, and those names must already be
                // valid items when a message row later fills the send and receive grids. The group
                // list loads last.
                SetVarList(_tempBoxConfig.VarList);
                UpDateSendReceiveFieldComboBox();
                SetMsgConfigList(_tempBoxConfig.MsgList);
                SetMsgGroupList(_tempBoxConfig.MsgGroupList);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            // The flag is cleared after the try/catch, so a failure while loading cannot leave
            // CellValueChanged disabled.
            _isLoading = false;
        }

        /// <summary>
        /// 获取当前温箱Config对象
        /// </summary>
        /// <returns></returns>
        public BTS9.TempBoxConfig GetConfig()
        {
            // Gathers the grids into the config object and returns that same object. A null config
            // is replaced by a new empty one first, so callers always get a result.
            if (_tempBoxConfig == null)
            {
                _tempBoxConfig = new BTS9.TempBoxConfig();
            }

            _tempBoxConfig.VarList = GetVarList();

            // The send and receive grids show only the selected message, so their rows are written
            // into that message here. Other messages were already updated by earlier Apply calls,
            // and rebuilding MsgList on the next lines reuses the row Tags, so the segment lists
            // written here stay attached.
            if (_currentSelectMsgConfig != null)
            {
                _currentSelectMsgConfig.SendSegmentList = GetSendList();
                _currentSelectMsgConfig.ReceiveSegmentList = GetReceiveList();
            }

            // Only message rows with a non-blank name are returned, so a row added by the menu but
            // never named is left out of the saved config.
            _tempBoxConfig.MsgList = GetMsgConfigList();

            _tempBoxConfig.MsgGroupList = GetMsgGroupList();

            return _tempBoxConfig;
        }

        /// <summary>
        /// 刷新温箱配置列表
        /// </summary>
        /// <param name="configFileList"></param>
        public void UpDateConfigList(List<string> configFileList)
        {
            // Forwards a refreshed list of configuration names to the embedded management window,
            // which owns that list.
            if (_managementWnd != null)
            {
                _managementWnd.UpDateConfigList(configFileList);
            }
        }

        /// <summary>
        /// 设置当前要控制的温箱的client
        /// </summary>
        public void SetClient(Network.Client9 client)
        {
            try
            {
                _client = client;
                // The new client is passed to the management window only while that window still
                // exists. A disposed window keeps nothing, and the field above still changes.
                if (_managementWnd != null && !_managementWnd.IsDisposed)
                {
                    _managementWnd.SetClient(_client);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        #region 消息组DataGrid

        private void SetMsgGroupList(List<BTS9.TempBoxMsgGroup> list)
        {
            try
            {
                // Clearing the rows and then setting RowCount creates exactly one empty row per
                // group. The loop then fills rows by position, so row i shows list[i]. A null list
                // throws, and the catch logs it.
                dataGridMsgGroup.Rows.Clear();
                dataGridMsgGroup.RowCount = list.Count;

                for (int i = 0; i < list.Count; i++)
                {
                    BTS9.TempBoxMsgGroup item = list[i];

                    DataGridViewRow row = dataGridMsgGroup.Rows[i];
                    // The row keeps the group object itself, so later edits and GetMsgGroupList
                    // change that same object instead of building a new one.
                    row.Tag = item;
                    row.Cells[colMsgGroupIndex.Index].Value = (i + 1).ToString();
                    row.Cells[colMsgGroupName.Index].Value = item.MsgGroupName;
                    row.Cells[colMsgGroupInfo.Index].Value = item.MsgGroupStr();
                }

                // Leaves the grid with no current cell, so nothing is in edit mode and the Delete,
                // Insert and Move menu items start out disabled.
                dataGridMsgGroup.CurrentCell = null;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private List<BTS9.TempBoxMsgGroup> GetMsgGroupList()
        {
            List<BTS9.TempBoxMsgGroup> list = new List<BTS9.TempBoxMsgGroup>();

            try
            {
                // Discards any edit still open in the grid, so only committed cell values are read
                // below.
                dataGridMsgGroup.CancelEdit();

                for (int i = 0; i < dataGridMsgGroup.RowCount; i++)
                {
                    DataGridViewRow row = dataGridMsgGroup.Rows[i];

                    BTS9.TempBoxMsgGroup item = row.Tag as BTS9.TempBoxMsgGroup;

                    // Rows without a Tag get a fresh group object for this read only. The object
                    // is not stored back on the row.
                    if (item == null)
                    {
                        item = new BTS9.TempBoxMsgGroup();
                    }

                    // Reads the row's second cell, which in this grid is the group name combo.
                    // That combo holds the same message-mode texts as the message grid's mode
                    // column.
                    string name = row.Cells[colMsgConfigMsgName.Index].Value?.ToString();

                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        string sMode = name;
                        // The chosen text is turned back into a message mode and stored as the
                        // group's mode. Rows whose name cell is blank are skipped entirely, so
                        // they are dropped from the result.
                        BTS9.TempBoxEnum.TempBoxMsgMode mode = BTS9.TempBoxEnum.TextToTempBoxMsgMode(sMode);

                        item.MsgGroupMode = mode;

                        list.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return list;
        }

        private void ApplyMsgGroupList()
        {
            if (_tempBoxConfig != null)
            {
                // Replaces the config's group list with the rows as they are now. A row with a
                // blank name is not yet part of the config.
                _tempBoxConfig.MsgGroupList = GetMsgGroupList();
            }
        }

        public void RefreshGroupDataGridIndex()
        {
            // The # column holds plain text, not a computed value. After any add, insert, delete
            // or move it is rewritten from 1, so a grid of three rows reads 1, 2, 3 again.
            for (int r = 0; r < dataGridMsgGroup.RowCount; r++)
            {
                dataGridMsgGroup.Rows[r].Cells[colMsgGroupIndex.Index].Value = (r + 1).ToString();
            }
        }

        #endregion

        #region 消息组DataGrid事件

        /// <summary>
        /// 单元格开始编辑前
        /// </summary>
        private void dataGridMsgGroup_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        /// <summary>
        /// 单元格编辑完成
        /// </summary>
        private void dataGridMsgGroup_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ApplyMsgConfigList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 单元格数值被改变
        /// </summary>
        private void dataGridMsgGroup_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

        }

        /// <summary>
        /// 单元格被单击
        /// </summary>
        private void dataGridMsgGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks report -1 for the row or column. Those clicks are ignored.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // The message-list cell is read-only text. Clicking it opens a picker dialog
                // instead of an in-place editor.
                if (e.ColumnIndex == colMsgGroupInfo.Index) // 编辑 消息组-消息
                {
                    DataGridViewRow row = dataGridMsgGroup.Rows[e.RowIndex];
                    BTS9.TempBoxMsgGroup item = row.Tag as BTS9.TempBoxMsgGroup;
                    if (item == null)
                    {
                        item = new BTS9.TempBoxMsgGroup();
                    }

                    List<BTS9.TempBoxMsg> configList = new List<BTS9.TempBoxMsg>();
                    if (_tempBoxConfig != null)
                    {
                        configList = _tempBoxConfig.MsgList;
                    }

                    // The dialog receives the group's current message list and every message in
                    // the config to choose from. With no config it gets an empty list of choices.
                    TempBoxGroupListWnd wnd = new TempBoxGroupListWnd(item.MsgGroupList, configList);
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        // Only an OK result changes anything. The group takes the dialog's list,
                        // the cell text is rebuilt from it, and listeners are told. Cancel leaves
                        // the group and the cell unchanged.
                        item.MsgGroupList = wnd.GroupList;

                        row.Cells[colMsgGroupInfo.Index].Value = item.MsgGroupStr();

                        ValueChangedEvent?.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格数据错误
        /// </summary>
        private void dataGridMsgGroup_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 右键菜单即将显示
        /// </summary>
        private void contextMenuStripGroup_Opening(object sender, CancelEventArgs e)
        {
            // With no current cell only Add remains usable. Otherwise Delete and both inserts are
            // enabled, and each Move item depends on whether the selected rows form one block that
            // still has room in that direction.
            if (dataGridMsgGroup.CurrentCell == null)
            {
                MenuItemGroupDelete.Enabled = false;
                MenuItemGroupInsertUp.Enabled = false;
                MenuItemGroupInsertDown.Enabled = false;
                MenuItemGroupMoveUp.Enabled = false;
                MenuItemGroupMoveDown.Enabled = false;
            }
            else
            {
                MenuItemGroupDelete.Enabled = true;
                MenuItemGroupInsertUp.Enabled = true;
                MenuItemGroupInsertDown.Enabled = true;

                List<int> indexs = new List<int>();

                // The index list filled by GetMoveEnabled is not used here. Only the returned flag
                // sets the menu item's state.
                MenuItemGroupMoveUp.Enabled = GetMoveEnabled(dataGridMsgGroup, ref indexs, true);
                MenuItemGroupMoveDown.Enabled = GetMoveEnabled(dataGridMsgGroup, ref indexs, false);
            }
        }

        /// <summary>
        /// 右键菜单项-添加
        /// </summary>
        private void MenuItemGroupAdd_Click(object sender, EventArgs e)
        {
            // Appends a row at the end with a new empty group in its Tag. The group stays out of
            // MsgGroupList until its name cell is filled.
            int index = dataGridMsgGroup.Rows.Add();
            BTS9.TempBoxMsgGroup groupMsg = new BTS9.TempBoxMsgGroup();
            dataGridMsgGroup.Rows[index].Tag = groupMsg;

            RefreshGroupDataGridIndex();

            ApplyMsgGroupList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-删除
        /// </summary>
        private void MenuItemGroupDelete_Click(object sender, EventArgs e)
        {
            // Removes every selected row, not just the current one. Their group objects go with
            // them, because ApplyMsgGroupList rebuilds the list from the rows that remain.
            Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridMsgGroup, false);
            foreach (DataGridViewRow row in dic.Values)
            {
                dataGridMsgGroup.Rows.Remove(row);
            }

            RefreshGroupDataGridIndex();

            ApplyMsgGroupList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-向上插入
        /// </summary>
        private void MenuItemGroupInsertUp_Click(object sender, EventArgs e)
        {
            if (dataGridMsgGroup.CurrentCell == null)
            {
                return;
            }

            int index = dataGridMsgGroup.CurrentCell.RowIndex;
            // Inserting at the current row's index puts the new row above it. For example, with
            // row 2 current the new group takes index 2 and the old row moves to index 3. The new
            // row is then selected.
            dataGridMsgGroup.Rows.Insert(index, 1);
            BTS9.TempBoxMsgGroup groupMsg = new BTS9.TempBoxMsgGroup();
            dataGridMsgGroup.Rows[index].Tag = groupMsg;

            dataGridMsgGroup.Rows[index].Selected = true;

            RefreshGroupDataGridIndex();

            ApplyMsgGroupList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-向下插入
        /// </summary>
        private void MenuItemGroupInsertDown_Click(object sender, EventArgs e)
        {
            if (dataGridMsgGroup.CurrentCell == null)
            {
                return;
            }

            int index = dataGridMsgGroup.CurrentCell.RowIndex;
            // Inserting at index + 1 puts the new row directly below the current one. With row 2
            // current, the new group lands at index 3.
            dataGridMsgGroup.Rows.Insert(index + 1, 1);
            BTS9.TempBoxMsgGroup groupMsg = new BTS9.TempBoxMsgGroup();
            dataGridMsgGroup.Rows[index + 1].Tag = groupMsg;

            dataGridMsgGroup.Rows[index + 1].Selected = true;

            RefreshGroupDataGridIndex();

            ApplyMsgGroupList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-上移
        /// </summary>
        private void MenuItemGroupMoveUp_Click(object sender, EventArgs e)
        {
            // MoveDataGridRow checks again that the move is allowed and does nothing when it is
            // not. The index refresh and Apply steps still run either way.
            MoveDataGridRow(dataGridMsgGroup, true);

            RefreshGroupDataGridIndex();

            ApplyMsgGroupList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-下移
        /// </summary>
        private void MenuItemGroupMoveDown_Click(object sender, EventArgs e)
        {
            MoveDataGridRow(dataGridMsgGroup, false);

            RefreshGroupDataGridIndex();

            ApplyMsgGroupList();

            ValueChangedEvent?.Invoke();
        }

        #endregion

        #region 发送接收信息 DataGrid

        private void SetSendReceiveList(BTS9.TempBoxMsg configItem)
        {
            // Both grids are always refilled from this message, so switching messages never leaves
            // another message's segments on screen. Only the mode decides which grids accept
            // input.
            List<BTS9.TempBoxSendReceiveSegment> sendList = configItem.SendSegmentList;
            List<BTS9.TempBoxSendReceiveSegment> receiveList = configItem.ReceiveSegmentList;

            // Both grids are refilled from this message. Only the grids for the directions the
            // mode uses are enabled. For any other mode both grids are disabled.
            if (configItem.SendReceiveMode == BTS9.TempBoxEnum.TempBoxSendReceiveType.SendOnly)
            {
                dataGridSend.Enabled = true;
                dataGridReceive.Enabled = false;

                SetSendList(sendList);
                SetReceiveList(receiveList);
            }
            else if (configItem.SendReceiveMode == BTS9.TempBoxEnum.TempBoxSendReceiveType.ReceiveOnly)
            {
                dataGridSend.Enabled = false;
                dataGridReceive.Enabled = true;

                SetSendList(sendList);
                SetReceiveList(receiveList);
            }
            else if (configItem.SendReceiveMode == BTS9.TempBoxEnum.TempBoxSendReceiveType.SendAndReceive)
            {
                dataGridSend.Enabled = true;
                dataGridReceive.Enabled = true;

                SetSendList(sendList);
                SetReceiveList(receiveList);
            }
            else
            {
                dataGridSend.Enabled = false;
                dataGridReceive.Enabled = false;

                SetSendList(sendList);
                SetReceiveList(receiveList);
            }
        }

        /// <summary>
        /// 显示发送格式
        /// </summary>
        private void SetSendList(List<BTS9.TempBoxSendReceiveSegment> list)
        {
            try
            {
                // Setting RowCount to 0 and then to list.Count creates exactly list.Count empty
                // rows. An empty list leaves the grid empty.
                dataGridSend.Rows.Clear();
                dataGridSend.RowCount = 0;
                dataGridSend.RowCount = list.Count;

                for (int i = 0; i < list.Count; i++)
                {
                    BTS9.TempBoxSendReceiveSegment item = list[i];

                    DataGridViewRow row = dataGridSend.Rows[i];
                    // The row keeps the segment object, so its Bgn, End and LenVarID survive round
                    // trips through GetSendList even though those values have no column of their
                    // own.
                    row.Tag = item;
                    row.Cells[colSendIndex.Index].Value = (i + 1).ToString();
                    row.Cells[colSendField.Index].Value = item.Var?.ToString();

                    // A positive LenVarID means the length comes from another variable. The cell
                    // then shows that variable's name, found by ID in VarList, or stays blank when
                    // no variable has that ID. Otherwise the fixed VarLen number is shown.
                    if (item.LenVarID > 0) // 是变量名
                    {
                        BTS9.TempBoxVar var = _tempBoxConfig.VarList.Where(v => v.VarID == item.LenVarID).FirstOrDefault();
                        if (var != null)
                        {
                            row.Cells[colSendLength.Index].Value = var.ToString();
                        }
                    }
                    else // 是长度bgn end none
                    {
                        row.Cells[colSendLength.Index].Value = item.VarLen;
                    }

                    // A crc segment shows the names of the segments where its range begins and
                    // ends. Any other segment shows its variable's default value, or nothing when
                    // no variable is set.
                    if (item.Var?.VarType == BTS9.TempBoxEnum.TempBoxVarType.crc) // crc变量
                    {
                        row.Cells[colSendOther.Index].Value = BeginEndStr(item, list);
                    }
                    else
                    {
                        row.Cells[colSendOther.Index].Value = item.Var?.DefaultValue;
                    }
                }

                // Clearing the current cell means no editor is open when the grid is shown, and
                // the Delete, Insert and Move items start disabled.
                dataGridSend.CurrentCell = null;

                dataGridSend.Invalidate(); // 警用了DataGrid编辑视图里有控件（某些环境出现）
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取发送格式
        /// </summary>
        private List<BTS9.TempBoxSendReceiveSegment> GetSendList()
        {
            List<BTS9.TempBoxSendReceiveSegment> list = new List<BTS9.TempBoxSendReceiveSegment>();

            try
            {
                // Any edit still open is discarded, so only committed cell values are read.
                dataGridSend.CancelEdit();

                for (int i = 0; i < dataGridSend.RowCount; i++)
                {
                    DataGridViewRow row = dataGridSend.Rows[i];

                    // The row's existing segment object is updated in place. A new one is made
                    // only for a row that has no Tag, and it is not stored back on the row.
                    BTS9.TempBoxSendReceiveSegment item = row.Tag as BTS9.TempBoxSendReceiveSegment;

                    if (item == null)
                    {
                        item = new BTS9.TempBoxSendReceiveSegment();
                    }

                    string varName = row.Cells[colSendField.Index].Value?.ToString();
                    // The field cell holds the variable's display text. The first variable whose
                    // ToString equals it is used, and null is used when none matches or the cell
                    // is empty.
                    BTS9.TempBoxVar var = _tempBoxConfig.VarList.Where(v => v.ToString() == varName).FirstOrDefault();
                    item.Var = var;

                    ushort len = 0;
                    // A numeric length is stored as is. Text that is not a ushort, such as a
                    // variable name, leaves VarLen at 0. LenVarID is not touched here, so a length
                    // set by variable name keeps its reference.
                    ushort.TryParse(row.Cells[colSendLength.Index].Value?.ToString(), out len);
                    item.VarLen = len;

                    list.Add(item);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return list;
        }

        /// <summary>
        /// 显示接收格式
        /// </summary>
        private void SetReceiveList(List<BTS9.TempBoxSendReceiveSegment> list)
        {
            try
            {
                dataGridReceive.Rows.Clear();
                dataGridReceive.RowCount = 0;
                dataGridReceive.RowCount = list.Count;

                for (int i = 0; i < list.Count; i++)
                {
                    BTS9.TempBoxSendReceiveSegment item = list[i];

                    DataGridViewRow row = dataGridReceive.Rows[i];
                    row.Tag = item;
                    row.Cells[colReceiveIndex.Index].Value = (i + 1).ToString();
                    row.Cells[colReceiveField.Index].Value = item.Var?.ToString();
                    // Unlike the send grid, this always shows the number in VarLen, even when the
                    // segment also holds a LenVarID.
                    row.Cells[colReceiveLength.Index].Value = item.VarLen;

                    if (item.Var?.VarType == BTS9.TempBoxEnum.TempBoxVarType.crc) // crc变量
                    {
                        row.Cells[colReceiveOther.Index].Value = BeginEndStr(item, list);
                    }
                    else
                    {
                        row.Cells[colReceiveOther.Index].Value = item.Var?.DefaultValue;
                    }
                }

                dataGridReceive.CurrentCell = null;

                dataGridReceive.Invalidate(); // 警用了DataGrid编辑视图里有控件（某些环境出现）
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取接收格式
        /// </summary>
        private List<BTS9.TempBoxSendReceiveSegment> GetReceiveList()
        {
            List<BTS9.TempBoxSendReceiveSegment> list = new List<BTS9.TempBoxSendReceiveSegment>();

            try
            {
                dataGridReceive.CancelEdit();

                for (int i = 0; i < dataGridReceive.RowCount; i++)
                {
                    DataGridViewRow row = dataGridReceive.Rows[i];

                    BTS9.TempBoxSendReceiveSegment item = row.Tag as BTS9.TempBoxSendReceiveSegment;

                    if (item == null)
                    {
                        item = new BTS9.TempBoxSendReceiveSegment();
                    }

                    string varName = row.Cells[colReceiveField.Index].Value?.ToString();
                    BTS9.TempBoxVar var = _tempBoxConfig.VarList.Where(v => v.ToString() == varName).FirstOrDefault();
                    item.Var = var;

                    ushort len = 0;
                    ushort.TryParse(row.Cells[colReceiveLength.Index].Value?.ToString(), out len);
                    item.VarLen = len;

                    list.Add(item);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return list;
        }

        /// <summary>
        /// 应用发送格式列表
        /// </summary>
        private void ApplySendList()
        {
            // With no selected message there is nowhere to store the rows, so nothing is written.
            if (_currentSelectMsgConfig != null)
            {
                _currentSelectMsgConfig.SendSegmentList = GetSendList();
            }
        }

        /// <summary>
        /// 应用接收格式列表
        /// </summary>
        private void ApplyReceiveList()
        {
            if (_currentSelectMsgConfig != null)
            {
                _currentSelectMsgConfig.ReceiveSegmentList = GetReceiveList();
            }
        }

        /// <summary>
        /// Builds the Other text for a crc segment. Bgn and End are row positions in the given
        /// list. For example, with Bgn 0 and End 3, the text names the variables of list[0] and
        /// list[3].
        /// </summary>
        public string BeginEndStr(BTS9.TempBoxSendReceiveSegment item, List<BTS9.TempBoxSendReceiveSegment> list)
        {
            BTS9.TempBoxSendReceiveSegment bgnItem = null;
            BTS9.TempBoxSendReceiveSegment endItem = null;

            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Each end is taken from the first row whose position equals it, and the loop
                    // stops as soon as both are found. A position beyond the list is never
                    // matched.
                    if (bgnItem == null && i == item.Bgn)
                    {
                        bgnItem = list[i];
                    }

                    if (endItem == null && i == item.End)
                    {
                        endItem = list[i];
                    }

                    if (bgnItem != null && endItem != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            // An end that was not found, or a row with no variable, adds nothing after its colon,
            // because concatenating null yields an empty string.
            return Common.Resource.Resource.crcBeginWith + ":" + bgnItem?.Var?.VarName +
                "   " + Common.Resource.Resource.crcEndWith + ":" + endItem?.Var?.VarName;
        }

        #endregion

        #region 发送接收信息 DataGrid 刷新

        public void RefreshSendDataGridIndex()
        {
            // Rewrites the # column from 1 after rows change. Segment positions matter for crc Bgn
            // and End, so the numbers shown match the positions those values refer to.
            for (int r = 0; r < dataGridSend.RowCount; r++)
            {
                dataGridSend.Rows[r].Cells[colSendIndex.Index].Value = (r + 1).ToString();
            }
        }

        public void RefreshReceiveDataGridIndex()
        {
            for (int r = 0; r < dataGridReceive.RowCount; r++)
            {
                dataGridReceive.Rows[r].Cells[colReceiveIndex.Index].Value = (r + 1).ToString();
            }
        }

        #endregion

        #region 发送接收信息 DataGrid事件

        /// <summary>
        /// 单元格编辑控件显示
        /// </summary>
        private void dataGridSend_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (dataGridSend.CurrentCell == null)
                {
                    return;
                }

                DataGridViewRow row = dataGridSend.Rows[dataGridSend.CurrentCell.RowIndex];
                BTS9.TempBoxSendReceiveSegment item = row.Tag as BTS9.TempBoxSendReceiveSegment;

                // Field editor: both the column's Items and the open combo are rebuilt from
                // VarList each time, so a variable renamed or added since the last edit shows up.
                // The cell's current name is then preselected if it is still in the list.
                if (dataGridSend.CurrentCell.ColumnIndex == colSendField.Index) // 变量字段
                {
                    colSendField.Items.Clear();

                    ComboBox eCtrl = (ComboBox)e.Control;
                    if (eCtrl != null)
                    {
                        eCtrl.Items.Clear();
                    }

                    // Each name is added to both the editor and the column. The column also needs
                    // it, or the cell value would no longer be a valid item after the edit ends.
                    foreach (BTS9.TempBoxVar var in _tempBoxConfig.VarList)
                    {
                        if (eCtrl != null)
                        {
                            eCtrl.Items.Add(var.ToString());
                        }

                        colSendField.Items.Add(var.ToString());
                    }

                    string varName = row.Cells[colSendField.Index].Value?.ToString();
                    // A blank cell, or a name no longer in VarList, leaves nothing preselected in
                    // the combo.
                    if (eCtrl != null && !string.IsNullOrWhiteSpace(varName) && eCtrl.Items.Contains(varName))
                    {
                        eCtrl.SelectedItem = varName;
                    }
                }
                else if (dataGridSend.CurrentCell.ColumnIndex == colSendLength.Index) // 长度
                {
                    // Length editor: besides the fixed lengths in the column's Items, the combo
                    // offers the variables of segments that come before this row. A length can
                    // therefore refer to an earlier field.
                    ComboBox eCtrl = (ComboBox)e.Control;
                    if (eCtrl != null)
                    {
                        for (int r = 0; r < dataGridSend.Rows.Count; r++)
                        {
                            // The loop stops at the current row. For example, editing row 3 offers
                            // the variables of rows 0 to 2 only.
                            if (r >= dataGridSend.CurrentCell.RowIndex)
                            {
                                break;
                            }

                            BTS9.TempBoxSendReceiveSegment temp = dataGridSend.Rows[r].Tag as BTS9.TempBoxSendReceiveSegment;
                            if (temp == null)
                            {
                                continue;
                            }

                            if (temp.Var != null)
                            {
                                eCtrl.Items.Add(temp.Var.ToString());
                            }
                        }
                    }
                }
                else if (dataGridSend.CurrentCell.ColumnIndex == colSendOther.Index) // SendOther
                {
                    // Only a crc segment gets the begin/end picker. Other segments keep the
                    // default editor, and their Other cell is made read-only in CurrentCellChanged
                    // anyway.
                    if (item == null || item.Var == null || item.Var.VarType != BTS9.TempBoxEnum.TempBoxVarType.crc)
                    {
                        return;
                    }

                    // 编辑crc变量起始结束变量
                    List<BTS9.TempBoxSendReceiveSegment> sendList = GetSendList();

                    // The picker receives the segment and a fresh list of the grid's rows, so it
                    // can offer every current row as a begin or end position.
                    TempBoxSendRecvBeginEndControl ctrl = new TempBoxSendRecvBeginEndControl(item, sendList);
                    ctrl.Dock = DockStyle.Fill;
                    _sendReceiveEditControl = ctrl;

                    // The picker replaces whatever the grid placed in its editing panel, so it
                    // fills the cell while the edit is open.
                    dataGridSend.EditingPanel.Controls.Clear();
                    dataGridSend.EditingPanel.Controls.Add(_sendReceiveEditControl);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格开始编辑前
        /// </summary>
        private void dataGridSend_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        /// <summary>
        /// 单元格编辑完成
        /// </summary>
        private void dataGridSend_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header positions are ignored.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                DataGridViewRow row = dataGridSend.Rows[e.RowIndex];
                BTS9.TempBoxSendReceiveSegment item = row.Tag as BTS9.TempBoxSendReceiveSegment;
                // A row without a segment gets one now and keeps it, so the values set below are
                // not lost.
                if (item == null)
                {
                    item = new BTS9.TempBoxSendReceiveSegment();
                    row.Tag = item;
                }

                if (e.ColumnIndex == colSendField.Index)  // 字段
                {
                    string varName = row.Cells[colSendField.Index].Value?.ToString();
                    // A blank field cell matches nothing, so the segment's variable becomes null.
                    BTS9.TempBoxVar var = _tempBoxConfig.VarList.Where(v => !string.IsNullOrWhiteSpace(varName) && v.ToString() == varName).FirstOrDefault();
                    item.Var = var;

                    // Clearing the field blanks the length and Other cells as well, which keeps
                    // them from describing a removed variable.
                    if (var == null)
                    {
                        row.Cells[colSendLength.Index].Value = string.Empty;
                        row.Cells[colSendOther.Index].Value = string.Empty;
                    }
                    else
                    {
                        // A crc variable's Other cell shows its begin and end names, taken from a
                        // fresh read of all send rows.
                        if (var.VarType == BTS9.TempBoxEnum.TempBoxVarType.crc)
                        {
                            // crc类型应显示config发送或接收中含有的begin end类型变量
                            List<BTS9.TempBoxSendReceiveSegment> sendList = GetSendList();
                            row.Cells[colSendOther.Index].Value = BeginEndStr(item, sendList);
                        }
                        else
                        {
                            row.Cells[colSendOther.Index].Value = var.DefaultValue;
                        }
                        // Choosing a variable copies its length into the length cell.
                        // ApplySendList below reads that cell back into VarLen.
                        row.Cells[colSendLength.Index].Value = var.VarLen.ToString();
                    }
                }
                else if (e.ColumnIndex == colSendLength.Index)  // 长度
                {
                    ushort len = 0;
                    // A number typed or picked becomes the fixed length, and the variable
                    // reference is cleared. For example, "4" gives VarLen 4 and LenVarID 0.
                    if (ushort.TryParse(row.Cells[colSendLength.Index].Value?.ToString(), out len))
                    {
                        item.VarLen = len; // 长度
                        item.LenVarID = 0;
                    }
                    else
                    {
                        // 是否是参数名
                        string paramName = row.Cells[colSendLength.Index].Value?.ToString();
                        // A non-numeric value is treated as a variable name. When it matches,
                        // VarLen becomes 0 and LenVarID takes that variable's ID. Text that
                        // matches no variable leaves both fields unchanged.
                        BTS9.TempBoxVar var = _tempBoxConfig.VarList.Where(v => !string.IsNullOrWhiteSpace(paramName) && v.ToString() == paramName).FirstOrDefault();

                        if (var != null)
                        {
                            item.VarLen = 0;
                            item.LenVarID = var.VarID; // 长度参数名
                        }
                    }
                }
                else if (e.ColumnIndex == colSendOther.Index && _sendReceiveEditControl != null) // 其他
                {
                    // Only a begin/end picker is read here. Any other control left in the field is
                    // ignored.
                    TempBoxSendRecvBeginEndControl ctrl = _sendReceiveEditControl as TempBoxSendRecvBeginEndControl;
                    if (ctrl != null)
                    {
                        // A value outside 0 to 255 does not fit a byte and leaves the stored
                        // position unchanged.
                        if (ctrl.Begin >= byte.MinValue && ctrl.Begin <= byte.MaxValue)
                        {
                            item.Bgn = (byte)ctrl.Begin;
                        }
                        if (ctrl.End >= byte.MinValue && ctrl.End <= byte.MaxValue)
                        {
                            item.End = (byte)ctrl.End;
                        }

                        // The Other text is rebuilt from the new positions and a fresh read of the
                        // send rows.
                        List<BTS9.TempBoxSendReceiveSegment> sendList = GetSendList();
                        row.Cells[colSendOther.Index].Value = BeginEndStr(item, sendList);
                    }
                }

                // The picker is disposed after every edit of this grid, whatever column ended, so
                // a stale picker is never read by a later edit.
                if (_sendReceiveEditControl != null)
                {
                    _sendReceiveEditControl.Dispose();
                    _sendReceiveEditControl = null;
                }

                // The row changes are copied into the selected message before listeners are told.
                ApplySendList();

                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格数值被改变
        /// </summary>
        private void dataGridSend_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex == colSendLength.Index) // 长度
                {
                    // EditedFormattedValue is the text still in the editor. Checking it here lets
                    // e.Cancel keep the editor open until the value is acceptable.
                    string vStr = dataGridSend.Rows[e.RowIndex].Cells[colSendLength.Index].EditedFormattedValue?.ToString();

                    uint u = 0;
                    // An unsigned number passes. Any other text must exactly match a variable's
                    // display text. For example, "8" passes, while "abc" fails unless a variable
                    // shows as "abc".
                    if (!uint.TryParse(vStr, out u))
                    {
                        BTS9.TempBoxVar var = _tempBoxConfig.VarList.Where(v => v.ToString() == vStr).FirstOrDefault();

                        // A blank value is rejected as well, even though no variable would show as
                        // blank text.
                        if (var == null || string.IsNullOrWhiteSpace(vStr))
                        {
                            MessageBox.Show(Common.Resource.Resource.pleaseInputUIntOrVarName, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridSend_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every cell move, so the Other cell's read-only state always follows the
                // current row's variable type.
                if (dataGridSend.CurrentCell == null)
                {
                    return;
                }

                DataGridViewRow row = dataGridSend.Rows[dataGridSend.CurrentCell.RowIndex];
                BTS9.TempBoxSendReceiveSegment item = row.Tag as BTS9.TempBoxSendReceiveSegment;
                if (item == null)
                {
                    item = new BTS9.TempBoxSendReceiveSegment();
                    row.Tag = item;
                }

                // crc特殊变量begin end 设置多个变量
                if (item.Var != null && item.Var.VarType == BTS9.TempBoxEnum.TempBoxVarType.crc)
                {
                    // Only a crc segment's Other cell can be edited, and editing it opens the
                    // begin/end picker built in EditingControlShowing.
                    row.Cells[colSendOther.Index].ReadOnly = false;
                }
                else
                {
                    row.Cells[colSendOther.Index].ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格数据错误
        /// </summary>
        private void dataGridSend_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 单元格编辑控件显示
        /// </summary>
        private void dataGridReceive_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (dataGridReceive.CurrentCell == null)
                {
                    return;
                }

                DataGridViewRow row = dataGridReceive.Rows[dataGridReceive.CurrentCell.RowIndex];
                BTS9.TempBoxSendReceiveSegment item = row.Tag as BTS9.TempBoxSendReceiveSegment;

                // Same field-editor rebuild as the send grid: both the column's Items and the open
                // combo are refilled from VarList, then the current name is preselected.
                if (dataGridReceive.CurrentCell.ColumnIndex == colReceiveField.Index) // 变量字段
                {
                    colReceiveField.Items.Clear();

                    ComboBox eCtrl = (ComboBox)e.Control;
                    if (eCtrl != null)
                    {
                        eCtrl.Items.Clear();
                    }

                    foreach (BTS9.TempBoxVar var in _tempBoxConfig.VarList)
                    {
                        if (eCtrl != null)
                        {
                            eCtrl.Items.Add(var.ToString());
                        }

                        colReceiveField.Items.Add(var.ToString());
                    }

                    string varName = row.Cells[colReceiveField.Index].Value?.ToString();
                    if (eCtrl != null && !string.IsNullOrWhiteSpace(varName) && eCtrl.Items.Contains(varName))
                    {
                        eCtrl.SelectedItem = varName;
                    }
                }
                else if (dataGridReceive.CurrentCell.ColumnIndex == colReceiveLength.Index) // 长度
                {
                    ComboBox eCtrl = (ComboBox)e.Control;
                    if (eCtrl != null)
                    {
                        for (int r = 0; r < dataGridReceive.Rows.Count; r++)
                        {
                            if (r >= dataGridReceive.CurrentCell.RowIndex)
                            {
                                break;
                            }

                            BTS9.TempBoxSendReceiveSegment temp = dataGridReceive.Rows[r].Tag as BTS9.TempBoxSendReceiveSegment;
                            if (temp == null)
                            {
                                continue;
                            }

                            if (temp.Var != null)
                            {
                                eCtrl.Items.Add(temp.Var.ToString());
                            }
                        }
                    }
                }
                else if (dataGridReceive.CurrentCell.ColumnIndex == colReceiveOther.Index) // ReceiveOther
                {
                    // Non-crc segments keep the default editor. Only crc segments get the
                    // begin/end picker, fed with a fresh read of the receive rows.
                    if (item == null || item.Var == null || item.Var.VarType != BTS9.TempBoxEnum.TempBoxVarType.crc)
                    {
                        return;
                    }

                    // 编辑crc变量起始结束变量
                    List<BTS9.TempBoxSendReceiveSegment> receiveList = GetReceiveList();

                    TempBoxSendRecvBeginEndControl ctrl = new TempBoxSendRecvBeginEndControl(item, receiveList);
                    ctrl.Dock = DockStyle.Fill;
                    _sendReceiveEditControl = ctrl;

                    dataGridReceive.EditingPanel.Controls.Clear();
                    dataGridReceive.EditingPanel.Controls.Add(_sendReceiveEditControl);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格开始编辑前
        /// </summary>
        private void dataGridReceive_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        /// <summary>
        /// 单元格编辑完成
        /// </summary>
        private void dataGridReceive_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                DataGridViewRow row = dataGridReceive.Rows[e.RowIndex];
                BTS9.TempBoxSendReceiveSegment item = row.Tag as BTS9.TempBoxSendReceiveSegment;
                if (item == null)
                {
                    item = new BTS9.TempBoxSendReceiveSegment();
                    row.Tag = item;
                }

                // Choosing a variable sets the segment's Var. A blank or unmatched cell sets it to
                // null and clears the Other cell.
                if (e.ColumnIndex == colReceiveField.Index)  // 字段
                {
                    string varName = row.Cells[colReceiveField.Index].Value?.ToString();
                    BTS9.TempBoxVar var = _tempBoxConfig.VarList.Where(v => !string.IsNullOrWhiteSpace(varName) && v.ToString() == varName).FirstOrDefault();
                    item.Var = var;

                    if (var == null)
                    {
                        row.Cells[colReceiveOther.Index].Value = string.Empty;
                    }
                    else
                    {
                        if (var.VarType == BTS9.TempBoxEnum.TempBoxVarType.crc)
                        {
                            // crc类型应显示config发送或接收中含有的begin end类型变量
                            List<BTS9.TempBoxSendReceiveSegment> receiveList = GetReceiveList();
                            row.Cells[colReceiveOther.Index].Value = BeginEndStr(item, receiveList);
                        }
                        else
                        {
                            row.Cells[colReceiveOther.Index].Value = var.DefaultValue;
                        }
                    }
                }
                else if (e.ColumnIndex == colReceiveLength.Index)  // 长度
                {
                    // A number becomes the fixed length and clears any variable reference. A
                    // matching variable name instead sets LenVarID and zeroes VarLen, as in the
                    // send grid.
                    ushort len = 0;
                    if (ushort.TryParse(row.Cells[colReceiveLength.Index].Value?.ToString(), out len))
                    {
                        item.VarLen = len;
                        item.LenVarID = 0;
                    }
                    else
                    {
                        // 是否是参数名
                        string paramName = row.Cells[colReceiveLength.Index].Value?.ToString();
                        BTS9.TempBoxVar var = _tempBoxConfig.VarList.Where(v => !string.IsNullOrWhiteSpace(paramName) && v.ToString() == paramName).FirstOrDefault();

                        if (var != null)
                        {
                            item.VarLen = 0;
                            item.LenVarID = var.VarID;
                        }
                    }
                }
                else if (e.ColumnIndex == colReceiveOther.Index && _sendReceiveEditControl != null) // Other
                {
                    // Begin and End values that fit in a byte are stored as row positions, and the
                    // Other text is rebuilt from a fresh read of the receive rows.
                    TempBoxSendRecvBeginEndControl ctrl = _sendReceiveEditControl as TempBoxSendRecvBeginEndControl;
                    if (ctrl != null)
                    {
                        if (ctrl.Begin >= byte.MinValue && ctrl.Begin <= byte.MaxValue)
                        {
                            item.Bgn = (byte)ctrl.Begin;
                        }
                        if (ctrl.End >= byte.MinValue && ctrl.End <= byte.MaxValue)
                        {
                            item.End = (byte)ctrl.End;
                        }

                        List<BTS9.TempBoxSendReceiveSegment> receiveList = GetReceiveList();
                        row.Cells[colReceiveOther.Index].Value = BeginEndStr(item, receiveList);
                    }
                }

                // The shared picker field is cleared after every receive edit, as it is for the
                // send grid.
                if (_sendReceiveEditControl != null)
                {
                    _sendReceiveEditControl.Dispose();
                    _sendReceiveEditControl = null;
                }

                ApplyReceiveList();

                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格数值被改变
        /// </summary>
        private void dataGridReceive_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex == colReceiveLength.Index) // 长度
                {
                    // The text still in the editor must parse as an int or match a variable's
                    // display text exactly. Otherwise an error is shown and the editor stays open.
                    string vStr = dataGridReceive.Rows[e.RowIndex].Cells[colReceiveLength.Index].EditedFormattedValue?.ToString();

                    int i = 0;
                    if (!int.TryParse(vStr, out i))
                    {
                        BTS9.TempBoxVar var = _tempBoxConfig.VarList.Where(v => v.ToString() == vStr).FirstOrDefault();

                        if (var == null || string.IsNullOrWhiteSpace(vStr))
                        {
                            MessageBox.Show(Common.Resource.Resource.pleaseInputUIntOrVarName, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridReceive_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridReceive.CurrentCell == null)
                {
                    return;
                }

                // A row without a segment gets a new one now. The Other cell is editable only when
                // the row's variable is crc.
                DataGridViewRow row = dataGridReceive.Rows[dataGridReceive.CurrentCell.RowIndex];
                BTS9.TempBoxSendReceiveSegment item = row.Tag as BTS9.TempBoxSendReceiveSegment;
                if (item == null)
                {
                    item = new BTS9.TempBoxSendReceiveSegment();
                    row.Tag = item;
                }

                // crc特殊变量begin end 设置多个变量
                if (item.Var != null && item.Var.VarType == BTS9.TempBoxEnum.TempBoxVarType.crc)
                {
                    row.Cells[colReceiveOther.Index].ReadOnly = false;
                }
                else
                {
                    row.Cells[colReceiveOther.Index].ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格数据错误
        /// </summary>
        private void dataGridReceive_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 右键菜单即将显示
        /// </summary>
        private void contextMenuStripSend_Opening(object sender, CancelEventArgs e)
        {
            // Segment rows belong to a message, so the menu does not open at all until a message
            // row is current.
            if (_currentSelectMsgConfig == null)
            {
                e.Cancel = true;
                return;
            }

            if (dataGridSend.CurrentCell == null)
            {
                MenuItemSendDelete.Enabled = false;
                MenuItemSendInsertUp.Enabled = false;
                MenuItemSendInsertDown.Enabled = false;
                MenuItemSendMoveUp.Enabled = false;
                MenuItemSendMoveDown.Enabled = false;
            }
            else
            {
                MenuItemSendDelete.Enabled = true;
                // Adding and inserting are disabled once the grid holds 255 rows. The click
                // handlers check the same cap again.
                MenuItemSendInsertUp.Enabled = dataGridSend.Rows.Count < 255;
                MenuItemSendInsertDown.Enabled = dataGridSend.Rows.Count < 255;
                MenuItemSendAdd.Enabled = dataGridSend.Rows.Count < 255;
                List<int> indexs = new List<int>();

                MenuItemSendMoveUp.Enabled = GetMoveEnabled(dataGridSend, ref indexs, true);
                MenuItemSendMoveDown.Enabled = GetMoveEnabled(dataGridSend, ref indexs, false);
            }
        }

        /// <summary>
        /// 右键菜单项-添加
        /// </summary>
        private void MenuItemSendAdd_Click(object sender, EventArgs e)
        {
            // At 255 rows the add is ignored, even when the menu item was left enabled.
            if (dataGridSend.Rows.Count >= 255)
            {
                return;
            }

            int index = dataGridSend.Rows.Add();
            BTS9.TempBoxSendReceiveSegment item = new BTS9.TempBoxSendReceiveSegment();
            dataGridSend.Rows[index].Tag = item;

            RefreshSendDataGridIndex();

            ApplySendList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-删除
        /// </summary>
        private void MenuItemSendDelete_Click(object sender, EventArgs e)
        {
            // Every selected row is removed, then the remaining rows are renumbered and written
            // back into the message.
            Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridSend, false);
            foreach (DataGridViewRow row in dic.Values)
            {
                dataGridSend.Rows.Remove(row);
            }

            RefreshSendDataGridIndex();

            ApplySendList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-向上插入
        /// </summary>
        private void MenuItemSendInsertUp_Click(object sender, EventArgs e)
        {
            if (dataGridSend.CurrentCell == null)
            {
                return;
            }

            if (dataGridSend.Rows.Count >= 255)
            {
                return;
            }

            int index = dataGridSend.CurrentCell.RowIndex;
            // The new empty segment goes above the current row, which moves down one place. For
            // example, with row 1 current the new row becomes 1 and the old row becomes 2.
            dataGridSend.Rows.Insert(index, 1);
            BTS9.TempBoxSendReceiveSegment item = new BTS9.TempBoxSendReceiveSegment();
            dataGridSend.Rows[index].Tag = item;
            dataGridSend.Rows[index].Selected = true;

            RefreshSendDataGridIndex();

            ApplySendList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-向下插入
        /// </summary>
        private void MenuItemSendInsertDown_Click(object sender, EventArgs e)
        {
            if (dataGridSend.CurrentCell == null)
            {
                return;
            }

            if (dataGridSend.Rows.Count >= 255)
            {
                return;
            }

            int index = dataGridSend.CurrentCell.RowIndex;
            // The new segment goes directly below the current row and is then selected.
            dataGridSend.Rows.Insert(index + 1, 1);
            BTS9.TempBoxSendReceiveSegment item = new BTS9.TempBoxSendReceiveSegment();
            dataGridSend.Rows[index + 1].Tag = item;
            dataGridSend.Rows[index + 1].Selected = true;

            RefreshSendDataGridIndex();

            ApplySendList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-上移
        /// </summary>
        private void MenuItemSendMoveUp_Click(object sender, EventArgs e)
        {
            // MoveDataGridRow returns without changes when the selection cannot move up. The
            // renumbering and Apply steps still run.
            MoveDataGridRow(dataGridSend, true);

            RefreshSendDataGridIndex();

            ApplySendList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        ///右键菜单项-下移
        /// </summary>
        private void MenuItemSendMoveDown_Click(object sender, EventArgs e)
        {
            MoveDataGridRow(dataGridSend, false);

            RefreshSendDataGridIndex();

            ApplySendList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单即将显示
        /// </summary>
        private void contextMenuStripReceive_Opening(object sender, CancelEventArgs e)
        {
            // Same rules as the send menu: it does not open without a selected message, and adding
            // or inserting stops at 255 rows.
            if (_currentSelectMsgConfig == null)
            {
                e.Cancel = true;
                return;
            }

            if (dataGridReceive.CurrentCell == null)
            {
                MenuItemReceiveDelete.Enabled = false;
                MenuItemReceiveInsertUp.Enabled = false;
                MenuItemReceiveInsertDown.Enabled = false;
                MenuItemReceiveMoveUp.Enabled = false;
                MenuItemReceiveMoveDown.Enabled = false;
            }
            else
            {
                MenuItemReceiveDelete.Enabled = true;
                MenuItemReceiveInsertUp.Enabled = dataGridReceive.Rows.Count < 255;
                MenuItemReceiveInsertDown.Enabled = dataGridReceive.Rows.Count < 255;
                MenuItemReceiveAdd.Enabled = dataGridReceive.Rows.Count < 255;

                List<int> indexs = new List<int>();

                MenuItemReceiveMoveUp.Enabled = GetMoveEnabled(dataGridReceive, ref indexs, true);
                MenuItemReceiveMoveDown.Enabled = GetMoveEnabled(dataGridReceive, ref indexs, false);
            }
        }

        /// <summary>
        /// 右键菜单项-添加
        /// </summary>
        private void MenuItemReceiveAdd_Click(object sender, EventArgs e)
        {
            // The 255-row cap is checked again here, apart from the menu state.
            if (dataGridReceive.Rows.Count >= 255)
            {
                return;
            }

            int index = dataGridReceive.Rows.Add();
            BTS9.TempBoxSendReceiveSegment item = new BTS9.TempBoxSendReceiveSegment();
            dataGridReceive.Rows[index].Tag = item;

            RefreshReceiveDataGridIndex();

            ApplyReceiveList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-删除
        /// </summary>
        private void MenuItemReceiveDelete_Click(object sender, EventArgs e)
        {
            // Removes all selected receive rows, then renumbers and stores the rest in the
            // selected message.
            Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridReceive, false);
            foreach (DataGridViewRow row in dic.Values)
            {
                dataGridReceive.Rows.Remove(row);
            }

            RefreshReceiveDataGridIndex();

            ApplyReceiveList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-向上插入
        /// </summary>
        private void MenuItemReceiveInsertUp_Click(object sender, EventArgs e)
        {
            if (dataGridReceive.CurrentCell == null)
            {
                return;
            }

            if (dataGridReceive.Rows.Count >= 255)
            {
                return;
            }

            int index = dataGridReceive.CurrentCell.RowIndex;
            // The new empty segment is inserted above the current row and selected.
            dataGridReceive.Rows.Insert(index, 1);
            BTS9.TempBoxSendReceiveSegment item = new BTS9.TempBoxSendReceiveSegment();
            dataGridReceive.Rows[index].Tag = item;
            dataGridReceive.Rows[index].Selected = true;

            RefreshReceiveDataGridIndex();

            ApplyReceiveList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-向下插入
        /// </summary>
        private void MenuItemReceiveInsertDown_Click(object sender, EventArgs e)
        {
            if (dataGridReceive.CurrentCell == null)
            {
                return;
            }

            if (dataGridReceive.Rows.Count >= 255)
            {
                return;
            }

            int index = dataGridReceive.CurrentCell.RowIndex;
            // The new empty segment is inserted directly below the current row and selected.
            dataGridReceive.Rows.Insert(index + 1, 1);
            BTS9.TempBoxSendReceiveSegment item = new BTS9.TempBoxSendReceiveSegment();
            dataGridReceive.Rows[index + 1].Tag = item;
            dataGridReceive.Rows[index + 1].Selected = true;

            RefreshReceiveDataGridIndex();

            ApplyReceiveList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-上移
        /// </summary>
        private void MenuItemReceiveMoveUp_Click(object sender, EventArgs e)
        {
            // Moves the selected block of receive rows up by one when GetMoveEnabled allows it.
            MoveDataGridRow(dataGridReceive, true);

            RefreshReceiveDataGridIndex();

            ApplyReceiveList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        ///右键菜单项-下移
        /// </summary>
        private void MenuItemReceiveMoveDown_Click(object sender, EventArgs e)
        {
            MoveDataGridRow(dataGridReceive, false);

            RefreshReceiveDataGridIndex();

            ApplyReceiveList();

            ValueChangedEvent?.Invoke();
        }

        #endregion

        #region 温箱控制DataGrid

        /// <summary>
        /// 初始化温箱控制面板
        /// </summary>
        private void InitConfigControl()
        {
            // Splits the width evenly between the left and right halves. With the designer width
            // of 1257 and the default splitter width of 4, the distance is (1257 - 4) / 2 = 626.
            splitContainer1.SplitterDistance = (splitContainer1.Width - splitContainer1.SplitterWidth) / 2;
            splitContainer2.SplitterDistance = (splitContainer2.Width - splitContainer2.SplitterWidth) / 2;
            splitContainer3.SplitterDistance = (splitContainer3.Width - splitContainer3.SplitterWidth) / 2;
        }

        /// <summary>
        /// 初始化温箱Config配置控件
        /// </summary>
        private void InitConfigDataGridComboBox()
        {
            colMsgConfigMsgMode.Items.Clear();
            colMsgGroupName.Items.Clear();

            // The mode texts are added to both the message grid's mode column and the group grid's
            // name column, so a group name is picked from the same list of message modes.
            foreach (BTS9.TempBoxEnum.TempBoxMsgMode item in BTS9.TempBoxEnum.DefaultTempBoxMsgModes)
            {
                colMsgConfigMsgMode.Items.Add(BTS9.TempBoxEnum.Text(item));
                colMsgGroupName.Items.Add(BTS9.TempBoxEnum.Text(item));
            }

            colMsgConfigSendRecvMode.Items.Clear();
            foreach (BTS9.TempBoxEnum.TempBoxSendReceiveType item in BTS9.TempBoxEnum.DefaultTempBoxSendReceiveTypes)
            {
                colMsgConfigSendRecvMode.Items.Add(BTS9.TempBoxEnum.Text(item));
            }

            // The fixed length choices are offered in both segment grids. A typed number or a
            // variable name is still accepted through validation.
            colSendLength.Items.Clear();
            colReceiveLength.Items.Clear();
            int[] lens = { 1, 2, 4, 6, 8 };
            foreach (int item in lens)
            {
                colSendLength.Items.Add(item.ToString());
                colReceiveLength.Items.Add(item.ToString());
            }
        }

        /// <summary>
        /// 显示温箱Config
        /// </summary>
        private void SetMsgConfigList(List<BTS9.TempBoxMsg> configList)
        {
            try
            {
                // The selection is cleared before the rows are rebuilt. The old message's segments
                // are then not written back from grids that no longer match it.
                _currentSelectMsgConfig = null;

                dataGridMsgConfig.Rows.Clear();
                dataGridMsgConfig.RowCount = configList.Count;

                for (int i = 0; i < configList.Count; i++)
                {
                    BTS9.TempBoxMsg item = configList[i];

                    DataGridViewRow row = dataGridMsgConfig.Rows[i];
                    row.Tag = item;
                    row.Cells[colMsgConfigIndex.Index].Value = (i + 1).ToString();
                    row.Cells[colMsgConfigMsgName.Index].Value = item.CmdName;
                    // Stored enum values are shown as their texts. GetMsgConfigList turns the
                    // texts back into values.
                    row.Cells[colMsgConfigMsgMode.Index].Value = BTS9.TempBoxEnum.Text(item.MsgMode);
                    row.Cells[colMsgConfigSendRecvMode.Index].Value = BTS9.TempBoxEnum.Text(item.SendReceiveMode);
                    row.Cells[colMsgConfigInterval.Index].Value = item.TimeInterval.ToString();
                }

                // Leaving no current cell raises CurrentCellChanged with a null cell, which clears
                // the send and receive grids.
                dataGridMsgConfig.CurrentCell = null;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取温箱Config
        /// </summary>
        private List<BTS9.TempBoxMsg> GetMsgConfigList()
        {
            List<BTS9.TempBoxMsg> list = new List<BTS9.TempBoxMsg>();

            try
            {
                // An edit still open is discarded, so only committed cell values are read.
                dataGridMsgConfig.CancelEdit();

                for (int i = 0; i < dataGridMsgConfig.RowCount; i++)
                {
                    DataGridViewRow row = dataGridMsgConfig.Rows[i];

                    BTS9.TempBoxMsg item = row.Tag as BTS9.TempBoxMsg;

                    if (item == null)
                    {
                        item = new BTS9.TempBoxMsg();
                    }

                    string cmdName = row.Cells[colMsgConfigMsgName.Index].Value?.ToString();

                    // A row is saved only when it has a name. A blank name drops the whole row
                    // from the result.
                    if (!string.IsNullOrWhiteSpace(cmdName))
                    {
                        item.CmdName = cmdName;

                        // A blank mode or send/receive cell leaves the message's existing value as
                        // it was, instead of resetting it.
                        string sMode = row.Cells[colMsgConfigMsgMode.Index].Value?.ToString();
                        if (!string.IsNullOrWhiteSpace(sMode))
                        {
                            BTS9.TempBoxEnum.TempBoxMsgMode mode = BTS9.TempBoxEnum.TextToTempBoxMsgMode(sMode);
                            item.MsgMode = mode;
                        }

                        string sSendRecv = row.Cells[colMsgConfigSendRecvMode.Index].Value?.ToString();
                        if (!string.IsNullOrWhiteSpace(sSendRecv))
                        {
                            BTS9.TempBoxEnum.TempBoxSendReceiveType sendRecv = BTS9.TempBoxEnum.TextToTempBoxSendReceiveType(sSendRecv);
                            item.SendReceiveMode = sendRecv;
                        }

                        // An interval that is not an unsigned number is saved as 0.
                        uint time = 0;
                        uint.TryParse(row.Cells[colMsgConfigInterval.Index].Value?.ToString(), out time);
                        item.TimeInterval = time;

                        list.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return list;
        }

        /// <summary>
        /// 应用温箱Config
        /// </summary>
        private void ApplyMsgConfigList()
        {
            // Replaces the config's message list with the named rows as they are now.
            if (_tempBoxConfig != null)
            {
                _tempBoxConfig.MsgList = GetMsgConfigList();
            }
        }

        public void RefreshConfigDataGridIndex()
        {
            // Rewrites the # column from 1 after rows change.
            for (int r = 0; r < dataGridMsgConfig.RowCount; r++)
            {
                dataGridMsgConfig.Rows[r].Cells[colMsgConfigIndex.Index].Value = (r + 1).ToString();
            }
        }

        #endregion

        #region 温箱控制DataGrid事件

        public static bool GetMoveEnabled(DataGridView dataGridView, ref List<int> listIndex, bool bMoveUp)
        {
            try
            {
                // The keys are the row indices of the selection. An empty selection cannot move.
                List<int> keys = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();

                if (keys.Count <= 0)
                {
                    return false;
                }

                bool bConstain = true;
                if (keys.Count > 1)
                {
                    // A selection can move only as one unbroken block: first + count - 1 must
                    // equal last. For example, rows 2, 3 and 4 give 2 + 3 - 1 = 4 and pass, while
                    // rows 2 and 4 give 3 and fail.
                    bConstain = keys.First() + keys.Count - 1 == keys.Last();
                }

                if (!bConstain)
                {
                    return false;
                }

                // A block that already starts at row 0 cannot move up, and one that ends at the
                // last row cannot move down.
                if (bMoveUp)
                {
                    if (keys.First() == 0)
                        return false;
                }
                else
                {
                    if (keys.Last() == dataGridView.RowCount - 1)
                        return false;
                }

                // The caller's list is replaced with the selected indices only when the move is
                // allowed. Otherwise it keeps what it had.
                listIndex = keys;
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        public static void MoveDataGridRow(DataGridView dataGridView, bool bMoveUp)
        {
            try
            {
                List<int> allowIndexs = new List<int>();
                // The move rules are checked here again, so a call from a menu item enabled
                // earlier cannot move a split block.
                if (!GetMoveEnabled(dataGridView, ref allowIndexs, bMoveUp))
                {
                    return;
                }

                // The selected rows are fetched once more, this time as row objects keyed by
                // index.
                Dictionary<int, DataGridViewRow> dicRow = NetCommWnd.GetSelectRow(dataGridView, false);

                if (dicRow.Count > 0)
                {
                    if (bMoveUp)
                    {
                        // The block itself stays in place. The single row just above it is taken
                        // out and put back just below it.
                        int iMin = dicRow.Keys.Min();
                        if (iMin > 0)//最小值判断
                        {
                            //删除该行
                            DataGridViewRow row = dataGridView.Rows[iMin - 1];
                            // Once that row is removed, the block shifts up one place. For
                            // example, with rows 2 to 4 selected, row 1 is removed and the block
                            // sits at 1 to 3.
                            dataGridView.Rows.Remove(row);
                            // The removed row is reinserted at iMin + count - 1, which in that
                            // example is 2 + 3 - 1 = 4, just below the block. Its Tag travels with
                            // it.
                            dataGridView.Rows.Insert(iMin + dicRow.Count - 1, row);

                            foreach (DataGridViewRow value in dicRow.Values)
                            {
                                value.Selected = true;
                            }
                        }
                    }
                    else
                    {
                        // Moving down mirrors this: the row just below the block is taken out and
                        // put back above it.
                        int iMax = dicRow.Keys.Max();
                        if (iMax >= 0 && iMax < dataGridView.RowCount - 1)
                        {
                            //删除该行
                            DataGridViewRow row = dataGridView.Rows[iMax + 1];
                            dataGridView.Rows.Remove(row);
                            // With rows 2 to 4 selected, row 5 is removed and reinserted at 4 - 3
                            // + 1 = 2, so the block ends up at 3 to 5.
                            dataGridView.Rows.Insert(iMax - dicRow.Count + 1, row);

                            // The moved block is selected again after the rows are removed and
                            // inserted.
                            foreach (DataGridViewRow value in dicRow.Values)
                            {
                                value.Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SyncSplitter(sender as SplitContainer);
        }

        private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SyncSplitter(sender as SplitContainer);
        }

        private void SyncSplitter(SplitContainer splitContainer)
        {
            if (splitContainer == null)
            {
                return;
            }

            // The left and right panes each stack two grids. Moving either horizontal splitter
            // gives the other one the same distance, so the upper and lower grids line up across
            // the form.
            if (splitContainer == splitContainer2)
            {
                splitContainer3.SplitterDistance = splitContainer.SplitterDistance;
            }
            else if (splitContainer == splitContainer3)
            {
                splitContainer2.SplitterDistance = splitContainer.SplitterDistance;
            }

            // Neither panel stays fixed, so both halves of each pane share later resizes.
            splitContainer2.FixedPanel = FixedPanel.None;
            splitContainer3.FixedPanel = FixedPanel.None;
        }

        /// <summary>
        /// 单元格编辑完成
        /// </summary>
        private void dataGridMsgConfig_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any committed cell in the message grid rebuilds the config's message list, then
            // listeners are told.
            ApplyMsgConfigList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 单元格开始编辑前
        /// </summary>
        private void dataGridMsgConfig_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        /// <summary>
        /// 单元格数值被改变
        /// </summary>
        private void dataGridMsgConfig_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex == colMsgConfigMsgName.Index) // 名称
                {
                    // The name still in the editor is compared with the committed names of every
                    // other row. The compare is exact and case-sensitive, so "Run" and "run" may
                    // both exist.
                    string value = dataGridMsgConfig.Rows[e.RowIndex].Cells[colMsgConfigMsgName.Index].EditedFormattedValue?.ToString();

                    if (!string.IsNullOrWhiteSpace(value)) // 重名检查
                    {
                        for (int r = 0; r < dataGridMsgConfig.Rows.Count; r++)
                        {
                            if (r != e.RowIndex)
                            {
                                // A blank name in another row never counts as a duplicate.
                                string name = dataGridMsgConfig.Rows[r].Cells[colMsgConfigMsgName.Index].Value?.ToString();

                                if (!string.IsNullOrWhiteSpace(name) && name == value)
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.exist, (Common.Resource.Resource.MessageName + " '" + value + "'")),
                                        Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Cancelling keeps the editor open with the duplicate text
                                    // until the user changes it.
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridMsgConfig_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // With no current message the segment grids are emptied and the selection is
                // cleared. Their menus then refuse to open.
                if (dataGridMsgConfig.CurrentCell == null)
                {
                    _currentSelectMsgConfig = null;

                    dataGridSend.Rows.Clear();
                    dataGridReceive.Rows.Clear();
                    return;
                }

                DataGridViewRow row = dataGridMsgConfig.Rows[dataGridMsgConfig.CurrentCell.RowIndex];
                // A row without a message object gets one now and keeps it, so segment edits have
                // an object to go into.
                BTS9.TempBoxMsg item = row.Tag as BTS9.TempBoxMsg;
                if (item == null)
                {
                    item = new BTS9.TempBoxMsg();
                    row.Tag = item;
                }

                // Segment edits are written into the message as they happen. Switching messages
                // here therefore needs no save of the previous one before the grids are refilled.
                _currentSelectMsgConfig = item;

                SetSendReceiveList(_currentSelectMsgConfig);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格数据错误
        /// </summary>
        private void dataGridMsgConfig_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 右键菜单即将显示
        /// </summary>
        private void contextMenuStripConfig_Opening(object sender, CancelEventArgs e)
        {
            // Same menu rules as the group grid: without a current cell only Add works, and moves
            // need one unbroken selected block with room to move.
            if (dataGridMsgConfig.CurrentCell == null)
            {
                MenuItemConfigDelete.Enabled = false;
                MenuItemConfigInsertUp.Enabled = false;
                MenuItemConfigInsertDown.Enabled = false;
                MenuItemConfigMoveUp.Enabled = false;
                MenuItemConfigMoveDown.Enabled = false;
            }
            else
            {
                MenuItemConfigDelete.Enabled = true;
                MenuItemConfigInsertUp.Enabled = true;
                MenuItemConfigInsertDown.Enabled = true;

                List<int> indexs = new List<int>();

                MenuItemConfigMoveUp.Enabled = GetMoveEnabled(dataGridMsgConfig, ref indexs, true);
                MenuItemConfigMoveDown.Enabled = GetMoveEnabled(dataGridMsgConfig, ref indexs, false);
            }
        }

        /// <summary>
        /// 右键菜单项-添加
        /// </summary>
        private void MenuItemConfigAdd_Click(object sender, EventArgs e)
        {
            // Adds an empty message row at the end. It stays out of MsgList until it has a name.
            int index = dataGridMsgConfig.Rows.Add();
            BTS9.TempBoxMsg item = new BTS9.TempBoxMsg();
            dataGridMsgConfig.Rows[index].Tag = item;

            RefreshConfigDataGridIndex();

            ApplyMsgConfigList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-删除
        /// </summary>
        private void MenuItemConfigDelete_Click(object sender, EventArgs e)
        {
            // All selected message rows are removed. The config's list is then rebuilt from the
            // rows that remain.
            Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridMsgConfig, false);
            foreach (DataGridViewRow row in dic.Values)
            {
                dataGridMsgConfig.Rows.Remove(row);
            }

            RefreshConfigDataGridIndex();

            ApplyMsgConfigList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-向上插入
        /// </summary>
        private void MenuItemConfigInsertUp_Click(object sender, EventArgs e)
        {
            if (dataGridMsgConfig.CurrentCell == null)
            {
                return;
            }

            int index = dataGridMsgConfig.CurrentCell.RowIndex;
            // The new message goes above the current row, which moves down one place, and is
            // selected.
            dataGridMsgConfig.Rows.Insert(index, 1);
            BTS9.TempBoxMsg item = new BTS9.TempBoxMsg();
            dataGridMsgConfig.Rows[index].Tag = item;
            dataGridMsgConfig.Rows[index].Selected = true;

            RefreshConfigDataGridIndex();

            ApplyMsgConfigList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-向下插入
        /// </summary>
        private void MenuItemConfigInsertDown_Click(object sender, EventArgs e)
        {
            if (dataGridMsgConfig.CurrentCell == null)
            {
                return;
            }

            int index = dataGridMsgConfig.CurrentCell.RowIndex;
            // The new message goes directly below the current row and is selected.
            dataGridMsgConfig.Rows.Insert(index + 1, 1);
            BTS9.TempBoxMsg item = new BTS9.TempBoxMsg();
            dataGridMsgConfig.Rows[index + 1].Tag = item;
            dataGridMsgConfig.Rows[index + 1].Selected = true;

            RefreshConfigDataGridIndex();

            ApplyMsgConfigList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-上移
        /// </summary>
        private void MenuItemConfigMoveUp_Click(object sender, EventArgs e)
        {
            // Moves the selected block of message rows up by one when GetMoveEnabled allows it.
            MoveDataGridRow(dataGridMsgConfig, true);

            RefreshConfigDataGridIndex();

            ApplyMsgConfigList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        ///右键菜单项-下移
        /// </summary>
        private void MenuItemConfigMoveDown_Click(object sender, EventArgs e)
        {
            MoveDataGridRow(dataGridMsgConfig, false);

            RefreshConfigDataGridIndex();

            ApplyMsgConfigList();

            ValueChangedEvent?.Invoke();
        }

        #endregion

        #region 温箱变量DataGrid

        private void SetVarList(List<BTS9.TempBoxVar> varlist)
        {
            try
            {
                // Fills one row per variable in list order. A null list throws, and the catch logs
                // it.
                dataGridViewVar.Rows.Clear();
                dataGridViewVar.RowCount = varlist.Count;

                for (int i = 0; i < varlist.Count; i++)
                {
                    BTS9.TempBoxVar var = varlist[i];

                    DataGridViewRow row = dataGridViewVar.Rows[i];

                    row.Tag = var;
                    // The # column here shows the stored VarID, not the row position. GetVarList
                    // reads the ID back from this cell.
                    row.Cells[colVarIndex.Index].Value = var.VarID;
                    row.Cells[colVarName.Index].Value = var.VarName;
                    row.Cells[colVarType.Index].Value = BTS9.TempBoxEnum.Text(var.VarType);
                    row.Cells[colVarLength.Index].Value = var.VarLen;
                    row.Cells[colVarValueType.Index].Value = BTS9.TempBoxEnum.Text(var.ValueType);
                    
                    // The K column is shared. A varint variable shows its length type text there,
                    // and any other type shows its numeric K factor.
                    if (var.VarType == BTS9.TempBoxEnum.TempBoxVarType.varint)
                    {
                        row.Cells[colVarK.Index].Value = BTS9.TempBoxEnum.Text(var.LenType);
                    }
                    else
                    {
                        row.Cells[colVarK.Index].Value = var.KFactor;
                    }


                    row.Cells[colVarB.Index].Value = var.BOffset;
                    row.Cells[colVarDefaultVaule.Index].Value = var.DefaultValue;
                    row.Cells[colVarBind.Index].Value = BTS9.TempBoxEnum.Text(var.BindVarType);
                    // The temperature area value is written straight into a combo cell whose items
                    // are the empty string and "1" to "4".
                    row.Cells[colVarTempArea.Index].Value = var.TempArea;
                }

                dataGridViewVar.CurrentCell = null;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private List<BTS9.TempBoxVar> GetVarList()
        {
            List<BTS9.TempBoxVar> list = new List<BTS9.TempBoxVar>();

            try
            {
                // An edit still open is discarded, so only committed values are read.
                dataGridViewVar.CancelEdit();

                for (int i = 0; i < dataGridViewVar.RowCount; i++)
                {
                    DataGridViewRow row = dataGridViewVar.Rows[i];

                    BTS9.TempBoxVar item = row.Tag as BTS9.TempBoxVar;

                    // A row added from the menu has no Tag. It gets a new variable object here and
                    // keeps it, so its identity stays the same through later renumbering.
                    if (item == null)
                    {
                        item = new BTS9.TempBoxVar();
                        row.Tag = item;
                    }

                    string varName = row.Cells[colVarName.Index].Value?.ToString();

                    // Only named rows become variables. A blank-named row keeps its Tag but is
                    // left out of the result.
                    if (!string.IsNullOrWhiteSpace(varName))
                    {
                        item.VarName = varName;

                        ushort varID = 0;
                        // The ID comes from the # cell. After RefreshVarDataGridIndex that cell
                        // holds the row position counted from 1, so the IDs follow the row order.
                        ushort.TryParse(row.Cells[colVarIndex.Index].Value?.ToString(), out varID);
                        item.VarID = varID;

                        string sVarType = row.Cells[colVarType.Index].Value?.ToString();
                        if (!string.IsNullOrWhiteSpace(sVarType))
                        {
                            BTS9.TempBoxEnum.TempBoxVarType varType = BTS9.TempBoxEnum.TextToTempBoxVarType(sVarType);
                            item.VarType = varType;
                        }

                        byte len = 0;
                        // A length that is not a byte value is saved as 0.
                        byte.TryParse(row.Cells[colVarLength.Index].Value?.ToString(), out len);
                        item.VarLen = len;

                        string sValueType = row.Cells[colVarValueType.Index].Value?.ToString();
                        if (!string.IsNullOrWhiteSpace(sValueType))
                        {
                            BTS9.TempBoxEnum.TempBoxValueType valueType = BTS9.TempBoxEnum.TextToTempBoxValueType(sValueType);
                            item.ValueType = valueType;
                        }

                        // The type read just above decides how the K cell is read: a length-type
                        // text for varint, a float K factor for any other type.
                        if (item.VarType == BTS9.TempBoxEnum.TempBoxVarType.varint)
                        {
                            string sK = row.Cells[colVarK.Index].Value?.ToString();
                            if (!string.IsNullOrWhiteSpace(sK))
                            {
                                BTS9.TempBoxEnum.TempBoxVarLenType lenType = BTS9.TempBoxEnum.TextToTempBoxVarLenType(sK);
                                item.LenType = lenType;
                            }
                        }
                        else
                        {
                            float k = 0;
                            float.TryParse(row.Cells[colVarK.Index].Value?.ToString(), out k);
                            item.KFactor = k;
                        }

                        float b = 0;
                        float.TryParse(row.Cells[colVarB.Index].Value?.ToString(), out b);
                        item.BOffset = b;

                        string defaultValue = row.Cells[colVarDefaultVaule.Index].Value?.ToString();
                        if (!string.IsNullOrWhiteSpace(defaultValue))
                        {
                            item.DefaultValue = defaultValue;
                        }

                        string sBindVarType = row.Cells[colVarBind.Index].Value?.ToString();
                        if (!string.IsNullOrWhiteSpace(sBindVarType))
                        {
                            BTS9.TempBoxEnum.TempBoxVarBindType bindVarType = BTS9.TempBoxEnum.TextToTempBoxVarBindType(sBindVarType);
                            item.BindVarType = bindVarType;
                        }

                        // The blank temperature area entry does not parse, so it is saved as area
                        // 0.
                        byte tempAreaId = 0;
                        byte.TryParse(row.Cells[colVarTempArea.Index].Value?.ToString(), out tempAreaId);
                        item.AreaID = tempAreaId;

                        list.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return list;
        }

        private void InitVarDataGridCombobox()
        {
            colVarType.Items.Clear();
            // The type combo lists every default variable type by its text. GetVarList maps the
            // text back to a value.
            foreach (BTS9.TempBoxEnum.TempBoxVarType item in BTS9.TempBoxEnum.DefaultTempBoxVarTypes)
            {
                colVarType.Items.Add(BTS9.TempBoxEnum.Text(item));
            }

            colVarLength.Items.Clear();
            int[] vals = { 1, 2, 4, 6, 8 };
            foreach (int val in vals)
            {
                colVarLength.Items.Add(val.ToString());
            }

            colVarValueType.Items.Clear();
            foreach (BTS9.TempBoxEnum.TempBoxValueType item in BTS9.TempBoxEnum.DefaultTempBoxValueTypes)
            {
                colVarValueType.Items.Add(BTS9.TempBoxEnum.Text(item));
            }

            colVarBind.Items.Clear();
            foreach (BTS9.TempBoxEnum.TempBoxVarBindType item in BTS9.TempBoxEnum.DefaultTempBoxVarBindTypes)
            {
                colVarBind.Items.Add(BTS9.TempBoxEnum.Text(item));
            }

            colVarTempArea.Items.Clear();
            // The empty first item lets a temperature area cell be cleared, which GetVarList saves
            // as 0.
            colVarTempArea.Items.Add(string.Empty);
            int[] areas = { 1, 2, 3, 4 };
            foreach (int area in areas)
            {
                colVarTempArea.Items.Add(area.ToString());
            }
        }

        public void RefreshVarDataGridIndex()
        {
            for (int r = 0; r < dataGridViewVar.RowCount; r++)
            {
                // Renumbers from 1 by row position. ApplyVarList then turns these numbers into the
                // variables' IDs.
                dataGridViewVar.Rows[r].Cells[colVarIndex.Index].Value = (r + 1).ToString();
            }
        }

        private void ApplyVarList()
        {
            // Each variable's previous VarID is kept, so length references follow their variable
            // when the IDs are renumbered.
            var oldIds = _tempBoxConfig.VarList.Select(v => new { Var = v, ID = v.VarID }).ToList();

            // GetVarList writes new IDs into the same variable objects, so the pairs captured
            // above still hold each variable's ID from before this call.
            List<BTS9.TempBoxVar> varlist = GetVarList();

            _tempBoxConfig.VarList = varlist;

            // Each message's send and receive segments are both checked for length references.
            foreach (BTS9.TempBoxMsg config in _tempBoxConfig.MsgList)
            {
                foreach (BTS9.TempBoxSendReceiveSegment item in config.SendSegmentList.Concat(config.ReceiveSegmentList))
                {
                    // A segment whose length refers to a variable is matched by the variable's ID
                    // from before the change. For example, after row 1 of 3 is deleted, the
                    // variable that had ID 3 now has ID 2, and a segment with LenVarID 3 is found
                    // here.
                    var old = oldIds.FirstOrDefault(o => item.LenVarID > 0 && o.ID == item.LenVarID);
                    if (old != null)
                    {
                        // A variable still in the list passes its new ID on to the segment, so the
                        // reference follows it through the renumbering. In the example, LenVarID
                        // becomes 2.
                        if (varlist.Contains(old.Var))
                        {
                            item.LenVarID = old.Var.VarID;
                        }
                        else
                        {
                            // A variable that was removed leaves the segment with no length
                            // reference.
                            item.LenVarID = 0;
                        }
                    }
                }
            }

            // The field combos are rebuilt before the grids are refreshed, so the names shown
            // there are valid combo items.
            UpDateSendReceiveFieldComboBox();

            // Segments whose variable is gone lose it, and the selected message's grids are
            // redrawn.
            RefreshAllSendReceiveVarField();
        }

        /// <summary>
        /// 更新收发格式控件变量字段
        /// </summary>
        private void UpDateSendReceiveFieldComboBox()
        {
            // Both field columns get one item per variable, using the same display text that the
            // segment cells store.
            colSendField.Items.Clear();
            colReceiveField.Items.Clear();

            foreach (BTS9.TempBoxVar var in _tempBoxConfig.VarList)
            {
                colSendField.Items.Add(var.ToString());

                colReceiveField.Items.Add(var.ToString());
            }
        }

        /// <summary>
        /// 刷新所有发送接收格式的变量字段
        /// </summary>
        private void RefreshAllSendReceiveVarField()
        {
            // 刷新配置所有发送接收格式，变量已不存在的字段清除其变量
            foreach (BTS9.TempBoxMsg config in _tempBoxConfig.MsgList)
            {
                // A segment whose variable is no longer in VarList has its Var set to null, so the
                // saved layout never points at a deleted variable.
                foreach (BTS9.TempBoxSendReceiveSegment item in config.SendSegmentList)
                {
                    if (!_tempBoxConfig.VarList.Contains(item.Var))
                    {
                        item.Var = null;
                    }
                }

                foreach (BTS9.TempBoxSendReceiveSegment item in config.ReceiveSegmentList)
                {
                    if (!_tempBoxConfig.VarList.Contains(item.Var))
                    {
                        item.Var = null;
                    }
                }
            }

            // 刷新当前选中的显示
            if (_currentSelectMsgConfig != null)
            {
                // Only the visible message needs redrawing. Other messages are shown again when
                // they are selected.
                SetSendReceiveList(_currentSelectMsgConfig);
            }
        }

        #endregion

        #region 温箱变量DataGrid事件

        /// <summary>
        /// 右键菜单即将显示
        /// </summary>
        private void contextMenuStripVar_Opening(object sender, CancelEventArgs e)
        {
            // Delete is enabled only when at least one row is selected. Add is always available.
            Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewVar, false);
            MenuItemVarDelete.Enabled = dic.Count > 0;
        }

        /// <summary>
        /// 右键菜单项-添加
        /// </summary>
        private void MenuItemVarAdd_Click(object sender, EventArgs e)
        {
            // The new row has no Tag and no name. ApplyVarList gives it a variable object but
            // leaves it out of VarList until it has a name.
            dataGridViewVar.Rows.Add();

            RefreshVarDataGridIndex();

            ApplyVarList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 右键菜单项-删除
        /// </summary>
        private void MenuItemVarDelete_Click(object sender, EventArgs e)
        {
            // The selected rows are removed before ApplyVarList, so their variables disappear from
            // VarList. Length and field references to them are then cleared, and the remaining
            // variables are renumbered.
            Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewVar, false);
            foreach (DataGridViewRow row in dic.Values)
            {
                dataGridViewVar.Rows.Remove(row);
            }

            RefreshVarDataGridIndex();

            ApplyVarList();

            ValueChangedEvent?.Invoke();
        }

        /// <summary>
        /// 单元格编辑控件显示
        /// </summary>
        private void dataGridViewVar_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (dataGridViewVar.CurrentCell == null)
                {
                    return;
                }

                // Only the K cell of a varint row gets a special editor. Other types keep the
                // float text box.
                if (dataGridViewVar.CurrentCell.ColumnIndex == colVarK.Index) // K，值类型 或 长度类型
                {
                    string sVarType = dataGridViewVar.Rows[dataGridViewVar.CurrentCell.RowIndex].Cells[colVarType.Index].Value?.ToString();
                    if (!string.IsNullOrWhiteSpace(sVarType))
                    {
                        BTS9.TempBoxEnum.TempBoxVarType varType = BTS9.TempBoxEnum.TextToTempBoxVarType(sVarType);
                        if (varType == BTS9.TempBoxEnum.TempBoxVarType.varint)
                        {
                            // A new read-only drop-down listing the length types is created for
                            // this edit.
                            ComboBox ctrl = new ComboBox();
                            ctrl.DropDownStyle = ComboBoxStyle.DropDownList;
                            ctrl.Items.Clear();
                            foreach (BTS9.TempBoxEnum.TempBoxVarLenType item in BTS9.TempBoxEnum.DefaultTempBoxVarLenTypes)
                            {
                                ctrl.Items.Add(BTS9.TempBoxEnum.Text(item));
                            }

                            ctrl.Dock = DockStyle.Fill;
                            ctrl.SelectedText = sVarType;

                            // The drop-down replaces the grid's own editor in the editing panel.
                            // CellEndEdit copies its text into the cell and disposes it.
                            _varEditControl = ctrl;

                            dataGridViewVar.EditingPanel.Controls.Clear();
                            dataGridViewVar.EditingPanel.Controls.Add(_varEditControl);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格开始编辑前
        /// </summary>
        private void dataGridViewVar_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        /// <summary>
        /// 单元格编辑完成
        /// </summary>
        private void dataGridViewVar_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridViewCell cell = dataGridViewVar.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // When the K cell closes with the length-type drop-down, its chosen text becomes
                // the cell value.
                if (cell.ColumnIndex == colVarK.Index && _varEditControl != null && _varEditControl is ComboBox) // 长度类型
                {
                    ComboBox ctrl = _varEditControl as ComboBox;
                    cell.Value = ctrl.Text;
                }

                // The drop-down is disposed after every variable edit, so the next edit starts
                // without it.
                if (_varEditControl != null)
                {
                    _varEditControl?.Dispose();
                    _varEditControl = null;
                }

                // Every committed variable edit renumbers IDs, remaps length references and
                // refreshes the segment grids before listeners are told.
                ApplyVarList();

                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格数值被改变
        /// </summary>
        private void dataGridViewVar_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // Duplicate names are found by an exact, case-sensitive compare with the committed
                // names of the other rows. A blank name is never checked.
                if (e.ColumnIndex == colVarName.Index) // 名称
                {
                    string value = dataGridViewVar.Rows[e.RowIndex].Cells[colVarName.Index].EditedFormattedValue?.ToString();

                    if (!string.IsNullOrWhiteSpace(value)) // 重名检查
                    {
                        // Cancelling with a message keeps the editor open with the duplicate name.
                        for (int r = 0; r < dataGridViewVar.Rows.Count; r++)
                        {
                            if (r != e.RowIndex)
                            {
                                string name = dataGridViewVar.Rows[r].Cells[colVarName.Index].Value?.ToString();

                                if (!string.IsNullOrWhiteSpace(name) && name == value)
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.exist, (Common.Resource.Resource.VariableName + " '" + value + "'")),
                                        Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == colVarLength.Index) // 长度
                {
                    // The length must parse as an int. Text such as "two" is rejected, and the
                    // editor stays open.
                    string vStr = dataGridViewVar.Rows[e.RowIndex].Cells[colVarLength.Index].EditedFormattedValue?.ToString();
                    int i = 0;
                    if (!int.TryParse(vStr, out i))
                    {
                        MessageBox.Show(Common.Resource.Resource.pleaseInputUInt, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
                else if (e.ColumnIndex == colVarDefaultVaule.Index) // 默认值
                {
                    // An empty default value is allowed. Any other value must match the
                    // hex-character pattern, or an error is shown and the edit is cancelled.
                    string vStr = dataGridViewVar.Rows[e.RowIndex].Cells[colVarDefaultVaule.Index].EditedFormattedValue?.ToString();

                    if (!string.IsNullOrEmpty(vStr) && !Regex.IsMatch(vStr, "[A-Fa-f0-9]+$"))
                    {
                        MessageBox.Show(Common.Resource.Resource.pleaseImputValidNumber, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格数值被改变
        /// </summary>
        private void dataGridViewVar_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Skipped during SetConfig, so stored K values are not cleared while the type
                // cells are filled.
                if (_isLoading)
                {
                    return;
                }

                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // Only a change of the variable type can make the K cell's contents the wrong
                // kind.
                if (e.ColumnIndex == colVarType.Index) // 变量类型 根据变量类型更改K的数据类型
                {
                    string sVarType = dataGridViewVar.Rows[e.RowIndex].Cells[colVarType.Index].Value?.ToString();

                    string k = dataGridViewVar.Rows[e.RowIndex].Cells[colVarK.Index].Value?.ToString();

                    if (!string.IsNullOrWhiteSpace(sVarType))
                    {
                        BTS9.TempBoxEnum.TempBoxVarType varType = BTS9.TempBoxEnum.TextToTempBoxVarType(sVarType);

                        // K is cleared when it no longer fits the new type. Switching a row with K
                        // "1.5" to varint clears it, because varint expects a length-type text
                        // there. Switching a varint row whose K holds a length-type text to
                        // another type also clears it, because that text is not a number.
                        if (varType == BTS9.TempBoxEnum.TempBoxVarType.varint && double.TryParse(k, out _) ||
                            varType != BTS9.TempBoxEnum.TempBoxVarType.varint && !double.TryParse(k, out _))
                        {
                            dataGridViewVar.Rows[e.RowIndex].Cells[colVarK.Index].Value = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewVar_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewVar.CurrentCell == null)
                {
                    return;
                }

                // The K header is shared by all rows, so it follows whichever row is current. A
                // row with a blank type leaves the caption as it was.
                string sVarType = dataGridViewVar.Rows[dataGridViewVar.CurrentCell.RowIndex].Cells[colVarType.Index].Value?.ToString();
                if (!string.IsNullOrWhiteSpace(sVarType))
                {
                    if (BTS9.TempBoxEnum.TextToTempBoxVarType(sVarType) == BTS9.TempBoxEnum.TempBoxVarType.varint)
                    {
                        // For varint rows the column holds a length type, so the header says so.
                        colVarK.HeaderText = Common.Resource.Resource.varLenType;
                    }
                    else
                    {
                        colVarK.HeaderText = Common.Resource.Resource.K_V;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格数据错误
        /// </summary>
        private void dataGridViewVar_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        #endregion

        #region DataGrid统一事件

        /// <summary>
        /// 已知控件范围，根据点击的坐标判断鼠标是否在控件空白区域，切换编辑控件位置的状态可以消除空白区域单行的阴影样式
        /// </summary>
        private void DataGrid_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The same handler is attached to all five grids. Anything else is ignored.
                if (!(sender is DataGridView))
                {
                    return;
                }

                DataGridView dataGridView = sender as DataGridView;

                // Only a grid with rows has a last-row rectangle to test against.
                if (dataGridView.RowCount > 0)
                {
                    // GetRowDisplayRectangle returns an empty rectangle when the row is not shown.
                    // Its Bottom is then 0, so clicks are ignored while the last row is scrolled
                    // out of view.
                    Rectangle rect = dataGridView.GetRowDisplayRectangle(dataGridView.RowCount - 1, false);
                    if (rect.Bottom > 0)
                    {
                        // Only a click in the empty area below the last row moves the current
                        // cell.
                        if (e.Y > rect.Bottom)
                        {
                            ClearDataGridEdit(dataGridView);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void ClearDataGridEdit(DataGridView dataGridView)
        {
            if (dataGridView.RowCount > 0 && dataGridView.CurrentCell != null)
            {
                // Moving to the first cell of the current row ends any edit in another column. In
                // every grid here that first cell is the read-only # column.
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[0];
            }
        }

        /// <summary>
        /// ClearEdit
        /// </summary>
        public void ClearEdit()
        {
            try
            {
                // Applies the same move to all five grids, ending any open cell edit across the
                // form.
                ClearDataGridEdit(dataGridViewVar);

                ClearDataGridEdit(dataGridMsgConfig);
                ClearDataGridEdit(dataGridMsgGroup);
                ClearDataGridEdit(dataGridSend);
                ClearDataGridEdit(dataGridReceive);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// OK时调用
        /// </summary>
        public void OnOK()
        {
            // Only the management window has anything to save. The configuration itself is
            // collected by callers through GetConfig.
            if (_managementWnd != null)
            {
                _managementWnd.Save();
            }
        }
    }
}
