/*
 * Builds an Excel discharge report for a list of channels from the settings on this form, and
 * keeps a set of named report plans. The constructor loads the saved plans and picks the current
 * one. UpdateCurConfig copies a plan into the controls, including one text box per target voltage
 * in panelVolt, and GetInfoToCurconfig copies the controls back before any save or export. Export
 * checks the path, saves the plans and runs RunThreadExport on a background thread, which opens
 * each channel's data file, computes per-channel values, writes a title block, value rows and
 * charts into one sheet, and saves it as .xlsx. Progress and the final result return to the UI
 * thread through Invoke, and the export steps share _curConfig, _dicChl2Ndc,
 * _ListExportDataStructures and the style ids, so their order matters.
 */
using BTS.CurveView;
using BTSDALib.Export;
using Common;
using Common.Ndc;
using Common.Nda;
using Common.Nda.Curve;
using Common.Resource;
using Curve;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using static Common.Unit;

namespace BTS.CurrentView
{
    public partial class NFReport : Form
    {
        /// <summary>
        /// Takes the system settings and loads the saved report plans. ListChl is set separately by
        /// the caller and must hold at least one channel before an export, because the title block
        /// and the creator row read its first entry.
        /// </summary>
        public NFReport(SysConfigParam sysConfig)
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
            _sysConfig = sysConfig;
            // When no plan was saved, a fresh default plan is added in memory only; it is written
            // to storage on the first Save, Delete or Export.
            _nfConfig.Load();
            if (_nfConfig.ListNFConfigUnit.Count == 0)
            {
                _curConfig = new SysSet.NFReportConfigUnit();
                _nfConfig.ListNFConfigUnit.Add(_curConfig);
            }
            else
            {
                // CurIndex must be a valid index into the loaded list; an out-of-range value
                // throws here and the form is not created.
                _curConfig = _nfConfig.ListNFConfigUnit[_nfConfig.CurIndex];
            }
        }

        #region 变量属性

        SysConfigParam _sysConfig = null;
        /// <summary>
        /// The single sheet of the current export, set by CreateSheet; ExcelInsertBitmap hands it
        /// to the chart code as the data source.
        /// </summary>
        NPOI.XSSF.UserModel.XSSFSheet _sheet;
        NPOI.XSSF.UserModel.XSSFWorkbook _workBook;
        /// <summary>
        /// The "+" button that always sits after the last voltage box; AddControlsToPanel and
        /// ToolStripDelete_Click move it as boxes come and go.
        /// </summary>
        Button _Addbutton;
        public List<Common.Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        List<Common.Channel> _listChl = new List<Common.Channel>();
        /// <summary>
        /// The plan shown on the form. It is always an element of _nfConfig.ListNFConfigUnit, so
        /// writing into it and then calling _nfConfig.Save stores the change.
        /// </summary>
        Common.SysSet.NFReportConfigUnit _curConfig = null;
        BTSDALib.Export.BtsExcel _btsExcel = new BTSDALib.Export.BtsExcel();
        SysSet.NFReportConfig _nfConfig = new SysSet.NFReportConfig();
        /// <summary>
        /// Filled by GetAllNdcFile at the start of each export with one open data file per channel,
        /// then closed and cleared in RunThreadExport's finally block. Its enumeration order sets
        /// the column order of the channel title, the value rows and the chart lines.
        /// </summary>
        Dictionary<Common.Channel, Common.Nda.IBTSFile> _dicChl2Ndc = new System.Collections.Generic.Dictionary<Common.Channel, Common.Nda.IBTSFile>();
        Dictionary<Common.Channel, List<double>> _dicChl2ListX = new Dictionary<Common.Channel, List<double>>();
        Dictionary<Common.Channel, List<double>> _dicChl2ListeY = new Dictionary<Common.Channel, List<double>>();
        /// <summary>
        /// Voltage boxes in panel order. When a plan is shown, box i holds ListVolt[i]; blank boxes
        /// are skipped when the values are read back.
        /// </summary>
        List<TextBox> _ListTextbox = new List<TextBox>();
        /// <summary>
        /// Layout cursor inside panelVolt; after each AddControlsToPanel call it points just past
        /// the last arrow label.
        /// </summary>
        Point _CurPoint = new Point(0, 0);
        /// <summary>
        /// End voltage in V, taken from the first discharge step of the last cycle of the first
        /// channel processed, and printed in the title block.
        /// </summary>
        double _EndDV;
        /// <summary>
        /// Style ids created by InitStyle for the workbook of the running export; they are set
        /// again on every export.
        /// </summary>
        uint _styleTitle;
        uint _styleText;
        uint _styleTextCenter;
        uint _styleNum1;
        uint _styleNum2;
        uint _styleNum3;
        uint _stylePercent;
        IFont _fontText;
        IFont _TitlefontText;
        /// <summary>
        /// One entry per opened channel, in _dicChl2Ndc order, rebuilt by GetInfoFromNdc on every
        /// export.
        /// </summary>
        List<ExportDataStructure> _ListExportDataStructures = new List<ExportDataStructure>();




        /// <summary>
        /// Per-channel results. StartVolt and DCStartVolt come from the first cycle in base units.
        /// DicPlatformVolt2Var maps a configured voltage, in V and exactly as stored in ListVolt,
        /// to the time, capacity or discharge count at which it was reached, already converted to
        /// display units. AllDCStepCap sums the discharge capacity of all cycles in base units.
        /// </summary>
        private class ExportDataStructure
        {
            public double StartVolt { get; set; }

            public double DCStartVolt { get; set; }

            public Dictionary<double, double> DicPlatformVolt2Var { get; set; } = new Dictionary<double, double>();

            public double AllDCStepCap { get; set; }
        }

        #endregion variablies

        #region private functions

        /// <summary>
        /// Replaces the designer texts with resource strings, so it must run after
        /// InitializeComponent. GetCurveText reuses the curve radio button texts, so chart titles
        /// follow the same language.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Resource.DisChargeCurveReport;
            gbExportSln.Text = Resource.ExportSln;
            lblSlnName.Text = Resource.SlnName;
            btnNew.Text = Resource.New;
            btnSave.Text = Resource.save;
            btnDelete.Text = Resource.delete;
            gbVolt.Text = Resource.voltValue;
            gbStatistical.Text = Resource.StatisticalMethod;
            rbdefault.Text = Resource.defaultStepType;
            rbChgAndDChg.Text = Resource.ChgDChg;
            rbDChgAndChg.Text = Resource.DChgChg;
            gbCurve.Text = Resource.CurveSet;
            rbTime_Volt.Text = Resource.TimeVoltCurve;
            rbCap_Volt.Text = Resource.capVoltCurve;
            rbCircle_Volt.Text = Resource.CircleVoltCurve;
            cbCurveCombine.Text = Resource.SelectChlCurveCombine;
            gbOther.Text = Resource.otherSet;
            lblTimeUnitShow.Text = Resource.timeUnit;
            lblCapUnitShow.Text = Resource.capUnit;
            gbPath.Text = Resource.saveSet;
            lblDir.Text = Resource.filePath;
            lblFileName.Text = Resource.fileName;
            cbFinishOpen.Text = Resource.OpenWhenFinishExport;
            btnExport.Text = Resource.export;
            ToolStripDelete.Text = Resource.delete;
            lblBatName.Text = Resource.BatteryName;
            lblBatModel.Text = Resource.batteryType;
            lblVoltType.Text = Resource.VoltType;
        }

        /// <summary>
        /// 加载界面之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NFReport_Load(object sender, EventArgs e)
        {
            // The "+" button made here is thrown away when UpdateCurConfig clears the panel and
            // builds it again below.
            BuildNewTextBox();
            //时间单位
            for (int i = 0; i < 214; ++i)
            {
                // Each index from 0 to 213 is classified; time units go to cbTime, capacity units
                // to cbCap, and all other types are ignored.
                switch (Unit.GetUnitType((UnitIndex)i))
                {
                    case type.timeUnit:
                        AddComboBoxItem(cbTime, i);
                        break;

                    case type.capUnit:
                        AddComboBoxItem(cbCap, i);
                        break;
                }
            }
            foreach (var item in _nfConfig.ListNFConfigUnit)
            {
                cbName.Items.Add(item.Name);
            }
            // Shows the current plan only after both unit lists are filled, so the unit texts it
            // sets match existing items.
            UpdateCurConfig();
        }

        /// <summary>
        /// Puts the cursor back at the panel's location and adds a new "+" button there. Clicking
        /// the button appends a voltage box; its context menu is the shared delete menu, and
        /// opening it on the button deletes the last box.
        /// </summary>
        private void BuildNewTextBox()
        {
            _CurPoint = panelVolt.Location;
            _Addbutton = new System.Windows.Forms.Button();
            _Addbutton.Width = 22;
            _Addbutton.Height = _Addbutton.Width;
            _Addbutton.Text = "+";
            _Addbutton.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular);
            _Addbutton.Click += AddControlsToPanel;
            _Addbutton.ContextMenuStrip = ctmStripDelete;
            _Addbutton.Location = panelVolt.Location;
            panelVolt.Controls.Add(_Addbutton);
        }

        /// <summary>
        /// 修改界面显示中的方案
        /// </summary>
        private void UpdateCurConfig()
        {
            // Rebuilds the voltage row from scratch. Clearing the panel also drops the old "+"
            // button, so BuildNewTextBox must run before any box is added. Each AddControlsToPanel
            // call appends to _ListTextbox, so index i is always the box just made for
            // ListVolt[i].
            cbName.Text = _curConfig.Name;
            panelVolt.Controls.Clear();
            _ListTextbox.Clear();
            BuildNewTextBox();
            for (int i = 0; i < _curConfig.ListVolt.Count; i++)
            {
                AddControlsToPanel(null, null);
                _ListTextbox[i].Text = _curConfig.ListVolt[i].ToString();
            }
            ShowStatisticalMethods(_curConfig.StatisticalMethod);
            ShowCurveMethods(_curConfig.CurveType);
            cbCurveCombine.Checked = _curConfig.CombineCurve;
            tbBatteryName.Text = _curConfig.BatteryName;
            tbBatteryModel.Text = _curConfig.BatteryModel;
            tbVoltType.Text = _curConfig.VoltType;
            // Units are shown by their text; GetInfoToCurconfig maps the text back with
            // Unit.GetIndex.
            cbTime.Text = Unit.GetUnit(_curConfig.NfUnitTime);
            cbCap.Text = Unit.GetUnit(_curConfig.NfUnitCap);
            txtDir.Text = _curConfig.PathName;
            cbFinishOpen.Checked = _curConfig.OpenWhenFinished;
        }

        /// <summary>
        /// 显示曲线类型
        /// </summary>
        /// <param name="curveType"></param>
        private void ShowCurveMethods(SysSet.NFReportConfigUnit.CurveTypes curveType)
        {
            // A value that matches none of the three branches leaves the radio buttons as they
            // were.
            if (curveType == SysSet.NFReportConfigUnit.CurveTypes.timeVolt)
            {
                ChooseOneCurveMethod(rbTime_Volt);
            }
            else if (curveType == SysSet.NFReportConfigUnit.CurveTypes.capVolt)
            {
                ChooseOneCurveMethod(rbCap_Volt);
            }
            else if (curveType == SysSet.NFReportConfigUnit.CurveTypes.circleVolt)
            {
                ChooseOneCurveMethod(rbCircle_Volt);
            }
        }

        /// <summary>
        /// 只选择一个曲线
        /// </summary>
        /// <param name="rbtn"></param>
        private void ChooseOneCurveMethod(RadioButton rbtn)
        {
            // All three are cleared before one is set, so exactly one stays checked whatever the
            // earlier state.
            rbTime_Volt.Checked = false;
            rbCap_Volt.Checked = false;
            rbCircle_Volt.Checked = false;
            rbtn.Checked = true;
        }

        /// <summary>
        /// 显示统计方法
        /// </summary>
        /// <param name="method"></param>
        private void ShowStatisticalMethods(SysSet.NFReportConfigUnit.StatisticalMethods method)
        {
            if (method == SysSet.NFReportConfigUnit.StatisticalMethods.defaultStep)
            {
                ChooseOneStatisticalMethod(rbdefault);
            }
            else if (method == SysSet.NFReportConfigUnit.StatisticalMethods.ChgAndDChg)
            {
                ChooseOneStatisticalMethod(rbChgAndDChg);
            }
            else if (method == SysSet.NFReportConfigUnit.StatisticalMethods.DChgAndChg)
            {
                ChooseOneStatisticalMethod(rbDChgAndChg);
            }
        }

        /// <summary>
        /// Same pattern as ChooseOneCurveMethod for the three statistical-method buttons: clear
        /// all, then check the given one.
        /// </summary>
        private void ChooseOneStatisticalMethod(RadioButton MethodButton)
        {
            rbdefault.Checked = false;
            rbChgAndDChg.Checked = false;
            rbDChgAndChg.Checked = false;
            MethodButton.Checked = true;
        }

        /// <summary>
        /// 添加单位选项
        /// </summary>
        /// <param name="combBox"></param>
        /// <param name="nUnitIndex"></param>
        private void AddComboBoxItem(ComboBox combBox, int nUnitIndex)
        {
            //只添加到day
            if (combBox == cbTime && nUnitIndex >= (int)UnitIndex.Week)
            {
                // cbTime only takes units that come before Week in UnitIndex order; Week and
                // everything after it are left out.
                return;
            }

            string sUnit = Unit.GetUnit((UnitIndex)nUnitIndex);
            if (string.IsNullOrEmpty(sUnit))
            {
                // A unit with no display text is not offered.
                return;
            }

            //毫安倍数
            if (nUnitIndex == (int)UnitIndex.CauHoar)
            {
                // This unit is put at index 0, so it heads the list whatever order the loop
                // reaches it in.
                combBox.Items.Insert(0, sUnit);
            }
            else
            {
                combBox.Items.Add(sUnit);
            }
        }

        /// <summary>
        /// Appends one voltage box and its arrow label at the cursor, then moves the "+" button
        /// after them. It is also called directly with null arguments by UpdateCurConfig. For a
        /// cursor at X = 3 with no wrap, the box goes at X = 13, the label at X = 93, and the
        /// button at 93 plus the label width plus 10.
        /// </summary>
        private void AddControlsToPanel(object sender, EventArgs e)
        {
            TextBox tbox = new TextBox();
            tbox.Width = 70;
            tbox.ContextMenuStrip = ctmStripDelete;
            // Mono's TextBox shows its own edit menu unless ContextMenu is cleared; on .NET it is already null.
            tbox.ContextMenu = null;
            // The wrap test uses the cursor before the 10-pixel gap is added. A new row starts one
            // box height plus 10 lower, at the panel's X.
            if (_CurPoint.X + tbox.Width > panelVolt.Width)
            {
                _CurPoint.Offset(0, (tbox.Height + 10));
                _CurPoint.X = panelVolt.Location.X;
            }

            // The 10-pixel gap before each box; ToolStripDelete_Click subtracts the same 10 when
            // it moves the cursor back.
            _CurPoint.Offset(10, 0);
            tbox.Location = _CurPoint;
            // The label starts 10 pixels past the box and 5 lower, so its text lines up with the
            // box text.
            _CurPoint.Offset(tbox.Width + 10, 5);
            Label label = new Label();
            label.Location = _CurPoint;
            label.Text = "----->";
            label.AutoSize = true;
            panelVolt.Controls.Add(tbox);
            panelVolt.Controls.Add(label);
            // The cursor moves past the label and back up 5, ready for the next box on the same
            // line.
            _CurPoint.Offset(label.Width, -5);
            var tempPoint = _CurPoint;
            tempPoint.Offset(10, 0);
            // The button is drawn 10 pixels past the cursor; the cursor itself stays at the
            // label's end.
            _Addbutton.Location = tempPoint;
            _ListTextbox.Add(tbox);
        }

        /// <summary>
        /// 获取界面信息到当前方案
        /// </summary>
        /// <returns></returns>
        private bool GetInfoToCurconfig()
        {
            // A first pass only checks every non-blank box, so one bad entry leaves the plan
            // unchanged. For "1.2", "" and "abc" the message appears at the third box and ListVolt
            // is not touched.
            for (int i = 0; i < _ListTextbox.Count(); i++)
            {
                double tempDV = 0.0;
                if (!string.IsNullOrWhiteSpace(_ListTextbox[i].Text))
                {
                    if (!double.TryParse(_ListTextbox[i].Text, out tempDV))
                    {
                        MessageBox.Show(Resource.warning, Resource.voltErrorTip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            _curConfig.Name = cbName.Text;
            _curConfig.ListVolt.Clear();
            // Second pass stores the values; blank boxes are skipped, so "1.2", "" and "1.0" give
            // ListVolt = [1.2, 1.0].
            for (int i = 0; i < _ListTextbox.Count(); i++)
            {
                double tempDV = 0.0;
                if (!string.IsNullOrWhiteSpace(_ListTextbox[i].Text))
                {
                    if (!double.TryParse(_ListTextbox[i].Text, out tempDV))
                    {
                        MessageBox.Show(Resource.warning, Resource.voltErrorTip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    _curConfig.ListVolt.Add(tempDV);
                }
            }
            // If none of the three buttons is checked, the plan keeps its previous method; the
            // same holds for the curve type below.
            if (rbdefault.Checked)
            {
                _curConfig.StatisticalMethod = SysSet.NFReportConfigUnit.StatisticalMethods.defaultStep;
            }
            else if (rbChgAndDChg.Checked)
            {
                _curConfig.StatisticalMethod = SysSet.NFReportConfigUnit.StatisticalMethods.ChgAndDChg;
            }
            else if (rbDChgAndChg.Checked)
            {
                _curConfig.StatisticalMethod = SysSet.NFReportConfigUnit.StatisticalMethods.DChgAndChg;
            }
            if (rbTime_Volt.Checked)
            {
                _curConfig.CurveType = SysSet.NFReportConfigUnit.CurveTypes.timeVolt;
            }
            else if (rbCap_Volt.Checked)
            {
                _curConfig.CurveType = SysSet.NFReportConfigUnit.CurveTypes.capVolt;
            }
            else if (rbCircle_Volt.Checked)
            {
                _curConfig.CurveType = SysSet.NFReportConfigUnit.CurveTypes.circleVolt;
            }

            _curConfig.CombineCurve = cbCurveCombine.Checked;

            _curConfig.BatteryName = tbBatteryName.Text;
            _curConfig.BatteryModel = tbBatteryModel.Text;
            _curConfig.VoltType = tbVoltType.Text;
            _curConfig.NfUnitTime = Unit.GetIndex(cbTime.Text);
            _curConfig.NfUnitCap = Unit.GetIndex(cbCap.Text);
            _curConfig.PathName = txtDir.Text;
            _curConfig.OpenWhenFinished = cbFinishOpen.Checked;
            return true;
        }

        /// <summary>
        /// Locks the plan, voltage, option and path controls while the export thread runs;
        /// FinishExport calls it with true to unlock them.
        /// </summary>
        private void SetEnable(bool bEnable)
        {
            cbName.Enabled = bEnable;
            btnNew.Enabled = bEnable;
            btnSave.Enabled = bEnable;
            btnDelete.Enabled = bEnable;
            panelVolt.Enabled = bEnable;
            rbCap_Volt.Enabled = bEnable;
            rbChgAndDChg.Enabled = bEnable;
            rbCircle_Volt.Enabled = bEnable;
            rbDChgAndChg.Enabled = bEnable;
            rbdefault.Enabled = bEnable;
            rbTime_Volt.Enabled = bEnable;
            txtDir.Enabled = bEnable;
            txtFileName.Enabled = bEnable;
            cbCap.Enabled = bEnable;
            cbCurveCombine.Enabled = bEnable;
            cbFinishOpen.Enabled = bEnable;
            cbTime.Enabled = bEnable;
        }

        #region userAction

        /// <summary>
        /// 选择目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectDir_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                // Only an OK result changes the path; cancelling keeps the old one.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtDir.Text = dialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("NFReport::btnSelectDir_Click {0}", ex.ToString()));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A bad voltage stops here and nothing is written. On success every plan in the
                // list is saved, not only the current one.
                if (!GetInfoToCurconfig())
                {
                    return;
                }
                _nfConfig.Save();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("NFReport::btnSave_Click exception: " + ex.ToString());
            }
        }

        /// <summary>
        /// 工具删除. Removes the box the menu was opened on, or the last box when it was opened on
        /// the + button. The boxes after it move up one place each; the last place's arrow label
        /// goes, and the + button and the cursor move back to that place.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // With no voltage boxes at all, Last throws, the catch below logs it, and nothing
                // changes.
                TextBox tbox = ctmStripDelete.SourceControl as TextBox ?? _ListTextbox.Last();
                int index = _ListTextbox.IndexOf(tbox);
                Point freed = _ListTextbox.Last().Location;
                // Arrow labels are the only labels in the panel and each box has one, so removing
                // the last keeps boxes and arrows paired.
                panelVolt.Controls.Remove(panelVolt.Controls.OfType<Label>().Last());
                // Walking from the end lets each box take its predecessor's location before that
                // predecessor moves. For boxes A B C D with B deleted, D takes C's place, C takes
                // B's place, and D's old place is freed.
                for (int i = _ListTextbox.Count - 1; i > index; --i)
                {
                    _ListTextbox[i].Location = _ListTextbox[i - 1].Location;
                }
                _ListTextbox.Remove(tbox);
                panelVolt.Controls.Remove(tbox);
                _Addbutton.Location = freed;
                // 10 is subtracted because AddControlsToPanel adds a 10-pixel gap before placing a
                // box, so the next new box lands exactly at the freed place.
                _CurPoint = new Point(freed.X - 10, freed.Y);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("NFReport::ToolStripDelete_Click exception: " + ex.ToString());
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // At least one plan must remain, so deleting the last one is refused with a
                // warning.
                if (_nfConfig.ListNFConfigUnit.Count == 1)
                {
                    MessageBox.Show(Resource.warning, Resource.cantDelScheme, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                _nfConfig.ListNFConfigUnit.Remove(_curConfig);
                // Removes the first combo item with this name; with duplicate names only one entry
                // goes.
                cbName.Items.Remove(_curConfig.Name);
                // The first remaining plan becomes current and is shown before the shortened list
                // is saved.
                _curConfig = _nfConfig.ListNFConfigUnit[0];
                UpdateCurConfig();
                _nfConfig.Save();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("NFReport::btnDelete_Click exception: " + ex.ToString());
            }
        }

        /// <summary>
        /// Creates a plan named after the first gap in the numbering, adds it, re-sorts the list
        /// and shows the new plan. The plan is stored only on the next Save, Delete or Export.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                Common.SysSet.NFReportConfigUnit newConfig = new Common.SysSet.NFReportConfigUnit();
                List<Common.SysSet.NFReportConfigUnit> configUitList = _nfConfig.ListNFConfigUnit;
                // Walks the plans in list order and compares the digits in each name with i + 1.
                // For names with the digits 1, 2 and 4, i = 2 finds 4 instead of 3, so the new
                // name uses 3; with no gap the loop reaches i == Count and uses Count + 1.
                for (int i = 0; i < configUitList.Count + 1; i++)
                {
                    if (configUitList.Count == i)
                    {
                        newConfig.Name = string.Format($"方案{i + 1}");
                        break;
                    }

                    // A name with no digits leaves an empty string, int.Parse throws, the catch
                    // below logs it, and no plan is added.
                    if (int.Parse((Regex.Replace(configUitList[i].Name, "[^0-9]+", "", RegexOptions.IgnoreCase))) != (i + 1))
                    {
                        newConfig.Name = string.Format($"方案{i + 1}");
                        break;
                    }
                }

                _nfConfig.ListNFConfigUnit.Add(newConfig);
                // Sorting uses plain string comparison of names; the gap search above relies on
                // the list order this sort leaves.
                _nfConfig.ListNFConfigUnit.Sort((x, y) => x.Name.CompareTo(y.Name));

                _curConfig = newConfig;
                // The combo list is rebuilt from the sorted list, so item order matches the plan
                // order.
                cbName.Items.Clear();
                foreach (var item in _nfConfig.ListNFConfigUnit)
                {
                    cbName.Items.Add(item.Name);
                }

                UpdateCurConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("NFReport::btnNew_Click exception: " + ex.ToString());
            }
        }

        private void cbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the plan with the selected name, the first match if names repeat. The previous
            // plan is not read back from the form first, so edits not taken in by Save or Export
            // disappear from the screen.
            string name = (sender as ComboBox).Text;
            foreach (var item in _nfConfig.ListNFConfigUnit)
            {
                if (item.Name == name)
                {
                    _curConfig = item;
                    UpdateCurConfig();
                    break;
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // File name and folder are required; the message names the empty field by its
                // label text.
                if (string.IsNullOrWhiteSpace(txtFileName.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblFileName.Text));
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtDir.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblDir.Text));
                    return;
                }
                DirectoryInfo dir = new DirectoryInfo(txtDir.Text);
                // Create does nothing for a folder that already exists; a path that cannot be
                // created throws and ends in the catch below, which shows the error.
                dir.Create();
                if (!dir.Exists)
                {
                    MessageBox.Show(string.Format(Resource1.pathDonotExist, lblDir.Text));
                    return;
                }

                if (!GetInfoToCurconfig())
                {
                    return;
                }

                // The plan is saved before the thread starts, so the stored plan matches the
                // settings used for this export.
                _nfConfig.Save();
                circularProgress1.Visible = true;
                circularProgress1.Value = 0;
                SetEnable(false);
                Thread thread = new Thread(RunThreadExport);
                // A background thread does not keep the process alive if the application exits
                // mid-export.
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnExport_Click {0}", ex.ToString()));
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the export thread. Opens the channel files, builds the workbook and writes it;
        /// any exception becomes the text passed to OnFinishExport, and an empty text means
        /// success.
        /// </summary>
        private void RunThreadExport()
        {
            string strErr = string.Empty;
            try
            {
                // A new helper per run, so nothing from an earlier export carries over.
                _btsExcel = new BTSDALib.Export.BtsExcel();
                GetAllNdcFile();
                //建立Workbook
                string strAutoLine = string.Format("BTSClient {0}({1})(R3)", this.ProductVersion.ToString(), "2023.10.31");
                _workBook = _btsExcel.CreateWorkBook(strAutoLine, "BRIVALIA Report", NPOI.SS.UserModel.HorizontalAlignment.Right);
                // Styles must exist before CreateSheet, because row writing uses the style ids.
                InitStyle(_workBook);
                CreateSheet(_workBook);
                // Any extension typed by the user is replaced: "report.xls" is saved as
                // "report.xlsx" in the plan's folder.
                string savePath = Path.Combine(_curConfig.PathName, Path.GetFileNameWithoutExtension(txtFileName.Text) + ".xlsx");
                _btsExcel.SaveExcel(_workBook, savePath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunThreadExport {0}", ex.ToString()));
                strErr = ex.Message;
            }
            finally
            {
                // Every opened file is closed, even after a failure, and the dictionary is cleared
                // so the next export starts empty.
                foreach (var item in _dicChl2Ndc)
                {
                    item.Value.CloseFile();
                }
                _dicChl2Ndc.Clear();
                OnFinishExport(strErr);
            }
        }

        /// <summary>
        /// 创建sheet
        /// </summary>
        /// <param name="workbook"></param>
        private void CreateSheet(XSSFWorkbook workbook)
        {
            // Creates the one sheet, sets twelve columns to width 6.5 and merges four regions
            // before any row is written.
            string sheetName = "Sheet1";
            _sheet = _btsExcel.CreateSheet(workbook, sheetName);
            for (int i = 0; i < 12; i++)
            {
                _btsExcel.SetColWidth(_sheet, i, 6.5);
            }
            _btsExcel.MergeCells(_sheet, 1, 2, 4, 9);
            _btsExcel.MergeCells(_sheet, 3, 3, 7, 10);
            _btsExcel.MergeCells(_sheet, 4, 4, 7, 10);
            _btsExcel.MergeCells(_sheet, 20, 20, 4, 11);
            // NPOI 2.4.1 (NuGet) has no write-sheet event on CT_SheetData: the rows are written here
            // through the normal API (GetInfoFromNdc and all row writing run on the export thread
            // before SaveExcel).
            SheetData_OnWriteSheet(this, new BtsExcel.EventWriteSheet(_sheet, 0));
        }

        /// <summary>
        /// Creates a 9-point body font and an 18-point bold title font. _styleNum1, _styleNum2 and
        /// _styleNum3 differ only in the first number passed, and are used with text formatted as
        /// f1, f2 and f3 respectively.
        /// </summary>
        private void InitStyle(XSSFWorkbook workbook)
        {
            _fontText = workbook.CreateFont();
            _fontText.FontHeightInPoints = 9;
            _fontText.FontName = "宋体";
            _TitlefontText = workbook.CreateFont();
            _TitlefontText.FontHeightInPoints = 18;
            _TitlefontText.FontName = "宋体";
            _TitlefontText.IsBold = true;
            _styleTitle = _btsExcel.AddColorStyle(Color.Empty, false, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, _TitlefontText);
            _styleText = _btsExcel.AddColorStyle(Color.Empty, false, workbook, NPOI.SS.UserModel.HorizontalAlignment.Left, _fontText);
            _styleTextCenter = _btsExcel.AddColorStyle(Color.Empty, false, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, _fontText);
            _styleNum1 = _btsExcel.AddNumberFormatStyle(1, Color.Empty, workbook, NPOI.SS.UserModel.HorizontalAlignment.Right, _fontText);
            _styleNum2 = _btsExcel.AddNumberFormatStyle(2, Color.Empty, workbook, NPOI.SS.UserModel.HorizontalAlignment.Right, _fontText);
            _styleNum3 = _btsExcel.AddNumberFormatStyle(3, Color.Empty, workbook, NPOI.SS.UserModel.HorizontalAlignment.Right, _fontText);
            _stylePercent = _btsExcel.AddNumberFormatPercentageStyle(2, Color.Empty, workbook, NPOI.SS.UserModel.HorizontalAlignment.Right, _fontText);
        }

        /// <summary>
        /// Values are computed before the title block because the title's end voltage and
        /// uniformity rate depend on them. Errors are logged and rethrown so RunThreadExport
        /// reports their message.
        /// </summary>
        private void SheetData_OnWriteSheet(object sender, BtsExcel.EventWriteSheet e)
        {
            try
            {
                StreamWriter sw = e.stream;
                GetInfoFromNdc();
                UpdateProgress(20);
                WriteTitle(sw);
                UpdateProgress(30);
                WriteBaseData(sw);
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("ExportNF.SheetData_OnWriteSheet {0}", ex.ToString()));
                throw ex;
            }
        }

        /// <summary>
        /// For each opened channel, runs the cycle statistics in the chosen mode and finds, for
        /// each configured voltage, the time, capacity or cycle count at which it was reached.
        /// </summary>
        private void GetInfoFromNdc()
        {
            _ListExportDataStructures.Clear();
            NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
            // Default step mode maps to ByDefault, charge-then-discharge to ByCharDischarg, and
            // anything else to ByDischargCharg.
            if (_curConfig.StatisticalMethod == SysSet.NFReportConfigUnit.StatisticalMethods.defaultStep)
                cnd.CycleMode.CycleMode = CycleMode.ByDefault;
            else if (_curConfig.StatisticalMethod == SysSet.NFReportConfigUnit.StatisticalMethods.ChgAndDChg)
                cnd.CycleMode.CycleMode = CycleMode.ByCharDischarg;
            else cnd.CycleMode.CycleMode = CycleMode.ByDischargCharg;
            bool bFlag = false;
            foreach (var item in _dicChl2Ndc)
            {
                NdcFile ndcFile = (NdcFile)item.Value;
                Common.Channel chl = item.Key;
                List<CycleParam> listCycleParam = ndcFile.CycleStatisticsEx(cnd);
                ExportDataStructure edStructure = new ExportDataStructure();
                // The first cycle is read before the list is checked, so a channel with no cycles
                // throws here and fails the whole export.
                edStructure.StartVolt = listCycleParam[0].StartVolt;
                edStructure.DCStartVolt = listCycleParam[0].DChgStartVolt;
                edStructure.AllDCStepCap = 0;
                int nCurvIndex = 0;
                List<double> listDoubles = _curConfig.ListVolt; //单位V
                // Only the first channel in dictionary order sets _EndDV.
                if (!bFlag)
                {
                    if (listCycleParam.Count != 0)
                    {
                        var tmpc = listCycleParam[listCycleParam.Count - 1];
                        var tmps = new List<StepParam>(tmpc.ListStep);
                        tmps.Reverse();
                        // The first discharge step of the last cycle supplies the end voltage,
                        // converted to V for display.
                        foreach (var st in tmpc.ListStep)
                        {
                            if (StepType.IsDisCharge(st.StepTypee))
                            {
                                _EndDV = SystemUnit.ToDisplayValue(st.DChgEndVolt, UnitIndex.Volt);
                                break;
                            }
                        }
                    }
                    bFlag = true;
                }
                foreach (var cycleItem in listCycleParam)
                {
                    edStructure.AllDCStepCap += cycleItem.DCap;
                }
                // Skips configured voltages above the first cycle's start voltage. For [1.5, 1.2,
                // 1.0] and a start of 1.35 V, 1.5 is skipped and the search begins at index 1.
                foreach (double voltValue in listDoubles)
                {
                    if (SystemUnit.ToDisplayValue(listCycleParam[0].StartVolt, UnitIndex.Volt) >= voltValue)
                    {
                        break;
                    }
                    nCurvIndex++;
                }
                // Every configured voltage lies above the start voltage, so nothing can be
                // measured and the export fails with this message.
                if (nCurvIndex >= listDoubles.Count)
                {
                    throw new Exception("平台电压比第一循环的开始电压还低！");
                }
                if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.timeVolt)
                {
                    #region 时间-电压曲线

                    // Time is accumulated across cycles. With discharge times of 100 per cycle and
                    // a hit 30 into the second cycle, the stored value is 130 base units,
                    // converted to the plan's time unit.
                    double timeSum = 0;
                    foreach (var cycleItem in listCycleParam)
                    {
                        double timeValue = 0;
                        if (nCurvIndex > listDoubles.Count - 1)
                        {
                            break;
                        }
                        double nCurvStartVolt = SystemUnit.ToBaseValue(listDoubles[nCurvIndex], UnitIndex.Volt);
                        // The match tolerance is 0.5% of the target in base units.
                        double nCurvminValue = nCurvStartVolt * 0.005;
                        // Each cycle yields at most one voltage: after a hit the next voltage is
                        // tried only from the next cycle on.
                        if (cycleItem.GetPlatPlatTimeNF(ndcFile, nCurvStartVolt, nCurvminValue, ref timeValue))
                        {
                            edStructure.DicPlatformVolt2Var[listDoubles[nCurvIndex]] = SystemUnit.ToDisplayValue((timeValue + timeSum), _curConfig.NfUnitTime);
                            nCurvIndex++;
                        }
                        timeSum += cycleItem.DChgTime;
                    }

                    #endregion 时间-电压曲线
                }
                else if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.capVolt)
                {
                    #region 容量-电压曲线

                    // Capacity is accumulated the same way, adding each cycle's discharge capacity
                    // after it is searched.
                    double capSum = 0;
                    foreach (var cycleItem in listCycleParam)
                    {
                        double capValue = 0;
                        if (nCurvIndex > listDoubles.Count - 1)
                        {
                            break;
                        }
                        double nCurvStartVolt = SystemUnit.ToBaseValue(listDoubles[nCurvIndex], UnitIndex.Volt);
                        double nCurvminValue = nCurvStartVolt * 0.005;
                        if (cycleItem.GetPlatCapNF(ndcFile, nCurvStartVolt, nCurvminValue, ref capValue))
                        {
                            edStructure.DicPlatformVolt2Var[listDoubles[nCurvIndex]] = SystemUnit.ToDisplayValue((capValue + capSum), _curConfig.NfUnitCap);
                            nCurvIndex++;
                        }
                        capSum += cycleItem.DCap;
                    }
                    #endregion 容量-电压曲线
                }
                else
                {
                    #region 循环-电压曲线

                    // Stores the count returned for the cycle that reached the voltage, without
                    // any unit conversion.
                    int circleValue = 0;
                    foreach (var cycleItem in listCycleParam)
                    {
                        if (nCurvIndex > listDoubles.Count - 1)
                        {
                            break;
                        }
                        double nCurvStartVolt = SystemUnit.ToBaseValue(listDoubles[nCurvIndex], UnitIndex.Volt);
                        double nCurvminValue = nCurvStartVolt * 0.005;
                        if (cycleItem.GetPlatDCTimesNf(ndcFile, nCurvStartVolt, nCurvminValue, ref circleValue))
                        {
                            edStructure.DicPlatformVolt2Var[listDoubles[nCurvIndex]] = circleValue;
                            nCurvIndex++;
                        }
                    }
                    #endregion 循环-电压曲线
                }
                // A channel that reached none of the voltages fails the whole export.
                if (edStructure.DicPlatformVolt2Var.Count == 0)
                {
                    throw new Exception("指定电压都获取不到相关的值");
                }
                _ListExportDataStructures.Add(edStructure);
            }
        }

        /// <summary>
        /// Writes rows from 14: channel titles, start voltage, discharge start voltage and total
        /// capacity on rows 14 to 17, row 18 blank, the data header on row 19 at column 3, then one
        /// row per configured voltage from row 20. A blank row, the creator row and two more rows
        /// follow before the charts.
        /// </summary>
        private void WriteBaseData(StreamWriter sw)
        {
            int strRow = 14;
            int cellColumn = 1;
            WriteChlTitle(sw, strRow++, cellColumn); UpdateProgress(40);
            WriteStartVolt(sw, strRow++);UpdateProgress(50);
            WriteDCStepStartVolt(sw, strRow++);UpdateProgress(60);
            wirteAllDCStepCap(sw, strRow++);UpdateProgress(70);
            strRow++;
            cellColumn = 3;
            ExcelWirteData(sw, strRow++, cellColumn, GetDataTitleStr(), _styleTextCenter);
            foreach (double tempDV in _curConfig.ListVolt)
            {
                WirteSinglePlatformVolt(sw, strRow++, tempDV);
            }
            UpdateProgress(80);
            strRow++;
            // The creator comes from the first channel of ListChl, written as a label in column 9
            // and a value in column 10.
            string strCreator = Common.MySql.GetCreator(ListChl[0]);
            ExcelWirteData(sw, strRow++, new int[] { 9, 10 }, new string[] { "放电员：", strCreator }, _styleText);
            strRow += 2;
            ExcelInsertBitmap(sw, strRow);
        }

        /// <summary>
        /// 获取数据标题名
        /// </summary>
        /// <returns></returns>
        private string GetDataTitleStr()
        {
            // Header text above the voltage rows; the unit comes from the plan, and count curves
            // have no unit.
            string strTitle = string.Empty;
            if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.capVolt)
            {
                return string.Format("到各指定电压值的放电容量（单位：{0}）", Unit.GetUnit(_curConfig.NfUnitCap));
            }
            else if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.circleVolt)
            {
                return string.Format($"到各指定电压值的放电次数");
            }
            return string.Format("到各指定电压值的时间（单位：{0}）", Unit.GetUnit(_curConfig.NfUnitTime));
        }

        /// <summary>
        /// Charts are anchored at column 1 to 9 from row 28, each 16 rows high. The channels are
        /// those of _dicChl2Ndc, in the order of the report columns. When combined, one chart holds
        /// every channel plus the average. Otherwise one chart per channel and a final one for the
        /// average are stacked. For 3 channels, the fourth chart covers rows 76 to 92.
        /// </summary>
        private void ExcelInsertBitmap(StreamWriter sw, int nRowIndex)
        {
            // Each chart spans 8 columns from column 1 and 16 rows.
            int nColIndex = 8;
            int nheadWidth = 16;
            if (_curConfig.CombineCurve)
            {
                var chartPara = new BTSDALib.Export.BtsExcel.ChartParam();
                for (int i = 0; i < _dicChl2Ndc.Count; i++)
                {
                    var chl = _dicChl2Ndc.Keys.ElementAt(i);
                    var ChlNameInfo = string.Format($"{chl.DevID}_{chl.UnitID}_{chl.ChlID}");
                    // Point(i + 1, 20) points to the channel's column starting at row 20, where
                    // the voltage rows begin; column 11 holds their average.
                    chartPara.listLines.Add(new Tuple<string, Point, Point>(ChlNameInfo, new Point(i + 1, 20), new Point(0, 20)));
                }
                chartPara.listLines.Add(new Tuple<string, Point, Point>("平均值", new Point(11, 20), new Point(0, 20)));

                chartPara.Horizontal = false;
                chartPara.DataCount = _curConfig.ListVolt.Count;
                chartPara.SheetData = _sheet;
                chartPara.col1 = 1;
                chartPara.row1 = 28;
                chartPara.col2 = 1 + nColIndex;
                chartPara.row2 = 28 + nheadWidth;
                chartPara.Title = GetCurveText();
                var tmpXAxisName = GetCurveItemString();
                chartPara.XAxisName = tmpXAxisName + Unit.GetUnit(GetCurveUnitIndex(GetCurveItemType()));
                chartPara.YAxisName = "电压 V";
                // The Y axis value and minimum are both set to the last configured voltage.
                chartPara.dYAxisValue = _curConfig.ListVolt[_curConfig.ListVolt.Count - 1];
                chartPara.dYMinValue = chartPara.dYAxisValue;
                chartPara.sheet = _sheet;
                chartPara.AxisTitleSize = 1000;
                chartPara.HasYMajorGridlines = true;
                chartPara.CrossBetween = true;
                _btsExcel.CreateChart(chartPara);
            }
            else
            {
                // One pass per channel plus one extra pass for the average chart.
                for (int i = 0; i < _dicChl2Ndc.Count + 1; i++)
                {
                    var chartPara = new BTSDALib.Export.BtsExcel.ChartParam();
                    if (i < _dicChl2Ndc.Count)
                    {
                        var chl = _dicChl2Ndc.Keys.ElementAt(i);
                        var ChlNameInfo = string.Format($"{chl.DevID}_{chl.UnitID}_{chl.ChlID}");

                        chartPara.listLines.Add(new Tuple<string, Point, Point>(ChlNameInfo, new Point(i + 1, 20), new Point(0, 20)));
                    }
                    else
                    {
                        chartPara.listLines.Add(new Tuple<string, Point, Point>("平均值", new Point(11, 20), new Point(0, 20)));
                    }

                    chartPara.Horizontal = false;
                    chartPara.DataCount = _curConfig.ListVolt.Count;
                    chartPara.SheetData = _sheet;
                    chartPara.col1 = 1;
                    chartPara.row1 = 28 + i * nheadWidth;
                    chartPara.col2 = 1 + nColIndex;
                    chartPara.row2 = 28 + (i + 1) * nheadWidth;
                    chartPara.Title = GetCurveText();
                    var tmpXAxisName = GetCurveItemString();
                    chartPara.XAxisName = tmpXAxisName + Unit.GetUnit(GetCurveUnitIndex(GetCurveItemType()));
                    chartPara.YAxisName = "电压 V";
                    chartPara.dYAxisValue = _curConfig.ListVolt[_curConfig.ListVolt.Count - 1];
                    chartPara.dYMinValue = chartPara.dYAxisValue;
                    chartPara.sheet = _sheet;
                    chartPara.AxisTitleSize = 1000;
                    chartPara.HasYMajorGridlines = true;
                    chartPara.CrossBetween = true;
                    _btsExcel.CreateChart(chartPara);
                }
            }
        }

        /// <summary>
        /// Converts the bitmap to bytes, adds them to the workbook as a JPEG picture and returns
        /// the picture index from AddPicture.
        /// </summary>
        private int LoadImage(XSSFWorkbook workbook, Bitmap bitmap)
        {
            byte[] bytes = BitmapToXXX.BitmapToBytes(bitmap);
            return workbook.AddPicture(bytes, PictureType.JPEG);
        }

        /// <summary>
        /// Copies the X values and the Y data into new lists and adds them as one line named "Y1",
        /// labelled with the curve item's first Y name and its parameter type.
        /// </summary>
        protected void UpdateSingleLine(Curve.MultiYDemo curveDemo, List<double> CurveX, CurveDatas CurveY, Curve.CurverItem curverItem, Color Forecol)
        {
            List<double> listX = new List<double>();
            listX.AddRange(CurveX);
            List<double> listY = new List<double>();
            listY.AddRange(CurveY.ListData);
                curveDemo.AddLineItem("Y1", curverItem.YName[0].YLabel, listX, listY, Forecol,
                      curverItem.YName[0].ParamType.ToString(),-1);
        }

        /// <summary>
        /// Capacity uses the plan's capacity unit, cycle count uses UnitIndex.Ciw, and any other
        /// axis the plan's time unit.
        /// </summary>
        private Unit.UnitIndex GetCurveUnitIndex(AxisType xType)
        {
            if (xType == AxisType.axis_capecity)
            {
                Common.Nda.Curve.Curve.UnitType(xType, Common.Step.RateType.ByStep);
                return _curConfig.NfUnitCap;
            }
            else if (xType == AxisType.axis_circle)
            {
                return UnitIndex.Ciw;
            }
            return _curConfig.NfUnitTime;
        }

        /// <summary>
        /// Maps the plan's curve type to a chart axis; anything other than capacity or count is
        /// treated as time.
        /// </summary>
        private AxisType GetCurveItemType()
        {
            if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.capVolt)
            {
                return AxisType.axis_capecity;
            }
            else if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.circleVolt)
            {
                return AxisType.axis_circle;
            }
            return AxisType.axis_time;
        }

        /// <summary>
        /// Axis label text for the X axis; the unit name is appended by the caller.
        /// </summary>
        private string GetCurveItemString()
        {
            if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.capVolt)
            {
                return "容量-电压";
            }
            else if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.circleVolt)
            {
                return "放电次数-电压";
            }
            return "放电时间-电压";
        }

        /// <summary>
        /// Chart title taken from the matching radio button, so it follows the language set by
        /// RefreshLanguage.
        /// </summary>
        private string GetCurveText()
        {
            if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.capVolt)
            {
                return rbCap_Volt.Text;
            }
            else if (_curConfig.CurveType == SysSet.NFReportConfigUnit.CurveTypes.circleVolt)
            {
                return rbCircle_Volt.Text;
            }
            return rbTime_Volt.Text;
        }

        /// <summary>
        /// Writes one voltage row: the voltage in column 0, each channel's value in its own column
        /// from 1, and max, min, average and standard deviation in columns 9 to 12.
        /// </summary>
        private void WirteSinglePlatformVolt(StreamWriter sw, int nRowIndex, double voltValue)
        {
            List<string> strList = new List<string>();
            List<int> colum = new List<int>();
            List<double> doubleList = new List<double>();
            int columIndex = 0;
            // The voltage and every value parse as numbers, so ExcelWirteData gives them all the
            // second style.
            strList.Add(voltValue.ToString("f3"));
            colum.Add(columIndex++);
            foreach (ExportDataStructure item in _ListExportDataStructures)
            {
                // A channel with no entry under this exact voltage key (it started below it or
                // never reached it) keeps an empty cell and stays out of the statistics.
                double value;
                // The exact-key lookup finds the value because GetInfoFromNdc stored it under the
                // same ListVolt entry. Each value is added together with its column, so a missing
                // channel leaves a hole, e.g. columns 0, 1, 3.
                if (item.DicPlatformVolt2Var.TryGetValue(voltValue, out value))
                {
                    doubleList.Add(value);
                    colum.Add(columIndex);
                }
                columIndex++;
            }
            if (doubleList.Count == 0)
            {
                ExcelWirteData(sw, nRowIndex, colum.ToArray(), strList.ToArray(), new uint[] { _styleText, _styleNum2 });
                return;
            }
            // Statistics cover only the channels with a value: for 10, 9 and 8 they are 10, 8, 9
            // and 1.
            double max = doubleList.Max();
            double min = doubleList.Min();
            double avg = doubleList.Average();
            var tempStd = CalculateStandardDeviation(doubleList);//标准偏差
            doubleList.Add(max);
            colum.Add(9);
            doubleList.Add(min);
            colum.Add(10);
            doubleList.Add(avg);
            colum.Add(11);
            doubleList.Add(tempStd);
            colum.Add(12);
            foreach (double item in doubleList)
            {
                strList.Add(item.ToString("f2"));
            }
            ExcelWirteData(sw, nRowIndex, colum.ToArray(), strList.ToArray(), new uint[] { _styleText, _styleNum2 });
        }

        /// <summary>
        /// This is the sample standard deviation, dividing by n − 1. For 2, 4 and 6: the average is
        /// 4, squared deviations sum to 8, 8 / 2 = 4, and the result is 2. A sequence of fewer
        /// than two values returns 0.
        /// </summary>
        private double CalculateStandardDeviation(IEnumerable<double> values)
        {
            double ret = 0;
            if (values.Count() > 1)
            {
                //Compute the Average
                double avg = values.Average();

                //Perform the Sum of (value-avg)_2_2
                double sum = values.Sum(d => Math.Pow(d - avg, 2));

                //Put it all together
                ret = Math.Sqrt((sum) / (values.Count() - 1));
            }
            return ret;
        }

        /// <summary>
        /// Total discharge capacity per channel, converted to the plan's capacity unit, plus the
        /// four statistics.
        /// </summary>
        private void wirteAllDCStepCap(StreamWriter sw, int nRowIndex)
        {
            List<string> strList = new List<string>();
            List<int> colum = new List<int>();
            List<double> doubleList = new List<double>();
            int columIndex = 0;
            strList.Add(string.Format("容量 {0}", Unit.GetUnit(_curConfig.NfUnitCap)));
            colum.Add(columIndex++);
            foreach (ExportDataStructure item in _ListExportDataStructures)
            {
                doubleList.Add(SystemUnit.ToDisplayValue(item.AllDCStepCap, _curConfig.NfUnitCap));
                colum.Add(columIndex++);
            }
            // With no opened channel the list is empty and Max throws, which ends the export with
            // that message; the other statistic rows behave the same.
            double max = doubleList.Max();
            double min = doubleList.Min();
            double avg = doubleList.Average();
            var tempStd = CalculateStandardDeviation(doubleList);
            doubleList.Add(max);
            colum.Add(9);
            doubleList.Add(min);
            colum.Add(10);
            doubleList.Add(avg);
            colum.Add(11);
            doubleList.Add(tempStd);
            colum.Add(12);
            // mAh values are written with three decimals and other units with one; the style
            // chosen for the last value applies to all numbers in the row.
            bool bIsUnitMAH = (_curConfig.NfUnitCap == UnitIndex.MAH);
            uint uStyles = 0;
            foreach (double item in doubleList)
            {
                if (bIsUnitMAH)
                {
                    strList.Add(item.ToString("f3"));
                    uStyles = _styleNum3;
                }
                else
                {
                    strList.Add(item.ToString("f1"));
                    uStyles = _styleNum1;
                }
            }
            ExcelWirteData(sw, nRowIndex, colum.ToArray(), strList.ToArray(), new uint[] { _styleText, uStyles });
        }

        /// <summary>
        /// Discharge start voltage of the first cycle per channel, in V with three decimals.
        /// </summary>
        private void WriteDCStepStartVolt(StreamWriter sw, int nRowIndex)
        {
            List<string> strList = new List<string>();
            List<int> colum = new List<int>();
            List<double> doubleList = new List<double>();
            int columIndex = 0;
            strList.Add("始压 V");
            colum.Add(columIndex++);
            foreach (ExportDataStructure item in _ListExportDataStructures)
            {
                doubleList.Add(SystemUnit.ToDisplayValue(item.DCStartVolt, UnitIndex.Volt));
                colum.Add(columIndex++);
            }
            double max = doubleList.Max();
            double min = doubleList.Min();
            double avg = doubleList.Average();
            var tempStd = CalculateStandardDeviation(doubleList);
            doubleList.Add(max);
            colum.Add(9);
            doubleList.Add(min);
            colum.Add(10);
            doubleList.Add(avg);
            colum.Add(11);
            doubleList.Add(tempStd);
            colum.Add(12);
            foreach (double item in doubleList)
            {
                strList.Add(item.ToString("f3"));
            }
            ExcelWirteData(sw, nRowIndex, colum.ToArray(), strList.ToArray(), new uint[] { _styleText, _styleNum3 });
        }

        /// <summary>
        /// Start voltage of the first cycle per channel, in V with three decimals.
        /// </summary>
        private void WriteStartVolt(StreamWriter sw, int nRowIndex)
        {
            List<string> strList = new List<string>();
            List<int> colum = new List<int>();
            List<double> doubleList = new List<double>();
            strList.Clear();
            colum.Clear();
            int columIndex = 0;
            strList.Add("开压 V");
            colum.Add(columIndex++);
            foreach (ExportDataStructure item in _ListExportDataStructures)
            {
                doubleList.Add(SystemUnit.ToDisplayValue(item.StartVolt, UnitIndex.Volt));
                colum.Add(columIndex++);
            }
            double max = doubleList.Max();
            double min = doubleList.Min();
            double avg = doubleList.Average();
            var tempStd = CalculateStandardDeviation(doubleList);
            doubleList.Add(max);
            colum.Add(9);
            doubleList.Add(min);
            colum.Add(10);
            doubleList.Add(avg);
            colum.Add(11);
            doubleList.Add(tempStd);
            colum.Add(12);
            foreach (double item in doubleList)
            {
                strList.Add(item.ToString("f3"));
            }
            ExcelWirteData(sw, nRowIndex, colum.ToArray(), strList.ToArray(), new uint[] { _styleText, _styleNum3 });
        }

        /// <summary>
        /// Channel names start at the given column, in _dicChl2Ndc order, matching the value
        /// columns below; the statistic headings are fixed at columns 9 to 12.
        /// </summary>
        private void WriteChlTitle(StreamWriter sw, int nRowIndex, int nColIndex)
        {
            List<string> strList = new List<string>();
            List<int> colum = new List<int>();
            foreach (var item in _dicChl2Ndc)
            {
                strList.Add(item.Key.ToString(false));
                colum.Add(nColIndex++);
            }
            strList.Add("最大值");
            colum.Add(9);
            strList.Add("最小值");
            colum.Add(10);
            strList.Add("平均值");
            colum.Add(11);
            strList.Add("标准偏差");
            colum.Add(12);
            ExcelWirteData(sw, nRowIndex, colum.ToArray(), strList.ToArray(), _styleText);
        }

        /// <summary>
        /// Writes the title block on rows 0 to 13, ending just before the row where WriteBaseData
        /// starts.
        /// </summary>
        private void WriteTitle(StreamWriter sw)
        {
            int strRow = 0;
            int cellColumn = 3;

            // This uses the value at the last configured voltage of each channel that reached it.
            // With no such channel the list holds NaN alone, so the rate is NaN and its cell empty.
            var listy = _ListExportDataStructures.Where(p => p.DicPlatformVolt2Var.ContainsKey(_curConfig.ListVolt.Last())).Select(p => p.DicPlatformVolt2Var[_curConfig.ListVolt.Last()]).DefaultIfEmpty(double.NaN).ToList();
            // yMin holds the largest value and yMax the smallest, so the rate is 1 − (max − min) /
            // average. For 10, 9 and 8: 1 − 2 / 9 ≈ 0.7778, written with the percent style.
            var yMin = listy.Max();
            var yMax = listy.Min();
            var yAvg = listy.Average();
            var yExtra = 1 - (yMin - yMax) / yAvg;
            // Batch number, start time and end time are looked up for the first channel of ListChl
            // only.
            string strSn = Common.MySql.GetSn(_listChl[0]);
            string strStartTime = Common.MySql.GetStartTime(_listChl[0]);
            string strEndTime = Common.MySql.GetEndTime(_listChl[0].SvrIP, (byte)_listChl[0].DevType, _listChl[0].DevID, _listChl[0].UnitID, _listChl[0].ChlID, 0, false);
            ExcelWirteData(sw, strRow, cellColumn, "电 池 放 电 曲 线", _styleTitle);
            strRow += 2;
            cellColumn = 6;
            ExcelWirteData(sw, strRow, cellColumn, "示例电池有限公司检测中心", _styleText);
            strRow++;
            cellColumn = 6;
            ExcelWirteData(sw, strRow, cellColumn, "No:", _styleText);
            strRow += 2;
            ExcelWirteData(sw, strRow, new int[] { 0, 1, 6, 7 }, new string[] { "电池名称：", _curConfig.BatteryName, "存档名称：", txtFileName.Text }, _styleText);
            strRow++;
            ExcelWirteData(sw, strRow, new int[] { 0, 1, 6 }, new string[] { "电池型号：", _curConfig.BatteryModel, "放电方式：" }, _styleText);
            strRow++;
            ExcelWirteData(sw, strRow, new int[] { 0, 1, 6 }, new string[] { "电压类型：", _curConfig.VoltType, "负载电阻：" }, _styleText);
            strRow++;
            ExcelWirteData(sw, strRow, new int[] { 0, 6, 7 }, new string[] { "商标名称：", "终止电压：", (_EndDV.ToString("f3")) }, new uint[] { _styleText, _styleNum3 });
            strRow++;
            ExcelWirteData(sw, strRow, new int[] { 0, 1, 6, 7 }, new string[] { "电池批号：", strSn, "均匀率：", (yExtra.ToString("f4")) }, new uint[] { _styleText, _stylePercent });
            strRow++;
            ExcelWirteData(sw, strRow, new int[] { 0, 6, 7 }, new string[] { "生产单位：", "放电日期：", strStartTime }, _styleText);
            strRow++;
            ExcelWirteData(sw, strRow, new int[] { 0, 6, 7 }, new string[] { "生产日期：", "结束日期：", strEndTime }, _styleText);
            strRow++;
            ExcelWirteData(sw, strRow, new int[] { 0, 6 }, new string[] { "标准时间：", "检测环境：" }, _styleText);
            strRow++;
            ExcelWirteData(sw, strRow, 0, "检测仪器", _styleText);
        }

        /// <summary>
        /// Writes a row holding a single cell at the given column.
        /// </summary>
        private void ExcelWirteData(StreamWriter sw, int nRowIndex, int nColIndex, string strData, uint uStyle)
        {
            _btsExcel.AddRowHead(sw, nRowIndex, 0);
            var formatValue = _btsExcel.GetCellValue(strData);
            _btsExcel.AddCell(sw, nRowIndex, nColIndex, formatValue.v, formatValue.t, uStyle);

            _btsExcel.AddRowTail(sw);
        }

        /// <summary>
        /// Writes several cells in one row; text that parses as a number is written as a number
        /// with uStyles[1], anything else as text with uStyles[0].
        /// </summary>
        private void ExcelWirteData(StreamWriter sw, int nRowIndex, int[] aColIndex, string[] aStrData, uint[] uStyles)
        {
            _btsExcel.AddRowHead(sw, nRowIndex, 0);
            for (int i = 0; i < aColIndex.Length; i++)
            {
                double tempDv = 0;
                if (double.TryParse(aStrData[i], out tempDv))
                {
                    var dValueformatValue = _btsExcel.GetCellValue(tempDv);
                    _btsExcel.AddCell(sw, nRowIndex, aColIndex[i], dValueformatValue.v, dValueformatValue.t, uStyles[1]);
                }
                else
                {
                    var stringformatValue = _btsExcel.GetCellValue(aStrData[i]);
                    _btsExcel.AddCell(sw, nRowIndex, aColIndex[i], stringformatValue.v, stringformatValue.t, uStyles[0]);
                }
            }
            _btsExcel.AddRowTail(sw);
        }

        /// <summary>
        /// Writes several cells in one row, all through the string form of GetCellValue and with
        /// the same style.
        /// </summary>
        private void ExcelWirteData(StreamWriter sw, int nRowIndex, int[] aColIndex, string[] aStrData, uint uStyles)
        {
            _btsExcel.AddRowHead(sw, nRowIndex, 0);
            for (int i = 0; i < aColIndex.Length; i++)
            {
                var stringformatValue = _btsExcel.GetCellValue(aStrData[i]);
                _btsExcel.AddCell(sw, nRowIndex, aColIndex[i], stringformatValue.v, stringformatValue.t, uStyles);
            }
            _btsExcel.AddRowTail(sw);
        }

        #region thread

        /// <summary>
        /// Opens the data file of each channel's current test and stores it in _dicChl2Ndc under a
        /// new Channel that copies the identity fields and the charge current range.
        /// </summary>
        private void GetAllNdcFile()
        {
            try
            {
                foreach (var item in _listChl)
                {
                    Channel chlTemp = new Channel();
                    chlTemp.SvrIP = item.SvrIP;
                    chlTemp.DevType = item.DevType;
                    chlTemp.DevID = item.DevID;
                    chlTemp.UnitID = item.UnitID;
                    chlTemp.ChlID = item.ChlID;

                    chlTemp.TestID = Common.MySql.GetCurrTestID(item);
                    chlTemp.ChgCurrRange = item.ChgCurrRange;
                    // A channel with test id 0 is skipped silently and is left out of the report.
                    if (chlTemp.TestID != 0)
                    {
                        NdcFile newNdcFile = new NdcFile();
                        newNdcFile.FilePathMain = Common.MySql.GetNdcPath(item, chlTemp.TestID);
                        // A file that fails to open is closed, logged and skipped; the other
                        // channels still export.
                        if (!newNdcFile.OpenFile(true))
                        {
                            newNdcFile.CloseFile();
                            LogFile.LogErr(string.Format("{0}_{1}打开NDC文件失败", item.ToString(), chlTemp.TestID));
                            continue;
                        }
                        _dicChl2Ndc[chlTemp] = newNdcFile;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the result to the UI thread. Invoke blocks the export thread until FinishExport
        /// returns, including while its message box is open; a closed form gets nothing.
        /// </summary>
        private void OnFinishExport(string strErr)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    DelegateFinishExport del = new DelegateFinishExport(FinishExport);
                    this.Invoke(del, strErr);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private delegate void DelegateFinishExport(object obj);

        /// <summary>
        /// Runs on the UI thread: fills the progress to 100, hides it and unlocks the controls. On
        /// success, OK in the message opens the saved file through the shell; otherwise the error
        /// text is shown.
        /// </summary>
        private void FinishExport(object obj)
        {
            UpdateProgress(100);
            circularProgress1.Visible = false;
            SetEnable(true);
            string strErr = (string)obj;
            if (string.IsNullOrWhiteSpace(strErr))
            {
                strErr = Resource.exportFinish;
                if (MessageBox.Show(strErr, Resource.tip, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    System.Diagnostics.Process.Start(Path.Combine(_curConfig.PathName, Path.GetFileNameWithoutExtension(txtFileName.Text) + ".xlsx"));
                }
            }
            else
            {
                MessageBox.Show(strErr);
            }
        }

        /// <summary>
        /// Safe to call from the export thread: the value is passed to OnUpdateProgress on the UI
        /// thread, and calls after the form is closed are ignored.
        /// </summary>
        private void UpdateProgress(object obj)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    DelegateUpdateProgress del = new DelegateUpdateProgress(OnUpdateProgress);
                    this.Invoke(del, obj);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private delegate void DelegateUpdateProgress(int nProgress);

        /// <summary>
        /// Clamps the value to 0–100 before showing it, so 120 shows as 100 and −5 as 0.
        /// </summary>
        private void OnUpdateProgress(int nProgress)
        {
            try
            {
                if (nProgress > 100)
                {
                    nProgress = 100;
                }
                if (nProgress < 0)
                {
                    nProgress = 0;
                }

                this.circularProgress1.Value = nProgress;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion thread

        #endregion userAction

        #endregion private functions
    }
}
