/*
 * Fills in defaults for an auto-line configuration object and moves it to and from disk.
 * LoadConfig reads an .iconf ini file through LoadConfigByIni when one exists, otherwise falls
 * back to a binary .config file, and SaveConfig always writes the .iconf form through
 * SaveConfigByini. Both load paths run CheckValid, which replaces blank strings, non-positive
 * counts and null collections with defaults so later code can use the fields without null or zero
 * checks. The AutoLineGUID stamped on save is compared on load, and a mismatch discards the loaded
 * settings.
 */
using Common;
using Common.BTSJudgOKNG;
using Common.Resource;
using static Common.SysSet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace AutoLine
{
    /// <summary>
    /// 自动产线适配器配置
    /// </summary>
    public partial class AutoLineSysConfig
    {
        /// <summary>
        /// 注液配置组用的配置
        /// </summary>
        public void InitDirSelectMesUrl(Common.SystemSet.StartMode _StartMode)
        {
            // Only an empty map is seeded with defaults; a map that already holds any entry is
            // left as it is, so existing entries survive repeated calls.
            if (DirSelectMesUrl == null)
            {
                DirSelectMesUrl = new Dictionary<string, string>();
            }
            if (DirSelectMesUrl.Count < 1)
            {
                DirSelectMesUrl.Clear();
                // The default entries depend on the start mode passed in, and they are copied one
                // by one into the existing instance rather than replacing the reference, so every
                // holder of DirSelectMesUrl sees them.
                Dictionary<string, string> Dirmes = AutoLine.GetInitMesUrl(_StartMode);
                foreach (KeyValuePair<string, string> kv in Dirmes)
                {
                    DirSelectMesUrl.Add(kv.Key, kv.Value);
                }
            }
        }

        #region func

        /// <summary>
        /// 如果字段需要检查参数，可以在这里处理
        /// </summary>
        public void CheckValid()
        {
            // Most checks in this method replace a value only when it is blank, non-positive or
            // null, and keep a value already in range; every replacement satisfies its own check,
            // so running CheckValid twice gives the same result as running it once.
            if (string.IsNullOrWhiteSpace(_DevType))
            {
                _DevType = "BTS82";
            }

            // Counts are tested with <= 0 so both zero and negative values fall back, e.g. a
            // stored 0 for _devCountEachFixture becomes 3.
            if (_devCountEachFixture <= 0)
            {
                _devCountEachFixture = 3;
            }

            if (_fixCountEachPlc <= 0)
            {
                _fixCountEachPlc = 2;
            }

            if (_floorChlCount <= 0)
            {
                _floorChlCount = 2;
            }

            if (_floorCount <= 0)
            {
                _floorCount = 1;
            }

            if (_StartDevID <= 0)
            {
                _StartDevID = 1;
            }

            if (_MatchStartPos <= 0)
            {
                _MatchStartPos = 1;
            }

            // This interval, strIntervalTime and strMESCountUpper are kept as text, so their
            // defaults are text too and the stored values are not checked for being numeric here.
            if (string.IsNullOrWhiteSpace(_comPressTimeInterVal))
            {
                _comPressTimeInterVal = "3";
            }

            if (ListFixtureConfig == null)
            {
                ListFixtureConfig = new List<FixtureConfig>();
            }

            if (ListChlCodeConfig == null)
            {
                ListChlCodeConfig = new List<ChlCodeConfig>();
            }

            if (DictFixtureLocation == null)
            {
                DictFixtureLocation = new Dictionary<int, LocationRequestInfo>();
            }

            if (DictFTSFixLocatList == null)
            {
                DictFTSFixLocatList = new Dictionary<int, FTSLocationList>();
            }

            if (DictNcCode == null)
            {
                DictNcCode = new Dictionary<string, bool>();
            }
            if (DicTrayCode == null)
            {
                DicTrayCode = new Dictionary<int, string>();
            }

            if (string.IsNullOrWhiteSpace(_caliPath))
            {
                _caliPath = "D:\\Program Files (x86)\\BRAMEDOR\\NwCal7.6.0\\NwCal.exe";
            }

            if (_nManualSliderFormSize <= 0)
            {
                _nManualSliderFormSize = 100;
            }

            if (BTSjudg == null)
            {
                BTSjudg = new Dictionary<Common.BTSJudgOKNG.BTSJudgOKNG.type, string[]>();
            }

            if (string.IsNullOrWhiteSpace(strIntervalTime))
            {
                strIntervalTime = "30";
            }

            if (string.IsNullOrWhiteSpace(strMESCountUpper))
            {
                strMESCountUpper = "3";
            }

            #region 转换给出参数,根据情况自行输入数值

            // These Dcr coefficient strings are only defaulted when blank; any non-blank value is
            // kept as text without being parsed.
            if (string.IsNullOrWhiteSpace(DcrAValue))
            {
                DcrAValue = "-17.42";
            }

            if (string.IsNullOrWhiteSpace(DcrBValue))
            {
                DcrBValue = "-0.04";
            }

            if (string.IsNullOrWhiteSpace(DcrCValue))
            {
                DcrCValue = "-0.203";
            }

            if (string.IsNullOrWhiteSpace(DcrKValue))
            {
                DcrKValue = "-0.14";
            }

            if (string.IsNullOrWhiteSpace(DcrIndoorTemp))
            {
                DcrIndoorTemp = "25";
            }

            #region DCR测量转换计算参数

            #region 放电DCR1

            // The step strings must be filled before the DcrCndParam defaults below, because those
            // blocks call int.Parse on them; with a blank value the default "1" or "2" is parsed
            // instead.
            if (string.IsNullOrWhiteSpace(_dcrStepV1))
            {
                _dcrStepV1 = "1";
            }

            if (string.IsNullOrWhiteSpace(_dcrStepV2))
            {
                _dcrStepV2 = "2";
            }
            if (string.IsNullOrWhiteSpace(_dcrStepCurrent))
            {
                _dcrStepCurrent = "2";
            }

            if (string.IsNullOrWhiteSpace(_dcrStepCurrent2))
            {
                _dcrStepCurrent2 = "2";
            }

            #endregion 放电DCR1

            #region 放电，充电,其他情况block为空 ，创建一个默认实例

            // A missing _dcrV1 is built from its radio flag and step string, e.g. with
            // _radionLastV1 false and a blank _dcrStepV1 the result is type Num with StepID 1.
            // int.Parse throws on text that is not an integer, which ends CheckValid at this point
            // and leaves every later default unset.
            if (null == _dcrV1)
            {
                _dcrV1 = new DcrCndParam();
                if (_radionLastV1)
                {
                    _dcrV1.T = DcrCndParam.type.StepID;
                }
                else
                {
                    _dcrV1.T = DcrCndParam.type.Num;
                }
                _dcrV1.StepID = int.Parse(_dcrStepV1);
            }

            if (null == _dcrV2)
            {
                _dcrV2 = new DcrCndParam();
                if (_radionLastV2)
                {
                    _dcrV2.T = DcrCndParam.type.StepID;
                }
                else
                {
                    _dcrV2.T = DcrCndParam.type.Num;
                }
                _dcrV2.StepID = int.Parse(_dcrStepV2);
            }

            if (null == _dcrI1)
            {
                _dcrI1 = new DcrCndParam();
                if (_radionLastCurrent)
                {
                    _dcrI1.T = DcrCndParam.type.StepID;
                }
                else
                {
                    _dcrI1.T = DcrCndParam.type.Num;
                }
                _dcrI1.StepID = int.Parse(_dcrStepCurrent);
            }

            // _dcrinput only gets a bare new instance; no type or step is assigned to it here.
            if (null == _dcrinput)
            {
                _dcrinput = new DcrCndParam();
            }

            if (null == _dcrI2)
            {
                _dcrI2 = new DcrCndParam();
                if (_radionLastCurrent2)
                {
                    _dcrI2.T = DcrCndParam.type.StepID;
                }
                else
                {
                    _dcrI2.T = DcrCndParam.type.Num;
                }
                _dcrI2.StepID = int.Parse(_dcrStepCurrent2);
            }

            #endregion 放电，充电,其他情况block为空 ，创建一个默认实例

            #region 界面参数

            // The charge-side defaults reuse the same radio flags as the discharge side but take
            // fixed StepID values 1 and 2 instead of parsing the step strings, so a changed
            // _dcrStepV1 does not move _ChgdcrV1.
            if (null == _ChgdcrV1)
            {
                _ChgdcrV1 = new DcrCndParam();
                if (_radionLastV1)
                {
                    _ChgdcrV1.T = DcrCndParam.type.StepID;
                }
                else
                {
                    _ChgdcrV1.T = DcrCndParam.type.Num;
                }
                _ChgdcrV1.StepID = 1;
            }

            if (null == _ChgdcrV2)
            {
                _ChgdcrV2 = new DcrCndParam();
                if (_radionLastV2)
                {
                    _ChgdcrV2.T = DcrCndParam.type.StepID;
                }
                else
                {
                    _ChgdcrV2.T = DcrCndParam.type.Num;
                }
                _ChgdcrV2.StepID = 2;
            }

            if (null == _ChgdcrI1)
            {
                _ChgdcrI1 = new DcrCndParam();
                if (_radionLastCurrent)
                {
                    _ChgdcrI1.T = DcrCndParam.type.StepID;
                }
                else
                {
                    _ChgdcrI1.T = DcrCndParam.type.Num;
                }
                _ChgdcrI1.StepID = 1;
            }

            if (null == _ChgdcrI2)
            {
                _ChgdcrI2 = new DcrCndParam();
                if (_radionLastCurrent2)
                {
                    _ChgdcrI2.T = DcrCndParam.type.StepID;
                }
                else
                {
                    _ChgdcrI2.T = DcrCndParam.type.Num;
                }
                _ChgdcrI2.StepID = 2;
            }

            #endregion 界面参数

            #endregion DCR测量转换计算参数

            #region 超级电容转换计算参数

            if (null == _supcapinput)
            {
                _supcapinput = new SupCapCndParam();
            }

            #endregion 超级电容转换计算参数

            #endregion 转换给出参数,根据情况自行输入数值

            #region 颜色与判定结果

            // The colour arrays are created with 4 and 5 entries, each starting as a default
            // Color; an existing array of any length is kept.
            if (null == _setstartcolor)
            {
                _setstartcolor = new Color[4];
            }

            if (null == _setbegincolor)
            {
                _setbegincolor = new Color[5];
            }
            if (null == _dicJudgResults)
            {
                _dicJudgResults = new Dictionary<BTSJudgOKNGResult.type, int>();
            }
            // Each bar string has to be filled before the dictionary below parses it with
            // Int32.Parse.
            if (string.IsNullOrWhiteSpace(_strBarNoData))
            {
                _strBarNoData = "0";
            }
            if (string.IsNullOrWhiteSpace(_strBarOK))
            {
                _strBarOK = "1";
            }
            if (string.IsNullOrWhiteSpace(_strBarEndVolNG))
            {
                _strBarEndVolNG = "2";
            }
            if (string.IsNullOrWhiteSpace(_strBarEndCapNG))
            {
                _strBarEndCapNG = "3";
            }
            if (string.IsNullOrWhiteSpace(_strBarEndStepNG))
            {
                _strBarEndStepNG = "4";
            }
            if (string.IsNullOrWhiteSpace(_strBarEndEngNG))
            {
                _strBarEndEngNG = "5";
            }
            if (string.IsNullOrWhiteSpace(_strBarEndCapcityNG))
            {
                _strBarEndCapcityNG = "6";
            }

            // The result-to-code map is built only when it is empty, so a loaded map is kept even
            // if the bar strings now differ. With all defaults NoData maps to 0, OK to 1 and
            // ChargeCapacityNG to 6; a non-numeric bar string makes Int32.Parse throw here.
            if (_dicJudgResults.Count == 0)
            {
                _dicJudgResults[BTSJudgOKNGResult.type.NoData] = Int32.Parse(_strBarNoData);
                _dicJudgResults[BTSJudgOKNGResult.type.OK] = Int32.Parse(_strBarOK);
                _dicJudgResults[BTSJudgOKNGResult.type.VoltageNG] = Int32.Parse(_strBarEndVolNG);
                _dicJudgResults[BTSJudgOKNGResult.type.CapacityNG] = Int32.Parse(_strBarEndCapNG);
                _dicJudgResults[BTSJudgOKNGResult.type.StepNG] = Int32.Parse(_strBarEndStepNG);
                _dicJudgResults[BTSJudgOKNGResult.type.EisNG] = Int32.Parse(_strBarEndEngNG);
                _dicJudgResults[BTSJudgOKNGResult.type.ChargeCapacityNG] = Int32.Parse(_strBarEndCapcityNG);
            }

            #endregion 颜色与判定结果

            #region 配置启动

            // When IsAbnormalAlarm is false the six intervals are forced to fixed values
            // regardless of what was loaded; when true, loaded values are kept but raised to a
            // floor, e.g. a GetBarcodeTimeInterval of 5 becomes 11 while 20 stays 20. For four of
            // the six the floor is one higher than the fixed value.
            if (IsAbnormalAlarm == false)
            {
                GetBarcodeTimeInterval = 10;
                GetStepTimeInterval = 10;
                CheckCanStartInterval = 30;
                StartingTimeInterval = 60;
                ExportTimeInterval = 10;
                GetResultTimeInterval = 10;
            }
            else
            {
                if (GetBarcodeTimeInterval < 11)
                {
                    GetBarcodeTimeInterval = 11;
                }
                if (GetStepTimeInterval < 11)
                {
                    GetStepTimeInterval = 11;
                }
                if (CheckCanStartInterval < 30)
                {
                    CheckCanStartInterval = 30;
                }
                if (StartingTimeInterval < 60)
                {
                    StartingTimeInterval = 60;
                }
                if (ExportTimeInterval < 11)
                {
                    ExportTimeInterval = 11;
                }
                if (GetResultTimeInterval < 11)
                {
                    GetResultTimeInterval = 11;
                }
            }
            #endregion

            // Only the exact value -1 is replaced; other negative values and 0 pass through
            // unchanged.
            if (LayerProtectCount == -1)
            {
                LayerProtectCount = 8;
            }

            // nFixErrorNoLoopCount is kept at 1 or more, so 0 or a negative value becomes 1.
            if (this.nFixErrorNoLoopCount < 1)
            {
                this.nFixErrorNoLoopCount = 1;
            }

            #region 气密检漏用到的

            if (string.IsNullOrWhiteSpace(BisResultTimeInterVal))
            {
                BisResultTimeInterVal = "60";
            }

            if (string.IsNullOrWhiteSpace(BisResultTimeInterVal2))
            {
                BisResultTimeInterVal2 = "15";
            }

            // RUNABLE is not kept as the BIS interface setting and is switched to LEAK on each
            // check; every other value passes through.
            if (BISInterface == MiniCellConfig.BISInterfaceType.RUNABLE)
            {
                BISInterface = MiniCellConfig.BISInterfaceType.LEAK;
            }

            if (dicBisReslut == null)
            {
                dicBisReslut = new Dictionary<int, int>();
            }

            if (dicJudgeNumber == null)
            {
                dicJudgeNumber = new Dictionary<int, int>();
            }

            #endregion

            #region 火警监控

            if (string.IsNullOrWhiteSpace(FireAlarmIP))
            {
                FireAlarmIP = "127.0.0.1";
            }

            if (string.IsNullOrWhiteSpace(FireAlarmPort))
            {
                FireAlarmPort = "502";
            }

            if (string.IsNullOrWhiteSpace(FireAlarmAutoLineRemark))
            {
                FireAlarmAutoLineRemark = "L5";
            }

            if (_FireAlarmTupleDeviceIDAndTupleLocationMapping == null)
            {
                _FireAlarmTupleDeviceIDAndTupleLocationMapping = new List<Tuple<int, int, int, int, int>>();
            }

            // A heartbeat cycle below 3 jumps to 5 rather than to 3, so a stored 2 becomes 5 while
            // 3 is kept.
            if (FireAlarmHeartBeatCycle < 3)
            {
                FireAlarmHeartBeatCycle = 5;
            }

            // Here and for ConnectCycle only negative values are replaced; 0 is accepted.
            if (FireAlarmIntervalTime < 0)
            {
                FireAlarmIntervalTime = 10;
            }

            if (ConnectCycle < 0)
            {
                ConnectCycle = 1;
            }

            #endregion

            #region 批量注液

            if (this.DicFixMapCellNew == null)
            {
                this.DicFixMapCellNew = new Dictionary<int, string>();
            }

            #endregion 批量注液

            if (string.IsNullOrWhiteSpace(_NPSavePath))
            {
                _NPSavePath = "D:\\负压工装";
            }
        }

        /// <summary>
        /// 保存配置信息
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="strFileName"></param>
        public static void SaveConfig(AutoLineSysConfig sysConfig, string strFileName)
        {
            try
            {
                //保存一下当前的GUID
                sysConfig.AutoLineGUID = GUIDInfo.AutoLineGUID;

                // The write runs inside a FuncTime scope labelled SaveConfigByini, which the using
                // block disposes once the write returns or throws.
                using (Common.FuncTime factoryTime = new FuncTime("SaveConfigByini", 10d, true))
                {
                    Common.LogFile.LogHit("SaveConfigByini " + AutoLineSysConfigConfigApp);
                    //以Ini文件方式保存
                    string strAppPath = Common.BTS.ConfigDir() + "\\" + strFileName + AutoLineSysConfigConfigApp + @".iconf";
                    // The target is the config directory plus strFileName plus
                    // AutoLineSysConfigConfigApp with an .iconf extension, the same path
                    // LoadConfig checks first.
                    SaveConfigByini(sysConfig, strAppPath);
                }

                Common.LogFile.LogHit("Save config");
            }
            catch (Exception ex)
            {
                // Any failure is only logged; the caller gets no error and the file may be left
                // unwritten.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 读取配置信息
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static AutoLineSysConfig LoadConfig(string strFileName)
        {
            // This default instance is what callers get when neither the .iconf nor the .config
            // file exists, and in that case it still passes through CheckValid below.
            AutoLineSysConfig sysConfig = new AutoLineSysConfig();
            string strAppPath = Common.BTS.ConfigDir() + "\\" + strFileName + AutoLineSysConfigConfigApp + @".iconf";

            // The .iconf ini file takes priority; LoadConfigByIni already runs CheckValid, so no
            // extra check is made on this path.
            if (File.Exists(strAppPath))
            {
                Common.LogFile.LogHit("LoadConfigByIni " + AutoLineSysConfigConfigApp);
                sysConfig = LoadConfigByIni(strAppPath);
            }
            else
            {
                // Fallback: a binary-serialized .config file with the same base name but without
                // AutoLineSysConfigConfigApp in it.
                string file = Common.BTS.ConfigDir() + "\\" + strFileName + @".config";
                try
                {
                    if (File.Exists(file))
                    {
                        sysConfig = Common.Serializer.DeserializeBinary<AutoLineSysConfig>(file,
                            Encoding.UTF8, MethodBase.GetCurrentMethod().DeclaringType.ToString() + "." + MethodBase.GetCurrentMethod().Name);
                        // In debug client mode a failed deserialization shows a message and
                        // throws; the catch below only logs it, so CheckValid is skipped,
                        // sysConfig stays null and this method returns null. Outside debug mode a
                        // null result is replaced by a default instance instead.
                        if (TestSimuIni.IsBTSClientDebug() && sysConfig == null)
                        {
                            System.Windows.Forms.MessageBox.Show(Resource.loadAutoLineConfigFailed);
                            throw new Exception(Resource.loadAutoLineConfigFailed);
                        }
                    }

                    if (sysConfig == null)
                    {
                        sysConfig = new AutoLineSysConfig();
                    }
                    sysConfig.CheckValid();
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr(ex.ToString());
                }
            }
            // When the GUID comes from a file, a config carrying a different non-blank GUID is
            // rejected with a message and replaced by a fresh validated default; a config with a
            // blank GUID is accepted as loaded.
            if (GUIDInfo.IsGUIDFromFile)
            {
                if (!string.IsNullOrWhiteSpace(sysConfig?.AutoLineGUID))
                {
                    if (sysConfig.AutoLineGUID != GUIDInfo.AutoLineGUID)
                    {
                        Common.LogFile.LogErr("产线配置只能通过导入导出方式加载");
                        System.Windows.Forms.MessageBox.Show(Resource.onlyImoprtAutoLine);
                        sysConfig = new AutoLineSysConfig();
                        sysConfig.CheckValid();
                    }
                }
            }
            return sysConfig;
        }

        /// <summary>
        /// 保存配置信息 IniToWriteValue
        /// </summary>
        /// <param name="sysConfig">配置</param>
        /// <param name="strAppPath">保存地址</param>
        public static void SaveConfigByini(AutoLineSysConfig sysConfig, string strAppPath)
        {
            try
            {
                // A null config writes nothing and returns without logging.
                if (sysConfig == null)
                {
                    return;
                }

                // The shared dicPathAndContent collection is emptied before each save; the
                // null-conditional call skips this when the collection itself is null.
                ComSaveIni.dicPathAndContent?.Clear();

                //保存共用的Ini的接口
                IniAttribute.SaveIniConfig<AutoLineSysConfig>(sysConfig, strAppPath, AutoLineSysConfigConfigApp, sysConfig.SaveSpecial);

                // SaveSpecial was passed above as a hook to the shared ini writer.
                // ListFixtureConfig is then named as a group for ComSaveIni.SaveIni, with its name
                // taken from a lambda rather than a string literal.
                List<string> groupArray = new List<string>();
                groupArray.Add(IniAttribute.GetPropName<AutoLineSysConfig>(m => m.ListFixtureConfig));

                ComSaveIni.SaveIni(strAppPath, groupArray);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SaveConfigByini" + " " + AutoLineSysConfigConfigApp + " " + "Exception:" + ex.ToString());
                // Errors are logged; only in debug client mode is the full exception also shown in
                // a message box, and nothing is rethrown.
                if (TestSimuIni.IsBTSClientDebug())
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 加载配置信息 IniToReadValue
        /// </summary>
        /// <param name="AppPath">保存配置信息的文件地址</param>
        /// <returns></returns>
        public static AutoLineSysConfig LoadConfigByIni(string AppPath)
        {
            // sysConfig starts as a fresh instance so that a missing file or a failed read still
            // returns an object, though after an exception CheckValid may not have run on it.
            AutoLineSysConfig sysConfig = new AutoLineSysConfig();
            try
            {
                try
                {
                    if (File.Exists(AppPath))
                    {
                        // All parameters are read from the file first, then LoadIniConfig fills
                        // the instance, with LoadSpecial passed as its hook for special fields.
                        IniAttribute.LoadAllConfigParams(AppPath);

                        //读取共用的Ini的接口
                        sysConfig = IniAttribute.LoadIniConfig<AutoLineSysConfig>(sysConfig, AppPath, AutoLineSysConfigConfigApp, sysConfig.LoadSpecial);
                    }

                    // If the file is missing or LoadIniConfig returns null, a default instance is
                    // used, and either way CheckValid fills the gaps before returning.
                    if (sysConfig == null)
                    {
                        sysConfig = new AutoLineSysConfig();
                    }
                    sysConfig.CheckValid();
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr("LoadConfigByIni" + " " + AutoLineSysConfigConfigApp + " " + "File Exception:" + ex.ToString());
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                }
                return sysConfig;
            }
            catch (Exception ex)
            {
                // The outer catch covers failures raised inside the inner catch itself, such as
                // showing the message box, and still returns whatever sysConfig holds at that
                // point.
                Common.LogFile.LogErr("LoadConfigByIni" + " " + AutoLineSysConfigConfigApp + " " + "Exception:" + ex.ToString());
                return sysConfig;
            }
        }

        #endregion func
    }
}
