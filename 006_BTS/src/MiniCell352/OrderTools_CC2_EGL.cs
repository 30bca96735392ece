/*
 * Edits and displays the calibration setup of one fixture's left and right tooling, and lets the
 * operator request a reservation for either side. The constructor loads the fixture's saved
 * PowerCaliList, relabels the controls, then copies tool IP, meter IP, tool number and selected
 * channels into the two panels. On OK, CheckValid reads the panels back into two PowerCaliInfo
 * objects and stores them in _caliChlInfo for the caller. After Load, a background thread polls
 * the fixture's devices once per second and writes each side's status into the reserve check
 * boxes. That status is also what decides whether the reserve button is enabled.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AutoLine;
using Common;
using Common.Resource;
using CommonCtrl;
using IPAddressCtrl = CommonCtrl.IPAddressCtrl;
using Network;
using static Common.LogFile;
using static System.Threading.Thread;

#endregion

namespace BTS.MiniCell352
{
    /// <summary>
    /// Dialog bound to one FixtureStatus and one network client. The caller reads CaliChlInfoList
    /// after a DialogResult of OK, and sets CanReserve and ReserveCmdEvent before the form loads.
    /// </summary>
    public class OrderTools_CC2_EGL : Form
    {
        #region 內部變數
        /// <summary>
        /// 每层的通道数
        /// </summary>
        private const int chlPerUnit = 8;

        #region 私有变量

        /// <summary>
        /// Number of units shown per grid. Each unit takes two adjacent columns, and the designer
        /// builds 36 columns per grid, which matches the default of 18.
        /// </summary>
        private int _unitPerFloor = 18;
        /// <summary>
        /// Total channels across the units of one grid, with eight channels per unit: 18 units give
        /// 144. The setter divides with integer division, so 150 becomes 18 units, and reading it
        /// back then gives 144.
        /// </summary>
        public int FloorChlCount
        {
            get { return _unitPerFloor * 8; }
            set { _unitPerFloor = value / 8; }
        }
        /// <summary>
        /// Calibration lists for both sides. It is null until the load succeeds, and
        /// btnSaveOrderMsg_Click creates it when it is still null.
        /// </summary>
        private PowerCaliList _caliChlInfo;
        /// <summary>
        /// The default instance is replaced by the constructor argument. That instance supplies the
        /// fixture-number layout and the channel offset used for the right side.
        /// </summary>
        AutoLineSysConfig _config = new AutoLineSysConfig();
        /// <summary>
        /// Fixture being edited. Its ID selects the saved data and the title, its ListDevID drives
        /// status polling, and its bLeftCali/bRightCali flags feed the "sent" text.
        /// </summary>
        private FixtureStatus _fix;
        /// <summary>
        /// Connection used only by the polling thread to look up devices.
        /// </summary>
        private Network.Client _client;
        /// <summary>
        /// Read once in the Load handler, so it must be set before the form is shown. When false,
        /// the reservation controls are disabled and no polling thread starts.
        /// </summary>
        public bool CanReserve = true;

        #endregion

        #region 共有属性
        /// <summary>
        /// The caller reads this after OK to get the left and right settings written by the save
        /// button.
        /// </summary>
        public PowerCaliList CaliChlInfoList
        {
            get { return _caliChlInfo; }
            set { _caliChlInfo = value; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Raised by the reserve button with the checked state of the left and right reserve boxes,
        /// in that order. The form itself sends nothing and stays open.
        /// </summary>
        public Action<bool, bool> ReserveCmdEvent;
        #endregion
        /// <summary>
        /// Polling thread. It is kept so that RunTheadRefreshCaliStatus does not start a second one
        /// while the first is alive.
        /// </summary>
        private Thread _theadRefreshCaliStatus = null;

        #endregion
        /// <summary>
        /// Order matters: the data is loaded before SetCtrlValue fills the controls, and
        /// RefreshLanguage runs after InitializeComponent has created every label and column it
        /// writes to.
        /// </summary>
        public OrderTools_CC2_EGL(FixtureStatus fix, Client client, AutoLineSysConfig config)
        {
            InitializeComponent();

            _fix = fix;
            _client = client;
            _config = config;
            Icon = ProgramImage.Icon;
            GetCaliChlInfo();
            RefreshLanguage();
            SetCtrlValue();
        }

        private void RefreshLanguage()
        {
            #region 赋值显示名称

            // Turns the 1-based fixture ID into a unit number, with FixCountEachPlc fixtures per
            // unit, counted from StartUnitID. With FixtureID 5, FixCountEachPlc 2 and StartUnitID
            // 1, this gives (4/2)+1+1-1 = 3. A FixCountEachPlc of zero throws
            // DivideByZeroException here, inside the constructor.
            int uint_no = ((_fix.FixtureID - 1) / _config.FixCountEachPlc) + 1 + _config.StartUnitID - 1;
            // Position within the unit, 1-based: in the example above, (4 % 2)+1 = 1, so the title
            // reads Cavity3_1.
            string fixID = Resource.Cavity + uint_no + "_" +
                           (((_fix.FixtureID - 1) % (_config.FixCountEachPlc)) + 1);
            Text = Resource.OrderTool + "(" + fixID + ")";
            lblToolIP.Text = Resource.ToolIpAddress;
            lblToolXWJNo.Text = Resource.ToolXWJNo;
            lblMeterIP.Text = Resource.MeterIpAddress;
            btnSaveOrderMsg.Text = Resource.ok;
            btnCancleOrderMsg.Text = Resource.cancel;
            // This text is overwritten further down by the left-plus-tooling text, so the later
            // assignment is the one shown.
            ckReserveLeft.Text = Resource.booking;
            lblLeft.Text = Resource.leftTooling;
            lblRight.Text = Resource.rightTooling;
            lblToolIPRight.Text = Resource.ToolIpAddress;
            lblMeterIPRight.Text = Resource.MeterIpAddress;
            lblToolXWJNoRight.Text = Resource.ToolXWJNo;
            // Check-box columns receive the select-all header. The explicit per-column assignments
            // below then set every header of both grids again.
            foreach (DataGridViewColumn Column in dataGridCaliChlListLeft.Columns)
            {
                DataGridViewCheckBoxColumn checkBoxColumn = Column as DataGridViewCheckBoxColumn;
                if (checkBoxColumn != null)
                {
                    checkBoxColumn.HeaderText = Resource.selectAll;
                }
                else
                {
                    DataGridViewCheckBoxColumn numColumn = Column as DataGridViewCheckBoxColumn;
                    if (numColumn != null)
                    {
                        numColumn.HeaderText = Resource.chlID;
                    }
                }
            }
            foreach (DataGridViewColumn Column in dataGridCaliChlListRight.Columns)
            {
                DataGridViewCheckBoxColumn checkBoxColumn = Column as DataGridViewCheckBoxColumn;
                if (checkBoxColumn != null)
                {
                    checkBoxColumn.HeaderText = Resource.selectAll;
                }
                else
                {
                    DataGridViewCheckBoxColumn numColumn = Column as DataGridViewCheckBoxColumn;
                    if (numColumn != null)
                    {
                        numColumn.HeaderText = Resource.chlID;
                    }
                }
            }
            // These are the initial reserve texts. Once polling runs, SetCheckText replaces them
            // with status and sent/not-sent text.
            ckReserveLeft.Text = Resource.Left + Resource.Tooling;
            ckReserveRight.Text = Resource.Right + Resource.Tooling;
            btnReserve.Text = Resource.OrderTool;
            chxSelectAllLeft.Text = Resource.selectAll;
            chxSelectAllRight.Text = Resource.selectAll;

            ColCheckChlRight1.HeaderText = Resource.selectAll;
            ColChlNoRight1.HeaderText = Resource.chlID;
            ColCheckChlRight2.HeaderText = Resource.selectAll;
            ColChlNoRight2.HeaderText = Resource.chlID;
            ColCheckChlRight3.HeaderText = Resource.selectAll;
            ColChlNoRight3.HeaderText = Resource.chlID;
            ColCheckChlRight4.HeaderText = Resource.selectAll;
            ColChlNoRight4.HeaderText = Resource.chlID;
            ColCheckChlRight5.HeaderText = Resource.selectAll;
            ColChlNoRight5.HeaderText = Resource.chlID;
            ColCheckChlRight6.HeaderText = Resource.selectAll;
            ColChlNoRight6.HeaderText = Resource.chlID;
            ColCheckChlRight7.HeaderText = Resource.selectAll;
            ColChlNoRight7.HeaderText = Resource.chlID;
            ColCheckChlRight8.HeaderText = Resource.selectAll;
            ColChlNoRight8.HeaderText = Resource.chlID;
            ColCheckChlRight9.HeaderText = Resource.selectAll;
            ColChlNoRight9.HeaderText = Resource.chlID;
            ColCheckChlRight10.HeaderText = Resource.selectAll;
            ColChlNoRight10.HeaderText = Resource.chlID;
            ColCheckChlRight11.HeaderText = Resource.selectAll;
            ColChlNoRight11.HeaderText = Resource.chlID;
            ColCheckChlRight12.HeaderText = Resource.selectAll;
            ColChlNoRight12.HeaderText = Resource.chlID;
            ColCheckChlRight13.HeaderText = Resource.selectAll;
            ColChlNoRight13.HeaderText = Resource.chlID;
            ColCheckChlRight14.HeaderText = Resource.selectAll;
            ColChlNoRight14.HeaderText = Resource.chlID;
            ColCheckChlRight15.HeaderText = Resource.selectAll;
            ColChlNoRight15.HeaderText = Resource.chlID;
            ColCheckChlRight16.HeaderText = Resource.selectAll;
            ColChlNoRight16.HeaderText = Resource.chlID;
            ColCheckChlRight17.HeaderText = Resource.selectAll;
            ColChlNoRight17.HeaderText = Resource.chlID;
            ColCheckChlRight18.HeaderText = Resource.selectAll;
            ColChlNoRight18.HeaderText = Resource.chlID;

            ColCheckChl1.HeaderText = Resource.selectAll;
            ColChlNo1.HeaderText = Resource.chlID;
            ColCheckChl2.HeaderText = Resource.selectAll;
            ColChlNo2.HeaderText = Resource.chlID;
            ColCheckChl3.HeaderText = Resource.selectAll;
            ColChlNo3.HeaderText = Resource.chlID;
            ColCheckChl4.HeaderText = Resource.selectAll;
            ColChlNo4.HeaderText = Resource.chlID;
            ColCheckChl5.HeaderText = Resource.selectAll;
            ColChlNo5.HeaderText = Resource.chlID;
            ColCheckChl6.HeaderText = Resource.selectAll;
            ColChlNo6.HeaderText = Resource.chlID;
            ColCheckChl7.HeaderText = Resource.selectAll;
            ColChlNo7.HeaderText = Resource.chlID;
            ColCheckChl8.HeaderText = Resource.selectAll;
            ColChlNo8.HeaderText = Resource.chlID;
            ColCheckChl9.HeaderText = Resource.selectAll;
            ColChlNo9.HeaderText = Resource.chlID;
            ColCheckChl10.HeaderText = Resource.selectAll;
            ColChlNo10.HeaderText = Resource.chlID;
            ColCheckChl11.HeaderText = Resource.selectAll;
            ColChlNo11.HeaderText = Resource.chlID;
            ColCheckChl12.HeaderText = Resource.selectAll;
            ColChlNo12.HeaderText = Resource.chlID;
            ColCheckChl13.HeaderText = Resource.selectAll;
            ColChlNo13.HeaderText = Resource.chlID;
            ColCheckChl14.HeaderText = Resource.selectAll;
            ColChlNo14.HeaderText = Resource.chlID;
            ColCheckChl15.HeaderText = Resource.selectAll;
            ColChlNo15.HeaderText = Resource.chlID;
            ColCheckChl16.HeaderText = Resource.selectAll;
            ColChlNo16.HeaderText = Resource.chlID;
            ColCheckChl17.HeaderText = Resource.selectAll;
            ColChlNo17.HeaderText = Resource.chlID;
            ColCheckChl18.HeaderText = Resource.selectAll;
            ColChlNo18.HeaderText = Resource.chlID;

            #endregion
        }

        #region 窗体加載與關閉
        /// <summary>
        /// 窗體加載
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderTools_CC2_EGL_Load(object sender, EventArgs e)
        {
            // Only a reservable form polls device status. Otherwise the reserve boxes and button
            // are disabled, and the button also starts disabled from the designer.
            if (CanReserve)
            {
                RunTheadRefreshCaliStatus();
            }
            else
            {
                ckReserveLeft.Enabled = false;
                ckReserveRight.Enabled = false;
                btnReserve.Enabled = false;
            }
        }
        #endregion

        #region DataGridView
        /// <summary>
        /// Shared by both grids. Clicking a unit's check-column header sets all eight rows of that
        /// column to one value.
        /// </summary>
        private void dataGridCaliChlList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridView dataGrid = sender as DataGridView;
                if (dataGrid == null)
                {
                    return;
                }
                // Clears any selection first, so no cell is left highlighted while its value is
                // changed.
                dataGrid.ClearSelection();
                int curCol = e.ColumnIndex;
                // chlPerUnit/4 is 2, so only even columns, the check columns, react. Clicking a
                // channel-number header (odd index) returns without change.
                if (curCol % (chlPerUnit / 4) != 0)
                {
                    return;
                }
                // The new value is the inverse of row 1's displayed state, not a per-cell toggle.
                // If row 1 is unchecked, all eight rows become checked, even those already
                // checked.
                bool isSelectAll = !(bool)dataGrid[curCol, 1].EditedFormattedValue;
                for (int i = 0; i < 8; i++)
                {
                    // Writes to exactly eight rows, the row count SetdataGridCaliChlList* creates.
                    dataGrid.Rows[i].Cells[curCol].Value = isSelectAll;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as the grid having fewer than eight rows, is only logged.
                LogErr(ex.ToString());
            }
        }

        #endregion

        #region 檢驗工裝設定有效性
        /// <summary>
        /// 檢驗標校通道信息
        /// </summary>
        /// <returns></returns>
        private bool CheckValid(out PowerCaliInfo _caliChlInfoTemp, out PowerCaliInfo _caliChlInfoTempRight)
        {
            _caliChlInfoTemp = new PowerCaliInfo();
            _caliChlInfoTempRight = new PowerCaliInfo();
            try
            {
                string errs = string.Empty;
                bool bStatus = true;
                IPAddress ip = null;
                // The && chain stops at the first address that fails to parse. Any failure adds
                // one shared IP-format message rather than one per field.
                if (!(IPAddress.TryParse(ipAddrCtrlMeter.Text, out ip) &&
                     IPAddress.TryParse(ipAddrCtrlTool.Text, out ip) &&
                     IPAddress.TryParse(ipAddrCtrlMeterRight.Text, out ip) &&
                     IPAddress.TryParse(ipAddrCtrlToolRight.Text, out ip)))
                {
                    errs += Resource.ipFormatErr + "\r\n";
                    bStatus = false;
                }

                // The texts are copied even when they failed to parse, because the caller discards
                // the objects when false is returned.
                _caliChlInfoTemp.calToolIP = ipAddrCtrlTool.Text;
                _caliChlInfoTemp.meterIP = ipAddrCtrlMeter.Text;
                _caliChlInfoTempRight.calToolIP = ipAddrCtrlToolRight.Text;
                _caliChlInfoTempRight.meterIP = ipAddrCtrlMeterRight.Text;
                //多层多工位变多层多工装设置选择的通道
                List<int> chl1 = new List<int>();
                List<int> chlRight = new List<int>();
                // Walks unit by unit and row by row, so channels are collected in unit order. For
                // unit 2, the check cell is column 4 and the number cell is column 5.
                for (int unit = 0; unit < _unitPerFloor; unit++)
                {
                    for (int row = 0; row < 8; row++)
                    {
                        // EditedFormattedValue reflects a check box the user has just toggled but
                        // not yet committed, so the current state is read.
                        if ((bool)dataGridCaliChlListLeft.Rows[row].Cells[unit * chlPerUnit / 4].EditedFormattedValue)
                        {
                            int chlID =
                                Convert.ToInt32(
                                    dataGridCaliChlListLeft.Rows[row].Cells[unit * chlPerUnit / 4 + 1].EditedFormattedValue);
                            chl1.Add(chlID);
                        }
                        if ((bool)dataGridCaliChlListRight.Rows[row].Cells[unit * chlPerUnit / 4].EditedFormattedValue)
                        {
                            // Right-side channels are stored shifted by the configured per-floor
                            // channel count. With FloorChlCount 144, grid channel 5 is saved as
                            // 149. SetdataGridCaliChlListRight subtracts the same amount when
                            // loading.
                            int chlID =
                                Convert.ToInt32(
                                    dataGridCaliChlListRight.Rows[row].Cells[unit * chlPerUnit / 4 + 1].EditedFormattedValue) + _config.FloorChlCount;
                            chlRight.Add(chlID);
                        }
                    }
                }
                _caliChlInfoTemp.ChlList = chl1;
                _caliChlInfoTempRight.ChlList = chlRight;
                // Each side needs at least one channel. An empty side adds its own message and
                // fails validation.
                if (chl1.Count < 1)
                {
                    errs += Resource.leftTooling + Resource.select0Chl + "\r\n";
                    bStatus = false;
                }
                if (chlRight.Count < 1)
                {
                    errs += Resource.rightTooling + Resource.select0Chl + "\r\n";
                    bStatus = false;
                }

                _caliChlInfoTemp.calToolXWJNo = new List<int>();
                _caliChlInfoTempRight.calToolXWJNo = new List<int>();
                {
                    int toolId;
                    // On a parse failure, TryParse leaves toolId at 0. The 0 is still stored and
                    // added, but bStatus is false, so save discards it.
                    if (!int.TryParse(lmtxtToolNo.Text, out toolId))
                    {
                        errs += Resource.leftTooling + string.Format(Resource1.formatError, Resource.ToolXWJNo) + "\r\n";
                        bStatus = false;
                    }
                    // The left object fills LeftToolNum1 and the right object fills RightToolNum1,
                    // each with its own panel's number.
                    _caliChlInfoTemp.LeftToolNum1 = toolId;
                    _caliChlInfoTemp.calToolXWJNo.Add(toolId);
                    if (!int.TryParse(lmtxtToolNoRight.Text, out toolId))
                    {
                        errs += Resource.rightTooling + string.Format(Resource1.formatError, Resource.ToolXWJNo) + "\r\n";
                        bStatus = false;
                    }
                    _caliChlInfoTempRight.RightToolNum1 = toolId;
                    _caliChlInfoTempRight.calToolXWJNo.Add(toolId);
                }

                // The reserve check boxes are saved along with the setup.
                _caliChlInfoTemp.bReserveCali = ckReserveLeft.Checked;
                _caliChlInfoTempRight.bReserveCali = ckReserveRight.Checked;

                // Shows the accumulated messages only when bStatus is false.
                ShowError(errs, bStatus);
                if (bStatus)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                // An exception logs only the message text and falls through to return false, with
                // no dialog shown.
                LogFile.LogErr(e.Message);
            }
            return false;
        }
        #endregion

        #region 動態配置方法

        /// <summary>
        /// 設置控件值
        /// </summary>
        private void SetCtrlValue()
        {
            PowerCaliInfo caliInfo = new PowerCaliInfo();
            List<int> chlList = new List<int>();

            //工作区1
            if (_caliChlInfo?.PowerCaliLeft != null)
            {
                caliInfo = _caliChlInfo.PowerCaliLeft;
                // Only the first tool number is shown, although the saved list may hold more.
                if (caliInfo.calToolXWJNo != null && caliInfo.calToolXWJNo.Count > 0)
                {
                    lmtxtToolNo.Text = caliInfo.calToolXWJNo[0].ToString();
                }
                ipAddrCtrlMeter.Text = caliInfo.meterIP;
                ipAddrCtrlTool.Text = caliInfo.calToolIP;
                // ChlList must be non-null here, because AddRange throws on null, and this runs
                // inside the constructor without a catch.
                chlList.AddRange(caliInfo.ChlList);
            }
            SetdataGridCaliChlListLeft(chlList);
            // The same list is reused for the right side, so it must be emptied first. Otherwise
            // the left channels would also be checked on the right.
            chlList.Clear();
            //工作区2
            if (_caliChlInfo?.PowerCaliRight != null)
            {
                caliInfo = _caliChlInfo.PowerCaliRight;
                if (caliInfo.calToolXWJNo != null && caliInfo.calToolXWJNo.Count > 0)
                {
                    lmtxtToolNoRight.Text = caliInfo.calToolXWJNo[0].ToString();
                }
                ipAddrCtrlMeterRight.Text = caliInfo.meterIP;
                ipAddrCtrlToolRight.Text = caliInfo.calToolIP;
                // The values are still offset by FloorChlCount at this point, and
                // SetdataGridCaliChlListRight removes the offset.
                chlList.AddRange(caliInfo.ChlList);
            }
            SetdataGridCaliChlListRight(chlList);
        }
        #endregion

        #region 数据控制
        /// <summary>
        /// 给datagridHighCaliChlList加载数据
        /// </summary>
        private void SetdataGridCaliChlListLeft(List<int> listChl)
        {
            dataGridCaliChlListLeft.Rows.Clear();
            for (int i = 0; i < _unitPerFloor; i++)
            {
                dataGridCaliChlListLeft.Columns[i * chlPerUnit / 4].HeaderCell.Value = Resource.selectAll;
                dataGridCaliChlListLeft.Columns[i * chlPerUnit / 4 + 1].HeaderCell.Value = Resource.chlID;
            }
            // One row per channel position within a unit, eight rows in all.
            for (int i = 0; i < chlPerUnit; i++)
            {
                // Sized to the full column count. Check cells left null show as unchecked.
                object[] rowValue = new object[dataGridCaliChlListLeft.ColumnCount];
                for (int j = 0; j < _unitPerFloor; j++)
                {
                    // The channel number is unit*8 + row + 1. For unit 2, row 3, that gives 20 in
                    // column 5, with its check cell in column 4.
                    rowValue[j * chlPerUnit / 4 + 1] = j * chlPerUnit + i + 1;
                    if (listChl != null && listChl.Contains(j * chlPerUnit + i + 1))
                        rowValue[j * chlPerUnit / 4] = true;
                }
                dataGridCaliChlListLeft.Rows.Add(rowValue);
                dataGridCaliChlListLeft.Rows[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // Puts the current cell on unit 0's channel-number column, so the check boxes do not
            // start in edit mode.
            dataGridCaliChlListLeft.CurrentCell = dataGridCaliChlListLeft.Rows[0].Cells[1];
        }
        /// <summary>
        /// 给datagridHighCaliChlList加载数据
        /// </summary>
        private void SetdataGridCaliChlListRight(List<int> listChl)
        {
            List<int> listChlRightAcy = new List<int>();
            foreach (var item in listChl)
            {
                // listChl must be non-null, because foreach over null throws. SetCtrlValue always
                // passes a list.
                listChlRightAcy.Add(item - _config.FloorChlCount);
            }
            dataGridCaliChlListRight.Rows.Clear();
            for (int i = 0; i < _unitPerFloor; i++)
            {
                dataGridCaliChlListRight.Columns[i * chlPerUnit / 4].HeaderCell.Value = Resource.selectAll;
                dataGridCaliChlListLeft.Columns[i * chlPerUnit / 4 + 1].HeaderCell.Value = Resource.chlID;
            }
            for (int i = 0; i < chlPerUnit; i++)
            {
                object[] rowValue = new object[dataGridCaliChlListRight.ColumnCount];
                for (int j = 0; j < _unitPerFloor; j++)
                {
                    // Display numbers restart at 1 on the right side. The offset exists only in
                    // the saved data.
                    rowValue[j * chlPerUnit / 4 + 1] = j * chlPerUnit + i + 1;//选中界面的通道号
                    if (listChlRightAcy != null && listChlRightAcy.Contains(j * chlPerUnit + i + 1))
                        rowValue[j * chlPerUnit / 4] = true;
                }
                dataGridCaliChlListRight.Rows.Add(rowValue);
                dataGridCaliChlListRight.Rows[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            dataGridCaliChlListRight.CurrentCell = dataGridCaliChlListRight.Rows[0].Cells[1];
        }
        #endregion

        #region 按鈕點擊事件
        /// <summary>
        /// 錯誤時顯示MessageBox
        /// </summary>
        /// <param name="str"></param>
        /// <param name="isShow"></param>
        private void ShowError(string str, bool isShow)
        {
            if (isShow) return;
            MessageBox.Show(str, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region 保存按鈕
        /// <summary>
        /// 保存按鈕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveOrderMsg_Click(object sender, EventArgs e)
        {
            // Leaves the form open when validation fails. The user sees the errors and can correct
            // them.
            try
            {
                // Created on demand, because the load may have failed and left the field null.
                if (_caliChlInfo == null)
                {
                    _caliChlInfo = new PowerCaliList();
                }
                PowerCaliInfo caliChlInfo, caliChlInfoRight;
                if (!CheckValid(out caliChlInfo, out caliChlInfoRight))
                {
                    return;
                }
                _caliChlInfo.PowerCaliLeft = new PowerCaliInfo();
                _caliChlInfo.PowerCaliRight = new PowerCaliInfo();
                {
                    // Replaces both sides together, so a saved list never mixes new left data with
                    // old right data.
                    _caliChlInfo.PowerCaliLeft = caliChlInfo;
                    _caliChlInfo.PowerCaliRight = caliChlInfoRight;
                }
                // The caller should read CaliChlInfoList only after this OK result.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        } 
        #endregion

        #region 取消按鈕
        /// <summary>
        /// 取消按鈕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancleOrderMsg_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally. _caliChlInfo is unchanged, apart
            // from anything an earlier save already stored.
            DialogResult = DialogResult.Cancel;
        }

        #endregion
        #endregion

        #region 从server获取标校通道信息
        /// <summary>
        /// 从server获取标校通道信息
        /// </summary>
        private void GetCaliChlInfo()
        {
            try
            {
                // A failed load is only logged. _caliChlInfo then stays null, and SetCtrlValue
                // shows empty panels.
                _caliChlInfo = PowerCaliList.LoadCaliInfo(_fix.FixtureID);
            }
            catch (Exception e)
            {
                LogErr("GetCaliChlInfo()" + e.ToString());
            }
        }
        #endregion
        #region 刷新标校状态线程
        private void RunTheadRefreshCaliStatus()
        {
            try
            {
                // Starts a new thread only when none exists or the previous one has ended, so a
                // repeated call does not start two pollers.
                if (_theadRefreshCaliStatus == null || !_theadRefreshCaliStatus.IsAlive)
                {
                    _theadRefreshCaliStatus = new Thread(OnRefreshCaliStatus);
                    // As a background thread, it does not keep the process running after the UI
                    // closes.
                    _theadRefreshCaliStatus.IsBackground = true;
                    _theadRefreshCaliStatus.Start();
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 刷新标校状态线程
        /// </summary>
        private void OnRefreshCaliStatus()
        {
            // Polls until the form is disposed. Each pass reads the calibration state of every
            // device in the fixture and updates the matching reserve box. A failing pass is logged
            // and retried one second later.
            try
            {
                while (!this.IsDisposed)
                {
                    try
                    {
                        // Waits instead of exiting while the fixture, its device list or the
                        // client is missing, so polling resumes once they appear.
                        if (_fix == null || _fix.ListDevID == null || _client == null)
                        {
                            Sleep(1000);
                            continue;
                        }
                        for (int i = 0; i < _fix.ListDevID.Count; i++)
                        {
                            // Device IDs are narrowed to byte for the lookup and status query. An
                            // ID above 255 wraps.
                            var devId = (byte)_fix.ListDevID[i];
                            Device dev = null;
                            Device.PlcStatusMTW plcStatusMTW = null;
                            // No lookup is made while the client is disconnected. dev then stays
                            // null, and the break below skips the pass.
                            if (_client != null && _client.Connected)
                            {
                                dev = _client.LookForDev(Common.DevType.type.MTW, devId);
                            }
                            if (dev != null)
                                plcStatusMTW = dev.PlcStatusMTWs;
                            // break, not continue: if the first device has no status, the second
                            // is not checked either during this pass.
                            if (plcStatusMTW == null) break;
                            string statusMsg = string.Empty;
                            int status = plcStatusMTW.GetStatus(Device.PlcStatusMTW.type.type_mtw_unit_cali_state, devId, 0);
                            // Status 0 to 3 map to finished, ordered, tool in position and
                            // calibrating. Any other value leaves statusMsg empty, so the box
                            // shows only the tooling word.
                            if (status == 0)
                            {
                                statusMsg = Resource.finish;
                            }
                            else if (status == 1)
                            {
                                statusMsg = Resource.orderedCali;
                            }
                            else if (status == 2)
                            {
                                statusMsg = Resource.toolInPosition;
                            }
                            else if (status == 3)
                            {
                                statusMsg = Resource.caliing;
                            }
                            if (!string.IsNullOrWhiteSpace(statusMsg))
                                statusMsg = Resource.Tooling + "(" + statusMsg + ")";
                            else
                                statusMsg = Resource.Tooling + "";

                            // Index 0 drives the left box and index 1 drives the right box.
                            // Further devices are queried, but their result is not shown.
                            if (i == 0)
                            {
                                // The second bracket shows whether the fixture flag for this side
                                // reports the reservation as sent.
                                string reserveMsg = _fix.bLeftCali ? Resource.sended : Resource.noSend;
                                statusMsg = statusMsg + "(" + reserveMsg + ")";
                                SetCheckText(ckReserveLeft, Resource.Left + statusMsg, status);
                            }
                            else if (i == 1)
                            {
                                string reserveMsg = _fix.bRightCali ? Resource.sended : Resource.noSend;
                                statusMsg = statusMsg + "(" + reserveMsg + ")";
                                SetCheckText(ckReserveRight, Resource.Right + statusMsg, status);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogErr(ex.ToString());
                    }
                    Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Called from the polling thread. Invoke runs the update on the UI thread and waits for it
        /// to finish.
        /// </summary>
        private void SetCheckText(CheckBox checkBox, string text, int status)
        {
            try
            {
                // Skips updates once the form is disposed or before its window handle exists,
                // because Invoke needs a handle.
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                Invoke(new Action(() =>
                {
                    checkBox.Text = text;
                    // The status is kept in Tag so that refreshBtnEnable can read it when a check
                    // box changes.
                    checkBox.Tag = status;
                    refreshBtnEnable();
                }));
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }
        #endregion

        private void ckReserve_CheckedChanged(object sender, EventArgs e)
        {
            refreshBtnEnable();
        }

        private void refreshBtnEnable()
        {
            try
            {
                // A Tag that is not yet an int, before the first poll, counts as status 0, so a
                // checked box can enable the button right away.
                int statusLeft = 0, statusRight = 0;
                if (ckReserveLeft.Tag is int) { statusLeft = (int)ckReserveLeft.Tag; }
                if (ckReserveRight.Tag is int) { statusRight = (int)ckReserveRight.Tag; }
                // Enabled when at least one side is both checked and at status 0. Left checked
                // with status 3, right unchecked: disabled. Left checked with status 0: enabled.
                if (((ckReserveLeft.Checked && statusLeft == 0) || ckReserveRight.Checked && statusRight == 0))
                {
                    btnReserve.Enabled = true;
                }
                else
                {
                    btnReserve.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }

        private void btnReserve_Click(object sender, EventArgs e)
        {
            // Passes both check states even when the button was enabled by only one side. The
            // handler decides what to send.
            ReserveCmdEvent?.Invoke(ckReserveLeft.Checked, ckReserveRight.Checked);
        }

        /// <summary>
        /// 全选左边工作区通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chxSelectAllLeft_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every check cell in the left grid, across all units and rows, to the select-all
            // box's state.
            foreach (DataGridViewRow dr in dataGridCaliChlListLeft.Rows)
            {
                foreach (DataGridViewCell cell in dr.Cells)
                {
                    DataGridViewCheckBoxCell checkCell = cell as DataGridViewCheckBoxCell;
                    if (checkCell != null)
                    {
                        checkCell.Value = chxSelectAllLeft.Checked;
                    }
                }
            }
        }
        /// <summary>
        /// 全选右边工作区通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chxSelectAllRight_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the left version, for the right grid.
            foreach (DataGridViewRow dr in dataGridCaliChlListRight.Rows)
            {
                foreach (DataGridViewCell cell in dr.Cells)
                {
                    DataGridViewCheckBoxCell checkCell = cell as DataGridViewCheckBoxCell;
                    if (checkCell != null)
                    {
                        checkCell.Value = chxSelectAllRight.Checked;
                    }
                }
            }
        }

        #region 界面初始化GUI
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the form also ends the polling loop, which checks IsDisposed on every
            // pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderTools_CC2_EGL));
            btnSaveOrderMsg = new System.Windows.Forms.Button();
            btnCancleOrderMsg = new System.Windows.Forms.Button();
            lblToolIP = new System.Windows.Forms.Label();
            lblMeterIP = new System.Windows.Forms.Label();
            lblToolXWJNo = new System.Windows.Forms.Label();
            ckReserveLeft = new CheckBox();
            lblLeft = new Label();
            plLeft = new Panel();
            plRight = new Panel();
            lblRight = new Label();
            lblToolIPRight = new System.Windows.Forms.Label();
            lblMeterIPRight = new System.Windows.Forms.Label();
            lblToolXWJNoRight = new System.Windows.Forms.Label();
            btnReserve = new System.Windows.Forms.Button();
            ckReserveRight = new CheckBox();
            chxSelectAllLeft = new System.Windows.Forms.CheckBox();
            chxSelectAllRight = new System.Windows.Forms.CheckBox();
            dataGridCaliChlListRight = new CommonCtrl.DataGridViewNF();
            ColCheckChlRight1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight15 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight16 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight17 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChlRight18 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNoRight18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ipAddrCtrlToolRight = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            ipAddrCtrlMeterRight = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            lmtxtToolNoRight = new CommonCtrl.LimitTextBox();
            ipAddrCtrlTool = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            ipAddrCtrlMeter = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            dataGridCaliChlListLeft = new CommonCtrl.DataGridViewNF();
            ColCheckChl1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl15 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl16 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl17 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl18 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lmtxtToolNo = new CommonCtrl.LimitTextBox();
            plLeft.SuspendLayout();
            plRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridCaliChlListRight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridCaliChlListLeft).BeginInit();
            SuspendLayout();
            // 
            // btnSaveOrderMsg
            // 
            btnSaveOrderMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnSaveOrderMsg.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnSaveOrderMsg.Location = new System.Drawing.Point(750, 377);
            btnSaveOrderMsg.Name = "btnSaveOrderMsg";
            btnSaveOrderMsg.Size = new System.Drawing.Size(75, 27);
            btnSaveOrderMsg.TabIndex = 11;
            btnSaveOrderMsg.Text = "确定";
            btnSaveOrderMsg.Click += new System.EventHandler(btnSaveOrderMsg_Click);
            // 
            // btnCancleOrderMsg
            // 
            btnCancleOrderMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnCancleOrderMsg.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnCancleOrderMsg.Location = new System.Drawing.Point(846, 377);
            btnCancleOrderMsg.Name = "btnCancleOrderMsg";
            btnCancleOrderMsg.Size = new System.Drawing.Size(75, 27);
            btnCancleOrderMsg.TabIndex = 12;
            btnCancleOrderMsg.Text = "取消";
            btnCancleOrderMsg.Click += new System.EventHandler(btnCancleOrderMsg_Click);
            // 
            // lblToolIP
            // 
            lblToolIP.AutoSize = true;
            lblToolIP.Location = new System.Drawing.Point(5, 30);
            lblToolIP.Name = "lblToolIP";
            lblToolIP.Size = new System.Drawing.Size(67, 17);
            lblToolIP.TabIndex = 0;
            lblToolIP.Text = "工装IP地址";
            // 
            // lblMeterIP
            // 
            lblMeterIP.AutoSize = true;
            lblMeterIP.Location = new System.Drawing.Point(7, 64);
            lblMeterIP.Name = "lblMeterIP";
            lblMeterIP.Size = new System.Drawing.Size(79, 17);
            lblMeterIP.TabIndex = 6;
            lblMeterIP.Text = "万用表IP地址";
            // 
            // lblToolXWJNo
            // 
            lblToolXWJNo.AutoSize = true;
            lblToolXWJNo.Location = new System.Drawing.Point(278, 30);
            lblToolXWJNo.Name = "lblToolXWJNo";
            lblToolXWJNo.Size = new System.Drawing.Size(80, 17);
            lblToolXWJNo.TabIndex = 2;
            lblToolXWJNo.Text = "工装下位机号";
            // 
            // ckReserveLeft
            // 
            ckReserveLeft.AutoSize = true;
            ckReserveLeft.Location = new System.Drawing.Point(16, 354);
            ckReserveLeft.Name = "ckReserveLeft";
            ckReserveLeft.Size = new System.Drawing.Size(63, 21);
            ckReserveLeft.TabIndex = 17;
            ckReserveLeft.Text = "左工装";
            ckReserveLeft.UseVisualStyleBackColor = true;
            ckReserveLeft.CheckedChanged += new EventHandler(ckReserve_CheckedChanged);
            // 
            // lblLeft
            // 
            lblLeft.AutoSize = true;
            lblLeft.Location = new System.Drawing.Point(6, 2);
            lblLeft.Name = "lblLeft";
            lblLeft.Size = new System.Drawing.Size(44, 17);
            lblLeft.TabIndex = 26;
            lblLeft.Text = "左工装";
            // 
            // plLeft
            // 
            plLeft.BorderStyle = BorderStyle.FixedSingle;
            plLeft.Controls.Add(this.chxSelectAllLeft);
            plLeft.Controls.Add(this.ipAddrCtrlTool);
            plLeft.Controls.Add(this.lblLeft);
            plLeft.Controls.Add(this.ipAddrCtrlMeter);
            plLeft.Controls.Add(this.dataGridCaliChlListLeft);
            plLeft.Controls.Add(this.lblToolIP);
            plLeft.Controls.Add(this.lblMeterIP);
            plLeft.Controls.Add(this.lblToolXWJNo);
            plLeft.Controls.Add(this.lmtxtToolNo);
            plLeft.Location = new System.Drawing.Point(16, 12);
            plLeft.Name = "plLeft";
            plLeft.Size = new System.Drawing.Size(453, 336);
            plLeft.TabIndex = 28;
            // 
            // plRight
            // 
            plRight.BorderStyle = BorderStyle.FixedSingle;
            plRight.Controls.Add(this.chxSelectAllRight);
            plRight.Controls.Add(this.dataGridCaliChlListRight);
            plRight.Controls.Add(this.ipAddrCtrlToolRight);
            plRight.Controls.Add(this.lblRight);
            plRight.Controls.Add(this.ipAddrCtrlMeterRight);
            plRight.Controls.Add(this.lblToolIPRight);
            plRight.Controls.Add(this.lblMeterIPRight);
            plRight.Controls.Add(this.lblToolXWJNoRight);
            plRight.Controls.Add(this.lmtxtToolNoRight);
            plRight.Location = new System.Drawing.Point(475, 12);
            plRight.Name = "plRight";
            plRight.Size = new System.Drawing.Size(453, 336);
            plRight.TabIndex = 29;
            // 
            // lblRight
            // 
            lblRight.AutoSize = true;
            lblRight.Location = new System.Drawing.Point(6, 2);
            lblRight.Name = "lblRight";
            lblRight.Size = new System.Drawing.Size(44, 17);
            lblRight.TabIndex = 26;
            lblRight.Text = "右工装";
            // 
            // lblToolIPRight
            // 
            lblToolIPRight.AutoSize = true;
            lblToolIPRight.Location = new System.Drawing.Point(5, 30);
            lblToolIPRight.Name = "lblToolIPRight";
            lblToolIPRight.Size = new System.Drawing.Size(67, 17);
            lblToolIPRight.TabIndex = 0;
            lblToolIPRight.Text = "工装IP地址";
            // 
            // lblMeterIPRight
            // 
            lblMeterIPRight.AutoSize = true;
            lblMeterIPRight.Location = new System.Drawing.Point(7, 64);
            lblMeterIPRight.Name = "lblMeterIPRight";
            lblMeterIPRight.Size = new System.Drawing.Size(79, 17);
            lblMeterIPRight.TabIndex = 6;
            lblMeterIPRight.Text = "万用表IP地址";
            // 
            // lblToolXWJNoRight
            // 
            lblToolXWJNoRight.AutoSize = true;
            lblToolXWJNoRight.Location = new System.Drawing.Point(278, 30);
            lblToolXWJNoRight.Name = "lblToolXWJNoRight";
            lblToolXWJNoRight.Size = new System.Drawing.Size(80, 17);
            lblToolXWJNoRight.TabIndex = 2;
            lblToolXWJNoRight.Text = "工装下位机号";
            // 
            // btnReserve
            // 
            btnReserve.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnReserve.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnReserve.Enabled = false;
            btnReserve.Location = new System.Drawing.Point(188, 367);
            btnReserve.Name = "btnReserve";
            btnReserve.Size = new System.Drawing.Size(75, 27);
            btnReserve.TabIndex = 30;
            btnReserve.Text = "预约工装";
            btnReserve.Click += new System.EventHandler(btnReserve_Click);
            // 
            // ckReserveRight
            // 
            ckReserveRight.AutoSize = true;
            ckReserveRight.Location = new System.Drawing.Point(16, 383);
            ckReserveRight.Name = "ckReserveRight";
            ckReserveRight.Size = new System.Drawing.Size(63, 21);
            ckReserveRight.TabIndex = 31;
            ckReserveRight.Text = "右工装";
            ckReserveRight.UseVisualStyleBackColor = true;
            ckReserveRight.CheckedChanged += new EventHandler(ckReserve_CheckedChanged);
            // 
            // chxSelectAllLeft
            // 
            chxSelectAllLeft.AutoSize = true;
            chxSelectAllLeft.Location = new System.Drawing.Point(281, 63);
            chxSelectAllLeft.Name = "chxSelectAllLeft";
            chxSelectAllLeft.Size = new System.Drawing.Size(51, 21);
            chxSelectAllLeft.TabIndex = 27;
            chxSelectAllLeft.Text = "全选";
            chxSelectAllLeft.UseVisualStyleBackColor = true;
            chxSelectAllLeft.CheckedChanged += new EventHandler(chxSelectAllLeft_CheckedChanged);
            // 
            // chxSelectAllRight
            // 
            chxSelectAllRight.AutoSize = true;
            chxSelectAllRight.Location = new System.Drawing.Point(281, 63);
            chxSelectAllRight.Name = "chxSelectAllRight";
            chxSelectAllRight.Size = new System.Drawing.Size(51, 21);
            chxSelectAllRight.TabIndex = 28;
            chxSelectAllRight.Text = "全选";
            chxSelectAllRight.UseVisualStyleBackColor = true;
            chxSelectAllRight.CheckedChanged += new EventHandler(chxSelectAllRight_CheckedChanged);
            // 
            // dataGridCaliChlListRight
            // 
            dataGridCaliChlListRight.AllowUserToAddRows = false;
            dataGridCaliChlListRight.AllowUserToDeleteRows = false;
            dataGridCaliChlListRight.AllowUserToResizeRows = false;
            dataGridCaliChlListRight.BackgroundColor = Color.FromArgb(240, 240, 240);
            dataGridCaliChlListRight.bIntervalColor = false;
            dataGridCaliChlListRight.bNeedDisableGray = false;
            dataGridCaliChlListRight.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            dataGridCaliChlListRight.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridCaliChlListRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridCaliChlListRight.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridCaliChlListRight.Columns.AddRange(new DataGridViewColumn[] { ColCheckChlRight1, ColChlNoRight1, ColCheckChlRight2, ColChlNoRight2, ColCheckChlRight3, ColChlNoRight3, ColCheckChlRight4, ColChlNoRight4, ColCheckChlRight5, ColChlNoRight5, ColCheckChlRight6, ColChlNoRight6, ColCheckChlRight7, ColChlNoRight7, ColCheckChlRight8, ColChlNoRight8, ColCheckChlRight9, ColChlNoRight9, ColCheckChlRight10, ColChlNoRight10, ColCheckChlRight11, ColChlNoRight11, ColCheckChlRight12, ColChlNoRight12, ColCheckChlRight13, ColChlNoRight13, ColCheckChlRight14, ColChlNoRight14, ColCheckChlRight15, ColChlNoRight15, ColCheckChlRight16, ColChlNoRight16, ColCheckChlRight17, ColChlNoRight17, ColCheckChlRight18, ColChlNoRight18 });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridCaliChlListRight.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridCaliChlListRight.EnableCellValueChanged = true;
            dataGridCaliChlListRight.EnableHeadersVisualStyles = false;
            dataGridCaliChlListRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridCaliChlListRight.GridColor = Color.FromArgb(208, 215, 229);
            dataGridCaliChlListRight.Location = new System.Drawing.Point(9, 89);
            dataGridCaliChlListRight.MultiSelect = false;
            dataGridCaliChlListRight.Name = "dataGridCaliChlListRight";
            dataGridCaliChlListRight.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridCaliChlListRight.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridCaliChlListRight.RowHeadersVisible = false;
            dataGridCaliChlListRight.RowTemplate.Height = 23;
            dataGridCaliChlListRight.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridCaliChlListRight.Size = new System.Drawing.Size(433, 238);
            dataGridCaliChlListRight.TabIndex = 27;
            dataGridCaliChlListRight.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridCaliChlList_ColumnHeaderMouseClick);
            // 
            // ColCheckChlRight1
            // 
            ColCheckChlRight1.HeaderText = "全选";
            ColCheckChlRight1.Name = "ColCheckChlRight1";
            ColCheckChlRight1.Width = 40;
            // 
            // ColChlNoRight1
            // 
            ColChlNoRight1.HeaderText = "通道号";
            ColChlNoRight1.MinimumWidth = 60;
            ColChlNoRight1.Name = "ColChlNoRight1";
            ColChlNoRight1.ReadOnly = true;
            ColChlNoRight1.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColChlNoRight1.Width = 70;
            // 
            // ColCheckChlRight2
            // 
            ColCheckChlRight2.HeaderText = "全选";
            ColCheckChlRight2.Name = "ColCheckChlRight2";
            ColCheckChlRight2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight2.Width = 40;
            // 
            // ColChlNoRight2
            // 
            ColChlNoRight2.HeaderText = "通道号";
            ColChlNoRight2.MinimumWidth = 60;
            ColChlNoRight2.Name = "ColChlNoRight2";
            ColChlNoRight2.ReadOnly = true;
            ColChlNoRight2.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColChlNoRight2.Width = 70;
            // 
            // ColCheckChlRight3
            // 
            ColCheckChlRight3.HeaderText = "全选";
            ColCheckChlRight3.Name = "ColCheckChlRight3";
            ColCheckChlRight3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight3.Width = 40;
            // 
            // ColChlNoRight3
            // 
            ColChlNoRight3.HeaderText = "通道号";
            ColChlNoRight3.MinimumWidth = 60;
            ColChlNoRight3.Name = "ColChlNoRight3";
            ColChlNoRight3.ReadOnly = true;
            ColChlNoRight3.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColChlNoRight3.Width = 70;
            // 
            // ColCheckChlRight4
            // 
            ColCheckChlRight4.HeaderText = "全选";
            ColCheckChlRight4.Name = "ColCheckChlRight4";
            ColCheckChlRight4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight4.Width = 40;
            // 
            // ColChlNoRight4
            // 
            ColChlNoRight4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight4.HeaderText = "通道号";
            ColChlNoRight4.MinimumWidth = 60;
            ColChlNoRight4.Name = "ColChlNoRight4";
            ColChlNoRight4.ReadOnly = true;
            ColChlNoRight4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight5
            // 
            ColCheckChlRight5.HeaderText = "全选";
            ColCheckChlRight5.Name = "ColCheckChlRight5";
            ColCheckChlRight5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight5.Width = 40;
            // 
            // ColChlNoRight5
            // 
            ColChlNoRight5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight5.HeaderText = "通道号";
            ColChlNoRight5.MinimumWidth = 60;
            ColChlNoRight5.Name = "ColChlNoRight5";
            ColChlNoRight5.ReadOnly = true;
            ColChlNoRight5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight6
            // 
            ColCheckChlRight6.HeaderText = "全选";
            ColCheckChlRight6.Name = "ColCheckChlRight6";
            ColCheckChlRight6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight6.Width = 40;
            // 
            // ColChlNoRight6
            // 
            ColChlNoRight6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight6.HeaderText = "通道号";
            ColChlNoRight6.MinimumWidth = 60;
            ColChlNoRight6.Name = "ColChlNoRight6";
            ColChlNoRight6.ReadOnly = true;
            ColChlNoRight6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight7
            // 
            ColCheckChlRight7.HeaderText = "全选";
            ColCheckChlRight7.Name = "ColCheckChlRight7";
            ColCheckChlRight7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight7.Width = 40;
            // 
            // ColChlNoRight7
            // 
            ColChlNoRight7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight7.HeaderText = "通道号";
            ColChlNoRight7.MinimumWidth = 60;
            ColChlNoRight7.Name = "ColChlNoRight7";
            ColChlNoRight7.ReadOnly = true;
            ColChlNoRight7.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight8
            // 
            ColCheckChlRight8.HeaderText = "全选";
            ColCheckChlRight8.Name = "ColCheckChlRight8";
            ColCheckChlRight8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight8.Width = 40;
            // 
            // ColChlNoRight8
            // 
            ColChlNoRight8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight8.HeaderText = "通道号";
            ColChlNoRight8.MinimumWidth = 60;
            ColChlNoRight8.Name = "ColChlNoRight8";
            ColChlNoRight8.ReadOnly = true;
            ColChlNoRight8.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight9
            // 
            ColCheckChlRight9.HeaderText = "全选";
            ColCheckChlRight9.Name = "ColCheckChlRight9";
            ColCheckChlRight9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight9.Width = 40;
            // 
            // ColChlNoRight9
            // 
            ColChlNoRight9.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight9.HeaderText = "通道号";
            ColChlNoRight9.MinimumWidth = 60;
            ColChlNoRight9.Name = "ColChlNoRight9";
            ColChlNoRight9.ReadOnly = true;
            ColChlNoRight9.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight10
            // 
            ColCheckChlRight10.HeaderText = "全选";
            ColCheckChlRight10.Name = "ColCheckChlRight10";
            ColCheckChlRight10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight10.Width = 40;
            // 
            // ColChlNoRight10
            // 
            ColChlNoRight10.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight10.HeaderText = "通道号";
            ColChlNoRight10.MinimumWidth = 60;
            ColChlNoRight10.Name = "ColChlNoRight10";
            ColChlNoRight10.ReadOnly = true;
            ColChlNoRight10.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight11
            // 
            ColCheckChlRight11.HeaderText = "全选";
            ColCheckChlRight11.Name = "ColCheckChlRight11";
            ColCheckChlRight11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight11.Width = 40;
            // 
            // ColChlNoRight11
            // 
            ColChlNoRight11.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight11.HeaderText = "通道号";
            ColChlNoRight11.MinimumWidth = 60;
            ColChlNoRight11.Name = "ColChlNoRight11";
            ColChlNoRight11.ReadOnly = true;
            ColChlNoRight11.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight12
            // 
            ColCheckChlRight12.HeaderText = "全选";
            ColCheckChlRight12.Name = "ColCheckChlRight12";
            ColCheckChlRight12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight12.Width = 40;
            // 
            // ColChlNoRight12
            // 
            ColChlNoRight12.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight12.HeaderText = "通道号";
            ColChlNoRight12.MinimumWidth = 60;
            ColChlNoRight12.Name = "ColChlNoRight12";
            ColChlNoRight12.ReadOnly = true;
            ColChlNoRight12.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight13
            // 
            ColCheckChlRight13.HeaderText = "全选";
            ColCheckChlRight13.Name = "ColCheckChlRight13";
            ColCheckChlRight13.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight13.Width = 40;
            // 
            // ColChlNoRight13
            // 
            ColChlNoRight13.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight13.HeaderText = "通道号";
            ColChlNoRight13.MinimumWidth = 60;
            ColChlNoRight13.Name = "ColChlNoRight13";
            ColChlNoRight13.ReadOnly = true;
            ColChlNoRight13.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight14
            // 
            ColCheckChlRight14.HeaderText = "全选";
            ColCheckChlRight14.Name = "ColCheckChlRight14";
            ColCheckChlRight14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight14.Width = 40;
            // 
            // ColChlNoRight14
            // 
            ColChlNoRight14.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight14.HeaderText = "通道号";
            ColChlNoRight14.MinimumWidth = 60;
            ColChlNoRight14.Name = "ColChlNoRight14";
            ColChlNoRight14.ReadOnly = true;
            ColChlNoRight14.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight15
            // 
            ColCheckChlRight15.HeaderText = "全选";
            ColCheckChlRight15.Name = "ColCheckChlRight15";
            ColCheckChlRight15.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight15.Width = 40;
            // 
            // ColChlNoRight15
            // 
            ColChlNoRight15.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight15.HeaderText = "通道号";
            ColChlNoRight15.MinimumWidth = 60;
            ColChlNoRight15.Name = "ColChlNoRight15";
            ColChlNoRight15.ReadOnly = true;
            ColChlNoRight15.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight16
            // 
            ColCheckChlRight16.HeaderText = "全选";
            ColCheckChlRight16.Name = "ColCheckChlRight16";
            ColCheckChlRight16.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight16.Width = 40;
            // 
            // ColChlNoRight16
            // 
            ColChlNoRight16.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight16.HeaderText = "通道号";
            ColChlNoRight16.MinimumWidth = 60;
            ColChlNoRight16.Name = "ColChlNoRight16";
            ColChlNoRight16.ReadOnly = true;
            ColChlNoRight16.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight17
            // 
            ColCheckChlRight17.HeaderText = "全选";
            ColCheckChlRight17.Name = "ColCheckChlRight17";
            ColCheckChlRight17.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight17.Width = 40;
            // 
            // ColChlNoRight17
            // 
            ColChlNoRight17.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight17.HeaderText = "通道号";
            ColChlNoRight17.MinimumWidth = 60;
            ColChlNoRight17.Name = "ColChlNoRight17";
            ColChlNoRight17.ReadOnly = true;
            ColChlNoRight17.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChlRight18
            // 
            ColCheckChlRight18.HeaderText = "全选";
            ColCheckChlRight18.Name = "ColCheckChlRight18";
            ColCheckChlRight18.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChlRight18.Width = 40;
            // 
            // ColChlNoRight18
            // 
            ColChlNoRight18.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNoRight18.HeaderText = "通道号";
            ColChlNoRight18.MinimumWidth = 60;
            ColChlNoRight18.Name = "ColChlNoRight18";
            ColChlNoRight18.ReadOnly = true;
            ColChlNoRight18.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ipAddrCtrlToolRight
            // 
            ipAddrCtrlToolRight.BackColor = SystemColors.Window;
            ipAddrCtrlToolRight.Location = new System.Drawing.Point(103, 26);
            ipAddrCtrlToolRight.MinimumSize = new System.Drawing.Size(131, 23);
            ipAddrCtrlToolRight.Name = "ipAddrCtrlToolRight";
            ipAddrCtrlToolRight.ReadOnly = false;
            ipAddrCtrlToolRight.Size = new System.Drawing.Size(131, 23);
            ipAddrCtrlToolRight.TabIndex = 1;
            // 
            // ipAddrCtrlMeterRight
            // 
            ipAddrCtrlMeterRight.BackColor = SystemColors.Window;
            ipAddrCtrlMeterRight.Location = new System.Drawing.Point(104, 60);
            ipAddrCtrlMeterRight.MinimumSize = new System.Drawing.Size(131, 23);
            ipAddrCtrlMeterRight.Name = "ipAddrCtrlMeterRight";
            ipAddrCtrlMeterRight.ReadOnly = false;
            ipAddrCtrlMeterRight.Size = new System.Drawing.Size(131, 23);
            ipAddrCtrlMeterRight.TabIndex = 7;
            // 
            // lmtxtToolNoRight
            // 
            lmtxtToolNoRight.BackColor = Color.FromArgb(254, 240, 158);
            lmtxtToolNoRight.BorderStyle = BorderStyle.FixedSingle;
            lmtxtToolNoRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            lmtxtToolNoRight.ForeColor = Color.FromArgb(36, 47, 68);
            lmtxtToolNoRight.ImeMode = ImeMode.NoControl;
            lmtxtToolNoRight.Location = new System.Drawing.Point(384, 26);
            lmtxtToolNoRight.Max = 32D;
            lmtxtToolNoRight.Min = 1D;
            lmtxtToolNoRight.Name = "lmtxtToolNoRight";
            lmtxtToolNoRight.Size = new System.Drawing.Size(33, 23);
            lmtxtToolNoRight.TabIndex = 3;
            lmtxtToolNoRight.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtToolNoRight.TextEncode")));
            lmtxtToolNoRight.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNumber;
            // 
            // ipAddrCtrlTool
            // 
            ipAddrCtrlTool.BackColor = SystemColors.Window;
            ipAddrCtrlTool.Location = new System.Drawing.Point(103, 26);
            ipAddrCtrlTool.MinimumSize = new System.Drawing.Size(131, 23);
            ipAddrCtrlTool.Name = "ipAddrCtrlTool";
            ipAddrCtrlTool.ReadOnly = false;
            ipAddrCtrlTool.Size = new System.Drawing.Size(131, 23);
            ipAddrCtrlTool.TabIndex = 1;
            // 
            // ipAddrCtrlMeter
            // 
            ipAddrCtrlMeter.BackColor = SystemColors.Window;
            ipAddrCtrlMeter.Location = new System.Drawing.Point(104, 60);
            ipAddrCtrlMeter.MinimumSize = new System.Drawing.Size(131, 23);
            ipAddrCtrlMeter.Name = "ipAddrCtrlMeter";
            ipAddrCtrlMeter.ReadOnly = false;
            ipAddrCtrlMeter.Size = new System.Drawing.Size(131, 23);
            ipAddrCtrlMeter.TabIndex = 7;
            // 
            // dataGridCaliChlListLeft
            // 
            dataGridCaliChlListLeft.AllowUserToAddRows = false;
            dataGridCaliChlListLeft.AllowUserToDeleteRows = false;
            dataGridCaliChlListLeft.AllowUserToResizeRows = false;
            dataGridCaliChlListLeft.BackgroundColor = Color.FromArgb(240, 240, 240);
            dataGridCaliChlListLeft.bIntervalColor = false;
            dataGridCaliChlListLeft.bNeedDisableGray = false;
            dataGridCaliChlListLeft.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            dataGridCaliChlListLeft.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridCaliChlListLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridCaliChlListLeft.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridCaliChlListLeft.Columns.AddRange(new DataGridViewColumn[] { ColCheckChl1, ColChlNo1, ColCheckChl2, ColChlNo2, ColCheckChl3, ColChlNo3, ColCheckChl4, ColChlNo4, ColCheckChl5, ColChlNo5, ColCheckChl6, ColChlNo6, ColCheckChl7, ColChlNo7, ColCheckChl8, ColChlNo8, ColCheckChl9, ColChlNo9, ColCheckChl10, ColChlNo10, ColCheckChl11, ColChlNo11, ColCheckChl12, ColChlNo12, ColCheckChl13, ColChlNo13, ColCheckChl14, ColChlNo14, ColCheckChl15, ColChlNo15, ColCheckChl16, ColChlNo16, ColCheckChl17, ColChlNo17, ColCheckChl18, ColChlNo18 });
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridCaliChlListLeft.DefaultCellStyle = dataGridViewCellStyle5;
            dataGridCaliChlListLeft.EnableCellValueChanged = true;
            dataGridCaliChlListLeft.EnableHeadersVisualStyles = false;
            dataGridCaliChlListLeft.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridCaliChlListLeft.GridColor = Color.FromArgb(208, 215, 229);
            dataGridCaliChlListLeft.Location = new System.Drawing.Point(8, 89);
            dataGridCaliChlListLeft.MultiSelect = false;
            dataGridCaliChlListLeft.Name = "dataGridCaliChlListLeft";
            dataGridCaliChlListLeft.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridCaliChlListLeft.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            dataGridCaliChlListLeft.RowHeadersVisible = false;
            dataGridCaliChlListLeft.RowTemplate.Height = 23;
            dataGridCaliChlListLeft.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridCaliChlListLeft.Size = new System.Drawing.Size(434, 238);
            dataGridCaliChlListLeft.TabIndex = 10;
            dataGridCaliChlListLeft.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridCaliChlList_ColumnHeaderMouseClick);
            // 
            // ColCheckChl1
            // 
            ColCheckChl1.HeaderText = "全选";
            ColCheckChl1.Name = "ColCheckChl1";
            ColCheckChl1.Width = 40;
            // 
            // ColChlNo1
            // 
            ColChlNo1.HeaderText = "通道号";
            ColChlNo1.MinimumWidth = 60;
            ColChlNo1.Name = "ColChlNo1";
            ColChlNo1.ReadOnly = true;
            ColChlNo1.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColChlNo1.Width = 70;
            // 
            // ColCheckChl2
            // 
            ColCheckChl2.HeaderText = "全选";
            ColCheckChl2.Name = "ColCheckChl2";
            ColCheckChl2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl2.Width = 40;
            // 
            // ColChlNo2
            // 
            ColChlNo2.HeaderText = "通道号";
            ColChlNo2.MinimumWidth = 60;
            ColChlNo2.Name = "ColChlNo2";
            ColChlNo2.ReadOnly = true;
            ColChlNo2.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColChlNo2.Width = 70;
            // 
            // ColCheckChl3
            // 
            ColCheckChl3.HeaderText = "全选";
            ColCheckChl3.Name = "ColCheckChl3";
            ColCheckChl3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl3.Width = 40;
            // 
            // ColChlNo3
            // 
            ColChlNo3.HeaderText = "通道号";
            ColChlNo3.MinimumWidth = 60;
            ColChlNo3.Name = "ColChlNo3";
            ColChlNo3.ReadOnly = true;
            ColChlNo3.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColChlNo3.Width = 70;
            // 
            // ColCheckChl4
            // 
            ColCheckChl4.HeaderText = "全选";
            ColCheckChl4.Name = "ColCheckChl4";
            ColCheckChl4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl4.Width = 40;
            // 
            // ColChlNo4
            // 
            ColChlNo4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo4.HeaderText = "通道号";
            ColChlNo4.MinimumWidth = 60;
            ColChlNo4.Name = "ColChlNo4";
            ColChlNo4.ReadOnly = true;
            ColChlNo4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl5
            // 
            ColCheckChl5.HeaderText = "全选";
            ColCheckChl5.Name = "ColCheckChl5";
            ColCheckChl5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl5.Width = 40;
            // 
            // ColChlNo5
            // 
            ColChlNo5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo5.HeaderText = "通道号";
            ColChlNo5.MinimumWidth = 60;
            ColChlNo5.Name = "ColChlNo5";
            ColChlNo5.ReadOnly = true;
            ColChlNo5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl6
            // 
            ColCheckChl6.HeaderText = "全选";
            ColCheckChl6.Name = "ColCheckChl6";
            ColCheckChl6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl6.Width = 40;
            // 
            // ColChlNo6
            // 
            ColChlNo6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo6.HeaderText = "通道号";
            ColChlNo6.MinimumWidth = 60;
            ColChlNo6.Name = "ColChlNo6";
            ColChlNo6.ReadOnly = true;
            ColChlNo6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl7
            // 
            ColCheckChl7.HeaderText = "全选";
            ColCheckChl7.Name = "ColCheckChl7";
            ColCheckChl7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl7.Width = 40;
            // 
            // ColChlNo7
            // 
            ColChlNo7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo7.HeaderText = "通道号";
            ColChlNo7.MinimumWidth = 60;
            ColChlNo7.Name = "ColChlNo7";
            ColChlNo7.ReadOnly = true;
            ColChlNo7.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl8
            // 
            ColCheckChl8.HeaderText = "全选";
            ColCheckChl8.Name = "ColCheckChl8";
            ColCheckChl8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl8.Width = 40;
            // 
            // ColChlNo8
            // 
            ColChlNo8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo8.HeaderText = "通道号";
            ColChlNo8.MinimumWidth = 60;
            ColChlNo8.Name = "ColChlNo8";
            ColChlNo8.ReadOnly = true;
            ColChlNo8.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl9
            // 
            ColCheckChl9.HeaderText = "全选";
            ColCheckChl9.Name = "ColCheckChl9";
            ColCheckChl9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl9.Width = 40;
            // 
            // ColChlNo9
            // 
            ColChlNo9.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo9.HeaderText = "通道号";
            ColChlNo9.MinimumWidth = 60;
            ColChlNo9.Name = "ColChlNo9";
            ColChlNo9.ReadOnly = true;
            ColChlNo9.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl10
            // 
            ColCheckChl10.HeaderText = "全选";
            ColCheckChl10.Name = "ColCheckChl10";
            ColCheckChl10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl10.Width = 40;
            // 
            // ColChlNo10
            // 
            ColChlNo10.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo10.HeaderText = "通道号";
            ColChlNo10.MinimumWidth = 60;
            ColChlNo10.Name = "ColChlNo10";
            ColChlNo10.ReadOnly = true;
            ColChlNo10.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl11
            // 
            ColCheckChl11.HeaderText = "全选";
            ColCheckChl11.Name = "ColCheckChl11";
            ColCheckChl11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl11.Width = 40;
            // 
            // ColChlNo11
            // 
            ColChlNo11.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo11.HeaderText = "通道号";
            ColChlNo11.MinimumWidth = 60;
            ColChlNo11.Name = "ColChlNo11";
            ColChlNo11.ReadOnly = true;
            ColChlNo11.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl12
            // 
            ColCheckChl12.HeaderText = "全选";
            ColCheckChl12.Name = "ColCheckChl12";
            ColCheckChl12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl12.Width = 40;
            // 
            // ColChlNo12
            // 
            ColChlNo12.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo12.HeaderText = "通道号";
            ColChlNo12.MinimumWidth = 60;
            ColChlNo12.Name = "ColChlNo12";
            ColChlNo12.ReadOnly = true;
            ColChlNo12.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl13
            // 
            ColCheckChl13.HeaderText = "全选";
            ColCheckChl13.Name = "ColCheckChl13";
            ColCheckChl13.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl13.Width = 40;
            // 
            // ColChlNo13
            // 
            ColChlNo13.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo13.HeaderText = "通道号";
            ColChlNo13.MinimumWidth = 60;
            ColChlNo13.Name = "ColChlNo13";
            ColChlNo13.ReadOnly = true;
            ColChlNo13.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl14
            // 
            ColCheckChl14.HeaderText = "全选";
            ColCheckChl14.Name = "ColCheckChl14";
            ColCheckChl14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl14.Width = 40;
            // 
            // ColChlNo14
            // 
            ColChlNo14.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo14.HeaderText = "通道号";
            ColChlNo14.MinimumWidth = 60;
            ColChlNo14.Name = "ColChlNo14";
            ColChlNo14.ReadOnly = true;
            ColChlNo14.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl15
            // 
            ColCheckChl15.HeaderText = "全选";
            ColCheckChl15.Name = "ColCheckChl15";
            ColCheckChl15.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl15.Width = 40;
            // 
            // ColChlNo15
            // 
            ColChlNo15.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo15.HeaderText = "通道号";
            ColChlNo15.MinimumWidth = 60;
            ColChlNo15.Name = "ColChlNo15";
            ColChlNo15.ReadOnly = true;
            ColChlNo15.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl16
            // 
            ColCheckChl16.HeaderText = "全选";
            ColCheckChl16.Name = "ColCheckChl16";
            ColCheckChl16.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl16.Width = 40;
            // 
            // ColChlNo16
            // 
            ColChlNo16.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo16.HeaderText = "通道号";
            ColChlNo16.MinimumWidth = 60;
            ColChlNo16.Name = "ColChlNo16";
            ColChlNo16.ReadOnly = true;
            ColChlNo16.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl17
            // 
            ColCheckChl17.HeaderText = "全选";
            ColCheckChl17.Name = "ColCheckChl17";
            ColCheckChl17.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl17.Width = 40;
            // 
            // ColChlNo17
            // 
            ColChlNo17.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo17.HeaderText = "通道号";
            ColChlNo17.MinimumWidth = 60;
            ColChlNo17.Name = "ColChlNo17";
            ColChlNo17.ReadOnly = true;
            ColChlNo17.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckChl18
            // 
            ColCheckChl18.HeaderText = "全选";
            ColCheckChl18.Name = "ColCheckChl18";
            ColCheckChl18.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColCheckChl18.Width = 40;
            // 
            // ColChlNo18
            // 
            ColChlNo18.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo18.HeaderText = "通道号";
            ColChlNo18.MinimumWidth = 60;
            ColChlNo18.Name = "ColChlNo18";
            ColChlNo18.ReadOnly = true;
            ColChlNo18.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // lmtxtToolNo
            // 
            lmtxtToolNo.BackColor = Color.FromArgb(254, 240, 158);
            lmtxtToolNo.BorderStyle = BorderStyle.FixedSingle;
            lmtxtToolNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            lmtxtToolNo.ForeColor = Color.FromArgb(36, 47, 68);
            lmtxtToolNo.ImeMode = ImeMode.NoControl;
            lmtxtToolNo.Location = new System.Drawing.Point(384, 26);
            lmtxtToolNo.Max = 32D;
            lmtxtToolNo.Min = 1D;
            lmtxtToolNo.Name = "lmtxtToolNo";
            lmtxtToolNo.Size = new System.Drawing.Size(33, 23);
            lmtxtToolNo.TabIndex = 3;
            lmtxtToolNo.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtToolNo.TextEncode")));
            lmtxtToolNo.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNumber;
            // 
            // OrderTools_CC2_EGL
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Control;
            ClientSize = new System.Drawing.Size(943, 412);
            Controls.Add(this.ckReserveRight);
            Controls.Add(this.btnReserve);
            Controls.Add(this.plRight);
            Controls.Add(this.plLeft);
            Controls.Add(this.ckReserveLeft);
            Controls.Add(btnCancleOrderMsg);
            Controls.Add(btnSaveOrderMsg);
            Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OrderTools_CC2_EGL";
            Text = "预约工装";
            Load += new System.EventHandler(OrderTools_CC2_EGL_Load);
            plLeft.ResumeLayout(false);
            plLeft.PerformLayout();
            plRight.ResumeLayout(false);
            plRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridCaliChlListRight).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridCaliChlListLeft).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Container the designer uses for non-control components. It is disposed in Dispose when
        /// not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSaveOrderMsg;
        private System.Windows.Forms.Button btnCancleOrderMsg;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddrCtrlTool;
        private System.Windows.Forms.Label lblToolIP;
        private System.Windows.Forms.Label lblMeterIP;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddrCtrlMeter;
        private System.Windows.Forms.Label lblToolXWJNo;
        /// <summary>
        /// Left tool number field. The designer limits it to decimal input between 1 and 32, and
        /// CheckValid then parses it with int.TryParse.
        /// </summary>
        private CommonCtrl.LimitTextBox lmtxtToolNo;
        /// <summary>
        /// Left channel grid. The designer gives it 36 columns, alternating check and
        /// channel-number columns for 18 units, and SetdataGridCaliChlListLeft depends on that
        /// order.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridCaliChlListLeft;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl12;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl13;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl14;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo14;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl15;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo15;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl16;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo16;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl17;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo17;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl18;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo18;
        /// <summary>
        /// The left reserve box. Its Text and Tag are rewritten by the polling thread, and its
        /// checked state feeds both the save data and the reserve event.
        /// </summary>
        private System.Windows.Forms.CheckBox ckReserveLeft;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Panel plLeft;
        private System.Windows.Forms.Panel plRight;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddrCtrlToolRight;
        private System.Windows.Forms.Label lblRight;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddrCtrlMeterRight;
        private System.Windows.Forms.Label lblToolIPRight;
        private System.Windows.Forms.Label lblMeterIPRight;
        private System.Windows.Forms.Label lblToolXWJNoRight;
        private CommonCtrl.LimitTextBox lmtxtToolNoRight;
        /// <summary>
        /// The designer starts this button disabled. Only refreshBtnEnable turns it on.
        /// </summary>
        private System.Windows.Forms.Button btnReserve;
        private System.Windows.Forms.CheckBox ckReserveRight;
        /// <summary>
        /// Right channel grid, with the same 36-column paired layout as the left grid. Its
        /// displayed numbers start at 1 and are offset only when saved.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridCaliChlListRight;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight12;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight13;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight14;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight14;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight15;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight15;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight16;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight16;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight17;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight17;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChlRight18;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNoRight18;
        /// <summary>
        /// Sets or clears every check cell of the left grid when toggled. Changing single cells
        /// afterwards does not update this box.
        /// </summary>
        private System.Windows.Forms.CheckBox chxSelectAllLeft;
        private System.Windows.Forms.CheckBox chxSelectAllRight;
        #endregion
    }
}
