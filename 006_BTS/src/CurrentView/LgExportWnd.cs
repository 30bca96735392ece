/*
 * Builds Excel reports from the test record files of the channels handed over by SetTask. The
 * window lets the user pick the data layer (cycle, step or record), the fields, the layout and the
 * target path, and keeps those choices in _config and _wndConfig. The export button starts
 * ExportExcel on a background thread. OpenAllNdcFile resolves a test ID and a file for each task
 * and stores them in _dicNdcFile, which every sheet writer reads. CreateSheet sets column widths
 * and then calls SheetData_OnWriteSheet, which picks the cycle, step or record writer by sheet
 * index. Progress reaches the UI thread through Invoke, and the finally blocks close the files and
 * restore the window whether or not the export succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BTSDALib;
using Common;
using Common.Ndc;
using Common.Resource;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using BTSDALib.Export;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.XSSF.UserModel;
using AxisType = Common.Nda.Curve.AxisType;
using CycleParam = Common.Nda.Curve.CycleParam;
using DataType = Common.Nda.Curve.DataType;
using StepParam = Common.Nda.Curve.StepParam;
using UnitIndex = Common.Unit.UnitIndex;


namespace BTS.CurrentView
{
    /// <summary>
    /// Export window with two operating modes, chosen through IsShowDialog before it loads. Dialog
    /// mode offers the extended field lists, the all-layer checkbox and the statistics group,
    /// remembers the chosen folder and cycle mode, takes test IDs from the task or the channel's
    /// current test, and closes after exporting. The other mode hides those controls, finds the
    /// test by its name and any move record, and only hides itself afterwards, so the owner can
    /// show the same instance again.
    /// </summary>
    public class LgExportWnd : Form
    {
        /// <summary>
        /// System settings read all through the window: start mode, units and decimal counts, and
        /// the ExcelMaxRow page size. Set this before the form loads, because Load and Init branch
        /// on the start mode.
        /// </summary>
        public Common.SysConfigParam SysConfig
        {
            get
            {
                return _sysConfig;
            }
            set
            {
                _sysConfig = value;
            }
        }
        /// <summary>
        /// Window settings that hold the cycle grouping mode and the step-type filters. They are
        /// passed to every cycle statistics call and to the record-layer filter, and are saved
        /// together with _config when an export starts.
        /// </summary>
        public BTS.CurrentView.QuavilorReport.SSReportWndConfig WndConfig
        {
            get
            {
                return _wndConfig;
            }
            set
            {
                _wndConfig = value;
            }
        }

        /// <summary>
        /// Selects dialog mode. Load reads it, so it must be set before the form is first shown.
        /// </summary>
        public bool IsShowDialog
        {
            get
            {
                return _isShowDialog;
            }
            set
            {
                _isShowDialog = value;
            }
        }

        /// <summary>
        /// Lets Dispose really release the form. While it is false, Dispose only hides the window
        /// and returns before calling the base class, so the instance survives a close.
        /// </summary>
        public bool AllowDispose
        {
            get
            {
                return _allowDispose;
            }
            set
            {
                _allowDispose = value;
            }
        }
        /// <summary>
        /// True from the moment btnOK_Click starts the worker thread until that thread's finally
        /// block. SetTask, btnOK_Click and the closing prompt all check it.
        /// </summary>
        public bool IsExporting
        {
            get
            {
                return _isExporting;
            }
        }

        /// <summary>
        /// Database server address passed to every MySql lookup while files are opened and moves
        /// are resolved.
        /// </summary>
        public string SvrIP
        {
            get
            {
                return _svrIP;
            }
            set
            {
                _svrIP = value;
            }
        }

        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        private BTS.CurrentView.QuavilorReport.SSReportWndConfig _wndConfig = new BTS.CurrentView.QuavilorReport.SSReportWndConfig();
        /// <summary>
        /// Stored export choices: folder, layer, per-layer field lists, orientation and the layer
        /// list. They are loaded in the constructor, written back in btnOK_Click before the worker
        /// starts, and read by the writers on that thread.
        /// </summary>
        private BTS.CurrentView.QuavilorReport.SSReportConfig _config = new BTS.CurrentView.QuavilorReport.SSReportConfig();
        /// <summary>
        /// Channels to export, set by SetTask. Their order fixes the order of the channel column
        /// groups or rows. Item 0 supplies the default file name, the sheet name outside dialog
        /// mode and the test name row.
        /// </summary>
        private List<LgExport.TaskParam> _listTask = new List<LgExport.TaskParam>();
        private bool _isShowDialog;

        private bool _allowDispose;
        private bool _isExporting;

        /// <summary>
        /// Local server address used until the owner sets SvrIP.
        /// </summary>
        private string _svrIP = "127.0.0.1";
        /// <summary>
        /// Cycle range as 1-based inclusive numbers. SetTask raises a start of 0 or less to 1.
        /// int.MaxValue as the end means no upper limit once the writers take Math.Min with the
        /// cycle count.
        /// </summary>
        private int _cycleFrom = 1;
        private int _cycleTo = int.MaxValue;
        /// <summary>
        /// Stride between exported cycles. A value of 1 keeps every cycle in the range; 3 keeps
        /// every third cycle counted from _cycleFrom.
        /// </summary>
        private int _interval = 1;
        private BtsExcel _btsExcel = new BtsExcel();
        /// <summary>
        /// The single select-all node. It is created on the first RefreshExportData and added again
        /// each time the tree is rebuilt, so the click handlers always compare against the same
        /// instance.
        /// </summary>
        private NodeLg _nodeSelectAll;
        /// <summary>
        /// Fields offered for each data layer outside dialog mode. In dialog mode Load replaces the
        /// whole dictionary with longer lists that add barcode, density, efficiency and index
        /// fields.
        /// </summary>
        private Dictionary<DataType, List<AxisType>> _dicDataType = new Dictionary<DataType, List<AxisType>>
        {
            {
                DataType.Cycle,
                new List<AxisType>
                {
                    AxisType.ChgCap,
                    AxisType.DChgCap,
                    AxisType.ChgEng,
                    AxisType.DChgEng,
                    AxisType.ChgStartVolt,
                    AxisType.DChgStartVolt,
                    AxisType.ChgEndVolt,
                    AxisType.DChgEndVolt,
                    AxisType.ChgTime,
                    AxisType.DChgTime,
                    AxisType.DisAvgVolt,
                    AxisType.ChgAvgVolt,
                    AxisType.EndTemp
                }
            },
            {
                DataType.Step,
                new List<AxisType>
                {
                    AxisType.ChgCap,
                    AxisType.DChgCap,
                    AxisType.ChgEng,
                    AxisType.DChgEng,
                    AxisType.ChgStartVolt,
                    AxisType.DChgStartVolt,
                    AxisType.ChgEndVolt,
                    AxisType.DChgEndVolt,
                    AxisType.ChgEndCurr,
                    AxisType.DChgEndCurr,
                    AxisType.DisAvgVolt,
                    AxisType.ChgAvgVolt,
                    AxisType.Time,
                    AxisType.EndTemp
                }
            },
            {
                DataType.Detail,
                new List<AxisType>
                {
                    AxisType.Curr,
                    AxisType.Volt,
                    AxisType.Cap,
                    AxisType.CapTotal,
                    AxisType.Eng,
                    AxisType.EngTotal,
                    AxisType.Pow,
                    AxisType.Time,
                    AxisType.TotalTime,
                    AxisType.AbsTime,
                    AxisType.AuxTemp
                }
            }
        };
        /// <summary>
        /// Layer whose field list the tree currently shows. DataType.un means no layer yet; in that
        /// case the switch handlers skip saving the old selection.
        /// </summary>
        private DataType _currDataType = DataType.un;
        /// <summary>
        /// Maps a task key to its opened file plus its channel, barcode and step info. ExportExcel
        /// fills it on the worker thread, every sheet writer reads it, and ExportExcel's finally
        /// block closes the files and clears it.
        /// </summary>
        private Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>> _dicNdcFile = new Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>>();

        /// <summary>
        /// Clears the design-time placeholder node from both trees. _config is loaded here so that
        /// Load can read the saved choices.
        /// </summary>
        public LgExportWnd()
        {
            InitializeComponent();
            advTreeExportParam.Nodes.Clear();
            advTreeExportType.Nodes.Clear();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
            _config.Load();
        }
        /// <summary>
        /// Unless AllowDispose is true, a dispose request only hides the window and returns before
        /// base.Dispose. Controls and settings stay alive for the next time the window is shown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_allowDispose)
            {
                Hide();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }
        /// <summary>
        /// In dialog mode this asks for confirmation while an export is still running, and cancels
        /// the close on a No answer. Otherwise it sets _allowDispose, so the dispose that follows
        /// the close really frees the form. Outside dialog mode nothing changes here, and Dispose
        /// falls back to hiding the window.
        /// </summary>
        private void LgExportWnd_FormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {
                if (_isShowDialog)
                {
                    if (_isExporting)
                    {
                        if (MessageBox.Show(Resource.makeSureExit, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    // Set only after the prompt has passed, so a cancelled close keeps the window
                    // alive.
                    _allowDispose = true;

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LgExportWnd_FormClosing {0}", ex.ToString()));
                return;

            }


        }
        /// <summary>
        /// True while Load copies the saved settings into the controls. The cycle-mode radio
        /// handlers ignore their events during that time, so loading cannot overwrite _wndConfig.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Copies the saved choices into the controls, picks the field lists for the mode, then
        /// builds the field tree and the preview. Setting a radio button here can raise
        /// radioButtonDataType_CheckedChanged, which already fills the tree from the default lists;
        /// the RefreshExportData call near the end rebuilds it from the final lists.
        /// </summary>
        private void LgExportWnd_Load(object sender, EventArgs e)
        {
            _isLoading = true;
            // When no folder was saved, falls back to a Report folder next to the executable.
            if (!string.IsNullOrWhiteSpace(_config.LgDefaultExportDir))
            {
                txtDir.Text = _config.LgDefaultExportDir;
            }
            else
            {
                txtDir.Text = Application.StartupPath + "\\Report";
            }

            // Rows 0 and 1 must exist before RefreshMode runs, because it writes the test name
            // sample into row 0 before it sets the final row count.
            dataGridViewMode.RowCount = 2;
            // Any saved value other than Cycle or Step, un included, selects the record layer.
            if (_config.LgExportDataType == DataType.Cycle)
            {
                radioButtonCycle.Checked = true;
            }
            else if (_config.LgExportDataType == DataType.Step)
            {
                radioButtonStep.Checked = true;
            }
            else
            {
                radioButtonDetail.Checked = true;
            }
            // Taken from the saved value after the radio buttons are set, whatever the switch
            // handler stored while they changed.
            _currDataType = _config.LgExportDataType;

            // Only CurrDChg and DChgCurr have their own button. Every other cycle mode shows as
            // the default button.
            if (_wndConfig.LGCycleMode == Common.Nda.Curve.CycleMode.CurrDChg)
            {
                radioBtnChgDChg.Checked = true;
            }
            else if (_wndConfig.LGCycleMode == Common.Nda.Curve.CycleMode.DChgCurr)
            {
                radioBtnDChgChg.Checked = true;
            }
            else
            {
                radioButtonNormal.Checked = true;
            }

            // Checking either orientation button raises radioButtonMode_CheckedChanged. That
            // handler redraws the preview and, in SEQ_CH mode, stores the orientation for
            // _currDataType.
            if (_config.IsLgExportVertical)
            {
                radioButtonV.Checked = true;
            }
            else
            {
                radioButtonH.Checked = true;
            }

            // Dialog mode swaps in the extended field lists. Every later RefreshExportData call
            // reads from this replacement.
            if (IsShowDialog)
            {
                _dicDataType = new Dictionary<DataType, List<AxisType>>
                {
                    {
                        DataType.Cycle,
                        new List<AxisType>
                        {
                            AxisType.Barcode,
                            AxisType.ChgCap,
                            AxisType.DChgCap,
                            AxisType.ChgEng,
                            AxisType.DChgEng,
                            AxisType.ChgStartVolt,
                            AxisType.DChgStartVolt,
                            AxisType.ChgEndVolt,
                            AxisType.DChgEndVolt,
                            AxisType.ChgTime,
                            AxisType.DChgTime,
                            AxisType.DisAvgVolt,
                            AxisType.ChgAvgVolt,
                            AxisType.EndTemp,
                            AxisType.ChgCapDensity,
                            AxisType.DChaCapDensity,
                            AxisType.ChgDChgDif

                        }
                    },
                    {
                        DataType.Step,
                        new List<AxisType>
                        {
                            AxisType.ChgCap,
                            AxisType.DChgCap,
                            AxisType.ChgEng,
                            AxisType.DChgEng,
                            AxisType.ChgStartVolt,
                            AxisType.DChgStartVolt,
                            AxisType.ChgEndVolt,
                            AxisType.DChgEndVolt,
                            AxisType.ChgEndCurr,
                            AxisType.DChgEndCurr,
                            AxisType.DisAvgVolt,
                            AxisType.ChgAvgVolt,
                            AxisType.Time,
                            AxisType.EndTemp
                        }
                    },
                    {
                        DataType.Detail,
                        new List<AxisType>
                        {
                            AxisType.Index,
                            AxisType.StepIndex,
                            AxisType.StepID,
                            AxisType.CycleID,
                            AxisType.Curr,
                            AxisType.Volt,
                            AxisType.Cap,
                            AxisType.CapTotal,
                            AxisType.Eng,
                            AxisType.EngTotal,
                            AxisType.Pow,
                            AxisType.Time,
                            AxisType.TotalTime,
                            AxisType.AbsTime,
                            AxisType.ChgCap,
                            AxisType.DChgCap,
                            AxisType.ChgEng,
                            AxisType.DChgEng,
                            AxisType.AuxTemp
                        }
                    }
                };
                // The all-layer option exists only in dialog mode. ExportExcel also checks
                // IsShowDialog before it honours the option.
                checkBoxAllLayer.Checked = _config.LgExportAllLayer;
            }
            else
            {
                checkBoxAllLayer.Visible = false;
            }

            // Init runs after _currDataType is set. In SEQ_CH mode it restores the orientation for
            // that layer, and the radio events this raises store the value under _currDataType.
            Init();

            // Rebuilds the tree from the final field lists, and the preview grid for the restored
            // layer.
            RefreshExportData(_currDataType);
            RefreshMode(_currDataType);
            if (!_isShowDialog)
            {
                // Without dialog mode the statistics group is hidden, and the export-type group
                // stretches to that group's right edge.
                groupBoxData.Visible = false;
                groupBoxExportType.Width = groupBoxData.Right - groupBoxExportType.Left;
            }
            _isLoading = false;
        }
        /// <summary>
        /// In SEQ_CH start mode, replaces the three layer radio buttons with a checkable tree of
        /// one node per layer, so several layers can be exported as separate sheets. Errors are
        /// logged and the default controls stay as they are.
        /// </summary>
        private void Init()
        {
            try
            {
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                {

                    radioButtonCycle.Visible = false;
                    radioButtonStep.Visible = false;
                    radioButtonDetail.Visible = false;

                    advTreeExportType.Visible = true;
                    advTreeExportType.Nodes.Clear();
                    // Casts 0, 1 and 2 to DataType, so each node's index equals its layer value.
                    // The SelectedIndex below and the sheet-index dispatch in
                    // SheetData_OnWriteSheet both rely on that.
                    for (int i = 0; i <= 2; i++)
                    {
                        NodeExportType item = new NodeExportType();
                        item.T = (DataType)i;
                        item.CheckBoxVisible = true;
                        item.Refresh();
                        // A node is checked only if the saved layer list contains its layer. A
                        // null list leaves all three nodes unchecked.
                        if (_config.ListExprtType != null && _config.ListExprtType.Contains(item.T))
                        {
                            item.Checked = true;
                        }
                        else
                        {
                            item.Checked = false;
                        }
                        advTreeExportType.Nodes.Add(item);

                    }
                    // Takes the place and the combined width of the hidden radio buttons.
                    advTreeExportType.Location = radioButtonCycle.Location;
                    advTreeExportType.Width += radioButtonCycle.Width;
                    advTreeExportType.SelectedIndex = (int)_config.LgExportDataType;
                    // Shows the saved orientation for the selected layer.
                    SetRadioButtonMode(_config.LgExportDataType);
                }
                else
                {
                    // Outside SEQ_CH the radio buttons stay and the tree remains hidden.
                    advTreeExportType.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Applies resource strings to every caption and refreshes the node texts, so it can run
        /// again after a language switch. The constructor calls it before any nodes exist, so the
        /// loops then do nothing.
        /// </summary>
        public void RefreshLanguage()
        {
            Text = Common.Resource.Resource.exportReport;
            groupBoxPath.Text = Common.Resource.Resource.saveSet;
            lblFileName.Text = Common.Resource.Resource.fileName;
            lblDir.Text = Common.Resource.Resource.filePath;
            groupBoxExportType.Text = Common.Resource.Resource.exportSet;
            radioButtonCycle.Text = Common.Resource.Resource.cycleDataExport;//"导出循环层数据";
            radioButtonStep.Text = Common.Resource.Resource.stepDataExport;//"导出工步层数据";
            radioButtonDetail.Text = Common.Resource.Resource.DetialDataExport;//"导出记录层数据";
            groupBoxValue.Text = Common.Resource.Resource.exportField;//"导出数据";
            groupBoxMode.Text = Common.Resource.Resource.exportMode;//"导出模板";
            radioButtonH.Text = Common.Resource.Resource.HorizontalArrangement;//"横向排列";
            radioButtonV.Text = Common.Resource.Resource.VerticalArrangement;//"纵向排列";
            btnOK.Text = Common.Resource.Resource.export;//"导出";
            groupBoxData.Text = Common.Resource.Resource.StatisticalMethod;//"统计方式";
            radioBtnChgDChg.Text = Common.Resource.Resource.ChgDChg;//"先充后放";
            radioBtnDChgChg.Text = Common.Resource.Resource.DChgChg;//"先放后充";
            radioButtonNormal.Text = Common.Resource.Resource.defaultStepType;//"工步默认方式";
            checkBoxAllLayer.Text = Common.Resource.Resource.exportAllLayer;//"导出所有数据层";

            foreach (NodeLg item in advTreeExportParam.Nodes)
            {
                item.Refresh();
            }
            foreach (NodeExportType item in advTreeExportType.Nodes)
            {
                item.Refresh();
            }
        }
        /// <summary>
        /// Switching layers with the radio buttons: stores the checked fields of the layer being
        /// left, then shows the fields and the preview of the new layer.
        /// </summary>
        private void radioButtonDataType_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
            {
                return;
            }
            // The button that loses its check and the one that gains it both raise this event.
            // Only the newly checked one goes on, so the save runs once per switch.
            if (!rb.Checked)
            {
                return;
            }

            // 切换前，将旧配置记录下来
            if (_currDataType != DataType.un)
            {
                // The old layer's list is cleared and refilled from the tree, and LgExportDataType
                // is set to that old layer. btnOK_Click later sets it to whichever layer is
                // current at export time.
                List<AxisType> pListParam;
                if (_currDataType == DataType.Cycle)
                {
                    _config.LgExportDataType = DataType.Cycle;
                    if (_config.ListLgExportCycle == null)
                    {
                        _config.ListLgExportCycle = new List<AxisType>();
                    }
                    _config.ListLgExportCycle.Clear();
                    pListParam = _config.ListLgExportCycle;
                }
                else if (_currDataType == DataType.Step)
                {
                    _config.LgExportDataType = DataType.Step;
                    if (_config.ListLgExportStep == null)
                    {
                        _config.ListLgExportStep = new List<AxisType>();
                    }
                    _config.ListLgExportStep.Clear();
                    pListParam = _config.ListLgExportStep;
                }
                else
                {
                    _config.LgExportDataType = DataType.Detail;
                    if (_config.ListLgExportData == null)
                    {
                        _config.ListLgExportData = new List<AxisType>();
                    }
                    _config.ListLgExportData.Clear();
                    pListParam = _config.ListLgExportData;
                }
                // The select-all node is skipped, so only real fields are stored. They are stored
                // in tree order, which becomes the column order of the export.
                foreach (NodeLg item in advTreeExportParam.Nodes)
                {
                    if (item.Checked)
                    {
                        if (item.T != AxisType.SelectAll)
                        {
                            pListParam.Add(item.T);
                        }
                    }
                }
            }

            // The new layer comes from whichever radio button is now checked, with Detail as the
            // fallback.
            if (radioButtonCycle.Checked)
            {
                _currDataType = Common.Nda.Curve.DataType.Cycle;
            }
            else if (radioButtonStep.Checked)
            {
                _currDataType = Common.Nda.Curve.DataType.Step;
            }
            else
            {
                _currDataType = Common.Nda.Curve.DataType.Detail;
            }
            // RefreshExportData rebuilds the nodes, so the previous layer's checks must already be
            // stored in _config before it runs.
            RefreshMode(_currDataType);
            RefreshExportData(_currDataType);
        }
        /// <summary>
        /// Rebuilds the field tree for a layer. The select-all node comes first, then one node per
        /// offered field, checked when that layer's saved list contains it; finally the select-all
        /// state is recomputed. Saved fields that the current field list does not offer are not
        /// shown.
        /// </summary>
        private void RefreshExportData(DataType dataType)
        {
            List<AxisType> listDataType = null;
            List<AxisType> listCheckedType;//选中（已导出）的项
            if (dataType == DataType.Cycle)
            {
                listDataType = _dicDataType[DataType.Cycle];
                listCheckedType = _config.ListLgExportCycle;
            }
            else if (dataType == DataType.Step)
            {
                listDataType = _dicDataType[DataType.Step];
                listCheckedType = _config.ListLgExportStep;
            }
            else
            {
                listDataType = _dicDataType[DataType.Detail];
                listCheckedType = _config.ListLgExportData;
            }

            // Clearing drops every old node, the select-all node included; that node is added
            // again below.
            advTreeExportParam.Nodes.Clear();


            //全选项
            if (_nodeSelectAll == null)
            {
                _nodeSelectAll = new NodeLg();
                _nodeSelectAll.T = AxisType.SelectAll;
                _nodeSelectAll.Name = _nodeSelectAll.T.ToString();
                _nodeSelectAll.CheckBoxVisible = true;
                _nodeSelectAll.Refresh();
            }
            // The select-all node always sits at index 0 of the rebuilt tree.
            advTreeExportParam.Nodes.Add(_nodeSelectAll);

            //所有数据项
            foreach (AxisType item in listDataType)
            {
                // Name holds the enum text and T holds the field; Refresh sets the visible
                // caption.
                NodeLg nodeLg = new NodeLg();
                nodeLg.Name = item.ToString();
                nodeLg.T = item;
                nodeLg.CheckBoxVisible = true;
                nodeLg.Refresh();
                advTreeExportParam.Nodes.Add(nodeLg);

                // 已经导出的项设置为Checked
                if (listCheckedType != null)
                {
                    // A null saved list leaves every field unchecked.
                    if (listCheckedType.Contains(item))
                    {
                        nodeLg.Checked = true;
                    }
                }
            }

            // 根据Checked状态，刷新全选节点的状态
            ResetNodeChecked();
        }
        /// <summary>
        /// Single click on a field node. A click on select-all pushes its state to all fields. A
        /// click on any other field recomputes the select-all state from the fields.
        /// </summary>
        private void advTreeExportParam_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                if (!(e.Node is NodeLg))
                {
                    return;
                }

                if (((NodeLg)e.Node).T == AxisType.SelectAll)
                {
                    // 全选项的状态变化，将触发所有子项的选择状态
                    ResetAllSetNodeChecked();
                }
                else
                {
                    // 子项状态变化，来判断是否要将全选项设置为全选¡¢取消全选或者 空白
                    ResetNodeChecked();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

            }
        }
        /// <summary>
        /// Handled the same way as a single click, so a double click also leaves the select-all
        /// node consistent with the fields.
        /// </summary>
        private void advTreeExportParam_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                if (!(e.Node is NodeLg))
                {
                    return;
                }
                if (((NodeLg)e.Node).T == AxisType.SelectAll)
                {
                    // 全选项的状态变化，将触发所有子项的选择状态
                    ResetAllSetNodeChecked();
                }
                else
                {
                    // 子项状态变化，来判断是否要将全选项设置为全选¡¢取消全选或者 空白
                    ResetNodeChecked();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 设置全选节点的状态变化，将导致所有子项的状态
        /// </summary>
        private void ResetAllSetNodeChecked()
        {
            try
            {
                if (_nodeSelectAll == null)
                {
                    return;
                }
                // Checked sets every field and Unchecked clears them all. Indeterminate changes
                // nothing, so a partly selected tree stays as it is.
                if (_nodeSelectAll.CheckState == CheckState.Checked)
                {
                    foreach (Node node in advTreeExportParam.Nodes)
                    {
                        if (node is NodeLg)
                        {
                            if (((NodeLg)node).T != AxisType.SelectAll)
                            {
                                node.Checked = true;
                            }
                        }
                    }
                }
                else if (_nodeSelectAll.CheckState == CheckState.Unchecked)
                {
                    foreach (Node node in advTreeExportParam.Nodes)
                    {
                        if (node is NodeLg)
                        {
                            if (((NodeLg)node).T != AxisType.SelectAll)
                            {
                                node.Checked = false;
                            }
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
        /// 根据所有子项的状态，将刷新全选节点的状态
        /// </summary>
        private void ResetNodeChecked()
        {
            try
            {
                if (_nodeSelectAll == null)
                {
                    return;
                }
                // Starts by assuming both "all checked" and "none checked", and each field clears
                // the flag it contradicts. Example: three fields with one checked give
                // Indeterminate. With no field nodes at all, both flags stay true and the node
                // becomes Checked.
                bool bChecked = true;
                bool bNotChecked = true;
                foreach (Node item in advTreeExportParam.Nodes)
                {
                    if (item is NodeLg)
                    {
                        if (((NodeLg)item).T != AxisType.SelectAll)
                        {
                            if (item.Checked)
                            {
                                bNotChecked = false;
                            }
                            else
                            {
                                bChecked = false;
                            }
                        }

                    }
                }
                if (bChecked)
                {
                    _nodeSelectAll.CheckState = CheckState.Checked;
                }
                else if (bNotChecked)
                {
                    _nodeSelectAll.CheckState = CheckState.Unchecked;
                }
                else
                {
                    _nodeSelectAll.CheckState = CheckState.Indeterminate;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        /// <summary>
        /// Orientation change: redraws the preview for the current layer and, in SEQ_CH mode,
        /// stores the new orientation for that layer. Both buttons raise this event, so it runs
        /// twice per change.
        /// </summary>
        private void radioButtonMode_CheckedChanged(object sender, EventArgs e)
        {
            RefreshMode(_currDataType);
            GetRadioButtonMode();
        }
        /// <summary>
        /// Fills the preview grid with a fixed sample layout for the layer and orientation. The
        /// sample text does not depend on which fields are selected.
        /// </summary>
        private void RefreshMode(DataType t)
        {
            // Every cell is cleared first, because the four layouts use different row counts and
            // columns.
            foreach (DataGridViewRow item in dataGridViewMode.Rows)
            {
                foreach (DataGridViewCell cell in item.Cells)
                {
                    cell.Value = null;
                }
            }
            // Row 0 shows the test name sample that WriteSheetTestName also writes into the first
            // row of real sheets.
            dataGridViewMode.Rows[0].Cells[0].Value = "Test Name";
            dataGridViewMode.Rows[0].Cells[2].Value = "Demo Test";
            // Record layer, horizontal: a channel label row, then for each channel a step-type
            // column followed by its fields, repeated for three sample channels.
            if (t == DataType.Detail)
            {
                if (radioButtonH.Checked)
                {
                    dataGridViewMode.RowCount = 7;
                    dataGridViewMode.Rows[2].Cells[0].Value = "CH1_1";
                    dataGridViewMode.Rows[3].Cells[0].Value = "STEP_Type";
                    dataGridViewMode.Rows[4].Cells[0].Value = "CC/R";
                    dataGridViewMode.Rows[5].Cells[0].Value = "CC/R";
                    dataGridViewMode.Rows[6].Cells[0].Value = "CC/R";
                    dataGridViewMode.Rows[3].Cells[1].Value = "Capacity(mAh)";
                    dataGridViewMode.Rows[3].Cells[2].Value = "Energy(mWh)";

                    dataGridViewMode.Rows[2].Cells[3].Value = "CH1_2";
                    dataGridViewMode.Rows[3].Cells[3].Value = "STEP_Type";
                    dataGridViewMode.Rows[4].Cells[3].Value = "CC/R";
                    dataGridViewMode.Rows[5].Cells[3].Value = "CC/R";
                    dataGridViewMode.Rows[6].Cells[3].Value = "CC/R";
                    dataGridViewMode.Rows[3].Cells[4].Value = "Capacity(mAh)";
                    dataGridViewMode.Rows[3].Cells[5].Value = "Energy(mWh)";

                    dataGridViewMode.Rows[2].Cells[6].Value = "CH1_3";
                    dataGridViewMode.Rows[3].Cells[6].Value = "STEP_Type";
                    dataGridViewMode.Rows[4].Cells[6].Value = "CC/R";
                    dataGridViewMode.Rows[5].Cells[6].Value = "CC/R";
                    dataGridViewMode.Rows[6].Cells[6].Value = "CC/R";
                    dataGridViewMode.Rows[3].Cells[7].Value = "Capacity(mAh)";
                    dataGridViewMode.Rows[3].Cells[8].Value = "Energy(mWh)";
                }
                else
                {
                    // Record layer, vertical: channel labels above field titles, in three sample
                    // channel groups of two columns.
                    dataGridViewMode.RowCount = 5;
                    dataGridViewMode.Rows[2].Cells[0].Value = "CH1_1";
                    dataGridViewMode.Rows[3].Cells[0].Value = "CC/R";
                    dataGridViewMode.Rows[4].Cells[0].Value = "Capacity(mAh)";
                    dataGridViewMode.Rows[3].Cells[1].Value = "CC/R";
                    dataGridViewMode.Rows[4].Cells[1].Value = "Energy(mWh)";

                    dataGridViewMode.Rows[2].Cells[2].Value = "CH1_1";
                    dataGridViewMode.Rows[3].Cells[2].Value = "CC/R";
                    dataGridViewMode.Rows[4].Cells[2].Value = "Capacity(mAh)";
                    dataGridViewMode.Rows[3].Cells[3].Value = "CC/R";
                    dataGridViewMode.Rows[4].Cells[3].Value = "Energy(mWh)";

                    dataGridViewMode.Rows[2].Cells[4].Value = "CH1_1";
                    dataGridViewMode.Rows[3].Cells[4].Value = "CC/R";
                    dataGridViewMode.Rows[4].Cells[4].Value = "Capacity(mAh)";
                    dataGridViewMode.Rows[3].Cells[5].Value = "CC/R";
                    dataGridViewMode.Rows[4].Cells[5].Value = "Energy(mWh)";

                }
            }
            else
            {
                // Cycle or step layer, horizontal: cycle numbers down column 0 and two field
                // columns per channel across.
                if (radioButtonH.Checked)
                {
                    dataGridViewMode.RowCount = 9;


                    dataGridViewMode.Rows[2].Cells[0].Value = "-";
                    dataGridViewMode.Rows[3].Cells[0].Value = "CYCLE";
                    dataGridViewMode.Rows[4].Cells[0].Value = "1";
                    dataGridViewMode.Rows[5].Cells[0].Value = "2";
                    dataGridViewMode.Rows[6].Cells[0].Value = "3";
                    dataGridViewMode.Rows[7].Cells[0].Value = "4";
                    dataGridViewMode.Rows[8].Cells[0].Value = "5";

                    dataGridViewMode.Rows[2].Cells[1].Value = "CH1_1";
                    dataGridViewMode.Rows[3].Cells[1].Value = "CHG-CAP(mAh)";
                    dataGridViewMode.Rows[2].Cells[2].Value = "CH1_1";
                    dataGridViewMode.Rows[3].Cells[2].Value = "DIS-CAP(mAh)";

                    dataGridViewMode.Rows[2].Cells[3].Value = "CH1_2";
                    dataGridViewMode.Rows[3].Cells[3].Value = "CHG-CAP(mAh)";
                    dataGridViewMode.Rows[2].Cells[4].Value = "CH1_2";
                    dataGridViewMode.Rows[3].Cells[4].Value = "DIS-CAP(mAh)";

                    dataGridViewMode.Rows[2].Cells[5].Value = "CH1_3";
                    dataGridViewMode.Rows[3].Cells[5].Value = "CHG-CAP(mAh)";
                    dataGridViewMode.Rows[2].Cells[6].Value = "CH1_3";
                    dataGridViewMode.Rows[3].Cells[6].Value = "DIS-CAP(mAh)";
                }
                else
                {
                    // Cycle or step layer, vertical: channels down column 0 and cycle groups
                    // across.
                    dataGridViewMode.RowCount = 7;

                    dataGridViewMode.Rows[2].Cells[0].Value = "-";
                    dataGridViewMode.Rows[3].Cells[0].Value = "CH";
                    dataGridViewMode.Rows[4].Cells[0].Value = "CH1_1";
                    dataGridViewMode.Rows[5].Cells[0].Value = "CH1_2";
                    dataGridViewMode.Rows[6].Cells[0].Value = "CH1_3";

                    dataGridViewMode.Rows[2].Cells[1].Value = "1Cyc";
                    dataGridViewMode.Rows[3].Cells[1].Value = "CHG-CAP(mAh)";
                    dataGridViewMode.Rows[2].Cells[2].Value = "1Cyc";
                    dataGridViewMode.Rows[3].Cells[2].Value = "DIS-CAP(mAh)";

                    dataGridViewMode.Rows[2].Cells[3].Value = "1Cyc";
                    dataGridViewMode.Rows[3].Cells[3].Value = "CHG-CAP(mAh)";
                    dataGridViewMode.Rows[2].Cells[4].Value = "1Cyc";
                    dataGridViewMode.Rows[3].Cells[4].Value = "DIS-CAP(mAh)";

                    dataGridViewMode.Rows[2].Cells[5].Value = "1Cyc";
                    dataGridViewMode.Rows[3].Cells[5].Value = "CHG-CAP(mAh)";
                    dataGridViewMode.Rows[2].Cells[6].Value = "1Cyc";
                    dataGridViewMode.Rows[3].Cells[6].Value = "DIS-CAP(mAh)";
                }
            }
        }
        /// <summary>
        /// Fills the folder box from a folder picker. Only in dialog mode does the choice become
        /// the default folder, and it is written to disk only when an export starts.
        /// </summary>
        private void btnSelectDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() == DialogResult.OK)
            {
                txtDir.Text = fb.SelectedPath;
                if (_isShowDialog)
                {
                    _config.LgDefaultExportDir = txtDir.Text;
                }
            }
        }
        /// <summary>
        /// Called by the owner before the window is shown. It does nothing for an empty list or
        /// while an export runs. Otherwise it stores the cycle range and stride, copies the first
        /// task's test name into the file name box and keeps the list.
        /// </summary>
        public void SetTask(List<LgExport.TaskParam> listTask, int nFrom, int nTo, int nInterval)
        {
            // An empty list keeps the previous tasks, so a later export reuses them.
            if (listTask.Count <= 0)
            {
                return;
            }
            if (_isExporting)
            {
                return;
            }

            // Only the start is clamped: 0 or a negative value becomes cycle 1. nTo and nInterval
            // are stored as given.
            _cycleFrom = nFrom;
            if (nFrom <= 0)
            {
                _cycleFrom = 1;
            }
            _cycleTo = nTo;
            _interval = nInterval;
            txtFileName.Text = listTask[0].TestName;
            _listTask = listTask;
        }
        /// <summary>
        /// Validates the input, stores the current choices, then starts the worker thread. Each
        /// early return leaves _isExporting false and the controls enabled. The SEQ_CH test-name
        /// check is the exception: it also closes or hides the window.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A second click while an export runs does nothing.
            if (_isExporting)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(txtFileName.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.fileName));
                return;
            }
            if (string.IsNullOrWhiteSpace(txtDir.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.filePath));
                return;
            }
            // In SEQ_CH mode every task must share one test name, because one workbook and one
            // test name row serve all channels. Otherwise the window shows a message and goes away
            // without exporting.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
            {
                if (_listTask.Select(p => p.TestName).Distinct().ToList().Count != 1)
                {
                    MessageBox.Show(Resource.TestNameDifferentNotExport);
                    if (!IsShowDialog)
                    {
                        Hide();
                    }
                    else
                    {
                        Close();
                    }
                    return;
                }
                // The layer list is rebuilt at each export from the checked nodes of the
                // export-type tree.
                _config.ListExprtType.Clear();
                foreach (NodeExportType item in advTreeExportType.Nodes)
                {
                    if (item.Checked)
                    {
                        _config.ListExprtType.Add(item.T);
                    }
                }
            }
            // Outside SEQ_CH the list is not rebuilt here, so its saved contents decide whether
            // the export may start.
            if (_config.ListExprtType.Count <= 0)
            {
                MessageBox.Show(string.Format(Resource1.empty, Resource.exportSet));
                return;
            }
            //判断路径是否存在
            string strPath = txtDir.Text;
            // Trailing backslashes, then slashes, are removed so the path can be joined with a
            // single backslash below.
            strPath = strPath.TrimEnd(new char[] { '\\' }).TrimEnd(new char[] { '/' });
            DirectoryInfo dir = new DirectoryInfo(strPath);
            // Create makes the folder if needed. The message below appears only when the folder
            // still does not exist afterwards.
            dir.Create();
            if (!dir.Exists)
            {
                MessageBox.Show(Common.Resource.Resource.pathNotExist);
                return;
            }
            // The file name follows the pattern <name>_yy-MM-dd.xlsx, so a second export with the
            // same name on the same day targets the same file.
            strPath = strPath + "\\" + txtFileName.Text + "_" + DateTime.Now.ToString("yy-MM-dd") + ".xlsx";
            // A file held open by another program stops the export before any work starts.
            if (Common.ValueValidate.IsFileUsed(strPath))
            {
                MessageBox.Show(Common.Resource.Resource.fileIsUsed);
                return;
            }

            // Stores the checked fields of the current layer, the same way the layer-switch
            // handlers do. During the export the writers read these lists, not the tree.
            List<AxisType> pListParam;
            if (_currDataType == DataType.Cycle)
            {
                _config.LgExportDataType = DataType.Cycle;
                if (_config.ListLgExportCycle == null)
                {
                    _config.ListLgExportCycle = new List<AxisType>();
                }
                _config.ListLgExportCycle.Clear();
                pListParam = _config.ListLgExportCycle;
            }
            else if (_currDataType == DataType.Step)
            {
                _config.LgExportDataType = DataType.Step;
                if (_config.ListLgExportStep == null)
                {
                    _config.ListLgExportStep = new List<AxisType>();
                }
                _config.ListLgExportStep.Clear();
                pListParam = _config.ListLgExportStep;
            }
            else
            {
                _config.LgExportDataType = DataType.Detail;
                if (_config.ListLgExportData == null)
                {
                    _config.ListLgExportData = new List<AxisType>();
                }
                _config.ListLgExportData.Clear();
                pListParam = _config.ListLgExportData;
            }
            foreach (NodeLg item in advTreeExportParam.Nodes)
            {
                if (item.T != AxisType.SelectAll)
                {
                    if (item.Checked)
                    {
                        pListParam.Add(item.T);
                    }
                }
            }
            // The single orientation flag is saved on every export. In SEQ_CH mode
            // GetExportVertical prefers the per-layer dictionary.
            _config.IsLgExportVertical = radioButtonV.Checked;
            if (IsShowDialog)
            {
                _config.LgExportAllLayer = checkBoxAllLayer.Checked;
            }

            // Both configurations are written before the worker starts, so the settings survive
            // even if the export fails.
            _config.Save();
            _wndConfig.Save();

            // Set on the UI thread before the thread exists; RunExportThread's finally block
            // clears it.
            _isExporting = true;

            // 设置部件可用性
            SetEnable(false);

            // 更新进度条
            UpdateProgress(0);
            // Progress was reset to 0 just above; UpdateProgress uses Invoke, which runs directly
            // on the UI thread. The ring is then made visible.
            circularProgress1.Visible = true;

            // 执行导出
            Thread th = new Thread(RunExportThread) { IsBackground = true };

            // A background thread does not keep the process alive. The file path is its only
            // argument.
            th.Start(strPath);
        }
        /// <summary>
        /// Entry point of the worker thread. Any exception from ExportExcel is logged here. The
        /// finally block clears the exporting flag and hands control back to the UI thread whether
        /// or not the export succeeded.
        /// </summary>
        private void RunExportThread(object objFilePath)
        {
            try
            {
                string strPath = (string)objFilePath;
                using (new FuncTime(string.Format("导出文件{0}", strPath), 10, true))
                {
                    ExportExcel(strPath);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Cleared before OnFinishExport, so the UI already sees the export as finished
                // when its controls come back.
                _isExporting = false;
                OnFinishExport();
            }

        }
        /// <summary>
        /// 导出线程生命周期已结束
        /// </summary>
        private void OnFinishExport()
        {
            try
            {
                // Hands FinishExport to the UI thread. It is skipped when the window is disposed
                // or has no handle, and then the controls are not re-enabled. Invoke blocks the
                // worker until the UI thread has run the call.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateFinishExport d = new DelegateFinishExport(FinishExport);
                    this.Invoke(d, new object[] { new object() });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }
        /// <summary>
        /// Delegate type used to invoke FinishExport on the UI thread.
        /// </summary>
        private delegate void DelegateFinishExport(object obj);
        /// <summary>
        /// 导出线程生命周期已结束
        /// </summary>
        /// <param name="obj">为空，接口要求</param>
        private void FinishExport(object obj)
        {
            // 更新进度条
            UpdateProgress(100);
            // Hides the progress ring and re-enables the controls, then closes the window in
            // dialog mode or hides it otherwise.
            circularProgress1.Visible = false;
            SetEnable(true);

            if (!IsShowDialog)
            {
                Hide();
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// Locks or unlocks the inputs that change what is exported: name, folder, layer choice,
        /// field tree, orientation and the export button.
        /// </summary>
        private void SetEnable(bool bEnable)
        {
            txtFileName.ReadOnly = !bEnable;
            txtDir.ReadOnly = !bEnable;
            btnSelectDir.Enabled = bEnable;
            radioButtonCycle.Enabled = bEnable;
            radioButtonStep.Enabled = bEnable;
            radioButtonDetail.Enabled = bEnable;
            advTreeExportParam.Enabled = bEnable;
            radioButtonH.Enabled = bEnable;
            radioButtonV.Enabled = bEnable;
            btnOK.Enabled = bEnable;
            advTreeExportType.Enabled = bEnable;
        }

        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="obj">进度，0-100，接口要求</param>
        private void UpdateProgress(object obj)
        {
            try
            {
                // Same thread check as OnFinishExport. obj is handed to a delegate that takes int,
                // so obj must hold a boxed int.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateUpdateProgress d = new DelegateUpdateProgress(OnUpdateProgress);
                    this.Invoke(d, new object[] { obj });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }
        /// <summary>
        /// Delegate type for OnUpdateProgress.
        /// </summary>
        private delegate void DelegateUpdateProgress(int nProgress);
        /// <summary>
        /// Last progress value shown. OnUpdateProgress writes it on the UI thread and
        /// UpdateExportProgress on the worker; both use it to skip repeated updates.
        /// </summary>
        private int _progress;
        private void OnUpdateProgress(int nProgress)
        {
            try
            {
                // Clamps the value to 0..100 before the ring is set: 130 shows as 100 and -5 as 0.
                if (nProgress > 100)
                {
                    nProgress = 100;
                }
                if (nProgress < 0)
                {
                    nProgress = 0;
                }
                _progress = nProgress;
                circularProgress1.Value = nProgress;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 更新导出进度
        /// </summary>
        /// <param name="nCurr">算出文件的当前序号</param>
        /// <param name="nTotal">导出文件总数量</param>
        private void UpdateExportProgress(int nCurr, int nTotal)
        {
            // Scales to 0..99, so only FinishExport reaches 100. Example: record 5 of 20 gives 5 *
            // 99 / 20 = 24 with integer division. If the next call also gives 24, no UI call is
            // made.
            int nProgress = nCurr * 99 / nTotal;
            if (nProgress == _progress)
            {
                return;
            }
            _progress = nProgress;
            UpdateProgress(nProgress);
        }


        /// <summary>
        /// Runs on the worker thread. Opens every task's file, builds one workbook with a sheet per
        /// chosen layer and saves it. When a horizontal record sheet would exceed ExcelMaxRow, it
        /// writes extra workbooks holding the following pages. Errors are logged and passed on to
        /// RunExportThread, and the files are closed in every case.
        /// </summary>
        private void ExportExcel(string strPath)
        {
            try
            {
                // Must run before any sheet is created, because CreateSheet writes rows straight
                // away and the writers read _dicNdcFile.
                _dicNdcFile = OpenAllNdcFile();

                // The creator text combines the product version with fixed labels; the title names
                // the start mode.
                string strCreator = string.Format("BTSClient {0}({1})(R3)", this.ProductVersion.ToString(), "2023.10.31");
                string strTitle = string.Format("{0} Report", _sysConfig.sysSet.StartModee);
                XSSFWorkbook wb = _btsExcel.CreateWorkBook(strCreator, strTitle, NPOI.SS.UserModel.HorizontalAlignment.Right);
                List<Common.Nda.Curve.DataType> listSheetType = new List<Common.Nda.Curve.DataType>();
                // Dialog mode with the all-layer option gives three sheets. SEQ_CH mode uses the
                // checked layer list. Otherwise only the current layer is exported.
                if (IsShowDialog && _config.LgExportAllLayer)
                {
                    listSheetType.Add(Common.Nda.Curve.DataType.Cycle);
                    listSheetType.Add(Common.Nda.Curve.DataType.Step);
                    listSheetType.Add(Common.Nda.Curve.DataType.Detail);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                {
                    listSheetType.AddRange(_config.ListExprtType);
                }
                else
                {
                    listSheetType.Add(_config.LgExportDataType);
                }
                foreach (Common.Nda.Curve.DataType item in listSheetType)
                {
                    string strSheetName = GetSheetName(item);
                    // The layer value doubles as the sheet index. SheetData_OnWriteSheet maps it
                    // back to a writer: 0 is the cycle layer, 1 the step layer, any other index
                    // the record layer.
                    CreateSheet(item, wb, strSheetName, (int)item);
                }
                _btsExcel.SaveExcel(wb, strPath);
                // Paging applies only to the horizontal record layout. The vertical record layout
                // and the other layers go in full into the first workbook.
                if (listSheetType.Contains(DataType.Detail) && !GetExportVertical(DataType.Detail))
                {
                    // Finds the largest record count over all opened files. ExportDetialData uses
                    // the same DataCount(0, 0) call for its row bound.
                    uint nCount = 0;
                    foreach (var item in _dicNdcFile)
                    {
                        if (item.Value.Item1.DataCount(0, 0) > nCount)
                        {
                            nCount = item.Value.Item1.DataCount(0, 0);
                        }
                    }
                    if (nCount > _sysConfig.SysDA.ExcelMaxRow)
                    {
                        for (int i = 1; i * _sysConfig.SysDA.ExcelMaxRow < nCount; i++)
                        {
                            string strCurrPath = string.Format("{0}\\{1}_{2}{3}",
                                Path.GetDirectoryName(strPath),
                                Path.GetFileNameWithoutExtension(strPath),
                                i,
                                Path.GetExtension(strPath));
                            wb = _btsExcel.CreateWorkBook(strCreator, strTitle, NPOI.SS.UserModel.HorizontalAlignment.Right);
                            string strSheetName = GetSheetName(DataType.Detail);
                            // Sheet index Detail + i tells ExportDetialData to skip i pages, that
                            // is i * ExcelMaxRow records, before it writes.
                            CreateSheet(DataType.Detail, wb, strSheetName, (int)DataType.Detail + i);
                            _btsExcel.SaveExcel(wb, strCurrPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so no file stays open. Clearing the dictionary
                // also drops the references before the next export.
                foreach (var item in _dicNdcFile)
                {
                    item.Value.Item1.CloseFile();
                }
                _dicNdcFile.Clear();
            }
        }
        /// <summary>
        /// Dialog mode names each sheet after its layer. Otherwise every sheet is named after the
        /// first task's test name.
        /// </summary>
        private string GetSheetName(Common.Nda.Curve.DataType t)
        {
            string strSheetName = _listTask[0].TestName;
            if (IsShowDialog)
            {
                if (t == DataType.Detail)
                {
                    strSheetName = "Detail";
                }
                else if (t == DataType.Step)
                {
                    strSheetName = "Step";
                }
                else if (t == DataType.Cycle)
                {
                    strSheetName = "Cycle";
                }
            }
            return strSheetName;
        }
        /// <summary>
        /// Looks up the decimal count for a unit at the given current range and turns it into a
        /// BtsExcel cell style index.
        /// </summary>
        private uint GetStyle(Common.Unit.UnitIndex u, float fCurrRange)
        {
            int nDecPt = _sysConfig.SysUnit.GetRadio(u, fCurrRange);
            return _btsExcel.GetStyle(nDecPt);
        }
        /// <summary>
        /// Creates a sheet, sets the column widths for the expected layout, then writes all rows
        /// through SheetData_OnWriteSheet. Widths are set on the sheet object before any row is
        /// written.
        /// </summary>
        private void CreateSheet(Common.Nda.Curve.DataType exportType, XSSFWorkbook workbook, string strSheetName, int nSheetIndex = 0)
        {
            XSSFSheet sheet = _btsExcel.CreateSheet(workbook, strSheetName, nSheetIndex, true);
            bool bExportVertical = GetExportVertical(exportType);
            if (exportType == DataType.Detail)
            {
                // The vertical record layout repeats the field group in column blocks. Widths are
                // set until 1000 columns are reached, and then the outer loop stops. Example: 4
                // fields give 250 groups.
                if (bExportVertical)
                {
                    int nColIndex = 0;
                    for (int i = 0; i < 1000; i++)
                    {
                        foreach (AxisType item in _config.ListLgExportData)
                        {

                            SetColWidth(sheet, nColIndex++, GetLgDataWidth(item));
                        }
                        if (nColIndex >= 1000)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Horizontal record layout: for each channel one step-type column, left at the
                    // default width, followed by the field columns.
                    int nColIndex = 0;
                    for (int i = 0; i < _listTask.Count; i++)
                    {
                        if (!bExportVertical)//横向导出的，每个通道前留一列工步类型
                        {
                            nColIndex++;
                        }
                        foreach (AxisType item in _config.ListLgExportData)
                        {
                            SetColWidth(sheet, nColIndex++, GetLgDataWidth(item));
                        }
                    }
                }
            }
            else
            {
                // Cycle and step layers start at column 1, because column 0 holds the row labels
                // (cycle numbers or channel names).
                int nColWidth = 1;
                if (bExportVertical)
                {
                    // Vertical: widths for the first 100 field groups only; later groups keep the
                    // default width.
                    for (int i = 0; i < 100; i++)
                    {
                        SetSheetCycleWidth(exportType, sheet, ref nColWidth);
                    }
                }
                else
                {
                    // Horizontal: one field group per channel.
                    for (int i = 0; i < _listTask.Count; i++)
                    {
                        SetSheetCycleWidth(exportType, sheet, ref nColWidth);
                    }
                }
            }
            // NPOI 2.4.1 (NuGet) has no write-sheet event on CT_SheetData: the rows are written here,
            // after the column widths, through the normal API. _dicNdcFile is already open, because
            // ExportExcel opens the files before it creates the sheets.
            SheetData_OnWriteSheet(this, new BtsExcel.EventWriteSheet(sheet, nSheetIndex));
        }
        /// <summary>
        /// For each task, resolves the test ID, the main file path and any moved-channel files,
        /// opens the file, and gathers the channel, barcode and decoded step settings. Tasks with
        /// test ID 0, or whose file fails to open, are logged and left out, and the writers then
        /// leave their columns empty. Results are keyed by TaskParam.Key, so of several tasks
        /// sharing a key only the last one is kept.
        /// </summary>
        private Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>> OpenAllNdcFile()
        {
            Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>> dic = new Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>>();
            foreach (var item in _listTask)
            {
                uint nTestID = 0;
                // Dialog mode uses the task's own test ID. When that is 0, it asks the database
                // for the channel's current test.
                if (_isShowDialog)
                {
                    nTestID = item.TestID;
                    if (nTestID == 0)
                    {
                        nTestID = Common.MySql.GetCurrTestID(_svrIP, (byte)item.DeviceType, (int)item.DevID, (int)item.UnitID, item.ChlID);
                    }
                }
                else
                {
                    // Otherwise the test is found by its test name, and ResetMoveTask may then
                    // redirect it to the newest move record. That call can change the task's
                    // device type, its channel text and the test ID.
                    nTestID = Common.MySql.GetLgTestIDByRemark(_svrIP, item.DeviceType, (int)item.DevID, (int)item.UnitID, item.ChlID, item.TestName);
                    ResetMoveTask(item, ref nTestID);
                }
                if (nTestID == 0)
                {
                    LogFile.LogErr(string.Format("通道{0}获取测试ID为0", item.ToString()));
                    continue;
                }
                NdcFile ndcFile = new NdcFile();
                ndcFile.FilePathMain = Common.MySql.GetNdcPath(_svrIP, (byte)item.DeviceType, (int)item.DevID, (int)item.UnitID, item.ChlID, nTestID);

                // 通道迁移信息
                Channel chl = new Channel();
                // Channel identity used for the move lookup and stored in testInfo.Chl, where the
                // record writer later reads the device type.
                chl.SvrIP = _svrIP;
                chl.DevType = item.DeviceType;
                chl.DevID = item.DevID;
                chl.UnitID = item.UnitID;
                chl.ChlID = item.ChlID;
                foreach (var move in Common.MySql.GetMoveChl(chl, nTestID))
                {
                    Channel mvChl = move.Item1;

                    NdcFile ndcFileMv = new NdcFile();
                    if (mvChl.SvrIP == "127.0.0.1")
                    {
                        ndcFileMv.FilePathMain = Common.MySql.GetNdcPath(mvChl.SvrIP, (byte)mvChl.DevType, (int)mvChl.DevID, (int)mvChl.UnitID, mvChl.ChlID, mvChl.TestID);
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("暂不支持非127.0.0.1服务器数据导出"));
                    }
                    // A path that cannot be found is logged, but the entry is still added.
                    if (string.IsNullOrWhiteSpace(ndcFileMv.FilePathMain))
                    {
                        LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", mvChl.ToString(), mvChl.TestID));
                    }

                    // Loads the aux channels of the moved channel for that entry.
                    mvChl.ListAuxChl = Common.MySql.GetAuxChls(mvChl.SvrIP, mvChl, mvChl.TestID);
                    ndcFile.ListMoveNdcFile.Add(new Tuple<NdcFile, uint, Channel>(ndcFileMv, move.Item2, mvChl));
                }

                // When opening fails, the file is closed again and the task is left out of the
                // result.
                if (!ndcFile.OpenFile(true, false))
                {
                    ndcFile.CloseFile();
                    LogFile.LogErr(string.Format("{0}_{1}_{2}打开NDC文件失败", item.DeviceType, item, nTestID));
                    continue;
                }

                ExportDataTestInfo testInfo = new ExportDataTestInfo();
                testInfo.Chl = chl;
                testInfo.Barcode = Common.MySql.GetBarcode(_svrIP, (byte)item.DeviceType, (int)item.DevID, (int)item.UnitID, item.ChlID, nTestID);
                // The step list and the channel step info are decoded into step. Its settings
                // later supply the rate type and battery mass used for the density columns.
                List<SqlStep> listStep = Common.MySql.GetStepInfo(chl);
                Common.Step step = Common.MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0, -1);
                Proto.ProtoStep.Decode(listStep, chl.ChgParalRange, chl.DevType, step, false);
                testInfo.Step = step;

                // Indexer assignment, so a repeated key replaces the earlier entry instead of
                // throwing.
                dic[item.Key] = new Tuple<NdcFile, ExportDataTestInfo>(ndcFile, testInfo);
            }
            return dic;
        }
        /// <summary>
        /// 迁移判断
        /// </summary>
        /// <param name="item"></param>
        /// <param name="nTestID"></param>
        private void ResetMoveTask(LgExport.TaskParam item, ref uint nTestID)
        {
            // Looks for a move record of this channel and test. Without one, the task and the test
            // ID stay unchanged.
            string strSql = "select * from h_bts_step_move where dev_uid = " + ValueValidate.MakeDevUid((byte)item.DeviceType, (int)item.DevID) + " and unit_id = " + item.UnitID + " and chl_id = " + item.ChlID + " and test_id =" + nTestID;
            DataView dv = MySqlHelper.Execute(_svrIP, strSql, false);
            if (dv.Count > 0)
            {
                // Among the records that share the found record's first_test_index, takes the
                // latest by move_time, so a chain of moves ends at the newest location.
                strSql = "SELECT * FROM h_bts_step_move WHERE first_test_index = " + Sql.ParseStr(dv, 0, "first_test_index") + " ORDER BY move_time DESC LIMIT 1;";
                dv = MySqlHelper.Execute(_svrIP, strSql, false);
                if (dv.Count > 0)
                {
                    // The old location is kept only for the log message.
                    string strLast = string.Format("{0}_{1}_{2}", item.DeviceType, item.Chl, nTestID);
                    uint nMoveDevUid = Sql.ParseUInt32(dv, 0, "move_dev_uid");
                    // Device type and device ID come from the packed move_dev_uid. The task's Chl
                    // text becomes dev_unit_chl of the new location, and the test ID is replaced.
                    item.DeviceType = (DevType.type)ValueValidate.GetDevTypeFromDevUid(nMoveDevUid);
                    ushort nDevID = ValueValidate.GetDevIDFromDevUid(nMoveDevUid);
                    uint nMoveUintID = Sql.ParseUInt32(dv, 0, "move_unit_id");
                    uint nMoveChlID = Sql.ParseUInt32(dv, 0, "move_chl_id");
                    item.Chl = string.Format("{0}_{1}_{2}", nDevID, nMoveUintID, nMoveChlID);
                    nTestID = Sql.ParseUInt32(dv, 0, "move_test_id");
                    LogFile.LogErr(string.Format("测试{0}迁移到{1}-{2}-{3}", strLast, item.DeviceType, item.Chl, nTestID));
                }
            }
        }
        /// <summary>
        /// Writes the test name row, then the layer rows chosen by the sheet index. Every writer
        /// starts well below row 0.
        /// </summary>
        private void SheetData_OnWriteSheet(object sender, BtsExcel.EventWriteSheet e)
        {
            WriteSheetTestName(e.stream);
            // Index 0 is the cycle layer and 1 the step layer. Any other index, including Detail +
            // i for extra pages, goes to the record writers.
            if (e.SheetIndex == 0)
            {
                ExportCycleData(_dicNdcFile, e.stream, e.Sheet as XSSFSheet);
            }
            else if (e.SheetIndex == 1)
            {
                ExportStepData(_dicNdcFile, e.stream, e.Sheet as XSSFSheet);
            }
            else
            {
                // ExportDetailDataV writes the vertical record layout in one pass. The horizontal
                // writer gets the sheet index so it can find its page.
                if (GetExportVertical(DataType.Detail))
                {
                    ExportDetailDataV(_dicNdcFile, e.stream, e.Sheet as XSSFSheet);
                }
                else
                {
                    ExportDetialData(_dicNdcFile, e.stream, e.SheetIndex, e.Sheet as XSSFSheet);
                }
            }
        }
        /// <summary>
        /// 导出循环层数据
        /// </summary>
        /// <param name="dicNdcFile"></param>
        /// <param name="sw"></param>
        private void ExportCycleData(Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>> dicNdcFile, StreamWriter sw, NPOI.XSSF.UserModel.XSSFSheet sheet)
        {
            // Cycle layer writer. Computes cycle statistics per file with the window's cycle mode
            // and step filters, then writes two header rows and the data rows: one row per channel
            // (vertical) or one row per cycle (horizontal). Each channel or cycle group takes
            // exactly as many columns as ListLgExportCycle has fields, so gaps are filled by
            // moving the column index forward.
            Dictionary<string, ExportDataItem> dicCycle = new Dictionary<string, ExportDataItem>();
            bool bExportVertical = GetExportVertical(DataType.Cycle);
            using (new FuncTime("加载循环层数据", 10, false))
            {
                foreach (var item in dicNdcFile)
                {
                    ExportDataItem item1 = new ExportDataItem();
                    NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                    cnd.StatisticsTotalCap = true;

                    cnd.CycleMode.CycleMode = this._wndConfig.LGCycleMode;
                    cnd.CCStep = this._wndConfig.LGCCModeChecked;
                    cnd.DCStep = this._wndConfig.LGDCModeChecked;
                    cnd.RestStep = this._wndConfig.LGRestModeChecked;
                    cnd.EndTemp = true;
                    item1.ListCycle = item.Value.Item1.CycleStatisticsEx(cnd);
                    item1.TestInfo = item.Value.Item2;
                    dicCycle[item.Key] = item1;
                }
            }
            int nColCountEachChl = _config.ListLgExportCycle.Count;
            // Header row 1 is row 7, header row 2 is row 8, and data starts at row 9; rows 1 to 6
            // stay empty.
            int nRowIndex = 7;
            // The highest cycle count over all channels bounds every cycle loop below.
            int nMaxCycleCount = 0;
            foreach (var item in dicCycle)
            {
                if (item.Value.ListCycle.Count > nMaxCycleCount)
                {
                    nMaxCycleCount = item.Value.ListCycle.Count;
                }
            }
            int nColIndex = 0;

            // 标题1
            _btsExcel.AddRowHead(sw, nRowIndex);
            // Each row is enclosed by AddRowHead and AddRowTail, and every cell in between uses
            // that row index and an increasing column index.
            if (bExportVertical)
            {
                nColIndex = 0;
                CT_Cell cell = _btsExcel.GetCellValue("-");
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                // Cycle loop used all through the writer: i runs from _cycleFrom - 1 up to min(max
                // count, _cycleTo) - 1 in steps of _interval, and cycle i + 1 is written. Example:
                // start 2, end 10, stride 3 and 8 cycles give i = 1, 4 and 7, so cycles 2, 5 and
                // 8.
                for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleCount, _cycleTo); i += _interval)
                {
                    cell = _btsExcel.GetCellValue(string.Format("{0}Cyc", i + 1));
                    for (int j = 0; j < nColCountEachChl; j++)
                    {
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                }
            }
            else
            {
                nColIndex = 0;
                CT_Cell cell = _btsExcel.GetCellValue("-");
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                // The channel label is repeated over each of the channel's field columns; SEQ_CH
                // adds the device ID to the label.
                for (int i = 0; i < _listTask.Count; i++)
                {
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}-{2}", _listTask[i].DevID, _listTask[i].UnitID, _listTask[i].ChlID));
                    }
                    else
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", _listTask[i].UnitID, _listTask[i].ChlID));
                    }
                    for (int j = 0; j < nColCountEachChl; j++)
                    {
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                }
            }
            _btsExcel.AddRowTail(sw);

            // 标题2
            nRowIndex++;
            _btsExcel.AddRowHead(sw, nRowIndex);
            if (bExportVertical)
            {
                nColIndex = 0;
                CT_Cell cell = _btsExcel.GetCellValue(string.Format("CH"));
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleCount, _cycleTo); i += _interval)
                {
                    // Field titles for each cycle group, with density units taken from the first
                    // opened file's step settings.
                    WriteSheetCycleTitle(sw, ref nRowIndex, ref nColIndex, sheet, _config.ListLgExportCycle, dicNdcFile.First().Value.Item2.Step);
                }
            }
            else
            {
                nColIndex = 0;
                string strCycleIndex = "CYCLE";
                // SEQ_CH uses a Chinese caption for the cycle column.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                {
                    strCycleIndex = "循环号";
                }
                CT_Cell cell = _btsExcel.GetCellValue(strCycleIndex);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);

                // Channels without an open file get no header text here, but their columns are
                // skipped so the headings stay over the data rows.
                foreach (var task in _listTask)
                {
                    if (dicNdcFile.ContainsKey(task.Key))
                    {
                        // Each channel's titles take their density units from that channel's own
                        // step settings.
                        WriteSheetCycleTitle(sw, ref nRowIndex, ref nColIndex, sheet, _config.ListLgExportCycle, dicNdcFile[task.Key].Item2.Step);
                    }
                    else
                    {
                        nColIndex += nColCountEachChl;
                    }

                }
            }
            _btsExcel.AddRowTail(sw);

            // 数据
            nRowIndex++;
            int nTotal = _listTask.Count * nMaxCycleCount;
            int nCurr = 0;
            // Vertical: one row per task, starting with the channel label. A task without an
            // opened file gets only its label.
            if (bExportVertical)
            {
                foreach (var task in _listTask)
                {
                    _btsExcel.AddRowHead(sw, nRowIndex);
                    nColIndex = 0;
                    CT_Cell cell;
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}-{2}", task.DevID, task.UnitID, task.ChlID));
                    }
                    else
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", task.UnitID, task.ChlID));
                    }
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    if (dicCycle.ContainsKey(task.Key))
                    {
                        List<CycleParam> listCycle = dicCycle[task.Key].ListCycle;
                        // A channel with fewer cycles than the longest one leaves a blank column
                        // group for each cycle it lacks.
                        for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleCount, _cycleTo); i += _interval)
                        {
                            int nProgress = nCurr * 100 / nTotal;
                            UpdateProgress(nProgress);
                            if (listCycle.Count <= i)
                            {
                                nColIndex += nColCountEachChl;
                            }
                            else
                            {
                                CycleParam cycle = listCycle[i];
                                WriteSheetCycleData(sw, nRowIndex, ref nColIndex, cycle, dicCycle[task.Key].TestInfo);
                            }
                        }
                    }
                    _btsExcel.AddRowTail(sw);
                    nRowIndex++;
                }
            }
            else
            {
                // Horizontal: one row per selected cycle, with the cycle number written as a
                // number in column 0.
                for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleCount, _cycleTo); i += _interval)
                {
                    _btsExcel.AddRowHead(sw, nRowIndex);
                    nColIndex = 0;
                    CT_Cell cell = _btsExcel.GetCellValue((double)(i + 1));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    foreach (var task in _listTask)
                    {
                        int nProgress = nCurr * 100 / nTotal;
                        UpdateProgress(nProgress);
                        // A channel without an opened file, or without cycle i, leaves its column
                        // group empty.
                        if (dicCycle.ContainsKey(task.Key))
                        {
                            List<CycleParam> listCycle = dicCycle[task.Key].ListCycle;
                            if (listCycle.Count <= i)
                            {
                                nColIndex += nColCountEachChl;
                                continue;
                            }
                            CycleParam cycle = listCycle[i];
                            WriteSheetCycleData(sw, nRowIndex, ref nColIndex, cycle, dicCycle[task.Key].TestInfo);
                        }
                        else
                        {
                            nColIndex += nColCountEachChl;
                        }
                    }
                    _btsExcel.AddRowTail(sw);
                    nRowIndex++;
                }
            }


        }
        /// <summary>
        /// Sets the widths of one field group starting at nColIndex and moves nColIndex past it.
        /// The step layer uses the step field list; every other layer uses the cycle list.
        /// </summary>
        private void SetSheetCycleWidth(Common.Nda.Curve.DataType exportType, XSSFSheet sheet, ref int nColIndex)
        {
            if (exportType == Common.Nda.Curve.DataType.Step)
            {
                foreach (AxisType item in _config.ListLgExportStep)
                {
                    SetColWidth(sheet, nColIndex++, GetLgCycleWidth(item));
                }
            }
            else
            {
                foreach (AxisType item in _config.ListLgExportCycle)
                {
                    SetColWidth(sheet, nColIndex++, GetLgCycleWidth(item));
                }
            }
        }
        /// <summary>
        /// Column width in characters for each cycle or step field; fields not listed keep 10.
        /// SetColWidth converts the value to Excel units.
        /// </summary>
        private int GetLgCycleWidth(AxisType t)
        {
            int i = 10;
            switch (t)
            {
                case AxisType.ChgCap:
                    i = 12;
                    break;
                case AxisType.DChgCap:
                    i = 12;
                    break;
                case AxisType.ChgEng:
                    i = 12;
                    break;
                case AxisType.DChgEng:
                    i = 12;
                    break;
                case AxisType.TotalCCap:
                    i = 17;
                    break;
                case AxisType.TotalDCap:
                    i = 17;
                    break;
                case AxisType.TotalCEng:
                    i = 17;
                    break;
                case AxisType.TotalDEng:
                    i = 17;
                    break;
                case AxisType.ChgStartVolt:
                    i = 17;
                    break;
                case AxisType.DChgStartVolt:
                    i = 17;
                    break;
                case AxisType.ChgEndVolt:
                    i = 16;
                    break;
                case AxisType.DChgEndVolt:
                    i = 16;
                    break;
                case AxisType.ChgTime:
                    i = 13;
                    break;
                case AxisType.DChgTime:
                    i = 13;
                    break;
                case AxisType.TotalTime:
                    i = 13;
                    break;
                case AxisType.ChgAvgVolt:
                    i = 16;
                    break;
                case AxisType.DisAvgVolt:
                    i = 16;
                    break;
                case AxisType.ChgEndCurr:
                    i = 16;
                    break;
                case AxisType.DChgEndCurr:
                    i = 16;
                    break;
                case AxisType.EndTemp:
                    i = 16;
                    break;
                case AxisType.ChgDChgDif:
                    i = 20;
                    break;
                case AxisType.ChgCapDensity:
                    i = 22;
                    break;
                case AxisType.DChaCapDensity:
                    i = 22;
                    break;
                case AxisType.Barcode:
                    i = 14;
                    break;
            }
            return i;
        }
        /// <summary>
        /// 导出循环层数据工作表的标题行2
        /// </summary>
        /// <param name="sw">写入流</param>
        /// <param name="nRowIndex">行下标</param>
        /// <param name="nColIndex">列下标</param>
        private void WriteSheetCycleTitle(StreamWriter sw, ref int nRowIndex, ref int nColIndex, XSSFSheet sheet, List<AxisType> listExportData, Common.Step step)
        {
            CT_Cell cell;
            // Writes one title per entry of listExportData starting at nColIndex, each with its
            // unit in parentheses. nRowIndex is only read. SEQ_CH mode writes Chinese titles, the
            // other mode English ones.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
            {
                foreach (AxisType item in listExportData)
                {
                    // The unit text comes from the field's unit type under RateType.SX and the
                    // configured display unit.
                    string strUnit = _sysConfig.SysUnit.GetUnitStr(Common.Nda.Curve.Curve.UnitType(item, Common.Step.RateType.SX));

                    if (item == AxisType.ChgCap)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("充电容量({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgCap)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电容量({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgEng)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("充电能量({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgEng)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电能量({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalCCap)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("充电总容量({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalDCap)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电总容量({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalCEng)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("充电总能量({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalDEng)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电总能量({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgStartVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("充电起始电压({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgStartVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电起始电压({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgEndVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("充电终止电压({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgEndVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电终止电压({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgTime)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("充电时间({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalTime)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("总时间({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgTime)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电时间({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.Time)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("时间({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgAvgVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("充电平均电压({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DisAvgVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电平均电压({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgEndCurr)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("充电终止电流({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgEndCurr)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电终止电流({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.EndTemp)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("终止温度({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgDChgDif)
                    {
                        // Efficiency has a fixed percent unit.
                        cell = _btsExcel.GetCellValue(string.Format("充放电效率(%)"));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgCapDensity)
                    {
                        // Density units depend on the step's rate type, so they come from
                        // GetRateCapUnit rather than from the configured units.
                        cell = _btsExcel.GetCellValue(string.Format("充电比容量({0})", GetRateCapUnit(item, step)));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChaCapDensity)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("放电比容量({0})", GetRateCapUnit(item, step)));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.Barcode)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("条码"));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else
                    {
                        // Unknown fields are logged and their column is skipped, which keeps the
                        // following titles above their data.
                        LogFile.LogErr(string.Format("暂不支持的类型:{0}", item));
                        nColIndex++;
                        continue;
                    }
                }
            }
            else
            {
                // Same field order and column use as the SEQ_CH branch, with English titles.
                foreach (AxisType item in listExportData)
                {
                    string strUnit = _sysConfig.SysUnit.GetUnitStr(Common.Nda.Curve.Curve.UnitType(item, Common.Step.RateType.SX));
                    if (item == AxisType.ChgCap)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG-CAP({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgCap)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS-CAP({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgEng)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG_Eng({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgEng)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS_Eng({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalCCap)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG-CAP-TOTAL({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalDCap)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS-CAP-TOTAL({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalCEng)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG_Eng_TOTAL({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalDEng)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS_Eng_TOTAL({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgStartVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG_StartVolt({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgStartVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS_StartVolt({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgEndVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG-EndVolt({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgEndVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS-EndVolt({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgTime)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG-Time({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.TotalTime)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("TotalTime({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgTime)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS-Time({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.Time)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("Time({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgAvgVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG-AvgVolt({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DisAvgVolt)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS-AvgVolt({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgEndCurr)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG-EndCurr({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChgEndCurr)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS-EndCurr({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.EndTemp)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("EndTemp({0})", strUnit));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgDChgDif)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG-DISEfficiency(%)"));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.ChgCapDensity)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CHG-CapDensity({0})", GetRateCapUnit(item, step)));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.DChaCapDensity)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("DIS-CapDensity({0})", GetRateCapUnit(item, step)));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else if (item == AxisType.Barcode)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("Barcode"));
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("暂不支持的类型:{0}", item));
                        nColIndex++;
                        continue;
                    }

                }
            }
        }
        /// <summary>
        /// Unit text for a density field. Only the ChgDensity and DisChgDensity unit types produce
        /// text, using the rate unit of the step's rate type for charge or discharge. Other fields,
        /// and a rate unit of none, give an empty string.
        /// </summary>
        private string GetRateCapUnit(AxisType t, Common.Step step)
        {
            Unit.type unit = Common.Nda.Curve.Curve.UnitType(t, Common.Step.RateType.SX);
            UnitIndex unitIndex = _sysConfig.SysUnit.GetUnitIndex(unit);
            string strUnit = string.Empty;
            if (unit == Common.Unit.type.ChgDensity)
            {
                unitIndex = Common.Step.GetRateUnit(_sysConfig.SysUnit, step.RateTypee, true);
                if (unitIndex != UnitIndex.none)
                {
                    strUnit = Common.Unit.GetUnit(unitIndex);
                }
            }
            else if (unit == Common.Unit.type.DisChgDensity)
            {
                unitIndex = Common.Step.GetRateUnit(_sysConfig.SysUnit, step.RateTypee, false);
                if (unitIndex != UnitIndex.none)
                {
                    strUnit = Common.Unit.GetUnit(unitIndex);
                }
            }
            return strUnit;
        }
        /// <summary>
        /// Sets a column width given in characters.
        /// </summary>
        private void SetColWidth(XSSFSheet sheet, int nColIndex, int nWidth)
        {
            // Columns at index 16384 or above, past the column limit of the xlsx format, are
            // ignored.
            if (nColIndex >= 16384)
            {
                return;
            }
            if (sheet == null)
            {
                return;
            }
            // NPOI takes widths in 1/256 of a character, so 12 becomes 3072.
            sheet.SetColumnWidth(nColIndex, nWidth * 256);
        }
        /// <summary>
        /// 导出循环层工作表的数据行
        /// </summary>
        /// <param name="sw">写入流</param>
        /// <param name="nRowIndex">行下标</param>
        /// <param name="nColIndex">列下标</param>
        /// <param name="cycle">循环数据</param>
        /// <param name="testInfo">附加信息</param>

        private void WriteSheetCycleData(StreamWriter sw, int nRowIndex, ref int nColIndex, CycleParam cycle, ExportDataTestInfo testInfo)
        {
            CT_Cell cell;
            // Writes one cell per field of ListLgExportCycle for one cycle, starting at nColIndex
            // and moving it on by the list length. Numeric fields are converted to their display
            // unit, given the unit's decimal count for SetPointCount and for the style, and
            // written as numbers.
            foreach (AxisType item in _config.ListLgExportCycle)
            {
                // Display unit, decimal count and style are worked out per field from the
                // channel's current range.
                UnitIndex displayUnit = _sysConfig.SysUnit.GetUnitIndex(Common.Nda.Curve.Curve.UnitType(item, Common.Step.RateType.SX));
                uint nStyle = GetStyle(displayUnit, testInfo.CurrRange);
                string strRadio = _sysConfig.SysUnit.GetRadioStr(displayUnit, testInfo.CurrRange);
                double dValue;
                if (item == AxisType.ChgCap)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.CCap, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgCap)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.DCap, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgEng)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.CEng, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgEng)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.DEng, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgStartVolt)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.ChgStartVolt, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgStartVolt)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.DChgStartVolt, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgEndVolt)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.ChgEndVolt, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgEndVolt)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.DChgEndVolt, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgTime)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.ChgTime, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgTime)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.DChgTime, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgAvgVolt)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.ChgAvgVolt, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DisAvgVolt)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.DisAvgVolt, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgEndCurr)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.ChgEndCurr, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgEndCurr)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.DChgEndCurr, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.TotalTime)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.TotalTime, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.EndTemp)
                {
                    dValue = SystemUnit.ToDisplayValue(cycle.EndTemp, displayUnit);
                    dValue = _btsExcel.SetPointCount(dValue, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgDChgDif)
                {
                    // Efficiency uses 2 decimals, whatever the unit settings say.
                    nStyle = _btsExcel.GetStyle(2);
                    dValue = _btsExcel.SetPointCount(cycle.ChgDchgDff, "2");
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgCapDensity)
                {
                    // Densities divide a capacity by the battery mass setting inside GetRate,
                    // which may replace nStyle with the rate unit's style.
                    cell = GetRate(testInfo.Step, SystemUnit.ToDisplayValue(cycle.CCap, UnitIndex.mA), true, testInfo.CurrRange, ref nStyle);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChaCapDensity)
                {
                    cell = GetRate(testInfo.Step, SystemUnit.ToDisplayValue(cycle.DCap, UnitIndex.mA), true, testInfo.CurrRange, ref nStyle);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.Barcode)
                {
                    // The barcode is written as text, with the style picked for this field.
                    cell = _btsExcel.GetCellValue(testInfo.Barcode);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else
                {
                    // An unknown field still uses up its column, so the next fields stay under
                    // their titles.
                    LogFile.LogErr(string.Format("暂不支持的类型:{0}", item));
                    nColIndex++;
                    continue;
                }
            }
        }
        /// <summary>
        /// Builds a density cell. It parses the step's battery mass text, picks the rate unit for
        /// the step's rate type, sets nStyle to that unit's decimal style and divides dValue by the
        /// converted mass. Rate type bands up to 105, 205, 305 and 405 convert with g, Wg, Cm2 and
        /// Cm3. Above that band, or when the mass text does not parse, the cell is "-".
        /// </summary>
        private CT_Cell GetRate(Common.Step step, double dValue, bool bCap, float fCurrRange, ref uint nStyle)
        {
            CT_Cell cell;
            double dRate = 0;
            if (double.TryParse(step.BatteryMass, out dRate))
            {
                UnitIndex unitIndex = Common.Step.GetRateUnit(_sysConfig.SysUnit, step.RateTypee, bCap);
                Unit.type unit = Common.Unit.GetUnitType(unitIndex);
                string strRadio = _sysConfig.SysUnit.GetRadioStr(unitIndex, fCurrRange);
                // strRadio must be integer text, because int.Parse turns it into the decimal count
                // for the style.
                nStyle = _btsExcel.GetStyle(int.Parse(strRadio));
                if ((int)step.RateTypee <= 105)
                {
                    dRate = SystemUnit.ToDisplayValue(dRate, UnitIndex.g);
                    // Example: 1500 over a converted mass of 5 gives 300. That value is taken as
                    // mAh_g and converted to the configured display unit.
                    double dRatio = (double)dValue / dRate;
                    double convert = _sysConfig.SysUnit.ToDisplayValue(SystemUnit.ToBaseValue(dRatio, UnitIndex.mAh_g), unit);
                    dValue = _btsExcel.SetPointCount(convert, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                }
                else if ((int)step.RateTypee <= 205)
                {
                    dRate = SystemUnit.ToDisplayValue(dRate, UnitIndex.Wg);
                    double dRatio = dValue / dRate;
                    dValue = _btsExcel.SetPointCount(dRatio, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                }
                else if ((int)step.RateTypee <= 305)
                {
                    dRate = SystemUnit.ToDisplayValue(dRate, UnitIndex.Cm2);
                    double dRatio = dValue / dRate;
                    dValue = _btsExcel.SetPointCount(dRatio, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                }
                else if ((int)step.RateTypee <= 405)
                {
                    dRate = SystemUnit.ToDisplayValue(dRate, UnitIndex.Cm3);
                    double dRatio = dValue / dRate;
                    dValue = _btsExcel.SetPointCount(dRatio, strRadio);
                    cell = _btsExcel.GetCellValue(dValue);
                }
                else
                {
                    cell = _btsExcel.GetCellValue("-");
                }
            }
            else
            {
                cell = _btsExcel.GetCellValue("-");
            }
            return cell;
        }
        /// <summary>
        /// 导出工步层数据
        /// </summary>
        /// <param name="dicNdcFile"></param>
        /// <param name="sw"></param>
        /// <param name="sheet"></param>
        private void ExportStepData(Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>> dicNdcFile, StreamWriter sw, NPOI.XSSF.UserModel.XSSFSheet sheet)
        {

            // Step layer writer. It follows the cycle layer's statistics and header pattern, but
            // each cycle spans as many step slots as the longest instance of that cycle ID over
            // all channels. Rows start at 6 here: headers at rows 6 and 7, data from row 8.
            Dictionary<string, List<CycleParam>> dicCycles = new Dictionary<string, List<CycleParam>>();
            bool bExportVertical = GetExportVertical(DataType.Step);
            using (new FuncTime("加载工步层数据", 10, false))
            {
                foreach (var item in dicNdcFile)
                {
                    NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                    cnd.StatisticsTotalCap = true;

                    cnd.CycleMode.CycleMode = this._wndConfig.LGCycleMode;
                    cnd.CCStep = this._wndConfig.LGCCModeChecked;
                    cnd.DCStep = this._wndConfig.LGDCModeChecked;
                    cnd.RestStep = this._wndConfig.LGRestModeChecked;
                    cnd.EndTemp = true;
                    dicCycles[item.Key] = item.Value.Item1.CycleStatisticsEx(cnd);
                }
            }
            // Number of columns per step slot.
            int nColCountEachChl = _config.ListLgExportStep.Count;
            int nRowIndex = 6;
            // Highest step count per cycle ID over all channels. Example: cycle 1 with 3 steps on
            // one channel and 5 on another gives 5 slots, and the shorter channel leaves two
            // empty.
            Dictionary<uint, int> dicMaxStepCountEachCycle = new Dictionary<uint, int>();
            int nMaxCycleCountAllChl = 0;
            int nMaxSetpCountAllChl = 0;
            // Also tracks the largest total step count of any channel, used as the progress total,
            // and the largest cycle count, which bounds the cycle loops.
            foreach (var item in dicCycles)
            {
                int nMaxCyclp = 0;
                foreach (var item0 in item.Value)
                {
                    nMaxCyclp += item0.ListStep.Count;
                    if (dicMaxStepCountEachCycle.ContainsKey(item0.CycleID))
                    {
                        if (item0.ListStep.Count > dicMaxStepCountEachCycle[item0.CycleID])
                        {
                            dicMaxStepCountEachCycle[item0.CycleID] = item0.ListStep.Count;
                        }
                    }
                    else
                    {
                        dicMaxStepCountEachCycle[item0.CycleID] = item0.ListStep.Count;
                    }
                }
                if (nMaxCyclp > nMaxSetpCountAllChl)
                {
                    nMaxSetpCountAllChl = nMaxCyclp;
                }
                if (item.Value.Count > nMaxCycleCountAllChl)
                {
                    nMaxCycleCountAllChl = item.Value.Count;
                }
            }

            int nColIndex = 0;

            // 标题1
            _btsExcel.AddRowHead(sw, nRowIndex);
            if (bExportVertical)
            {
                nColIndex = 0;
                CT_Cell cell = _btsExcel.GetCellValue("-");
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleCountAllChl, _cycleTo); i += _interval)
                {
                    cell = _btsExcel.GetCellValue(string.Format("{0}Cyc", i + 1));
                    // Lookups use cycle ID i + 1 while the statistics are read by list position i,
                    // so the code expects cycle IDs to be numbered from 1 in list order. A cycle
                    // with no entry gets no columns.
                    if (dicMaxStepCountEachCycle.ContainsKey((uint)(i + 1)))
                    {
                        for (int j = 0; j < dicMaxStepCountEachCycle[(uint)(i + 1)]; j++)
                        {
                            for (int k = 0; k < nColCountEachChl; k++)
                            {
                                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                            }
                        }
                    }
                }
            }
            else
            {
                nColIndex = 0;
                CT_Cell cell = _btsExcel.GetCellValue("-");
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                for (int i = 0; i < _listTask.Count; i++)
                {
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}-{2}", _listTask[i].DevID, _listTask[i].UnitID, _listTask[i].ChlID));
                    }
                    else
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", _listTask[i].UnitID, _listTask[i].ChlID));
                    }
                    for (int j = 0; j < nColCountEachChl; j++)
                    {
                        _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    }
                }
            }
            _btsExcel.AddRowTail(sw);

            // 标题2
            nRowIndex++;
            _btsExcel.AddRowHead(sw, nRowIndex);
            if (bExportVertical)
            {
                nColIndex = 0;
                CT_Cell cell = _btsExcel.GetCellValue(string.Format("CH"));
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleCountAllChl, _cycleTo); i += _interval)
                {
                    if (dicMaxStepCountEachCycle.ContainsKey((uint)(i + 1)))
                    {
                        for (int j = 0; j < dicMaxStepCountEachCycle[(uint)(i + 1)]; j++)
                        {
                            // One title group per step slot, with units from the first opened
                            // file.
                            WriteSheetCycleTitle(sw, ref nRowIndex, ref nColIndex, sheet, _config.ListLgExportStep, dicNdcFile.First().Value.Item2.Step);
                        }
                    }
                }
            }
            else
            {
                nColIndex = 0;
                string strCycleIndex = "CYCLE";
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                {
                    strCycleIndex = "循环号";
                }
                CT_Cell cell = _btsExcel.GetCellValue(strCycleIndex);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);

                foreach (var task in _listTask)
                {
                    if (dicNdcFile.ContainsKey(task.Key))
                    {
                        WriteSheetCycleTitle(sw, ref nRowIndex, ref nColIndex, sheet, _config.ListLgExportStep, dicNdcFile[task.Key].Item2.Step);
                    }
                    else
                    {
                        nColIndex += nColCountEachChl;
                    }

                }
            }
            _btsExcel.AddRowTail(sw);

            // 数据
            nRowIndex++;
            int nTotal = _listTask.Count * nMaxSetpCountAllChl;
            int nCurr = 0;
            // Vertical: one row per channel, with columns running cycle by cycle and slot by slot.
            if (bExportVertical)
            {
                foreach (var task in _listTask)
                {
                    _btsExcel.AddRowHead(sw, nRowIndex);
                    nColIndex = 0;
                    CT_Cell cell;
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}-{2}", task.DevID, task.UnitID, task.ChlID));
                    }
                    else
                    {
                        cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", task.UnitID, task.ChlID));
                    }
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                    if (dicCycles.ContainsKey(task.Key))
                    {
                        List<CycleParam> listCycle = dicCycles[task.Key];
                        for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleCountAllChl, _cycleTo); i += _interval)
                        {
                            int nProgress = nCurr * 100 / nTotal;
                            UpdateProgress(nProgress);
                            if (dicMaxStepCountEachCycle.ContainsKey((uint)(i + 1)))
                            {
                                // A channel without cycle i skips all slots of that cycle at once.
                                if (listCycle.Count <= i)
                                {
                                    nColIndex += nColCountEachChl * dicMaxStepCountEachCycle[(uint)(i + 1)];
                                    continue;
                                }
                                CycleParam cycle = listCycle[i];
                                for (int j = 0; j < dicMaxStepCountEachCycle[(uint)(i + 1)]; j++)
                                {
                                    // Slots beyond this channel's steps in the cycle are left
                                    // blank.
                                    if (j >= cycle.ListStep.Count)
                                    {
                                        nColIndex += nColCountEachChl;
                                        continue;
                                    }
                                    WriteSheetStepData(sw, nRowIndex, ref nColIndex, cycle.ListStep[j], dicNdcFile[task.Key].Item2.CurrRange);
                                }
                            }
                        }
                    }
                    _btsExcel.AddRowTail(sw);
                    nRowIndex++;
                }
            }
            else
            {
                // Horizontal: for each selected cycle, one row per step slot, each row labelled
                // with the cycle number, and the channels side by side.
                for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleCountAllChl, _cycleTo); i += _interval)
                {
                    if (dicMaxStepCountEachCycle.ContainsKey((uint)(i + 1)))
                    {
                        for (uint j = 0; j < dicMaxStepCountEachCycle[(uint)(i + 1)]; j++)
                        {
                            _btsExcel.AddRowHead(sw, nRowIndex);
                            nColIndex = 0;
                            CT_Cell cell = _btsExcel.GetCellValue((double)(i + 1));
                            _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                            foreach (var task in _listTask)
                            {
                                int nProgress = nCurr * 100 / nTotal;
                                UpdateProgress(nProgress);
                                if (dicCycles.ContainsKey(task.Key))
                                {
                                    List<CycleParam> listCycle = dicCycles[task.Key];
                                    if (listCycle.Count <= i)
                                    {
                                        nColIndex += nColCountEachChl;
                                        continue;
                                    }
                                    CycleParam cycle = listCycle[i];
                                    // A channel whose cycle has fewer steps than the slot index
                                    // leaves that group empty.
                                    if (cycle.ListStep.Count <= j)
                                    {
                                        nColIndex += nColCountEachChl;
                                        continue;
                                    }
                                    WriteSheetStepData(sw, nRowIndex, ref nColIndex, cycle.ListStep[(int)j], dicNdcFile[task.Key].Item2.CurrRange);

                                }
                                else
                                {
                                    nColIndex += nColCountEachChl;
                                }
                            }
                            _btsExcel.AddRowTail(sw);
                            nRowIndex++;
                        }
                    }
                }
            }


        }
        /// <summary>
        /// 写入工步数据
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="nColIndex"></param>
        /// <param name="step"></param>
        /// <param name="fCurrRange"></param>
        private void WriteSheetStepData(StreamWriter sw, int nRowIndex, ref int nColIndex, StepParam step, float fCurrRange)
        {
            CT_Cell cell = null;
            // Writes one cell per field of ListLgExportStep for one step, using the channel's
            // current range. nColIndex moves once per field, skipped unknown fields included.
            foreach (AxisType item in _config.ListLgExportStep)
            {
                UnitIndex u = _sysConfig.SysUnit.GetUnitIndex(Common.Nda.Curve.Curve.UnitType(item, Common.Step.RateType.SX));
                uint nStyle = GetStyle(u, fCurrRange);
                string strRadio = _sysConfig.SysUnit.GetRadioStr(u, fCurrRange);
                if (item == AxisType.ChgCap)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.CCap, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgCap)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DCap, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgEng)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.CEng, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgEng)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DEng, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.TotalCCap)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalCCap, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.TotalDCap)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalDCap, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.TotalCEng)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalCEng, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.TotalDEng)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalDEng, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgStartVolt)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgStartVolt, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgStartVolt)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DChgStartVolt, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgEndVolt)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgEndVolt, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgEndVolt)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DChgEndVolt, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgTime)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgTime, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgTime)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DChgTime, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DisAvgVolt)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DisAvgVolt, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgAvgVolt)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgAvgVolt, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.ChgEndCurr)
                {
                    double dValue = _btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgEndCurr, u), strRadio);
                    // With ExportCurrAbs set, end currents are written without their sign, after
                    // the decimal handling.
                    if (_sysConfig.sysSet.ExportCurrAbs)
                    {
                        dValue = Math.Abs(dValue);
                    }
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.DChgEndCurr)
                {
                    double dValue = _btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DChgEndCurr, u), strRadio);
                    if (_sysConfig.sysSet.ExportCurrAbs)
                    {
                        dValue = Math.Abs(dValue);
                    }
                    cell = _btsExcel.GetCellValue(dValue);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.TotalTime)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalTime, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.Time)
                {
                    // The Time field reads the step's TestTime.
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TestTime, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else if (item == AxisType.EndTemp)
                {
                    cell = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.EndTemp, u), strRadio));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                }
                else
                {
                    LogFile.LogErr(string.Format("暂不支持的类型:{0}", item));
                    nColIndex++;
                    continue;
                }
            }
        }
        /// <summary>
        /// 导出记录层数据
        /// </summary>
        /// <param name="dicNdcFile"></param>
        /// <param name="sw"></param>
        /// <param name="sheet"></param>
        private void ExportDetialData(Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>> dicNdcFile, StreamWriter sw, int nSheetIndex, NPOI.XSSF.UserModel.XSSFSheet sheet)
        {
            // Horizontal record writer. Writes the channel labels and field titles, then builds
            // rows in which each channel fills its own column group with its next accepted record,
            // so row j does not stand for the same record number on every channel. A record is
            // accepted when its step type passes the window's step filters and its cycle lies in
            // the chosen range and stride. The sheet index selects which page of records this call
            // handles.
            Dictionary<string, List<CycleParam>> dicCycles = new Dictionary<string, List<CycleParam>>();
            using (new FuncTime("加载循环层数据", 10, false))
            {
                foreach (var item in dicNdcFile)
                {
                    NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                    cnd.StatisticsTotalCap = true;

                    cnd.CycleMode.CycleMode = this._wndConfig.LGCycleMode;
                    cnd.CCStep = this._wndConfig.LGCCModeChecked;
                    cnd.DCStep = this._wndConfig.LGDCModeChecked;
                    cnd.RestStep = this._wndConfig.LGRestModeChecked;
                    cnd.EndTemp = true;
                    dicCycles[item.Key] = item.Value.Item1.CycleStatisticsEx(cnd);
                }
            }
            int nColCountEachChl = _config.ListLgExportData.Count;
            int nRowIndex = 6;
            bool bExportVertical = GetExportVertical(DataType.Detail);
            // Header: channel labels at row 6, field titles in the next row, data directly below.
            WriteSheetDetailChlID(sw, nColCountEachChl, ref nRowIndex);
            if (bExportVertical)
            {
                WriteSheetDetailStepTypeV(sw, nColCountEachChl, dicNdcFile, ref nRowIndex);
            }
            WriteSheetDetailDataTitle(sw, ref nRowIndex, sheet);

            // Page offset from the sheet index: the main sheet (index Detail) starts at 0, and
            // extra workbook i starts at i * ExcelMaxRow.
            int nSkipCount = (nSheetIndex - (int)DataType.Detail) * _sysConfig.SysDA.ExcelMaxRow;
            // The row bound is the larger of the offset and the biggest record count.
            int nStepIndex0 = nSkipCount;
            foreach (var item in dicNdcFile)
            {
                if (item.Value.Item1.DataCount(0, 0) > nStepIndex0)
                {
                    nStepIndex0 = (int)item.Value.Item1.DataCount(0, 0);
                }
            }
            // The uncapped bound is kept for the progress total.
            int nMaxStepIndex = nStepIndex0;
            // Capped to one page. Example: ExcelMaxRow 1000, page 1 and 2500 records give offset
            // 1000 and bound 2500 capped to 2000, so at most 1000 rows are written.
            if (nStepIndex0 > (nSkipCount + _sysConfig.SysDA.ExcelMaxRow))
            {
                nStepIndex0 = nSkipCount + _sysConfig.SysDA.ExcelMaxRow;
            }
            // For each channel index in _listTask, the next record number to read. It is created
            // on the first row as offset + 1 and afterwards only moves forward.
            Dictionary<int, uint> dicNext = new Dictionary<int, uint>();
            for (int j = nSkipCount; j < nStepIndex0; j++)
            {
                _btsExcel.AddRowHead(sw, nRowIndex);
                bool bWrite = false;
                int nColIndex = 0;
                for (int i = 0; i < _listTask.Count; i++)
                {
                    if (dicNdcFile.ContainsKey(_listTask[i].Key))
                    {
                        NdcFile ndc = dicNdcFile[_listTask[i].Key].Item1;
                        DevType.type devType = dicNdcFile[_listTask[i].Key].Item2.Chl.DevType;
                        if (!dicNext.ContainsKey(i))
                        {
                            dicNext[i] = (uint)j + 1;
                        }
                        // Tries the next record. A step type that the window's step filters do not
                        // allow turns it into a miss.
                        ndc.Seek(0, dicNext[i]);
                        if (ndc.IsOK())
                        {
                            // The code relies on Seek(0, 0) leaving IsOK false, which marks the
                            // record as rejected.
                            if (!_wndConfig.IsLgModeChecked((Common.StepType.type)ndc.StepType()))
                            {
                                ndc.Seek(0, 0);
                            }
                        }

                        if (ndc.IsOK())
                        {
                            // GetCycleID returns 0 for records outside every known step or off the
                            // stride, and 0 is below _cycleFrom, so those records are rejected as
                            // well.
                            uint nCycleID = GetCycleID(dicCycles, _listTask[i].Key, ndc.SeqID(true));
                            if (nCycleID < _cycleFrom || nCycleID > _cycleTo)
                            {
                                ndc.Seek(0, 0);
                            }
                        }


                        // Moves forward record by record until one is accepted or the row bound is
                        // reached.
                        while (!ndc.IsOK())
                        {
                            if (dicNext[i] >= nStepIndex0)
                            {
                                break;
                            }
                            ndc.Seek(0, ++dicNext[i]);
                            if (!ndc.IsOK())
                            {
                                LogFile.LogDebug(string.Format("seqID:{0} index:{1}", ndc.SeqID(true), dicNext[i]));
                                ndc.Seek(0, 0);
                            }
                            if (ndc.IsOK())
                            {
                                if (!_wndConfig.IsLgModeChecked((Common.StepType.type)ndc.StepType()))
                                {
                                    ndc.Seek(0, 0);
                                }
                            }
                            if (ndc.IsOK())
                            {
                                uint nCycleID = GetCycleID(dicCycles, _listTask[i].Key, ndc.SeqID(true));
                                if (nCycleID < _cycleFrom || nCycleID > _cycleTo)
                                {
                                    ndc.Seek(0, 0);
                                }
                            }
                        }
                        // No accepted record is left: the channel's column group, plus its
                        // step-type column, stays empty in this row.
                        if (!ndc.IsOK())
                        {
                            nColIndex += _config.ListLgExportData.Count;
                            if (!bExportVertical)
                            {
                                nColIndex++;
                            }
                            continue;
                        }
                        // The horizontal layout puts the step type first in each channel group.
                        if (!bExportVertical)
                        {
                            CT_Cell cell = _btsExcel.GetCellValue(GetLgStepType((Common.StepType.type)ndc.StepType()));
                            _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                        }
                        bWrite = true;
                        // listCycle is looked up for each field; when present, it feeds the
                        // cycle-relative totals in AddDetailCell.
                        for (int y = 0; y < _config.ListLgExportData.Count; y++)
                        {
                            List<CycleParam> listCycle = null;
                            if (dicCycles.ContainsKey(_listTask[i].Key))
                            {
                                listCycle = dicCycles[_listTask[i].Key];
                            }
                            AddDetailCell(sw, _config.ListLgExportData[y], listCycle, ndc, dicNext[i], nRowIndex, ref nColIndex, devType);
                        }
                        // Moves past the record just written.
                        dicNext[i]++;
                    }

                }
                _btsExcel.AddRowTail(sw);
                nRowIndex++;

                UpdateExportProgress(j + 1, nMaxStepIndex);
                // Stops when every channel's next record lies past the bound, or when no channel
                // wrote anything in this row.
                bool bOver = true;
                foreach (var item in dicNext)
                {
                    if (item.Value <= nStepIndex0)
                    {
                        bOver = false;
                    }
                }
                if (bOver || !bWrite)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Writes one record-layer field for record nSeqID. It seeks layer 1 for the aux
        /// temperature and layer 0 for everything else, so the reader is left on that record.
        /// Cumulative fields add the totals of the previous step in the same cycle, taken from
        /// listCycle, to the record's own value.
        /// </summary>
        private void AddDetailCell(StreamWriter sw, AxisType axisType, List<CycleParam> listCycle, NdcFile ndc, uint nSeqID, int nRowIndex, ref int nColIndex, DevType.type devType)
        {
            CT_Cell cell;
            // The style uses the current range read before the seek below.
            uint nStyle = GetStyle(GetLgUnitIndex(axisType), ndc.CurStepRangeF());
            if (axisType == AxisType.AuxTemp)
            {
                ndc.Seek(1, nSeqID);
            }
            else
            {
                ndc.Seek(0, nSeqID);
            }
            // A record that cannot be read gives an empty text cell, and the column still moves
            // on.
            if (!ndc.IsOK())
            {
                cell = _btsExcel.GetCellValue("");
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                return;
            }
            string strRadio = _sysConfig.SysUnit.GetRadioStr(GetLgUnitIndex(axisType), ndc.CurStepRangeF());
            double dStepTotalCap = 0;
            double dStepTotalEng = 0;
            double dStepTotalTime = 0;
            double dStepTotalCCap = 0;
            double dStepTotalDCap = 0;
            double dStepTotalCEng = 0;
            double dStepTotalDEng = 0;
            int nStepIndex = 0;
            uint nCycleID = 0;
            // Without cycle statistics, the previous-step totals, the step index and the cycle ID
            // all stay 0.
            if (listCycle != null)
            {
                GetLastStepTotalCapEng(listCycle, ndc.SeqID(true), (byte)ndc.StepType(), ref dStepTotalCap, ref dStepTotalEng, ref dStepTotalTime, ref dStepTotalCCap, ref dStepTotalDCap, ref dStepTotalCEng, ref dStepTotalDEng, ref nStepIndex, ref nCycleID);
            }
            // Absolute time is written as text; SEQ_CH separates date and time with a space, the
            // other mode with a T.
            if (axisType == AxisType.AbsTime)
            {
                try
                {
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                    {
                        cell = _btsExcel.GetCellValue(new DateTime(ndc.ATimeYear(), ndc.ATimeMonth(), ndc.ATimeDay(), ndc.ATimeHour(), ndc.ATimeMin(), ndc.ATimeSec()).ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        cell = _btsExcel.GetCellValue(new DateTime(ndc.ATimeYear(), ndc.ATimeMonth(), ndc.ATimeDay(), ndc.ATimeHour(), ndc.ATimeMin(), ndc.ATimeSec()).ToString("yyyy-MM-ddTHH:mm:ss"));
                    }
                }
                catch (Exception ex)
                {
                    // Invalid date parts in the record make the DateTime constructor throw. The
                    // parts are logged and the cell is left empty.
                    LogFile.LogErr(string.Format("ExportDetialData {0} {1}-{2}-{3} {4}:{5}:{6}, seqID:{7}", ex.Message, ndc.ATimeYear(), ndc.ATimeMonth(), ndc.ATimeDay(), ndc.ATimeHour(), ndc.ATimeMin(), ndc.ATimeSec(), ndc.SeqID(true)));
                    cell = _btsExcel.GetCellValue("");
                }
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                return;
            }
            else if (axisType == AxisType.AuxTemp)
            {
                // The aux temperature is read from layer 1, which the seek above selected.
                double dResult = Common.Nda.Curve.Curve.ToDisplayValue(ndc, AxisType.AuxTemp, GetLgUnitIndex(axisType));
                dResult = _btsExcel.SetPointCount(dResult, strRadio);
                cell = _btsExcel.GetCellValue(dResult);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                return;
            }
            else if (axisType == AxisType.CapTotal)
            {
                // Cycle-relative total: the previous step's total (charge, discharge or net,
                // chosen by the record's step type) plus this record's capacity. Example: a
                // previous total of 100 and a record value of 20 give 120.
                double dResult = SystemUnit.ToDisplayValue(dStepTotalCap, GetLgUnitIndex(axisType)) + Common.Nda.Curve.Curve.ToDisplayValue(ndc, AxisType.Cap, GetLgUnitIndex(axisType));
                dResult = _btsExcel.SetPointCount(dResult, strRadio);
                cell = _btsExcel.GetCellValue(dResult);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                return;
            }
            else if (axisType == AxisType.EngTotal)
            {
                double dResult = SystemUnit.ToDisplayValue(dStepTotalEng, GetLgUnitIndex(axisType)) + Common.Nda.Curve.Curve.ToDisplayValue(ndc, AxisType.Eng, GetLgUnitIndex(axisType));
                dResult = _btsExcel.SetPointCount(dResult, strRadio);
                cell = _btsExcel.GetCellValue(dResult);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                return;
            }
            else if (axisType == AxisType.TotalTime)
            {
                double dResult = SystemUnit.ToDisplayValue(dStepTotalTime, GetLgUnitIndex(axisType)) + Common.Nda.Curve.Curve.ToDisplayValue(ndc, AxisType.Time, GetLgUnitIndex(axisType));
                dResult = _btsExcel.SetPointCount(dResult, strRadio);
                cell = _btsExcel.GetCellValue(dResult);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                return;
            }
            else if (axisType == AxisType.ChgCap)
            {
                // Charge capacity accumulates over the cycle: the previous step's charge total
                // plus the record's charge capacity. The next three fields do the same for
                // discharge capacity and for charge and discharge energy.
                double dResult = SystemUnit.ToDisplayValue(dStepTotalCCap, GetLgUnitIndex(axisType)) + Common.Nda.Curve.Curve.ToDisplayValue(ndc, AxisType.ChgCap, GetLgUnitIndex(axisType));
                dResult = _btsExcel.SetPointCount(dResult, strRadio);
                cell = _btsExcel.GetCellValue(dResult);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                return;
            }
            else if (axisType == AxisType.DChgCap)
            {
                double dResult = SystemUnit.ToDisplayValue(dStepTotalDCap, GetLgUnitIndex(axisType)) + Common.Nda.Curve.Curve.ToDisplayValue(ndc, AxisType.DChgCap, GetLgUnitIndex(axisType));
                dResult = _btsExcel.SetPointCount(dResult, strRadio);
                cell = _btsExcel.GetCellValue(dResult);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                return;
            }
            else if (axisType == AxisType.ChgEng)
            {
                double dResult = SystemUnit.ToDisplayValue(dStepTotalCEng, GetLgUnitIndex(axisType)) + Common.Nda.Curve.Curve.ToDisplayValue(ndc, AxisType.ChgEng, GetLgUnitIndex(axisType));
                dResult = _btsExcel.SetPointCount(dResult, strRadio);
                cell = _btsExcel.GetCellValue(dResult);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                return;
            }
            else if (axisType == AxisType.DChgEng)
            {
                double dResult = SystemUnit.ToDisplayValue(dStepTotalDEng, GetLgUnitIndex(axisType)) + Common.Nda.Curve.Curve.ToDisplayValue(ndc, AxisType.DChgEng, GetLgUnitIndex(axisType));
                dResult = _btsExcel.SetPointCount(dResult, strRadio);
                cell = _btsExcel.GetCellValue(dResult);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);
                return;
            }
            else if (axisType == AxisType.StepIndex)
            {
                // Index-type fields are written as whole numbers with Style0.
                cell = _btsExcel.GetCellValue((double)nStepIndex);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _btsExcel.Style0);
                return;
            }
            else if (axisType == AxisType.StepID)
            {
                cell = _btsExcel.GetCellValue((double)ndc.StepID());
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _btsExcel.Style0);
                return;
            }
            else if (axisType == AxisType.Index)
            {
                cell = _btsExcel.GetCellValue((double)ndc.SeqID(true));
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _btsExcel.Style0);
                return;
            }
            else if (axisType == AxisType.CycleID)
            {
                cell = _btsExcel.GetCellValue((double)nCycleID);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _btsExcel.Style0);
                return;
            }
            // Any other field is read from the record in its display unit; only current can be
            // made unsigned.
            double dValue = Common.Nda.Curve.Curve.ToDisplayValue(ndc, axisType, GetLgUnitIndex(axisType));
            dValue = _btsExcel.SetPointCount(dValue, strRadio);
            if (axisType == AxisType.Curr)
            {
                if (_sysConfig.sysSet.ExportCurrAbs)
                {
                    dValue = Math.Abs(dValue);
                }
            }
            cell = _btsExcel.GetCellValue(dValue);
            _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, nStyle);

        }
        /// <summary>
        /// Returns the cycle ID of the step whose StartSeqID..EndSeqID range contains nSeqID. It
        /// returns 0 when no step contains it or when the channel has no statistics.
        /// </summary>
        private uint GetCycleID(Dictionary<string, List<CycleParam>> dicCycles, string strChlKey, uint nSeqID)
        {
            if (!dicCycles.ContainsKey(strChlKey))
            {
                return 0;
            }

            uint nCycleID = 0;
            // The inner break only ends the step loop; the scan goes on through the remaining
            // cycles, and the last matching cycle wins.
            foreach (CycleParam item in dicCycles[strChlKey])
            {
                for (int i = 0; i < item.ListStep.Count; i++)
                {
                    if (item.ListStep[i].StartSeqID <= nSeqID && item.ListStep[i].EndSeqID >= nSeqID)
                    {
                        nCycleID = item.CycleID;
                        break;
                    }
                }
            }
            // When the interval is above 1, only cycles counted from _cycleFrom in steps of the
            // interval are kept. Example: with start 1 and interval 3, cycles 1, 4 and 7 pass and
            // every other cycle returns 0.
            // The caller rejects 0 because it is below _cycleFrom.
            if (_interval <= 1)//一次不跳过循环，直接返回
            {
                return nCycleID;
            }
            if ((nCycleID - _cycleFrom) % _interval == 0)
            {
                return nCycleID;
            }
            return 0;
        }
        /// <summary>
        /// 查找指定SeqID当前循环的之前已经计算的总容量¡¢总能量
        /// 循环容量是循环进行到的所有步骤
        /// </summary>
        /// <param name="listCycle"></param>
        /// <param name="nSeqID"></param>
        /// <param name="dTotalCap"></param>
        /// <param name="dTotalEng"></param>
        private void GetLastStepTotalCapEng(List<CycleParam> listCycle, uint nSeqID, byte btStepTyte, ref double dTotalCap, ref double dTotalEng, ref double dTotalTime, ref double dTotalCCap, ref double dTotalDCap, ref double dTotalCEng, ref double dTotalDEng, ref int nStepIndex, ref uint nCycleID)
        {
            // Finds the step that contains nSeqID and reports its step index, cycle ID and
            // previous total time, plus the totals of the step before it in the same cycle. Only
            // the capacity, energy and time totals are reset here. The separate charge and
            // discharge totals keep the caller's values when no earlier step exists, and
            // AddDetailCell passes zeros for them.
            dTotalCap = 0;
            dTotalEng = 0;
            dTotalTime = 0;
            foreach (var item in listCycle)
            {
                for (int i = 0; i < item.ListStep.Count; i++)
                {
                    if (item.ListStep[i].StartSeqID <= nSeqID && item.ListStep[i].EndSeqID >= nSeqID)
                    {
                        dTotalTime = item.ListStep[i].LastStepTotalTime;
                        nStepIndex = item.ListStep[i].StepIndex;
                        nCycleID = item.CycleID;
                        // The first step of a cycle has no predecessor, so the cycle-relative
                        // totals stay 0.
                        if (i <= 0)
                        {
                            break;
                        }

                        // Charge steps take the charge totals and discharge steps the discharge
                        // totals.
                        if (StepType.IsCharge((Common.StepType.type)btStepTyte))
                        {
                            dTotalCap = item.ListStep[i - 1].TotalCCap;
                            dTotalEng = item.ListStep[i - 1].TotalCEng;
                        }
                        else if (StepType.IsDisCharge((Common.StepType.type)btStepTyte))
                        {
                            dTotalCap = item.ListStep[i - 1].TotalDCap;
                            dTotalEng = item.ListStep[i - 1].TotalDEng;
                        }
                        else
                        {
                            // Other step types take net values. Example: a previous TotalCCap of
                            // 100 and TotalDCap of 30 give 70.
                            dTotalCap = item.ListStep[i - 1].TotalCCap - item.ListStep[i - 1].TotalDCap;
                            dTotalEng = item.ListStep[i - 1].TotalCEng - item.ListStep[i - 1].TotalDEng;
                        }
                        dTotalCCap = item.ListStep[i - 1].TotalCCap;
                        dTotalDCap = item.ListStep[i - 1].TotalDCap;
                        dTotalCEng = item.ListStep[i - 1].TotalCEng;
                        dTotalDEng = item.ListStep[i - 1].TotalDEng;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 写入测试名称
        /// </summary>
        /// <param name="sw"></param>
        private void WriteSheetTestName(StreamWriter sw)
        {
            // Row 0 holds a "Test Name" caption and the first task's test name.
            _btsExcel.AddRowHead(sw, 0);
            int nColIndex = 0;
            CT_Cell cell = _btsExcel.GetCellValue("Test Name");
            _btsExcel.AddCell(sw, 0, nColIndex++, cell.v, cell.t, cell.s);
            cell = _btsExcel.GetCellValue(_listTask[0].TestName);
            _btsExcel.AddCell(sw, 0, nColIndex++, cell.v, cell.t, cell.s);
            _btsExcel.AddRowTail(sw);
        }
        /// <summary>
        /// 写入“CHxx_x”
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="nColCountEachChl"></param>
        /// <param name="nRowIndex"></param>
        private void WriteSheetDetailChlID(StreamWriter sw, int nColCountEachChl, ref int nRowIndex)
        {
            // Writes one label per channel at the first column of its group; SEQ_CH labels include
            // the device ID.
            _btsExcel.AddRowHead(sw, nRowIndex);
            bool bExportVertical = GetExportVertical(DataType.Detail);
            for (int i = 0; i < _listTask.Count; i++)
            {
                string strChl = string.Format("CH{0}_{1}", _listTask[i].UnitID, _listTask[i].ChlID);
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                {
                    strChl = string.Format("CH{0}_{1}_{2}", _listTask[i].DevID, _listTask[i].UnitID, _listTask[i].ChlID);
                }
                CT_Cell cell = _btsExcel.GetCellValue(strChl);
                // The group width is the field count, plus 1 for the step-type column in
                // horizontal mode. Example: 4 fields in horizontal mode put the labels at columns
                // 0, 5 and 10.
                if (bExportVertical)
                {
                    _btsExcel.AddCell(sw, nRowIndex, (nColCountEachChl) * i, cell.v, cell.t, cell.s);
                }
                else
                {
                    _btsExcel.AddCell(sw, nRowIndex, (nColCountEachChl + 1) * i, cell.v, cell.t, cell.s);
                }
            }
            _btsExcel.AddRowTail(sw);
            nRowIndex++;
        }
        /// <summary>
        /// For each channel with an opened file, reads records 1 to nColCountEachChl and writes
        /// each record's step type into the matching column of the channel group. Unreadable
        /// records leave their cell empty.
        /// </summary>
        private void WriteSheetDetailStepTypeV(StreamWriter sw, int nColCountEachChl, Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>> dicNdcFile, ref int nRowIndex)
        {
            _btsExcel.AddRowHead(sw, nRowIndex);
            for (int i = 0; i < _listTask.Count; i++)
            {
                if (dicNdcFile.ContainsKey(_listTask[i].Key))
                {


                    NdcFile ndc = dicNdcFile[_listTask[i].Key].Item1;
                    for (int j = 0; j < nColCountEachChl; j++)
                    {
                        ndc.Seek(0, (uint)(j + 1));
                        if (ndc.IsOK())
                        {
                            CT_Cell cell = _btsExcel.GetCellValue(GetLgStepType((Common.StepType.type)ndc.StepType()));
                            _btsExcel.AddCell(sw, nRowIndex, nColCountEachChl * i + j, cell.v, cell.t, cell.s);
                        }
                    }
                }
            }
            _btsExcel.AddRowTail(sw);
            nRowIndex++;
        }
        private void WriteSheetDetailDataTitle(StreamWriter sw, ref int nRowIndex, NPOI.XSSF.UserModel.XSSFSheet sheet)
        {
            _btsExcel.AddRowHead(sw, nRowIndex);
            int nColIndex = 0;
            bool bExportVertical = GetExportVertical(DataType.Detail);
            for (int i = 0; i < _listTask.Count; i++)
            {

                // The horizontal layout titles the step-type column first in each channel group,
                // in Chinese for SEQ_CH.
                if (!bExportVertical)
                {
                    string strStepType = "STEP_Type";
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
                    {
                        strStepType = "工步类型";
                    }
                    CT_Cell cell = _btsExcel.GetCellValue(strStepType);
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                }
                foreach (AxisType item in _config.ListLgExportData)
                {
                    CT_Cell cell = _btsExcel.GetCellValue(GetLgDataType(item));
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, cell.s);
                }
            }
            _btsExcel.AddRowTail(sw);
            nRowIndex++;
        }
        /// <summary>
        /// Vertical record writer. Writes one block per channel with an opened file, starting at
        /// row 6 with two empty rows between blocks; progress counts finished channels.
        /// </summary>
        private void ExportDetailDataV(Dictionary<string, Tuple<NdcFile, ExportDataTestInfo>> dicNdcFile, StreamWriter sw, NPOI.XSSF.UserModel.XSSFSheet sheet)
        {
            int nStartRow = 6;
            int nCurr = 1;
            foreach (LgExport.TaskParam item in _listTask)
            {
                if (dicNdcFile.ContainsKey(item.Key))
                {
                    NdcFile ndcFile = dicNdcFile[item.Key].Item1;
                    ExportSingleDetailDataV(item, ndcFile, sw, sheet, ref nStartRow);
                    nStartRow += 2;
                    UpdateExportProgress(nCurr++, _listTask.Count);
                }

            }
        }
        /// <summary>
        /// Writes one channel block: a channel label row, a cycle label row, a step-type row, a
        /// field title row, then the data rows. Every step of every cycle gets its own field group,
        /// side by side, and data row i holds record StartSeqID + i of each step. All cycles in the
        /// statistics are written.
        /// </summary>
        private void ExportSingleDetailDataV(LgExport.TaskParam taskItem, NdcFile ndcFile, StreamWriter sw, NPOI.XSSF.UserModel.XSSFSheet sheet, ref int nStartRow)
        {
            NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
            cnd.StatisticsTotalCap = true;

            cnd.CycleMode.CycleMode = this._wndConfig.LGCycleMode;
            cnd.CCStep = this._wndConfig.LGCCModeChecked;
            cnd.DCStep = this._wndConfig.LGDCModeChecked;
            cnd.RestStep = this._wndConfig.LGRestModeChecked;
            cnd.EndTemp = true;
            List<CycleParam> listCycles = ndcFile.CycleStatisticsEx(cnd);
            _btsExcel.AddRowHead(sw, nStartRow);
            CT_Cell cell;
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
            {
                cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}-{2}", taskItem.DevID, taskItem.UnitID, taskItem.ChlID));
            }
            else
            {
                cell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", taskItem.UnitID, taskItem.ChlID));
            }
            _btsExcel.AddCell(sw, nStartRow, 0, cell.v, cell.t, cell.s);

            _btsExcel.AddRowTail(sw);
            nStartRow++;

            _btsExcel.AddRowHead(sw, nStartRow);
            int nColIndex = 0;
            uint nPointCount;
            for (int i = 0; i < listCycles.Count; i++)
            {
                cell = _btsExcel.GetCellValue(string.Format("CYC{0}", i + 1));
                _btsExcel.AddCell(sw, nStartRow, nColIndex, cell.v, cell.t, cell.s);
                // Each cycle label sits at the first column of its span, which is steps times
                // fields wide. Example: two cycles with 2 and 3 steps and 4 fields put the labels
                // at columns 0 and 8.
                nColIndex += listCycles[i].ListStep.Count * _config.ListLgExportData.Count;
            }
            _btsExcel.AddRowTail(sw);
            nStartRow++;
            //
            nPointCount = 0;
            _btsExcel.AddRowHead(sw, nStartRow);
            nColIndex = 0;
            foreach (var item in listCycles)
            {
                foreach (var item1 in item.ListStep)
                {
                    int nIndex = 0;
                    foreach (AxisType item2 in _config.ListLgExportData)
                    {
                        // The step type appears once, above the first field of each step group.
                        if (nIndex == 0)
                        {
                            cell = _btsExcel.GetCellValue(GetLgStepType(item1.StepTypee));
                            _btsExcel.AddCell(sw, nStartRow, nColIndex, cell.v, cell.t, cell.s);
                        }
                        nIndex++;
                        nColIndex++;
                    }
                    // nPointCount ends up as the largest record count of any step, which sets how
                    // many data rows follow.
                    if (item1.DataCount > nPointCount)
                    {
                        nPointCount = (uint)item1.DataCount;
                    }
                }
            }
            _btsExcel.AddRowTail(sw);
            nStartRow++;
            //
            _btsExcel.AddRowHead(sw, nStartRow);
            nColIndex = 0;
            foreach (var item in listCycles)
            {
                foreach (var item1 in item.ListStep)
                {
                    foreach (AxisType item2 in _config.ListLgExportData)
                    {
                        cell = _btsExcel.GetCellValue(GetLgDataType(item2));
                        _btsExcel.AddCell(sw, nStartRow, nColIndex, cell.v, cell.t, cell.s);
                        nColIndex++;
                    }
                }
            }
            _btsExcel.AddRowTail(sw);
            nStartRow++;
            //
            for (int i = 0; i < nPointCount; i++)
            {
                _btsExcel.AddRowHead(sw, nStartRow);
                nColIndex = 0;
                foreach (var item in listCycles)
                {
                    foreach (var item2 in item.ListStep)
                    {
                        // A step with fewer records than row i leaves its group empty, which keeps
                        // the later groups aligned.
                        if (item2.StartSeqID + i <= item2.EndSeqID)
                        {
                            foreach (AxisType item3 in _config.ListLgExportData)
                            {
                                // AddDetailCell seeks each record itself, so the reader position
                                // left by earlier calls does not matter.
                                AddDetailCell(sw, item3, listCycles, ndcFile, (uint)(item2.StartSeqID + i), nStartRow, ref nColIndex, taskItem.DeviceType);
                            }
                        }
                        else
                        {
                            nColIndex += _config.ListLgExportData.Count;
                        }
                    }
                }
                _btsExcel.AddRowTail(sw);
                nStartRow++;
            }

        }
        /// <summary>
        /// Short step-type codes for the English layout; SEQ_CH uses full Chinese names instead.
        /// pot, pst and any other type give "--".
        /// </summary>
        private string GetLgStepType(Common.StepType.type t)
        {
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
            {
                return GetLgStepTypeCH(t);
            }
            string strDataType = "--";
            switch (t)
            {
                case Common.StepType.type.cst:
                    strDataType = "CC/C";
                    break;
                case Common.StepType.type.vst:
                    strDataType = "CV/C";
                    break;
                case Common.StepType.type.cvt:
                    strDataType = "CC/CV/C";
                    break;
                case Common.StepType.type.ocv:
                    strDataType = "CC/R";
                    break;
                case Common.StepType.type.dsc:
                    strDataType = "CC/D";
                    break;
                case Common.StepType.type.toct:
                    strDataType = "CP/CV/C";
                    break;
                case Common.StepType.type.ptdt:
                    strDataType = "CP/CV/D";
                    break;
                case Common.StepType.type.pot:
                case Common.StepType.type.pst:
                    break;
            }
            return strDataType;
        }
        /// <summary>
        /// Chinese step-type names for SEQ_CH; any type not listed gives "--".
        /// </summary>
        private string GetLgStepTypeCH(Common.StepType.type t)
        {
            string strDataType = "--";
            switch (t)
            {
                case Common.StepType.type.cst:
                    strDataType = "恒流充电";
                    break;
                case Common.StepType.type.dsc:
                    strDataType = "恒流放电";
                    break;
                case Common.StepType.type.vst:
                    strDataType = "恒压充电";
                    break;
                case Common.StepType.type.ocv:
                    strDataType = "搁置";
                    break;
                case Common.StepType.type.pot:
                    strDataType = "循环";
                    break;
                case Common.StepType.type.pst:
                    strDataType = "结束";
                    break;
                case Common.StepType.type.cvt:
                    strDataType = "恒流恒压充电";
                    break;
                case Common.StepType.type.ptd:
                    strDataType = "恒功率放电";
                    break;
                case Common.StepType.type.toc:
                    strDataType = "恒功率充电";
                    break;
                case Common.StepType.type.ptr:
                    strDataType = "恒阻放电";
                    break;
                case Common.StepType.type.toe:
                    strDataType = "恒阻充电";
                    break;
                case Common.StepType.type.pause:
                    strDataType = "暂停";
                    break;
                case Common.StepType.type.pluse:
                    strDataType = "脉冲";
                    break;
                case Common.StepType.type.SRSP:
                    strDataType = "模拟工况";
                    break;
                case Common.StepType.type.bts_cvt:
                    strDataType = "电池组恒流恒压";
                    break;
                case Common.StepType.type.vst_d:
                    strDataType = "恒压放电";
                    break;
                case Common.StepType.type.cvt_d:
                    strDataType = "恒流恒压放电";
                    break;
                case Common.StepType.type.ctrl:
                    strDataType = "控制工步";
                    break;
                case Common.StepType.type.OCV_NEW:
                    strDataType = "OCV工步";
                    break;
                case Common.StepType.type.sub:
                    strDataType = "子工步";
                    break;
                case Common.StepType.type.fol:
                    strDataType = "跟随工步";
                    break;
                case Common.StepType.type.ramp:
                    strDataType = "斜坡工步";
                    break;
                case Common.StepType.type.ptdt:
                    strDataType = "恒功率恒压放电";
                    break;
                case Common.StepType.type.toct:
                    strDataType = "恒功率恒压充电";
                    break;
                case Common.StepType.type.ptrt:
                    strDataType = "恒阻恒压放电";
                    break;
                case Common.StepType.type.toet:
                    strDataType = "恒阻恒压充电";
                    break;


            }
            return strDataType;
        }
        /// <summary>
        /// English field title for the record layer, followed by the display unit's enum name in
        /// parentheses; SEQ_CH hands the work to GetLgDataTypeCH. Fields not listed give an empty
        /// title.
        /// </summary>
        private string GetLgDataType(AxisType t)
        {
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEQ_CH)
            {
                return GetLgDataTypeCH(t);
            }
            string strDataType = string.Empty;
            switch (t)
            {
                case AxisType.Time:
                    strDataType = string.Format("Time({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.TotalTime:
                    strDataType = string.Format("TotalTime({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Volt:
                    strDataType = string.Format("Voltage({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Curr:
                    strDataType = string.Format("Current({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Cap:
                    strDataType = string.Format("Capacity({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.CapTotal:
                    strDataType = string.Format("Capacity_Total({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Eng:
                    strDataType = string.Format("Energy({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.EngTotal:
                    strDataType = string.Format("Energy_Total({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Pow:
                    strDataType = string.Format("Power({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.AbsTime:
                    strDataType = string.Format("AbsTime");
                    break;

                case AxisType.AuxTemp:
                    strDataType = string.Format("AuxTemp");
                    break;
                case AxisType.ChgCap:
                    strDataType = string.Format("Capacity_CHG({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.DChgCap:
                    strDataType = string.Format("Capacity_DCHG({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.ChgEng:
                    strDataType = string.Format("Energy_CHG({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.DChgEng:
                    strDataType = string.Format("Energy_DCHG({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Index:
                    strDataType = string.Format("Index");
                    break;
                case AxisType.StepIndex:
                    strDataType = string.Format("StepIndex");
                    break;
                case AxisType.StepID:
                    strDataType = string.Format("StepID");
                    break;
                case AxisType.CycleID:
                    strDataType = string.Format("CycleID");
                    break;
            }
            return strDataType;
        }
        /// <summary>
        /// Chinese field titles with the same unit suffix; fields not listed give an empty title.
        /// </summary>
        private string GetLgDataTypeCH(AxisType t)
        {
            string strDataType = string.Empty;
            switch (t)
            {
                case AxisType.Time:
                    strDataType = string.Format("时间({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.TotalTime:
                    strDataType = string.Format("总时间({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Volt:
                    strDataType = string.Format("电压({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Curr:
                    strDataType = string.Format("电流({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Cap:
                    strDataType = string.Format("容量({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.CapTotal:
                    strDataType = string.Format("总容量({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Eng:
                    strDataType = string.Format("能量({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.EngTotal:
                    strDataType = string.Format("总能量({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Pow:
                    strDataType = string.Format("功率({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.AbsTime:
                    strDataType = string.Format("绝对时间");
                    break;

                case AxisType.AuxTemp:
                    strDataType = string.Format("辅助通道温度");
                    break;
                case AxisType.ChgCap:
                    strDataType = string.Format("充电容量({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.DChgCap:
                    strDataType = string.Format("放电容量({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.ChgEng:
                    strDataType = string.Format("充电能量({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.DChgEng:
                    strDataType = string.Format("放电能量({0})", GetLgUnitIndex(t));
                    break;
                case AxisType.Index:
                    strDataType = string.Format("数据序号");
                    break;
                case AxisType.StepIndex:
                    strDataType = string.Format("工步序号");
                    break;
                case AxisType.StepID:
                    strDataType = string.Format("工步号");
                    break;
                case AxisType.CycleID:
                    strDataType = string.Format("循环号");
                    break;
            }
            return strDataType;
        }
        /// <summary>
        /// Record-layer column widths in characters; fields not listed get 12.
        /// </summary>
        private int GetLgDataWidth(AxisType t)
        {
            int i = 12;
            switch (t)
            {
                case AxisType.Time:
                    i = 10;
                    break;
                case AxisType.TotalTime:
                    i = 13;
                    break;
                case AxisType.Volt:
                    i = 10;
                    break;
                case AxisType.Curr:
                    i = 10;
                    break;
                case AxisType.Cap:
                    i = 13;
                    break;
                case AxisType.CapTotal:
                    i = 19;
                    break;
                case AxisType.Eng:
                    i = 11;
                    break;
                case AxisType.EngTotal:
                    i = 17;
                    break;
                case AxisType.Pow:
                    i = 10;
                    break;
                case AxisType.AbsTime:
                    i = 20;
                    break;

                case AxisType.AuxTemp:
                    i = 15;
                    break;
                case AxisType.ChgCap:
                    i = 19;
                    break;
                case AxisType.DChgCap:
                    i = 19;
                    break;
                case AxisType.ChgEng:
                    i = 19;
                    break;
                case AxisType.DChgEng:
                    i = 19;
                    break;
                case AxisType.Index:
                    i = 10;
                    break;
                case AxisType.StepIndex:
                    i = 10;
                    break;
                case AxisType.StepID:
                    i = 10;
                    break;
                case AxisType.CycleID:
                    i = 10;
                    break;
            }
            return i;
        }
        /// <summary>
        /// Display unit for a record field. Time and TotalTime use the time unit directly; all
        /// other fields go through Curve.UnitType with RateType.SX.
        /// </summary>
        private UnitIndex GetLgUnitIndex(AxisType t)
        {
            if (t == AxisType.Time || t == AxisType.TotalTime)
            {
                return _sysConfig.SysUnit.GetUnitIndex(Unit.type.Time);
            }
            return _sysConfig.SysUnit.GetUnitIndex(Common.Nda.Curve.Curve.UnitType(t, Common.Step.RateType.SX));
        }
        /// <summary>
        /// 设置边框颜色为由浅到深，深灰色
        /// </summary>
        /// <param name="sender">边框</param>
        /// <param name="e"></param>
        private void grpBorderColor_Paint(object sender, PaintEventArgs e)
        {
            // Paint handler shared by the group boxes to draw their borders.
            Common.BorderColor.grpBorderColor(sender);
        }
        /// <summary>
        /// The cycle-mode buttons write the chosen mode into _wndConfig only in dialog mode and
        /// never while loading. The value is saved at the next export and used by every statistics
        /// call.
        /// </summary>
        private void radioButtonNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading || !_isShowDialog)
            {
                return;
            }
            if (radioButtonNormal.Checked)
            {
                _wndConfig.LGCycleMode = Common.Nda.Curve.CycleMode.DefaultCycle;
            }
        }

        /// <summary>
        /// Only the button that becomes checked writes its mode; the one losing its check returns
        /// without a change.
        /// </summary>
        private void radioBtnChgDChg_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading || !_isShowDialog)
            {
                return;
            }
            if (radioBtnChgDChg.Checked)
            {
                _wndConfig.LGCycleMode = Common.Nda.Curve.CycleMode.CurrDChg;
            }
        }

        /// <summary>
        /// Same guard as the other cycle-mode buttons.
        /// </summary>
        private void radioBtnDChgChg_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading || !_isShowDialog)
            {
                return;
            }
            if (radioBtnDChgChg.Checked)
            {
                _wndConfig.LGCycleMode = Common.Nda.Curve.CycleMode.DChgCurr;
            }
        }

        /// <summary>
        /// Click in the SEQ_CH layer tree. Switches the field list being edited to the clicked
        /// layer, whether or not its export checkbox is ticked. The old layer's fields are stored
        /// first, as in the radio handler.
        /// </summary>
        private void advTreeExportType_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                if (!(e.Node is NodeExportType))
                {
                    return;
                }
                NodeExportType nodeType = (NodeExportType)e.Node;
                // A click on the layer already shown changes nothing.
                if (this._currDataType == nodeType.T)
                {
                    return;
                }

                // 切换前，将旧配置记录下来
                if (_currDataType != DataType.un)
                {
                    List<AxisType> pListParam;
                    if (_currDataType == DataType.Cycle)
                    {
                        _config.LgExportDataType = DataType.Cycle;
                        if (_config.ListLgExportCycle == null)
                        {
                            _config.ListLgExportCycle = new List<AxisType>();
                        }
                        _config.ListLgExportCycle.Clear();
                        pListParam = _config.ListLgExportCycle;
                    }
                    else if (_currDataType == DataType.Step)
                    {
                        _config.LgExportDataType = DataType.Step;
                        if (_config.ListLgExportStep == null)
                        {
                            _config.ListLgExportStep = new List<AxisType>();
                        }
                        _config.ListLgExportStep.Clear();
                        pListParam = _config.ListLgExportStep;
                    }
                    else
                    {
                        _config.LgExportDataType = DataType.Detail;
                        if (_config.ListLgExportData == null)
                        {
                            _config.ListLgExportData = new List<AxisType>();
                        }
                        _config.ListLgExportData.Clear();
                        pListParam = _config.ListLgExportData;
                    }
                    foreach (NodeLg item in advTreeExportParam.Nodes)
                    {
                        if (item.Checked)
                        {
                            if (item.T != AxisType.SelectAll)
                            {
                                pListParam.Add(item.T);
                            }
                        }
                    }
                }

                // _currDataType changes before SetRadioButtonMode, because the orientation events
                // that call raises store the orientation under _currDataType.
                this._currDataType = nodeType.T;
                SetRadioButtonMode(nodeType.T);
                RefreshMode(nodeType.T);
                RefreshExportData(nodeType.T);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }


        }
        /// <summary>
        /// SEQ_CH only: shows the saved orientation of the given layer, or horizontal when none is
        /// saved.
        /// </summary>
        private void SetRadioButtonMode(DataType t)
        {
            try
            {
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.SEQ_CH)
                {
                    return;
                }
                if (_config.DicExprtTypeVertical != null && _config.DicExprtTypeVertical.ContainsKey(t))
                {
                    if (_config.DicExprtTypeVertical[t])
                    {
                        radioButtonV.Checked = true;
                    }
                    else
                    {
                        radioButtonH.Checked = true;
                    }
                }
                else
                {
                    radioButtonH.Checked = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// SEQ_CH only: records the current orientation for _currDataType, creating the dictionary
        /// if needed.
        /// </summary>
        private void GetRadioButtonMode()
        {
            try
            {
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.SEQ_CH)
                {
                    return;
                }
                if (_config.DicExprtTypeVertical == null)
                {
                    _config.DicExprtTypeVertical = new Dictionary<DataType, bool>();
                }
                _config.DicExprtTypeVertical[_currDataType] = radioButtonV.Checked;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Returns the orientation for a layer. Outside SEQ_CH the single saved flag applies to
        /// every layer. In SEQ_CH an empty dictionary is first filled with the current orientation;
        /// then the layer's own entry wins, and the single flag is the fallback, also after an
        /// error.
        /// </summary>
        private bool GetExportVertical(DataType exportType)
        {
            try
            {
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.SEQ_CH)
                {
                    return _config.IsLgExportVertical;
                }
                if (_config.DicExprtTypeVertical == null || _config.DicExprtTypeVertical.Count == 0)
                {
                    GetRadioButtonMode();
                }
                if (_config.DicExprtTypeVertical.ContainsKey(exportType))
                {
                    return _config.DicExprtTypeVertical[exportType];
                }
                return _config.IsLgExportVertical;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return _config.IsLgExportVertical;
            }
        }

        /// <summary>
        /// Designer container, released by Dispose once disposal is allowed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBoxPath;
        private GroupBox groupBoxValue;
        private GroupBox groupBoxMode;
        private TextBox txtDir;
        private TextBox txtFileName;
        private Label lblDir;
        private Label lblFileName;
        private CommonCtrl.DataGridViewNF dataGridViewMode;
        private RadioButton radioButtonH;
        private RadioButton radioButtonV;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;
        private DataGridViewTextBoxColumn col4;
        private DataGridViewTextBoxColumn col5;
        private DataGridViewTextBoxColumn col6;
        private DataGridViewTextBoxColumn col7;
        private DataGridViewTextBoxColumn col8;
        private DataGridViewTextBoxColumn col9;
        private DataGridViewTextBoxColumn colFill;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
        private DevComponents.AdvTree.AdvTree advTreeExportParam;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private GroupBox groupBoxExportType;
        private RadioButton radioButtonDetail;
        private RadioButton radioButtonStep;
        private RadioButton radioButtonCycle;
        private Button btnSelectDir;
        private Button btnOK;
        private GroupBox groupBoxData;
        private RadioButton radioButtonNormal;
        private RadioButton radioBtnDChgChg;
        private RadioButton radioBtnChgDChg;
        private CheckBox checkBoxAllLayer;
        private DevComponents.AdvTree.AdvTree advTreeExportType;

        /// <summary>
        /// Designer layout of the window. node1 is placed in both trees, but the constructor clears
        /// them. radioButtonCycle, radioButtonNormal and radioButtonH start checked;
        /// advTreeExportType and the progress ring start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.groupBoxPath = new GroupBox();
            this.btnSelectDir = new Button();
            this.txtDir = new TextBox();
            this.txtFileName = new TextBox();
            this.lblDir = new Label();
            this.lblFileName = new Label();
            this.groupBoxValue = new GroupBox();
            this.advTreeExportParam = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.groupBoxMode = new GroupBox();
            this.dataGridViewMode = new CommonCtrl.DataGridViewNF();
            this.col1 = new DataGridViewTextBoxColumn();
            this.col2 = new DataGridViewTextBoxColumn();
            this.col3 = new DataGridViewTextBoxColumn();
            this.col4 = new DataGridViewTextBoxColumn();
            this.col5 = new DataGridViewTextBoxColumn();
            this.col6 = new DataGridViewTextBoxColumn();
            this.col7 = new DataGridViewTextBoxColumn();
            this.col8 = new DataGridViewTextBoxColumn();
            this.col9 = new DataGridViewTextBoxColumn();
            this.colFill = new DataGridViewTextBoxColumn();
            this.radioButtonH = new RadioButton();
            this.radioButtonV = new RadioButton();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.groupBoxExportType = new GroupBox();
            this.advTreeExportType = new DevComponents.AdvTree.AdvTree();
            this.radioButtonDetail = new RadioButton();
            this.radioButtonStep = new RadioButton();
            this.radioButtonCycle = new RadioButton();
            this.btnOK = new Button();
            this.groupBoxData = new GroupBox();
            this.radioButtonNormal = new RadioButton();
            this.radioBtnDChgChg = new RadioButton();
            this.radioBtnChgDChg = new RadioButton();
            this.checkBoxAllLayer = new CheckBox();
            this.groupBoxPath.SuspendLayout();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeExportParam)).BeginInit();
            this.groupBoxMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMode)).BeginInit();
            this.groupBoxExportType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeExportType)).BeginInit();
            this.groupBoxData.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPath
            // 
            this.groupBoxPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxPath.Controls.Add(this.btnSelectDir);
            this.groupBoxPath.Controls.Add(this.txtDir);
            this.groupBoxPath.Controls.Add(this.txtFileName);
            this.groupBoxPath.Controls.Add(this.lblDir);
            this.groupBoxPath.Controls.Add(this.lblFileName);
            this.groupBoxPath.Location = new System.Drawing.Point(12, 8);
            this.groupBoxPath.Name = "groupBoxPath";
            this.groupBoxPath.Size = new System.Drawing.Size(541, 70);
            this.groupBoxPath.TabIndex = 0;
            this.groupBoxPath.TabStop = false;
            this.groupBoxPath.Text = "保存设置";
            this.groupBoxPath.Paint += new PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // btnSelectDir
            // 
            this.btnSelectDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelectDir.Location = new System.Drawing.Point(485, 41);
            this.btnSelectDir.Name = "btnSelectDir";
            this.btnSelectDir.Size = new System.Drawing.Size(33, 23);
            this.btnSelectDir.TabIndex = 4;
            this.btnSelectDir.Text = "...";
            this.btnSelectDir.UseVisualStyleBackColor = true;
            this.btnSelectDir.Click += new EventHandler(this.btnSelectDir_Click);
            // 
            // txtDir
            // 
            this.txtDir.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDir.Location = new System.Drawing.Point(89, 42);
            this.txtDir.Name = "txtDir";
            this.txtDir.Size = new System.Drawing.Size(395, 21);
            this.txtDir.TabIndex = 3;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFileName.Location = new System.Drawing.Point(89, 16);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(395, 21);
            this.txtFileName.TabIndex = 2;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(22, 47);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(53, 12);
            this.lblDir.TabIndex = 1;
            this.lblDir.Text = "文件路径";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(22, 22);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(41, 12);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "文件名";
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxValue.Controls.Add(this.advTreeExportParam);
            this.groupBoxValue.Location = new System.Drawing.Point(12, 178);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(541, 210);
            this.groupBoxValue.TabIndex = 2;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "导出字段";
            this.groupBoxValue.Paint += new PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // advTreeExportParam
            // 
            this.advTreeExportParam.AccessibleRole = AccessibleRole.Outline;
            this.advTreeExportParam.AllowDrop = true;
            this.advTreeExportParam.AllowExternalDrop = false;
            this.advTreeExportParam.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.advTreeExportParam.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeExportParam.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeExportParam.BackgroundStyle.CornerType = eCornerType.Square;
            this.advTreeExportParam.DragDropEnabled = false;
            this.advTreeExportParam.DragDropNodeCopyEnabled = false;
            this.advTreeExportParam.ExpandWidth = 10;
            this.advTreeExportParam.FormattingEnabled = true;
            this.advTreeExportParam.Location = new System.Drawing.Point(25, 17);
            this.advTreeExportParam.Name = "advTreeExportParam";
            this.advTreeExportParam.Nodes.AddRange(new DevComponents.AdvTree.Node[] { this.node1 });
            this.advTreeExportParam.NodesConnector = this.nodeConnector1;
            this.advTreeExportParam.NodeStyle = this.elementStyle1;
            this.advTreeExportParam.PathSeparator = ";";
            this.advTreeExportParam.SelectionBoxStyle = eSelectionStyle.HighlightCells;
            this.advTreeExportParam.Size = new System.Drawing.Size(493, 185);
            this.advTreeExportParam.TabIndex = 6;
            this.advTreeExportParam.Text = "advTree1";
            this.advTreeExportParam.NodeClick += new TreeNodeMouseEventHandler(this.advTreeExportParam_NodeClick);
            this.advTreeExportParam.NodeDoubleClick += new TreeNodeMouseEventHandler(this.advTreeExportParam_NodeDoubleClick);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Text = "node1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxMode.Controls.Add(this.dataGridViewMode);
            this.groupBoxMode.Controls.Add(this.radioButtonH);
            this.groupBoxMode.Controls.Add(this.radioButtonV);
            this.groupBoxMode.Location = new System.Drawing.Point(12, 396);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(541, 255);
            this.groupBoxMode.TabIndex = 3;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "导出模板";
            this.groupBoxMode.Paint += new PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // dataGridViewMode
            // 
            this.dataGridViewMode.AllowUserToAddRows = false;
            this.dataGridViewMode.AllowUserToResizeRows = false;
            this.dataGridViewMode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewMode.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewMode.bIntervalColor = false;
            this.dataGridViewMode.bNeedDisableGray = false;
            this.dataGridViewMode.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewMode.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMode.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMode.Columns.AddRange(new DataGridViewColumn[] {
                this.col1,
                this.col2,
                this.col3,
                this.col4,
                this.col5,
                this.col6,
                this.col7,
                this.col8,
                this.col9,
                this.colFill});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewMode.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMode.EnableCellValueChanged = true;
            this.dataGridViewMode.EnableHeadersVisualStyles = false;
            this.dataGridViewMode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewMode.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewMode.Location = new System.Drawing.Point(25, 38);
            this.dataGridViewMode.Name = "dataGridViewMode";
            this.dataGridViewMode.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMode.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMode.RowHeadersVisible = false;
            this.dataGridViewMode.RowTemplate.Height = 23;
            this.dataGridViewMode.Size = new System.Drawing.Size(495, 211);
            this.dataGridViewMode.TabIndex = 5;
            // 
            // col1
            // 
            this.col1.HeaderText = "1";
            this.col1.Name = "col1";
            this.col1.ReadOnly = true;
            this.col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.HeaderText = "2";
            this.col2.Name = "col2";
            this.col2.ReadOnly = true;
            this.col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.HeaderText = "3";
            this.col3.Name = "col3";
            this.col3.ReadOnly = true;
            this.col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col4
            // 
            this.col4.HeaderText = "4";
            this.col4.Name = "col4";
            this.col4.ReadOnly = true;
            this.col4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col5
            // 
            this.col5.HeaderText = "5";
            this.col5.Name = "col5";
            this.col5.ReadOnly = true;
            this.col5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col6
            // 
            this.col6.HeaderText = "6";
            this.col6.Name = "col6";
            this.col6.ReadOnly = true;
            this.col6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col7
            // 
            this.col7.HeaderText = "7";
            this.col7.Name = "col7";
            this.col7.ReadOnly = true;
            this.col7.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col8
            // 
            this.col8.HeaderText = "8";
            this.col8.Name = "col8";
            this.col8.ReadOnly = true;
            this.col8.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col9
            // 
            this.col9.HeaderText = "9";
            this.col9.Name = "col9";
            this.col9.ReadOnly = true;
            this.col9.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // radioButtonH
            // 
            this.radioButtonH.AutoSize = true;
            this.radioButtonH.Checked = true;
            this.radioButtonH.Location = new System.Drawing.Point(25, 17);
            this.radioButtonH.Name = "radioButtonH";
            this.radioButtonH.Size = new System.Drawing.Size(71, 16);
            this.radioButtonH.TabIndex = 4;
            this.radioButtonH.TabStop = true;
            this.radioButtonH.Text = "横向排列";
            this.radioButtonH.UseVisualStyleBackColor = true;
            this.radioButtonH.CheckedChanged += new EventHandler(this.radioButtonMode_CheckedChanged);
            // 
            // radioButtonV
            // 
            this.radioButtonV.AutoSize = true;
            this.radioButtonV.Location = new System.Drawing.Point(188, 17);
            this.radioButtonV.Name = "radioButtonV";
            this.radioButtonV.Size = new System.Drawing.Size(71, 16);
            this.radioButtonV.TabIndex = 3;
            this.radioButtonV.Text = "纵向排列";
            this.radioButtonV.UseVisualStyleBackColor = true;
            this.radioButtonV.CheckedChanged += new EventHandler(this.radioButtonMode_CheckedChanged);
            // 
            // circularProgress1
            // 
            this.circularProgress1.Anchor = AnchorStyles.Top;
            this.circularProgress1.BackColor = System.Drawing.Color.White;
            this.circularProgress1.BackgroundStyle.CornerType = eCornerType.Square;
            this.circularProgress1.Location = new System.Drawing.Point(220, 240);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressBarType = eCircularProgressType.Dot;
            this.circularProgress1.ProgressColor = System.Drawing.Color.SpringGreen;
            this.circularProgress1.ProgressTextVisible = true;
            this.circularProgress1.Size = new System.Drawing.Size(118, 118);
            this.circularProgress1.Style = eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 6;
            this.circularProgress1.Visible = false;
            // 
            // groupBoxExportType
            // 
            this.groupBoxExportType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxExportType.Controls.Add(this.advTreeExportType);
            this.groupBoxExportType.Controls.Add(this.radioButtonDetail);
            this.groupBoxExportType.Controls.Add(this.radioButtonStep);
            this.groupBoxExportType.Controls.Add(this.radioButtonCycle);
            this.groupBoxExportType.Location = new System.Drawing.Point(12, 84);
            this.groupBoxExportType.Name = "groupBoxExportType";
            this.groupBoxExportType.Size = new System.Drawing.Size(259, 87);
            this.groupBoxExportType.TabIndex = 1;
            this.groupBoxExportType.TabStop = false;
            this.groupBoxExportType.Text = "导出设置";
            this.groupBoxExportType.Paint += new PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // advTreeExportType
            // 
            this.advTreeExportType.AccessibleRole = AccessibleRole.Outline;
            this.advTreeExportType.AllowDrop = true;
            this.advTreeExportType.AllowExternalDrop = false;
            this.advTreeExportType.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeExportType.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeExportType.BackgroundStyle.CornerType = eCornerType.Square;
            this.advTreeExportType.DragDropEnabled = false;
            this.advTreeExportType.DragDropNodeCopyEnabled = false;
            this.advTreeExportType.ExpandWidth = 10;
            this.advTreeExportType.FormattingEnabled = true;
            this.advTreeExportType.HScrollBarVisible = false;
            this.advTreeExportType.Location = new System.Drawing.Point(152, 17);
            this.advTreeExportType.Name = "advTreeExportType";
            this.advTreeExportType.Nodes.AddRange(new DevComponents.AdvTree.Node[] { this.node1 });
            this.advTreeExportType.NodesConnector = this.nodeConnector1;
            this.advTreeExportType.NodeStyle = this.elementStyle1;
            this.advTreeExportType.PathSeparator = ";";
            this.advTreeExportType.SelectionBoxStyle = eSelectionStyle.HighlightCells;
            this.advTreeExportType.Size = new System.Drawing.Size(101, 60);
            this.advTreeExportType.Styles.Add(this.elementStyle1);
            this.advTreeExportType.TabIndex = 7;
            this.advTreeExportType.Text = "advTree1";
            this.advTreeExportType.Visible = false;
            this.advTreeExportType.VScrollBarVisible = false;
            this.advTreeExportType.NodeClick += new TreeNodeMouseEventHandler(this.advTreeExportType_NodeClick);
            // 
            // radioButtonDetail
            // 
            this.radioButtonDetail.AutoSize = true;
            this.radioButtonDetail.Location = new System.Drawing.Point(24, 62);
            this.radioButtonDetail.Name = "radioButtonDetail";
            this.radioButtonDetail.Size = new System.Drawing.Size(107, 16);
            this.radioButtonDetail.TabIndex = 2;
            this.radioButtonDetail.Text = "记录层数据导出";
            this.radioButtonDetail.UseVisualStyleBackColor = true;
            this.radioButtonDetail.CheckedChanged += new EventHandler(this.radioButtonDataType_CheckedChanged);
            // 
            // radioButtonStep
            // 
            this.radioButtonStep.AutoSize = true;
            this.radioButtonStep.Location = new System.Drawing.Point(24, 40);
            this.radioButtonStep.Name = "radioButtonStep";
            this.radioButtonStep.Size = new System.Drawing.Size(107, 16);
            this.radioButtonStep.TabIndex = 1;
            this.radioButtonStep.Text = "工步层数据导出";
            this.radioButtonStep.UseVisualStyleBackColor = true;
            this.radioButtonStep.CheckedChanged += new EventHandler(this.radioButtonDataType_CheckedChanged);
            // 
            // radioButtonCycle
            // 
            this.radioButtonCycle.AutoSize = true;
            this.radioButtonCycle.Checked = true;
            this.radioButtonCycle.Location = new System.Drawing.Point(24, 18);
            this.radioButtonCycle.Name = "radioButtonCycle";
            this.radioButtonCycle.Size = new System.Drawing.Size(107, 16);
            this.radioButtonCycle.TabIndex = 0;
            this.radioButtonCycle.TabStop = true;
            this.radioButtonCycle.Text = "循环层数据导出";
            this.radioButtonCycle.UseVisualStyleBackColor = true;
            this.radioButtonCycle.CheckedChanged += new EventHandler(this.radioButtonDataType_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(455, 655);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "导出";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // groupBoxData
            // 
            this.groupBoxData.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBoxData.Controls.Add(this.radioButtonNormal);
            this.groupBoxData.Controls.Add(this.radioBtnDChgChg);
            this.groupBoxData.Controls.Add(this.radioBtnChgDChg);
            this.groupBoxData.Location = new System.Drawing.Point(291, 84);
            this.groupBoxData.Name = "groupBoxData";
            this.groupBoxData.Size = new System.Drawing.Size(262, 87);
            this.groupBoxData.TabIndex = 7;
            this.groupBoxData.TabStop = false;
            this.groupBoxData.Text = "统计方式";
            this.groupBoxData.Paint += new PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // radioButtonNormal
            // 
            this.radioButtonNormal.AutoSize = true;
            this.radioButtonNormal.Checked = true;
            this.radioButtonNormal.Location = new System.Drawing.Point(26, 17);
            this.radioButtonNormal.Name = "radioButtonNormal";
            this.radioButtonNormal.Size = new System.Drawing.Size(95, 16);
            this.radioButtonNormal.TabIndex = 5;
            this.radioButtonNormal.TabStop = true;
            this.radioButtonNormal.Text = "工步默认方式";
            this.radioButtonNormal.UseVisualStyleBackColor = true;
            this.radioButtonNormal.CheckedChanged += new EventHandler(this.radioButtonNormal_CheckedChanged);
            // 
            // radioBtnDChgChg
            // 
            this.radioBtnDChgChg.AutoSize = true;
            this.radioBtnDChgChg.Location = new System.Drawing.Point(26, 63);
            this.radioBtnDChgChg.Name = "radioBtnDChgChg";
            this.radioBtnDChgChg.Size = new System.Drawing.Size(71, 16);
            this.radioBtnDChgChg.TabIndex = 4;
            this.radioBtnDChgChg.Text = "先放后充";
            this.radioBtnDChgChg.UseVisualStyleBackColor = true;
            this.radioBtnDChgChg.CheckedChanged += new EventHandler(this.radioBtnDChgChg_CheckedChanged);
            // 
            // radioBtnChgDChg
            // 
            this.radioBtnChgDChg.AutoSize = true;
            this.radioBtnChgDChg.Location = new System.Drawing.Point(26, 39);
            this.radioBtnChgDChg.Name = "radioBtnChgDChg";
            this.radioBtnChgDChg.Size = new System.Drawing.Size(71, 16);
            this.radioBtnChgDChg.TabIndex = 3;
            this.radioBtnChgDChg.Text = "先充后放";
            this.radioBtnChgDChg.UseVisualStyleBackColor = true;
            this.radioBtnChgDChg.CheckedChanged += new EventHandler(this.radioBtnChgDChg_CheckedChanged);
            // 
            // checkBoxAllLayer
            // 
            this.checkBoxAllLayer.AutoSize = true;
            this.checkBoxAllLayer.Location = new System.Drawing.Point(36, 659);
            this.checkBoxAllLayer.Name = "checkBoxAllLayer";
            this.checkBoxAllLayer.Size = new System.Drawing.Size(108, 16);
            this.checkBoxAllLayer.TabIndex = 8;
            this.checkBoxAllLayer.Text = "导出所有数据层";
            this.checkBoxAllLayer.UseVisualStyleBackColor = true;
            // 
            // LgExportWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(565, 685);
            this.Controls.Add(this.checkBoxAllLayer);
            this.Controls.Add(this.groupBoxData);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.circularProgress1);
            this.Controls.Add(this.groupBoxMode);
            this.Controls.Add(this.groupBoxExportType);
            this.Controls.Add(this.groupBoxPath);
            this.Controls.Add(this.groupBoxValue);
            this.MinimumSize = new System.Drawing.Size(581, 724);
            this.Name = "LgExportWnd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "导出报表";
            this.FormClosing += new FormClosingEventHandler(this.LgExportWnd_FormClosing);
            this.Load += new EventHandler(this.LgExportWnd_Load);
            this.groupBoxPath.ResumeLayout(false);
            this.groupBoxPath.PerformLayout();
            this.groupBoxValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeExportParam)).EndInit();
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMode)).EndInit();
            this.groupBoxExportType.ResumeLayout(false);
            this.groupBoxExportType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeExportType)).EndInit();
            this.groupBoxData.ResumeLayout(false);
            this.groupBoxData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Field tree node that carries the AxisType it stands for; Refresh takes its caption from
        /// Curve.Text.
        /// </summary>
        private class NodeLg : DevComponents.AdvTree.Node
        {
            private AxisType _type;
            public AxisType T
            {
                get
                {
                    return _type;
                }
                set
                {
                    _type = value;
                }
            }
            public void Refresh()
            {
                base.Text = Common.Nda.Curve.Curve.Text(_type);
            }
        }
        /// <summary>
        /// Layer tree node that carries a DataType; its caption comes from the layer resource
        /// strings.
        /// </summary>
        public class NodeExportType : DevComponents.AdvTree.Node
        {
            private DataType _type;
            public DataType T
            {
                get
                {
                    return _type;
                }
                set
                {
                    _type = value;
                }
            }
            public void Refresh()
            {
                base.Text = DataTypeToText(_type);
            }
            /// <summary>
            /// Only Cycle, Step and Detail have captions; any other value gives an empty text.
            /// </summary>
            public string DataTypeToText(DataType t)
            {
                string strText = string.Empty;
                switch (t)
                {
                    case DataType.Cycle:
                        strText = Common.Resource.Resource.cycleDataExport;
                        break;
                    case DataType.Step:
                        strText = Common.Resource.Resource.stepDataExport;
                        break;
                    case DataType.Detail:
                        strText = Common.Resource.Resource.DetialDataExport;
                        break;
                }
                return strText;
            }
        }
        /// <summary>
        /// Progress callback for file loading. It maps one file's progress into its share of the
        /// overall ring and forwards changes to the window's UpdateProgress.
        /// </summary>
        private class LoadDataProgress : Common.Ndc.NdcFile.LoadDataProgress
        {
            private LgExportWnd _parent;
            private int _fileIndex;
            private int _fileCount;
            private int _totalProgress;
            private int _progress;
            /// <summary>
            /// nFileIndex is the 0-based position among nFileCount files, and nTotalProgress is the
            /// overall percentage that all files together may fill.
            /// </summary>
            public LoadDataProgress(LgExportWnd parent, int nFileIndex, int nFileCount, int nTotalProgress)
            {
                _parent = parent;
                _fileIndex = nFileIndex;
                _fileCount = nFileCount;
                _totalProgress = nTotalProgress;

            }
            /// <summary>
            /// Example: half of file 1 of 4 with a total of 80 gives 50 / 4 = 12.5, plus 1 * 100 /
            /// 4 = 25, so 37.5, scaled by 80 / 100 to 30. The middle term uses integer division, so
            /// file 1 of 3 adds 33. Repeated whole values are not forwarded.
            /// </summary>
            public void UpdateProgress(double dPos, double dTotal)
            {
                double dProgress = dPos * 100 / dTotal;
                dProgress = dProgress / _fileCount + _fileIndex * 100 / _fileCount;
                dProgress = dProgress * _totalProgress / 100;

                if ((int)dProgress == _progress)
                {
                    return;
                }
                _progress = (int)dProgress;
                _parent.UpdateProgress(_progress);
            }
        }
    }
}
