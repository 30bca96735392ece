/*
 * Shows one grid row per fixture so the operator can set a process folder, a formation-or-capacity
 * choice and tray codes, and stores them in the shared AutoLineConfig.DicStartInfo dictionary,
 * keyed by fixture number from 1. The constructor fills that dictionary with defaults when it is
 * missing, empty or short, then builds the rows from it. Load hides or shows columns by start
 * mode, so StartModee must be set before the form is first shown. OK copies the rows back and
 * writes the config file, while a five-second timer blanks the tray cells of fixtures whose
 * IsStart flag is set and resets that flag.
 */
using AutoLine;
using Common;
using Common.Resource;
using static Common.SystemSet;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BTS.Manual.TJ_Space
{
    public class GetStartInfo : Form
    {
        #region 成员变量
        /// <summary>
        /// Owning window whose AutoLineConfig supplies the fixture count, the DicStartInfo
        /// dictionary this form reads and writes, and the file name used on save.
        /// </summary>
        private BTS.MiniCell352.MiniCell _miniCellWnd;
        /// <summary>
        /// 启动模式：(0.不启动;1.启动左;2.启动右;3.启动全部)
        /// </summary>
        private Common.SystemSet.StartMode _startMode = Common.SystemSet.StartMode.NotStart;
        #endregion
        /// <summary>
        /// 夹具的测试类型
        /// </summary>
        private List<string> FixFormOrCapText
        {
            get
            {
                // Index 0 is formation and index 1 is capacity; Init and SaveDataGridView map
                // FromOrCap true to index 0 and false to index 1, so the order must stay.
                return new List<string>() { Resource.formation, Resource.cap };
            }
        }
        /// <summary>
        /// 夹具默认设置
        /// </summary>
        Dictionary<int, StartInfo> FixDefaultValue
        {
            get
            {
                // Builds a new dictionary on every read, with keys 1 to TotalFixCount each holding
                // a new StartInfo; e.g. TotalFixCount 3 gives keys 1, 2 and 3, and zero fixtures
                // gives an empty dictionary.
                Dictionary<int, StartInfo> dic = new Dictionary<int, StartInfo>();
                //对所有夹具初始化
                for (int i = 0; i < _miniCellWnd.AutoLineConfig.TotalFixCount; i++)
                {
                    StartInfo psi = new StartInfo();
                    if (!dic.ContainsKey(i + 1))
                    {
                        dic.Add(i + 1, psi);
                    }
                }
                return dic;
            }
        }

        #region 属性
        /// <summary>
        /// 启动模式
        /// </summary>
        public Common.SystemSet.StartMode StartModee
        {
            get { return _startMode; }
            set { _startMode = value; }
        }
        #endregion

        #region 构造
        public GetStartInfo(BTS.MiniCell352.MiniCell MiniCellWnd)
        {
            InitializeComponent();
            // Combo items are filled before Init writes combo cell values, so every value Init
            // assigns matches an item in the list.
            InitFormOrCapCombBox();
            _miniCellWnd = MiniCellWnd;
            this.Icon = Common.ProgramImage.Icon;
            this.timer1.Interval = 5000;
            this.timer1.Enabled = true;
            // Replacing a null or empty dictionary here keeps Init from reading Count on null.
            if (_miniCellWnd.AutoLineConfig.DicStartInfo == null || _miniCellWnd.AutoLineConfig.DicStartInfo.Count == 0)
            {
                _miniCellWnd.AutoLineConfig.DicStartInfo = FixDefaultValue;
            }
            Init();
            //刷新语言包
            RefreshLanguage();
        }
        #endregion
        #region 语言包
        public void RefreshLanguage()
        {
            //界面
            this.Text = Resource.testSetting;
            this.groupPanelTestSet.Text = Resource.testSetting;
            this.btnOK.Text = Resource.ok;
            this.lb_formationTips.Text = Resource.changedConfTip;

            //表头
            this.colFixtrueID.HeaderText = Resource.FixtureID;
            this.ProcessPath.HeaderText = Resource.FlowDir;
            this.RightTray.HeaderText = Resource.rightTrayCode;
            this.colFormOrCap.HeaderText = Resource.FormationOrCap;
            this.colTrayCode3.HeaderText = Resource.Tray + "3";
            this.colTrayCode4.HeaderText = Resource.Tray + "4";
            // Runs after the earlier RightTray assignment, so this is the header text that takes
            // effect.
            this.RightTray.HeaderText = Resource.TrayCode2 + "2";

        }
        #endregion

        /// <summary>
        /// Runs once when the form is first shown; modes not tested here keep the designer layout,
        /// with left, right and formation/capacity visible and trays 3 and 4 hidden.
        /// </summary>
        private void GetStartInfo_Load(object sender, EventArgs e)
        {
            //启动模式：
            //0.不启动;1.启动左;2.启动右;3.启动全部;96.启动老炉左通道;97.启动老炉右通道;98.启动老炉全部;99.启动左单通道;100.启动右单通道;101.启动右单通道
            if (_startMode == StartMode.OldLeft)//启动老炉左
            {
                colFormOrCap.Visible = false;
                RightTray.Visible = false;

                this.LeftTray.HeaderText = Resource.TrayCode2;
            }
            else if (_startMode == StartMode.SingleLeft || _startMode == StartMode.SingleRight || _startMode == StartMode.BothSingle)//单通道
            {
                colFormOrCap.Visible = false;
                RightTray.Visible = false;
                ProcessPath.Visible = false;

                this.LeftTray.HeaderText = Resource.TrayCode2;
            }
            else if (_startMode == StartMode.NIMHBattery)
            {
                colFormOrCap.Visible = false;
                colTrayCode3.Visible = true;
                colTrayCode4.Visible = true;

                // These headers are literal text rather than Resource values, and since Load runs
                // after RefreshLanguage they replace the translated headers.
                LeftTray.HeaderText = "托盘码1";
                RightTray.HeaderText = "托盘码2";
            }
        }

        /// <summary>
        /// 夹具为“化成”或者“容量”的String列表初始化
        /// </summary>
        public void InitFormOrCapCombBox()
        {
            try
            {
                colFormOrCap.Items.Clear();
                foreach (string i in FixFormOrCapText)
                {
                    colFormOrCap.Items.Add(i);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("InitFormOrCapCombBox函数异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 保存DataGridView的值
        /// </summary>
        public bool SaveDataGridView()
        {
            try
            {
                foreach (DataGridViewRow dataRow in dataGridViewTestSet.Rows)
                {
                    // A row that is skipped leaves its existing dictionary entry unchanged; on any
                    // exception the error is logged and false is returned, but rows already
                    // processed stay written.
                    StartInfo psObj = new StartInfo();
                    //镍氢电池，四个托盘码有一个为null则不新增启动信息
                    if (_startMode == StartMode.NIMHBattery)
                    {
                        if (dataRow.Cells[LeftTray.Name].Value == null
                            || dataRow.Cells[RightTray.Name].Value == null
                            || dataRow.Cells[colTrayCode3.Name].Value == null
                            || dataRow.Cells[colTrayCode4.Name].Value == null)
                        {
                            continue;
                        }
                    }
                    //左右托盘码都为null则不新增启动信息
                    else
                    {
                        // Cells blanked by the timer hold "" rather than null, so such a row is
                        // not skipped and is saved with empty tray codes.
                        if (dataRow.Cells[LeftTray.Name].Value == null
                        && dataRow.Cells[RightTray.Name].Value == null)
                        {
                            continue;
                        }
                    }
                    int key = int.Parse(dataRow.Cells[colFixtrueID.Name].Value.ToString());
                    // FromOrCap starts as formation and turns false only when the combo text
                    // equals the capacity entry exactly; any other text counts as formation.
                    psObj.FromOrCap = true;
                    if (string.Equals(dataRow.Cells[colFormOrCap.Name].Value.ToString(), FixFormOrCapText[1]))
                    {
                        psObj.FromOrCap = false;
                    }
                    psObj.StepFolder = dataRow.Cells[ProcessPath.Name].Value.ToString();
                    if (dataRow.Cells[LeftTray.Name].Value != null)
                    {
                        psObj.LeftTrayCode = dataRow.Cells[LeftTray.Name].Value.ToString();
                    }
                    if (dataRow.Cells[RightTray.Name].Value != null)
                    {
                        psObj.RightTrayCode = dataRow.Cells[RightTray.Name].Value.ToString();
                    }
                    if (dataRow.Cells[colTrayCode3.Name].Value != null)
                    {
                        psObj.TrayCode3 = dataRow.Cells[colTrayCode3.Name].Value.ToString();
                    }
                    if (dataRow.Cells[colTrayCode4.Name].Value != null)
                    {
                        psObj.TrayCode4 = dataRow.Cells[colTrayCode4.Name].Value.ToString();
                    }

                    // The stored entry is replaced by this new object, so fields the grid does not
                    // set, such as IsStart, take the StartInfo constructor's values.
                    if (_miniCellWnd.AutoLineConfig.DicStartInfo.ContainsKey(key))
                    {
                        _miniCellWnd.AutoLineConfig.DicStartInfo[key] = psObj;
                    }
                    else
                    {
                        _miniCellWnd.AutoLineConfig.DicStartInfo.Add(key, psObj);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SaveDataGridView函数异常:{0}", ex.ToString()));
                return false;
            }

        }

        /// <summary>
        /// 当点击×的时候不关闭界面
        /// </summary>
        /// <param name="e"></param>
        private void GetStartInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close request, including Close() from code; with the class style below
            // the user has no way to close the form, and OK only minimises it.
            e.Cancel = true;
        }

        // no close button
        private const int CP_NOCLOSE_BUTTON = 0x200;

        /// <summary>
        /// ORs the window-class style that disables the title-bar close button into the base
        /// parameters each time the handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams mycp = base.CreateParams;
                //去掉关闭按钮
                mycp.ClassStyle = mycp.ClassStyle | CP_NOCLOSE_BUTTON;
                return mycp;
            }
        }



        /// <summary>
        /// 每五秒钟刷新界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //刷新界面
            foreach (DataGridViewRow dataRow in dataGridViewTestSet.Rows)
            {
                StartInfo psObj = new StartInfo();

                // The fixture number is parsed back from the grid; for a started fixture the flag
                // is reset so each start blanks the row only once, and the dictionary keeps its
                // tray codes until OK saves again.
                int key = int.Parse(dataRow.Cells[colFixtrueID.Name].Value.ToString());
                //如果某夹具已经被启动
                if (_miniCellWnd.AutoLineConfig.DicStartInfo.ContainsKey(key) && _miniCellWnd.AutoLineConfig.DicStartInfo[key].IsStart)
                {
                    //清除启动标志和托盘码
                    _miniCellWnd.AutoLineConfig.DicStartInfo[key].IsStart = false;
                    dataRow.Cells[LeftTray.Name].Value = "";
                    dataRow.Cells[RightTray.Name].Value = "";
                    dataRow.Cells[colTrayCode3.Name].Value = "";
                    dataRow.Cells[colTrayCode4.Name].Value = "";
                }

            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            //初始化状态
            StartInfo _FixStartInfo = new StartInfo();
            //如果config文件中缺少夹具号则重新初始化
            if (_miniCellWnd.AutoLineConfig.DicStartInfo.Count < Math.Max(_miniCellWnd.AutoLineConfig.TotalFixCount, _miniCellWnd.AutoLineConfig.DicFixFormOrCap.Count))
            {
                // The dictionary is replaced wholesale, discarding saved entries; e.g. 10 fixtures
                // with 8 saved entries resets all 10. FixDefaultValue creates only TotalFixCount
                // keys, so if DicFixFormOrCap.Count is larger, the extra rows take the else branch
                // below.
                _miniCellWnd.AutoLineConfig.DicStartInfo = FixDefaultValue;
            }
            //创建DataGridView的行并赋值
            for (int i = 1; i <= Math.Max(_miniCellWnd.AutoLineConfig.TotalFixCount, _miniCellWnd.AutoLineConfig.DicFixFormOrCap.Count); i++)
            {
                //创建行
                dataGridViewTestSet.Rows.Add();
                //赋值
                DataGridViewRow dr = dataGridViewTestSet.Rows[dataGridViewTestSet.RowCount - 1];
                // Fixture numbers are 1-based; SaveDataGridView and the timer parse this cell back
                // as the dictionary key.
                dr.Cells[colFixtrueID.Name].Value = i;
                if (_miniCellWnd.AutoLineConfig.DicStartInfo.ContainsKey(i))
                {
                    dr.Cells[ProcessPath.Name].Value = _miniCellWnd.AutoLineConfig.DicStartInfo[i].StepFolder;
                    dr.Cells[LeftTray.Name].Value = _miniCellWnd.AutoLineConfig.DicStartInfo[i].LeftTrayCode;
                    dr.Cells[RightTray.Name].Value = _miniCellWnd.AutoLineConfig.DicStartInfo[i].RightTrayCode;
                    dr.Cells[colTrayCode3.Name].Value = _miniCellWnd.AutoLineConfig.DicStartInfo[i].TrayCode3;
                    dr.Cells[colTrayCode4.Name].Value = _miniCellWnd.AutoLineConfig.DicStartInfo[i].TrayCode4;
                    if (_miniCellWnd.AutoLineConfig.DicStartInfo[i].FromOrCap == true)
                    {
                        dr.Cells[colFormOrCap.Name].Value = FixFormOrCapText[0];
                    }
                    else
                    {
                        dr.Cells[colFormOrCap.Name].Value = FixFormOrCapText[1];
                    }
                }
                else
                {
                    dr.Cells[ProcessPath.Name].Value = string.Empty;
                    // Rows with no entry get an empty path and capacity, and their tray cells stay
                    // null so SaveDataGridView skips them until a tray code is typed.
                    dr.Cells[colFormOrCap.Name].Value = FixFormOrCapText[1];
                }
            }
        }

        #region 按钮事件

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // When saving rows fails, the config file is not written and the form stays in its
            // normal state.
            if (!SaveDataGridView())
                return;
            // Writes the whole AutoLineConfig, not only the start info, to the file named by
            // AutoLinee.
            AutoLineSysConfig.SaveConfig(_miniCellWnd.AutoLineConfig, _miniCellWnd.AutoLinee.ConfigFileName);
            // Minimising instead of closing keeps the form and its timer running.
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion
        #region 双击路径回车之后出发文件对话框
        private void dataGridViewTestSet_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridViewCell selectedCell = dataGridViewTestSet.CurrentCell;
            if (selectedCell == null)
                return;
            // ProcessPath is read-only, so this folder picker is the only way to change a path;
            // the check uses CurrentCell rather than the clicked point, and only an OK result
            // replaces the value.
            if (selectedCell.ColumnIndex == ProcessPath.Index)
            {
                CommonOpenFileDialog dlg = new CommonOpenFileDialog();
                dlg.IsFolderPicker = true;
                if (dlg.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    selectedCell.Value = dlg.FileName;
                }
                this.Focus();
            }
        }
        #endregion

        #region 界面设计
        private IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private GroupPanel groupPanelTestSet;
        private CommonCtrl.DataGridViewNF dataGridViewTestSet;
        private Button btnOK;
        private Label lb_formationTips;
        private DataGridViewTextBoxColumn colFixtrueID;
        private DataGridViewTextBoxColumn ProcessPath;
        private DataGridViewTextBoxColumn LeftTray;
        private DataGridViewTextBoxColumn RightTray;
        /// <summary>
        /// Combo column whose items come from InitFormOrCapCombBox, which must run before any cell
        /// value is assigned.
        /// </summary>
        private DataGridViewComboBoxColumn colFormOrCap;
        private DataGridViewTextBoxColumn colTrayCode3;
        private DataGridViewTextBoxColumn colTrayCode4;
        private DataGridViewTextBoxColumn colFill;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the timer tick, grid double-click, OK click, FormClosing and Load handlers; the
        /// fixture and path columns are read-only and users cannot add rows, so the rows are
        /// exactly those Init creates.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupPanelTestSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewTestSet = new CommonCtrl.DataGridViewNF();
            this.btnOK = new System.Windows.Forms.Button();
            this.lb_formationTips = new System.Windows.Forms.Label();
            this.colFixtrueID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProcessPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeftTray = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RightTray = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormOrCap = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTrayCode3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrayCode4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanelTestSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestSet)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupPanelTestSet
            // 
            this.groupPanelTestSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelTestSet.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelTestSet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelTestSet.Controls.Add(this.dataGridViewTestSet);
            this.groupPanelTestSet.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelTestSet.DrawTitleBox = false;
            this.groupPanelTestSet.Location = new System.Drawing.Point(12, 12);
            this.groupPanelTestSet.Name = "groupPanelTestSet";
            this.groupPanelTestSet.Size = new System.Drawing.Size(652, 342);
            this.groupPanelTestSet.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelTestSet.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelTestSet.Style.BackColorGradientAngle = 90;
            this.groupPanelTestSet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTestSet.Style.BorderBottomWidth = 1;
            this.groupPanelTestSet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelTestSet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTestSet.Style.BorderLeftWidth = 1;
            this.groupPanelTestSet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTestSet.Style.BorderRightWidth = 1;
            this.groupPanelTestSet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTestSet.Style.BorderTopWidth = 1;
            this.groupPanelTestSet.Style.CornerDiameter = 4;
            this.groupPanelTestSet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelTestSet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelTestSet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelTestSet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTestSet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTestSet.TabIndex = 78;
            this.groupPanelTestSet.Text = "测试设置";
            // 
            // dataGridViewTestSet
            // 
            this.dataGridViewTestSet.AllowUserToAddRows = false;
            this.dataGridViewTestSet.AllowUserToResizeColumns = false;
            this.dataGridViewTestSet.AllowUserToResizeRows = false;
            this.dataGridViewTestSet.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewTestSet.bIntervalColor = false;
            this.dataGridViewTestSet.bNeedDisableGray = false;
            this.dataGridViewTestSet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTestSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTestSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTestSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTestSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFixtrueID,
            this.ProcessPath,
            this.LeftTray,
            this.RightTray,
            this.colFormOrCap,
            this.colTrayCode3,
            this.colTrayCode4,
            this.colFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTestSet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTestSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewTestSet.EnableCellValueChanged = true;
            this.dataGridViewTestSet.EnableHeadersVisualStyles = false;
            this.dataGridViewTestSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewTestSet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTestSet.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewTestSet.Name = "dataGridViewTestSet";
            this.dataGridViewTestSet.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTestSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTestSet.RowHeadersVisible = false;
            this.dataGridViewTestSet.RowTemplate.Height = 23;
            this.dataGridViewTestSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewTestSet.Size = new System.Drawing.Size(640, 299);
            this.dataGridViewTestSet.TabIndex = 71;
            this.dataGridViewTestSet.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewTestSet_MouseDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(497, 384);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 79;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lb_formationTips
            // 
            this.lb_formationTips.AutoEllipsis = true;
            this.lb_formationTips.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_formationTips.ForeColor = System.Drawing.Color.Red;
            this.lb_formationTips.Location = new System.Drawing.Point(10, 384);
            this.lb_formationTips.Name = "lb_formationTips";
            this.lb_formationTips.Size = new System.Drawing.Size(259, 18);
            this.lb_formationTips.TabIndex = 80;
            this.lb_formationTips.Text = "注:修改配置之后请点击确定按钮";
            // 
            // colFixtrueID
            // 
            this.colFixtrueID.FillWeight = 91.37056F;
            this.colFixtrueID.HeaderText = "夹具号";
            this.colFixtrueID.Name = "colFixtrueID";
            this.colFixtrueID.ReadOnly = true;
            this.colFixtrueID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFixtrueID.Width = 70;
            // 
            // ProcessPath
            // 
            this.ProcessPath.HeaderText = "流程路径";
            this.ProcessPath.Name = "ProcessPath";
            this.ProcessPath.ReadOnly = true;
            this.ProcessPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ProcessPath.Width = 180;
            // 
            // LeftTray
            // 
            this.LeftTray.HeaderText = "左托盘码";
            this.LeftTray.Name = "LeftTray";
            this.LeftTray.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // RightTray
            // 
            this.RightTray.HeaderText = "右托盘码";
            this.RightTray.Name = "RightTray";
            this.RightTray.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colFormOrCap
            // 
            this.colFormOrCap.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colFormOrCap.FillWeight = 108.6294F;
            this.colFormOrCap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFormOrCap.HeaderText = "化成/容量";
            this.colFormOrCap.MinimumWidth = 10;
            this.colFormOrCap.Name = "colFormOrCap";
            // 
            // colTrayCode3
            // 
            this.colTrayCode3.HeaderText = "托盘3";
            this.colTrayCode3.Name = "colTrayCode3";
            this.colTrayCode3.Visible = false;
            // 
            // colTrayCode4
            // 
            this.colTrayCode4.HeaderText = "托盘4";
            this.colTrayCode4.Name = "colTrayCode4";
            this.colTrayCode4.Visible = false;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GetStartInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 428);
            this.Controls.Add(this.lb_formationTips);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupPanelTestSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GetStartInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "测试设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetStartInfo_FormClosing);
            this.Load += new System.EventHandler(this.GetStartInfo_Load);
            this.groupPanelTestSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
