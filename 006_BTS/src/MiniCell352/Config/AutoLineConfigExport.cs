/*
 * Builds a settings page, derived from AutoLineConfigForm, for device ID, capacity judgement,
 * database table names, per-fixture channel counts, a grade list and automation server addresses,
 * and moves these between its controls and the shared _sysConfig object. SetConfig fills the
 * controls from _sysConfig and, in group mode, reveals the fixture, grade and automation panels
 * that the designer hides. OnApply validates the entries, and GetConfig writes them back.
 * GetConfig parses text with int.Parse, Double.Parse and Convert.ToInt32, so it expects OnApply to
 * have returned true first. The delete menu keeps the grade grid and the listData field in step
 * and renumbers the rows after each removal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 自动线配置
    /// </summary>
    public class AutoLineConfigExport : AutoLineConfigForm
    {
        #region 设计器生成变量

        /// <summary>
        /// The context menu is created with this container, so disposing components releases it
        /// too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDev;
        private System.Windows.Forms.Label lblDevID;
        private CommonCtrl.LimitTextBox txtDev;
        private System.Windows.Forms.Label lblCap;
        private System.Windows.Forms.Label lblStep;
        private CommonCtrl.LimitTextBox txtStep;
        private System.Windows.Forms.Label lbl;
        private CommonCtrl.LimitTextBox txtCap;
        private System.Windows.Forms.Label lblOK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrV1;
        private CommonCtrl.LimitTextBox txtTableName;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private CommonCtrl.NwCtrlEx.NwDataGridView DataGridViewCellCount;
        /// <summary>
        /// OnApply and GetConfig read these three columns by Index as fixture number, aux channel
        /// count and cells per module, the same order as the object arrays SetConfig adds.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFixID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAuxCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCellCount;
        private CommonCtrl.NwCtrlEx.NwDataGridView DataGridViewGearSet;
        private DevComponents.DotNetBar.Controls.GroupPanel groupGearSetID;
        private System.Windows.Forms.Button button1;
        private CommonCtrl.LimitTextBox txtDCIRTable;
        private System.Windows.Forms.Label label2;
        private CommonCtrl.LimitTextBox txtMesAddress;
        private System.Windows.Forms.Label lblMesAddress;
        private CommonCtrl.LimitTextBox txtFactoryID;
        private System.Windows.Forms.Label lblFcatoryID;
        private CommonCtrl.LimitTextBox txtServerID;
        private System.Windows.Forms.Label lblServerID;
        private CommonCtrl.LimitTextBox txtAutoServerAddress;
        private System.Windows.Forms.Label lblAutoAdress;
        private CommonCtrl.LimitTextBox txtLocalAddress;
        private System.Windows.Forms.Label lblLoaclServerAddress;
        private CommonCtrl.LimitTextBox txtAutoServerAddress2;
        private System.Windows.Forms.Label lblAutoAdress2;
        private CommonCtrl.LimitTextBox txtLocalAddress2;
        private System.Windows.Forms.Label lblLoaclServerAddress2;
        private CommonCtrl.GroupBoxExBorder groupBoxAutoSet;
        private System.Windows.Forms.CheckBox checkBoxCapJudg;
        private CommonCtrl.GroupBoxExBorder groupSetGear;
        private System.Windows.Forms.CheckBox ckGearStay;
        /// <summary>
        /// colIndex holds only a 1-based display number written by SetConfig and the delete
        /// handler; GetConfig ignores it and reads only colGear.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGear;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGear;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.Label lblToop;

        #endregion

        /// <summary>
        /// 数据集合
        /// </summary>
        List<string> listData = new List<string>();
        public AutoLineConfigExport()
        {
            // RefreshLanguage must run after InitializeComponent, since it writes into controls
            // that method creates.
            InitializeComponent();
            RefreshLanguage();
        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        public void RefreshLanguage()
        {
            // Replaces the designer's fixed captions with resource strings; lblDevID is not
            // touched here, so it keeps the designer text or the text SetConfig sets.
            lblDev.Text = Resource.devID + ":";
            lblCap.Text = Resource.capJudge + ":";
            lblStep.Text = Resource.The;
            lbl.Text = Resource.TCap + ">=";
            MenuItemDel.Text = Resource.delete;
            lblOK.Text = "mAh " + Resource.isOk;
            groupDcrV1.Text = Resource.paraValSetting;
            label2.Text = Resource.dcirDBTableName;
            label1.Text = Resource.formCapDBTableName;
            groupPanel1.Text = Resource.paraValSetting;
            groupGearSetID.Text = Resource.gradeJudgeInterfaceParam;
            lblMesAddress.Text = Resource.mesAddr;
            lblFcatoryID.Text = Resource.factoryName;
            lblServerID.Text = Resource.serverID;
            lblAutoAdress.Text = Resource.automationServerAddr1;
            lblAutoAdress2.Text = Resource.automationServerAddr2;
            lblLoaclServerAddress.Text = Resource.localServerAddr1;
            lblLoaclServerAddress2.Text = Resource.localServerAddr2;
            lblToop.Text = Resource.automationConfChangedTip;
            checkBoxCapJudg.Text = Resource.automationProcess;
            ckGearStay.Text = Resource.gradeFoolproof;
            ColFixID.HeaderText = Resource.FixtureID;
            ColAuxCount.HeaderText = Resource.validAuxCount;
            ColCellCount.HeaderText = Resource.TeamCellCount;
            colIndex.HeaderText = Resource.index;
            colGear.HeaderText = Resource.gear;
        }
        public override bool OnApply()
        {
            // Checks run in order and stop at the first failure, showing one message and returning
            // false. These boxes sit in groupDcrV1, which stays hidden in group mode, yet they are
            // still checked; SetConfig has filled them from the stored config.
            if (string.IsNullOrWhiteSpace(txtDev.Text))
            {
                MessageBox.Show(Resource.devIdEmpty);
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtStep.Text)
                || string.IsNullOrWhiteSpace(txtCap.Text))
            {
                MessageBox.Show(Resource.capJudgeParamEmpty);
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtTableName.Text) 
                || string.IsNullOrWhiteSpace(txtDCIRTable.Text))
            {
                MessageBox.Show(Resource.tableNameEmpty);
                return false;
            }

            //通道选择模式
            if (groupPanel1.Visible == true)
            {
                string validAuxCount = string.Empty;
                // RowCount - 1 leaves out the grid's last row, the blank entry row a DataGridView
                // shows when users may add rows; every loop over grid rows in this class skips it
                // the same way.
                for (int i = 0; i < DataGridViewCellCount.RowCount - 1; i++)
                {
                    // Visible reports false when the grid or any of its parents is hidden, for
                    // example when the form is not on screen; checking then stops and the method
                    // reaches return true.
                    if (DataGridViewCellCount.Visible == false)
                    {
                        break;
                    }

                    // The check covers the fixture, aux-count and cell-count columns, so every
                    // value is an integer before it reaches Convert.ToInt32 below.
                    for (int j = 0; j < DataGridViewCellCount.ColumnCount; j++)
                    {
                        //判断投入辅助数量、模组电芯个数是否为空
                        validAuxCount = DataGridViewCellCount.Rows[i].Cells[j].EditedFormattedValue.ToString();

                        if (string.IsNullOrWhiteSpace(validAuxCount))
                        {
                            // i + 1 turns the zero-based row index into the row number the user
                            // sees.
                            MessageBox.Show(string.Format(Resource1.fixValidAuxEmptyFormat, i + 1), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        //判断投入辅助数量、模组电芯个数是否为整数
                        if (!ValueValidate.IsInt(validAuxCount))
                        {
                            MessageBox.Show(string.Format(Resource1.fixValidChlNotIntFormat, i+ 1), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    // These conversions cannot meet blank or non-integer text, because the inner
                    // loop has already rejected such cells in every column of this row.
                    int validAuxCount_ = Convert.ToInt32(DataGridViewCellCount.Rows[i].Cells[ColAuxCount.Index].EditedFormattedValue);
                    // The zero test comes first so the modulo never divides by zero. Example: 24
                    // aux channels with 8 cells gives 24 % 8 = 0 and passes; 20 with 8 leaves 4
                    // and fails; 0 cells fails before any division.
                    int effectCellCount_ = Convert.ToInt32(DataGridViewCellCount.Rows[i].Cells[ColCellCount.Index].EditedFormattedValue);

                    //判断投入辅助数量必须为该模组电芯个数整数倍
                    if (effectCellCount_ == 0 || validAuxCount_ % effectCellCount_ != 0)
                    {
                        MessageBox.Show(string.Format(Resource2.validAuxCountNotModeBatMultFormat, validAuxCount_, effectCellCount_), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    //判断模组电芯个数必须为8/12
                    switch (effectCellCount_)
                    {
                        // Only 8 or 12 cells per module are accepted, so 36 aux with 12 cells
                        // passes both rules, while 40 aux with 10 cells passes the multiple rule
                        // and fails here.
                        case 8:
                            break;
                        case 12:
                            break;
                        default:
                            MessageBox.Show(string.Format(Resource.modeBatCountNot8Or12, validAuxCount_, effectCellCount_), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                    }
                }
            }

            // Reached when every check passes, when groupPanel1 is hidden, or when the grid holds
            // only its entry row.
            return true;
        }

        public override void GetConfig()
        {
            _sysConfig.StrDevID = txtDev.Text;
            // Step and capacity are parsed straight from boxes that limit input to integers and
            // floats; blank text would throw here, which is why OnApply must pass first.
            _sysConfig.NCapStep = int.Parse(txtStep.Text);
            _sysConfig.DCapValue = Double.Parse(txtCap.Text);
            _sysConfig.strTableName = txtTableName.Text;
            _sysConfig.strDCIRTableName = txtDCIRTable.Text;

            _sysConfig.DicEffectAux = new Dictionary<int, Tuple<int, int>>();
            // Unlike OnApply, this loop reads the grid whether or not groupPanel1 is visible; with
            // only the entry row it adds nothing and DicEffectAux stays empty.
            for (int i = 0; i < DataGridViewCellCount.RowCount - 1; i++)
            {
                int fixIdx = Convert.ToInt32(DataGridViewCellCount.Rows[i].Cells[ColFixID.Index].EditedFormattedValue);
                int auxCount = Convert.ToInt32(DataGridViewCellCount.Rows[i].Cells[ColAuxCount.Index].EditedFormattedValue);
                int cellCount = Convert.ToInt32(DataGridViewCellCount.Rows[i].Cells[ColCellCount.Index].EditedFormattedValue);

                // Fixture number is the key, so a repeated fixture in the grid keeps only the last
                // row; the map is made new first, so it holds only the fixtures in the grid.
                _sysConfig.DicEffectAux[fixIdx] = new Tuple<int, int>(auxCount, cellCount);
            }
            // Blank grade cells are dropped, and listGear is made new first so it holds only the
            // grades in the grid.
            _sysConfig.listGear = new List<string>();
            for (int i = 0; i < DataGridViewGearSet.RowCount - 1; i++)
            {
                string gear = DataGridViewGearSet.Rows[i].Cells[colGear.Index].EditedFormattedValue.ToString();
                if (!string.IsNullOrWhiteSpace(gear))
                {
                    _sysConfig.listGear.Add(gear);
                }
            }
            // The check boxes, server IDs and addresses are copied as typed, with no validation,
            // and may be blank.
            _sysConfig.bGearStay = ckGearStay.Checked;
            _sysConfig.bAutoTest = checkBoxCapJudg.Checked;
            _sysConfig.ServerID = txtServerID.Text;
            _sysConfig.FactoryID = txtFactoryID.Text;
            _sysConfig.MesAddress = txtMesAddress.Text;
            _sysConfig.LocalServerIp = txtLocalAddress.Text;
            _sysConfig.AutoServerIp = txtAutoServerAddress.Text;
            _sysConfig.LocalServerIp2 = txtLocalAddress2.Text;
            _sysConfig.AutoServerIp2 = txtAutoServerAddress2.Text;
        }

        public override void SetConfig()
        {
            // InitShow only ever makes panels visible, and only in group mode; in any other mode
            // the designer defaults stay, with only groupDcrV1 shown.
            InitShow();
            //特殊处理UI
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.卷绕模式)
            {
                // Only this caption changes in winding mode; it is fixed text shown before the
                // device-ID box and is not part of txtDev.Text.
                lblDevID.Text = "C_01_SHD_DCIR_";
            }
            //设置表名
            this.txtTableName.Text = _sysConfig.strTableName;
            this.txtDCIRTable.Text = _sysConfig.strDCIRTableName;

            this.txtDev.Text = _sysConfig.StrDevID;
            this.txtStep.Text = _sysConfig.NCapStep.ToString();
            // ToString here and Double.Parse in GetConfig both use the current culture, so the
            // value round-trips as long as the culture is the same for both calls.
            this.txtCap.Text = _sysConfig.DCapValue.ToString();

            ckGearStay.Checked = _sysConfig.bGearStay;
            checkBoxCapJudg.Checked = _sysConfig.bAutoTest;
            txtServerID.Text = _sysConfig.ServerID;
            txtFactoryID.Text = _sysConfig.FactoryID;
            txtMesAddress.Text = _sysConfig.MesAddress;
            txtLocalAddress.Text = _sysConfig.LocalServerIp;
            txtAutoServerAddress.Text = _sysConfig.AutoServerIp;
            txtLocalAddress2.Text = _sysConfig.LocalServerIp2;
            txtAutoServerAddress2.Text = _sysConfig.AutoServerIp2;


            // Each dictionary entry becomes one row of fixture number, aux count and cell count,
            // in the dictionary's enumeration order.
            foreach (var item in _sysConfig.DicEffectAux)
            {
                //AddItemToGrid
                DataGridViewCellCount.Rows.Add(new object[] { item.Key, item.Value.Item1, item.Value.Item2 });
            }
            // Grades are numbered from 1 in colIndex and also copied into listData, which the
            // delete handler rebuilds from the grid before using it.
            for (int i = 0; i < _sysConfig.listGear.Count; i++)
            {
                DataGridViewGearSet.Rows.Add(new object[] { (i + 1), _sysConfig.listGear[i] });
                listData.Add(_sysConfig.listGear[i]);
            }
            InitHideAutomaticLayout(this);
        }
        /// <summary>
        /// 界面要显示的配置
        /// </summary>
        private void InitShow()
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.成组模式)
            {
                groupPanel1.Visible = true;
                groupDcrV1.Visible = false;
                groupBoxAutoSet.Visible = true;
                groupGearSetID.Visible = true;
                groupSetGear.Visible = true;
            }
        }

        #region 菜单接口
        /// <summary>
        /// 菜单删除项点击响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only when the grid owning the menu can be resolved and the user then
                // confirms with Yes.
                DataGridView grid = GetMenuDataGridView(sender);
                if (null == grid)
                {
                    return;
                }

                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // listData is rebuilt from the current grid first, so its indexes line up with the
                // grid rows, including edits made since SetConfig.
                listData.Clear();
                for (int i = 0; i < DataGridViewGearSet.RowCount - 1; i++)
                {
                    listData.Add(Convert.ToString(DataGridViewGearSet.Rows[i].Cells[colGear.Index].EditedFormattedValue));
                }
                // Each selected row's index is used to remove that entry from both listData and
                // the grid.
                Dictionary<int, DataGridViewRow> delRows = Steps.NetCommWnd.GetSelectRow(grid, false);
                foreach (var item in delRows)
                {
                    listData.RemoveAt(item.Key);
                    //删除
                    grid.Rows.RemoveAt(item.Key);
                }

                //重新生成序号
                DataGridViewGearSet.Rows.Clear();
                // The grid is cleared and refilled from listData so colIndex runs from 1 again.
                // Example: grades A, B, C with B deleted come back as rows 1 A and 2 C.
                for (int i = 0; i < listData.Count; i++)
                {
                    DataGridViewGearSet.Rows.Add(new object[] { (i + 1), listData[i] });
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so no error dialog appears, and the grid
                // may be left partly changed.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 设计器生成代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: components is released only on an explicit dispose,
            // before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigExport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblDev = new System.Windows.Forms.Label();
            this.lblDevID = new System.Windows.Forms.Label();
            this.txtDev = new CommonCtrl.LimitTextBox();
            this.lblCap = new System.Windows.Forms.Label();
            this.lblStep = new System.Windows.Forms.Label();
            this.txtStep = new CommonCtrl.LimitTextBox();
            this.lbl = new System.Windows.Forms.Label();
            this.txtCap = new CommonCtrl.LimitTextBox();
            this.lblOK = new System.Windows.Forms.Label();
            this.groupDcrV1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtDCIRTable = new CommonCtrl.LimitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTableName = new CommonCtrl.LimitTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.DataGridViewCellCount = new CommonCtrl.NwCtrlEx.NwDataGridView();
            this.ColFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAuxCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCellCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewGearSet = new CommonCtrl.NwCtrlEx.NwDataGridView();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripGear = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.groupGearSetID = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtMesAddress = new CommonCtrl.LimitTextBox();
            this.lblMesAddress = new System.Windows.Forms.Label();
            this.txtFactoryID = new CommonCtrl.LimitTextBox();
            this.lblFcatoryID = new System.Windows.Forms.Label();
            this.txtServerID = new CommonCtrl.LimitTextBox();
            this.lblServerID = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtAutoServerAddress = new CommonCtrl.LimitTextBox();
            this.lblAutoAdress = new System.Windows.Forms.Label();
            this.txtLocalAddress = new CommonCtrl.LimitTextBox();
            this.lblLoaclServerAddress = new System.Windows.Forms.Label();
            this.txtAutoServerAddress2 = new CommonCtrl.LimitTextBox();
            this.lblAutoAdress2 = new System.Windows.Forms.Label();
            this.txtLocalAddress2 = new CommonCtrl.LimitTextBox();
            this.lblLoaclServerAddress2 = new System.Windows.Forms.Label();
            this.groupBoxAutoSet = new CommonCtrl.GroupBoxExBorder();
            this.lblToop = new System.Windows.Forms.Label();
            this.checkBoxCapJudg = new System.Windows.Forms.CheckBox();
            this.groupSetGear = new CommonCtrl.GroupBoxExBorder();
            this.ckGearStay = new System.Windows.Forms.CheckBox();
            this.groupDcrV1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewCellCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewGearSet)).BeginInit();
            this.contextMenuStripGear.SuspendLayout();
            this.groupGearSetID.SuspendLayout();
            this.groupBoxAutoSet.SuspendLayout();
            this.groupSetGear.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDev
            // 
            this.lblDev.AutoSize = true;
            this.lblDev.Location = new System.Drawing.Point(15, 19);
            this.lblDev.Name = "lblDev";
            this.lblDev.Size = new System.Drawing.Size(65, 12);
            this.lblDev.TabIndex = 0;
            this.lblDev.Text = "设备编号：";
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.Location = new System.Drawing.Point(86, 19);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(77, 12);
            this.lblDevID.TabIndex = 1;
            this.lblDevID.Text = "C_01_SHD_RL_";
            // 
            // txtDev
            // 
            this.txtDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDev.Location = new System.Drawing.Point(176, 14);
            this.txtDev.Name = "txtDev";
            this.txtDev.Size = new System.Drawing.Size(43, 23);
            this.txtDev.TabIndex = 2;
            this.txtDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDev.TextEncode")));
            // 
            // lblCap
            // 
            this.lblCap.AutoSize = true;
            this.lblCap.Location = new System.Drawing.Point(15, 53);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(65, 12);
            this.lblCap.TabIndex = 3;
            this.lblCap.Text = "容量判断：";
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(86, 53);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(17, 12);
            this.lblStep.TabIndex = 4;
            this.lblStep.Text = "第";
            // 
            // txtStep
            // 
            this.txtStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStep.Location = new System.Drawing.Point(109, 48);
            this.txtStep.Name = "txtStep";
            this.txtStep.Size = new System.Drawing.Size(43, 23);
            this.txtStep.TabIndex = 5;
            this.txtStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStep.TextEncode")));
            this.txtStep.TextInputType = CommonCtrl.LimitTextBox.InputType.ONLYINT;
            // 
            // lbl
            // 
            this.lbl.AutoSize = true;
            this.lbl.Location = new System.Drawing.Point(161, 53);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(53, 12);
            this.lbl.TabIndex = 6;
            this.lbl.Text = "步容量≥";
            // 
            // txtCap
            // 
            this.txtCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCap.Location = new System.Drawing.Point(220, 48);
            this.txtCap.Name = "txtCap";
            this.txtCap.Size = new System.Drawing.Size(43, 23);
            this.txtCap.TabIndex = 7;
            this.txtCap.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCap.TextEncode")));
            this.txtCap.TextInputType = CommonCtrl.LimitTextBox.InputType.ONLYFLOAT;
            // 
            // lblOK
            // 
            this.lblOK.AutoSize = true;
            this.lblOK.Location = new System.Drawing.Point(279, 53);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(65, 12);
            this.lblOK.TabIndex = 8;
            this.lblOK.Text = "mAh  为OK ";
            // 
            // groupDcrV1
            // 
            this.groupDcrV1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDcrV1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupDcrV1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupDcrV1.Controls.Add(this.txtDCIRTable);
            this.groupDcrV1.Controls.Add(this.label2);
            this.groupDcrV1.Controls.Add(this.txtTableName);
            this.groupDcrV1.Controls.Add(this.label1);
            this.groupDcrV1.Controls.Add(this.lblDevID);
            this.groupDcrV1.Controls.Add(this.lblOK);
            this.groupDcrV1.Controls.Add(this.lblDev);
            this.groupDcrV1.Controls.Add(this.txtCap);
            this.groupDcrV1.Controls.Add(this.txtDev);
            this.groupDcrV1.Controls.Add(this.lbl);
            this.groupDcrV1.Controls.Add(this.lblCap);
            this.groupDcrV1.Controls.Add(this.txtStep);
            this.groupDcrV1.Controls.Add(this.lblStep);
            this.groupDcrV1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupDcrV1.DrawTitleBox = false;
            this.groupDcrV1.Location = new System.Drawing.Point(5, 11);
            this.groupDcrV1.Name = "groupDcrV1";
            this.groupDcrV1.Size = new System.Drawing.Size(390, 161);
            this.groupDcrV1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupDcrV1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupDcrV1.Style.BackColorGradientAngle = 90;
            this.groupDcrV1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV1.Style.BorderBottomWidth = 1;
            this.groupDcrV1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupDcrV1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV1.Style.BorderLeftWidth = 1;
            this.groupDcrV1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV1.Style.BorderRightWidth = 1;
            this.groupDcrV1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV1.Style.BorderTopWidth = 1;
            this.groupDcrV1.Style.CornerDiameter = 4;
            this.groupDcrV1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupDcrV1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupDcrV1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupDcrV1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrV1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrV1.TabIndex = 35;
            this.groupDcrV1.Text = "参数取值设置";
            // 
            // txtDCIRTable
            // 
            this.txtDCIRTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDCIRTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDCIRTable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDCIRTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDCIRTable.Location = new System.Drawing.Point(109, 111);
            this.txtDCIRTable.MaxLength = 20;
            this.txtDCIRTable.Name = "txtDCIRTable";
            this.txtDCIRTable.Size = new System.Drawing.Size(167, 23);
            this.txtDCIRTable.TabIndex = 45;
            this.txtDCIRTable.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDCIRTable.TextEncode")));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 44;
            this.label2.Text = "DCIR表名:";
            // 
            // txtTableName
            // 
            this.txtTableName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTableName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTableName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTableName.Location = new System.Drawing.Point(109, 77);
            this.txtTableName.MaxLength = 20;
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(167, 23);
            this.txtTableName.TabIndex = 43;
            this.txtTableName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTableName.TextEncode")));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 42;
            this.label1.Text = "化成/分容表明:";
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.DataGridViewCellCount);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(8, 178);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(384, 144);
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 46;
            this.groupPanel1.Text = "参数取值设置";
            this.groupPanel1.Visible = false;
            // 
            // DataGridViewCellCount
            // 
            this.DataGridViewCellCount.AllowUserToResizeRows = false;
            this.DataGridViewCellCount.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.DataGridViewCellCount.bIntervalColor = false;
            this.DataGridViewCellCount.bNeedDisableGray = false;
            this.DataGridViewCellCount.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewCellCount.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewCellCount.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewCellCount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewCellCount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColFixID,
            this.ColAuxCount,
            this.ColCellCount});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewCellCount.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewCellCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewCellCount.EnableHeadersVisualStyles = false;
            this.DataGridViewCellCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.DataGridViewCellCount.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DataGridViewCellCount.Location = new System.Drawing.Point(0, 0);
            this.DataGridViewCellCount.Name = "DataGridViewCellCount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewCellCount.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridViewCellCount.RowHeadersVisible = false;
            this.DataGridViewCellCount.RowTemplate.Height = 23;
            this.DataGridViewCellCount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewCellCount.Size = new System.Drawing.Size(378, 120);
            this.DataGridViewCellCount.TabIndex = 47;
            // 
            // ColFixID
            // 
            this.ColFixID.HeaderText = "夹具号";
            this.ColFixID.Name = "ColFixID";
            this.ColFixID.Width = 80;
            // 
            // ColAuxCount
            // 
            this.ColAuxCount.HeaderText = "有效辅助通道数";
            this.ColAuxCount.Name = "ColAuxCount";
            this.ColAuxCount.Width = 150;
            // 
            // ColCellCount
            // 
            this.ColCellCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColCellCount.HeaderText = "模组电芯个数";
            this.ColCellCount.Name = "ColCellCount";
            // 
            // DataGridViewGearSet
            // 
            this.DataGridViewGearSet.AllowUserToResizeRows = false;
            this.DataGridViewGearSet.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.DataGridViewGearSet.bIntervalColor = false;
            this.DataGridViewGearSet.bNeedDisableGray = false;
            this.DataGridViewGearSet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewGearSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewGearSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGridViewGearSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewGearSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colGear});
            this.DataGridViewGearSet.ContextMenuStrip = this.contextMenuStripGear;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewGearSet.DefaultCellStyle = dataGridViewCellStyle5;
            this.DataGridViewGearSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewGearSet.EnableHeadersVisualStyles = false;
            this.DataGridViewGearSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.DataGridViewGearSet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DataGridViewGearSet.Location = new System.Drawing.Point(3, 19);
            this.DataGridViewGearSet.Name = "DataGridViewGearSet";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewGearSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.DataGridViewGearSet.RowHeadersVisible = false;
            this.DataGridViewGearSet.RowTemplate.Height = 23;
            this.DataGridViewGearSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewGearSet.Size = new System.Drawing.Size(381, 119);
            this.DataGridViewGearSet.TabIndex = 47;
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号号";
            this.colIndex.Name = "colIndex";
            this.colIndex.Width = 80;
            // 
            // colGear
            // 
            this.colGear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGear.HeaderText = "档位";
            this.colGear.Name = "colGear";
            // 
            // contextMenuStripGear
            // 
            this.contextMenuStripGear.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDel});
            this.contextMenuStripGear.Name = "contextMenuStripPrtParam";
            this.contextMenuStripGear.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // groupGearSetID
            // 
            this.groupGearSetID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupGearSetID.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupGearSetID.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupGearSetID.Controls.Add(this.txtMesAddress);
            this.groupGearSetID.Controls.Add(this.lblMesAddress);
            this.groupGearSetID.Controls.Add(this.txtFactoryID);
            this.groupGearSetID.Controls.Add(this.lblFcatoryID);
            this.groupGearSetID.Controls.Add(this.txtServerID);
            this.groupGearSetID.Controls.Add(this.lblServerID);
            this.groupGearSetID.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupGearSetID.DrawTitleBox = false;
            this.groupGearSetID.Location = new System.Drawing.Point(5, 475);
            this.groupGearSetID.Name = "groupGearSetID";
            this.groupGearSetID.Size = new System.Drawing.Size(387, 123);
            this.groupGearSetID.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupGearSetID.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupGearSetID.Style.BackColorGradientAngle = 90;
            this.groupGearSetID.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupGearSetID.Style.BorderBottomWidth = 1;
            this.groupGearSetID.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupGearSetID.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupGearSetID.Style.BorderLeftWidth = 1;
            this.groupGearSetID.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupGearSetID.Style.BorderRightWidth = 1;
            this.groupGearSetID.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupGearSetID.Style.BorderTopWidth = 1;
            this.groupGearSetID.Style.CornerDiameter = 4;
            this.groupGearSetID.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupGearSetID.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupGearSetID.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupGearSetID.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupGearSetID.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupGearSetID.TabIndex = 48;
            this.groupGearSetID.Text = "档位判断接口参数";
            this.groupGearSetID.Visible = false;
            // 
            // txtMesAddress
            // 
            this.txtMesAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMesAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMesAddress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMesAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMesAddress.Location = new System.Drawing.Point(135, 68);
            this.txtMesAddress.MaxLength = 20;
            this.txtMesAddress.Name = "txtMesAddress";
            this.txtMesAddress.Size = new System.Drawing.Size(239, 23);
            this.txtMesAddress.TabIndex = 51;
            this.txtMesAddress.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMesAddress.TextEncode")));
            // 
            // lblMesAddress
            // 
            this.lblMesAddress.AutoSize = true;
            this.lblMesAddress.Location = new System.Drawing.Point(15, 73);
            this.lblMesAddress.Name = "lblMesAddress";
            this.lblMesAddress.Size = new System.Drawing.Size(53, 12);
            this.lblMesAddress.TabIndex = 50;
            this.lblMesAddress.Text = "MES地址:";
            // 
            // txtFactoryID
            // 
            this.txtFactoryID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFactoryID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFactoryID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFactoryID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFactoryID.Location = new System.Drawing.Point(134, 38);
            this.txtFactoryID.MaxLength = 20;
            this.txtFactoryID.Name = "txtFactoryID";
            this.txtFactoryID.Size = new System.Drawing.Size(240, 23);
            this.txtFactoryID.TabIndex = 49;
            this.txtFactoryID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFactoryID.TextEncode")));
            // 
            // lblFcatoryID
            // 
            this.lblFcatoryID.AutoSize = true;
            this.lblFcatoryID.Location = new System.Drawing.Point(15, 43);
            this.lblFcatoryID.Name = "lblFcatoryID";
            this.lblFcatoryID.Size = new System.Drawing.Size(35, 12);
            this.lblFcatoryID.TabIndex = 48;
            this.lblFcatoryID.Text = "工厂:";
            // 
            // txtServerID
            // 
            this.txtServerID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtServerID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtServerID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtServerID.Location = new System.Drawing.Point(133, 9);
            this.txtServerID.MaxLength = 20;
            this.txtServerID.Name = "txtServerID";
            this.txtServerID.Size = new System.Drawing.Size(241, 23);
            this.txtServerID.TabIndex = 47;
            this.txtServerID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtServerID.TextEncode")));
            // 
            // lblServerID
            // 
            this.lblServerID.AutoSize = true;
            this.lblServerID.Location = new System.Drawing.Point(13, 14);
            this.lblServerID.Name = "lblServerID";
            this.lblServerID.Size = new System.Drawing.Size(47, 12);
            this.lblServerID.TabIndex = 46;
            this.lblServerID.Text = "服务ID:";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(114, 796);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 49;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // txtAutoServerAddress
            // 
            this.txtAutoServerAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAutoServerAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAutoServerAddress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAutoServerAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAutoServerAddress.Location = new System.Drawing.Point(124, 55);
            this.txtAutoServerAddress.MaxLength = 200;
            this.txtAutoServerAddress.Name = "txtAutoServerAddress";
            this.txtAutoServerAddress.Size = new System.Drawing.Size(247, 23);
            this.txtAutoServerAddress.TabIndex = 49;
            this.txtAutoServerAddress.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAutoServerAddress.TextEncode")));
            // 
            // lblAutoAdress
            // 
            this.lblAutoAdress.AutoSize = true;
            this.lblAutoAdress.Location = new System.Drawing.Point(6, 60);
            this.lblAutoAdress.Name = "lblAutoAdress";
            this.lblAutoAdress.Size = new System.Drawing.Size(102, 17);
            this.lblAutoAdress.TabIndex = 48;
            this.lblAutoAdress.Text = "自动化服务地址1:";
            // 
            // txtLocalAddress
            // 
            this.txtLocalAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLocalAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLocalAddress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLocalAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLocalAddress.Location = new System.Drawing.Point(124, 26);
            this.txtLocalAddress.MaxLength = 200;
            this.txtLocalAddress.Name = "txtLocalAddress";
            this.txtLocalAddress.Size = new System.Drawing.Size(247, 23);
            this.txtLocalAddress.TabIndex = 47;
            this.txtLocalAddress.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLocalAddress.TextEncode")));
            // 
            // lblLoaclServerAddress
            // 
            this.lblLoaclServerAddress.AutoSize = true;
            this.lblLoaclServerAddress.Location = new System.Drawing.Point(6, 31);
            this.lblLoaclServerAddress.Name = "lblLoaclServerAddress";
            this.lblLoaclServerAddress.Size = new System.Drawing.Size(90, 17);
            this.lblLoaclServerAddress.TabIndex = 46;
            this.lblLoaclServerAddress.Text = "本机服务地址1:";
            // 
            // txtAutoServerAddress2
            // 
            this.txtAutoServerAddress2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAutoServerAddress2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAutoServerAddress2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAutoServerAddress2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAutoServerAddress2.Location = new System.Drawing.Point(124, 116);
            this.txtAutoServerAddress2.MaxLength = 200;
            this.txtAutoServerAddress2.Name = "txtAutoServerAddress2";
            this.txtAutoServerAddress2.Size = new System.Drawing.Size(247, 23);
            this.txtAutoServerAddress2.TabIndex = 53;
            this.txtAutoServerAddress2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAutoServerAddress2.TextEncode")));
            // 
            // lblAutoAdress2
            // 
            this.lblAutoAdress2.AutoSize = true;
            this.lblAutoAdress2.Location = new System.Drawing.Point(8, 121);
            this.lblAutoAdress2.Name = "lblAutoAdress2";
            this.lblAutoAdress2.Size = new System.Drawing.Size(102, 17);
            this.lblAutoAdress2.TabIndex = 52;
            this.lblAutoAdress2.Text = "自动化服务地址2:";
            // 
            // txtLocalAddress2
            // 
            this.txtLocalAddress2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLocalAddress2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLocalAddress2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLocalAddress2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLocalAddress2.Location = new System.Drawing.Point(126, 87);
            this.txtLocalAddress2.MaxLength = 200;
            this.txtLocalAddress2.Name = "txtLocalAddress2";
            this.txtLocalAddress2.Size = new System.Drawing.Size(245, 23);
            this.txtLocalAddress2.TabIndex = 51;
            this.txtLocalAddress2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLocalAddress2.TextEncode")));
            // 
            // lblLoaclServerAddress2
            // 
            this.lblLoaclServerAddress2.AutoSize = true;
            this.lblLoaclServerAddress2.Location = new System.Drawing.Point(8, 92);
            this.lblLoaclServerAddress2.Name = "lblLoaclServerAddress2";
            this.lblLoaclServerAddress2.Size = new System.Drawing.Size(90, 17);
            this.lblLoaclServerAddress2.TabIndex = 50;
            this.lblLoaclServerAddress2.Text = "本机服务地址2:";
            // 
            // groupBoxAutoSet
            // 
            this.groupBoxAutoSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAutoSet.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxAutoSet.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxAutoSet.Controls.Add(this.lblToop);
            this.groupBoxAutoSet.Controls.Add(this.txtAutoServerAddress2);
            this.groupBoxAutoSet.Controls.Add(this.checkBoxCapJudg);
            this.groupBoxAutoSet.Controls.Add(this.lblAutoAdress2);
            this.groupBoxAutoSet.Controls.Add(this.lblLoaclServerAddress);
            this.groupBoxAutoSet.Controls.Add(this.txtLocalAddress2);
            this.groupBoxAutoSet.Controls.Add(this.txtLocalAddress);
            this.groupBoxAutoSet.Controls.Add(this.lblLoaclServerAddress2);
            this.groupBoxAutoSet.Controls.Add(this.lblAutoAdress);
            this.groupBoxAutoSet.Controls.Add(this.txtAutoServerAddress);
            this.groupBoxAutoSet.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxAutoSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxAutoSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxAutoSet.Location = new System.Drawing.Point(11, 604);
            this.groupBoxAutoSet.Name = "groupBoxAutoSet";
            this.groupBoxAutoSet.Size = new System.Drawing.Size(381, 173);
            this.groupBoxAutoSet.TabIndex = 73;
            this.groupBoxAutoSet.TabStop = false;
            this.groupBoxAutoSet.Visible = false;
            // 
            // lblToop
            // 
            this.lblToop.AutoSize = true;
            this.lblToop.ForeColor = System.Drawing.Color.Red;
            this.lblToop.Location = new System.Drawing.Point(85, 151);
            this.lblToop.Name = "lblToop";
            this.lblToop.Size = new System.Drawing.Size(224, 17);
            this.lblToop.TabIndex = 54;
            this.lblToop.Text = "注意：修改自动化配置之后请重启客户端";
            // 
            // checkBoxCapJudg
            // 
            this.checkBoxCapJudg.AutoSize = true;
            this.checkBoxCapJudg.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCapJudg.Location = new System.Drawing.Point(6, 0);
            this.checkBoxCapJudg.Name = "checkBoxCapJudg";
            this.checkBoxCapJudg.Size = new System.Drawing.Size(87, 21);
            this.checkBoxCapJudg.TabIndex = 0;
            this.checkBoxCapJudg.Text = "自动化流程";
            this.checkBoxCapJudg.UseVisualStyleBackColor = true;
            // 
            // groupSetGear
            // 
            this.groupSetGear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSetGear.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupSetGear.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupSetGear.Controls.Add(this.DataGridViewGearSet);
            this.groupSetGear.Controls.Add(this.ckGearStay);
            this.groupSetGear.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupSetGear.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupSetGear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupSetGear.Location = new System.Drawing.Point(8, 325);
            this.groupSetGear.Name = "groupSetGear";
            this.groupSetGear.Size = new System.Drawing.Size(387, 141);
            this.groupSetGear.TabIndex = 74;
            this.groupSetGear.TabStop = false;
            this.groupSetGear.Visible = false;
            // 
            // ckGearStay
            // 
            this.ckGearStay.AutoSize = true;
            this.ckGearStay.ForeColor = System.Drawing.Color.Black;
            this.ckGearStay.Location = new System.Drawing.Point(6, 0);
            this.ckGearStay.Name = "ckGearStay";
            this.ckGearStay.Size = new System.Drawing.Size(75, 21);
            this.ckGearStay.TabIndex = 0;
            this.ckGearStay.Text = "档位防呆";
            this.ckGearStay.UseVisualStyleBackColor = true;
            // 
            // AutoLineConfigExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(526, 621);
            this.Controls.Add(this.groupDcrV1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupSetGear);
            this.Controls.Add(this.groupGearSetID);
            this.Controls.Add(this.groupBoxAutoSet);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigExport";
            this.Text = "AutoLineConfigExport";
            this.groupDcrV1.ResumeLayout(false);
            this.groupDcrV1.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewCellCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewGearSet)).EndInit();
            this.contextMenuStripGear.ResumeLayout(false);
            this.groupGearSetID.ResumeLayout(false);
            this.groupGearSetID.PerformLayout();
            this.groupBoxAutoSet.ResumeLayout(false);
            this.groupBoxAutoSet.PerformLayout();
            this.groupSetGear.ResumeLayout(false);
            this.groupSetGear.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
