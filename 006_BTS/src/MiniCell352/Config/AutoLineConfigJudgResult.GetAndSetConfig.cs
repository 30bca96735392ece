/*
 * Moves the auto-judgment settings between the form's grids and the shared _sysConfig object. The
 * layout and contents depend on the start mode in _sysConfigParam.sysSet.StartModee. SetConfig
 * loads: it shows one criteria grid, fills the result-code grid and the parameter drop-downs for
 * that mode, copies the stored criteria into rows, and then applies permission limits. GetConfig
 * saves the other way, but only while the auto-judgment box is checked; it rebuilds the result
 * codes and passes the criteria grid to one of four save helpers, each of which replaces its
 * dictionary in _sysConfig as a whole. The CellValidating handler rejects non-numeric result codes
 * as they are typed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.BTSJudgOKNG;
using static Common.MiniCellConfig;
using Common.Resource;



namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigJudgResult : AutoLineConfigForm
    {
        /// <summary>
        /// Copies the form back into _sysConfig. The checkbox flag is written first. The result
        /// codes and criteria are rebuilt only when the box is checked; when it is unchecked, the
        /// stored DicJudgResults, BTSjudg, DCRjudg and WH_LT_Autojudg keep their previous values.
        /// Any exception stops the save part-way and is only logged, so the caller gets no failure
        /// signal.
        /// </summary>
        public override void GetConfig()
        {
            try
            {

                _sysConfig.bIsBTSjudgeBar = chkPerformAutoJudg.Checked;
                if (chkPerformAutoJudg.Checked)
                {
                    // Cleared before the loop, so after a full pass the dictionary holds exactly
                    // the non-blank rows of the grid and no codes from earlier saves.
                    _sysConfig.DicJudgResults.Clear();
                    foreach (DataGridViewRow row in dataGridViewCustomResults.Rows)
                    {
                        // A row with a blank value is skipped, so its type keeps no stored code.
                        // Every other result row must hold a known type text and an integer value.
                        // A non-integer cell throws, and the catch below only logs it.
                        // Codes from earlier rows stay saved and the criteria tables are left as
                        // they were.
                        if (row.Cells[colCustomValue.Name].Value == null || String.IsNullOrWhiteSpace(row.Cells[colCustomValue.Name].Value.ToString()))
                        {
                            continue;
                        }
                        // TextToType turns the displayed text back into the enum. SetConfig filled
                        // this cell with BTSJudgOKNGResult.Text, so the two conversions must stay
                        // inverses of each other.
                        BTSJudgOKNGResult.type tp = BTSJudgOKNGResult.TextToType(row.Cells[colCustomType.Name].Value.ToString());
                        int value = int.Parse(row.Cells[colCustomValue.Name].Value.ToString());
                        // This uses indexer assignment, not Add, so if two rows map to the same
                        // type the later row's code wins and no exception is raised.
                        _sysConfig.DicJudgResults[tp] = value;
                    }

                    // These four branches mirror the layout branches at the top of SetConfig. A
                    // mode that gets its own grid therefore needs a matching branch in both
                    // places, or the wrong grid is saved.
                    if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR摇摆机_3点扫描)
                    {
                        dataGridViewDcrJudgCndSelectSave();
                    }
                    else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.小капDCR内阻自动判定)
                    {
                        dataGridViewJudgSaveXJTN();
                    }
                    else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.无线通信自动测试)
                    {
                        dataGridViewJudgSaveWH_LT_Auto();
                    }
                    else
                    {
                        dataGridViewJudgSave();
                    }
                }

            }
            catch (Exception exc)
            {
                // The error is logged and swallowed. _sysConfig may then hold a mix of new and old
                // values, for example new result codes with the old criteria.
                LogFile.LogErr(exc.ToString());
            }
        }

        /// <summary>
        /// Builds a fresh type-to-four-strings map from the XJTN grid and assigns it only at the
        /// end, so a failure inside the loop leaves the stored BTSjudg untouched.
        /// </summary>
        private void dataGridViewJudgSaveXJTN()
        {
            Dictionary<BTSJudgOKNG.type, string[]> value = new Dictionary<BTSJudgOKNG.type, string[]>();
            foreach (DataGridViewRow row in dataGridViewJudgCndXJTN.Rows)
            {
                // A row with an empty parameter cell is skipped entirely, whatever its value cells
                // hold, so it is gone after the next SetConfig.
                if (row.Cells[xjtnColParam.Name].Value != null)
                {
                    BTSJudgOKNG.type tp = BTSJudgOKNG.TextToType(row.Cells[xjtnColParam.Name].Value.ToString());
                    // Always four slots. SetConfig reloads only entries whose array length is 4,
                    // so this size has to match.
                    string[] values = new string[4];
                    // Each empty cell is stored as an empty string rather than null, so every slot
                    // of the saved array is non-null.
                    if (row.Cells[xjtnColValue1.Name].Value == null)
                    {
                        values[0] = "";
                    }
                    else
                    {
                        values[0] = row.Cells[xjtnColValue1.Name].Value.ToString();
                    }
                    if (row.Cells[xjtnColValue2.Name].Value == null)
                    {
                        values[1] = "";
                    }
                    else
                    {
                        values[1] = row.Cells[xjtnColValue2.Name].Value.ToString();
                    }
                    if (row.Cells[xjtnColValue3.Name].Value == null)
                    {
                        values[2] = "";
                    }
                    else
                    {
                        values[2] = row.Cells[xjtnColValue3.Name].Value.ToString();
                    }
                    if (row.Cells[xjtnColValue4.Name].Value == null)
                    {
                        values[3] = "";
                    }
                    else
                    {
                        values[3] = row.Cells[xjtnColValue4.Name].Value.ToString();
                    }
                    // Add throws on a second row with the same parameter text. That exception ends
                    // in GetConfig's catch before the assignment below runs, so the old criteria
                    // are kept.
                    value.Add(tp, values);
                }
            }

            _sysConfig.BTSjudg = value;
        }
        /// <summary>
        /// Same procedure as the XJTN saver, but over dataGridViewJudgCnd and its Col* columns;
        /// GetConfig uses it for every mode without a dedicated grid. Empty cells become empty
        /// strings, and a repeated parameter makes Add throw before BTSjudg is replaced.
        /// </summary>
        private void dataGridViewJudgSave()
        {
            Dictionary<BTSJudgOKNG.type, string[]> value = new Dictionary<BTSJudgOKNG.type, string[]>();
            foreach (DataGridViewRow row in dataGridViewJudgCnd.Rows)
            {
                // A row with no parameter chosen is not saved, whatever its values are.
                if (row.Cells[ColParam.Name].Value != null)
                {
                    BTSJudgOKNG.type tp = BTSJudgOKNG.TextToType(row.Cells[ColParam.Name].Value.ToString());
                    string[] values = new string[4];
                    if (row.Cells[ColValue1.Name].Value == null)
                    {
                        values[0] = "";
                    }
                    else
                    {
                        values[0] = row.Cells[ColValue1.Name].Value.ToString();
                    }
                    if (row.Cells[ColValue2.Name].Value == null)
                    {
                        values[1] = "";
                    }
                    else
                    {
                        values[1] = row.Cells[ColValue2.Name].Value.ToString();
                    }
                    if (row.Cells[ColValue3.Name].Value == null)
                    {
                        values[2] = "";
                    }
                    else
                    {
                        values[2] = row.Cells[ColValue3.Name].Value.ToString();
                    }
                    if (row.Cells[ColValue4.Name].Value == null)
                    {
                        values[3] = "";
                    }
                    else
                    {
                        values[3] = row.Cells[ColValue4.Name].Value.ToString();
                    }
                    value.Add(tp, values);
                }
            }

            _sysConfig.BTSjudg = value;
        }

        /// <summary>
        /// Saves the selectable DCR grid into two maps at once. DCRjudg keeps every complete row as
        /// [checked flag, type, min, max] under keys 1, 2, 3 and so on, in grid order. BTSjudg is
        /// rebuilt to hold at most one 内阻 entry, taken from the first checked row. Both maps are
        /// replaced even when the grid is empty, which leaves them empty.
        /// </summary>
        private void dataGridViewDcrJudgCndSelectSave()
        {
            Dictionary<int, string[]> dicDcrJudgCndSelect = new Dictionary<int, string[]>();
            Dictionary<BTSJudgOKNG.type, string[]> dicBTSJudg = new Dictionary<BTSJudgOKNG.type, string[]>();
            // Counts only complete rows, so the keys stay contiguous from 1 even when incomplete
            // rows sit between them.
            int iIndex = 0;
            foreach (DataGridViewRow row in dataGridViewDcrJudgCndSelect.Rows)
            {
                // A row missing its type, minimum or maximum is dropped from both maps. The
                // checkbox column is not required.
                if (row.Cells[ColType.Index].Value != null && row.Cells[ColDcrMin.Index].Value != null && row.Cells[ColDcrMax.Index].Value != null)
                {
                    iIndex++;
                    string[] values = new string[4];
                    // Only slots 0 and 1 of values_bts are filled below. Slots 2 and 3 stay null,
                    // whereas the other savers write empty strings.
                    string[] values_bts = new string[4];

                    values[1] = row.Cells[ColType.Index].Value.ToString();
                    values[2] = row.Cells[ColDcrMin.Index].Value.ToString();
                    values[3] = row.Cells[ColDcrMax.Index].Value.ToString();

                    // Convert.ToBoolean returns false for a null cell, so an untouched checkbox
                    // counts as unchecked.
                    if (Convert.ToBoolean(row.Cells[ColCheck.Index].Value))
                    {
                        values[0] = "true";

                        values_bts[0] = row.Cells[ColDcrMin.Index].Value.ToString();
                        values_bts[1] = row.Cells[ColDcrMax.Index].Value.ToString();
                        // Example: rows A (checked), B (unchecked) and C (checked) give DCRjudg
                        // {1: A as true, 2: B as false, 3: C as true}. BTSjudg holds only A's min
                        // and max, and the error box is shown once, for C.
                        if (!dicBTSJudg.ContainsKey(BTSJudgOKNG.type.内阻))
                        {
                            dicBTSJudg.Add(BTSJudgOKNG.type.内阻, values_bts);
                        }
                        else
                        {
                            // The message appears once for each extra checked row. The loop still
                            // continues, and both maps are still assigned afterwards.
                            MessageBox.Show(Resource.JudgMessage7, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }


                    }
                    else
                    {
                        // Stored as text so that SetConfig can read it back with
                        // Convert.ToBoolean.
                        values[0] = "false";
                    }

                    dicDcrJudgCndSelect.Add(iIndex, values);
                }
            }

            _sysConfig.DCRjudg = dicDcrJudgCndSelect;
            _sysConfig.BTSjudg = dicBTSJudg;
        }
        /// <summary>
        /// Saves the WH_LT_Auto grid as lists of JudgData_WH_LT_Auto grouped by test type, keeping
        /// grid order inside each list. The whole map is replaced, so deleting every row clears the
        /// stored settings.
        /// </summary>
        private void dataGridViewJudgSaveWH_LT_Auto()
        {
            Dictionary<TestType, List<JudgData_WH_LT_Auto>> value = new Dictionary<TestType, List<JudgData_WH_LT_Auto>>();
            foreach (DataGridViewRow row in dataGridViewJudgCndWH_LT_Auto.Rows)
            {
                // Test type, parameter, Mes name, judge flag and step must all be set. The two
                // limit cells are optional.
                if (row.Cells[colTestType.Index].Value != null
                    && row.Cells[colWH_LT_AutoParam.Index].Value != null
                    && row.Cells[colMesNameWH_LT_Auto.Index].Value != null
                    && row.Cells[colIsJudgWH_LT_Auto.Index].Value != null
                    && row.Cells[colStepWH_LT_Auto.Index].Value != null)
                {
                    // The text is turned back into enums by converters whose inverses SetConfig
                    // used to fill these cells.
                    TestType tp = Common.MiniCellConfig.GetTestTypeFromText(row.Cells[colTestType.Index].Value.ToString());

                    BTSJudgOKNG.type btsTp = BTSJudgOKNG.TextToType(row.Cells[colWH_LT_AutoParam.Index].Value.ToString());

                    JudgData_WH_LT_Auto judgItem = new JudgData_WH_LT_Auto();
                    judgItem.JudgType = btsTp;
                    judgItem.MesName = row.Cells[colMesNameWH_LT_Auto.Index].Value.ToString();
                    judgItem.Step = row.Cells[colStepWH_LT_Auto.Index].Value.ToString();
                    // Compared with the localized Resource.yes text, so any other text, including
                    // Resource.no, saves as false.
                    judgItem.IsJudg = (row.Cells[colIsJudgWH_LT_Auto.Index].Value.ToString() == Resource.yes);
                    // The null-conditional stores an empty limit as null instead of throwing, and
                    // SetConfig writes that null back into the cell.
                    judgItem.Max = row.Cells[collimitMaxWH_LT_Auto.Index].Value?.ToString();
                    judgItem.Min = row.Cells[collimitMinWH_LT_Auto.Index].Value?.ToString();

                    // The list is created on the first row of a test type and later rows are
                    // appended, so one test type can carry several judgments.
                    if (!value.ContainsKey(tp))
                    {
                        value[tp] = new List<JudgData_WH_LT_Auto>();
                    }
                    value[tp].Add(judgItem);
                }
            }

            _sysConfig.WH_LT_Autojudg = value;
        }
        /// <summary>
        /// Fills the form from _sysConfig for the current start mode. The whole body runs with
        /// _loading set to true.
        /// </summary>
        public override void SetConfig()
        {
            // When editing is off, the group and each of its direct child controls are enabled.
            // Only the checkbox is then disabled, so the flag cannot be toggled here.
            if (!_enableEdit)
            {
                grpPerformAutoJudg.Enabled = true;
                foreach (var c in grpPerformAutoJudg.Controls)
                {
                    ((Control)c).Enabled = true;
                }
                chkPerformAutoJudg.Enabled = false;
            }

            _loading = true;
            try
            {
                // Each special mode moves its own grid onto dataGridViewJudgCnd's position and
                // sizes the group box to end 10 pixels below that grid. For example, a grid at Y =
                // 30 with a height of 200 gives a group height of 240.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR摇摆机_3点扫描)
                {
                    dataGridViewDcrJudgCndSelect.Visible = true;
                    dataGridViewJudgCnd.Visible = false;

                    dataGridViewDcrJudgCndSelect.Location = dataGridViewJudgCnd.Location;
                    grpPerformAutoJudg.Height = dataGridViewDcrJudgCndSelect.Location.Y + dataGridViewDcrJudgCndSelect.Height + 10;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.小капDCR内阻自动判定)
                {
                    dataGridViewDcrJudgCndSelect.Visible = false;
                    dataGridViewJudgCndXJTN.Visible = true;
                    dataGridViewJudgCnd.Visible = false;

                    dataGridViewJudgCndXJTN.Location = dataGridViewJudgCnd.Location;
                    grpPerformAutoJudg.Height = dataGridViewJudgCndXJTN.Location.Y + dataGridViewJudgCndXJTN.Height + 10;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.无线通信自动测试)
                {
                    dataGridViewDcrJudgCndSelect.Visible = false;
                    dataGridViewJudgCndXJTN.Visible = false;
                    dataGridViewJudgCnd.Visible = false;
                    dataGridViewJudgCndWH_LT_Auto.Visible = true;

                    dataGridViewJudgCndWH_LT_Auto.Location = dataGridViewJudgCnd.Location;
                    grpPerformAutoJudg.Height = dataGridViewJudgCndWH_LT_Auto.Location.Y + dataGridViewJudgCndWH_LT_Auto.Height + 10;
                }
                else
                {
                    // The default layout leaves dataGridViewJudgCnd in place and sizes the group
                    // to it in the same way.
                    dataGridViewDcrJudgCndSelect.Visible = false;
                    dataGridViewJudgCnd.Visible = true;
                    grpPerformAutoJudg.Height = dataGridViewJudgCnd.Location.Y + dataGridViewJudgCnd.Height + 10;
                }

                //光伏电池片分选机强制启用内阻判定
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.光伏电池片分选机)
                {
                    // Forced before the checkbox is set below, so this mode always shows checked
                    // and locked. The true value is also placed in _sysConfig at once, whether or
                    // not GetConfig runs later.
                    _sysConfig.bIsBTSjudgeBar = true;
                    chkPerformAutoJudg.Enabled = false;
                }
                chkPerformAutoJudg.Checked = _sysConfig.bIsBTSjudgeBar;
                // Calling it directly means it runs on every load, including when Checked already
                // had this value and no change event fires.
                chkPerformAutoJudg_Checked();

                // configTpytes lists the criteria parameters offered in the drop-downs, and
                // resultTpytes lists the result rows shown. Every branch below sets both, so
                // neither is null after the chain.
                BTSJudgOKNG.type[] configTpytes = null;
                BTSJudgOKNGResult.type[] resultTpytes = null;
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR多倍率PC检测 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR摇摆机_3点扫描 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCIR摇摆机 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCIR摇摆机_3点扫描 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR下料多倍率 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR3位下料PC检测 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR多倍率4点_PC系统 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR_HN_J7_产线)
                {
                    configTpytes = BTSJudgOKNG.DcrType;
                    resultTpytes = BTSJudgOKNGResult.DcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.小卡容DCR机型)
                {
                    configTpytes = BTSJudgOKNG.KbCapDcrType;
                    resultTpytes = BTSJudgOKNGResult.KbCapDcrType;

                    // These fixed codes, 0 to 3, are written into _sysConfig.DicJudgResults on
                    // every load for this mode. They overwrite stored values before the result
                    // grid reads them, so the grid shows them and the next save keeps them.
                    _sysConfig.DicJudgResults[BTSJudgOKNGResult.type.卡框] = 0;
                    _sysConfig.DicJudgResults[BTSJudgOKNGResult.type.K2] = 1;
                    _sysConfig.DicJudgResults[BTSJudgOKNGResult.type.K4] = 2;
                    _sysConfig.DicJudgResults[BTSJudgOKNGResult.type.K5] = 3;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.小капDCR内阻自动判定)
                {
                    configTpytes = BTSJudgOKNG.XJTNCapDcrType;
                    resultTpytes = BTSJudgOKNGResult.XjtnType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.小кап内阻自动分选机)
                {
                    configTpytes = BTSJudgOKNG.XJTNSortingType;
                    resultTpytes = BTSJudgOKNGResult.XjtnSortingType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR放电内阻机型)
                {
                    configTpytes = BTSJudgOKNG.DFDdcrType;
                    resultTpytes = BTSJudgOKNGResult.DFDdcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR放电内阻机型112)
                {
                    configTpytes = BTSJudgOKNG.Default112Type;
                    resultTpytes = BTSJudgOKNGResult.DFD112Type;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.消费类DCR放电内阻机型 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.出货成品检测 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.出货成品检测2)
                {
                    configTpytes = BTSJudgOKNG.DefaultLW112Type;
                    resultTpytes = BTSJudgOKNGResult.DFDLW112Type;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.容量检测机 ||
                            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.消费类容量检测机 ||
                            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.消费类功能上架机 ||
                            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.储能产线上架)
                {
                    configTpytes = BTSJudgOKNG.JMYW_DefaultType;
                    resultTpytes = BTSJudgOKNGResult.DefaultType;
                }
                else if (SystemSet.StartMode.电池检测机 == _sysConfigParam.sysSet.StartModee
                    || SystemSet.StartMode.储能力神阻抗设备 == _sysConfigParam.sysSet.StartModee
                    || SystemSet.StartMode.储能力神放电设备 == _sysConfigParam.sysSet.StartModee
                    || SystemSet.StartMode.储能力神充电设备 == _sysConfigParam.sysSet.StartModee
                    || SystemSet.StartMode.消费类轨道阻抗 == _sysConfigParam.sysSet.StartModee
                    || SystemSet.StartMode.消费类轨道化成 == _sysConfigParam.sysSet.StartModee
                    || SystemSet.StartMode.消费类轨道DCR == _sysConfigParam.sysSet.StartModee
                    || SystemSet.StartMode.车载侦同产线 == _sysConfigParam.sysSet.StartModee
                    || SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
                {
                    // Whatever modes IsTJ_Space accepts share this list pair with the modes named
                    // above.
                    configTpytes = BTSJudgOKNG.AHLS_DefaultType;
                    resultTpytes = BTSJudgOKNGResult.AhlsType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.动力3D产线 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.动力DCR松装机)
                {
                    // These modes mix lists: the DCR parameter list with the DFDdcr result list.
                    configTpytes = BTSJudgOKNG.DcrType;
                    resultTpytes = BTSJudgOKNGResult.DFDdcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.电工设备DCR产线)
                {
                    configTpytes = BTSJudgOKNG.DGSJ_dcrType;
                    resultTpytes = BTSJudgOKNGResult.DFDdcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.劲哥一生一世)
                {
                    configTpytes = BTSJudgOKNG.JQDcrType;
                    resultTpytes = BTSJudgOKNGResult.JQdcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CTE高速膨胀产线)
                {
                    configTpytes = BTSJudgOKNG.CTEType;
                    resultTpytes = BTSJudgOKNGResult.CTEDefaultType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.新能源大巴自动线高速膨胀)
                {
                    configTpytes = BTSJudgOKNG.XNZD_DCIRType;
                    resultTpytes = BTSJudgOKNGResult.DFDdcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.无线通信自动测试)
                {
                    configTpytes = BTSJudgOKNG.WH_LT_AutoType;
                    resultTpytes = BTSJudgOKNGResult.WH_LT_AutoType;
                }
                else
                {
                    // Any mode not matched above falls back to the default lists.
                    configTpytes = BTSJudgOKNG.DefaultType;
                    resultTpytes = BTSJudgOKNGResult.DefaultType;
                }

                // The result grid is rebuilt from scratch, with one row per result type of the
                // mode in list order. Each row gets the type text and, where DicJudgResults holds
                // a code, that code. Types with no stored code get a blank value cell, which
                // GetConfig skips, so they stay unset until the user enters a number.
                dataGridViewCustomResults.Rows.Clear();
                foreach (BTSJudgOKNGResult.type tp in resultTpytes)
                {
                    dataGridViewCustomResults.Rows.Add();
                    // Rows.Add() appends at the end, so the last row is the one just added.
                    DataGridViewRow row = dataGridViewCustomResults.Rows[dataGridViewCustomResults.RowCount - 1];
                    row.Cells[colCustomType.Name].Value = BTSJudgOKNGResult.Text(tp);
                    if (_sysConfig.DicJudgResults.ContainsKey(tp))
                    {
                        row.Cells[colCustomValue.Name].Value = _sysConfig.DicJudgResults[tp];
                    }
                }

                // The parameter texts go into the combo column of whichever grid this mode shows,
                // and they fix the choices a row's parameter cell can take.
                foreach (BTSJudgOKNG.type type in configTpytes)
                {
                    if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.小капDCR内阻自动判定)
                    {
                        xjtnColParam.Items.Add(BTSJudgOKNG.Text(type));
                    }
                    else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.无线通信自动测试)
                    {
                        colWH_LT_AutoParam.Items.Add(BTSJudgOKNG.Text(type));
                    }
                    else
                    {
                        ColParam.Items.Add(BTSJudgOKNG.Text(type));
                    }
                }


                // Stored criteria are copied into the grid that matches the layout chosen above,
                // using the same mode tests as GetConfig's save helpers.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR摇摆机_3点扫描)
                {
                    dataGridViewDcrJudgCndSelect.Rows.Clear();
                    foreach (KeyValuePair<int, string[]> item in _sysConfig.DCRjudg)
                    {
                        // The row is added before the length check, so an entry whose array is not
                        // four long shows as a blank row. Being incomplete, that row is dropped at
                        // the next save.
                        int iIndex = dataGridViewDcrJudgCndSelect.Rows.Add();
                        if (item.Value.Length == 4)
                        {
                            // Reads back the "true" or "false" text that the saver wrote in slot
                            // 0.
                            dataGridViewDcrJudgCndSelect.Rows[iIndex].Cells[ColCheck.Index].Value = Convert.ToBoolean(item.Value[0]);
                            dataGridViewDcrJudgCndSelect.Rows[iIndex].Cells[ColType.Index].Value = item.Value[1];
                            dataGridViewDcrJudgCndSelect.Rows[iIndex].Cells[ColDcrMin.Index].Value = item.Value[2];
                            dataGridViewDcrJudgCndSelect.Rows[iIndex].Cells[ColDcrMax.Index].Value = item.Value[3];
                        }
                    }
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.小капDCR内阻自动判定)
                {
                    dataGridViewJudgCndXJTN.Rows.Clear();
                    // Rows follow the enumeration order of the stored dictionary, one row per
                    // parameter.
                    foreach (KeyValuePair<BTSJudgOKNG.type, string[]> item in _sysConfig.BTSjudg)
                    {
                        int iIndex = dataGridViewJudgCndXJTN.Rows.Add();
                        if (item.Value.Length == 4)
                        {
                            dataGridViewJudgCndXJTN.Rows[iIndex].Cells[xjtnColParam.Name].Value = BTSJudgOKNG.Text(item.Key);
                            dataGridViewJudgCndXJTN.Rows[iIndex].Cells[xjtnColValue1.Name].Value = item.Value[0];
                            dataGridViewJudgCndXJTN.Rows[iIndex].Cells[xjtnColValue2.Name].Value = item.Value[1];
                            dataGridViewJudgCndXJTN.Rows[iIndex].Cells[xjtnColValue3.Name].Value = item.Value[2];
                            dataGridViewJudgCndXJTN.Rows[iIndex].Cells[xjtnColValue4.Name].Value = item.Value[3];
                        }
                    }
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.无线通信自动测试)
                {
                    // The test-type and yes/no choices are added to the columns before any row is
                    // filled, so the texts written into those cells below are among the column
                    // items.
                    foreach (TestType test in WH_LT_AutoTestType)
                    {
                        colTestType.Items.Add(GetTestTypeToText(test));
                    }
                    colIsJudgWH_LT_Auto.Items.Add(Resource.no);
                    colIsJudgWH_LT_Auto.Items.Add(Resource.yes);

                    dataGridViewJudgCndWH_LT_Auto.Rows.Clear();
                    foreach (KeyValuePair<TestType, List<JudgData_WH_LT_Auto>> ptr in _sysConfig.WH_LT_Autojudg)
                    {
                        foreach (JudgData_WH_LT_Auto item in ptr.Value)
                        {
                            int iIndex = dataGridViewJudgCndWH_LT_Auto.Rows.Add();
                            string testTypeText = GetTestTypeToText(ptr.Key);
                            dataGridViewJudgCndWH_LT_Auto.Rows[iIndex].Cells[colTestType.Name].Value = testTypeText;

                            //判定条件更新
                            DataGridViewComboBoxCell cell = dataGridViewJudgCndWH_LT_Auto.Rows[iIndex].Cells[colWH_LT_AutoParam.Name] as DataGridViewComboBoxCell;
                            // Each row's parameter cell gets the WH_LT_Auto parameter texts as its
                            // own items before its value is set, so the stored parameter text is
                            // one of that cell's choices.
                            cell.Items.Clear();
                            foreach (BTSJudgOKNG.type type in BTSJudgOKNG.WH_LT_AutoType)
                            {
                                cell.Items.Add(BTSJudgOKNG.Text(type));
                            }

                            dataGridViewJudgCndWH_LT_Auto.Rows[iIndex].Cells[colWH_LT_AutoParam.Name].Value = BTSJudgOKNG.Text(item.JudgType);
                            dataGridViewJudgCndWH_LT_Auto.Rows[iIndex].Cells[colMesNameWH_LT_Auto.Name].Value = item.MesName;
                            dataGridViewJudgCndWH_LT_Auto.Rows[iIndex].Cells[colStepWH_LT_Auto.Name].Value = item.Step;
                            // Writes back the same Resource.yes and Resource.no texts that the
                            // saver compares against.
                            dataGridViewJudgCndWH_LT_Auto.Rows[iIndex].Cells[colIsJudgWH_LT_Auto.Name].Value = (item.IsJudg) ? Resource.yes : Resource.no;
                            dataGridViewJudgCndWH_LT_Auto.Rows[iIndex].Cells[collimitMaxWH_LT_Auto.Name].Value = item.Max;
                            dataGridViewJudgCndWH_LT_Auto.Rows[iIndex].Cells[collimitMinWH_LT_Auto.Name].Value = item.Min;
                        }
                    }
                }
                else
                {
                    // This default path serves every mode without its own grid. An entry of the
                    // wrong length leaves a blank row here, just as in the DCR branch.
                    dataGridViewJudgCnd.Rows.Clear();
                    foreach (KeyValuePair<BTSJudgOKNG.type, string[]> item in _sysConfig.BTSjudg)
                    {
                        int iIndex = dataGridViewJudgCnd.Rows.Add();
                        if (item.Value.Length == 4)
                        {
                            dataGridViewJudgCnd.Rows[iIndex].Cells[ColParam.Name].Value = BTSJudgOKNG.Text(item.Key);
                            dataGridViewJudgCnd.Rows[iIndex].Cells[ColValue1.Name].Value = item.Value[0];
                            dataGridViewJudgCnd.Rows[iIndex].Cells[ColValue2.Name].Value = item.Value[1];
                            dataGridViewJudgCnd.Rows[iIndex].Cells[ColValue3.Name].Value = item.Value[2];
                            dataGridViewJudgCnd.Rows[iIndex].Cells[ColValue4.Name].Value = item.Value[3];
                        }
                    }
                }


                //权限管理初始化
                InitUserManager();


            }
            catch (Exception exc)
            {
                // Any failure, including one in the permission setup, lands here, and the grids
                // may then be only partly filled.
                LogFile.LogErr(exc.ToString());
            }

            // Set after the catch, so _loading is reset whether or not loading succeeded.
            _loading = false;
        }

        /// <summary>
        /// Applies permission limits after the grids are filled. Nothing here sets ReadOnly back to
        /// false, so a lock stays in place for the rest of this form's life.
        /// </summary>
        private void InitUserManager()
        {
            //DataGridView自定义判去及判定结果 是否允许编辑
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConJudgResultCustomResults, false))
            {
                // A denied user can still see the result codes but cannot edit any cell of that
                // grid.
                dataGridViewCustomResults.ReadOnly = true;
            }

            EnableDataGridViewDcrJudgCndSelect();


        }

        //是否允许设置,权限FrmAutoLineConfig DCR 多倍率 判定条件的选择
        private void EnableDataGridViewDcrJudgCndSelect()
        {
            //DataGridView 测试类型 是否允许编辑,(权限控制)
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConJudgResultTestType, false))
            {
                // A denied check locks only the checkbox column of the DCR selection grid.
                ColCheck.ReadOnly = true;
            }

            //DataGridView  类型和范围 是否允许编辑,(权限控制)
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConJudgResultEditTypeAndRange, false))
            {
                // Type, minimum and maximum are locked together under one permission.
                ColType.ReadOnly = true;
                ColDcrMin.ReadOnly = true;
                ColDcrMax.ReadOnly = true;
            }

        }


        /// <summary>
        /// Checks the result-code column as the user leaves a cell. Negative indexes return at
        /// once, and other columns are not checked.
        /// </summary>
        private void dataGridViewCustomResults_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                dataGridViewCustomResults.EndEdit();
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == colCustomValue.Index)
                {
                    // Reads the cell's Value after EndEdit, not e.FormattedValue, and treats a
                    // null as an empty string.
                    DataGridViewCell cell = dataGridViewCustomResults.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    String val = String.Empty;
                    if (cell.Value != null)
                    {
                        val = cell.Value.ToString();
                    }
                    // A blank value passes here. GetConfig skips a blank result row when it
                    // saves.
                    if (String.IsNullOrWhiteSpace(val))
                    {
                        return;
                    }
                    // A failed check shows the error and sets e.Cancel, which keeps the user in
                    // the cell. GetConfig still parses the saved text with int.Parse on its own.
                    if (!ValueValidate.IsNumber(val))
                    {
                        MessageBox.Show(Resource.inputFormatErr);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception exc)
            {
                // If an exception is thrown before e.Cancel is set, it is only logged and the edit
                // is accepted.
                LogFile.LogErr(exc.ToString());
            }
        }
    }
}
