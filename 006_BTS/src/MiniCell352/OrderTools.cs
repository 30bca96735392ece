/*
 * Dialog that books the left and right calibration tooling. For each side it edits the IP
 * addresses and sub-device numbers of a tool and a meter, and for the whole booking it edits a
 * grid of channels to calibrate, the tooling type and a reserve flag. The constructor runs its
 * steps in a fixed order: it builds the controls, loads the saved PowerCaliList into _caliChlInfo,
 * fills the tray-code list and localizes the captions, then copies the loaded left and right
 * entries into the controls and the grid. On OK, CheckValid reads every control back into two new
 * PowerCaliInfo objects, splitting the checked channels by number into left and right. Only when
 * every check passes are both objects stored in CaliChlInfoList and the dialog closed with
 * DialogResult.OK, so a caller of ShowDialog reads the booking from that property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using AutoLine;
using Common;
using Resource = Common.Resource;
using CommonCtrl;
using IPAddressCtrl = CommonCtrl.IPAddressCtrl;

namespace BTS.MiniCell352
{
    //负压校正和工装校正的预约工装界面
    public partial class OrderTools : Form
    {
        #region 变量
        /// <summary>
        /// Kind of tooling the dialog was opened for. The constructor stores it in _eTool and
        /// ToolTp exposes it, but CheckValid takes toolType from the tray-code combobox, not from
        /// this value.
        /// </summary>
        public enum eToolType
        {
            eNegaTool,                          //负压工装
            eCaliTool                          //校准工装
        }
        //----------------每楼校正通道数-----------------
        private const int chlPerUnit = 8;
        /// <summary>
        /// Number of 8-channel units per floor, which is how many checkbox and channel-number
        /// column pairs are filled and read. It starts at 4, giving channels 1 to 32. The grid is
        /// built inside the constructor, so a later change through FloorChlCount alters only what
        /// CheckValid walks, not the rows already shown.
        /// </summary>
        private int _unitPerFloor = 4;

        //----------------每楼校正通道数-----------------
        public int FloorChlCount
        {
            // The getter multiplies by 8. The setter divides by 8 with integer division, so 32
            // gives 4 units and 20 gives 2, dropping the remainder.
            get { return _unitPerFloor * 8; }
            set { _unitPerFloor = value / 8; }
        }
        //----------工装类型：负压or 校正---------
        private eToolType _eTool;
        //----------工装类型--------
        public eToolType ToolTp
        {
            get { return _eTool; }
            set { _eTool = value; }
        }

        //----------分楼层负压校正通道信息-------
        private PowerCaliList _caliChlInfo;
        public PowerCaliList CaliChlInfoList
        {
            get { return _caliChlInfo; }
            set { _caliChlInfo = value; }
        }
        #endregion
        /// <summary>
        /// InitializeComponent must run before anything touches the controls, and GetCaliChlInfo
        /// must fill _caliChlInfo before SetCtrlValue copies it into them.
        /// </summary>
        public OrderTools(eToolType et)
        {
            _eTool = et;
            InitializeComponent();
            Icon = ProgramImage.Icon;
            //读取配置文件信息
            GetCaliChlInfo();
            //初始化托盘条码
            InitTrayCode();
            //界面多语言刷新
            RefreshLanguage();
            //根据配置文件设置控件值
            SetCtrlValue();
        }
        #region 界面刷新
        ///<summary>
        /// 刷新语言
        ///</summary> 
        private void RefreshLanguage()
        {
            // Captions come from the shared resource strings and replace the fixed texts set by
            // the designer.
            Text = Resource.Resource.OrderTool;
            lblToolIP.Text = Resource.Resource.ToolIpAddress;
            lblToolXWJNo.Text = Resource.Resource.ToolXWJNo;
            lblMeterIP.Text = Resource.Resource.MeterIpAddress;
            lblMeterXWJNo.Text = Resource.Resource.MeterXWJNo;
            btnSaveOrderMsg.Text = Resource.Resource.ok;
            btnCancleOrderMsg.Text = Resource.Resource.cancel;
            lblTrayCode.Text = Resource.Resource.toolingBarcode;
            ckReserve.Text = Resource.Resource.booking;
            lblLeft.Text = Resource.Resource.leftTooling;
            lblRight.Text = Resource.Resource.rightTooling;
            lblToolIPRight.Text = Resource.Resource.ToolIpAddress;
            lblMeterIPRight.Text = Resource.Resource.MeterIpAddress;
            lblToolXWJNoRight.Text = Resource.Resource.ToolXWJNo;
            lblMeterXWJNoRight.Text = Resource.Resource.MeterXWJNo;
            ColCheckChl1.HeaderText = Resource.Resource.selectAll;
            ColChlNo1.HeaderText = Resource.Resource.chlID;
            ColCheckChl2.HeaderText = Resource.Resource.selectAll;
            ColChlNo2.HeaderText = Resource.Resource.chlID;
            ColCheckChl3.HeaderText = Resource.Resource.selectAll;
            ColChlNo3.HeaderText = Resource.Resource.chlID;
            ColCheckChl4.HeaderText = Resource.Resource.selectAll;
            ColChlNo4.HeaderText = Resource.Resource.chlID;
        }
        /// <summary>
        /// The two item texts must stay identical to the literals CheckValid compares against to
        /// choose toolType.
        /// </summary>
        private void InitTrayCode()
        {
            cboxTrayCode.Items.Add("校准工装DYGZ");
            cboxTrayCode.Items.Add("负压工装FYGZ");
            // Preselecting the first entry means toolType becomes "power" unless the user picks
            // the other item.
            cboxTrayCode.SelectedIndex = 0;
        }
        #endregion
        #region 事件函数
        //全选or全不选
        private void dataGridCaliChlList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                dataGridCaliChlList.ClearSelection();
                int i = e.ColumnIndex;
                // Only even columns hold checkboxes, so clicking a channel-number header does
                // nothing.
                if (i % 2 != 0) return;
                // The new state is the opposite of row 1's current, possibly uncommitted, value,
                // and it is written to all 8 rows of the column. If row 1 is checked the whole
                // column is cleared; otherwise the whole column is checked.
                bool bFlag = !Convert.ToBoolean(dataGridCaliChlList[i, 1].EditedFormattedValue);
                //check
                for (int j = 0; j < chlPerUnit; j++)
                {
                    dataGridCaliChlList.Rows[j].Cells[i].Value = bFlag;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 检查参数有效性
        /// </summary>
        /// <param name="_caliChlInfoTemp"></param>
        /// <param name="_caliChlInfoTempRight"></param>
        /// <returns></returns>
        private bool CheckValid(out PowerCaliInfo _caliChlInfoTemp, out PowerCaliInfo _caliChlInfoTempRight)
        {
            // Both outputs are created before the try, so the caller always receives non-null
            // objects, even when false is returned.
            _caliChlInfoTemp = new PowerCaliInfo();
            _caliChlInfoTempRight = new PowerCaliInfo();
            try
            {
                string strErrMsg = string.Empty;
                // isShow gathers the overall result. Any failed check sets it to false, and the
                // collected message is shown once at the end instead of stopping at the first
                // error.
                bool isShow = true;
                //--------------选中校正通道-----------------
                if (!IPAddress.TryParse(ipAddrCtrlMeter.Text, out var _) || !IPAddress.TryParse(ipAddrCtrlTool.Text, out var _) || !IPAddress.TryParse(ipAddrCtrlMeterRight.Text, out var _) || !IPAddress.TryParse(ipAddrCtrlToolRight.Text, out var _))
                {
                    strErrMsg += Resource.Resource.ipFormatErr + "\r\n";
                    isShow = false;
                }
                // The texts are copied even when parsing failed; they are applied only if the
                // whole check passes.
                _caliChlInfoTemp.calToolIP = ipAddrCtrlTool.Text;
                _caliChlInfoTemp.meterIP = ipAddrCtrlMeter.Text;
                _caliChlInfoTempRight.calToolIP = ipAddrCtrlToolRight.Text;
                _caliChlInfoTempRight.meterIP = ipAddrCtrlMeterRight.Text;

                var iListChlLeftID = new List<int>();
                var iListChlRightID = new List<int>();
                // Walks each unit's checkbox column (even index) and reads the channel number from
                // the column to its right.
                for (int i = 0; i < _unitPerFloor; ++i)
                {
                    for (int j = 0; j < chlPerUnit; ++j)
                    {
                        if (Convert.ToBoolean(dataGridCaliChlList.Rows[j].Cells[i * 2].EditedFormattedValue))
                        {
                            int chlId = Convert.ToInt32(dataGridCaliChlList.Rows[j].Cells[i * 2 + 1].EditedFormattedValue);
                            // Channels 1 to 16 go to the left tooling and 17 and up to the right.
                            // With 4 units, units 1–2 feed the left and units 3–4 the right; for
                            // example, row 3 of the second unit holds 1*8+3+1 = 12, which goes
                            // left.
                            if (chlId < 17) iListChlLeftID.Add(chlId);
                            else iListChlRightID.Add(chlId);
                        }
                    }
                }
                _caliChlInfoTemp.ChlList = iListChlLeftID;
                _caliChlInfoTempRight.ChlList = iListChlRightID;
                // Each side needs at least one checked channel, so a booking for only one tooling
                // is rejected.
                if (iListChlLeftID.Count < 1 || iListChlRightID.Count < 1)
                {
                    strErrMsg += Resource.Resource.select0Chl + "\r\n";
                    isShow = false;
                }
                //------------------------------------------
                //--------------工装万用表下位机号------------
                int iTemp;
                _caliChlInfoTemp.calToolXWJNo = new List<int>();
                _caliChlInfoTempRight.calToolXWJNo = new List<int>();
                // A failed parse leaves iTemp at 0, and that 0 is still stored. It cannot be
                // applied, because isShow is already false.
                if (!int.TryParse(lmtxtToolNo.Text, out iTemp))
                {
                    isShow = false;
                }
                // Each side keeps its two tool numbers both in named fields and, in entry order,
                // in calToolXWJNo. SetCtrlValue reads that list back by index 0 and 1.
                _caliChlInfoTemp.LeftToolNum1 = iTemp;
                _caliChlInfoTemp.calToolXWJNo.Add(iTemp);

                if (!int.TryParse(lmtxtToolNo2.Text, out iTemp))
                {
                    isShow = false;
                }
                _caliChlInfoTemp.LeftToolNum2 = iTemp;
                _caliChlInfoTemp.calToolXWJNo.Add(iTemp);

                if (!int.TryParse(lmtxtToolNoRight.Text, out iTemp))
                {
                    isShow = false;
                }
                _caliChlInfoTempRight.RightToolNum1 = iTemp;
                _caliChlInfoTempRight.calToolXWJNo.Add(iTemp);

                if (!int.TryParse(lmtxtToolNoRight2.Text, out iTemp))
                {
                    isShow = false;
                }
                _caliChlInfoTempRight.RightToolNum2 = iTemp;
                _caliChlInfoTempRight.calToolXWJNo.Add(iTemp);

                if (!int.TryParse(lmtxtMeterNo.Text, out iTemp))
                {
                    isShow = false;
                }
                _caliChlInfoTemp.calMeterXWJNo = iTemp;
                if (!int.TryParse(lmtxtMeterNoRight.Text, out iTemp))
                {
                    isShow = false;
                }
                _caliChlInfoTempRight.calMeterXWJNo = iTemp;

                // The combobox is a DropDownList, so Text is always one of the two items from
                // InitTrayCode. Only the left entry receives toolType.
                if (cboxTrayCode.Text == "校准工装DYGZ")
                    _caliChlInfoTemp.toolType = "power";
                if (cboxTrayCode.Text == "负压工装FYGZ")
                    _caliChlInfoTemp.toolType = "pressure";


                //工装预约状态
                _caliChlInfoTemp.bReserveCali = ckReserve.Checked;

                //显示错误信息到一个框中
                ShowError(strErrMsg, isShow);
                // The same isShow decides both whether ShowError stays silent and whether true is
                // returned.
                if (isShow)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged by message only and falls through to false, so the dialog
                // stays open; ShowError may not have run in that case.
                LogFile.LogErr(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 设置控件值
        /// </summary>
        private void SetCtrlValue()
        {
            // The left entry is copied first and the right second. Both channel lists are merged
            // into one, since the grid shows all channels together and ticks them by channel
            // number.
            PowerCaliInfo pci = new PowerCaliInfo();
            List<int> listChl = new List<int>();
            // With no loaded data the controls keep their designer defaults, and the grid is built
            // with nothing checked.
            if (_caliChlInfo != null && _caliChlInfo.PowerCaliLeft != null)
            {
                pci = _caliChlInfo.PowerCaliLeft;
                lmtxtMeterNo.Text = pci.calMeterXWJNo.ToString();

                // Each tool number is filled only when the list has that many entries, matching
                // the two numbers CheckValid stores per side.
                if (pci.calToolXWJNo != null && pci.calToolXWJNo.Count > 0)
                {
                    lmtxtToolNo.Text = pci.calToolXWJNo[0].ToString();
                }

                if (pci.calToolXWJNo != null && pci.calToolXWJNo.Count > 1)
                {
                    lmtxtToolNo2.Text = pci.calToolXWJNo[1].ToString();
                }
                ipAddrCtrlMeter.Text = pci.meterIP;
                ipAddrCtrlTool.Text = pci.calToolIP;
                listChl.AddRange(pci.ChlList);
            }
            if (_caliChlInfo != null && _caliChlInfo.PowerCaliRight != null)
            {
                pci = _caliChlInfo.PowerCaliRight;
                lmtxtMeterNoRight.Text = pci.calMeterXWJNo.ToString();
                if (pci.calToolXWJNo != null && pci.calToolXWJNo.Count > 0)
                    lmtxtToolNoRight.Text = pci.calToolXWJNo[0].ToString();
                if (pci.calToolXWJNo != null && pci.calToolXWJNo.Count > 1)
                    lmtxtToolNoRight2.Text = pci.calToolXWJNo[1].ToString();
                ipAddrCtrlMeterRight.Text = pci.meterIP;
                ipAddrCtrlToolRight.Text = pci.calToolIP;
                listChl.AddRange(pci.ChlList);
            }
            SetdataGridCaliChlList(listChl);
        }

        /// <summary>
        /// 设置通道信息
        /// </summary>
        /// <param name="listChl">通道信息</param>
        private void SetdataGridCaliChlList(List<int> listChl)
        {
            // Clearing the rows lets the grid be rebuilt from scratch; header captions are reset
            // for the used column pairs.
            dataGridCaliChlList.Rows.Clear();
            for (int i = 0; i < _unitPerFloor; i++)
            {
                dataGridCaliChlList.Columns[i * 2].HeaderCell.Value = Resource.Resource.selectAll;
                dataGridCaliChlList.Columns[i * 2 + 1].HeaderCell.Value = Resource.Resource.chlID;
            }
            for (int i = 0; i < chlPerUnit; i++)
            {
                // Each row array is sized to all grid columns, so pairs beyond _unitPerFloor stay
                // empty.
                var rowValues = new object[dataGridCaliChlList.ColumnCount];
                for (int j = 0; j < _unitPerFloor; j++)
                {
                    // The channel number for row i in unit j is j*8 + i + 1. For example, row 2 of
                    // unit 1 shows 11, and with 4 units the numbers run 1 to 32, column by column.
                    rowValues[j * 2 + 1] = j * chlPerUnit + i + 1;
                    // A checkbox cell left null shows as unchecked; it is set to true only for
                    // channels in the list.
                    if (listChl != null && listChl.Contains(j * chlPerUnit + i + 1))
                        rowValues[j * 2] = true;
                }
                dataGridCaliChlList.Rows.Add(rowValues);
                dataGridCaliChlList.Rows[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        #endregion
        #region 控件函数
        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="str">要显示的信息</param>
        /// <param name="isShow">CheckValid的返回值</param>
        private void ShowError(string str, bool isShow)
        {
            // isShow true means validation passed, so nothing is shown. Otherwise the collected
            // message appears in a single error box.
            if (true == isShow) return;
            MessageBox.Show(str, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        #endregion
        #region Button Click
        /// <summary>
        /// 保存设置界面预约工装信息
        /// </summary>
        private void btnSaveOrderMsg_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates the holder when loading failed, so a valid booking can still be stored.
                if (_caliChlInfo == null)
                    _caliChlInfo = new PowerCaliList();
                PowerCaliInfo pci, pciRight;
                //判断参数有效性决定是否应用_caliChlInfo。
                bool bRet = CheckValid(out pci, out pciRight);
                // _caliChlInfo is replaced only when validation passes, and the dialog stays
                // open otherwise.
                if (bRet)
                {
                    _caliChlInfo.PowerCaliLeft = new PowerCaliInfo();
                    _caliChlInfo.PowerCaliRight = new PowerCaliInfo();
                    _caliChlInfo.PowerCaliLeft = pci;
                    _caliChlInfo.PowerCaliRight = pciRight;
                }
                // OK is returned only after the booking was applied.
                if (!bRet) return;
                // Setting DialogResult before Close lets the caller of ShowDialog see OK and read
                // CaliChlInfoList.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 取消预约工装设置
        /// </summary>
        private void btnCancleOrderMsg_Click(object sender, EventArgs e)
        {
            // On a modal form, assigning DialogResult closes it, and CaliChlInfoList is left as it
            // was loaded.
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 配置文件默认值
        private void GetCaliChlInfo()
        {
            try
            {
                // If loading throws, the error is logged and _caliChlInfo stays null. SetCtrlValue
                // and btnSaveOrderMsg_Click both handle that null.
                _caliChlInfo = PowerCaliList.LoadCaliInfo();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetCaliChlInfo()" + ex.ToString());
            }
        }
        #endregion
    }
    #region 界面设计
    partial class OrderTools
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only components tracked in the container are disposed here; child controls are
            // disposed by the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderTools));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            btnSaveOrderMsg = new System.Windows.Forms.Button();
            btnCancleOrderMsg = new System.Windows.Forms.Button();
            ipAddrCtrlTool = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            lblToolIP = new System.Windows.Forms.Label();
            lblMeterIP = new System.Windows.Forms.Label();
            ipAddrCtrlMeter = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            lblToolXWJNo = new System.Windows.Forms.Label();
            lmtxtToolNo = new LimitTextBox();
            lmtxtMeterNo = new LimitTextBox();
            lblMeterXWJNo = new System.Windows.Forms.Label();
            dataGridCaliChlList = new CommonCtrl.DataGridViewNF();
            ColCheckChl1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCheckChl4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColChlNo4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblTrayCode = new System.Windows.Forms.Label();
            cboxTrayCode = new System.Windows.Forms.ComboBox();
            ckReserve = new System.Windows.Forms.CheckBox();
            lblLeft = new System.Windows.Forms.Label();
            plLeft = new Panel();
            plRight = new Panel();
            ipAddrCtrlToolRight = new IPAddressCtrl.IPAddressControl();
            lblRight = new System.Windows.Forms.Label();
            ipAddrCtrlMeterRight = new IPAddressCtrl.IPAddressControl();
            lblToolIPRight = new System.Windows.Forms.Label();
            lblMeterIPRight = new System.Windows.Forms.Label();
            lblToolXWJNoRight = new System.Windows.Forms.Label();
            lmtxtToolNoRight = new LimitTextBox();
            lblMeterXWJNoRight = new System.Windows.Forms.Label();
            lmtxtMeterNoRight = new LimitTextBox();
            lmtxtToolNo2 = new LimitTextBox();
            lmtxtToolNoRight2 = new LimitTextBox();
            ((System.ComponentModel.ISupportInitialize)dataGridCaliChlList).BeginInit();
            plLeft.SuspendLayout();
            plRight.SuspendLayout();
            SuspendLayout();
            // 
            // btnSaveOrderMsg
            // 
            btnSaveOrderMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnSaveOrderMsg.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSaveOrderMsg.Location = new System.Drawing.Point(321, 488);
            btnSaveOrderMsg.Name = "btnSaveOrderMsg";
            btnSaveOrderMsg.Size = new System.Drawing.Size(75, 23);
            btnSaveOrderMsg.TabIndex = 11;
            btnSaveOrderMsg.Text = "确定";
            btnSaveOrderMsg.Click += btnSaveOrderMsg_Click;
            // 
            // btnCancleOrderMsg
            // 
            btnCancleOrderMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnCancleOrderMsg.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancleOrderMsg.Location = new System.Drawing.Point(413, 488);
            btnCancleOrderMsg.Name = "btnCancleOrderMsg";
            btnCancleOrderMsg.Size = new System.Drawing.Size(75, 23);
            btnCancleOrderMsg.TabIndex = 12;
            btnCancleOrderMsg.Text = "取消";
            btnCancleOrderMsg.Click += btnCancleOrderMsg_Click;
            // 
            // ipAddrCtrlTool
            // 
            ipAddrCtrlTool.BackColor = System.Drawing.SystemColors.Window;
            ipAddrCtrlTool.Location = new System.Drawing.Point(103, 26);
            ipAddrCtrlTool.MinimumSize = new System.Drawing.Size(116, 21);
            ipAddrCtrlTool.Name = "ipAddrCtrlTool";
            ipAddrCtrlTool.ReadOnly = false;
            ipAddrCtrlTool.Size = new System.Drawing.Size(116, 21);
            ipAddrCtrlTool.TabIndex = 1;
            // 
            // lblToolIP
            // 
            lblToolIP.AutoSize = true;
            lblToolIP.Location = new System.Drawing.Point(5, 30);
            lblToolIP.Name = "lblToolIP";
            lblToolIP.Size = new System.Drawing.Size(65, 12);
            lblToolIP.TabIndex = 0;
            lblToolIP.Text = "工装IP地址";
            // 
            // lblMeterIP
            // 
            lblMeterIP.AutoSize = true;
            lblMeterIP.Location = new System.Drawing.Point(7, 64);
            lblMeterIP.Name = "lblMeterIP";
            lblMeterIP.Size = new System.Drawing.Size(77, 12);
            lblMeterIP.TabIndex = 6;
            lblMeterIP.Text = "万用表IP地址";
            // 
            // ipAddrCtrlMeter
            // 
            ipAddrCtrlMeter.BackColor = System.Drawing.SystemColors.Window;
            ipAddrCtrlMeter.Location = new System.Drawing.Point(104, 60);
            ipAddrCtrlMeter.MinimumSize = new System.Drawing.Size(116, 21);
            ipAddrCtrlMeter.Name = "ipAddrCtrlMeter";
            ipAddrCtrlMeter.ReadOnly = false;
            ipAddrCtrlMeter.Size = new System.Drawing.Size(116, 21);
            ipAddrCtrlMeter.TabIndex = 7;
            // 
            // lblToolXWJNo
            // 
            lblToolXWJNo.AutoSize = true;
            lblToolXWJNo.Location = new System.Drawing.Point(278, 30);
            lblToolXWJNo.Name = "lblToolXWJNo";
            lblToolXWJNo.Size = new System.Drawing.Size(77, 12);
            lblToolXWJNo.TabIndex = 2;
            lblToolXWJNo.Text = "工装下位机号";
            // 
            // lmtxtToolNo
            // 
            lmtxtToolNo.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            lmtxtToolNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lmtxtToolNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            lmtxtToolNo.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            lmtxtToolNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lmtxtToolNo.Location = new System.Drawing.Point(384, 26);
            lmtxtToolNo.Max = 32D;
            lmtxtToolNo.Min = 1D;
            lmtxtToolNo.Name = "lmtxtToolNo";
            lmtxtToolNo.Size = new System.Drawing.Size(33, 23);
            lmtxtToolNo.TabIndex = 3;
            lmtxtToolNo.TextEncode = (System.Text.Encoding)resources.GetObject("lmtxtToolNo.TextEncode");
            lmtxtToolNo.TextInputType = LimitTextBox.InputType.Numeric;
            // 
            // lmtxtMeterNo
            // 
            lmtxtMeterNo.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            lmtxtMeterNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lmtxtMeterNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            lmtxtMeterNo.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            lmtxtMeterNo.Location = new System.Drawing.Point(384, 60);
            lmtxtMeterNo.Max = 32D;
            lmtxtMeterNo.Min = 1D;
            lmtxtMeterNo.Name = "lmtxtMeterNo";
            lmtxtMeterNo.Size = new System.Drawing.Size(33, 23);
            lmtxtMeterNo.TabIndex = 9;
            lmtxtMeterNo.TextEncode = (System.Text.Encoding)resources.GetObject("lmtxtMeterNo.TextEncode");
            lmtxtMeterNo.TextInputType = LimitTextBox.InputType.Numeric;
            // 
            // lblMeterXWJNo
            // 
            lblMeterXWJNo.AutoSize = true;
            lblMeterXWJNo.Location = new System.Drawing.Point(280, 64);
            lblMeterXWJNo.Name = "lblMeterXWJNo";
            lblMeterXWJNo.Size = new System.Drawing.Size(89, 12);
            lblMeterXWJNo.TabIndex = 8;
            lblMeterXWJNo.Text = "万用表下位机号";
            // 
            // dataGridCaliChlList
            // 
            dataGridCaliChlList.AllowUserToAddRows = false;
            dataGridCaliChlList.AllowUserToDeleteRows = false;
            dataGridCaliChlList.AllowUserToResizeRows = false;
            dataGridCaliChlList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridCaliChlList.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridCaliChlList.bIntervalColor = false;
            dataGridCaliChlList.bNeedDisableGray = false;
            dataGridCaliChlList.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            dataGridCaliChlList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridCaliChlList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridCaliChlList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridCaliChlList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColCheckChl1, ColChlNo1, ColCheckChl2, ColChlNo2, ColCheckChl3, ColChlNo3, ColCheckChl4, ColChlNo4 });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridCaliChlList.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridCaliChlList.EnableHeadersVisualStyles = false;
            dataGridCaliChlList.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridCaliChlList.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            dataGridCaliChlList.Location = new System.Drawing.Point(38, 259);
            dataGridCaliChlList.MultiSelect = false;
            dataGridCaliChlList.Name = "dataGridCaliChlList";
            dataGridCaliChlList.ReDrawHead = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridCaliChlList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridCaliChlList.RowHeadersVisible = false;
            dataGridCaliChlList.RowTemplate.Height = 23;
            dataGridCaliChlList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dataGridCaliChlList.Size = new System.Drawing.Size(469, 207);
            dataGridCaliChlList.TabIndex = 10;
            dataGridCaliChlList.ColumnHeaderMouseClick += dataGridCaliChlList_ColumnHeaderMouseClick;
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
            ColChlNo1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            ColChlNo2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            ColChlNo3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            ColChlNo4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ColChlNo4.HeaderText = "通道号";
            ColChlNo4.MinimumWidth = 60;
            ColChlNo4.Name = "ColChlNo4";
            ColChlNo4.ReadOnly = true;
            ColChlNo4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblTrayCode
            // 
            lblTrayCode.AutoSize = true;
            lblTrayCode.Location = new System.Drawing.Point(36, 221);
            lblTrayCode.Name = "lblTrayCode";
            lblTrayCode.Size = new System.Drawing.Size(53, 12);
            lblTrayCode.TabIndex = 15;
            lblTrayCode.Text = "工装条码";
            // 
            // cboxTrayCode
            // 
            cboxTrayCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboxTrayCode.FormattingEnabled = true;
            cboxTrayCode.Location = new System.Drawing.Point(142, 217);
            cboxTrayCode.Name = "cboxTrayCode";
            cboxTrayCode.Size = new System.Drawing.Size(117, 20);
            cboxTrayCode.TabIndex = 16;
            // 
            // ckReserve
            // 
            ckReserve.AutoSize = true;
            ckReserve.Location = new System.Drawing.Point(318, 219);
            ckReserve.Name = "ckReserve";
            ckReserve.Size = new System.Drawing.Size(48, 16);
            ckReserve.TabIndex = 17;
            ckReserve.Text = "预约";
            ckReserve.UseVisualStyleBackColor = true;
            // 
            // lblLeft
            // 
            lblLeft.AutoSize = true;
            lblLeft.Location = new System.Drawing.Point(6, 2);
            lblLeft.Name = "lblLeft";
            lblLeft.Size = new System.Drawing.Size(41, 12);
            lblLeft.TabIndex = 26;
            lblLeft.Text = "左工装";
            // 
            // plLeft
            // 
            plLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            plLeft.Controls.Add(lmtxtToolNo2);
            plLeft.Controls.Add(ipAddrCtrlTool);
            plLeft.Controls.Add(lblLeft);
            plLeft.Controls.Add(ipAddrCtrlMeter);
            plLeft.Controls.Add(lblToolIP);
            plLeft.Controls.Add(lblMeterIP);
            plLeft.Controls.Add(lblToolXWJNo);
            plLeft.Controls.Add(lmtxtToolNo);
            plLeft.Controls.Add(lblMeterXWJNo);
            plLeft.Controls.Add(lmtxtMeterNo);
            plLeft.Location = new System.Drawing.Point(38, 13);
            plLeft.Name = "plLeft";
            plLeft.Size = new System.Drawing.Size(469, 88);
            plLeft.TabIndex = 28;
            // 
            // plRight
            // 
            plRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            plRight.Controls.Add(lmtxtToolNoRight2);
            plRight.Controls.Add(ipAddrCtrlToolRight);
            plRight.Controls.Add(lblRight);
            plRight.Controls.Add(ipAddrCtrlMeterRight);
            plRight.Controls.Add(lblToolIPRight);
            plRight.Controls.Add(lblMeterIPRight);
            plRight.Controls.Add(lblToolXWJNoRight);
            plRight.Controls.Add(lmtxtToolNoRight);
            plRight.Controls.Add(lblMeterXWJNoRight);
            plRight.Controls.Add(lmtxtMeterNoRight);
            plRight.Location = new System.Drawing.Point(38, 116);
            plRight.Name = "plRight";
            plRight.Size = new System.Drawing.Size(469, 88);
            plRight.TabIndex = 29;
            // 
            // ipAddrCtrlToolRight
            // 
            ipAddrCtrlToolRight.BackColor = System.Drawing.SystemColors.Window;
            ipAddrCtrlToolRight.Location = new System.Drawing.Point(103, 26);
            ipAddrCtrlToolRight.MinimumSize = new System.Drawing.Size(116, 21);
            ipAddrCtrlToolRight.Name = "ipAddrCtrlToolRight";
            ipAddrCtrlToolRight.ReadOnly = false;
            ipAddrCtrlToolRight.Size = new System.Drawing.Size(116, 21);
            ipAddrCtrlToolRight.TabIndex = 1;
            // 
            // lblRight
            // 
            lblRight.AutoSize = true;
            lblRight.Location = new System.Drawing.Point(6, 2);
            lblRight.Name = "lblRight";
            lblRight.Size = new System.Drawing.Size(41, 12);
            lblRight.TabIndex = 26;
            lblRight.Text = "右工装";
            // 
            // ipAddrCtrlMeterRight
            // 
            ipAddrCtrlMeterRight.BackColor = System.Drawing.SystemColors.Window;
            ipAddrCtrlMeterRight.Location = new System.Drawing.Point(104, 60);
            ipAddrCtrlMeterRight.MinimumSize = new System.Drawing.Size(116, 21);
            ipAddrCtrlMeterRight.Name = "ipAddrCtrlMeterRight";
            ipAddrCtrlMeterRight.ReadOnly = false;
            ipAddrCtrlMeterRight.Size = new System.Drawing.Size(116, 21);
            ipAddrCtrlMeterRight.TabIndex = 7;
            // 
            // lblToolIPRight
            // 
            lblToolIPRight.AutoSize = true;
            lblToolIPRight.Location = new System.Drawing.Point(5, 30);
            lblToolIPRight.Name = "lblToolIPRight";
            lblToolIPRight.Size = new System.Drawing.Size(65, 12);
            lblToolIPRight.TabIndex = 0;
            lblToolIPRight.Text = "工装IP地址";
            // 
            // lblMeterIPRight
            // 
            lblMeterIPRight.AutoSize = true;
            lblMeterIPRight.Location = new System.Drawing.Point(7, 64);
            lblMeterIPRight.Name = "lblMeterIPRight";
            lblMeterIPRight.Size = new System.Drawing.Size(77, 12);
            lblMeterIPRight.TabIndex = 6;
            lblMeterIPRight.Text = "万用表IP地址";
            // 
            // lblToolXWJNoRight
            // 
            lblToolXWJNoRight.AutoSize = true;
            lblToolXWJNoRight.Location = new System.Drawing.Point(278, 30);
            lblToolXWJNoRight.Name = "lblToolXWJNoRight";
            lblToolXWJNoRight.Size = new System.Drawing.Size(77, 12);
            lblToolXWJNoRight.TabIndex = 2;
            lblToolXWJNoRight.Text = "工装下位机号";
            // 
            // lmtxtToolNoRight
            // 
            lmtxtToolNoRight.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            lmtxtToolNoRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lmtxtToolNoRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            lmtxtToolNoRight.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            lmtxtToolNoRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lmtxtToolNoRight.Location = new System.Drawing.Point(384, 26);
            lmtxtToolNoRight.Max = 32D;
            lmtxtToolNoRight.Min = 1D;
            lmtxtToolNoRight.Name = "lmtxtToolNoRight";
            lmtxtToolNoRight.Size = new System.Drawing.Size(33, 23);
            lmtxtToolNoRight.TabIndex = 3;
            lmtxtToolNoRight.TextEncode = (System.Text.Encoding)resources.GetObject("lmtxtToolNoRight.TextEncode");
            lmtxtToolNoRight.TextInputType = LimitTextBox.InputType.Numeric;
            // 
            // lblMeterXWJNoRight
            // 
            lblMeterXWJNoRight.AutoSize = true;
            lblMeterXWJNoRight.Location = new System.Drawing.Point(280, 64);
            lblMeterXWJNoRight.Name = "lblMeterXWJNoRight";
            lblMeterXWJNoRight.Size = new System.Drawing.Size(89, 12);
            lblMeterXWJNoRight.TabIndex = 8;
            lblMeterXWJNoRight.Text = "万用表下位机号";
            // 
            // lmtxtMeterNoRight
            // 
            lmtxtMeterNoRight.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            lmtxtMeterNoRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lmtxtMeterNoRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            lmtxtMeterNoRight.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            lmtxtMeterNoRight.Location = new System.Drawing.Point(384, 60);
            lmtxtMeterNoRight.Max = 32D;
            lmtxtMeterNoRight.Min = 1D;
            lmtxtMeterNoRight.Name = "lmtxtMeterNoRight";
            lmtxtMeterNoRight.Size = new System.Drawing.Size(33, 23);
            lmtxtMeterNoRight.TabIndex = 9;
            lmtxtMeterNoRight.TextEncode = (System.Text.Encoding)resources.GetObject("lmtxtMeterNoRight.TextEncode");
            lmtxtMeterNoRight.TextInputType = LimitTextBox.InputType.Numeric;
            // 
            // lmtxtToolNo2
            // 
            lmtxtToolNo2.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            lmtxtToolNo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lmtxtToolNo2.Font = new System.Drawing.Font("微软雅黑", 9F);
            lmtxtToolNo2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            lmtxtToolNo2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lmtxtToolNo2.Location = new System.Drawing.Point(423, 25);
            lmtxtToolNo2.Max = 32D;
            lmtxtToolNo2.Min = 1D;
            lmtxtToolNo2.Name = "lmtxtToolNo2";
            lmtxtToolNo2.Size = new System.Drawing.Size(33, 23);
            lmtxtToolNo2.TabIndex = 27;
            lmtxtToolNo2.TextEncode = (System.Text.Encoding)resources.GetObject("lmtxtToolNo2.TextEncode");
            lmtxtToolNo2.TextInputType = LimitTextBox.InputType.Numeric;
            // 
            // lmtxtToolNoRight2
            // 
            lmtxtToolNoRight2.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            lmtxtToolNoRight2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lmtxtToolNoRight2.Font = new System.Drawing.Font("微软雅黑", 9F);
            lmtxtToolNoRight2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            lmtxtToolNoRight2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lmtxtToolNoRight2.Location = new System.Drawing.Point(424, 25);
            lmtxtToolNoRight2.Max = 32D;
            lmtxtToolNoRight2.Min = 1D;
            lmtxtToolNoRight2.Name = "lmtxtToolNoRight2";
            lmtxtToolNoRight2.Size = new System.Drawing.Size(33, 23);
            lmtxtToolNoRight2.TabIndex = 28;
            lmtxtToolNoRight2.TextEncode = (System.Text.Encoding)resources.GetObject("lmtxtToolNoRight2.TextEncode");
            lmtxtToolNoRight2.TextInputType = LimitTextBox.InputType.Numeric;
            // 
            // OrderTools
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(530, 523);
            Controls.Add(plRight);
            Controls.Add(plLeft);
            Controls.Add(ckReserve);
            Controls.Add(cboxTrayCode);
            Controls.Add(lblTrayCode);
            Controls.Add(dataGridCaliChlList);
            Controls.Add(btnCancleOrderMsg);
            Controls.Add(btnSaveOrderMsg);
            Name = "OrderTools";
            Text = "预约工装";
            ((System.ComponentModel.ISupportInitialize)dataGridCaliChlList).EndInit();
            plLeft.ResumeLayout(false);
            plLeft.PerformLayout();
            plRight.ResumeLayout(false);
            plRight.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnSaveOrderMsg;
        private System.Windows.Forms.Button btnCancleOrderMsg;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddrCtrlTool;
        private System.Windows.Forms.Label lblToolIP;
        private System.Windows.Forms.Label lblMeterIP;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddrCtrlMeter;
        private System.Windows.Forms.Label lblToolXWJNo;
        /// <summary>
        /// Left tool's first sub-device number. InitializeComponent sets it up as numeric input
        /// with Min 1 and Max 32, and CheckValid parses its text as an int.
        /// </summary>
        private CommonCtrl.LimitTextBox lmtxtToolNo;
        private CommonCtrl.LimitTextBox lmtxtMeterNo;
        private System.Windows.Forms.Label lblMeterXWJNo;
        /// <summary>
        /// Eight columns in four pairs (checkbox, channel number), one pair per unit, with 8 rows
        /// built by SetdataGridCaliChlList.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridCaliChlList;
        private System.Windows.Forms.Label lblTrayCode;
        /// <summary>
        /// Its selected text decides toolType in CheckValid.
        /// </summary>
        private System.Windows.Forms.ComboBox cboxTrayCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo4;
        /// <summary>
        /// Its state becomes bReserveCali of the left entry.
        /// </summary>
        private System.Windows.Forms.CheckBox ckReserve;
        private System.Windows.Forms.Label lblLeft;
        private Panel plLeft;
        private Panel plRight;
        //右图通道
        private IPAddressCtrl.IPAddressControl ipAddrCtrlToolRight;
        private System.Windows.Forms.Label lblRight;
        private IPAddressCtrl.IPAddressControl ipAddrCtrlMeterRight;
        private System.Windows.Forms.Label lblToolIPRight;
        private System.Windows.Forms.Label lblMeterIPRight;
        private System.Windows.Forms.Label lblToolXWJNoRight;
        private LimitTextBox lmtxtToolNoRight;
        private System.Windows.Forms.Label lblMeterXWJNoRight;
        private LimitTextBox lmtxtMeterNoRight;
        //2016-05-05第二个工装下位机号
        private LimitTextBox lmtxtToolNo2;
        /// <summary>
        /// Second right tool number, stored as RightToolNum2 and as the second calToolXWJNo entry
        /// of the right side.
        /// </summary>
        private LimitTextBox lmtxtToolNoRight2;
        #endregion

    }
}
