/*
 * Shows a dialog grid where the user views or edits a remark and, in second-capacity start mode, a
 * test name, a workstation number and a list of capacity parameters. On load, InitCustomRemark
 * fills the grid from RemarkItemValue, Testname, WorkstationNum and ListCapParam, and greys out
 * the step and capacity cells of the fixed rows. In that mode a hidden drop-down is placed over
 * value cells below the first three rows so a parameter type can be picked. OK validates the rows,
 * rebuilds ListCapParam and joins all values into AllRemarkValue for the caller. Rows are told
 * apart only by the text in the label column.
 */
using Common;
using Common.Resource;
using static CommonCtrl.LimitTextBox;
using static Common.SystemSet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class ViewRemarkQuabeDor : Form
    {
        /// <summary>
        /// customRemark decides whether the value column is editable and whether the OK button is
        /// shown (see ViewRemark_Load).
        /// </summary>
        public ViewRemarkQuabeDor(bool customRemark)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
            this.CustomRemark = customRemark;
            // Seeds the remark label as not nullable; it is the only entry.
            this.RemarkItemNullable.Clear();
            this.RemarkItemNullable.Add(Resource.remark, false);
        }
        /// <summary>
        /// 自定义备注
        /// </summary>
        public bool CustomRemark { get; private set; }
        /// <summary>
        /// 原有备注或自定义备注值
        /// </summary>
        public string RemarkItemValue { get; set; } = string.Empty;
        /// <summary>
        /// 全部值
        /// </summary>
        public string AllRemarkValue { get; set; } = string.Empty;
        /// <summary>
        /// 工位号
        /// </summary>
        public string WorkstationNum
        {
            get { return this._workstationNum; }
            set { this._workstationNum = value; }
        }
        private string _workstationNum = string.Empty;
        /// <summary>
        /// 关键字
        /// </summary>
        public string ProjectName { get; set; } = string.Empty;
        /// <summary>
        /// 记录备注是否可以为空
        /// </summary>
        private Dictionary<string, bool> RemarkItemNullable { get; } = new Dictionary<string, bool>();

        /// <summary>
        /// The mode checks in Load, InitCustomRemark, btOK_Click and CurrentCellChanged all read
        /// StartModee from here, so the caller must assign it before the form loads for the grid
        /// layout and row indexes to agree.
        /// </summary>
        public SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// 二次容量记录的数据集合
        /// </summary>
        public List<CapParamUpload_QuabeDor> ListCapParam
        {
            // The getter returns the same list object, and btOK_Click clears and refills it in
            // place, so a caller holding the list it passed in sees the edited parameters.
            get { return this._listCapParam; }
            set { this._listCapParam = value; }
        }
        private List<CapParamUpload_QuabeDor> _listCapParam = new List<CapParamUpload_QuabeDor>();
        /// <summary>
        /// 二次容量的类型：记录的容量类型
        /// </summary>
        private ComboBox cbCapParamType = new ComboBox();
        /// <summary>
        /// 重绘界面文本
        /// </summary>
        public void RefreshLanguage()
        {
            this.btOK.Text = Resource.ok;
            this.Text = Resource.remark;
            this.ColRemark.HeaderText = Resource.remarkStats;
            this.ColValue.HeaderText = Resource.value;
            this.ToolStripMenuItemDel.Text = Resource.delete;
            this.ColStepNo.HeaderText = Resource.stepID;
            // The capacity header carries the unit "(mAh)" after the localized text.
            this.ColCapIsOK.HeaderText = Resource.JudgeCapValue+"(mAh)";
        }
        private void ViewRemark_Load(object sender, EventArgs e)
        {
            // In read-only use the value column cannot be edited and there is no OK button, so the
            // dialog only displays.
            this.ColValue.ReadOnly = !CustomRemark;
            this.btOK.Visible = CustomRemark;
            InitCustomRemark();
            // The type drop-down exists only in second-capacity mode; otherwise the field keeps
            // its initial combo box, which is never added to the grid.
            if (_sysConfig.sysSet.StartModee== StartMode.SecondCapacity)
            {
                List<string> types = GetComBoxText();
                this.cbCapParamType = new ComboBox();
                this.cbCapParamType.Visible = false;
                this.cbCapParamType.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cbCapParamType.Leave += ComboBox_Leave;
                this.cbCapParamType.SelectedIndexChanged += ComboBox_TextChanged;
                foreach (var item in types)
                {
                    cbCapParamType.Items.Add(item);
                }
                // Adding the combo box to the grid's own controls lets CurrentCellChanged position
                // it in grid coordinates over a cell.
                this.dataGridViewRemark.Controls.Add(this.cbCapParamType);
            }
        }

        /// <summary>
        /// 获取下拉框类型
        /// </summary>
        /// <returns></returns>
        private List<string> GetComBoxText()
        {
            // These three names are the only choices, in this order, in the parameter-type
            // drop-down.
            return new List<string>() { "pack_Recovery_capacity", "pack_Retention_capacity", "pack_charging_capacity" };
        }

        /// <summary>
        /// 触发选择的类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_TextChanged(object sender, EventArgs e)
        {
            // The overlay is shown only while the current cell is a value cell of a parameter row,
            // so the picked text lands in that cell.
            this.dataGridViewRemark.CurrentCell.Value = ((ComboBox)sender).Text;
            this.cbCapParamType.Visible = false;
        }
        private void ComboBox_Leave(object sender, EventArgs e)
        {
            this.cbCapParamType.Visible = false;
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        private void InitCustomRemark()
        {
            // Each key becomes a row label and each array the cells after it: remark, then in
            // second-capacity mode test name and workstation, then one row per parameter.
            var RemarkValue = new Dictionary<string, object[]>()
            {
                { Resource.remark,new object[]{ RemarkItemValue } },
            };
            if (_sysConfig.sysSet.StartModee == StartMode.SecondCapacity)
            {
                RemarkValue.Add(Resource.testName, new object[] { Testname });
                RemarkValue.Add(Resource.workstationNum, new object[] { WorkstationNum });

                int no = 1;
                foreach (var item in _listCapParam)
                {
                    // The running number keeps keys distinct, since Dictionary.Add throws on a
                    // duplicate; e.g. two parameters give label+"1" and label+"2".
                    RemarkValue.Add(Resource.CapParamUpload + no.ToString(), new object[] { item.ParamName, item.stepID, item.CapOKMin });
                    no++;
                }
            }
            this.dataGridViewRemark.Rows.Clear();
            foreach (var item in RemarkValue)
            {
                var rowValues = new object[item.Value.Length + 1];
                string rowLabel = item.Key;
                // Strips the numbering again so every parameter row shows the same plain label,
                // which is what the delete, OK and greying logic compare against.
                if (rowLabel.Contains(Resource.CapParamUpload))
                {
                    rowLabel = Resource.CapParamUpload;
                }
                // Column 0 is the label; the values fill the next columns, so a parameter row gets
                // name, step ID and judge capacity in that order.
                rowValues[0] = rowLabel;
                for (int i = 0; i < item.Value.Length; i++)
                {
                    rowValues[i + 1] = item.Value[i];
                }
                this.dataGridViewRemark.Rows.Add(rowValues);
            }

            var row = this.dataGridViewRemark.RowCount;
            // Labels the last grid row as a parameter row so it can be filled in as a new
            // parameter.
            this.dataGridViewRemark.Rows[row - 1].Cells[this.ColRemark.Name].Value = Resource.CapParamUpload;
            foreach (DataGridViewRow item in dataGridViewRemark.Rows)
            {
                // Fixed rows (remark, test name, workstation) get read-only grey step and capacity
                // cells; only parameter rows keep them editable.
                if(item.Cells[this.ColRemark.Index].Value.ToString() != Resource.CapParamUpload)
                {
                    item.Cells[ColStepNo.Index].ReadOnly = true;
                    item.Cells[ColStepNo.Index].Style.BackColor = Color.FromArgb(169,169,169);
                    item.Cells[ColStepNo.Index].Selected = false;

                    item.Cells[ColCapIsOK.Index].ReadOnly = true;
                    item.Cells[ColCapIsOK.Index].Style.BackColor = Color.FromArgb(169, 169, 169);
                    item.Cells[ColCapIsOK.Index].Selected = false;
                }
            }
        }
        /// <summary>
        /// 用于电芯容量自检 测试名称
        /// </summary>
        public string Testname { get; set; } = string.Empty;
        /// <summary>
        /// TestID is not read or written anywhere in this form.
        /// </summary>
        public string TestID { get; set; } = string.Empty;
        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt from the grid on every click, so any return below leaves it
                // holding only the rows read so far.
                _listCapParam.Clear();
                //高级定制的备注和容量参数
                foreach (DataGridViewRow item in this.dataGridViewRemark.Rows)
                {
                    if (item.Cells[this.ColRemark.Index].Value.ToString() == Resource.CapParamUpload)
                    {
                        object value = item.Cells[this.ColValue.Index].Value;
                        // A parameter row with a blank name is skipped, so the empty bottom row
                        // does not count as a parameter.
                        if (value != null && !string.IsNullOrWhiteSpace(value.ToString()))
                        {
                            object stepID = item.Cells[ColStepNo.Index].Value;
                            if(stepID == null || string.IsNullOrWhiteSpace(stepID.ToString()))
                            {
                                MessageBox.Show(string.Format(Resource1.canNotEmpty, Resource.stepID), Resource.error);
                                return;
                            }
                            object judgeCap = item.Cells[ColCapIsOK.Index].Value;
                            if (judgeCap == null || string.IsNullOrWhiteSpace(judgeCap.ToString()))
                            {
                                MessageBox.Show(string.Format(Resource1.canNotEmpty, Resource.JudgeCapValue), Resource.error);
                                return;
                            }
                            string capParamName = value.ToString();
                            // A step ID or capacity that does not parse throws; the catch below
                            // logs it and the dialog stays open.
                            uint stepid = uint.Parse(stepID.ToString());
                            double judgeCapV = double.Parse(judgeCap.ToString());
                            CapParamUpload_QuabeDor capParam = new CapParamUpload_QuabeDor();
                            capParam.ParamName = capParamName;
                            capParam.stepID = stepid;
                            capParam.CapOKMin = judgeCapV;
                            _listCapParam.Add(capParam);
                        }
                    }
                }
                // EditedFormattedValue also picks up text still being typed into the cell. Row 0
                // is always the remark row.
                AllRemarkValue = dataGridViewRemark.Rows[0].Cells[ColValue.Index].EditedFormattedValue.ToString();
                if (_sysConfig.sysSet.StartModee == StartMode.SecondCapacity)
                {
                    // Rows 1 and 2 hold test name and workstation only in second-capacity mode,
                    // matching the order InitCustomRemark added them.
                    Testname = dataGridViewRemark.Rows[1].Cells[ColValue.Index].EditedFormattedValue.ToString();
                    WorkstationNum = dataGridViewRemark.Rows[2].Cells[ColValue.Index].EditedFormattedValue.ToString();
                }
                // The test name is required in every mode; outside second-capacity mode it comes
                // from what the caller set on Testname.
                if (string.IsNullOrWhiteSpace(Testname))
                {
                    MessageBox.Show(string.Format(string.Format(Resource1.canNotEmpty,Resource.testName)), Resource.error,
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    string[] msplit = Testname.Split('_');
                    // Needs at least five '_'-separated parts: "A_B_C_D_E" splits into 5 and
                    // passes, "A_B_C_D" into 4 and is rejected.
                    if (msplit == null || msplit.Count() <= 4)
                    {
                        MessageBox.Show(string.Format("测试名称{0}的关键字少于5个", Testname), Resource.error,
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Fields are joined with '#': remark "R", test "A_B_C_D_E", station "3" gives
                // "R#A_B_C_D_E#3".
                AllRemarkValue = AllRemarkValue + "#" + Testname + "#" + WorkstationNum;

                if (_listCapParam.Count > 0)
                {
                    string capParamAll = string.Empty;
                    foreach (var item in _listCapParam)
                    {
                        // Each parameter is name&step&capacity, appended with a leading '#';
                        // continuing the example, ("pack_Retention_capacity", 2, 1500) gives
                        // "R#A_B_C_D_E#3#pack_Retention_capacity&2&1500". The capacity uses the
                        // current culture's number format.
                        string capP = item.ParamName + "&" + item.stepID.ToString() + "&" + item.CapOKMin.ToString();
                        capParamAll = capParamAll + "#" + capP;
                    }
                    AllRemarkValue = AllRemarkValue + capParamAll;
                }
                // DialogResult is set only after every check has passed, so the caller sees OK
                // only with a full AllRemarkValue.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private void ToolStripMenuItemDel_Click(Object sender, EventArgs e)
        {
            try
            {
                // Keyed by row index, so a row reached twice is only removed once.
                var rowindexs = new Dictionary<int, DataGridViewRow>();
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // Selection is by full row, so SelectedRows is every row the user marked.
                foreach (DataGridViewRow row in dataGridViewRemark.SelectedRows)
                {
                    //如果是默认的备注的两行则不能删除
                    if (row.Cells[ColRemark.Index].Value.ToString() != Resource.CapParamUpload || rowindexs.ContainsKey(row.Index))
                    {
                        continue;
                    }
                    rowindexs.Add(row.Index, row);
                }
                foreach (var item in rowindexs)
                {
                    // Removal runs after the scan so the selected-row collection is not changed
                    // while it is being read.
                    dataGridViewRemark.Rows.Remove(item.Value);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private void dataGridViewRemark_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                var row = this.dataGridViewRemark.RowCount;
                // Runs on every cell validation, so after rows are added the newest bottom row is
                // again labelled as a parameter row.
                this.dataGridViewRemark.Rows[row - 1].Cells[this.ColRemark.Name].Value = Resource.CapParamUpload;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private void dataGridViewRemark_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The drop-down is only built in second-capacity mode, so other modes just return.
                if (_sysConfig.sysSet.StartModee != StartMode.SecondCapacity)
                {
                    return;
                }
                //第2列是参数名称，第3列的工步号，第4列是判定值。3到5行自定义列表
                if (dataGridViewRemark.CurrentCell.ColumnIndex == ColValue.Index &&
                    dataGridViewRemark.CurrentCell.RowIndex > 2
                    && CustomRemark)
                {
                    // Index 2 is the workstation row; rows past it are parameter rows, and only
                    // editable dialogs show the drop-down.
                    Rectangle rec = dataGridViewRemark.GetCellDisplayRectangle(dataGridViewRemark.CurrentCell.ColumnIndex, dataGridViewRemark.CurrentCell.RowIndex, false);
                    string cellText = string.Empty;
                    if (dataGridViewRemark.CurrentCell.Value != null)
                    {
                        cellText = dataGridViewRemark.CurrentCell.Value.ToString();
                    }
                    // If setting Text changes the selection, ComboBox_TextChanged runs and hides
                    // the overlay, so Visible is set true last.
                    cbCapParamType.Text = cellText;
                    cbCapParamType.Left = rec.Left;
                    cbCapParamType.Top = rec.Top;
                    cbCapParamType.Width = rec.Width;
                    cbCapParamType.Height = rec.Height;
                    cbCapParamType.Visible = true;
                }
                else
                {
                    cbCapParamType.Visible = false;
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr("dataGridViewRemark_CurrentCellChanged()" + exp.ToString());
            }
        }
        #region Designer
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
            // components holds the context menu, so disposing it also releases the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btOK = new System.Windows.Forms.Button();
            this.dataGridViewRemark = new CommonCtrl.DataGridViewNF();
            this.ColRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColStepNo = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.ColCapIsOK = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRemark)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(413, 231);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 27);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // dataGridViewRemark
            // 
            this.dataGridViewRemark.AllowUserToDeleteRows = false;
            this.dataGridViewRemark.AllowUserToResizeRows = false;
            this.dataGridViewRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRemark.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewRemark.bIntervalColor = false;
            this.dataGridViewRemark.bNeedDisableGray = false;
            this.dataGridViewRemark.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewRemark.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRemark.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewRemark.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRemark.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRemark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRemark.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColRemark,
            this.ColValue,
            this.ColStepNo,
            this.ColCapIsOK});
            this.dataGridViewRemark.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRemark.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRemark.EnableCellValueChanged = true;
            this.dataGridViewRemark.EnableHeadersVisualStyles = false;
            this.dataGridViewRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRemark.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dataGridViewRemark.Location = new System.Drawing.Point(7, 0);
            this.dataGridViewRemark.Name = "dataGridViewRemark";
            this.dataGridViewRemark.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRemark.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRemark.RowHeadersVisible = false;
            this.dataGridViewRemark.RowTemplate.Height = 23;
            this.dataGridViewRemark.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRemark.Size = new System.Drawing.Size(483, 225);
            this.dataGridViewRemark.TabIndex = 0;
            this.dataGridViewRemark.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewRemark_CellValidating);
            this.dataGridViewRemark.CurrentCellChanged += new System.EventHandler(this.dataGridViewRemark_CurrentCellChanged);
            // 
            // ColRemark
            // 
            this.ColRemark.HeaderText = "备注属性";
            this.ColRemark.Name = "ColRemark";
            this.ColRemark.ReadOnly = true;
            this.ColRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColValue
            // 
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColValue.HeaderText = "值";
            this.ColValue.Name = "ColValue";
            this.ColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColStepNo
            // 
            this.ColStepNo.HeaderText = "工步号";
            this.ColStepNo.Name = "ColStepNo";
            this.ColStepNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColStepNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColStepNo.TextInputType = InputType.UInt16;
            this.ColStepNo.Width = 70;
            // 
            // ColCapIsOK
            // 
            this.ColCapIsOK.HeaderText = "判定容量(mAh)";
            this.ColCapIsOK.Name = "ColCapIsOK";
            this.ColCapIsOK.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCapIsOK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColCapIsOK.TextInputType = InputType.Double;
            this.ColCapIsOK.Width = 80;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItemDel
            // 
            this.ToolStripMenuItemDel.Name = "ToolStripMenuItemDel";
            this.ToolStripMenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItemDel.Text = "删除";
            this.ToolStripMenuItemDel.Click += new System.EventHandler(this.ToolStripMenuItemDel_Click);
            // 
            // ViewRemark
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(499, 261);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.dataGridViewRemark);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ViewRemarkQuabeDor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "备注";
            this.Load += new System.EventHandler(this.ViewRemark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRemark)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrl.DataGridViewNF dataGridViewRemark;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
        private CommonCtrl.DataGridViewLimitTextBoxColumn ColStepNo;
        private CommonCtrl.DataGridViewLimitTextBoxColumn ColCapIsOK;
        #endregion
    }
}
