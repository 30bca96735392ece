/*
 * Loads a step program (Step) for a fixture from local files and decides whether the run may go on
 * after a step check. GetStepToDir finds a directory through GetStepDir and then reads it in the
 * format of the configured template. The normal template picks the single XML file that passes the
 * checks and merges it (GetLocalStepPath, GetLocalStepToDir). The customized template parses a
 * single CSV file row by row into step items before merging them. GetLocalStepToFile and
 * GetLocalStepFilePath serve the MES, PLC and WCF loaders, which get a path elsewhere and store it
 * in fix.strStepilePath, the field StepCheck later examines.
 */
using Common;
using static Common.AutoLinePlusConfig;
using Common.IoDirFile;
using static Common.Log;
using Common.Resource;
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Offer.StepCom;
using AutoLineLogistics.Static;
using System;
using System.Collections.Generic;
using System.IO;

namespace AutoLineLogistics.Process.GetStep
{
    /// <summary>
    /// 读取本地工步
    /// </summary>
    public static class LocalStep
    {
        /// <summary>
        /// 获取某目录下的工步
        /// </summary>
        /// <param name="fix">工位</param>
        /// <returns>工步对象</returns>
        public static Step GetStepToDir(FixStatusPlus fix)
        {
            // Any exception thrown below is logged and shown as a tip, and the caller receives
            // null instead; GetLocalStepPath finding zero or several matching files is one such
            // case.
            try
            {
                string strDir;
                // GetStepDir has already sent a tip when it fails, so this returns null without
                // another message.
                if (!GetStepDir(fix, ConfigVariable.Instance.ConfigPlus.GetStepMethodOfObta, out strDir))
                    return null;

                // The configured template decides the format: the normal template reads XML
                // through GetLocalStepToDir, and the customized one reads CSV through
                // GetStep_DalronoCustomize. Any other value gets the error tip below.
                if (ConfigVariable.Instance.ConfigPlus.GetStepTemplateContent == GetTemplate.GetStepTemplate.正常工步模板)
                    return GetLocalStepToDir(fix, strDir);

                if (ConfigVariable.Instance.ConfigPlus.GetStepTemplateContent == GetTemplate.GetStepTemplate.深圳比得定制工步模板)
                    return GetStep_DalronoCustomize(fix, strDir);

                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, Resource.ProductionLineConfigurationIsNotContentSelectionProcessTemplates);
                return null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetStep Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, Resource.GetAnExceptionProcessStep + ":" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取工步目录
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="t">获取工步的方式</param>
        /// <param name="strDir"></param>
        /// <returns></returns>
        public static bool GetStepDir(FixStatusPlus fix, MethodOfObta.GetStepTheWay t, out string strDir)
        {
            // strDir starts empty, so a way other than the two handled below ends in the
            // empty-directory error and returns false.
            strDir = "";

            if (t == MethodOfObta.GetStepTheWay.统一目录)
                strDir = ConfigVariable.Instance.ConfigPlus.LocalStepPath;

            if (t == MethodOfObta.GetStepTheWay.每工位目录)
            {
                // A fixture with no configured folder gets the shared LocalStepPath written into
                // dicFixStepPath. This changes the configuration dictionary, and later lookups for
                // that fixture get the same default.
                if (!ConfigVariable.Instance.ConfigPlus.dicFixStepPath.ContainsKey(fix.FixtureID))
                    ConfigVariable.Instance.ConfigPlus.dicFixStepPath[fix.FixtureID] = ConfigVariable.Instance.ConfigPlus.LocalStepPath;//如果对应的工位文件夹名未配置，则取默认目录名

                strDir = ConfigVariable.Instance.ConfigPlus.dicFixStepPath[fix.FixtureID];
            }

            string strDirLess = DirComUse.GetDir_LessSR(strDir);//处理不存在的'\\'，\后面加\

            // Both error tips quote strDir as configured, not the normalized strDirLess that is
            // actually tested.
            if (string.IsNullOrWhiteSpace(strDirLess))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource1.DirectoryCanNotBeEmpty, strDir));
                return false;
            }

            // Only existence is tested here; the files inside are examined later by the loader.
            if (!System.IO.Directory.Exists(strDirLess))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource1.DirectoryDirectoryDoesNotExist, strDir));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取工步路径
        /// </summary>
        /// <param name="fix">工位</param>
        /// <param name="DirPath">工步目录</param>
        /// <param name="Prt">传出：使用的工艺流程防护参数</param>
        /// <param name="searchCnd"></param>
        /// <returns></returns>
        public static string GetLocalStepPath(FixStatusPlus fix, string DirPath, out StepAtlPrt Prt, string searchCnd = "*.xml")
        {
            // The retest protection set is requested only when the fixture is a retest and the
            // configuration enables it; otherwise the normal set is used.
            bool UseRetestPrt = false;
            if (fix.Retest && ConfigVariable.Instance.ConfigPlus.IsRetestUseRetestPrt)
                UseRetestPrt = true;//启用复测防护

            // The first device ID selects the port passed to GetStepAtlPrt.
            ushort tsPort = (ushort)fix.ListDevID[0];//数据显示端口放第一个
            Prt = StepComAtlPrt.GetStepAtlPrt(Other.GetIsFrom(fix), ConfigVariable.Instance.SysConfig.AtlPrtApplyToAll, tsPort, UseRetestPrt);//工艺流程防护参数
            //获取目录
            DirectoryInfo StepDirinfo = new DirectoryInfo(DirPath);
            // A missing directory throws rather than returning null; GetStepToDir's catch turns it
            // into a tip.
            if (!StepDirinfo.Exists)
                throw new Exception(string.Format(Resource1.DirectoryDirectoryDoesNotExist, DirPath));

            //搜索文件
            List<string> ls = new List<string>();
            // A file that fails either check is skipped with a warning instead of aborting, so a
            // directory holding one valid and one invalid XML still yields the valid one.
            foreach (var item in DirComUse.GetFiles(DirPath, searchCnd))
            {
                //工艺类型校验
                string ErrStr;
                // The process-type check runs only while anti_IsProcessTypeDefensive is false;
                // setting that flag lets every file through this check.
                if (!ConfigVariable.Instance.ConfigPlus.anti_IsProcessTypeDefensive && !StepComDefensive.ProcessTypeDefensive(item.FullName, Prt, out ErrStr))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.WARN, ErrStr);
                    continue;//工艺类型检验不通过，跳过
                }
                //步骤数校验
                int NumberbySteps;
                int FileNumberOfSteps;
                // Likewise, the step-count check runs only while anti_IsCheckNumberSteps is false;
                // both counts it reports go into the warning text.
                if (!ConfigVariable.Instance.ConfigPlus.anti_IsCheckNumberSteps && !StepComDefensive.JudgeStepNum(item.FullName, out NumberbySteps, out FileNumberOfSteps))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.WARN, string.Format(Resource2.ProcessStepNumberMarksTheFileNameAnTheNumberOfProcessStepXmlInconsistencies, FileNumberOfSteps, NumberbySteps));
                    continue;//步骤数校验
                }
                ls.Add(item.FullName);
            }
            // Exactly one file must survive filtering. Two or more throw with all their names
            // joined by commas, and none throws a not-found error.
            if (ls.Count > 1)
                throw new Exception(string.Format(Resource2.DirExistMultiXml, DirPath, string.Join(",", ls)));
            if (ls.Count < 1)
                throw new Exception(string.Format(Resource1.DirNotExistXml, DirPath));

            return ls[0];
        }

        /// <summary>
        /// 获取工步目录
        /// </summary>
        /// <param name="fix">工位</param>
        /// <param name="DirPath">工步目录</param>
        /// <param name="searchCnd"></param>
        /// <returns>工步对象</returns>
        public static Step GetLocalStepToDir(FixStatusPlus fix, string DirPath, string searchCnd = "*.xml")
        {
            StepAtlPrt Prt;
            // GetLocalStepPath throws on any failure, so only a successful file selection reaches
            // the merge.
            string Path = GetLocalStepPath(fix, DirPath, out Prt, searchCnd);
            StepComMerge com = new StepComMerge();
            // Merge receives the XML path, the retest flag, the protection parameters and the
            // system settings; a null result skips the success tip.
            Step st = com.Merge(Path, fix.Retest, Prt, ConfigVariable.Instance.SysConfig.sysSet);
            if (st != null)
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MESSAGE, string.Format(Resource1.GetCompleteProcessStep, Path));
            // The path is stored even when Merge returned null.
            fix.strStepilePath = Path;//保存标准源文件的路径
            return st;
        }

        /// <summary>
        /// These are the column positions of the customized CSV, numbered from 1 to match the
        /// reader's indexing, where row 1 and column 1 are the first cells.
        /// DalronoCustomizeStepColText gives the header text each position must carry.
        /// </summary>
        private enum DalronoCustomizeStepCol : int
        {
            Workstep = 1,
            Process,
            Setcurrent,
            Setvoltage,
            Cutoffcurrent,
            Cutoffvoltage,
            Cutoffcapacity,
            Time,
            TimeUnit,
            Pressure,
            Temperature,
            Cycles,
            Uppertemperaturelimit,
            Changethetime,
        }

        /// <summary>
        /// Builds a Step from the only CSV file in the directory. Row 1 must hold the fourteen
        /// expected headers, and each later row becomes one step item. A pressure-adjust item is
        /// inserted before any row whose pressure differs from the previous one. Format errors
        /// found by the checks below are reported as tips and give null.
        /// </summary>
        public static Step GetStep_DalronoCustomize(FixStatusPlus fix, string strDirLess)
        {
            //文件
            string[] strFiles = Directory.GetFiles(strDirLess, "*.csv");
            // Exactly one CSV is accepted; several files or none are errors.
            if (strFiles.Length > 1)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource1.DirectoryPluralityCsvFile, strDirLess));
                return null;
            }
            if (strFiles.Length < 1)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource1.DirectoryNotFoundCsvFile, strDirLess));
                return null;
            }

            //文件校验完成，读取工步
            string strFile = strFiles[0];
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MESSAGE, string.Format(Resource1.CsvLoadingProcessStepPath, strFile));

            CsvStreamReader csv = new CsvStreamReader(strFile);
            // Fewer than 14 columns means a template column is missing, so the file is rejected
            // before any header is compared.
            if (csv.ColCount < 14)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource1.ProcessStepTheContentIsLessThanTheNumberOfColumns1 + "14", strFile));
                return null;
            }

            //检查列名合不合法
            bool Iserr = false;
            // Every column is compared and every mismatch reported before failing. A column beyond
            // the fourteenth maps to no enum case, so the header text expected for it is empty.
            for (int i = 1; i <= csv.ColCount; i++)
            {
                string CsvFileColName = csv[1, i];
                string ModelColName = DalronoCustomizeStepColText((DalronoCustomizeStepCol)i);
                if (CsvFileColName != ModelColName)
                {
                    Iserr = true;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(ResourceN.ColumnProcessStepCsvFileTheActualColumnNameTemplateDefinesTheColumnNameInconsistency, i, CsvFileColName, ModelColName));
                }
            }

            if (Iserr)
                return null;

            bool Isillegal = false;
            Step step = new Step();
            // i_id numbers both the row steps and the inserted pressure-adjust steps, so IDs run
            // consecutively through step.ListStep.
            int i_id = 1;
            int Number = 0;
            double currPressF = -1995.02;//如果传入的此参数等于现有压力，跳过。初始化为一个不可能的值-1995.02
            // Data start at row 2, and Number is the sequence number expected there: the first
            // data row must hold 1, the second 2, and so on.
            for (int i = 2; i <= csv.RowCount; i++)
            {
                Number = i - 1;
                StepItem p = new StepItem();//工步
                p.Prt.recordTime = ConfigVariable.Instance.SysConfig.sysSet.DefaultRecordTime.ToString();//初始化记录时间为系统配置参数中的默认值

                string strNumber = csv[i, 1];
                int getNumber = 0;
                // A non-numeric or out-of-order sequence cell stops parsing at once with null,
                // unlike the numeric value cells below.
                if (!int.TryParse(strNumber, out getNumber))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource1.ReadsTheFirstProcessStepOfTheProcessStepNumberIsMalformed, Number));
                    return null;
                }
                if (getNumber != Number)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource2.ReadsTheFirstProcessStepOfTheProcessStepSequenceNumbersIncorrectValueOf, Number, getNumber));
                    return null;
                }

                string strWorkstep = csv[i, 2];
                // The text 静置 is mapped directly. Any other text goes through
                // StepType.GetStepType, and a result of 0 means it is not recognized and aborts
                // the parse.
                if (strWorkstep == "静置")
                    p.StepTypee = StepType.type.静置;
                else
                {
                    p.StepTypee = StepType.GetStepType(strWorkstep);
                    if (p.StepTypee == 0)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(ResourceN.RanksValueCanNotBeConvertedToTheCorrespondingProcessStep, i, 1, strWorkstep));
                        return null;
                    }
                }

                // GetStepCsvValues records an unparsable cell in Isillegal without stopping, so
                // every bad cell of every row is reported before the null return after the loop.
                double value = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Setcurrent, fix.FixtureID, ref Isillegal);
                double.TryParse(csv[i, 3], out value);//设定电流
                // A zero value leaves the limit at its default. Non-zero values are taken as mA
                // here, mV for voltages, mAh for capacity and S for time, and
                // SystemUnit.ToBaseValueStr converts them to a base-unit string.
                if (value != 0) p.Limit.limitCurr = SystemUnit.ToBaseValueStr(value.ToString(), Unit.UnitIndex.mA);

                value = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Setvoltage, fix.FixtureID, ref Isillegal);
                double.TryParse(csv[i, 4], out value);//设定电压
                if (value != 0) p.Limit.limitVolt = SystemUnit.ToBaseValueStr(value.ToString(), Unit.UnitIndex.mV);

                value = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Cutoffcurrent, fix.FixtureID, ref Isillegal);
                double.TryParse(csv[i, 5], out value);//截至电流
                if (value != 0) p.Limit.cutoffCurr = SystemUnit.ToBaseValueStr(value.ToString(), Unit.UnitIndex.mA);

                value = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Cutoffvoltage, fix.FixtureID, ref Isillegal);
                double.TryParse(csv[i, 6], out value);//截至电压
                if (value != 0) p.Limit.cutoffVolt = SystemUnit.ToBaseValueStr(value.ToString(), Unit.UnitIndex.mV);

                value = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Cutoffcapacity, fix.FixtureID, ref Isillegal);
                if (value != 0) p.Limit.limitCap = SystemUnit.ToBaseValueStr(value.ToString(), Unit.UnitIndex.mAh);//截止容量

                value = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Time, fix.FixtureID, ref Isillegal);
                if (value != 0) p.Limit.limitTime = SystemUnit.ToBaseValueStr(value.ToString(), Unit.UnitIndex.S);//时间

                // Pressure is compared with the pressure of the last inserted adjust step. The
                // first row differs from the initial currPressF, so the program opens with an
                // adjust step.
                double pressure = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Pressure, fix.FixtureID, ref Isillegal);
                if (pressure != currPressF)
                {
                    //变化压力
                    StepItem desModefiPress = new StepItem();//修改压力工步
                    // The adjust step takes the next ID before the row's own step. For rows with
                    // pressures 1.25, 1.25 and 2.0, the IDs are adjust 1, step 2, step 3, adjust
                    // 4, step 5.
                    desModefiPress.StepID = i_id++;
                    desModefiPress.StepTypee = StepType.type.调压;
                    desModefiPress.Prt.recordTime = ConfigVariable.Instance.SysConfig.sysSet.DefaultRecordTime.ToString();//初始化记录时间为系统配置参数中的默认值
                    // The adjust step reuses the row's time limit.
                    desModefiPress.Limit.limitTime = p.Limit.limitTime;
                    ControlStep cs = new ControlStep();
                    cs.ControlType = ControlStep.CtrlType.调压;
                    // The pressure is scaled by 10 and truncated toward zero: 1.25 becomes 12.5,
                    // then 12, stored as 12.0f.
                    cs.PressChangeF = (float)((int)(pressure * 10.0));
                    desModefiPress.Limit.ctrlValue = cs;
                    step.ListStep.Add(desModefiPress);
                    currPressF = pressure;
                }

                p.StepID = i_id++;
                step.ListStep.Add(p);
            }
            // Illegal numeric cells abort only here, after all rows have been reported.
            if (Isillegal)
                return null;

            StepItem pEnd = new StepItem();//结束工步
            // With the five items of the example above, i_id is 6 at this point and the end step
            // gets ID 7.
            pEnd.StepID = i_id + 1;
            pEnd.StepTypee = StepType.type.正常结束;
            step.ListStep.Add(pEnd);

            //完成工步构造
            Isillegal = false;
            // Isillegal is reused here as the retest-protection flag for GetStepAtlPrt, under the
            // same rule as in GetLocalStepPath.
            if (fix.Retest && ConfigVariable.Instance.ConfigPlus.IsRetestUseRetestPrt)
                Isillegal = true;//启用复测防护

            ushort tsPort = (ushort)fix.ListDevID[0];//数据显示端口放第一个
            StepAtlPrt Prt = StepComAtlPrt.GetStepAtlPrt(Other.GetIsFrom(fix), ConfigVariable.Instance.SysConfig.AtlPrtApplyToAll, tsPort, Isillegal);//工艺流程防护参数
            StepComMerge com = new StepComMerge();
            // The built step list goes to MergeStep with the CSV path, retest flag, protection
            // parameters and system settings, the same inputs Merge receives for XML files.
            step = com.MergeStep(step, strFile, fix.Retest, Prt, ConfigVariable.Instance.SysConfig.sysSet);

            fix.strStepilePath = strFile;//保存标准源文件的路径

            return step;
        }

        /// <summary>
        /// Parses one cell chosen by row and enum column. On failure it reports the row and column,
        /// sets Isillegal and returns 0, which the limit setters skip.
        /// </summary>
        private static double GetStepCsvValues(CsvStreamReader csv, int Rows, DalronoCustomizeStepCol t, int fixID, ref bool Isillegal)
        {
            double value = 0;
            if (!double.TryParse(csv[Rows, (int)t], out value))
            {
                ConfigVariable.Instance.logInfo.SendTip(fixID, Leaver.ERROR, string.Format(Resource2.RanksTheValueOfTheIllegalCanNotResolve, Rows, (int)t));
                Isillegal = true;
            }
            return value;
        }

        /// <summary>
        /// 每个工步列的含义
        /// </summary>
        /// <returns></returns>
        private static string DalronoCustomizeStepColText(DalronoCustomizeStepCol t)
        {
            // Values outside the enum fall through the switch and return the empty string.
            string tStr = "";
            switch (t)
            {
                case DalronoCustomizeStepCol.Workstep:
                    tStr = "工步";
                    break;
                case DalronoCustomizeStepCol.Process:
                    tStr = "工艺";
                    break;
                case DalronoCustomizeStepCol.Setcurrent:
                    tStr = "设定电流";
                    break;
                case DalronoCustomizeStepCol.Setvoltage:
                    tStr = "设定电压";
                    break;
                case DalronoCustomizeStepCol.Cutoffcurrent:
                    tStr = "截止电流";
                    break;
                case DalronoCustomizeStepCol.Cutoffvoltage:
                    tStr = "截止电压";
                    break;
                case DalronoCustomizeStepCol.Cutoffcapacity:
                    tStr = "截止容量";
                    break;
                case DalronoCustomizeStepCol.Time:
                    tStr = "时间";
                    break;
                case DalronoCustomizeStepCol.TimeUnit:
                    tStr = "时间单位";
                    break;
                case DalronoCustomizeStepCol.Pressure:
                    tStr = "压力";
                    break;
                case DalronoCustomizeStepCol.Temperature:
                    tStr = "温度";
                    break;
                case DalronoCustomizeStepCol.Cycles:
                    tStr = "循环次数";
                    break;
                case DalronoCustomizeStepCol.Uppertemperaturelimit:
                    tStr = "温度上限";
                    break;
                case DalronoCustomizeStepCol.Changethetime:
                    tStr = "修改时间";
                    break;
            }
            return tStr;
        }

        /// <summary>
        /// 获得本地单文件的工步
        /// </summary>
        /// <returns>工步对象</returns>
        public static Step GetLocalStepToFile(FixStatusPlus fix, string xmlPath)
        {
            // Unlike GetLocalStepPath, which skips a failing file, this loader throws on a missing
            // file and on either failed check, leaving the caller's catch to report it. Setting
            // fix.strStepilePath is left to the caller.
            if (!File.Exists(xmlPath))
                throw new Exception(string.Format(Resource1.FileNotExist,xmlPath));

            bool Isillegal = false;
            if (fix.Retest && ConfigVariable.Instance.ConfigPlus.IsRetestUseRetestPrt)
                Isillegal = true;//启用复测防护

            ushort tsPort = (ushort)fix.ListDevID[0];//数据显示端口放第一个
            StepAtlPrt Prt = StepComAtlPrt.GetStepAtlPrt(Other.GetIsFrom(fix), ConfigVariable.Instance.SysConfig.AtlPrtApplyToAll, tsPort, Isillegal);//工艺流程防护参数
            //工艺类型校验
            string ErrStr;
            if (!ConfigVariable.Instance.ConfigPlus.anti_IsProcessTypeDefensive && !StepComDefensive.ProcessTypeDefensive(xmlPath, Prt, out ErrStr))
                throw new Exception(ErrStr);
            //步骤数校验
            int NumberbySteps;
            int FileNumberOfSteps;
            if (!ConfigVariable.Instance.ConfigPlus.anti_IsCheckNumberSteps && !StepComDefensive.JudgeStepNum(xmlPath, out NumberbySteps, out FileNumberOfSteps))
                throw new Exception(string.Format(Resource2.ProcessStepNumberMarksTheFileNameAnTheNumberOfProcessStepXmlInconsistencies, FileNumberOfSteps, NumberbySteps));//步骤数校验

            StepComMerge com = new StepComMerge();
            Step st = com.Merge(xmlPath, fix.Retest, Prt, ConfigVariable.Instance.SysConfig.sysSet);
            if (st != null)
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MESSAGE, string.Format(Resource1.GetCompleteProcessStep, xmlPath));
            return st;
        }

        /// <summary>
        /// 获得本地单文件的工步路径
        /// </summary>
        /// <returns>工步路径</returns>
        public static string GetLocalStepFilePath(FixStatusPlus fix)
        {
            string strDir;
            // The unified directory is used whatever way is configured, and null is returned if it
            // is empty or missing. GetLocalStepPath may still throw when zero or several files
            // qualify.
            if (!GetStepDir(fix, MethodOfObta.GetStepTheWay.统一目录, out strDir))
                return null;

            StepAtlPrt Prt;
            return GetLocalStepPath(fix, strDir, out Prt);
        }

        //停止运行委托
        public static event Action<FixStatusPlus> AutoLineStepCheck;

        /// <summary>
        /// 进行工步校验
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static bool StepCheck(FixStatusPlus fix)
        {
            // With IsCheckStep off, the flow continues at once.
            if (ConfigVariable.Instance.ConfigPlus.IsCheckStep)
            {
                // bCloseCheckStep is false only while a step-check window is open; the flow waits
                // until the window is closed.
                if (!fix.bCloseCheckStep)//强制关闭工步校验,则流程往下
                    return false;

                LogFile.LogHit(string.Format("夹具{0}执行工步校验", fix.FixtureID));
                // An empty path only raises an error tip; the check still proceeds.
                if (string.IsNullOrWhiteSpace(fix.strStepilePath))//判断得到的工步路径，正常被覆盖掉不应该为空
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, Resource.StepPathEmptyTip);
                }

                // Once a check has passed, bCheckStep short-circuits later calls without raising
                // the event again.
                if (fix.bCheckStep)//工步校验通过
                    return true;

                //执行工艺校验修改工步
                AutoLineStepCheck(fix);
                if (!fix.bCheckStep)//工步校验未通过，停止运行
                    return false;
            }
            return true;
        }
    }
}
