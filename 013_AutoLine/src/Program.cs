/*
 * Turns per-channel DCR step-test CSV files into resistance values for MES, and on a timer samples
 * cooling-press readings from a PLC for export once a press stops. LoadDcrTestData picks V1, V2,
 * current and temperature rows by configured step IDs and computes (V2 − V1) / current with
 * optional temperature compensation. CalcDcrResultAndBackUpData runs it over a fixture's data
 * directory into a caller-supplied list and writes CalcResult.csv, and PostDcrTestResult sends
 * such a list with settings from _config. OnTimerCoolData keeps samples in _list10PPMCoolData
 * across ticks, then exports, posts, backs up and clears them. Failures go through fix.Errorr,
 * logs and SendTip, usually returning false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using RestSharp;
using Com.ATL.PIEF;
using Newtonsoft.Json.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 解析DCR测试数据文件，计算ir值
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strPath"></param>
        /// <param name="dcrResult"></param>
        /// <returns></returns>
        private bool LoadDcrTestData(FixtureStatus fix, string strPath, ref DcrCalcResult dcrResult)
        {
            // Any parse or index failure below, including a short file name or a non-numeric cell,
            // lands in the catch and returns false, leaving dcrResult with only the fields set
            // before the failure.
            try
            {
                // Cells are read as csv[row, column] with 1-based indices: row 1 is the header, so
                // data rows run from 2 to RowCount inclusive.
                Common.CsvStreamReader csv = new Common.CsvStreamReader(strPath);
                string strV1 = "", strV2 = "", strC = "", strTemp = "", strDischargeCap = "";
                bool b_AlreadyGetV1 = false, b_AlreadyGetV2 = false, b_AlreadyGetC = false, b_AlreadyGetTempInV2Row = false;
                bool b_ReachedStepV2 = false;
                double vv1 = 0, vv2 = 0, cc = 0, dcrResultOne = 0.0, dTempCompResult = 0.0, dTempCompResult1 = 0.0;
                // Each of V1, V2 and current has its own step ID and its own match mode (.T): gt
                // takes the row just before the first row whose step exceeds the ID, otherwise the
                // first row whose step equals it is taken.
                int stepIdV1 = _config.DcrV1.StepID;
                int stepIdV2 = _config.DcrV2.StepID;
                int stepIdC = _config.DcrI1.StepID;
               
                // The channel number comes from the file name, not the file contents: for a name
                // such as A_B_C_12_D.csv the underscore parts are A, B, C, 12, D, and index 3
                // gives 12.
                string[] strPathArr = strPath.Split(new string[] { @"\" }, StringSplitOptions.None);//文件路径按反斜杠分隔成数组
                int iArrCount = strPathArr.Count();//获取文件路径分隔的数组总个数
                string[] subPathArr = strPathArr[iArrCount - 1].Split(new string[] { "_" }, StringSplitOptions.None);

                // int.Parse throws when the name has fewer than four underscore-separated parts or
                // the fourth is not a number, which ends in the catch below.
                dcrResult.ChlNo = int.Parse(subPathArr[3]);
                // The exception is caught below, so a file with too few columns makes the method
                // return false.
                if (csv.ColCount < 8)
                {
                    throw new Exception("csv column count error");
                }
                for (int i = 2; i <= csv.RowCount; i++)
                {
                    // Column 4 holds the step ID; a blank or non-numeric value there throws and
                    // aborts the whole file.
                    int stepId = int.Parse(csv[i, 4]);

                    // In gt mode the previous row is the last row before the step passes the ID.
                    // Example: StepID 3 and steps 1, 2, 3, 3, 4 by row: the step-4 row is the
                    // first greater one, so V1 comes from the second step-3 row. The flag makes
                    // only the first such crossing count.
                    if (_config.DcrV1.T == Common.SysSet.DcrCndParam.type.gt)
                    {
                        if (stepId > stepIdV1 && !b_AlreadyGetV1)
                        {
                            strV1 = csv[i - 1, 6];
                            
                            dcrResult.StrBarcode = csv[i - 1, 1];
                            dcrResult.DcrTime = csv[i - 1, 9];
                            b_AlreadyGetV1 = true;
                            // A blank voltage is logged and replaced by 0 rather than failing the
                            // file, so the DCR is then computed from V2 alone.
                            if (string.IsNullOrWhiteSpace(strV1))
                            {
                                fix.Errorr = Common.Resource.Resource.Catl10PPMTip2;//"计算DCR结果时允许V1取值的工步大于设置的工步，但是测试结果中没有取到相应工步的结果,默认V1取值为0，不使用该方式取值时可取消勾选该项";
                                Common.LogFile.LogErr(fix.Errorr);
                                strV1 = "0";
                            }
                        }
                    }
                    else
                    {
                        // Equal mode takes the first row of the step, whereas gt mode takes its
                        // last row.
                        if (stepId == stepIdV1 && !b_AlreadyGetV1)//当前设定为获取V1电压等于固定的工步值
                        {
                            strV1 = csv[i, 6];
                            dcrResult.StrBarcode = csv[i, 1];
                            dcrResult.DcrTime = csv[i, 9];
                            b_AlreadyGetV1 = true;
                            if (string.IsNullOrWhiteSpace(strV1))
                            {
                                fix.Errorr = Common.Resource.Resource.Catl10PPMTip2;//"计算DCR结果时允许V1取值的工步等于设置的工步，但是测试结果中没有取到相应工步的结果,默认V1取值为0，不使用该方式取值时可取消勾选该项";
                                Common.LogFile.LogErr(fix.Errorr);
                                strV1 = "0";
                            }
                        }
                    }

                    // V2 follows the same gt/equal rule as V1 and also takes the temperature from
                    // column 11 of the same row, so the compensation below uses the temperature
                    // recorded with V2.
                    if (_config.DcrV2.T == Common.SysSet.DcrCndParam.type.gt)
                    {

                        if (stepId > stepIdV2)
                        {
                            // b_ReachedStepV2 is set on every matching row, but the values are
                            // captured only on the first; the flag later decides whether the
                            // last-row fallback is needed.
                            b_ReachedStepV2 = true;
                            if (!b_AlreadyGetV2)
                            {
                                strV2 = csv[i - 1, 6];
                                strTemp = csv[i - 1, 11];
                                b_AlreadyGetV2 = true;
                                if (string.IsNullOrWhiteSpace(strV2))
                                {
                                    fix.Errorr = Common.Resource.Resource.Catl10PPMTip3;//"计算DCR结果时允许V2取值的工步大于设置的工步，但是测试结果中没有取到相应工步的结果,默认V2取值为0，不使用该方式取值时可取消勾选该项";
                                    Common.LogFile.LogErr(fix.Errorr);
                                    strV2 = "0";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unlike the gt branch, a blank V2 here is not replaced by 0; it is caught
                        // by the blank check after the loop, which fails the file.
                        if (stepId == stepIdV2)
                        {
                            b_ReachedStepV2 = true;
                            if (!b_AlreadyGetV2)
                            {
                                strV2 = csv[i, 6];
                                strTemp = csv[i, 11];
                                b_AlreadyGetV2 = true;
                            }
                        }
                    }
                    // Current is read from column 5 using the same gt/equal rule with the DcrI1
                    // step ID.
                    if (_config.DcrI1.T == Common.SysSet.DcrCndParam.type.gt)
                    {
                        if (stepId > stepIdC)
                        {
                            // This flag records that the current's step was reached; it drives the
                            // last-row fallback for the current after the loop.
                            b_AlreadyGetTempInV2Row = true;
                            if (!b_AlreadyGetC)
                            {
                                strC = csv[i - 1, 5];
                                b_AlreadyGetC = true;
                            }
                        }
                    }
                    else
                    {
                        if (stepId == stepIdC && !b_AlreadyGetC)
                        {
                            b_AlreadyGetTempInV2Row = true;
                            strC = csv[i, 5];
                            b_AlreadyGetC = true;
                        }
                    }
                    // Column 2 marks the step type; every DC or DV row overwrites strDischargeCap,
                    // so the capacity in column 7 of the last such row in the file is kept.
                    if (csv[i, 2] == "DC" || csv[i, 2] == "DV")
                    {
                        strDischargeCap = csv[i, 7];
                    }

                }
                // When the loop never matched a step, as in gt mode when the configured step is
                // the file's last one and no greater step follows, the last data row supplies the
                // value, which is then the last row of that step.
                if (!b_AlreadyGetV1)
                {
                    strV1 = csv[csv.RowCount, 6];
                    dcrResult.StrBarcode = csv[csv.RowCount, 1];
                    dcrResult.DcrTime = csv[csv.RowCount, 9];
                    b_AlreadyGetV1 = true;
                }
                // Same last-row fallback for V2 and its temperature.
                if (!b_ReachedStepV2)
                {
                    strV2 = csv[csv.RowCount, 6];
                    strTemp = csv[csv.RowCount, 11];
                    b_ReachedStepV2 = true;
                }
                // Same last-row fallback for the current.
                if (!b_AlreadyGetTempInV2Row)
                {
                    strC = csv[csv.RowCount, 5];
                    b_AlreadyGetTempInV2Row = true;
                }
                // V2 and current are required; a blank V1 is allowed and becomes 0 just below.
                if (string.IsNullOrWhiteSpace(strV2) || string.IsNullOrWhiteSpace(strC))
                {
                    fix.Errorr = Common.Resource.Resource.CAtlMes0Send11;//"计算DCR结果时没有取到V1和I值，无法获取DCR值直接返回";
                    Common.LogFile.LogErr(fix.Errorr);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(strV1))
                {
                    strV1 = "0";
                }
                if (string.IsNullOrWhiteSpace(strV2))
                {
                    strV2 = "0";
                }
                if (string.IsNullOrWhiteSpace(strC))
                {
                    strC = "0";
                }
                if (string.IsNullOrWhiteSpace(strDischargeCap))
                {
                    strDischargeCap = "0";
                }
                // The raw strings are stored before parsing, so CalcResult.csv shows the values as
                // read from the file, after the blank-to-0 substitution.
                dcrResult.StrV1 = strV1;
                dcrResult.StrV2 = strV2;
                dcrResult.StrC = strC;
                dcrResult.DcrDischargeCap = strDischargeCap;
                
                if (string.IsNullOrWhiteSpace(strTemp))
                {
                    strTemp = "0";
                }
                dcrResult.DcrTemp = strTemp;
                dcrResult.FixId = fix.FixtureID;

                // double.Parse uses the current culture; text that does not parse throws and the
                // method returns false.
                vv1 = double.Parse(strV1);
                vv2 = double.Parse(strV2);
                cc = double.Parse(strC);
                dTempCompResult = double.Parse(strTemp);
                // Example: V1 3.60, V2 3.55, current -10 gives (3.55 − 3.60) / -10 = 0.005, which
                // becomes 5 once multiplied by 1000 below.
                if (cc != 0)
                {
                    dcrResultOne = (vv2 - vv1) / cc;
                }
                else
                {
                    // A zero current does not fail the method: the error is reported, the DCR is
                    // set to 0 and processing continues, so the method can still return true.
                    fix.Errorr = Common.Resource.Resource.CAtlMes0Send12;//"没有取到DC工步的电流值或者取到的电流值比设置的DC放电电流小特别多，无法获取DCR值直接返回";
                    Common.LogFile.LogErr(fix.Errorr);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    dcrResultOne = 0.0;
                }

                // Set only when the configured coefficients parse; otherwise each mode falls back
                // to its built-in constants.
                bool dTempCompResultLoad = false;

                // The three modes are tested in the order Gen3, San01, HX4 and the first enabled
                // one wins; if none is enabled dTempCompResult1 stays 0 and the final value is the
                // plain DCR times 1000.
                if (_config.DcrUseTempCompen)
                {

                    if (_config.IsDcrUseGen3)//新采用公式上抛温补值
                    {
                        // The Gen3 formula divides by the temperature, so 0, including a blank
                        // temperature cell turned into "0" above, fails the file instead of
                        // dividing by zero.
                        if (dTempCompResult == 0)
                        {
                            fix.Errorr = "计算DCR温补值时没有取到有效的温度值，无法获取DCR值直接返回";
                            Common.LogFile.LogErr(fix.Errorr);
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                            return false;
                        }
                        // All three coefficients must be non-blank and parse; if any one fails,
                        // the fixed-constant formula below replaces all of them.
                        if (!string.IsNullOrWhiteSpace(_config.DcrAValue) && !string.IsNullOrWhiteSpace(_config.DcrBValue) && !string.IsNullOrWhiteSpace(_config.DcrCValue))
                        {
                            double dAValue, dBValue, dCValue;
                            if (double.TryParse(_config.DcrAValue, out dAValue) && double.TryParse(_config.DcrBValue, out dBValue) && double.TryParse(_config.DcrCValue, out dCValue))
                            {
                                // Example: R = 0.005, A = 2, T = 25, B = 0.1, C = 0.3 gives 0.005
                                // + 2 × (0.04 + 0.1) + 0.3 = 0.585. A temperature of 0 is
                                // rejected above.
                                dTempCompResult1 = dcrResultOne + dAValue * (1 / dTempCompResult + dBValue) + dCValue;
                                dTempCompResultLoad = true;
                            }
                        }
                        if (!dTempCompResultLoad)
                        {
                            fix.Errorr = Common.Resource.Resource.Catl10PPMTip4;//"设备中没有配置DCR计算的值，默认取 -17.42 进行计算";
                            Common.LogFile.LogErr(fix.Errorr);
                            // Example: at a temperature of 25, 1 / 25 − 0.04 = 0, so the result is
                            // the DCR minus 0.203.
                            dTempCompResult1 = dcrResultOne - (double)17.42 * (1 / dTempCompResult - (double)0.04) - (double)0.203;
                        }
                        
                    }
                    else if (_config.IsDcrUseSan01)
                    {
                        // In San01 mode the compensation value is the configured constant itself
                        // and does not depend on the DCR or the temperature.
                        double dKValue;
                        if (!string.IsNullOrWhiteSpace(_config.DcrKValue))
                        {
                            if (double.TryParse(_config.DcrKValue, out dKValue))
                            {
                                dTempCompResult1 = dKValue;
                                dTempCompResultLoad = true;
                            }
                        }
                        if (!dTempCompResultLoad)
                        {
                            fix.Errorr = Common.Resource.Resource.Catl10PPMTip5;//"模式为三BMS01工站，但是设备中没有配置常量值，默认取 -0.14 进行计算";
                            Common.LogFile.LogErr(fix.Errorr);
                            dTempCompResult1 = (double)(-0.14);
                        }
                        
                    }
                    else if (_config.IsDcrUseHX4)
                    {

                        // HX4 compensation scales the difference between the measured temperature
                        // and a configured room temperature by a configured K and subtracts it
                        // from the DCR.
                        double dDcrIndoorTemp = 0.0, dKValueHX4 = 0.0;
                        if (!string.IsNullOrWhiteSpace(_config.DcrIndoorTemp) && !string.IsNullOrWhiteSpace(_config.DcrKValueHX4))
                        {
                            // double.Parse throws on non-numeric configuration text, which fails
                            // the file via the catch.
                            dDcrIndoorTemp = double.Parse(_config.DcrIndoorTemp);
                            dKValueHX4 = double.Parse(_config.DcrKValueHX4);
                        }
                        else
                        {
                            fix.Errorr = Common.Resource.Resource.CAtlMes0Send13;//"模式为HX4工站，但是设备中没有配置设定的室温或者K值，室温值取0，K值取0进行计算，不配置请忽略";
                            Common.LogFile.LogErr(fix.Errorr);
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                            // Each missing setting is treated as 0 on its own, so a configured
                            // room temperature is still used when only K is missing, and the
                            // reverse.
                            if (string.IsNullOrWhiteSpace(_config.DcrIndoorTemp))
                            {
                                dDcrIndoorTemp = 0.0;
                            }
                            else
                            {
                                dDcrIndoorTemp = double.Parse(_config.DcrIndoorTemp);
                            }
                            if (string.IsNullOrWhiteSpace(_config.DcrKValueHX4))
                            {
                                dKValueHX4 = 0.0;
                            }
                            else
                            {
                                dKValueHX4 = double.Parse(_config.DcrKValueHX4);
                            }
                        }

                        // Example: DCR 0.005, K 0.1, temperature 30, room temperature 25 gives
                        // 0.005 − 0.1 × 5 = −0.495; with K missing the result is just the DCR.
                        dTempCompResult1 = dcrResultOne - dKValueHX4 * (dTempCompResult - dDcrIndoorTemp);
                    }
                }

                // The compensation is added to the DCR scaled by 1000, not to the raw quotient.
                // With the Gen3 example numbers above: 0.005 × 1000 + 0.585 = 5.585.
                if (_config.DcrUseTempCompen)
                {
                    dcrResult.CalcResult = (dcrResultOne * 1000 + dTempCompResult1).ToString();
                }
                else
                {
                    dcrResult.CalcResult = (dcrResultOne * 1000).ToString();
                }
                // When compensation is off dTempCompResult1 was never assigned and is stored as
                // "0".
                dcrResult.DcrTempCom = (dTempCompResult1).ToString();
                // The log shows the parsed numbers, while dcrResult keeps the original strings.
                Common.LogFile.LogHit(string.Format("获取到DCR测试结果中电流、电压值，电池条码：{0}  V1：{1} V2：{2} C：{3}, DCR值为：{4}， 温补值 dTempCom: {5}",
                    dcrResult.StrBarcode, vv1, vv2, cc, dcrResult.CalcResult, dTempCompResult1));

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 计算DCR测试的内阻值并备份文件
        /// </summary>
        /// <param name="listDcrResult"></param>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool CalcDcrResultAndBackUpData(List<DcrCalcResult> listDcrResult, FixtureStatus fix)
        {
            try
            {
                string strTestDataPath = fix.BaseDataPath;
                // The summary path is built from DefaultFormPath and the fixture's formation name,
                // apart from the fixture's BaseDataPath that holds the per-channel files.
                string strCalcResultPath = DefaultFormPath + fix.FormationName + "\\CalcResult.csv";


                DirectoryInfo DirInfo = new DirectoryInfo(strTestDataPath);//获取工步数据路径

                // A missing directory reports a tip and returns false without touching
                // listDcrResult.
                if (!DirInfo.Exists)//工步目录是否存在
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Common.Resource.Resource.CAtlMes0Send14);//系统查询DCR工站通道的工步测试结果文件路径失败，可能是DCR测试工站不对或者通道正在测试
                    return false;
                }

                // GetFileSystemInfos returns subdirectories as well as files, and every entry is
                // handed to LoadDcrTestData; entries that are not readable DCR files fail there.
                foreach (FileSystemInfo FileSysInfo in DirInfo.GetFileSystemInfos())//循环读取文件和目录
                {
                    DcrCalcResult dcrResult = new DcrCalcResult();
                    string strPath = FileSysInfo.FullName;
                    // A failed parse is reported but does not stop the loop, and the result object
                    // is still added, so the list has one entry per directory entry, some holding
                    // only the fields set before the failure.
                    if (!LoadDcrTestData(fix, strPath, ref dcrResult))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.CAtlMes1Send3, strPath);//"解析通道工步数据文件失败, 数据文件路径： {0}";
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    }
                   
                    listDcrResult.Add(dcrResult);
                }

                Common.LogFile.LogHit(string.Format("计算上抛DCIR值已加载{0}个数据", listDcrResult.Count));
                // With an empty list no CSV is written and the method still returns true;
                // PostDcrTestResult is the one that rejects an empty list.
                if (listDcrResult.Count != 0)
                {
                    int j = 0;//保存数据从0开始获取
                    Common.CsvStreamWriter csv = new Common.CsvStreamWriter(strCalcResultPath);
                    // Row 1 is the header; columns 1 to 8 are always written and column 9 only in
                    // the uploading start mode, matching the data rows below.
                    csv[1, 1] = "ChlNO";
                    csv[1, 2] = "CellName";
                    csv[1, 3] = "V1";
                    csv[1, 4] = "V2";
                    csv[1, 5] = "Current";
                    csv[1, 6] = "Temp";
                    csv[1, 7] = "DcrValue";
                    csv[1, 8] = "TempCom";//新增温补值保存
                     if (StartModee == Common.SystemSet.StartMode.CATL_UPLOADING)
                    {
                        csv[1, 9] = "Capacity";//新增容量存储
                    }

                    // j always equals i, so result i lands on row i + 2, directly under the
                    // header.
                    for (int i = 0; i < listDcrResult.Count; i++)
                    {
                        csv[j + 2, 1] = string.Format("{0}",listDcrResult[i].ChlNo );
                        csv[j + 2, 2] = listDcrResult[i].StrBarcode;
                        csv[j + 2, 3] = listDcrResult[i].StrV1;
                        csv[j + 2, 4] = listDcrResult[i].StrV2;
                        csv[j + 2, 5] = listDcrResult[i].StrC;
                        csv[j + 2, 6] = listDcrResult[i].DcrTemp;
                        csv[j + 2, 7] = listDcrResult[i].CalcResult;
                        csv[j + 2, 8] = listDcrResult[i].DcrTempCom;//新增温补值
                        if (StartModee == Common.SystemSet.StartMode.CATL_UPLOADING)
                        {
                            csv[j + 2, 9] = listDcrResult[i].DcrDischargeCap;//新增容量存储
                        }
                        j++;
                    }
                    csv.Save(false);//保存到本地文件
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("计算DCR测试的内阻值并备份文件" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 调用MES接口上抛DCR测试结果
        /// miDataCollectForProcessLotForEach
        /// </summary>
        /// <param name="listDcrResult"></param>
        private bool PostDcrTestResult(List<DcrCalcResult> listDcrResult, FixtureStatus fix)
        {
            try
            {
                // An empty list skips all request building and returns false after a tip.
                if (listDcrResult.Count != 0)
                {
                    MesRequestInfo reqInfo = new MesRequestInfo();
                    bool b_parmLoad = true;
                    // User and Operation come from different settings per start mode: charging and
                    // discharging use MesUser2/MesOperation2, uploading falls back to the
                    // fixture's own MesOperation when MesOperation is blank, and other modes need
                    // MesUser/MesOperation. A missing pair only clears b_parmLoad, so every check
                    // below still runs before the single failure return.
                    if (StartModee == Common.SystemSet.StartMode.CATL_CHARGING || StartModee == Common.SystemSet.StartMode.CATL_DISCHARGING)//如果是化成工站
                    {
                        if (!string.IsNullOrWhiteSpace(_config.MesUser2) && !string.IsNullOrWhiteSpace(_config.MesOperation2))
                        {
                            reqInfo.User = _config.MesUser2;
                            reqInfo.Operation = _config.MesOperation2;

                            // The retest operation replaces MesOperation2 only when the fixture is
                            // a retest, the option is enabled and MesOperation3 is set.
                            if (fix.Retest && _config.bMesOperation3 && !string.IsNullOrWhiteSpace(_config.MesOperation3))
                            {
                                reqInfo.Operation = _config.MesOperation3;//当判断当前为复测并且勾选复测工站时使用复测工站
                            }

                        }
                        else
                        {
                            b_parmLoad = false;
                        }
                    }

                    else if (StartModee == Common.SystemSet.StartMode.CATL_UPLOADING)
                    {
                        if (!string.IsNullOrWhiteSpace(_config.MesUser) && !string.IsNullOrWhiteSpace(_config.MesOperation))
                        {
                            reqInfo.User = _config.MesUser;
                            reqInfo.Operation = _config.MesOperation;
                        }
                        else if (!string.IsNullOrWhiteSpace(_config.MesUser) && !string.IsNullOrWhiteSpace(fix.MesOperation))
                        {
                            reqInfo.User = _config.MesUser;
                            reqInfo.Operation = fix.MesOperation; //DCR工站可能存在多个工站，用工站名作为工站名称，方便校分
                        }
                        else
                        {
                            b_parmLoad = false;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(_config.MesUser) && !string.IsNullOrWhiteSpace(_config.MesOperation))
                        {
                            reqInfo.User = _config.MesUser;
                            reqInfo.Operation = _config.MesOperation;
                        }
                        else
                        {
                            b_parmLoad = false;
                        }
                    }
                    if (StartModee == Common.SystemSet.StartMode.CATL_CHARGING || StartModee == Common.SystemSet.StartMode.CATL_DISCHARGING)//如果是化成工站
                    {
                        // For charging and discharging the resource is chosen by fixture ID: up to
                        // 4 uses Resource1, 5–8 Resource2, 9–12 Resource3. An ID above 12, or a
                        // blank setting for the chosen range, leaves Resource empty and fails the
                        // check below.
                        if (fix.FixtureID <= 4)
                        {
                            if (!string.IsNullOrWhiteSpace(_config.Resource1))
                            {
                                reqInfo.Resource = _config.Resource1;
                            }
                        }
                        else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                        {
                            if (!string.IsNullOrWhiteSpace(_config.Resource2))
                            {
                                reqInfo.Resource = _config.Resource2;
                            }
                        }
                        else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                        {
                            if (!string.IsNullOrWhiteSpace(_config.Resource3))
                            {
                                reqInfo.Resource = _config.Resource3;
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(_config.MesResource))
                        {
                            reqInfo.Resource = _config.MesResource;
                        }
                    }
                    if (string.IsNullOrWhiteSpace(reqInfo.Resource))
                    {
                        b_parmLoad = false;
                    }
                    // Every one of these settings must be non-blank; any gap, like a missing user,
                    // operation or resource above, turns into one error tip and a false return.
                    if (string.IsNullOrWhiteSpace(_config.MesSite) || string.IsNullOrWhiteSpace(_config.MesOperVersion)
                        || string.IsNullOrWhiteSpace(_config.MesUserName) || string.IsNullOrWhiteSpace(_config.MesPasswd)
                        || string.IsNullOrWhiteSpace(_config.MesDcGroupVers) || string.IsNullOrWhiteSpace(_config.MesAtivityID)
                        || string.IsNullOrWhiteSpace(_config.MesURL))
                    {
                        b_parmLoad = false;
                    }
                    if (!b_parmLoad)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.CAtlMes0Send15);//"发送DCR测试结果到MES时，系统参数没有配置完全，该参数没有配置";
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        return false;
                    }


                    // These are copied only after validation, so the request is never built with a
                    // blank site, version or credentials.
                    reqInfo.MesUserName = _config.MesUserName;
                    reqInfo.MesPasswd = _config.MesPasswd;
                    reqInfo.Site = _config.MesSite;
                    reqInfo.OperatRevision = _config.MesOperVersion;
                    reqInfo.MesTimeOut = _config.MesTimeout;
                    // A retest flag restored here also selects the formation operation again and
                    // decides DcGroup. Any stored value other than "No" counts
                    // as a retest.
                    if (string.IsNullOrWhiteSpace(fix.TrayCode))//如果目前记录的上下载的Tray信息为空，则读取系统启动设置的Tray信息
                    {
                        // Example: fixture 3 reads the keys TrayCode3 and Retest3; a missing
                        // Retest key defaults to "No", so the fixture is treated as a first test.
                        string strTrayCode = ReadIniStr($"TrayCode{fix.FixtureID}", string.Empty);
                        string strRetest = ReadIniStr($"Retest{fix.FixtureID}", "No");
                        if (strRetest == "No")
                        {
                            fix.Retest = false;
                        }
                        else
                        {
                            fix.Retest = true;
                        }
                        fix.TrayCode = strTrayCode;
                        if (StartModee == Common.SystemSet.StartMode.CATL_CHARGING || StartModee == Common.SystemSet.StartMode.CATL_DISCHARGING)
                        {
                            // The operation has to be picked again here because fix.Retest may
                            // have just changed; other modes keep the operation chosen earlier.
                            reqInfo.Operation = (fix.Retest && _config.bMesOperation3 && !string.IsNullOrWhiteSpace(_config.MesOperation3)) ? _config.MesOperation3 : _config.MesOperation2;
                        }
                    }
                    if (StartModee == Common.SystemSet.StartMode.CATL_CHARGING || StartModee == Common.SystemSet.StartMode.CATL_DISCHARGING)//如果是化成工站
                    {
                        // A configured DcGroup wins; otherwise the group is "*B" for a retest and
                        // "*A" for a first test. Charging and discharging use MesDcGroup2, all
                        // other modes MesDcGroup.
                        if (string.IsNullOrWhiteSpace(_config.MesDcGroup2))
                        {
                            if (fix.Retest)
                            {
                                reqInfo.DcGroup = "*B";
                            }
                            else
                            {
                                reqInfo.DcGroup = "*A";
                            }
                        }
                        else
                        {
                            reqInfo.DcGroup = _config.MesDcGroup2;
                        }
                    }
                    else if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                    {
                        if (fix.Retest)
                        {
                            reqInfo.DcGroup = "*B";
                        }
                        else
                        {
                            reqInfo.DcGroup = "*A";
                        }
                    }
                    else
                    {
                        reqInfo.DcGroup = _config.MesDcGroup;
                    }
                    reqInfo.DcGroupVerison = _config.MesDcGroupVers;
                    reqInfo.ActivityID = _config.MesAtivityID;
                    reqInfo.TrayCode = fix.TrayCode;
                    string strMesUrl = "";
                    // The URL comes from GetMesUrl, while MesURL is only checked for being
                    // non-blank above; a failure here ends the method with false.
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.miDataCollectForProcessLotForEach, out strMesUrl))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.mesUrlGetFailAndUploadFail);//对于Try&Link系统，调用获取URL时返回失败，routeToMESForProcessLot接口上抛失败
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        return false;
                    }
                    reqInfo.URL = strMesUrl;
                    // Both the response and listDcrResponse are passed by reference for
                    // PostDCRCalcResult to fill; the response is created first, so reading
                    // response.@return below needs no check on response itself.
                    WebReference_postDCR.miDataCollectForProcessLotForEachResponse response = new WebReference_postDCR.miDataCollectForProcessLotForEachResponse();
                    List<DcrResponseResult> listDcrResponse = new List<DcrResponseResult>();
                    // The request settings are logged before the call, with the password passed
                    // through MesPasswdEncryptedString instead of written as is.
                    string str = string.Format(Common.Resource.ResourceN.Auto10PPMnLogMES4,
                         reqInfo.Site, reqInfo.MesUserName, MesPasswdEncryptedString(reqInfo.MesPasswd), reqInfo.Operation,
                        reqInfo.OperatRevision, reqInfo.Resource, reqInfo.DcGroup, reqInfo.DcGroupVerison, reqInfo.ActivityID, reqInfo.URL
                        , reqInfo.TrayCode);
                    this.LogMESHit(fix.FixtureID, Common.Log.Leaver.RUN, Common.SystemSet.InterfaceType.ROUTE_TO_MES_FOR_PROCESS_LOT, str);
                    // The elapsed time covers only the PostDCRCalcResult call and appears in the
                    // response log line.
                    DateTime dtStart = DateTime.Now;
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.RUN, Common.Resource.Resource.CAtlMes0Send6);//"正开始调用上抛DCR结果的MES接口： miDataCollectForProcessLotForEach "； 
                    bool b_PostSucceed = this.PostDCRCalcResult(fix, reqInfo, listDcrResult, ref listDcrResponse, ref response);
                    double iTimeSpan = (DateTime.Now - dtStart).TotalMilliseconds;
                    str = string.Format(Common.Resource.Resource.Auto10PPM0LogMES4);//调用MES返回信息是
                    this.LogMESHit(fix.FixtureID, Common.Log.Leaver.RUN, Common.SystemSet.InterfaceType.ROUTE_TO_MES_FOR_PROCESS_LOT, str);
                    // A missing return value is logged under both the flow-card and the route
                    // interface types.
                    if (response.@return != null)
                    {
                        str = string.Format(Common.Resource.ResourceN.Auto10PPMnLogMES5, iTimeSpan, response.@return.code, response.@return.message);
                        this.LogMESHit(fix.FixtureID, Common.Log.Leaver.RUN, Common.SystemSet.InterfaceType.ROUTE_TO_MES_FOR_PROCESS_LOT, str);
                    }
                    else
                    {
                        str = string.Format(Common.Resource.Resource.Auto10PPM0LogMES5);
                        this.LogMESHit(fix.FixtureID, Common.Log.Leaver.ERR, Common.SystemSet.InterfaceType.FLOW_CARD, str);
                        this.LogMESHit(fix.FixtureID, Common.Log.Leaver.ERR, Common.SystemSet.InterfaceType.ROUTE_TO_MES_FOR_PROCESS_LOT, str);
                    }
                    // Success is decided by PostDCRCalcResult's own result, not by the response
                    // code; either way the method returns true, so its return value only says
                    // whether the request could be built and attempted.
                    if (b_PostSucceed)
                    {
                        str = string.Format("调用上抛DCR测试结果的MES接口： miDataCollectForProcessLotForEach 成功");
                        Common.LogFile.LogHit(str);
                        SendTip(fix.FixtureID, Common.Log.Leaver.RUN, Common.Resource.Resource.CAtlMes0Send7);//"调用上抛DCR结果的MES接口： miDataCollectForProcessLotForEach 成功";
                    }
                    else
                    {
                        Common.LogFile.LogHit(string.Format("调用上抛DCR结果的MES接口： miDataCollectForProcessLotForEach 失败"));
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Common.Resource.Resource.CAtlMes0Send8);//"调用上抛DCR结果的MES接口： miDataCollectForProcessLotForEach 失败"
                    }
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Common.Resource.Resource.CAtlMes0Send16);//"没有获取到当前通道有效的DCR测试记录"
                    return false;
                }
                return true;
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 记录MES交互的日志
        /// </summary>
        void LogMESHit(int nFixID, Common.Log.Leaver leaver, Common.SystemSet.InterfaceType flag, string strMsg)
        {
            // Each message goes to the MES log under its interface type and, when a MesTip handler
            // is attached, is also raised as an EventTip with the fixture ID and level; the null
            // check keeps logging working with no subscriber.
            Common.LogMES.LogHit(flag, strMsg);
            if(MesTip != null)
            {
                MesTip.Invoke(this, new EventTip(nFixID, leaver, strMsg));
            }
        }
        /// <summary>
        /// 导出10PPM的冷压数据
        /// </summary>
        void OnTimerCoolData()
        {
            try
            {
                // Start and end markers are written only with DebugLog on; the early returns below
                // skip the end marker.
                if (DebugLog)
                {
                    Common.LogFile.LogHit(string.Format("OTCD start"));
                }
                // For the formation, arbitrary and FTW start modes the mini-cell export replaces
                // everything below, but only while IsExportCoolData is set; otherwise those modes
                // reach the checks below and return without work.
                if (_config.IsExportCoolData)
                {
                 
                    if (StartModee == Common.SystemSet.StartMode.FORMATION || StartModee == Common.SystemSet.StartMode.ARBITRARY || Common.SystemSet.IsFTW(StartModee))
                    {
                        OnTimerCoolDataMiniCell();
                        return;
                    }
                    
                }
                // The 6_1 start modes have their own handler and do not use the per-press lists
                // below.
                if (StartModee == Common.SystemSet.StartMode.PFStepTest6_1 || StartModee == Common.SystemSet.StartMode.ARBITFORMTEST_6_1)
                {
                    OnTimerCoolData6_1();
                    return;
                }
                else if (StartModee == Common.SystemSet.StartMode.COOLING || StartModee == Common.SystemSet.StartMode.COOLING_191)
                {
                    // Only ticks with an even _threadRunIndex do work, halving the sampling rate.
                    if (_threadRunIndex % 2 != 0)//间隔4秒读取一次
                    {
                        return ;
                    }
                    for (int i = 0; i < _config.CoolFixCount; i++)
                    {
                        // The list grows lazily so index i always exists; FixID is 1-based, so
                        // press index 0 has FixID 1. Entries persist across ticks and hold the
                        // samples collected so far.
                        if (_list10PPMCoolData.Count <= i)
                        {
                            CoolFixData cool = new CoolFixData();
                            cool.FixID = i + 1;
                            _list10PPMCoolData.Add(cool);
                        }
                        // The PLC is looked up again for every press; a null PLC or a status list
                        // shorter than the press count skips that press without touching its
                        // samples.
                        Common.Device.Plc10PPM plc = LookFor10PPMPlc();
                        if (plc != null && plc.ListCoolStatus.Count > i)
                        {
                            // While the press reports Cool1 as running, each tick appends one
                            // timestamped sample; the export below starts on the first tick where
                            // it is not running and samples exist.
                            if (Common.Device.Plc10PPM.GetPlcStatus(plc.ListCoolStatus[i].Status, Common.Device.Plc10PPM.type.Cool1))//该路运行中
                            {
                                CoolData cdata = new CoolData();
                                cdata.Time = DateTime.Now;
                                cdata.Press = (int)plc.ListCoolStatus[i].Press;
                                cdata.TempIn = (int)plc.ListCoolStatus[i].TempIn;
                                cdata.TempOut1 = (int)plc.ListCoolStatus[i].TempOut1;
                                cdata.TempOut2 = (int)plc.ListCoolStatus[i].TempOut2;

                                _list10PPMCoolData[i].ListCoolData.Add(cdata);
                            }
                            else if (_list10PPMCoolData[i].ListCoolData.Count > 0)
                            {
                                //停止工作，产生冷压数据dbf文件
                                List<MesCoolData> lcool = new List<MesCoolData>();
                                // Export10PPMCoolData refills ListBarcode from the formation CSV,
                                // so it is cleared first to drop barcodes from an earlier export.
                                _list10PPMCoolData[i].ListBarcode.Clear();
                                // ComeFrom from the PLC status picks which fixture's formation
                                // data the samples belong to.
                                bool bExport = Export10PPMCoolData(plc.ListCoolStatus[i].ComeFrom, _list10PPMCoolData[i], ref lcool);
                                if (_list10PPMCoolData[i].ListBarcode.Count > 0)
                                {
                                    if (lcool.Count > 0)
                                    {
                                        SendTip(0, Common.Log.Leaver.RUN, string.Format(Common.Resource.Resource2.CAtlMes2Send1, _list10PPMCoolData[i].FixID, plc.ListCoolStatus[i].ComeFrom));
                                        PostCoolDataToMes(_list10PPMCoolData[i].FixID, plc.ListCoolStatus[i].ComeFrom, lcool);
                                        SendTip(0, Common.Log.Leaver.RUN, string.Format(Common.Resource.Resource2.CAtlMes2Send2, _list10PPMCoolData[i].FixID, plc.ListCoolStatus[i].ComeFrom));
                                    }
                                    else
                                    {
                                        SendTip(0, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource2.CAtlMes2Send3, _list10PPMCoolData[i].FixID, plc.ListCoolStatus[i].ComeFrom));
                                        // The samples are cleared here and continue skips the
                                        // backup below, so the export is not repeated while the
                                        // press stays stopped.
                                        _list10PPMCoolData[i].ListCoolData.Clear();
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Without barcodes nothing is posted and the backup is
                                    // skipped, but the samples are still cleared below.
                                    bExport = false;
                                }
                                // The backup DBF is only written when the primary export
                                // succeeded; a failed DBF write still lets the posting above
                                // happen because lcool was filled first.
                                if (bExport)
                                {
                                    BackupCoolDataToDBF(plc.ListCoolStatus[i].ComeFrom, _list10PPMCoolData[i]);
                                }
                                // Clearing the samples ends this press run, so the next running
                                // status starts a new set instead of exporting the old one again.
                                _list10PPMCoolData[i].ListCoolData.Clear();
                                SendTip(0, Common.Log.Leaver.RUN, string.Format(Common.Resource.Resource2.CAtlMes2Send4, _list10PPMCoolData[i].FixID, plc.ListCoolStatus[i].ComeFrom));
                            }
                        }
                    }
                }
                else
                {
                    // Every other start mode has no cooling work and returns without the end
                    // marker.
                    return;
                }
                if (DebugLog)
                {
                    Common.LogFile.LogHit(string.Format("OTCD end"));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 从10PPM导出冷压数据
        /// </summary>
        /// <returns>false为不成功</returns>
        bool Export10PPMCoolData(int nCoolComeFrom, CoolFixData cool, ref List<MesCoolData> listMesCoolData)
        {
            try
            {
                SendTip(0, Common.Log.Leaver.RUN, string.Format(Common.Resource.Resource2.CAtlMes2Send5, cool.FixID, nCoolComeFrom));
                // The formation name is kept per source fixture in the INI file. Example: ComeFrom
                // 2 reads LastFormationName2 and then opens Fixture2.csv inside that formation's
                // folder under DefaultFormPath.
                string strFormName = ReadIniStr(string.Format("LastFormationName{0}", nCoolComeFrom), "");
                if (string.IsNullOrWhiteSpace(strFormName))
                {
                    SendTip(0, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource2.CAtlMes2Send6, cool.FixID, nCoolComeFrom));
                    return false;
                }
                string strDataPath = DefaultFormPath + strFormName;
                string strFilePath = strDataPath + string.Format("\\Fixture{0}.csv", nCoolComeFrom);
                if (!File.Exists(strFilePath))
                {
                    SendTip(0, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource2.CAtlMes2Send7, cool.FixID, strFilePath));
                    return false;
                }
                Common.CsvStreamReader csv = new Common.CsvStreamReader(strFilePath);
                // Barcodes are in column 2, so a file with fewer columns fails.
                if (csv.ColCount < 2)
                {
                    SendTip(0, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource2.CAtlMes2Send8, cool.FixID, strFilePath));
                    return false;
                }
                string strBarcode = string.Empty;
                // Every data row is added, blank barcodes included, so a barcode's list position
                // matches its CSV row: row 2 is position 0.
                for (int i = 2; i <= csv.RowCount; i++)
                {
                    cool.ListBarcode.Add(csv[i, 2]);
                    strBarcode += csv[i, 2];
                    strBarcode += ",";
                }
                // TrimEnd removes the trailing comma left by the loop; the joined string only
                // feeds the tip message.
                strBarcode = strBarcode.TrimEnd(new char[] { ',' });
                SendTip(0, Common.Log.Leaver.RUN, string.Format(Common.Resource.Resource2.CAtlMes2Send9, cool.FixID, strBarcode));
                string strDbfPath = strDataPath + "\\CoolTrayTempPressureTable.DBF";
                // An existing DBF is not overwritten: the new data goes to a name with a
                // _yyyyMMddHHmmss suffix instead, and this is logged.
                if (File.Exists(strDbfPath))
                {
                    string strBack = strDataPath + "\\CoolTrayTempPressureTable" + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".DBF";
                    Common.LogFile.LogErr(string.Format("冷压数据{0}已经存在，将新数据保存到{1}", strDbfPath, strBack));
                    strDbfPath = strBack;
                }
                for (int i = 0; i < cool.ListBarcode.Count; i++)
                {
                    MesCoolData data = new MesCoolData();
                    // Blank barcodes produce no MES record, but channel numbering still uses the
                    // list position, e.g. barcodes A, blank, C give channels 1 and 3.
                    if (string.IsNullOrWhiteSpace(cool.ListBarcode[i]))
                        continue;
                    data.strBarcode = cool.ListBarcode[i];
                    data.ChannelID = string.Format("{0}", i + 1);
                    data.FixtureID = string.Format("{0}", nCoolComeFrom);
                    // Every record takes TempOut1, pressure and time from the first sample of the
                    // run, so the list must hold at least one sample; the caller only calls this
                    // when it does.
                    data.CoolTemp = string.Format("{0}", cool.ListCoolData[0].TempOut1);
                    data.CoolPress = string.Format("{0}", cool.ListCoolData[0].Press);
                    data.CoolTime = cool.ListCoolData[0].Time.ToString();
                    data.EndTime = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
                    listMesCoolData.Add(data);
                }
                // The MES records are built before the DBF is written, so a failed write returns
                // false while listMesCoolData is already filled.
                if (!ExportCoolDataToDBF(strDbfPath, cool))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                SendTip(0, Common.Log.Leaver.ERR, string.Format(Common.Resource.ResourceN.CAtlMesNSend1, cool.FixID, nCoolComeFrom, ex.Message));
                return false;
            }
            return true;
        }
       
      
        /// <summary>
        /// 导出冷压数据到dbf
        /// </summary>
        /// <param name="strDbfPath">dbf路径</param>
        /// <param name="cool">冷压数据</param>
        bool ExportCoolDataToDBF(string strDbfPath, CoolFixData cool)
        {
            // The 6_1 modes and the arbitrary mode delegate to ExportCoolDataToDBF6_1 and never
            // reach the layout below.
            if (StartModee == Common.SystemSet.StartMode.PFStepTest6_1 || StartModee == Common.SystemSet.StartMode.ARBITFORMTEST_6_1 
                || StartModee == Common.SystemSet.StartMode.ARBITRARY)
            {
                return ExportCoolDataToDBF6_1(strDbfPath, cool);
            }
            Common.DBF.DbfFile dbf = new Common.DBF.DbfFile(Encoding.Default);
            try
            {
                // FileMode.Create replaces any file already at this path; both callers pass a
                // timestamped path when a file would otherwise be replaced or collide.
                dbf.Open(strDbfPath, FileMode.Create);
                dbf.Header.AddColumn(new Common.DBF.DbfColumn("Pressure", Common.DBF.DbfColumn.DbfColumnType.Number, SendSingleStartCmdTimeOut, 0));
                dbf.Header.AddColumn(new Common.DBF.DbfColumn("TempIn", Common.DBF.DbfColumn.DbfColumnType.Number, 10, 0));
                dbf.Header.AddColumn(new Common.DBF.DbfColumn("TempOut1", Common.DBF.DbfColumn.DbfColumnType.Number, 10, 0));
                dbf.Header.AddColumn(new Common.DBF.DbfColumn("TempOut2", Common.DBF.DbfColumn.DbfColumnType.Number, 10, 0));
                dbf.Header.AddColumn(new Common.DBF.DbfColumn("Time", Common.DBF.DbfColumn.DbfColumnType.Character, SendSingleStartCmdTimeOut, 0));
                // One record object is reused for all rows; its fields are filled by position, so
                // the assignment order must match the AddColumn order above: Pressure, TempIn,
                // TempOut1, TempOut2, Time.
                Common.DBF.DbfRecord rcd = new Common.DBF.DbfRecord(dbf.Header);
                rcd.AllowDecimalTruncate = true;
                for (int i = 0; i < cool.ListCoolData.Count; i++)
                {
                    int j = 0;
                    rcd[j++] = cool.ListCoolData[i].Press.ToString();
                    rcd[j++] = cool.ListCoolData[i].TempIn.ToString();
                    rcd[j++] = cool.ListCoolData[i].TempOut1.ToString();
                    rcd[j++] = cool.ListCoolData[i].TempOut2.ToString();
                    // The time column is text in yyyy.MM.dd HH:mm:ss form, the same format used
                    // for EndTime in the MES records.
                    rcd[j++] = cool.ListCoolData[i].Time.ToString("yyyy.MM.dd HH:mm:ss");
                    dbf.Write(rcd, true);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(0, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource2.CAtlMes2Send10, cool.FixID, ex.Message));
                return false;
            }
            finally
            {
                // Close runs in finally so the file is closed whether the writes succeed or throw.
                dbf.Close();
            }
            return true;
        }
        /// <summary>
        /// 备份冷压数据dbf到特定的目录
        /// </summary>
        /// <param name="cool">冷压数据</param>
        /// <returns></returns>
        void BackupCoolDataToDBF(int nCoolComeFrom, CoolFixData cool)
        {
            string strPath = DefaultFormPath + "CoolBackup";
            DirectoryInfo info = new DirectoryInfo(strPath);
            // DirectoryInfo.Create does nothing when the folder already exists, so calling it on
            // every backup is harmless.
            info.Create();
            // Example: press FixID 1 fed from fixture 2 gives Cool1ComeFrom2_ followed by a
            // yyyyMMddHHmmss timestamp and .DBF, so repeated backups only share a name when made
            // within the same second.
            string strDbfPath = strPath + "\\Cool" + cool.FixID.ToString() + "ComeFrom" + nCoolComeFrom.ToString() + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".DBF";
            Common.LogFile.LogErr(string.Format("冷压{0}数据备份到{1}", cool.FixID, strDbfPath));
            // The result is not checked here; ExportCoolDataToDBF reports its own errors through a
            // tip.
            ExportCoolDataToDBF(strDbfPath, cool);
        }
        /// <summary>
        /// 寻找10PPM冷却内容plc
        /// </summary>
        /// <returns></returns>
        Common.Device.Plc10PPM LookFor10PPMPlc()
        {
            Common.Device dev1 = null;
            Common.Device.Plc10PPM plc = null;
            // Every device address from 1 to TotalDevCount is queried and each online device
            // overwrites plc, so the last online device wins and null is returned when none is
            // online. The byte cast wraps addresses above 255, e.g. i = 255 gives address 0.
            for (int i = 0; i < Config.TotalDevCount; i++)
            {
                dev1 = Client.LookForDev(DeviceType, (byte)(i + 1));
                if (dev1 != null && dev1.IsOnline)//通道打开可用
                {
                    plc = dev1.Plc10PPMStatus;//如果通道打开了，那么相应设备打开
                }
            }
            return plc;
        }

    }
}
