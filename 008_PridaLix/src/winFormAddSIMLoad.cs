/*
 * Lets the user load, view, edit and export a list of load points for a simulation step, and hands
 * them back by changing the caller's own array in place. The constructor rescales the caller's
 * values into the display unit and keeps an untouched copy. btn_OK_Click checks the values against
 * the channel limits and scales them back; any other way of closing copies the saved values back
 * instead. Loading runs from btn_SIMLoadFile_Click through LoadSIM or LoadSIM_Excel, which fill
 * m_fData and stSIMPros. UpdateDataAndWave then rebuilds the ten-column grid and m_VecWaveMsg, and
 * paintPulse sizes the axes and draws the steps through DrawBkWebLine and DrawPulse.
 */
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class winFormAddSIMLoad : Form
    {
        /// <summary>
        /// One plotted point, holding its index, its value and how long it lasts. paintPulse sums
        /// the durations of the valid entries to size the time axis, and DrawPulse draws each valid
        /// entry as one step.
        /// </summary>
        private struct SIMWaveMsg
        {
            public int seq;
            public double NumSwgK;
            /// <summary>
            /// Duration of this point in the period unit, taken from stSIMPros.nPeriod when the
            /// point was built. It is not a running timestamp; paintPulse and its drawing loop add
            /// these durations up.
            /// </summary>
            public ulong time;
            public double range;
            public Boolean bValid;
            public Byte btBitmap;
            /// <summary>
            /// The int parameter is ignored and every field starts at zero or false, so bValid must
            /// be set to true before paintPulse counts the entry.
            /// </summary>
            public SIMWaveMsg(int param = 0)
            {
                seq = 0;
                NumSwgK = 0.00f;
                time = 0;
                range = 0;
                bValid = false;
                btBitmap = 0;
            }
        }
        private Boolean m_bReadOnly;
        private const int nMaxStepBufLen = 8 * 1024 * 1024;
        /// <summary>
        /// Upper bound on points. The loaders stop with an error once the count reaches
        /// nMaxPointCnt - 1, grid edits at this index or beyond are not stored, and Array.Clear
        /// wipes this many elements. The caller's array therefore has to be at least this long.
        /// </summary>
        private const int nMaxPointCnt = 1997287;
        /// <summary>
        /// Number of leading entries of m_fData that count as data. The grid, the wave, the OK
        /// checks and SaveAs all ignore anything at or past this index.
        /// </summary>
        public int m_nTransCnt;
        /// <summary>
        /// The same array object the caller passed in, not a copy, so loads, edits and the unit
        /// scaling change the caller's data directly.
        /// </summary>
        public float[] m_fData;
        /// <summary>
        /// Mode, period, cycle count, factor and offset. File headers fill it, UpdateDataAndWave
        /// and Load show it in the controls, and OK and SaveAs rewrite it from the controls.
        /// </summary>
        public SIMFile stSIMPros;
        public float m_fMaxVolt;
        public float m_fMaxCurr;
        /// <summary>
        /// Path of the loaded file. After an Excel load it also carries "__SheetName:" and the
        /// sheet name, and OK replaces it with the path box text or "Custom_data".
        /// </summary>
        public string m_strFile = "";
        public string m_strFileName = "";

        /// <summary>
        /// Rebuilt from m_fData by UpdateDataAndWave and emptied when the Data tab is set up with
        /// no points. paintPulse draws only what is in this list.
        /// </summary>
        private List<SIMWaveMsg> m_VecWaveMsg = new List<SIMWaveMsg>(0);
        /// <summary>
        /// Sum of all point durations, divided by 1000 in paintPulse using integer division. For
        /// example, 25 points of 1000 give 25, and any total under 1000 gives 0.
        /// </summary>
        private UInt64 m_nTotalTime;
        /// <summary>
        /// Candidate full width of the time axis. paintPulse tries 10, 50, 100, 500, 1000 and so on
        /// until one covers m_nTotalTime.
        /// </summary>
        private UInt64 m_nBaseTime;
        /// <summary>
        /// Time step between vertical grid lines. It is used for the axis labels in DrawBkWebLine
        /// and as a zero guard in DrawPulse.
        /// </summary>
        private UInt64 m_nHNumInc;
        /// <summary>
        /// Number of time divisions. A value of 0 makes DrawBkWebLine draw only a centre cross and
        /// makes DrawPulse draw nothing.
        /// </summary>
        private int m_nHLineNum;
        /// <summary>
        /// Value step between horizontal grid lines, a tenth (or less) of the chosen vertical span.
        /// </summary>
        private Double m_nVNumInc;
        /// <summary>
        /// Number of value divisions after zero has been moved onto a grid line. DrawPulse scales
        /// every level by this count.
        /// </summary>
        private int m_nVLineNum;
        /// <summary>
        /// Bottom-left corner of the plotting area. DrawBkWebLine sets it, and DrawPulse measures
        /// each y upward from its Y and each x from its X.
        /// </summary>
        private Point m_BasePoint = new Point(0, 0);
        /// <summary>
        /// Where the previous step ended. DrawPulse draws the next vertical edge from this point.
        /// </summary>
        private Point m_LastPoint = new Point(0, 0);
        /// <summary>
        /// Set by DrawBkWebLine before the points are drawn. It tells DrawPulse that the first
        /// point has no earlier step to join and must start at the left edge.
        /// </summary>
        private Boolean m_bFirstDraw;
        private ChlParamUnitVal mParamUnit;
        /// <summary>
        /// Snapshot of the caller's first m_nTransCnt values, taken before any rescaling. It is
        /// copied back on close unless the dialog returned OK.
        /// </summary>
        private float[] m_fOrigData;

        /// <summary>
        /// fTransData must hold at least nTransCnt values, and at least nMaxPointCnt for the later
        /// clears and edits. nTransCnt is copied by value, so later changes to the count live only
        /// in the public m_nTransCnt.
        /// </summary>
        public winFormAddSIMLoad(string strFile, SIMFile stSIM, ref float[] fTransData, ref int nTransCnt, ChlParamUnitVal unitVal, float fMaxVolt, float fMaxCurr, Boolean bReadOnly = false)
        {
            InitializeComponent();
            m_strFile = strFile;
            m_bReadOnly = bReadOnly;
            //size
            CmbSIMMode.Items.Clear();
            CmbSIMMode.Items.Add("Current");
            CmbSIMMode.Items.Add("Power");
            // Power is the starting mode. Load and UpdateDataAndWave replace it from stSIMPros
            // when that holds a period or when a file supplies properties.
            CmbSIMMode.SelectedIndex = 1;
            txtPeriod.Text = "1000";
            txtCyc.Text = "1";
            txtKFactor.Text = "1.000";
            txtOffset.Text = "0.000";
            stSIMPros = stSIM;
            m_fData = fTransData;
            m_nTransCnt = nTransCnt;
            mParamUnit = unitVal;
            m_fMaxVolt = fMaxVolt;
            m_fMaxCurr = fMaxCurr;
            // The copy is taken before the unit conversion below, so restoring it on cancel also
            // undoes that conversion.
            m_fOrigData = new float[m_nTransCnt];
            Array.Copy(m_fData, m_fOrigData, m_nTransCnt);
            // Restores m_fOrigData on any close that is not OK; see winFormAddSIMLoad_FormClosed.
            FormClosed += winFormAddSIMLoad_FormClosed;

            // Converts the stored values into the unit chosen in mParamUnit for display and
            // editing. btn_OK_Click applies the inverse before closing: ×1000 for A, ÷1000 for mA,
            // ×1000 for the power unit checked below. For example, with CurUnit A a stored 2500
            // shows as 2.5. Other units, and modes other than 0 and 1, leave the values unchanged.
            if (stSIMPros.nMode == 0)//curr
            {
                if (mParamUnit.CurUnit == (uint)ENUMPARAMUNIT.PARAM_CURUNIT_A)
                {
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        m_fData[i] = m_fData[i] / 1000.0f;
                    }
                }
                else if (mParamUnit.CurUnit == (uint)ENUMPARAMUNIT.PARAM_CURUNIT_MA)
                {
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        m_fData[i] = m_fData[i] * 1000.0f;
                    }
                }
            }
            else if (stSIMPros.nMode == 1)
            {
                if (mParamUnit.PowerUnit == (uint)ENUMPARAMUNIT.PARAM_POWERUNIT_KWORL)
                {
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        m_fData[i] = m_fData[i] / 1000.0f;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the designer texts with localized strings, then enables or locks the file and
        /// parameter inputs according to m_bReadOnly.
        /// </summary>
        private void winFormAddSIMLoad_Load(object sender, EventArgs e)
        {
            Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SimStepLoadSimFile);
            lable_SimFileDir.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SimStepFileDir);
            btn_OK.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_BtnOk);
            labelMode.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SimMode);
            labelPeriod.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SimPeriod);
            labelCyc.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SimCyc);
            labelK.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SimKFactor);
            labelB.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SimOffset);
            labelPoint.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SimPoints);
            btnSaveAs.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SaveAS);
            // Both branches show m_strFile in the path box. Only the enabled state of the file
            // chooser and the parameter fields differs.
            if (m_bReadOnly)
            {
                //ctrl disable
                textBox_SIMLoadFileDir.Enabled = false;
                btn_SIMLoadFile.Enabled = false;

                textBox_SIMLoadFileDir.Text = m_strFile;
                CmbSIMMode.Enabled = false;
                txtPeriod.Enabled = false;
                txtCyc.Enabled = false;
                txtKFactor.Enabled = false;
                txtOffset.Enabled = false;
            }
            else
            {
                //ctrl ablumn
                textBox_SIMLoadFileDir.Enabled = true;
                btn_SIMLoadFile.Enabled = true;

                textBox_SIMLoadFileDir.Text = m_strFile;
                CmbSIMMode.Enabled = true;
                txtPeriod.Enabled = true;
                txtCyc.Enabled = true;
                txtKFactor.Enabled = true;
                txtOffset.Enabled = true;
            }

            // A period of 0 is taken to mean stSIMPros holds no settings yet, so the constructor's
            // defaults stay in place. Otherwise every field is shown from stSIMPros. nMode must be
            // 0 or 1 here, because setting SelectedIndex outside the two combo items throws.
            if (stSIMPros.nPeriod > 0)
            {
                CmbSIMMode.SelectedIndex = (int)stSIMPros.nMode;
                txtPeriod.Text = stSIMPros.nPeriod.ToString();
                txtCyc.Text = stSIMPros.nCycCnt.ToString();
                string strMathFormat = "0.000";
                // Builds the format string "{0:0.000}", so a factor of 1.5 shows as 1.500.
                string strSal = string.Format("{{0:{0}}}", strMathFormat);
                // A factor within 0.00001 of zero is written back into stSIMPros as 1, not just
                // shown as 1.000.
                if (Math.Abs(stSIMPros.fFactor) <= 0.00001)
                {
                    stSIMPros.fFactor = 1.0f;
                }
                txtKFactor.Text = string.Format(strSal, stSIMPros.fFactor);
                txtOffset.Text = string.Format(strSal, stSIMPros.fOffset);
            }
        }

        /// <summary>
        /// Returns every cell of the used range as rows of raw values, starting at row 1, column 1.
        /// Every row list therefore has the same length, the sheet's last used column. Any
        /// exception is rethrown unchanged.
        /// </summary>
        public static List<List<object>> GetWorksheetRows(ExcelWorksheet sheet)
        {
            try
            {
                var rows = new List<List<object>>();

                for (int r = 1; r <= sheet.Dimension.End.Row; r++)
                {
                    var row = new List<object>();

                    for (int c = 1; c <= sheet.Dimension.End.Column; c++)
                    {
                        var cell = sheet.Cells[r, c];
                        row.Add(cell == null ? null : cell.Value);
                    }

                    rows.Add(row);
                }

                return rows;
            }
            catch { throw; }
        }

        /// <summary>
        /// Appends the points of the sheet whose name matches exactly to fTransData, starting at
        /// nSize. It may set the mode and period in stSIMPros and set bPros. It returns true
        /// without reading anything when the path has no Excel extension or no sheet name matches.
        /// </summary>
        private Boolean LoadSIM_Excel(string strPathName, string strSTName, ref float[] fTransData, ref int nSize, ref Boolean bPros, int nMaxSize)
        {
            if (strPathName.EndsWith(".xls") || strPathName.EndsWith(".xlsx"))
            {
                FileInfo existingFile = new FileInfo(strPathName);
                using (ExcelPackage package = new ExcelPackage(existingFile))
                {
                    foreach (ExcelWorksheet sheet in package.Workbook.Worksheets)
                    {
                        if (strSTName.Equals(sheet.Name))
                        {
                            List<List<object>> data = GetWorksheetRows(sheet);
                            bool bFourDecimal = false;
                            Boolean bSetDecimal = false;
                            Double dInterval = 0.0;
                            Double dLastTime = 0.0;
                            int nClos = 0;
                            int nStartRow = 0;
                            if (data.Count() > 0)
                            {
                                // All rows have the sheet's full column count, so this check sets
                                // the layout for the whole sheet. Two or more columns mean time in
                                // column A and value in column B (nStartRow 1). One column means
                                // values only; the time scan below is then skipped and the period
                                // stays as it was.
                                if (data[0].Count >= 2)
                                {
                                    nStartRow = 1;
                                }

                                nClos = 0;
                                if (nStartRow == 1)
                                {
                                    // The first pass reads only times. It detects a header,
                                    // decides whether times carry decimals and finds the smallest
                                    // step between rows; it stores no values.
                                    for (int i = 0; i < data.Count(); i++)
                                    {
                                        List<object> row = data[i].ToList();
                                        if (row.Count >= 2 && nStartRow == 1)
                                        {
                                            string strTime = Convert.ToString(row[0]);
                                            strTime = strTime.Trim();
                                            // A non-numeric first cell marks a header row. Its
                                            // column B text picks the mode: Curr or 电流 gives 0,
                                            // Power or 功率 gives 1. nClos becomes 1, so data rows
                                            // start at index 1.
                                            if (i == 0 && !Misc.IsNumber(strTime))
                                            {
                                                string strIndx = Convert.ToString(row[1]);
                                                if (strIndx.Contains("Curr") || strIndx.Contains("电流"))
                                                {
                                                    stSIMPros.nMode = 0;
                                                    bPros = true;
                                                }
                                                else if (strIndx.Contains("Power") || strIndx.Contains("功率"))
                                                {
                                                    stSIMPros.nMode = 1;
                                                    bPros = true;
                                                }
                                                nClos++;
                                                continue;
                                            }
                                            // Looks at up to the first ten rows until a time
                                            // contains a decimal point. Once one does, times are
                                            // treated as fractions that need ×1000; until then the
                                            // flag follows the latest row checked.
                                            if (i < 10 && !bSetDecimal)
                                            {
                                                if (strTime.Contains("."))
                                                {
                                                    bSetDecimal = true;
                                                    bFourDecimal = true;
                                                }
                                                else
                                                {
                                                    bFourDecimal = false;
                                                }
                                            }

                                            if (Misc.IsNumber(strTime))
                                            {
                                                Double dTime = Convert.ToDouble(strTime);
                                                // The interval starts as the gap between the first
                                                // two data rows (i == nClos + 1) and then shrinks to
                                                // the smallest gap seen. For example, times 0, 0.1,
                                                // 0.2, 0.5 give 0.1.
                                                if (i == nClos + 1)
                                                {
                                                    dInterval = dTime - dLastTime;
                                                }
                                                if (dInterval > dTime - dLastTime)
                                                {
                                                    dInterval = dTime - dLastTime;
                                                }
                                                dLastTime = dTime;
                                            }
                                            else
                                            {
                                                // A non-numeric time in any row after the first
                                                // stops the load. This check is what lets the second
                                                // pass convert times without testing them.
                                                MessageBox.Show("Time error:Row :" + (i + 1) + strTime);
                                                return false;
                                            }
                                        }
                                    }

                                    // The interval is rounded to three places and turned into
                                    // nPeriod: with decimal times 0.1 becomes 100, and with
                                    // whole-number times 10 stays 10. Repeated or decreasing times
                                    // give an interval of 0 or less and stop the load.
                                    dInterval = Math.Round(dInterval, 3, MidpointRounding.AwayFromZero);
                                    if (dInterval <= 0)
                                    {
                                        MessageBox.Show("Time Seg error");
                                        return false;
                                    }
                                    else
                                    {
                                        if (bFourDecimal)
                                        {
                                            stSIMPros.nPeriod = (uint)(dInterval * 1000);
                                            bPros = true;
                                        }
                                        else
                                        {
                                            stSIMPros.nPeriod = (uint)dInterval;
                                            bPros = true;
                                        }
                                    }
                                }

                                //data..................
                                dLastTime = 0.0;
                                // The second pass stores the values and fills time gaps. dLastTime
                                // and nClos are reset because the first pass left them at the last
                                // row.
                                nClos = 0;
                                for (int i = 0; i < data.Count(); i++)
                                {
                                    List<object> row = data[i].ToList();
                                    if ((row.Count >= 2 && nStartRow == 1) || (row.Count == 1 && nStartRow == 0))
                                    {
                                        string strTime = Convert.ToString(row[0]);
                                        strTime = strTime.Trim();
                                        if (i == 0 && !Misc.IsNumber(strTime))
                                        {
                                            nClos++;
                                            continue;
                                        }
                                        if (nStartRow == 1)
                                        {
                                            Double dTime = Convert.ToDouble(strTime);
                                            // When a row's time is not the previous time plus the
                                            // interval, copies of the previous value are added
                                            // before this row's value. Example: interval 0.1,
                                            // previous time 0.2, this time 0.5; the expected time
                                            // is 0.3 and the gap 0.2, so the loop adds two copies,
                                            // for 0.3 and 0.4. Any mismatch adds at least one
                                            // copy, because the loop body runs before its test.
                                            if (i >= nClos + 1)
                                            {
                                                Double dCalcTime = dLastTime + dInterval;
                                                // Rounding to four places makes a sum such as 0.1 +
                                                // 0.2 compare equal to a written 0.3.
                                                dCalcTime = Math.Round(dCalcTime, 4, MidpointRounding.AwayFromZero);
                                                if (dCalcTime != dTime)
                                                {
                                                    dCalcTime = dTime - dCalcTime;
                                                    dCalcTime = Math.Round(dCalcTime, 3, MidpointRounding.AwayFromZero);
                                                    do
                                                    {
                                                        dCalcTime = dCalcTime - dInterval;
                                                        dCalcTime = Math.Round(dCalcTime, 3, MidpointRounding.AwayFromZero);
                                                        // Repeats the last stored value so the level holds
                                                        // through each missing step.
                                                        fTransData[nSize] = fTransData[nSize - 1];
                                                        nSize++;
                                                        // The load fails as soon as the count reaches
                                                        // nMaxSize - 1, so at most nMaxSize - 2 points are
                                                        // kept; with nMaxPointCnt that is 1997285.
                                                        if (nSize >= nMaxSize - 1)
                                                        {
                                                            MessageBox.Show("File too Large, load failed!");
                                                            return false;
                                                        }
                                                    } while (dCalcTime > 0.001);
                                                }
                                            }
                                            dLastTime = dTime;
                                        }

                                        if (i >= nClos)
                                        {
                                            string strData = Convert.ToString(row[nStartRow]);
                                            strData = strData.Trim();
                                            // A value is parsed only if IsMinusNumber accepts it
                                            // or it contains an exponent letter, as in 1.5E-3. Any
                                            // other text adds no point and does not stop the load.
                                            if (Misc.IsMinusNumber(strData) || strData.Contains("E") || strData.Contains("e"))
                                            {
                                                double dData = Convert.ToDouble(strData);
                                                fTransData[nSize] = (float)dData;
                                                nSize++;
                                                if (nSize >= nMaxSize - 1)
                                                {
                                                    MessageBox.Show("File too Large, load failed!");
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Rows " + (i + 1) + " is Empty!");
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Also reached when no sheet matched; nSize is then unchanged.
            return true;
        }
        /// <summary>
        /// Reads a .txt file. Lines starting with _DEF_ set properties; other non-empty lines are
        /// data, either "time value" pairs or single values. Points are appended from nSize as in
        /// the Excel loader. Missing files and other extensions are rejected with a message.
        /// </summary>
        private Boolean LoadSIM(string strPathName, ref float[] fTransData, ref int nSize, ref Boolean bPros, int nMaxSize)
        {
            if (!File.Exists(strPathName))
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Error) + ": "
                    + strPathName + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NotExists));
                return false;
            }
            if (strPathName.EndsWith(".txt"))
            {
                int nClos = 0;
                string strCol;
                Boolean bFourDecimal = false;
                Boolean bSetDecimal = false;
                Double dInterval = 0.0;
                Double dLastTime = 0.0;
                Boolean bDefPros = false;
                List<string> TextLines = new List<string>();
                // Empty lines are skipped, so the blank lines that WriteStreamString leaves in
                // saved files do no harm.
                foreach (var line in File.ReadLines(strPathName))
                {
                    strCol = line.Trim();
                    if (strCol.Length <= 0)
                        continue;
                    if (!strCol.StartsWith("_DEF_"))
                    {
                        TextLines.Add(strCol);
                    }
                    else
                    {
                        // Any _DEF_ line, even an unrecognized one, sets bPros, so
                        // UpdateDataAndWave copies stSIMPros back into the controls.
                        bPros = true;
                        if (strCol.StartsWith("_DEF_Mode"))
                        {
                            // The value is the second token after splitting on #, comma, space,
                            // tab, & and |. So "_DEF_Mode 1", "_DEF_Mode,1" and "_DEF_Mode#1" all
                            // yield 1.
                            var strTokens = strCol.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" },
                                         StringSplitOptions.RemoveEmptyEntries);
                            if (strTokens.Count() >= 2)
                            {
                                string strTemp = strTokens[1].Trim();
                                if (Misc.IsNumber(strTemp))
                                {
                                    // The text is parsed as a float and then cast, so "2.7" gives
                                    // mode 2.
                                    float fTemp = Convert.ToSingle(strTemp);
                                    stSIMPros.nMode = (uint)fTemp;
                                }
                            }
                        }
                        else if (strCol.StartsWith("_DEF_Period"))
                        {
                            var strTokens = strCol.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" },
                                         StringSplitOptions.RemoveEmptyEntries);
                            if (strTokens.Count() >= 2)
                            {
                                string strTemp = strTokens[1].Trim();
                                if (Misc.IsNumber(strTemp))
                                {
                                    float fTemp = Convert.ToSingle(strTemp);
                                    // This period is replaced further down when the data lines
                                    // carry times, because the measured interval then takes over.
                                    stSIMPros.nPeriod = (uint)fTemp;
                                }
                            }
                        }
                        else if (strCol.StartsWith("_DEF_CycCnt"))
                        {
                            var strTokens = strCol.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" },
                                         StringSplitOptions.RemoveEmptyEntries);
                            if (strTokens.Count() >= 2)
                            {
                                string strTemp = strTokens[1].Trim();
                                if (Misc.IsNumber(strTemp))
                                {
                                    float fTemp = Convert.ToSingle(strTemp);
                                    stSIMPros.nCycCnt = (uint)fTemp;
                                }
                            }
                        }
                        else if (strCol.StartsWith("_DEF_Factor"))
                        {
                            var strTokens = strCol.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" },
                                         StringSplitOptions.RemoveEmptyEntries);
                            if (strTokens.Count() >= 2)
                            {
                                string strTemp = strTokens[1].Trim();
                                // Factor and offset go through IsMinusNumber, while mode, period
                                // and cycle count use IsNumber.
                                if (Misc.IsMinusNumber(strTemp))
                                {
                                    float fTemp = Convert.ToSingle(strTemp);
                                    stSIMPros.fFactor = fTemp;
                                }
                            }
                        }
                        else if (strCol.StartsWith("_DEF_Offset"))
                        {
                            var strTokens = strCol.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" },
                                         StringSplitOptions.RemoveEmptyEntries);
                            if (strTokens.Count() >= 2)
                            {
                                string strTemp = strTokens[1].Trim();
                                if (Misc.IsMinusNumber(strTemp))
                                {
                                    float fTemp = Convert.ToSingle(strTemp);
                                    stSIMPros.fOffset = fTemp;
                                }
                            }
                        }
                    }
                }

                // The first pass looks only at lines with exactly two tokens, doing header
                // detection, the decimal check and the smallest interval as in LoadSIM_Excel.
                // Index i counts stored data lines, so a header must be the first non-empty line
                // that is not _DEF_.
                for (int i = 0; i < TextLines.Count(); i++)
                {
                    strCol = TextLines[i].Trim();
                    if (!strCol.StartsWith("_DEF_"))
                    {
                        var strTokens = strCol.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" },
                                    StringSplitOptions.RemoveEmptyEntries);
                        if (strTokens.Count() == 2)
                        {
                            // Records that the file has a time column. This is what makes the
                            // measured interval replace any _DEF_Period below.
                            bDefPros = true;
                            string strTime = strTokens[0].Trim();
                            strTime = strTime.Trim();
                            if (i == 0 && !Misc.IsNumber(strTime))
                            {
                                string strIndx = strTokens[1].ToString();
                                if (strIndx.Contains("Curr") || strIndx.Contains("电流"))
                                {
                                    stSIMPros.nMode = 0;
                                    bPros = true;
                                }
                                else if (strIndx.Contains("Power") || strIndx.Contains("功率"))
                                {
                                    stSIMPros.nMode = 1;
                                    bPros = true;
                                }
                                nClos++;
                                continue;
                            }
                            if (i < 10 && !bSetDecimal)
                            {
                                if (strTime.Contains("."))
                                {
                                    bSetDecimal = true;
                                    bFourDecimal = true;
                                }
                                else
                                {
                                    bFourDecimal = false;
                                }
                            }

                            if (Misc.IsNumber(strTime))
                            {
                                Double dTime = Convert.ToDouble(strTime);
                                if (i == nClos + 1)
                                {
                                    dInterval = dTime - dLastTime;
                                }
                                if (dInterval > dTime - dLastTime)
                                {
                                    dInterval = dTime - dLastTime;
                                }
                                dLastTime = dTime;
                            }
                            else
                            {
                                MessageBox.Show("Time error:Row :" + (i + 1) + strTime);
                                return false;
                            }
                        }
                    }
                }

                // Files of single values skip this block, so their period comes from _DEF_Period
                // or from the period box read before loading.
                if (bDefPros)
                {
                    dInterval = Math.Round(dInterval, 3, MidpointRounding.AwayFromZero);
                    if (dInterval <= 0)
                    {
                        MessageBox.Show("Time Seg error");
                        return false;
                    }
                    else
                    {
                        if (bFourDecimal)
                        {
                            stSIMPros.nPeriod = (uint)(dInterval * 1000);
                            bPros = true;
                        }
                        else
                        {
                            stSIMPros.nPeriod = (uint)dInterval;
                            bPros = true;
                        }
                    }
                }

                //data..................
                dLastTime = 0.0;
                // The second pass gives pairs the same gap filling as the Excel loader and appends
                // single values as they are.
                nClos = 0;
                for (int i = 0; i < TextLines.Count(); i++)
                {
                    strCol = TextLines[i].Trim();
                    if (!strCol.StartsWith("_DEF_"))
                    {
                        var strTokens = strCol.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" },
                                    StringSplitOptions.RemoveEmptyEntries);
                        if (strTokens.Count() == 2)
                        {
                            bDefPros = true;
                            string strTime = strTokens[0].Trim();
                            strTime = strTime.Trim();
                            if (i == 0 && !Misc.IsNumber(strTime))
                            {
                                nClos++;
                                continue;
                            }
                            // The first pass has already checked this time as numeric, since both
                            // passes pick the same two-token lines.
                            Double dTime = Convert.ToDouble(strTime);
                            if (i >= nClos + 1)
                            {
                                Double dCalcTime = dLastTime + dInterval;
                                dCalcTime = Math.Round(dCalcTime, 4, MidpointRounding.AwayFromZero);
                                // Same gap filling as LoadSIM_Excel. With interval 100, previous
                                // time 200 and this time 500, two copies are added, for 300 and
                                // 400.
                                if (dCalcTime != dTime)
                                {
                                    dCalcTime = dTime - dCalcTime;
                                    dCalcTime = Math.Round(dCalcTime, 3, MidpointRounding.AwayFromZero);
                                    do
                                    {
                                        dCalcTime = dCalcTime - dInterval;
                                        dCalcTime = Math.Round(dCalcTime, 3, MidpointRounding.AwayFromZero);
                                        fTransData[nSize] = fTransData[nSize - 1];
                                        nSize++;
                                        if (nSize >= nMaxSize - 1)
                                        {
                                            MessageBox.Show("File too Large, load failed!");
                                            return false;
                                        }
                                    } while (dCalcTime > 0.001);
                                }
                            }
                            dLastTime = dTime;
                            if (i >= nClos)
                            {
                                string strData = strTokens[1].Trim();
                                strData = strData.Trim();
                                if (Misc.IsMinusNumber(strData) || strData.Contains("E") || strData.Contains("e"))
                                {
                                    double dData = Convert.ToDouble(strData);
                                    fTransData[nSize] = (float)dData;
                                    nSize++;
                                    if (nSize >= nMaxSize - 1)
                                    {
                                        MessageBox.Show("File too Large, load failed!");
                                        return false;
                                    }
                                }
                            }
                        }
                        else if (i >= nClos && strTokens.Count() > 0)
                        {
                            // Lines with one token, or more than two, are plain values taken from
                            // the first token. Having no time, they get no gap filling.
                            string strData = strTokens[0].Trim();
                            strData = strData.Trim();
                            if (Misc.IsMinusNumber(strData) || strData.Contains("E") || strData.Contains("e"))
                            {
                                double dData = Convert.ToDouble(strData);
                                fTransData[nSize] = (float)dData;
                                nSize++;
                                if (nSize >= nMaxSize - 1)
                                {
                                    MessageBox.Show("File too Large, load failed!");
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Only .txt is read here; Excel files go to LoadSIM_Excel from the click handler.
                MessageBox.Show("File format error!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Puts the clicked value cell into edit mode on mouse down, so a single click starts
        /// typing. The index column 0 is excluded.
        /// </summary>
        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 1)
                return;
            if (e.ColumnIndex >= 1)
            {
                DataGridViewCell dvCell = dataGridView_SIM.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dataGridView_SIM.BeginEdit(true);
            }
        }
        /// <summary>
        /// Adds one blank row when the user starts editing the last column of a row whose final
        /// point lies past the data. Example: with 25 points there are rows 0–2; editing row 2,
        /// column 10 maps to point 29, which is ≥ 25, so a row labelled 30 is added. Each such
        /// start of an edit adds another row.
        /// </summary>
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 1)
                return;
            if (e.ColumnIndex == 10)
            {
                // Column 10 of row r is point r*10 + 9.
                int nIndex = e.RowIndex * 10 + e.ColumnIndex - 1;
                if (nIndex >= m_nTransCnt)
                {
                    DataGridViewRow[] row = new DataGridViewRow[1];
                    string strValue = "";

                    for (int i = 0; i < 1; i++)
                    {
                        row[i] = new DataGridViewRow();
                        row[i].CreateCells(dataGridView_SIM);
                        row[i].Cells[0].Value = ((e.RowIndex + 1) * 10).ToString();
                        for (int j = 0; j < 10; j++)
                        {
                            row[i].Cells[j + 1].Value = strValue;
                        }
                    }
                    dataGridView_SIM.Rows.AddRange(row);
                }
            }
        }

        /// <summary>
        /// Cell (row, column) maps to point row * 10 + column - 1, so row 3, column 4 is point 33.
        /// Typing past the end raises m_nTransCnt to that index + 1, and any skipped indexes count
        /// as points with whatever m_fData holds there. Text that does not parse is replaced by the
        /// stored value, or cleared in a cell past the points.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 1)
                return;
            int nRow = e.RowIndex;
            int nColumn = e.ColumnIndex;
            if (dataGridView_SIM.Rows[nRow].Cells[nColumn].Value != null)
            {
                string strVale = (string)(dataGridView_SIM.Rows[nRow].Cells[nColumn].Value);
                if (strVale != null)
                {
                    int nIndex = nRow * 10 + nColumn - 1;
                    if (Misc.IsMinusNumber(strVale))
                    {
                        double dVale = Convert.ToDouble(strVale);
                        // A number typed at index nMaxPointCnt or beyond stays in the cell but is
                        // not stored in m_fData.
                        if (nIndex < nMaxPointCnt)
                        {
                            if (nIndex >= m_nTransCnt)
                            {
                                m_nTransCnt = nIndex + 1;
                            }
                            m_fData[nIndex] = (float)dVale;
                        }
                    }
                    else if (strVale.Length > 0 || nIndex < m_nTransCnt)
                    {
                        // An empty cell past the data is left alone. Empty or non-numeric text
                        // inside the data is reported and replaced by the stored value.
                        MessageBox.Show("data format error!");
                        dataGridView_SIM.Rows[nRow].Cells[nColumn].Value = nIndex < m_nTransCnt ? m_fData[nIndex].ToString() : "";
                    }
                }
            }
        }
        /// <summary>
        /// Key filter for grid editing. It allows backspace, digits, '-' and '.', and refuses a
        /// second '.' when the box already has one. It does not check where '-' goes; CellEndEdit
        /// still parses whatever is typed.
        /// </summary>
        private void itxtMinusDecimalControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                if ("-1234567890.".IndexOf(e.KeyChar) == -1)
                {
                    e.Handled = true;
                }
            }
            // The escaped pattern counts literal dots in the box's current text.
            if (Regex.Matches(((TextBox)sender).Text, @"\.").Count > 0)
            {
                if ('.' == e.KeyChar)
                {
                    e.Handled = true;
                }
            }
        }

        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView_SIM.CurrentCell.ColumnIndex >= 1 && dataGridView_SIM.CurrentCell.ColumnIndex <= 10)
            {
                // The grid can reuse one editing control for many cells, so the handler is removed
                // before it is added to keep exactly one subscription.
                e.Control.KeyPress -= new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(itxtMinusDecimalControl_KeyPress);
                (dataGridView_SIM.Columns[dataGridView_SIM.CurrentCell.ColumnIndex]
                    as DataGridViewTextBoxColumn).MaxInputLength = 12;
            }
        }

        /// <summary>
        /// Lists the sheets that have any text in column A or B within rows 1 to 5. Sheets whose
        /// content starts lower or further right are left out of the list.
        /// </summary>
        public List<string> ExcelSheetName(string filePath, Boolean hasTitle = false)
        {
            FileInfo existingFile = new FileInfo(filePath);
            using (ExcelPackage package = new ExcelPackage(existingFile))
            {
                ExcelWorkbook workBook = package.Workbook;
                List<string> sheetNames = new List<string>();
                foreach (ExcelWorksheet worksheet in workBook.Worksheets)
                {
                    Boolean bGetSheet = false;
                    for (int i = 1; i <= 5; i++)
                    {
                        var val = worksheet.Cells[i, 1].Text;
                        var val1 = worksheet.Cells[i, 2].Text;
                        if (val != "" || val1 != "")
                        {
                            bGetSheet = true;
                            break;
                        }
                    }
                    if (bGetSheet)
                    {
                        sheetNames.Add(worksheet.Name);
                    }
                }
                return sheetNames;
            }
        }

        /// <summary>
        /// Picks a file, checks the period box, clears the current points and loads the file
        /// through the matching reader. On success it shows the new data; on failure it leaves the
        /// buffer empty.
        /// </summary>
        private void btn_SIMLoadFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Multiselect = true;
            openFile.Title = multLangMng.GetLangStr(EnumLangID.BuildTest_SimStepSelectSimFile);
            openFile.Filter = "SimFile|*.txt; *.xls; *.xlsx;";
            if (openFile.ShowDialog() != DialogResult.OK)
                return;

            m_strFile = openFile.FileName;
            m_strFileName = openFile.SafeFileName;

            textBox_SIMLoadFileDir.Text = m_strFile;
            if (m_strFile.Length <= 0)
                return;

            uint nTemp = 0;
            string strText = txtPeriod.Text;
            // The period box is checked before anything is cleared, so a period not divisible by
            // 10, such as 1005, aborts with the current data intact. A valid value such as 1000
            // becomes the period for files without times. Non-integer text is ignored and leaves
            // nPeriod as it was.
            if (Misc.IsIntegerNum(strText))
            {
                nTemp = Convert.ToUInt32(strText);
                if (nTemp % 10 > 0)
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Error) + ": "
                        + multLangMng.GetLangStr(EnumLangID.BuildTest_SimPeriod10MS));
                    return;
                }
                stSIMPros.nPeriod = nTemp;
            }

            // Clears the count and buffer and redraws the empty grid and axes, so a failed load
            // below leaves an empty view rather than stale points.
            m_nTransCnt = 0;
            Array.Clear(m_fData, 0, nMaxPointCnt);
            UpdateDataAndWave(false);
            // Strips NUL characters from both ends of the path before the extension test.
            m_strFile = m_strFile.Trim("\0".ToCharArray());
            Boolean bFreshProces = false;
            if (m_strFile.EndsWith(".xls") || m_strFile.EndsWith(".xlsx"))
            {
                List<string> m_excelSheet = new List<string>();
                m_excelSheet = ExcelSheetName(m_strFile);
                if (m_excelSheet.Count <= 0)
                {
                    MessageBox.Show("No data!");
                    return;
                }

                // The first listed sheet is used when there is only one, or when the selection
                // dialog is not confirmed with OK.
                string strSelTSName = m_excelSheet[0];
                if (m_excelSheet.Count > 1)
                {
                    winformSheetSelect m_winformSelectSheet = new winformSheetSelect(m_excelSheet);
                    m_winformSelectSheet.StartPosition = FormStartPosition.CenterParent;
                    if (m_winformSelectSheet.ShowDialog() == DialogResult.OK)
                    {
                        strSelTSName = m_winformSelectSheet.strSheetName;
                    }
                }

                if (LoadSIM_Excel(m_strFile, strSelTSName, ref m_fData, ref m_nTransCnt, ref bFreshProces, nMaxPointCnt))
                {
                    // The path box and m_strFile keep the sheet name after "__SheetName:", so the
                    // name is part of the text OK returns.
                    textBox_SIMLoadFileDir.Text = m_strFile + "__SheetName:" + strSelTSName;
                    m_strFile = textBox_SIMLoadFileDir.Text;
                    UpdateDataAndWave(bFreshProces);
                }
                else
                {
                    // A failed load may have stored part of the file, so the count and data are
                    // cleared again; the view was already emptied above.
                    m_nTransCnt = 0;
                    Array.Clear(m_fData, 0, nMaxPointCnt);
                }
            }
            else if (LoadSIM(m_strFile, ref m_fData, ref m_nTransCnt, ref bFreshProces, nMaxPointCnt))
            {
                UpdateDataAndWave(bFreshProces);
            }
            else
            {
                m_nTransCnt = 0;
                Array.Clear(m_fData, 0, nMaxPointCnt);
            }
        }

        /// <summary>
        /// Rebuilds the grid rows, the wave list and the point count from the first m_nTransCnt
        /// values, optionally shows stSIMPros in the controls, then redraws the wave.
        /// </summary>
        private void UpdateDataAndWave(Boolean bFreshProces)
        {
            UInt64 nCurTime = 0;
            dataGridView_SIM.Rows.Clear();
            int nMaxRow = 0;
            int baseIndex = 0;
            // Rounds up to whole rows of ten: 25 points give 3 rows, and the last row's cells for
            // points 25–29 stay empty.
            nMaxRow = m_nTransCnt / 10;
            if (m_nTransCnt % 10 != 0)
            {
                nMaxRow++;
            }
            DataGridViewRow[] row = new DataGridViewRow[nMaxRow];
            string strValue = "";
            string strMathFormat = "0.0";
            string strSal = string.Format("{{0:{0}}}", strMathFormat);
            m_VecWaveMsg.Clear();
            for (int i = 0; i < nMaxRow; i++)
            {
                row[i] = new DataGridViewRow();
                row[i].CreateCells(dataGridView_SIM);
                // Column 0 shows the index of the row's first point: 0, 10, 20 and so on.
                row[i].Cells[0].Value = (i * 10).ToString();
                for (int j = 0; j < 10; j++)
                {
                    baseIndex = i * 10 + j;
                    if (baseIndex < m_nTransCnt)
                    {
                        strValue = m_fData[baseIndex].ToString();
                        // Values whose default text uses an exponent are reformatted with "0.0".
                        // For example, 1.5E+07 becomes 15000000.0, and 1E-05 becomes 0.0.
                        if (strValue.Contains("E") || strValue.Contains("e"))
                        {
                            strValue = string.Format(strSal, m_fData[baseIndex]);
                        }
                        row[i].Cells[j + 1].Value = strValue;
                        SIMWaveMsg msg = new SIMWaveMsg(0);
                        msg.seq = baseIndex;
                        msg.NumSwgK = m_fData[baseIndex];
                        msg.range = msg.NumSwgK;
                        // Every point takes the current nPeriod as its duration, so a period
                        // change alters the time axis only after the next rebuild.
                        nCurTime = stSIMPros.nPeriod;
                        msg.time = nCurTime;
                        msg.bValid = true;
                        m_VecWaveMsg.Add(msg);
                    }
                }
            }
            dataGridView_SIM.Rows.AddRange(row);
            txtPointCnt.Text = m_nTransCnt.ToString();
            // Shows what a file header set in stSIMPros. nMode must be 0 or 1 for SelectedIndex,
            // and a near-zero factor is again stored and shown as 1.
            if (bFreshProces)
            {
                CmbSIMMode.SelectedIndex = (int)stSIMPros.nMode;
                txtPeriod.Text = stSIMPros.nPeriod.ToString();
                txtCyc.Text = stSIMPros.nCycCnt.ToString();
                string strMathFormat1 = "0.000";
                string strSal1 = string.Format("{{0:{0}}}", strMathFormat1);
                if (Math.Abs(stSIMPros.fFactor) <= 0.00001)
                {
                    stSIMPros.fFactor = 1.0f;
                }
                txtKFactor.Text = string.Format(strSal1, stSIMPros.fFactor);
                txtOffset.Text = string.Format(strSal1, stSIMPros.fOffset);
            }
            paintPulse();
        }

        /// <summary>
        /// Rebuilds the view with the period from the box and pushes stSIMPros into the controls.
        /// It does nothing when no path is known, and stops with a message when the period is not a
        /// multiple of 10.
        /// </summary>
        private void Fresh()
        {
            if (m_strFile.Length <= 0)
                return;
            uint nTemp = 0;
            string strText = txtPeriod.Text;
            if (Misc.IsIntegerNum(strText))
            {
                nTemp = Convert.ToUInt32(strText);
                if (nTemp % 10 > 0)
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Error) + ": "
                        + multLangMng.GetLangStr(EnumLangID.BuildTest_SimPeriod10MS));
                    return;
                }
                stSIMPros.nPeriod = nTemp;
            }
            m_strFile = m_strFile.Trim("\0".ToCharArray());
            // Passing true shows stSIMPros, now holding the box's period, in every control.
            UpdateDataAndWave(true);
        }

        /// <summary>
        /// Copies the controls into stSIMPros, checks every point against the channel limit in the
        /// display unit, converts the values back to the stored unit and closes with OK. A failed
        /// check returns before any value is rescaled, so the form stays open with the data still
        /// in display units.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            string strVal = txtPeriod.Text;
            string strCyc = txtCyc.Text;
            string strKTime = txtKFactor.Text;
            string strBTime = txtOffset.Text;
            UInt32 nperiod = 0;

            // A SelectedIndex of -1 casts to 4294967295 and falls through to the Mode Error branch
            // below.
            stSIMPros.nMode = (uint)CmbSIMMode.SelectedIndex;

            if (Misc.IsIntegerNum(strVal))
            {
                nperiod = Convert.ToUInt32(strVal);
                if (nperiod % 10 > 0)
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Error) + ": "
                        + multLangMng.GetLangStr(EnumLangID.BuildTest_SimPeriod10MS));
                    return;
                }
                stSIMPros.nPeriod = nperiod;
            }
            if (Misc.IsIntegerNum(strCyc))
            {
                stSIMPros.nCycCnt = Convert.ToUInt32(strCyc);
            }
            // Factor and offset are only stored in stSIMPros here; m_fData is not scaled by them.
            // Only SaveAs applies them to the values.
            stSIMPros.fFactor = (float)Misc.ChangeToValue(strKTime, EnumUnitType.eUnit_Volt);
            stSIMPros.fOffset = (float)Misc.ChangeToValue(strBTime, EnumUnitType.eUnit_Volt);

            if (stSIMPros.nMode == 0)
            {
                // Example: m_fMaxCurr 5000 with CurUnit A gives a limit of 5. A shown 6 fails,
                // while 4.2 passes and is stored back as 4200.
                if (mParamUnit.CurUnit == (uint)ENUMPARAMUNIT.PARAM_CURUNIT_A)
                {
                    float fMaxCurr = m_fMaxCurr / 1000.0f;
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        if (Math.Abs(m_fData[i]) > fMaxCurr)
                        {
                            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuidTest_CurrOverRang) + " Value: " + m_fData[i].ToString());
                            return;
                        }
                    }
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        m_fData[i] = m_fData[i] * 1000.0f;
                    }
                }
                else if (mParamUnit.CurUnit == (uint)ENUMPARAMUNIT.PARAM_CURUNIT_MA)
                {
                    // For mA the limit is multiplied by 1000 and the values are divided by 1000,
                    // the inverse of the constructor's ×1000.
                    float fMaxCurr = m_fMaxCurr * 1000.0f;
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        if (Math.Abs(m_fData[i]) > fMaxCurr)
                        {
                            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuidTest_CurrOverRang) + " Value: " + m_fData[i].ToString());
                            return;
                        }
                    }
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        m_fData[i] = m_fData[i] / 1000.0f;
                    }
                }
                else
                {
                    // Other current units compare against m_fMaxCurr directly and leave the values
                    // unscaled, matching the constructor.
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        if (Math.Abs(m_fData[i]) > m_fMaxCurr)
                        {
                            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuidTest_CurrOverRang) + " Value: " + m_fData[i].ToString());
                            return;
                        }
                    }
                }
            }
            else if (stSIMPros.nMode == 1)
            {
                if (mParamUnit.PowerUnit == (uint)ENUMPARAMUNIT.PARAM_POWERUNIT_KWORL)
                {
                    // The power limit is the current limit times the voltage limit, divided by
                    // 1000 for this unit: 10 × 50 = 500 becomes 0.5.
                    float fMaxPower = m_fMaxCurr * m_fMaxVolt / 1000.0f;
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        if (Math.Abs(m_fData[i]) > fMaxPower)
                        {
                            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuidTest_PowerOverRang) + " Value: " + m_fData[i].ToString());
                            return;
                        }
                    }
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        m_fData[i] = m_fData[i] * 1000.0f;
                    }
                }
                else
                {
                    float fMaxPower = m_fMaxCurr * m_fMaxVolt;
                    for (int i = 0; i < m_nTransCnt; i++)
                    {
                        if (Math.Abs(m_fData[i]) > fMaxPower)
                        {
                            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuidTest_PowerOverRang) + " Value: " + m_fData[i].ToString());
                            return;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Error) + ": Mode Error");
                return;
            }
            // The path box text is the source name left for the caller. An empty box, as with
            // typed-in data, becomes "Custom_data".
            m_strFile = textBox_SIMLoadFileDir.Text;
            if (m_strFile.Length <= 0)
            {
                m_strFile = "Custom_data";
            }
            // Setting DialogResult closes the modal form. winFormAddSIMLoad_FormClosed then sees
            // OK and keeps the changes.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes the current points and settings to a text file in the _DEF_ format LoadSIM reads,
        /// with factor and offset already applied to the values. stSIMPros is updated from the
        /// controls as in OK, but there is no range check and no unit conversion, so values are
        /// written in the display unit.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (m_nTransCnt <= 0)
            {
                MessageBox.Show("Load SIM File First!");
                return;
            }
            string strVal = txtPeriod.Text;
            string strCyc = txtCyc.Text;
            string strKTime = txtKFactor.Text;
            string strBTime = txtOffset.Text;
            UInt32 nperiod = 0;

            stSIMPros.nMode = (uint)CmbSIMMode.SelectedIndex;

            if (Misc.IsIntegerNum(strVal))
            {
                nperiod = Convert.ToUInt32(strVal);
                if (nperiod % 10 > 0)
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Error) + ": "
                        + multLangMng.GetLangStr(EnumLangID.BuildTest_SimPeriod10MS));
                    return;
                }
                stSIMPros.nPeriod = nperiod;
            }
            if (Misc.IsIntegerNum(strCyc))
            {
                stSIMPros.nCycCnt = Convert.ToUInt32(strCyc);
            }
            stSIMPros.fFactor = (float)Misc.ChangeToValue(strKTime, EnumUnitType.eUnit_Volt);
            stSIMPros.fOffset = (float)Misc.ChangeToValue(strBTime, EnumUnitType.eUnit_Volt);

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string strTt = multLangMng.GetLangStr(EnumLangID.BuildTest_ExportCSVFile);
            saveFileDialog.Title = strTt;
            saveFileDialog.FileName = "SIM_File_";
            string strFormat = multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
            strFormat += " SIM(*.txt)|*.txt" + "||";
            saveFileDialog.Filter = strFormat;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            using (System.IO.FileStream fs = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                StreamWriter sw = new StreamWriter(fs);
                string csvData = "";
                string propertyValue = "";
                // The file has five header lines, then one value per line. With no time column,
                // LoadSIM later takes the period from _DEF_Period.
                csvData = "_DEF_Mode ";
                propertyValue = stSIMPros.nMode.ToString();
                csvData += propertyValue;
                csvData += "\r\n";
                WriteStreamString(sw, csvData);

                csvData = "_DEF_Period ";
                propertyValue = stSIMPros.nPeriod.ToString();
                csvData += propertyValue;
                csvData += "\r\n";
                WriteStreamString(sw, csvData);

                csvData = "_DEF_CycCnt ";
                propertyValue = stSIMPros.nCycCnt.ToString();
                csvData += propertyValue;
                csvData += "\r\n";
                WriteStreamString(sw, csvData);

                csvData = "_DEF_Factor ";
                // Written as 1.0 and 0.0 because the values below already include factor and
                // offset, so reloading does not apply them twice.
                propertyValue = "1.0";
                csvData += propertyValue;
                csvData += "\r\n";
                WriteStreamString(sw, csvData);

                csvData = "_DEF_Offset ";
                propertyValue = "0.0";
                csvData += propertyValue;
                csvData += "\r\n";
                WriteStreamString(sw, csvData);

                //data
                csvData = "";
                propertyValue = "";
                Boolean bConvert = false;
                // Example: factor 2 and offset 0.5 turn a value of 3 into 6.5. Factor 1 with
                // offset 0 skips the arithmetic.
                if (stSIMPros.fFactor != 1.0f || stSIMPros.fOffset != 0.0f)
                {
                    bConvert = true;
                }
                string strMathFormat = "0.0";
                string strSal = string.Format("{{0:{0}}}", strMathFormat);
                for (int i = 0; i < m_nTransCnt; i++)
                {
                    float realValue = m_fData[i];
                    if (bConvert)
                    {
                        realValue = realValue * stSIMPros.fFactor + stSIMPros.fOffset;
                    }
                    propertyValue = realValue.ToString();
                    if (propertyValue.Contains("E") || propertyValue.Contains("e"))
                    {
                        propertyValue = string.Format(strSal, realValue);
                    }
                    csvData += propertyValue + "\r\n";
                    // Text is written in chunks. The first chunk holds points 0–1000 (1001
                    // values), later ones 1000 each, and the rest goes out after the loop. Each
                    // chunk ends with a blank line, because WriteStreamString adds another line
                    // break.
                    if (i > 0 && i % 1000 == 0)
                    {
                        WriteStreamString(sw, csvData);
                        csvData = "";
                        propertyValue = "";
                    }
                }
                WriteStreamString(sw, csvData);
                // Closing the writer flushes and closes fs before the confirmation appears.
                sw.Close();
                MessageBox.Show("Save Ok");
            }
        }

        /// <summary>
        /// The wave is drawn straight onto gpbPreview through CreateGraphics and is not kept, so
        /// selecting the Wave tab draws it again. With no points, the Data tab gets one blank row
        /// labelled 0 so values can be typed in from scratch; CellBeginEdit and CellEndEdit grow it
        /// from there.
        /// </summary>
        private void tabData_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex = tabData.SelectedIndex;
            if (nIndex == 0)
            {
                paintPulse();
            }
            else if (nIndex == 1)
            {
                if (m_nTransCnt <= 0)
                {
                    dataGridView_SIM.Rows.Clear();
                    DataGridViewRow[] row = new DataGridViewRow[1];
                    string strValue = "";
                    string strMathFormat = "0.0";
                    string strSal = string.Format("{{0:{0}}}", strMathFormat);
                    // Empties the wave list too, keeping it in step with the empty grid.
                    m_VecWaveMsg.Clear();
                    for (int i = 0; i < 1; i++)
                    {
                        row[i] = new DataGridViewRow();
                        row[i].CreateCells(dataGridView_SIM);
                        row[i].Cells[0].Value = (i * 10).ToString();
                        for (int j = 0; j < 10; j++)
                        {
                            row[i].Cells[j + 1].Value = strValue;
                        }
                    }
                    dataGridView_SIM.Rows.AddRange(row);
                    txtPointCnt.Text = m_nTransCnt.ToString();
                }
            }
        }

        /// <summary>
        /// Seeks to the end, writes the text plus a line break and flushes, so each call lands
        /// after everything already written.
        /// </summary>
        private void WriteStreamString(StreamWriter sw, string strData)
        {
            sw.BaseStream.Seek(0, SeekOrigin.End);
            sw.WriteLine(strData);
            sw.Flush();
        }

        /// <summary>
        /// Sizes both axes from the wave list and draws the grid and the steps. The time axis
        /// covers the total duration in whole thousands of the period unit, and the value axis
        /// covers the value range widened to include zero.
        /// </summary>
        private void paintPulse()
        {
            // The plot area is inset 30 px from the left and 15 px from the top of the group box.
            // With the designer size of 1371×563 it is 1331×543.
            Rectangle rc = new Rectangle(30, 15, gpbPreview.Width - 40, gpbPreview.Height - 20);
            int nWaveCnt = m_VecWaveMsg.Count;
            int nValidCnt = 0;
            Double dRangeMax = 0.0;
            Double dRangeMin = 0.0;
            m_nTotalTime = 0;

            for (int i = 0; i < nWaveCnt; i++)
            {
                if (m_VecWaveMsg[i].bValid)
                {
                    nValidCnt++;
                    m_nTotalTime += m_VecWaveMsg[i].time;
                    // The minimum only moves below 0 and the maximum only above 0, so the range
                    // always spans zero. A value near zero lifts the maximum to at least 10. For
                    // example, values 0 and 2 give 0 to 10, while values 0.5 and 0.3 give 0 to
                    // 0.5.
                    if (m_VecWaveMsg[i].NumSwgK < 0.00f && m_VecWaveMsg[i].NumSwgK < dRangeMin)
                        dRangeMin = m_VecWaveMsg[i].NumSwgK;
                    if (m_VecWaveMsg[i].NumSwgK > 0.00f && m_VecWaveMsg[i].NumSwgK > dRangeMax)
                        dRangeMax = m_VecWaveMsg[i].NumSwgK;
                    if (m_VecWaveMsg[i].NumSwgK > -0.000001 && m_VecWaveMsg[i].NumSwgK < 0.000001 && dRangeMax < 10f)
                        dRangeMax = 10f;
                }
            }
            // With no points, the grid gets zero time divisions, so DrawBkWebLine draws only a
            // centre cross labelled -100.
            if (nValidCnt == 0)
            {
                m_nVNumInc = 0;
                m_nVLineNum = 1;
                m_nHLineNum = 0;
                m_nHNumInc = 1;
                dRangeMax = 100f;
                dRangeMin = -100f;
                DrawBkWebLine(rc, m_nHLineNum, m_nVLineNum, m_nHNumInc, m_nVNumInc, dRangeMax, dRangeMin);
                return;
            }
            m_nVNumInc = 0;
            m_nVLineNum = 1;
            m_nHLineNum = 0;
            m_nHNumInc = 1;

            // Converts the total into thousands: 25 points of 1000 give 25.
            m_nTotalTime = m_nTotalTime / 1000;
            int nLine;

            nLine = 2;
            // Picks the first base in 10, 50, 100, 500, … that is at least the total and divides
            // it into tenths. For example, 25 gives base 50, step 5 and 5 lines, and 7 gives base
            // 10, step 1 and 7 lines. Totals under one thousand give 0 lines, so no steps are
            // drawn.
            while (true)
            {
                if (nLine % 2 != 0)
                    m_nBaseTime = (UInt64)(5 * Math.Pow(10, (nLine - 1) / 2));
                else
                    m_nBaseTime = (UInt64)Math.Pow(10, nLine / 2);
                if (m_nTotalTime <= m_nBaseTime)
                {
                    m_nHNumInc = m_nBaseTime / 10;
                    m_nHLineNum = (int)(m_nTotalTime / m_nHNumInc);
                    // With a step of 50 or more and fewer than 10 lines, the base is split into
                    // fiftieths instead. For example, a total of 130 gives base 500 and step 50 (2
                    // lines), which becomes step 10 and 13 lines.
                    if (m_nHLineNum < 10)
                    {
                        if (m_nHNumInc / 10 >= 5)
                        {
                            m_nHNumInc = m_nBaseTime / 50;
                            m_nHLineNum = (int)(m_nTotalTime / m_nHNumInc);
                        }
                    }
                    // A remainder adds one more line so the grid reaches past the end: a total of
                    // 27 with step 5 gives 6 lines.
                    if (m_nTotalTime % m_nHNumInc == 0)
                    {
                        break;
                    }
                    else
                    {
                        m_nHLineNum++;
                        break;
                    }
                }
                nLine++;
            }
            int nMaxLine = 10;
            nLine = -4;
            // The Int64 cast turns the fractional candidates for nLine -4 to -1 into 0, so the
            // usable spans are 1, 5, 10, 50, 100 and so on. The first span at least as wide as the
            // range is split into tenths; a range of 25 gives span 50, step 5 and 5 lines.
            while (true)
            {
                Double dMath = 0.0;
                if (nLine % 2 != 0)
                    dMath = (Int64)(5 * Math.Pow(10, (nLine - 1) / 2));
                else
                    dMath = (Int64)Math.Pow(10, nLine / 2);
                if ((dRangeMax - dRangeMin) <= dMath)
                {
                    //纵坐标最大线条数有规定
                    m_nVNumInc = dMath / nMaxLine;
                    m_nVLineNum = (int)((dRangeMax - dRangeMin) / m_nVNumInc);
                    if (m_nVLineNum > nMaxLine)
                    {
                        if (m_nVNumInc / nMaxLine >= 5)
                        {
                            m_nVNumInc = dMath / (nMaxLine * 2.5);
                            m_nVLineNum = (int)((dRangeMax - dRangeMin) / m_nVNumInc);
                        }
                    }

                    // A range that is not a whole number of steps gets one extra line on top.
                    if (((dRangeMax - dRangeMin) / m_nVNumInc) > (int)((dRangeMax - dRangeMin) / m_nVNumInc))
                    {
                        m_nVLineNum++;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                nLine++;
            }

            if (m_nVLineNum != 0)
            {
                m_nVLineNum = m_nVLineNum + 1;
            }

            // Places zero on a grid line by giving the negative side one more step than |min|
            // fills, and the rest to the positive side. For example, 0 to 25 gives 6 divisions and
            // an axis of -5 to 25, and -3 to 7 gives 11 divisions and an axis of -4 to 7.
            int vX = (int)(Math.Abs(dRangeMin) / m_nVNumInc) + 1;
            int nY = m_nVLineNum - vX;
            dRangeMin = -(vX * m_nVNumInc);
            dRangeMax = nY * m_nVNumInc;

            DrawBkWebLine(rc, m_nHLineNum, m_nVLineNum, m_nHNumInc, m_nVNumInc, dRangeMax, dRangeMin);

            UInt64 nCurrTime = 0;
            for (int i = 0; i < nWaveCnt; i++)
            {
                if (m_VecWaveMsg[i].bValid)
                {
                    nCurrTime += m_VecWaveMsg[i].time;
                    // Durations are summed so that each step ends at its running total.
                    DrawPulse(m_VecWaveMsg[i], nCurrTime, rc, m_nVNumInc * m_nVLineNum, dRangeMin);
                }
            }
        }

        /// <summary>
        /// Clears gpbPreview and draws the dashed grey grid with labels. It also resets the pen
        /// state DrawPulse relies on: the first-draw flag and the base and last points. The bottom
        /// 10 px of the area are kept for the time labels.
        /// </summary>
        private void DrawBkWebLine(Rectangle rc, int nHLineNum, int nVLineNum, UInt64 nHNumInc, Double nVNumInc, Double dwY0MaxRange, Double dwYMinusMaxRange)
        {
            int left = 0;
            int nWidth = rc.Width;
            int nHeight = rc.Height - 10;

            m_bFirstDraw = true;

            m_BasePoint.X = rc.Left;
            m_BasePoint.Y = rc.Bottom - 10;

            m_LastPoint.X = rc.Right;
            m_LastPoint.Y = rc.Top;

            string strHorizonNum;
            UInt64 nNum = 0;
            Double dVNum = dwYMinusMaxRange;
            int nOffset = 0;
            // Refresh repaints the group box, which wipes the earlier wave before the new grid is
            // drawn.
            gpbPreview.Refresh();
            Font objFont = new Font("Verdana", 8);
            SolidBrush fontBrush = new SolidBrush(Color.FromArgb(80, 80, 80));
            Pen pen = new Pen(Color.FromArgb(198, 198, 198), 1);
            pen.DashStyle = DashStyle.Custom;
            pen.DashPattern = new float[] { 5, 5 };
            Graphics formGraphics = gpbPreview.CreateGraphics();
            // Zero time divisions: draws one vertical and one horizontal centre line, both
            // labelled with the axis minimum, and stops.
            if (nHLineNum == 0)
            {
                formGraphics.DrawLine(pen,
                    (((rc.Right - rc.Left) / 2) + rc.Left), rc.Top,
                    (((rc.Right - rc.Left) / 2) + rc.Left), (rc.Bottom - 10));
                strHorizonNum = string.Format("{0}", dVNum);
                formGraphics.DrawString(strHorizonNum, objFont, fontBrush,
                    ((rc.Right - rc.Left) / 2) + rc.Left - 2, rc.Bottom - 10);

                formGraphics.DrawLine(pen,
                    rc.Left, (((rc.Bottom - rc.Top) / 2) + rc.Top),
                    rc.Right, (((rc.Bottom - rc.Top) / 2) + rc.Top));
                formGraphics.DrawString(strHorizonNum, objFont, fontBrush,
                   rc.Left - 7, ((rc.Bottom - rc.Top) / 2) + rc.Top - 4);
                formGraphics.Dispose();
                pen.Dispose();
                fontBrush.Dispose();
                objFont.Dispose();
                return;
            }
            strHorizonNum = string.Format("{0}", dVNum);
            formGraphics.DrawString(strHorizonNum, objFont, fontBrush, rc.Left - 5, rc.Bottom - 10);
            // Vertical lines are drawn every nWidth / nHLineNum pixels, for example 1331 / 5 =
            // 266, labelled 0, step, 2×step and so on. With more than 8 lines only every other
            // label is written. Each label shifts left 3 px per digit.
            int WebPartWidth = nWidth / nHLineNum;
            left = rc.Left;
            int i = 0;
            while (left <= rc.Right)
            {
                formGraphics.DrawLine(pen, left, rc.Top, left, rc.Bottom - 10);
                if (nNum != 0)
                {
                    nOffset = getNumSize(nNum);
                    if (nHLineNum > 8)
                    {
                        if (i % 2 != 0)
                        {
                            strHorizonNum = "";
                        }
                        else
                        {
                            strHorizonNum = string.Format("{0}", nNum);
                        }
                    }
                    else
                    {
                        strHorizonNum = string.Format("{0}", nNum);
                    }
                    formGraphics.DrawString(strHorizonNum, objFont, fontBrush, left - 3 * nOffset, rc.Bottom - 10);
                }
                else
                {
                    strHorizonNum = string.Format("{0}", nNum);
                    formGraphics.DrawString(strHorizonNum, objFont, fontBrush, left - 1, rc.Bottom - 10);
                }
                // Reads m_nHNumInc, which paintPulse also passes in as nHNumInc, so the two are
                // the same value.
                nNum += m_nHNumInc;
                left += WebPartWidth;
                i++;
            }

            // Horizontal lines are drawn from the bottom upward every nHeight / nVLineNum pixels
            // (533 / 6 = 88), labelled from the axis minimum upward by nVNumInc. The first line
            // fixes m_BasePoint.Y.
            int WebPartHeight = nHeight / nVLineNum;
            int nRealHeight = rc.Bottom - 10;
            Boolean bFirst = false;
            while (nRealHeight >= rc.Top)
            {
                if (bFirst == false)
                {
                    m_BasePoint.Y = nRealHeight;
                    bFirst = true;
                }
                formGraphics.DrawLine(pen, rc.Left, nRealHeight, rc.Right, nRealHeight);
                // Each label moves left 4 px per unit of its estimated width: the digits of the
                // whole part plus one, one more for a minus sign, and one more for a decimal point
                // on any line above the bottom.
                nOffset = getNumSize((UInt64)Math.Abs(dVNum));
                nOffset++;
                if (dVNum < 0)
                {
                    nOffset++;
                }

                strHorizonNum = string.Format("{0}", dVNum);
                if (nRealHeight != (rc.Bottom - 10) && strHorizonNum.IndexOf('.') >= 0)
                {
                    nOffset++;
                }
                formGraphics.DrawString(strHorizonNum, objFont, fontBrush, rc.Left - 5 - 4 * nOffset, nRealHeight - 4);
                dVNum += nVNumInc;
                nRealHeight -= WebPartHeight;
            }
            formGraphics.Dispose();
            pen.Dispose();
            fontBrush.Dispose();
            objFont.Dispose();
        }
        /// <summary>
        /// Counts decimal digits, with 0 counted as one digit: 250 gives 3.
        /// </summary>
        private int getNumSize(UInt64 nNum)
        {
            int nCnt = 0;
            if (nNum == 0)
            {
                return 1;
            }
            while (nNum != 0)
            {
                nCnt++;
                nNum = nNum / 10;
            }
            return nCnt;
        }

        /// <summary>
        /// Draws one point as a step: a vertical edge at the previous end from the previous level
        /// to this level, then a horizontal run at this level to this point's running time. The
        /// first point starts at the left edge with no edge. Nothing is drawn when either axis has
        /// no divisions or the span is 0.
        /// </summary>
        private void DrawPulse(SIMWaveMsg waveMsg, UInt64 uTotalCurrTime,
        Rectangle rc, Double range, Double dYMins)
        {
            if (waveMsg.bValid == false)
                return;
            if (m_nVLineNum == 0 || m_nHLineNum == 0)
                return;
            if (m_nHNumInc == 0)
                return;
            if (range == 0)
                return;
            Pen pen = new Pen(Color.Red, 1);
            Graphics formGraphics = gpbPreview.CreateGraphics();
            int nWebScale = 1;
            double interValue = waveMsg.NumSwgK;

            // Converts the running time into thousands by integer division, the same unit as
            // m_nTotalTime. Points that end within the same thousand share one x; with period 100,
            // the first nine points all end at the left edge.
            uTotalCurrTime = uTotalCurrTime / (1000);

            int nWidth = rc.Right - rc.Left;
            int nHeight = rc.Bottom - rc.Top - 10;
            int x1 = m_LastPoint.X;
            int y1 = 0;
            // Both branches compute (value − axis minimum) scaled over the full span. The height
            // is rounded down to whole grid rows (533 / 6 × 6 = 528) so levels match the drawn
            // lines. Example: value 10, minimum -5 and span 30 give 15 × 528 / 30 = 264 px above
            // the base, so y = 548 − 264 = 284.
            if (interValue > 0)
            {
                y1 = (int)(m_BasePoint.Y - ((0 - dYMins) + interValue) * (nHeight / m_nVLineNum * m_nVLineNum) / (nWebScale * range));
            }
            else
            {
                y1 = (int)(m_BasePoint.Y - (interValue - dYMins) * (nHeight / m_nVLineNum * m_nVLineNum) / (nWebScale * range));
            }
            if (!m_bFirstDraw)
            {
                formGraphics.DrawLine(pen, m_LastPoint.X, m_LastPoint.Y, x1, y1);
            }
            if (m_nTotalTime > 0)
            {
                double value = (double)(uTotalCurrTime) / (double)(m_nTotalTime);
                m_LastPoint.X = (int)(value * (uint)nWidth);
            }
            m_LastPoint.Y = y1;
            if (m_bFirstDraw)
            {
                m_bFirstDraw = false;
                x1 = m_BasePoint.X;
            }
            // x is this point's share of the total time across the width, measured from the left
            // edge: 5 of 25 over 1331 px gives 266 px.
            if (m_nTotalTime > 0)
            {
                double value = (double)(uTotalCurrTime) / (double)(m_nTotalTime);
                m_LastPoint.X = (int)(m_BasePoint.X + value * (uint)nWidth);
            }
            formGraphics.DrawLine(pen, x1, y1, m_LastPoint.X, m_LastPoint.Y);
            formGraphics.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Appends a message to log\PulseMsg.txt in the application folder, which must already
        /// exist. The format has only {0}, so each entry is the message, "\n" and the line
        /// terminator.
        /// </summary>
        public void WritePulseMsg(string msg)
        {
            string filename = Application.StartupPath + "\\log" + "\\PulseMsg.txt";
            FileStream writer = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write);
            StreamWriter sw = new StreamWriter(writer);
            sw.BaseStream.Seek(0, SeekOrigin.End);
            sw.WriteLine("{0}\n", msg, DateTime.Now);
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Truncates the log file to zero length, creating it if it does not exist.
        /// </summary>
        public void ClearPulseText()
        {
            string strFile = Application.StartupPath + "\\log" + "\\PulseMsg.txt";
            FileStream writer = new FileStream(strFile, FileMode.Create, FileAccess.Write);
            writer.Close();
        }

        /// <summary>
        /// Builds the view after the form is first displayed, so the wave drawn straight onto the
        /// group box lands on a visible surface.
        /// </summary>
        private void winFormAddSIMLoad_Shown(object sender, EventArgs e)
        {
            Fresh();
        }

        /// <summary>
        /// Restores only the first m_fOrigData.Length values, the count given at construction.
        /// Values beyond it, from loads or typing, stay in the caller's array, and m_nTransCnt
        /// keeps its latest value.
        /// </summary>
        private void winFormAddSIMLoad_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                Array.Copy(m_fOrigData, m_fData, m_fOrigData.Length);
            }
        }
    }
}
