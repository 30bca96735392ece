/*
 * Parses one cell's CSV result file into the MES parameter objects for formation (IC) and capacity
 * grading (AG, BG, DG, with SOC filled as DG). ReadCellLogFile can first copy the file to the
 * backup path and then parse the copy into rows. StepEnds reduces those rows to the last row of
 * each run of the same step, and small helpers pick the nth charge or discharge capacity, the end
 * row of a step, the median discharge voltage and time spans from these. The capacity variants
 * share ParseCapFile through TryParseCap, which turns any exception into a null result plus
 * messages, while AnalysisFormFile_IC catches on its own. A result object the caller passes in is
 * filled in place; otherwise a new one is created, and on failure result becomes null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CATL.MES.CellTest;
using Common;
using static Common.SystemSet;

namespace AutoLine
{
    /// <summary>
    /// 解析单个电芯的测试结果文件 (化成 IC / 容量 AG, BG, DG / SOC), 填 MES 上抛的参数结构;
    /// 解析前把文件备份到给出的备份路径 (上抛的 BACKUPPATH 指向它). 解析失败时结果为 null
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>电芯结果文件的一行 (一条记录)</summary>
        private class CellLogRow
        {
            /// <summary>
            /// Status is trimmed and upper-cased when read, so the two properties below test only
            /// its first letter: CC and CV count as charge, DC and DV as discharge, and an empty or
            /// other status counts as neither.
            /// </summary>
            public string Status;
            public int StepID;
            public double Current;
            public double Voltage;
            public double Capacity;
            /// <summary>
            /// Stays null when column 9 does not parse; Minutes then returns 0 for any span that
            /// uses it.
            /// </summary>
            public DateTime? Time;
            public double Temp;
            public bool IsCharge { get { return Status.StartsWith("C"); } }
            public bool IsDisCharge { get { return Status.StartsWith("D"); } }
        }

        // The file is the per-cell CSV that LoadFormTestData/LoadDcrTestData read from the same folder
        // (row 1 header; col 2 status CC/CV/DC/DV, 4 step, 5 current, 6 voltage, 7 capacity, 9 time, 11 temp, 12 in aging modes).
        private List<CellLogRow> ReadCellLogFile(string strFile, string strBackupFile)
        {
            // The copy is made only when a backup path is given and differs case-insensitively
            // from the source; otherwise the source is parsed in place.
            if (!string.IsNullOrWhiteSpace(strBackupFile) && !string.Equals(strFile, strBackupFile, StringComparison.OrdinalIgnoreCase))
            {
                // The data file is copied to the backup file that BACKUPPATH names to the MES, and parsed from there ("用的备份文件进行解析")
                string strDir = Path.GetDirectoryName(strBackupFile);
                if (!string.IsNullOrEmpty(strDir))
                {
                    // Skipped when the backup path is a bare file name with no directory part.
                    Directory.CreateDirectory(strDir);
                }
                // Overwrites an existing backup, so a re-parse always works on a fresh copy.
                File.Copy(strFile, strBackupFile, true);
                strFile = strBackupFile;
            }
            CsvStreamReader reader = new CsvStreamReader(strFile);
            // Eleven columns are required because temperature falls back to column 11; the check
            // runs before any row is read.
            if (reader.ColCount < 11)
            {
                throw new Exception(string.Format(Common.Resource.Resource2.LoadFormTestDataCsvColLess, strFile, 11));
            }
            // The aging line modes read temperature from column 12, but only when the file has a
            // 12th column; otherwise column 11 is used.
            int colTemp = (StartModee == StartMode.MIAgeAutoLine || StartModee == StartMode.IagingAutoLineNRX || StartModee == StartMode.MIAgeAutoLineCRX) && reader.ColCount >= 12 ? 12 : 11;
            List<CellLogRow> rows = new List<CellLogRow>();
            // Row 1 is the header, so data rows run from 2 through RowCount inclusive.
            for (int i = 2; i <= reader.RowCount; i++)
            {
                int step;
                // Rows whose step column is not an integer are dropped entirely, so they affect
                // neither the step ends nor the first and last voltages.
                if (!int.TryParse(reader[i, 4], out step))
                {
                    continue;
                }
                CellLogRow row = new CellLogRow();
                row.Status = (reader[i, 2] ?? string.Empty).Trim().ToUpper();
                row.StepID = step;
                // A failed parse leaves 0 in the field instead of rejecting the row.
                double.TryParse(reader[i, 5], out row.Current);
                double.TryParse(reader[i, 6], out row.Voltage);
                double.TryParse(reader[i, 7], out row.Capacity);
                double.TryParse(reader[i, colTemp], out row.Temp);
                DateTime t;
                if (DateTime.TryParse(reader[i, 9], out t))
                {
                    row.Time = t;
                }
                rows.Add(row);
            }
            // This throw guarantees that the callers' rows[0] and ends[ends.Count - 1] never index
            // an empty list.
            if (rows.Count == 0)
            {
                throw new Exception(string.Format("{0} 没有测试数据", strFile));
            }
            return rows;
        }

        /// <summary>各工步的最后一条记录, 按工步出现顺序</summary>
        private static List<CellLogRow> StepEnds(List<CellLogRow> rows)
        {
            List<CellLogRow> ends = new List<CellLogRow>();
            for (int i = 0; i < rows.Count; i++)
            {
                // Only a change between adjacent rows ends a step: steps 1,1,2,2,2,1 give ends at
                // indexes 1, 4 and 5, so step 1 gets two entries.
                if (i == rows.Count - 1 || rows[i + 1].StepID != rows[i].StepID)
                {
                    ends.Add(rows[i]);
                }
            }
            return ends;
        }

        // xxC<n>/xxD<n> = capacity of the n-th (from 0) charge/discharge step, 0 when the file has fewer
        private static double NthCap(List<CellLogRow> ends, bool bCharge, int n)
        {
            // Charge or discharge ends are taken in file order: with ends C,D,C,D and n = 1 for
            // charge, the second C is returned; an n past the count gives 0.
            CellLogRow r = ends.Where(e => bCharge ? e.IsCharge : e.IsDisCharge).Skip(n).FirstOrDefault();
            return r == null ? 0 : r.Capacity;
        }

        private static CellLogRow EndOfStep(List<CellLogRow> ends, int nStep)
        {
            // If a step number recurs after another step, its latest run wins; null when the step
            // never appears.
            return ends.LastOrDefault(e => e.StepID == nStep);
        }

        // MV = 中值电压 (as the 015 export names it): the median voltage of the last discharge step's records
        private static double MedianDisVoltage(List<CellLogRow> rows)
        {
            CellLogRow lastDis = rows.LastOrDefault(r => r.IsDisCharge);
            if (lastDis == null)
            {
                return 0;
            }
            // All rows carrying the last discharge step's number are included, even separate runs
            // of it; the list cannot be empty because lastDis itself matches.
            List<double> v = rows.Where(r => r.StepID == lastDis.StepID).Select(r => r.Voltage).OrderBy(x => x).ToList();
            // For even counts this is the upper middle value: sorted 3.1, 3.2, 3.3, 3.4 gives
            // index 2, which is 3.3.
            return v[v.Count / 2];
        }

        private static double Minutes(DateTime? from, DateTime? to)
        {
            // Rounded to two decimals; 0 when either time is missing, and negative if the later
            // timestamp is earlier.
            return (from.HasValue && to.HasValue) ? Math.Round((to.Value - from.Value).TotalMinutes, 2) : 0;
        }

        // The channel is field 3 of the file name (barcode_x_x_chl...), as the callers and LoadDcrTestData split it
        private static int CellNoFromName(string strFile)
        {
            string[] parts = Path.GetFileName(strFile).Split('_');
            int n = 0;
            if (parts.Length > 3)
            {
                // For ABC_1_2_7_x.csv the parts are ABC, 1, 2, 7, x.csv, so 7 is returned; fewer
                // than four parts or a non-numeric field gives 0.
                int.TryParse(parts[3], out n);
            }
            return n;
        }

        // Capacity grading values, shared by AG/BG/DG/SOC: FV = first record's voltage, LV = last voltage, LC = last
        // step's capacity, STEP = last step reached (callers compare it with the step file's count), CAPAC = capacity at
        // the step number the caller passes (as LoadFormTestData's CAPAC4/CAPAC7 take steps 4/7), TEMP = last temperature.
        private class CapValues
        {
            public int CellNo, Step;
            /// <summary>
            /// Five charge and four discharge slots, matching the C0 to C4 and D0 to D3 fields the
            /// callers copy.
            /// </summary>
            public double[] C = new double[5], D = new double[4];
            public double FV, LV, LC, Capac, MV, Temp, D4Vol;
        }

        private CapValues ParseCapFile(string strFile, string strBackupFile, int nProcessStep)
        {
            List<CellLogRow> rows = ReadCellLogFile(strFile, strBackupFile);
            List<CellLogRow> ends = StepEnds(rows);
            CapValues v = new CapValues();
            v.CellNo = CellNoFromName(strFile);
            // The highest step number, not the last row's step, so a file that ends in a
            // lower-numbered step still reports the highest step reached.
            v.Step = rows.Max(r => r.StepID);
            for (int n = 0; n < v.C.Length; n++) v.C[n] = NthCap(ends, true, n);
            for (int n = 0; n < v.D.Length; n++) v.D[n] = NthCap(ends, false, n);
            v.FV = rows[0].Voltage;
            v.LV = rows[rows.Count - 1].Voltage;
            v.LC = ends[ends.Count - 1].Capacity;
            CellLogRow processEnd = EndOfStep(ends, nProcessStep);
            // A process step absent from the file yields 0 rather than failing the parse.
            v.Capac = processEnd == null ? 0 : processEnd.Capacity;
            v.MV = MedianDisVoltage(rows);
            v.Temp = rows[rows.Count - 1].Temp;
            CellLogRow s4 = EndOfStep(ends, 4);
            // Computed for every variant, but only the DG mapping copies it.
            v.D4Vol = s4 == null ? 0 : s4.Voltage;
            return v;
        }

        /// <summary>
        /// 解析化成文件 (ParseICLogFile)
        /// </summary>
        public void AnalysisFormFile_IC(int nFixtureID, string strFile, string strBackupFile, ref CellICTestParams result, out string strMsg, out string strExMsg)
        {
            strMsg = string.Empty;
            strExMsg = string.Empty;
            try
            {
                List<CellLogRow> rows = ReadCellLogFile(strFile, strBackupFile);
                List<CellLogRow> ends = StepEnds(rows);
                // A caller-supplied object is filled in place; on failure the catch still replaces
                // result with null.
                CellICTestParams p = result ?? new CellICTestParams();
                p.CellNo = CellNoFromName(strFile);
                p.STEP = rows.Max(r => r.StepID);
                p.ICC0 = NthCap(ends, true, 0);
                // The eleventh charge step end; 0 when the file has fewer charge steps.
                p.ICC10 = NthCap(ends, true, 10);
                // ICFV/ICLV = first/last record's voltage, ICLCC = capacity of the last CC charge step
                p.ICFV = rows[0].Voltage;
                p.ICLV = rows[rows.Count - 1].Voltage;
                // An exact match, so CV rows and other statuses starting with C are not considered
                // here.
                CellLogRow lastCC = ends.LastOrDefault(e => e.Status == "CC");
                p.ICLCC = lastCC == null ? 0 : lastCC.Capacity;
                // S<n>VOL / S3FLC = end voltage of step n / last current of step 3
                CellLogRow s2 = EndOfStep(ends, 2), s3 = EndOfStep(ends, 3), s4 = EndOfStep(ends, 4);
                p.S2VOL = s2 == null ? 0 : s2.Voltage;
                p.S4VOL = s4 == null ? 0 : s4.Voltage;
                p.S3FLC = s3 == null ? 0 : s3.Current;
                // TCCCV / CCCCV = time (min) / capacity of the constant-voltage charge that follows the CC charge
                List<CellLogRow> cv = rows.Where(r => r.Status == "CV").ToList();
                // Spans from the first CV row to the last CV row in the whole file, including any
                // steps between them when there is more than one CV run.
                p.TCCCV = cv.Count == 0 ? 0 : Minutes(cv[0].Time, cv[cv.Count - 1].Time);
                // Sums the end capacity of every CV run, one value per run as StepEnds splits
                // them.
                p.CCCCV = ends.Where(e => e.Status == "CV").Sum(e => e.Capacity);
                p.FIRST_TEMP = rows[0].Temp;
                p.MAX_TEMP = rows.Max(r => r.Temp);
                p.FOURTHTEMP = s4 == null ? 0 : s4.Temp;
                // IC_TIME = whole formation time, STEP_TIME = time of the last step (minutes, like the 015 export)
                p.IC_TIME = Minutes(rows[0].Time, rows[rows.Count - 1].Time);
                int nLast = rows[rows.Count - 1].StepID;
                // First scans from the start of the file, so if the last step number also occurred
                // earlier, the span starts at that earlier run.
                p.STEP_TIME = Minutes(rows.First(r => r.StepID == nLast).Time, rows[rows.Count - 1].Time);
                result = p;
                strMsg = "OK";
            }
            catch (Exception ex)
            {
                result = null;
                strMsg = string.Format("夹具{0}解析化成文件{1}失败", nFixtureID, strFile);
                strExMsg = ex.Message;
                LogFile.LogErr(strMsg + ":" + ex);
            }
        }

        /// <summary>解析容量文件 AG (ParseAGLogFile)</summary>
        public void AnalysisCapFile_AG(string strFile, string strBackupFile, int nProcessStep, ref CellAGTestParams result, out string strMsg, out string strExMsg)
        {
            // On failure TryParseCap has already set both messages and logged the exception, so
            // only result needs clearing.
            CapValues v = TryParseCap(strFile, strBackupFile, nProcessStep, out strMsg, out strExMsg);
            if (v == null)
            {
                result = null;
                return;
            }
            CellAGTestParams p = result ?? new CellAGTestParams();
            p.CellNo = v.CellNo; p.STEP = v.Step;
            p.AGC0 = v.C[0]; p.AGC1 = v.C[1]; p.AGC2 = v.C[2]; p.AGC3 = v.C[3]; p.AGC4 = v.C[4];
            p.AGD0 = v.D[0]; p.AGD1 = v.D[1]; p.AGD2 = v.D[2]; p.AGD3 = v.D[3];
            p.AGFV = v.FV; p.AGLC = v.LC; p.AGLV = v.LV; p.CAPAC = v.Capac; p.MV = v.MV; p.TEMP = v.Temp;
            result = p;
        }

        /// <summary>解析容量文件 BG (ParseBGLogFile)</summary>
        public void AnalysisCapFile_BG(string strFile, string strBackupFile, int nProcessStep, ref CellBGTestParams result, out string strMsg, out string strExMsg)
        {
            CapValues v = TryParseCap(strFile, strBackupFile, nProcessStep, out strMsg, out strExMsg);
            if (v == null)
            {
                result = null;
                return;
            }
            CellBGTestParams p = result ?? new CellBGTestParams();
            p.CellNo = v.CellNo; p.STEP = v.Step;
            p.BGC0 = v.C[0]; p.BGC1 = v.C[1]; p.BGC2 = v.C[2]; p.BGC3 = v.C[3]; p.BGC4 = v.C[4];
            p.BGD0 = v.D[0]; p.BGD1 = v.D[1]; p.BGD2 = v.D[2]; p.BGD3 = v.D[3];
            p.BGFV = v.FV; p.BGLC = v.LC; p.CAPAC = v.Capac; p.MV = v.MV; p.TEMP = v.Temp;
            result = p;
        }

        /// <summary>解析容量文件 DG (ParseDGLogFile)</summary>
        public void AnalysisCapFile_DG(string strFile, string strBackupFile, int nProcessStep, ref CellDGTestParams result, out string strMsg, out string strExMsg)
        {
            CapValues v = TryParseCap(strFile, strBackupFile, nProcessStep, out strMsg, out strExMsg);
            if (v == null)
            {
                result = null;
                return;
            }
            CellDGTestParams p = result ?? new CellDGTestParams();
            p.CellNo = v.CellNo; p.STEP = v.Step;
            p.DGC0 = v.C[0]; p.DGC1 = v.C[1]; p.DGC2 = v.C[2]; p.DGC3 = v.C[3]; p.DGC4 = v.C[4];
            p.DGD0 = v.D[0]; p.DGD1 = v.D[1]; p.DGD2 = v.D[2]; p.DGD3 = v.D[3];
            p.DGFV = v.FV; p.DGLC = v.LC; p.DGLV = v.LV; p.D4VOL = v.D4Vol; p.CAPAC = v.Capac; p.TEMP = v.Temp;
            result = p;
        }

        // The SOC file fills the DG structure, so it is parsed as the DG file
        public void AnalysisSOCFile(string strFile, string strBackupFile, int nProcessStep, ref CellDGTestParams result, out string strMsg, out string strExMsg)
        {
            // The same parse is reused for the SOC file, so it reports the same messages as the DG
            // file.
            AnalysisCapFile_DG(strFile, strBackupFile, nProcessStep, ref result, out strMsg, out strExMsg);
        }

        private CapValues TryParseCap(string strFile, string strBackupFile, int nProcessStep, out string strMsg, out string strExMsg)
        {
            strExMsg = string.Empty;
            // Exceptions from copying, reading or the empty-file and column checks all land in the
            // catch, which gives the caller a null result and the file name in strMsg.
            try
            {
                CapValues v = ParseCapFile(strFile, strBackupFile, nProcessStep);
                strMsg = "OK";
                return v;
            }
            catch (Exception ex)
            {
                strMsg = string.Format("解析容量文件{0}失败", strFile);
                strExMsg = ex.Message;
                LogFile.LogErr(strMsg + ":" + ex);
                return null;
            }
        }
    }
}
