/*
 * Picks and converts the process-step file for a fixture, and checks the cell barcodes and
 * markings that decide which file applies. StepConvert and StepConvertWCF find a single CSV that
 * fits the fixture's retest state and protection flow list, and StepConvert also uses the step
 * type derived from the markings. InvokeTextXmlStep turns that CSV into an XML file, and
 * GetStepInFolder loads it as the returned step. GetMarkingFromBIS, CellMarkingJudge and
 * MarkingToStepType run in that order, and the marking array lines up by position with the
 * non-blank barcodes in fix.ListBarcode. Most methods report problems through SendTip or the log
 * and return false or null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using FormationResult = Common.FormationResult;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// When the fixture is a retest, moves strPath into the first subfolder whose upper-cased
        /// name contains "RETEST". Success is detected by the path having changed, so no such
        /// subfolder means false with strPath left as it was. A non-retest fixture keeps strPath
        /// and gets true. A missing source directory throws inside the try and also gives false.
        /// </summary>
        private bool StepFolderAddRest(ref string strPath, FixtureStatus Fixt)
        {
            try
            {
                string strSrcPath = strPath;
                if (Fixt.Retest)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(strSrcPath);
                    foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                    {
                        string strName = subDir.Name.ToUpper();
                        if (-1 != strName.IndexOf("RETEST"))
                        {
                            strPath = subDir.FullName;
                            break;
                        }
                    }
                    if (strSrcPath == strPath)
                    {
                        Common.LogFile.LogErr(string.Format(Common.Resource.Resource1.IFactory1Send18, strSrcPath));
                        return false;
                    }
                }
                Common.LogFile.LogHit(string.Format("源路径:{0},目标路径:{1}", strSrcPath, strPath));
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same subfolder search as StepFolderAddRest, but it looks for "SPOTCHECK" and runs only
        /// when FormOrCap is 2 and StepAGTestType is 1. In every other case strPath is kept and the
        /// method returns true.
        /// </summary>
        private bool StepWholeAGAddSpotcheck(ref string strPath, FixtureStatus fix)
        {
            try
            {
                string strSrcPath = strPath;
                if (fix.FormOrCap == 2 && fix.StepAGTestType == 1)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(strSrcPath);
                    foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                    {
                        string strName = subDir.Name.ToUpper();
                        if (-1 != strName.IndexOf("SPOTCHECK"))
                        {
                            strPath = subDir.FullName;
                            break;
                        }
                    }
                    if (strSrcPath == strPath)
                    {
                        Common.LogFile.LogErr(string.Format("路径{0}中不存在SPOTCHECK子文件夹!!!", strSrcPath));
                        return false;
                    }
                }
                Common.LogFile.LogHit(string.Format("源路径:{0},目标路径:{1}", strSrcPath, strPath));
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a pass result for every barcode instead of reading one from equipment. Each
        /// channel gets TestResult 1 and ChlNo i+1. There is no try block, so exceptions from
        /// loading or logging reach the caller.
        /// </summary>
        private void SimulateResult(FixtureStatus fix)
        {
            string strLog = "";
            string strResult = "";
            SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.IFactory0Send96);
            fix.ListTestResult = new List<FormationResult>();
            // With no barcodes in memory, they are reloaded from the fixture's barcode file. The
            // name here is "Fixture" plus the decimal ID and does not go through
            // SetBarcodeFileName. If the file yields nothing, the loop below adds no results.
            if (fix.ListBarcode.Count == 0)
            {
                List<Common.BarcodeDefine> listBarcode = new List<Common.BarcodeDefine>();
                string strFileName = "Fixture" + fix.FixtureID.ToString();
                string strFilePath = DefaultFormPath + fix.FormationName;
                listBarcode = Common.BarcodeFile.LoadBarcode((Common.SystemSet.BarcodeFileType)1, strFilePath, strFileName, (int)BarcodeCountEachUnit, false);
                fix.ListBarcode = listBarcode;
            }
            for (int i = 0; i < fix.ListBarcode.Count; i++)
            {
                FormationResult result = new FormationResult();
                result.ChlNo = i + 1;
                result.strBarcode = fix.ListBarcode[i].Barcode;
                result.TestResult = 1;
                fix.ListTestResult.Add(result);
                // For two barcodes A1 and B2 this builds strLog "1: A1_1,2: B2_1," and strResult
                // "1,1,", each with a trailing comma.
                strLog += string.Format("{0}: {1}_{2}", i + 1, fix.ListBarcode[i].Barcode, 1);
                strLog += ",";
                strResult += result.TestResult.ToString();
                strResult += ",";
            }
            Common.LogFile.LogHit(string.Format("夹具 {0} 模拟的化成结果为：{1}", fix.FixtureID, strLog));
            SendTip(fix.FixtureID, Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource1.IFactory1Send60, strResult));
            SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.IFactory0Send97);
        }

        /// <summary>
        /// Reorders listBarcode so that entry i holds the barcode of configured channel i+1, using
        /// DicRealChlMap to go from a 1-based channel to a 1-based position in the source list. The
        /// result has one entry per channel config, which can be longer or shorter than the input.
        /// On failure listBarcode is left as it was.
        /// </summary>
        private bool GetMapChlBarcode(int iFixtId, ref List<Common.BarcodeDefine> listBarcode)
        {
            try
            {
                // Fixture IDs are 1-based but GetChlConfig takes a 0-based index.
                List<FixtureConfig> listChlConfig = _config.GetChlConfig(iFixtId - 1);
                List<Common.BarcodeDefine> listSrc = new List<Common.BarcodeDefine>();
                List<Common.BarcodeDefine> listMapped = new List<Common.BarcodeDefine>();
                // The source is copied first, so lookups read the original order while listMapped
                // is being built.
                listSrc.AddRange(listBarcode);
                for (int i = 0; i < listChlConfig.Count; i++)
                {
                    int realIndex = 0;
                    // A channel with no map entry stops the whole mapping. It returns false and
                    // keeps none of the partial result.
                    if (_config.DicRealChlMap.ContainsKey(i + 1))
                    {
                        realIndex = _config.DicRealChlMap[i + 1] - 1;
                    }
                    else
                    {
                        string strMsg = string.Format(Common.Resource.Resource2.noBarcode, iFixtId, i + 1);
                        Common.LogFile.LogHit(strMsg);
                        SendTip(iFixtId, Common.Log.Leaver.ERROR, strMsg);
                        return false;
                    }
                    // Example: the map gives channel 1 the value 3, so realIndex is 2 and
                    // mapped[0] is listSrc[2]. If the source holds only two barcodes, the channel
                    // gets an empty barcode and no error.
                    if (realIndex < listSrc.Count)
                    {
                        listMapped.Add(listSrc[realIndex]);
                    }
                    else
                    {
                        Common.BarcodeDefine emptyBarcode = new Common.BarcodeDefine();
                        emptyBarcode.Barcode = "";
                        listMapped.Add(emptyBarcode);
                    }
                }
                listBarcode = listMapped;
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(iFixtId, Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.GetMapChlBarcodeErr, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Variant of StepConvert that takes the CSV folder from the caller and does no marking
        /// lookup or step-type filter. The XML goes into StepFolder\MI-&lt;first three characters
        /// of the first barcode&gt;, so an empty barcode list or a first barcode shorter than three
        /// characters throws and returns null.
        /// </summary>
        public Common.Step StepConvertWCF(FixtureStatus fix, string strCsvPath)
        {
            try
            {
                string[] args = new string[3];
                string strMsg = string.Empty;
                string strXmlPath = _config.StepFolder;
                string strCsvFile = string.Empty;
                string strPrefix = fix.ListBarcode[0].Barcode.Substring(0, 3);
                strXmlPath = strXmlPath + "\\MI-" + strPrefix;
                if (!Directory.Exists(strXmlPath))
                {
                    Directory.CreateDirectory(strXmlPath);
                    Common.LogFile.LogHit(string.Format("创建工步目录：{0}", strXmlPath));
                }
                Common.StepAtlPrt prt = GetStepAtlPrt(fix);
                if (prt == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, Common.Resource.Resource.getAtlPrtFailed);
                    return null;
                }
                string strStepName = string.Empty;
                List<string> listFound = new List<string>();
                DirectoryInfo dirInfo = new DirectoryInfo(strCsvPath);
                // A CSV is a candidate only if its retest state matches the fixture: a retest
                // needs "-R-" in the name and a normal run must not have it. Its flow name, taken
                // from the file name, must also be in the protection flow list. The
                // non-short-circuit & still evaluates both operands.
                foreach (FileInfo file in dirInfo.GetFiles("*.csv"))
                {
                    string strFormation = Common.Step.GetFormationByStepName(file.Name);
                    bool bMatch = true;
                    if (!fix.Retest && file.Name.Contains("-R-"))
                    {
                        bMatch = false;
                    }
                    if (fix.Retest && !file.Name.Contains("-R-"))
                    {
                        bMatch = false;
                    }
                    if (prt.ListFlow.Contains(strFormation) & bMatch)
                    {
                        strCsvFile = file.FullName;
                        // The step name is everything before the first dot. "ABC-F-01.v2.csv"
                        // becomes "ABC-F-01", so the XML is written as "ABC-F-01.xml".
                        strStepName = file.Name.Substring(0, file.Name.IndexOf('.'));
                        listFound.Add(strCsvFile);
                    }
                }
                // Exactly one match is required. Both ambiguity and no match return null with a
                // tip, and no conversion is tried.
                if (listFound.Count > 1)
                {
                    strMsg = string.Format(Common.Resource.Resource.GetProcessStepFail + "," + strCsvPath + Common.Resource.Resource.ExistManyProcessSteps + ":" + string.Join(",", listFound));
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strMsg);
                    return null;
                }
                if (listFound.Count == 0)
                {
                    bool bFormation = IsFormation(fix);
                    strMsg = string.Format(Common.Resource.Resource2.noSuitableStep, strCsvPath, bFormation ? Common.Resource.Resource.formation : Common.Resource.Resource.cap);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strMsg);
                    return null;
                }
                strXmlPath = strXmlPath + "\\" + strStepName + ".xml";
                strMsg = string.Format(Common.Resource.Resource2.changeStep, strCsvFile, strXmlPath);
                SendTip(fix.FixtureID, Common.Log.Leaver.INFO, strMsg);
                args[0] = strCsvFile;
                args[1] = strXmlPath;
                args[2] = _config.PressDouble.ToString();
                SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.startChangeStep);
                if (!InvokeTextXmlStep(fix, args))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, Common.Resource.Resource.changeStepFailed);
                    return null;
                }
                // The converter reporting success is not enough. The XML must also exist at the
                // expected path before it is loaded.
                if (File.Exists(strXmlPath))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.changeStepSuccess);
                    return GetStepInFolder(fix, strXmlPath);
                }
                strMsg = string.Format(Common.Resource.Resource1.noChangedStep, strXmlPath);
                SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strMsg);
                return null;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("StepConvert异常：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Chooses and converts the step file for a fixture from its cell markings. The order is:
        /// get markings, optionally reject mixed markings, resolve the CSV folder, derive the step
        /// type, then filter CSVs by step type, retest state and flow. On a unique match, strCsvSrc
        /// is set to the chosen CSV before conversion, so the caller sees it even when conversion
        /// later fails.
        /// </summary>
        public Common.Step StepConvert(FixtureStatus fix, ref string strCsvSrc)
        {
            try
            {
                string[] args = new string[3];
                string strCsvFolder = _config.CsvStepFolder;
                string strMsg = string.Empty;
                string strXmlPath = _config.StepFolder;
                string strCsvFile = string.Empty;
                string[] strMarking = null;
                string strStepType = string.Empty;
                bool bRetest = fix.Retest;
                strMarking = GetMarkingFromBIS(fix);
                if (strMarking == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, Common.Resource.Resource.getMarkFailed);
                    return null;
                }
                if (_config.IsCellMarkingJudge && !CellMarkingJudge(fix, strMarking))
                {
                    return null;
                }
                // AutoFindStepFolder can replace strCsvFolder with a more specific folder. The
                // rest of the method works on whatever folder it leaves.
                if (!AutoFindStepFolder(ref strCsvFolder, fix))
                {
                    strMsg = string.Format(Common.Resource.Resource1.IFactory1Send17, strCsvFolder);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strMsg);
                    return null;
                }
                // If the configured XML root is missing, the XML goes under the CSV root instead.
                if (!Directory.Exists(_config.StepFolder))
                {
                    strXmlPath = _config.CsvStepFolder;
                }
                // The XML subfolder mirrors the CSV folder from its "MI-" segment onward. A CSV
                // folder path without "MI-" makes IndexOf return -1, Substring throws, and the
                // method returns null.
                strXmlPath = strXmlPath + "\\" + strCsvFolder.Substring(strCsvFolder.IndexOf("MI-"));
                if (!Directory.Exists(strXmlPath))
                {
                    Directory.CreateDirectory(strXmlPath);
                    Common.LogFile.LogHit(string.Format("创建工步目录：{0}", strXmlPath));
                }
                // bRetest can be switched on here but never off. A retest fixture therefore always
                // allows "-R-" files, and the step type then already carries the R suffix.
                strStepType = MarkingToStepType(strMarking, fix, ref bRetest);
                Common.StepAtlPrt prt = GetStepAtlPrt(fix);
                if (prt == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, Common.Resource.Resource.getAtlPrtFailed);
                    return null;
                }
                string strStepName = string.Empty;
                List<string> listFound = new List<string>();
                DirectoryInfo dirInfo = new DirectoryInfo(strCsvFolder);
                foreach (FileInfo file in dirInfo.GetFiles("*.csv"))
                {
                    string strFormation = Common.Step.GetFormationByStepName(file.Name);
                    bool bMatch = true;
                    // An empty step type turns this filter off. A non-empty one must appear
                    // literally in the file name. Example: marking "G3G" on a retest gives
                    // "-L-R-", so "ABC-L-R-01.csv" matches and "ABC-L-01.csv" does not.
                    if (!string.IsNullOrWhiteSpace(strStepType) && !file.Name.Contains(strStepType))
                    {
                        bMatch = false;
                    }
                    // Unlike StepConvertWCF, retest does not by itself require "-R-" here. That
                    // requirement comes only through the step type.
                    if (!bRetest && file.Name.Contains("-R-"))
                    {
                        bMatch = false;
                    }
                    if (prt.ListFlow.Contains(strFormation) & bMatch)
                    {
                        strCsvFile = file.FullName;
                        strStepName = file.Name.Substring(0, file.Name.IndexOf('.'));
                        listFound.Add(strCsvFile);
                    }
                }
                if (listFound.Count > 1)
                {
                    strMsg = string.Format(Common.Resource.Resource.GetProcessStepFail + "," + strCsvFolder + Common.Resource.Resource.ExistManyProcessSteps + ":" + string.Join(",", listFound));
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strMsg);
                    return null;
                }
                if (listFound.Count == 0)
                {
                    bool bFormation = IsFormation(fix);
                    strMsg = string.Format(Common.Resource.ResourceN.noStepInDir, strCsvFolder, bFormation ? Common.Resource.Resource.formation : Common.Resource.Resource.cap, strStepType);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strMsg);
                    return null;
                }
                strXmlPath = strXmlPath + "\\" + strStepName + ".xml";
                strMsg = string.Format(Common.Resource.Resource2.changeStep, strCsvFile, strXmlPath);
                SendTip(fix.FixtureID, Common.Log.Leaver.INFO, strMsg);
                strCsvSrc = strCsvFile;
                args[0] = strCsvFile;
                args[1] = strXmlPath;
                args[2] = _config.PressDouble.ToString();
                SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.startChangeStep);
                if (!InvokeTextXmlStep(fix, args))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, Common.Resource.Resource.changeStepFailed);
                    return null;
                }
                if (File.Exists(strXmlPath))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.changeStepSuccess);
                    return GetStepInFolder(fix, strXmlPath);
                }
                strMsg = string.Format(Common.Resource.Resource1.noChangedStep, strXmlPath);
                SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strMsg);
                return null;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("StepConvert异常：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Rejects a fixture whose cells carry more than one distinct marking. Non-blank barcodes
        /// are paired by position with the marking array, then each marking is compared to the
        /// first one enumerated. Every mismatch gets its own tip before one final mixed-marking
        /// error. No pairs at all counts as not mixed and returns true.
        /// </summary>
        public bool CellMarkingJudge(FixtureStatus fix, string[] strMarking)
        {
            try
            {
                bool bMixed = false;
                string strFirstMarking = string.Empty;
                Common.BarcodeDefine firstBarcode = new Common.BarcodeDefine();
                int index = 0;
                Dictionary<Common.BarcodeDefine, string> dicCellMarking = new Dictionary<Common.BarcodeDefine, string>();
                foreach (Common.BarcodeDefine barcodeDefine in fix.ListBarcode)
                {
                    // Blank barcodes are skipped and do not use up a marking slot. This matches
                    // GetMarkingFromBIS, which leaves blanks out of its request.
                    if (string.IsNullOrWhiteSpace(barcodeDefine.Barcode))
                        continue;
                    if (index < strMarking.Length)
                    {
                        // A key already in the dictionary, as BarcodeDefine's equality decides, is
                        // logged and skipped. It still advances index, so the next barcode takes
                        // the marking after the skipped one.
                        if (!dicCellMarking.ContainsKey(barcodeDefine))
                        {
                            dicCellMarking.Add(barcodeDefine, strMarking[index]);
                        }
                        else
                        {
                            Common.LogFile.LogErr(string.Format("dicCellMarking包含相同键值, 设备{0}_单元{1}_通道{2} 条码:{3}", barcodeDefine.DevID, barcodeDefine.UnitID, barcodeDefine.ChlID, barcodeDefine.Barcode));
                        }
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("获取的Marking个数:{0}小于或等于条码个数:{1}", strMarking.Length, index));
                        break;
                    }
                    index++;
                }
                index = 0;
                foreach (KeyValuePair<Common.BarcodeDefine, string> pair in dicCellMarking)
                {
                    string strMsg = string.Format(Common.Resource.ResourceN.chlMark, pair.Key.DevID, pair.Key.UnitID, pair.Key.ChlID, pair.Key.Barcode, pair.Value);
                    if (index == 0)
                    {
                        strFirstMarking = pair.Value;
                        firstBarcode = pair.Key;
                        Common.LogFile.LogHit(strMsg);
                    }
                    // string.Equals here is ordinal and case-sensitive, so "G3G" and "g3g" count
                    // as mixed. The first entry always equals itself and never triggers this.
                    if (!string.Equals(pair.Value, strFirstMarking))
                    {
                        bMixed = true;
                        strMsg = string.Format(Common.Resource.ResourceN.markDiff, new object[] { firstBarcode.DevID, firstBarcode.UnitID, firstBarcode.ChlID, firstBarcode.Barcode, strFirstMarking, pair.Key.DevID, pair.Key.UnitID, pair.Key.ChlID, pair.Key.Barcode, pair.Value });
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strMsg);
                    }
                    index++;
                }
                if (bMixed)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, Common.Resource.Resource.MixedMarking);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("CellMarkingJudge异常：{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Fetches one marking per non-blank barcode, in fix.ListBarcode order, either simulated in
        /// debug mode or from DTS.AutoLine.GetMarkingByCellList. Returns null on an empty barcode
        /// list or any exception. An empty list also sets fix.Errorr.
        /// </summary>
        public string[] GetMarkingFromBIS(FixtureStatus fix)
        {
            string[] strMarking = null;
            try
            {

                DTS.AutoLine autoline = new DTS.AutoLine();


                List<string> listBarcode = new List<string>();

                if (fix.ListBarcode.Count == 0)
                {
                    //弹出提示：条码为空，无法从BTS获取弹片级marking值
                    fix.Errorr = string.Format(Common.Resource.Resource.FTW0Send1);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                    return strMarking;
                }

                foreach (Common.BarcodeDefine barcodeDefine in fix.ListBarcode)
                {
                    if (string.IsNullOrWhiteSpace(barcodeDefine.Barcode))
                        continue;
                    listBarcode.Add(barcodeDefine.Barcode);
                }

                string[] tmpBarcodes = listBarcode.ToArray();

                // Debug mode fakes markings from the first three barcode characters: "M91" gives
                // RetestG3G, "V27" gives GYG, and anything else gives G3G. A barcode shorter than
                // three characters throws and the whole call returns null.
                if (_config.DebugMode)
                {
                    strMarking = new string[listBarcode.Count];
                    for (int j = 0; j < listBarcode.Count; j++)
                    {
                        //调试模式需要模拟条码可生产类型，新条码暂时定为前3位为"M91"时可生产类型为G3G；
                        if (listBarcode[j].Substring(0, 3) == "M91")
                        {
                            Common.LogFile.LogHit("调试模拟模式：条码前3位为'M91',设定为RetestG3G");
                            strMarking[j] = "RetestG3G";
                        }
                        else if (listBarcode[j].Substring(0, 3) == "V27")
                        {
                            strMarking[j] = "GYG";
                            Common.LogFile.LogHit("调试模拟模式：条码前3位为'V27',设定为GYG");
                        }
                        else
                        {
                            strMarking[j] = "G3G";
                            Common.LogFile.LogHit("调试模拟模式：条码前3位既不是'M91'也不是'V27',设定为G3G");
                        }
                    }
                }
                else
                {
                    // The remote call is wrapped in a Common.FuncTime scope, so its duration is
                    // measured from entry to dispose.
                    using (new Common.FuncTime("GetMarkingByCellList", 10, true))
                    {
                        strMarking = autoline.GetMarkingByCellList(tmpBarcodes);
                    }
                }

                Common.LogFile.LogHit(string.Format("从BIS获取MArking为{0}", Newtonsoft.Json.JsonConvert.SerializeObject(strMarking)));
                return strMarking;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("GetMarkingFromBIS异常：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Maps the first marking to a step-type token that StepConvert looks for in CSV file
        /// names. Only strMarking[0] is read, upper-cased, and tested in the order GYG, G3G, GSG,
        /// where the first hit wins. An unknown marking leaves the token empty. A null array
        /// throws, is logged, and gives back an empty string.
        /// </summary>
        public string MarkingToStepType(string[] strMarking, FixtureStatus fix, ref bool bRetest1)
        {
            string strStepType = string.Empty;
            try
            {
                bool bRetest = fix.Retest;
                if (strMarking.Length != 0)
                {
                    string strFirst = strMarking[0].ToUpper();
                    if (strFirst.Contains("GYG"))
                    {
                        strStepType = "-H-";
                    }
                    else if (strFirst.Contains("G3G"))
                    {
                        strStepType = "-L-";
                    }
                    else if (strFirst.Contains("GSG"))
                    {
                        strStepType = "-S-";
                    }
                }
                // The retest flag comes from fix.Retest, not from the marking text. A marking such
                // as "RetestG3G" with fix.Retest false gives "-L-". With fix.Retest true, "G3G"
                // gives "-L-R-" and an unknown marking gives "-R-".
                if (bRetest)
                {
                    bRetest1 = true;
                    if (string.IsNullOrWhiteSpace(strStepType))
                    {
                        strStepType = "-R-";
                    }
                    else
                    {
                        strStepType += "R-";
                    }
                }
                return strStepType;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MarkingToStepType异常：{0}", ex.ToString()));
                return strStepType;
            }
        }

        /// <summary>
        /// Converts one CSV step file to XML with TextXmlStep. args holds the CSV path, the XML
        /// path and PressDouble as text, in that order. Input checking and conversion run as
        /// separate stages with separate logging. Helper errors are forwarded as tips. The helper
        /// setup is outside both try blocks, so exceptions from it reach the caller.
        /// </summary>
        public bool InvokeTextXmlStep(FixtureStatus fix, string[] args)
        {
            TextXmlStep.TranStepHelper helper = new TextXmlStep.TranStepHelper();
            helper.eStartMode = (TextXmlStep.TranStepHelper.StartMode)2;
            helper.fileNameList = new List<string>();
            helper.InitTranStepHelper();
            try
            {
                if (!helper.CheckInputArgs(args))
                {
                    foreach (string strErr in helper.listLogErr)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strErr);
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("检查传入参数发生异常：{0}", ex.Message));
                return false;
            }
            try
            {
                // Only args[0] and args[1] are passed on for the conversion. args[2] is used only
                // by the argument check.
                if (!helper.TransSingleFile(args[0], args[1]))
                {
                    foreach (string strErr in helper.listLogErr)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strErr);
                    }
                    Common.LogFile.LogErr(string.Format("转换失败，请检查文件{0}的格式", helper.inputFile));
                    return false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("开始转换发生异常：{0}", ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the formation or the capacity protection parameters for the fixture's first
        /// device, or null when the device is unknown to the client or loading fails.
        /// </summary>
        public Common.StepAtlPrt GetStepAtlPrt(FixtureStatus fix)
        {
            try
            {
                Common.StepAtlPrt prt = new Common.StepAtlPrt();
                // The device ID is cast to byte before widening to ushort, so only its low 8 bits
                // are kept. An int of 300, for example, becomes 44.
                ushort devId = (byte)fix.ListDevID[0];
                if (_client.LookForDev(DeviceType, devId) == null)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send15, devId);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                    return null;
                }
                Common.StepAtlPrt prtForm, prtCap;
                string strPrtPath;
                // The loaded path is not used here. Both parameter sets come back, and the
                // fixture's mode picks one below.
                if (!LoadAtlPrt(fix, devId, out prtForm, out prtCap, out strPrtPath))
                {
                    return null;
                }
                if (IsFormation(fix))
                {
                    prt = prtForm;
                }
                else
                {
                    prt = prtCap;
                }
                return prt;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("开始转换发生异常：{0}", ex.Message));
                return null;
            }
        }

        /// <summary>
        /// Loads both protection parameter sets from either the default or a specified location,
        /// depending on configuration. Any other configured path mode gives empty objects and false
        /// with no tip, which GetStepAtlPrt turns into null.
        /// </summary>
        private bool LoadAtlPrt(FixtureStatus fix, ushort sDevID, out Common.StepAtlPrt prtForm, out Common.StepAtlPrt prtCap, out string strPrtPath)
        {
            strPrtPath = "";
            prtForm = null;
            prtCap = null;
            bool bUseRetestPrt = false;
            // The retest parameter set is used only for a retest fixture, and then only if the
            // config flag is on or the project check passes. The flag reaches only the
            // default-path loader, because the specified-path call has no such argument.
            if (fix.Retest)
            {
                if (_config.IsRetestUseRetestPrt || Common.SystemSet.IsLY3PtProj(StartModee))
                {
                    bUseRetestPrt = true;
                }
            }
            // The device UID is built from the device type and ID and is used only by the
            // default-path lookup.
            uint devUid = Common.ValueValidate.MakeDevUid((byte)DeviceType, (int)sDevID);
            if (_config.advProparamSetectPath == Common.AutoLineConfigEnum.AdvancedProtectionParamPath.DefaultPath)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.HighLoadProtectionParameters_DefaultPath);
                if (!Common.XmlProtect.LoadAtlPrt(PrtApplyToAll, devUid.ToString(), out prtForm, out prtCap, out strPrtPath, bUseRetestPrt))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.loadAtlPrtFailed, Common.XmlProtect.ErrCode);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                    return false;
                }
            }
            else if (_config.advProparamSetectPath == Common.AutoLineConfigEnum.AdvancedProtectionParamPath.SpecifiedPath)
            {
                strPrtPath = _config.stradvProparamSpecifiedPath;
                SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.HighLoadProtectionParameterSpecifiesThePath_ + ":" + strPrtPath);
                if (!Common.XmlProtect.LoadAtlPrt(out prtForm, out prtCap, strPrtPath))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.loadPrtFailed + ":" + Common.XmlProtect.ErrCode);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                    return false;
                }
            }
            else
            {
                prtForm = new Common.StepAtlPrt();
                prtCap = new Common.StepAtlPrt();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the barcode file name "Fixture" plus a fixture suffix whose format depends on the
        /// start mode. On an exception the bare "Fixture" prefix is returned.
        /// </summary>
        public string SetBarcodeFileName(FixtureStatus fix)
        {
            string strFileName = "Fixture";
            try
            {
                int fixtureId = 0;
                if (StartModee == (Common.SystemSet.StartMode)20)
                {
                    fixtureId = GetFixtureID(fix.FixtureID);
                    strFileName += fixtureId.ToString();
                }
                else if (StartModee == (Common.SystemSet.StartMode)19)
                {
                    fixtureId = GetFixtureID(fix.FixtureID);
                    // The mapped fixture ID is split into three 1-based parts with 72 and 12 as
                    // divisors. For ID 85: (84/72)+1 = 2, (84%72)/12+1 = 2, 84%12+1 = 1, which
                    // gives "Fixture2_2_1".
                    strFileName += string.Format("{0}_{1}_{2}", (fixtureId - 1) / 72 + 1, (fixtureId - 1) % 72 / 12 + 1, (fixtureId - 1) % 12 + 1);
                }
                else if (Common.SystemSet.IsAtl(StartModee))
                {
                    fixtureId = fix.FixtureID;
                    // ATL modes write the ID in uppercase hexadecimal, so 26 becomes "Fixture1A",
                    // while the fallback branch writes "Fixture26".
                    strFileName += string.Format("{0:X}", fixtureId);
                }
                else
                {
                    fixtureId = fix.FixtureID;
                    strFileName += string.Format("{0}", fixtureId);
                }
                return strFileName;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("SetBarcodeFileName异常：{0}", ex.ToString()));
                return strFileName;
            }
        }

        /// <summary>
        /// Pre-start mixing check whose method depends on start mode. One group of modes compares
        /// BIS markings when IsCellMarkingJudge is set. Another compares a configured barcode slice
        /// when CheckMixStart is set. Every other mode, or a disabled flag, passes with true.
        /// </summary>
        public bool MarkingJudge(FixtureStatus fix)
        {
            if (StartModee == (Common.SystemSet.StartMode)68 || StartModee == (Common.SystemSet.StartMode)6 || StartModee == (Common.SystemSet.StartMode)2)
            {
                if (_config.IsCellMarkingJudge)
                {
                    string[] strMarking = GetMarkingFromBIS(fix);
                    if (strMarking == null)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, Common.Resource.Resource.getMarkFailed);
                        return false;
                    }
                    if (!CellMarkingJudge(fix, strMarking))
                    {
                        return false;
                    }
                }
            }
            else if (StartModee == (Common.SystemSet.StartMode)97 || StartModee == (Common.SystemSet.StartMode)65 || StartModee == (Common.SystemSet.StartMode)147)
            {
                // MixStart and MixEnd are 1-based and inclusive. For example, 3 and 5 compare a
                // three-character slice starting at index 2. Barcodes shorter than MixEnd fail the check.
                int length = _config.MixEnd - _config.MixStart + 1;
                if (_config.CheckMixStart)
                {
                    try
                    {
                        // Every barcode, blank ones included, is compared with the first barcode's
                        // slice. The first mismatch stops the check with a tip naming that
                        // barcode. An empty barcode list throws at index 0, and the catch turns
                        // that into false.
                        string strFirst = fix.ListBarcode[0].Barcode.Substring(_config.MixStart - 1, length);
                        foreach (Common.BarcodeDefine barcodeDefine in fix.ListBarcode)
                        {
                            if (strFirst != barcodeDefine.Barcode.Substring(_config.MixStart - 1, length))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.mixingBattery, barcodeDefine.Barcode));
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(string.Format("MarkingJudge异常：{0}", ex.ToString()));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the step's pre-pressure, pre-temperature and their tolerances to the device.
        /// Nothing is sent unless all four strings are non-blank. A parse failure, for example a
        /// decimal string such as "5.5" in int.Parse, is caught and reported as a send failure.
        /// </summary>
        public void SendPreValueToPLC(FixtureStatus fix)
        {
            try
            {
                if (fix.Step == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, Common.Resource.Resource.ProcessStepInformationIsEmptyObtainProcessStep);
                    return;
                }
                if (!string.IsNullOrWhiteSpace(fix.Step.PrePressure) && !string.IsNullOrWhiteSpace(fix.Step.PreTemperature) && !string.IsNullOrWhiteSpace(fix.Step.PressTolerance) && !string.IsNullOrWhiteSpace(fix.Step.TempTolerance))
                {
                    List<int> listValue = new List<int>();
                    // Pressure values are scaled by 10 and split into low and high 16-bit words.
                    // For 10000: 100000 is 0x186A0, so the low word is 34464 and the high word is
                    // 1. Temperatures are scaled but sent as one value each.
                    listValue.Add(int.Parse(fix.Step.PrePressure) * 10 & 0xFFFF);
                    listValue.Add(int.Parse(fix.Step.PrePressure) * 10 >> 16 & 0xFFFF);
                    listValue.Add(int.Parse(fix.Step.PreTemperature) * 10);
                    listValue.Add(int.Parse(fix.Step.PressTolerance) * 10 & 0xFFFF);
                    listValue.Add(int.Parse(fix.Step.PressTolerance) * 10 >> 16 & 0xFFFF);
                    listValue.Add(int.Parse(fix.Step.TempTolerance) * 10);
                    List<float> listFloat = new List<float>();
                    // The float list is ordered pressure, pressure tolerance, temperature,
                    // temperature tolerance, which differs from the interleaved order of the int
                    // list.
                    listFloat.Add(float.Parse(fix.Step.PrePressure));
                    listFloat.Add(float.Parse(fix.Step.PressTolerance));
                    listFloat.Add(float.Parse(fix.Step.PreTemperature));
                    listFloat.Add(float.Parse(fix.Step.TempTolerance));
                    byte fixNo = 1;
                    if (_config.OneZwjSomeFix)
                    {
                        // With several fixtures per device, the fixture's 1-based position within
                        // its device is used. For example, with 4 per device, fixture 6 gives
                        // (5%4)+1 = 2. Otherwise it is always 1.
                        fixNo = (byte)((fix.FixtureID - 1) % _config.FixCountEachDev + 1);
                    }
                    _client.SendPreValue(DeviceType, (ushort)(byte)fix.ListDevID[0], fixNo, (byte)BIS_NO_TRANST, listValue, listFloat);
                    SendTip(fix.FixtureID, Common.Log.Leaver.INFO, string.Format(Common.Resource.ResourceN.PrePressTempSendSuccess, fix.Step.PrePressure, fix.Step.PreTemperature, fix.Step.PressTolerance, fix.Step.TempTolerance));
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.WARN, Common.Resource.Resource.PrePressTempIsNull);
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.PrePressTempSendFail, ex.ToString()));
            }
        }

        /// <summary>
        /// Counts barcodes that are null or exactly empty. Whitespace-only barcodes are not
        /// counted, although other methods here treat them as blank.
        /// </summary>
        public int GetEmptyBarcodeCount(List<Common.BarcodeDefine> lisBarcode)
        {
            int count = 0;
            foreach (Common.BarcodeDefine barcodeDefine in lisBarcode)
            {
                if (string.IsNullOrEmpty(barcodeDefine.Barcode))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Validates a step file name without its last extension. It must contain only ASCII
        /// letters, digits and hyphens, have at most 35 characters, and have at least three
        /// hyphen-separated parts whose third part has at least two characters. "ABC-F-01" passes,
        /// "ABC-F-1" fails the third-part check, and "ABC_F_01" fails the pattern. strErrMsg is
        /// changed only on failure.
        /// </summary>
        public bool CheckStepFileName(string strStepPath, ref string strErrMsg)
        {
            try
            {
                string strFileName = Path.GetFileName(strStepPath);
                string strName = Path.GetFileNameWithoutExtension(strStepPath);
                string strPattern = "^[a-zA-Z0-9-]+$";
                if (!Regex.IsMatch(strName, strPattern))
                {
                    strErrMsg = string.Format(Common.Resource.Resource1.StepFileNameInvalid2, strFileName);
                    return false;
                }
                if (strName.Length > 35)
                {
                    strErrMsg = string.Format(Common.Resource.Resource2.FileNameLength35, strFileName, strName.Length);
                    return false;
                }
                string[] parts = strName.Split('-');
                if (parts.Length < 3)
                {
                    strErrMsg = string.Format(Common.Resource.Resource1.FileNameFormatErr, strFileName);
                    return false;
                }
                if (parts[2].Length < 2)
                {
                    strErrMsg = string.Format(Common.Resource.Resource1.FileNameStepCount, strFileName);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                strErrMsg = ex.ToString();
                Common.LogFile.LogErr(strErrMsg);
                return false;
            }
        }

        /// <summary>
        /// Despite its name, this accepts only a path ending in ".xml", compared
        /// case-insensitively. strStepPath is set as soon as that check passes, so it changes even
        /// if a later check fails. The flow name taken from the file name must be non-blank and in
        /// the protection flow list. A path shorter than four characters throws and returns false
        /// with the exception text.
        /// </summary>
        public bool CheckCsvStep(Common.StepAtlPrt Prt, string strDir, ref string strStepPath, ref string strErr)
        {
            try
            {
                if (strDir.Substring(strDir.Length - 4, 4).Equals(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    strStepPath = strDir;
                }
                else
                {
                    strErr = Common.Resource.Resource.getStepFailProcFileEmpty;
                    return false;
                }
                string strFormation = Common.Step.GetFormationByStepName(Path.GetFileName(strStepPath));
                if (string.IsNullOrWhiteSpace(strFormation))
                {
                    strErr = Common.Resource.Resource.procFileTypeNameEmpty;
                    return false;
                }
                if (!Prt.ListFlow.Contains(strFormation))
                {
                    strErr = string.Format(Common.Resource.Resource1.IFactory1Send24, strDir);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                strErr = ex.ToString();
                Common.LogFile.LogErr(strErr);
                return false;
            }
        }

        /// <summary>
        /// In start mode 18 only, moves strPath into the first subfolder whose upper-cased name
        /// contains "H" when HightGroup is set, otherwise "L" when LowGroup is set. This is a
        /// single-letter substring test, so any name containing that letter matches, in the order
        /// GetDirectories returns them. Other modes return false without a message.
        /// </summary>
        public bool GroupSelect(ref string strPath, FixtureStatus fix, ref string strLogMeg)
        {
            try
            {
                if (StartModee != (Common.SystemSet.StartMode)18)
                {
                    return false;
                }
                string strGroup = string.Empty;
                string strSrcPath = strPath;
                if (_config.HightGroup)
                {
                    strGroup = "H";
                }
                else if (_config.LowGroup)
                {
                    strGroup = "L";
                }
                else
                {
                    strLogMeg = Common.Resource.Resource.unselectGroup;
                    return false;
                }
                DirectoryInfo dirInfo = new DirectoryInfo(strSrcPath);
                foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                {
                    string strName = subDir.Name.ToUpper();
                    if (-1 != strName.IndexOf(strGroup))
                    {
                        strPath = subDir.FullName;
                        break;
                    }
                }
                // As in the other folder helpers, an unchanged path means no matching subfolder.
                if (strSrcPath == strPath)
                {
                    strLogMeg = string.Format(Common.Resource.Resource1.pathNotExistHLDir, strSrcPath);
                    return false;
                }
                Common.LogFile.LogHit(string.Format("源路径:{0},目标路径:{1}", strSrcPath, strPath));
                return true;
            }
            catch (Exception)
            {
                // Exceptions, such as a missing source directory, return false without setting
                // strLogMeg or logging.
                return false;
            }
        }
    }
}
