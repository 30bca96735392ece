/*
 * Lets the user edit a list of MES upload parameters in a grid and, in one start mode, set the
 * step for the four DCIR values, then writes the result back into the list it was given. The
 * constructor fills the grid from that list and shows or hides controls by start mode. Load then
 * fills the parameter-type drop-down with the types allowed for that mode. Grid edit events keep
 * each row consistent: changing the type resets and greys the unit and step cells, and unit edits
 * go through a short-lived combo box. On OK, Apply reads the grid into a scratch list and
 * validates it; only if that passes does GetConfig read the grid again into the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Common.Resource;
using static Common.SysSet;
using static Common.MiniCellConfig;

namespace BTS.MiniCell352.Config
{
    public partial class UploadParamSetWnd : Form
    {

        #region 属性

        /// <summary>
        /// System configuration handed in by the caller. SetConfig, ControlHidingSettings and
        /// InitStepValueCombBox all read SysConfig.sysSet.StartModee, so it must be non-null before
        /// the constructor reaches SetConfig.
        /// </summary>
        public SysConfigParam SysConfig
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds the caller's own list reference, not a copy. btnOK_Click clears and refills it in
        /// place, so the caller sees the edited parameters through the list it passed in.
        /// </summary>
        private List<UploadParam> _listParam = new List<UploadParam>();
        /// <summary>
        /// 传入的上传MES参数配置列表引用
        /// </summary>
        public List<UploadParam> ListParam
        {
            get { return _listParam; }
            set { _listParam = value; }
        }

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="listParam">上传参数配置列表</param>
        /// <param name="sysConfig">系统配置</param>
        public UploadParamSetWnd(List<UploadParam> listParam,SysConfigParam sysConfig)
        {
            InitializeComponent();

            Icon = ProgramImage.Icon;
            _listParam = listParam;
            // SysConfig has to be assigned before SetConfig runs, because ControlHidingSettings
            // inside it branches on the start mode.
            SysConfig = sysConfig;

            RefreshLanguage();
            SetConfig();                                    // 设置界面显示
        }

        #endregion

        #region 事件

        private void UploadParamSetWnd_Load(object sender, EventArgs e)
        {
            // Runs after the constructor's SetConfig has already written type names into the grid.
            // Until this call the type column's Items list is empty, so earlier cell values don't
            // match any item. The empty DataError handler absorbs the errors the grid raises for
            // such values.
            InitStepValueCombBox();
        }

        /// <summary>
        /// Rebuilds the drop-down items of the parameter-type column from the start mode. 电阻电池 and
        /// 其他 each get their own manual list; every other mode gets AllUploadParamType. Items are
        /// display texts from UploadParam.Text, and GetConfig maps them back with TextToType.
        /// </summary>
        private void InitStepValueCombBox() {
            foreach (var item in dataGridViewUploadParam.Columns)
            {
                var c = item as DataGridViewComboBoxColumn;
                // The loop visits every column but changes only the combo box column whose index
                // equals the type column's index.
                if (c != null && c.Index == colUploadParamType.Index)
                {
                    c.Items.Clear();
                    UploadParam.UploadParamType[] pcs;
                    if (SysConfig.sysSet.StartModee == setModee.电阻电池)
                    {
                        pcs = UploadParam.UploadParamTypeDZDS_Manual;
                    }
                    else if (SysConfig.sysSet.StartModee == setModee.其他)
                    {
                        pcs = UploadParam.UploadParamTypeQT_Manual;
                    }
                    else
                    {
                        pcs = UploadParam.AllUploadParamType;
                    }
                    foreach (UploadParam.UploadParamType pc in pcs)
                    {
                        c.Items.Add(UploadParam.Text(pc));
                    }
                }
            }
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            //基本设置
            Text = Resource.uploadParamSet;
            // These assignments overwrite the Chinese texts set in the designer with localized
            // Resource strings. They therefore run after InitializeComponent.
            grpUploadMesParam.Text = Resource.uploadMesParam;
            colUploadParamIndex.HeaderText = Resource.index;
            colUploadParamType.HeaderText = Resource.param;
            colUploadParamUnit.HeaderText = Resource.unit;
            colUploadParamMesFieldName.HeaderText = Resource.fieldname;
            colUploadParamStep.HeaderText = Resource.stepID;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
            ToolStripMenuItemAdd.Text = Resource.add;
            ToolStripMenuItemDelete.Text = Resource.delete;

            //dcr设置
            gbDcrI2.Text = Resource.CurI2Value;
            // Each DCR group reuses the same four resources (The, Cycle, msRec, TRec) for its
            // prefix and suffix labels. Only the group titles differ.
            lblDcrICycle2.Text = Resource.Cycle;
            lblDcrICycleFrom2.Text = Resource.The;
            lblI2Time.Text = Resource.msRec;
            rbI2Time.Text = Resource.The;
            lblI2Seq.Text = Resource.TRec;
            rbI2Seq.Text = Resource.The;
            rbI2LastRecord.Text = Resource.LastRecord;
            rbI2FirstRecord.Text = Resource.FirstRecord;
            lblDcrIStep2.Text = Resource.step;
            lblDcrIStepFrom2.Text = Resource.The;

            gbDcrV2.Text = Resource.Volt2Value;
            lblDcrV2Cycle.Text = Resource.Cycle;
            lblDcrV2CycleFrom.Text = Resource.The;
            lblV2Time.Text = Resource.msRec;
            rbV2Time.Text = Resource.The;
            lblV2Seq.Text = Resource.TRec;
            rbV2Seq.Text = Resource.The;
            rbV2LastRecord.Text = Resource.LastRecord;
            rbV2FirstRecord.Text = Resource.FirstRecord;
            lblDcrV2Step.Text = Resource.step;
            lblDcrV2StepFrom.Text = Resource.The;

            gbDcrI1.Text = Resource.CurIValue;
            lblDcrICycle.Text = Resource.Cycle;
            lblDcrICycleFrom.Text = Resource.The;
            lblI1Time.Text = Resource.msRec;
            rbI1Time.Text = Resource.The;
            lblI1Seq.Text = Resource.TRec;
            rbI1Seq.Text = Resource.The;
            rbI1LastRecord.Text = Resource.LastRecord;
            rbI1FirstRecord.Text = Resource.FirstRecord;
            lblDcrIStep.Text = Resource.step;
            lblDcrIStepFrom.Text = Resource.The;

            gbDcrV1.Text = Resource.Volt1Value;
            lblDcrV1Cycle.Text = Resource.Cycle;
            lblDcrV1CycleFrom.Text = Resource.The;
            lblV1Time.Text = Resource.msRec;
            rbV1Time.Text = Resource.The;
            lblV1Seq.Text = Resource.TRec;
            rbV1Seq.Text = Resource.The;
            rbV1LastRecord.Text = Resource.LastRecord;
            rbV1FirstRecord.Text = Resource.FirstRecord;
            lblDcrV1Step.Text = Resource.step;
            lblDcrV1StepFrom.Text = Resource.The;
        }

        /// <summary>
        /// 应用操作
        /// </summary>
        /// <returns>执行成功则返回true,否则返回false</returns>
        private bool Apply()
        {
            // Validates without touching the caller's list. GetConfig fills a fresh scratch list,
            // and the method returns false after the first error, showing a message that names the
            // 1-based row. Any exception is logged and also yields false, so btnOK_Click keeps the
            // dialog open.
            try
            {
                List<UploadParam> paramList = new List<UploadParam>();
                GetConfig(paramList);          // 获取界面配置

                // An empty grid is rejected outright. Saving needs at least one parameter row.
                if (paramList == null || paramList.Count == 0)
                {
                    MessageBox.Show(Resource.noAddUploadParam, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                List<string> fieldNameList = new List<string>();
                //检查参数配置
                for (int i = 0; i < paramList.Count; i++)
                {
                    UploadParam item = paramList[i];
                    //检查参数类型
                    if (item.ParamType == UploadParam.UploadParamType.None)
                    {
                        MessageBox.Show($"{Resource.rowNo} {i + 1} " + string.Format(Resource1.NotSet, colUploadParamType.HeaderText), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    //检查有单位的参数类型是否设置了正确的单位
                    if (UploadParam.HaveUnit(item.ParamType))
                    {
                        // For a type that has units, the unit must be set and must be one of that
                        // type's allowed units. For example, a unit text that Unit.GetIndex maps
                        // to None fails the first check. A valid unit belonging to another
                        // parameter fails the second check.
                        if (item.UnitType == Unit.UnitIndex.None)
                        {
                            MessageBox.Show($"{Resource.rowNo} {i + 1} " + string.Format(Resource1.NotSet, colUploadParamUnit.HeaderText), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        if (!UploadParam.GetUnitIndex(item.ParamType).Contains(item.UnitType))
                        {
                            MessageBox.Show($"{Resource.rowNo} {i + 1} " + string.Format(Resource2.unitTypeNotMatchParam, UploadParam.Text(item.ParamType), Unit.GetUnit(item.UnitType)), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    // Field names are checked only while the field-name column is visible. It is
                    // hidden in 其他 mode, where the name cells are null.
                    if (colUploadParamMesFieldName.Visible)
                    {
                        //检查字段栏是否填写,应对开合破环环境需求中,没有字段栏问题
                        if (string.IsNullOrWhiteSpace(item.FieldName))
                        {
                            MessageBox.Show($"{Resource.rowNo} {i + 1} " + string.Format(Resource1.NotSet, colUploadParamMesFieldName.HeaderText), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // fieldNameList collects names of rows already checked. With names A, B,
                        // A, the third row is reported as a repeat of A. The comparison is the
                        // ordinal string comparison of List.Contains.
                        if (fieldNameList.Contains(item.FieldName))
                        {
                            MessageBox.Show($"{Resource.rowNo} {i + 1} " + string.Format(Resource1.RepeatFieldName, item.FieldName), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    //检查是否填写步号
                    if (UploadParam.HaveStepNum(item.ParamType))
                    {
                        if (string.IsNullOrWhiteSpace(item.Step))
                        {
                            MessageBox.Show($"{Resource.rowNo} {i + 1} " + string.Format(Resource1.NotSet, colUploadParamStep.HeaderText), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        uint stepNum;
                        // The step must parse as an unsigned integer greater than zero. "0" is
                        // rejected even though the column's text box accepts non-negative
                        // integers, and "-1" or "abc" fail TryParse.
                        if (!uint.TryParse(item.Step, out stepNum) || stepNum <= 0)
                        {
                            MessageBox.Show($"{Resource.rowNo} {i + 1} " + string.Format(Resource1.formatError, colUploadParamStep.HeaderText), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    //检查是否填写了dcr参数
                    if (item.ParamType == UploadParam.UploadParamType.DCIR)
                    {
                        // GetConfig sets all four DCR condition objects to null when any of the
                        // DCR boxes fails to parse. This check is how such a failure reaches the
                        // user instead of being saved.
                        if (item.DcrParamV1 == null || item.DcrParamV2 == null || item.DcrParamI1 == null || item.DcrParamI2 == null)
                        {
                            MessageBox.Show(Resource.dcrParaNotConfig, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    // Added for every row, including rows whose field name is null while the
                    // column is hidden. Duplicates are only looked for when the column is visible.
                    fieldNameList.Add(item.FieldName);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 设置UI
        /// </summary>
        private void SetConfig()
        {
            // Must run before the rows are filled. The branches below test
            // colUploadParamMesFieldName.Visible, which ControlHidingSettings sets from the start
            // mode.
            ControlHidingSettings();
            dataGridViewUploadParam.Rows.Clear();

            if (_listParam != null)
            {
                UploadParam dcParam = null;
                for (int i = 0; i < _listParam.Count; i++)
                {
                    UploadParam item = _listParam[i];
                    // Rows are added one per list entry in list order. The index column gets the
                    // 1-based position as an int, whereas RefreshIndex later writes strings.
                    int rowIndex = dataGridViewUploadParam.Rows.Add();
                    DataGridViewRow row = dataGridViewUploadParam.Rows[rowIndex];
                    int index = i + 1;
                    row.Cells[colUploadParamIndex.Name].Value = index;
                    string paramTypeName = UploadParam.Text(item.ParamType);
                    row.Cells[colUploadParamType.Name].Value = paramTypeName;
                    //dcr参数
                    if (item.ParamType == UploadParam.UploadParamType.DCIR)
                    {
                        // If several rows are DCIR, the last one wins. Only its DCR settings are
                        // shown in the tab.
                        dcParam = item;
                    }
                    //单位
                    if (UploadParam.HaveUnit(item.ParamType))
                    {
                        string unitText = Unit.GetUnit(item.UnitType);
                        row.Cells[colUploadParamUnit.Name].Value = unitText;
                        // Unit cells of types without a unit are emptied and painted grey.
                        // CellBeginEdit also refuses to edit them, so grey marks a cell the user
                        // cannot change.
                        row.Cells[colUploadParamUnit.Name].Style.BackColor = dataGridViewUploadParam.DefaultCellStyle.BackColor;
                    }
                    else
                    {
                        row.Cells[colUploadParamUnit.Name].Value = null;
                        row.Cells[colUploadParamUnit.Name].Style.BackColor = Color.Gray;
                    }
                    //上传字段名
                    if (colUploadParamMesFieldName.Visible)
                    {
                        string fieldName = item.FieldName == null ? string.Empty : item.FieldName;
                        row.Cells[colUploadParamMesFieldName.Name].Value = fieldName;
                    }
                    else
                    {
                        row.Cells[colUploadParamMesFieldName.Name].Value = null;
                        row.Cells[colUploadParamMesFieldName.Name].Style.BackColor = Color.Gray;
                    }

                    //指定步
                    if (UploadParam.HaveStepNum(item.ParamType))
                    {
                        string time = item.Step;
                        row.Cells[colUploadParamStep.Name].Value = time;
                        row.Cells[colUploadParamStep.Name].Style.BackColor = dataGridViewUploadParam.DefaultCellStyle.BackColor;
                    }
                    else
                    {
                        row.Cells[colUploadParamStep.Name].Value = null;
                        row.Cells[colUploadParamStep.Name].Style.BackColor = Color.Gray;
                    }
           
                }

                //取出其中的dcr参数
                if (dcParam != null && SysConfig.sysSet.StartModee == setModee.其他)
                {
                    // Only the step IDs are restored. Every source is forced back to last record
                    // whatever T was stored, matching the controls left visible in this mode. A
                    // null condition gives a null Text, which leaves the box empty.
                    tbV1Step.Text = dcParam.DcrParamV1?.StepID.ToString();
                    rbV1LastRecord.Checked = true;
                    tbV2Step.Text = dcParam.DcrParamV2?.StepID.ToString();
                    rbV2LastRecord.Checked = true;
                    tbI1Step.Text = dcParam.DcrParamI1?.StepID.ToString();
                    rbI1LastRecord.Checked = true;
                    tbI2Step.Text = dcParam.DcrParamI2?.StepID.ToString();
                    rbI2LastRecord.Checked = true;
                }
            }
        }

        /// <summary>
        /// 控件隐藏设置
        /// </summary>
        private void ControlHidingSettings()
        {
            // In 其他 mode the field-name column is hidden, the type column fills the freed width,
            // and the DCIR tab is shown. The form height becomes the group height plus the tab
            // height plus 100; with the designer sizes that is 261 + 443 + 100 = 804.
            if (SysConfig.sysSet.StartModee == setModee.其他)
            {
                this.colUploadParamMesFieldName.Visible = false;
                this.colUploadParamType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.tcOterParamSetting.Visible = true;
                this.Size = new Size(this.Width, this.grpUploadMesParam.Height + this.tcOterParamSetting.Height+100);
                // Within each DCR group only controls tagged step or lastRecord stay visible: the
                // 第 label, step box, step label and last-record button. The first-record,
                // sequence, time and cycle controls are hidden, so last record is the only source
                // the user can keep.
                foreach (var tab in new DevComponents.DotNetBar.Controls.GroupPanel[] { gbDcrV1, gbDcrV2, gbDcrI2, gbDcrI1 })
                {
                    foreach (var item in tab.Controls)
                    {
                        Control c = item as Control;
                        if (item != null)
                        {
                            var tag = c.Tag as string;
                            if (tag != "step" && tag != "lastRecord")
                                c.Visible = false;
                        }
                    }
                }

            }
            else {
                // In the other modes the tab is hidden and its 443-pixel height is taken off the
                // form, so the buttons anchored at the bottom move up with it.
                this.tcOterParamSetting.Visible = false;
                this.Size = new Size(this.Width, this.Height - this.tcOterParamSetting.Height);
            }
        }

        /// <summary>
        /// 获取界面上的配置
        /// </summary>
        /// <param name="list">上传参数配置列表</param>
        private void GetConfig(List<UploadParam> list)
        {
            // Clears the given list and appends one UploadParam per grid row, in row order. Cell
            // texts are turned back into enums with TextToType and Unit.GetIndex, and null cells
            // go in as null strings. An exception outside the DCR block is logged and leaves the
            // list holding only the rows read so far.
            try
            {
                list.Clear();
                for (int i = 0; i < dataGridViewUploadParam.Rows.Count; i++)
                {
                    DataGridViewRow row = dataGridViewUploadParam.Rows[i];
                    UploadParam item = new UploadParam();
                    //参数类型
                    item.ParamType = UploadParam.TextToType(row.Cells[colUploadParamType.Index].Value?.ToString());
                    //单位
                    item.UnitType = Unit.GetIndex(row.Cells[colUploadParamUnit.Index].Value?.ToString());
                    //上传字段名
                    item.FieldName = row.Cells[colUploadParamMesFieldName.Index].Value?.ToString();
                    //步号
                    item.Step = row.Cells[colUploadParamStep.Index].Value?.ToString();
                    //dcr参数
                    if (item.ParamType == UploadParam.UploadParamType.DCIR)
                    {
                        // The DCR controls are read only for a DCIR row. The same four groups are
                        // read for every DCIR row, so all DCIR rows receive equal settings.
                        DcrCndParam dcV1 = null;
                        DcrCndParam dcV2 = null;
                        DcrCndParam dcI1 = null;
                        DcrCndParam dcI2 = null;
                        try
                        {
                            //取dv1参数
                            dcV1 = new DcrCndParam();
                            // The checked radio button picks the record type. N is parsed only for
                            // sequence and time, and StepID is always parsed. CycleID is set only
                            // when its box is non-blank. An empty step box makes int.Parse throw.
                            if (rbV1FirstRecord.Checked)
                            {
                                dcV1.T = DcrCndParam.type.first;
                            }
                            else if (rbV1LastRecord.Checked)
                            {
                                dcV1.T = DcrCndParam.type.last;
                            }
                            else if (rbV1Seq.Checked)
                            {
                                dcV1.T = DcrCndParam.type.sequence;
                                dcV1.N = uint.Parse(tbV1Seq.Text);
                            }
                            else if (rbV1Time.Checked)
                            {
                                dcV1.T = DcrCndParam.type.timestamp;
                                dcV1.N = uint.Parse(tbV1Time.Text);
                            }
                            dcV1.StepID = int.Parse(tbV1Step.Text);
                            if (!string.IsNullOrWhiteSpace(tbV1Cycle.Text))
                            {
                                dcV1.CycleID = int.Parse(tbV1Cycle.Text);
                            }

                            //取dv2参数
                            dcV2 = new DcrCndParam();
                            if (rbV2FirstRecord.Checked)
                            {
                                dcV2.T = DcrCndParam.type.first;
                            }
                            else if (rbV2LastRecord.Checked)
                            {
                                dcV2.T = DcrCndParam.type.last;
                            }
                            else if (rbV2Seq.Checked)
                            {
                                dcV2.T = DcrCndParam.type.sequence;
                                dcV2.N = uint.Parse(tbV2Seq.Text);
                            }
                            else if (rbV2Time.Checked)
                            {
                                dcV2.T = DcrCndParam.type.timestamp;
                                dcV2.N = uint.Parse(tbV2Time.Text);
                            }
                            dcV2.StepID = int.Parse(tbV2Step.Text);
                            if (!string.IsNullOrWhiteSpace(tbV2Cycle.Text))
                            {
                                dcV2.CycleID = int.Parse(tbV2Cycle.Text);
                            }

                            //取di1参数
                            dcI1 = new DcrCndParam();
                            if (rbI1FirstRecord.Checked)
                            {
                                dcI1.T = DcrCndParam.type.first;
                            }
                            else if (rbI1LastRecord.Checked)
                            {
                                dcI1.T = DcrCndParam.type.last;
                            }
                            else if (rbI1Seq.Checked)
                            {
                                dcI1.T = DcrCndParam.type.sequence;
                                dcI1.N = uint.Parse(tbI1Seq.Text);
                            }
                            else if (rbI1Time.Checked)
                            {
                                dcI1.T = DcrCndParam.type.timestamp;
                                dcI1.N = uint.Parse(tbI1Time.Text);
                            }
                            dcI1.StepID = int.Parse(tbI1Step.Text);
                            if (!string.IsNullOrWhiteSpace(tbI1Cycle.Text))
                            {
                                dcI1.CycleID = int.Parse(tbI1Cycle.Text);
                            }

                            //取di2参数
                            dcI2 = new DcrCndParam();
                            if (rbI2FirstRecord.Checked)
                            {
                                dcI2.T = DcrCndParam.type.first;
                            }
                            else if (rbI2LastRecord.Checked)
                            {
                                dcI2.T = DcrCndParam.type.last;
                            }
                            else if (rbI2Seq.Checked)
                            {
                                dcI2.T = DcrCndParam.type.sequence;
                                dcI2.N = uint.Parse(tbI2Seq.Text);
                            }
                            else if (rbI2Time.Checked)
                            {
                                dcI2.T = DcrCndParam.type.timestamp;
                                dcI2.N = uint.Parse(tbI2Time.Text);
                            }
                            dcI2.StepID = int.Parse(tbI2Step.Text);
                            if (!string.IsNullOrWhiteSpace(tbI2Cycle.Text))
                            {
                                dcI2.CycleID = int.Parse(tbI2Cycle.Text);
                            }
                        }
                        catch (Exception ex)
                        {
                            // One bad box voids all four conditions, not only the one that failed.
                            // Apply then reports dcrParaNotConfig for the row.
                            dcI2 = null;
                            dcI1 = null;
                            dcV2 = null;
                            dcV1 = null;
                            LogFile.LogErr($"dcr参数配置错误:{ex}");
                        }
                        item.DcrParamV1 = dcV1;
                        item.DcrParamV2 = dcV2;
                        item.DcrParamI1 = dcI1;
                        item.DcrParamI2 = dcI2;
                    }
                    list.Add(item);
                }

            }
            catch (Exception ex)

            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Apply reads and checks the grid first. The caller's list is written only after
                // the whole grid validates, so a rejected attempt leaves it unchanged.
                if (!Apply())   	// 检查参数
                {
                    return;
                }

                // A null list from the constructor is replaced with a new one. The caller then has
                // to read it back through ListParam, since its own variable still holds null.
                if (_listParam == null)
                {
                    _listParam = new List<UploadParam>();
                }
                // Reads the grid a second time, now into the caller's list. DialogResult.OK is
                // what tells the caller to use it.
                GetConfig(_listParam);          // 获取界面配置
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing the grid back. _listParam is never touched unless OK passes
            // validation.
            this.Close();
        }

        /// <summary>
        /// Combo box built for the unit cell currently being edited. CellEndEdit copies its text
        /// into the cell, disposes it and resets this to null.
        /// </summary>
        private Control _editCtrl;

        private void dataGridViewUploadParam_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The grid reuses its editing ComboBox across edits. Removing the handler before
                // adding it keeps one subscription instead of one more per edit.
                if (dataGridViewUploadParam.CurrentCell.ColumnIndex == colUploadParamType.Index)
                {
                    ComboBox cmb = (ComboBox)e.Control;
                    cmb.SelectedIndexChanged -= new EventHandler(ParamTypeComboBox_SelectedIndexChanged);
                    cmb.SelectedIndexChanged += new EventHandler(ParamTypeComboBox_SelectedIndexChanged);
                }
                else if (dataGridViewUploadParam.CurrentCell.ColumnIndex == colUploadParamUnit.Index)
                {
                    // The unit column is a text column, so a fresh drop-down list is put into the
                    // editing panel in place of the text box. Its items are the allowed unit
                    // strings for the row's current type.
                    var ctrl = new ComboBox();
                    ctrl.DropDownStyle = ComboBoxStyle.DropDownList;
                    ctrl.FlatStyle = FlatStyle.Flat;
                    ctrl.Dock = DockStyle.Fill;

                    ctrl.Items.Clear();
                    int rowIndex = dataGridViewUploadParam.CurrentCell.RowIndex;
                    foreach (var unit in UploadParam.GetUnitIndexStr(UploadParam.TextToType(dataGridViewUploadParam.Rows[rowIndex].Cells[colUploadParamType.Index].Value?.ToString())))
                    {
                        ctrl.Items.Add(unit);
                    }

                    string val = dataGridViewUploadParam.CurrentCell.Value?.ToString();
                    // Keeps the cell's unit if it is allowed for the type, otherwise selects the
                    // first allowed unit. If the type has no units, SelectedIndex = 0 throws, and
                    // the catch below logs it.
                    if (ctrl.Items.Contains(val))
                    {
                        ctrl.Text = val;
                    }
                    else
                    {
                        ctrl.SelectedIndex = 0;
                    }

                    _editCtrl = ctrl;

                    dataGridViewUploadParam.EditingPanel.Controls.Clear();
                    dataGridViewUploadParam.EditingPanel.Controls.Add(_editCtrl);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fires while the type drop-down is open, before the cell value is committed. So
        /// CurrentCell.Value still holds the old type text to compare with.
        /// </summary>
        private void ParamTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            int columnIndex = dataGridViewUploadParam.CurrentCell.ColumnIndex;              //当前列索引
            int rowIndex = dataGridViewUploadParam.CurrentCell.RowIndex;	            //当前行索引
            if (colUploadParamType.Index == dataGridViewUploadParam.Columns[columnIndex].Index)
            {
                string newString = cmb.Text;
                string oldString = string.Empty;
                if (dataGridViewUploadParam.CurrentCell.Value != null)
                {
                    oldString = dataGridViewUploadParam.CurrentCell.Value?.ToString();
                }
                // Nothing is reset when the same type is picked again. Otherwise the unit becomes
                // the new type's first allowed unit, or null when it has none.
                if (newString != oldString)
                {
                    UploadParam.UploadParamType newType = UploadParam.TextToType(newString);
                    //重新设置单位
                    var listUnit = UploadParam.GetUnitIndexStr(newType);
                    dataGridViewUploadParam.Rows[rowIndex].Cells[colUploadParamUnit.Index].Value = listUnit.FirstOrDefault();

                    if (!UploadParam.HaveUnit(newType))
                    {
                        dataGridViewUploadParam.Rows[rowIndex].Cells[colUploadParamUnit.Index].Value = null;
                        dataGridViewUploadParam.Rows[rowIndex].Cells[colUploadParamUnit.Index].Style.BackColor = Color.Gray;
                    }
                    else
                    {
                        dataGridViewUploadParam.Rows[rowIndex].Cells[colUploadParamUnit.Index].Style.BackColor = Color.White;
                    }

                    // The step cell is cleared only when the new type takes no step. A type that
                    // takes a step keeps any step typed for the old type.
                    if (!UploadParam.HaveStepNum(newType))
                    {
                        dataGridViewUploadParam.Rows[rowIndex].Cells[colUploadParamStep.Index].Value = null;
                        dataGridViewUploadParam.Rows[rowIndex].Cells[colUploadParamStep.Index].Style.BackColor = Color.Gray;
                    }
                    else
                    {
                        dataGridViewUploadParam.Rows[rowIndex].Cells[colUploadParamStep.Index].Style.BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Left empty so that value errors, such as type texts set before the drop-down items
        /// exist, raise no error dialog from the grid.
        /// </summary>
        private void dataGridViewUploadParam_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 单元格开始编辑事件
        /// </summary>
        private void dataGridViewUploadParam_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Stops editing of unit or step cells whose row type has no unit or takes no step;
                // these are the grey cells. On a new row the type cell is null, so ToString
                // throws, is logged, and the edit is allowed.
                if (e.ColumnIndex == colUploadParamUnit.Index || e.ColumnIndex == colUploadParamStep.Index)
                {
                    UploadParam.UploadParamType type = UploadParam.TextToType(dataGridViewUploadParam.Rows[e.RowIndex].Cells[colUploadParamType.Name].Value.ToString());
                    if (e.ColumnIndex == colUploadParamUnit.Index)
                    {
                        if (!UploadParam.HaveUnit(type))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    if (e.ColumnIndex == colUploadParamStep.Index)
                    {
                        if (!UploadParam.HaveStepNum(type))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格结束编辑事件
        /// </summary>        
        private void dataGridViewUploadParam_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Copies the custom combo box's text into the unit cell, since that combo box is
                // not the grid's own editing control.
                if (e.ColumnIndex == colUploadParamUnit.Index)
                {
                    if (_editCtrl != null)
                    {
                        ComboBox cmb = _editCtrl as ComboBox;
                        if (cmb != null)
                        {
                            dataGridViewUploadParam.Rows[e.RowIndex].Cells[colUploadParamUnit.Index].Value = cmb.Text;
                        }
                    }
                }
                // Renumbers after every edit and disposes the combo box, so a unit edit never
                // reuses an old control.
                RefreshIndex();

                _editCtrl?.Dispose();
                _editCtrl = null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 刷选索引值
        /// </summary>
        private void RefreshIndex()
        {
            // Writes 1-based positions as strings into the index column. Called after add, delete
            // and edit so the numbers stay contiguous.
            for (int i = 0; i < dataGridViewUploadParam.RowCount; i++)
            {
                dataGridViewUploadParam.Rows[i].Cells[colUploadParamIndex.Index].Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        private void ToolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            // New rows start empty. The user has to pick a type before the unit and step cells can
            // be edited.
            dataGridViewUploadParam.Rows.Add();
            RefreshIndex();

        }

        /// <summary>
        /// 删除参数
        /// </summary>
        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView ctrl = dataGridViewUploadParam;

                // Copies the selection first, because removing rows changes SelectedRows while it
                // would still be enumerated.
                List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in ctrl.SelectedRows)
                {
                    selectedRows.Add(row);
                }
                if (selectedRows.Count == 0)
                {
                    return;
                }
                // Nothing is removed unless the user answers Yes. The rows leave the caller's list
                // only after OK.
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                foreach (DataGridViewRow row in selectedRows)
                {
                    ctrl.Rows.Remove(row);
                }

                RefreshIndex();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 点击空白处取消选择
        /// </summary>
        private void dataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView ctrl = sender as DataGridView;
                if (ctrl == null)
                {
                    return;
                }

                if (ctrl.RowCount > 0)
                {
                    // When the last row is scrolled out of view its rectangle is empty and Bottom
                    // is 0. The Bottom > 0 test then skips clearing, so only a click below a
                    // visible last row drops the current cell.
                    Rectangle rect = ctrl.GetRowDisplayRectangle(ctrl.RowCount - 1, false);
                    if (rect.Bottom > 0 && e.Y > rect.Bottom)
                    {
                        dataGridViewUploadParam.CurrentCell = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        private void radioI2Time_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioI2Seq_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioI1Time_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioI1Seq_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
