/*
 * Writes the AutoLineSysConfig properties that the ordinary INI save path cannot store on its own,
 * one property per call, into the INI file at AppPath. The property name picks the storage scheme.
 * Plain nested objects get one section named after the property. Lists and dictionaries of objects
 * get one section per entry, plus an index line in the "ListDic" section that records which
 * sections belong to the property and in what order. Lists of tuples and one dictionary are stored
 * as JSON values under numbered or keyed entries. A name with no matching branch is logged, and in
 * debug client mode it is thrown.
 */
using Common;
using static Common.MiniCellConfig;
using static Common.SysSet;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace AutoLine
{
    /// <summary>
    /// 自动化二级工序配置文件
    /// </summary>
    public partial class AutoLineSysConfig
    {
        #region


        /// <summary>
        /// Called with the config instance, the reflected property being saved, that property's
        /// value in obj, and the INI file path. Only the two count properties use obj. Every other
        /// branch reads the value straight from sysConfig, so sysConfig must be the instance that
        /// obj came from. Names are compared with IniAttribute.GetPropName over a lambda, so
        /// renaming a property keeps each branch matched to it.
        /// </summary>
        internal void SaveSpecial(AutoLineSysConfig sysConfig, PropertyInfo pinfo, object obj, string AppPath)
        {
            // The two per-PLC count properties are stored as ordinary values under the
            // AutoLineSysConfigConfigApp section rather than in a section of their own.
            if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.FixCountEachPlc))
            {
                IniAttribute.ConventionalSaveIniConfig(pinfo, AppPath, AutoLineSysConfigConfigApp, obj);
                // Returning here keeps the else-if chain below from also running for this property
                // and reaching the unknown-property error branch.
                return;
            }
            if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DevCountEachPlc))
            {
                IniAttribute.ConventionalSaveIniConfig(pinfo, AppPath, AutoLineSysConfigConfigApp, obj);
                return;
            }
            if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ListFixtureConfig))
            {
                // A null list is replaced on the live config object, not just for this save. It
                // then saves as an empty index, and later code reading the property in memory
                // finds an empty list instead of null.
                if (sysConfig.ListFixtureConfig == null)
                {
                    sysConfig.ListFixtureConfig = new List<FixtureConfig>();
                }

                // 存的时候按顺序存 note 
                List<string> namelist = new List<string>();
                // Each element becomes its own INI section. After the loop, the section names are
                // joined with strInterval and written to the "ListDic" section under the property
                // name. A reader can then rebuild the list in the same order. For three fixtures
                // the index holds ListFixtureConfig_0, ListFixtureConfig_1 and ListFixtureConfig_2
                // joined by the separator.
                for (int i = 0; i < sysConfig.ListFixtureConfig.Count; i++)
                {
                    // 存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, i);
                    // i starts at 0, so the first element is saved in section ListFixtureConfig_0.
                    IniAttribute.SaveIniConfig<FixtureConfig>(sysConfig.ListFixtureConfig[i], AppPath, name);

                    namelist.Add(name);
                }

                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ListChlCodeConfig))
            {

                if (sysConfig.ListChlCodeConfig == null)
                {
                    sysConfig.ListChlCodeConfig = new List<ChlCodeConfig>();
                }

                // 存的时候按顺序存 note 
                List<string> namelist = new List<string>();
                // Uses the same per-element section and ListDic index scheme as the fixture list,
                // with sections ListChlCodeConfig_0, ListChlCodeConfig_1, and so on.
                for (int i = 0; i < sysConfig.ListChlCodeConfig.Count; i++)
                {
                    //存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, i);
                    IniAttribute.SaveIniConfig<ChlCodeConfig>(sysConfig.ListChlCodeConfig[i], AppPath, name);

                    namelist.Add(name);
                }

                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else if(pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.congfigDcirFitParam))
            {
                 // A single nested object is written as one section whose name is the property
                 // name.
                 IniAttribute.SaveIniConfig<FitParamData>(sysConfig.congfigDcirFitParam, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.configTrayCodeWnd))
            {
                // Callback given to SaveIniConfig for the properties of TrayCodeWndData. It
                // ignores its own object and path arguments and uses the captured sysConfig and
                // outer AppPath instead. Only configCellVerify is handled here; any other name
                // passed in does nothing.
                Action<TrayCodeWndData, PropertyInfo, object, string> action = (fconfig, prinfo, objf, AppPath2) =>
                {


                    if (prinfo.Name == IniAttribute.GetPropName<TrayCodeWndData>(a => a.configCellVerify))
                    {
                        // The section name joins the runtime type name of configTrayCodeWnd and
                        // the property name. For a TrayCodeWndData instance it is
                        // "TrayCodeWndData_configCellVerify", kept apart from the parent's own
                        // section.
                        IniAttribute.SaveIniConfig<CellVerifyData>(sysConfig.configTrayCodeWnd.configCellVerify, AppPath,
                            string.Format("{0}_{1}", sysConfig.configTrayCodeWnd.GetType().Name, prinfo.Name));

                    }

                };
                // The parent object is saved under a section named after this property, with the
                // callback above available for its nested member.
                IniAttribute.SaveIniConfig<TrayCodeWndData>(sysConfig.configTrayCodeWnd, AppPath, pinfo.Name, action);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DictFixtureLocation))
            {
                if (sysConfig.DictFixtureLocation == null)
                {
                    sysConfig.DictFixtureLocation = new Dictionary<int, LocationRequestInfo>();
                }

                List<string> namelist = new List<string>();
                // Dictionary entries use their key, not a position, in the section name, so key 5
                // gives DictFixtureLocation_5. The ListDic index order is whatever order the
                // dictionary enumerates in.
                foreach (var item in sysConfig.DictFixtureLocation)
                {
                    //存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, item.Key);
                    IniAttribute.SaveIniConfig<LocationRequestInfo>(item.Value, AppPath, name);
                    namelist.Add(name);
                }

                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV1))
            {
                // This branch and each DcrCndParam branch after it store one parameter object in a
                // section named after its property, such as "DcrV1" or "ChgDcrI2".
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.DcrV1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV2))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.DcrV2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI1))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.DcrI1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI2))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.DcrI2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrInput))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.DcrInput, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrV1))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.ChgDcrV1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrV2))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.ChgDcrV2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrI1))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.ChgDcrI1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrI2))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.ChgDcrI2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.Chgdcrinput))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.Chgdcrinput, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV3))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.DcrV3, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV4))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.DcrV4, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI3))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.DcrI3, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI4))
            {
                IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.DcrI4, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.SupCapInput))
            {
                // Same single-section scheme, using the SupCapCndParam type.
                IniAttribute.SaveIniConfig<SupCapCndParam>(sysConfig.SupCapInput, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.KbTestReslut))
            {
                if (sysConfig.KbTestReslut == null)
                {
                    sysConfig.KbTestReslut = new List<UploadData>();
                }
                // 存的时候按顺序存 note 
                List<string> namelist = new List<string>();
                // Same indexed list scheme as above. Sections are KbTestReslut_0, KbTestReslut_1,
                // and so on, and they are listed under KbTestReslut in ListDic.
                for (int i = 0; i < sysConfig.KbTestReslut.Count; i++)
                {
                    //存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, i);
                    IniAttribute.SaveIniConfig<UploadData>(sysConfig.KbTestReslut[i], AppPath, name);
                    namelist.Add(name);
                }
                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DictFtsPostParamList))
            {
                if (sysConfig.DictFtsPostParamList == null)
                {
                    sysConfig.DictFtsPostParamList = new Dictionary<string, MesPostStru>();
                }

                List<string> namelist = new List<string>();
                // String keys are placed unchanged after the underscore. Key "A" is stored in
                // section DictFtsPostParamList_A, and the index in ListDic keeps the enumeration
                // order.
                foreach (var item in sysConfig.DictFtsPostParamList)
                {
                    //存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, item.Key);
                    IniAttribute.SaveIniConfig<MesPostStru>(item.Value, AppPath, name);
                    namelist.Add(name);
                }

                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DirRegionMesUrlregionUrlPrefixNow))
            {
                if (sysConfig.DirRegionMesUrlregionUrlPrefixNow == null)
                {
                    sysConfig.DirRegionMesUrlregionUrlPrefixNow = new Dictionary<string, RegionalMes>();
                }

                List<string> namelist = new List<string>();
                // Same keyed-section scheme as DictFtsPostParamList. Each RegionalMes value gets a
                // section named from its string key.
                foreach (var item in sysConfig.DirRegionMesUrlregionUrlPrefixNow)
                {
                    //存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, item.Key);
                    IniAttribute.SaveIniConfig<RegionalMes>(item.Value, AppPath, name);
                    namelist.Add(name);
                }

                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DirRegionMesUrlregionUrlDetailedNow))
            {
                if (sysConfig.DirRegionMesUrlregionUrlDetailedNow == null)
                {
                    sysConfig.DirRegionMesUrlregionUrlDetailedNow = new Dictionary<string, RegionalMes>();
                }

                List<string> namelist = new List<string>();
                // Same keyed-section scheme, for the detailed URL dictionary.
                foreach (var item in sysConfig.DirRegionMesUrlregionUrlDetailedNow)
                {
                    //存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, item.Key);
                    IniAttribute.SaveIniConfig<RegionalMes>(item.Value, AppPath, name);
                    namelist.Add(name);
                }

                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.FireAlarmTupleDeviceIDAndTupleLocationMapping))
            {
                if (sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping == null)
                {
                    sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping = new List<Tuple<int, int, int, int, int>>();
                }

                // Tuple lists use a different layout. There is no section per element and no
                // ListDic index. Each element is written as a JSON value in a section named after
                // the property, under the keys "1", "2", and so on (i + 1).
                for (int i = 0; i < sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping.Count; i++)
                {
                    // Newtonsoft serializes a Tuple as an object of Item1 to Item5. The tuple
                    // (1,2,3,4,5) at index 0 becomes key "1" with the value
                    // {"Item1":1,"Item2":2,"Item3":3,"Item4":4,"Item5":5}.
                    ComSaveIni.WriteIniToDic(AppPath, pinfo.Name, (i + 1).ToString(), JsonConvert.SerializeObject(sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping[i]));
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.FireAlarmTupleValveAndTupleLocationMapping))
            {
                if (sysConfig.FireAlarmTupleValveAndTupleLocationMapping == null)
                {
                    sysConfig.FireAlarmTupleValveAndTupleLocationMapping = new List<Tuple<int, int, int>>();
                }

                // Same JSON-per-entry layout with three-item tuples, so (7,0,2) at index 1 becomes
                // key "2" with the value {"Item1":7,"Item2":0,"Item3":2}.
                for (int i = 0; i < sysConfig.FireAlarmTupleValveAndTupleLocationMapping.Count; i++)
                {
                    ComSaveIni.WriteIniToDic(AppPath, pinfo.Name, (i + 1).ToString(), JsonConvert.SerializeObject(sysConfig.FireAlarmTupleValveAndTupleLocationMapping[i]));
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.AHLSFireAlarmTupleValveAndTupleLocationMapping))
            {
                if (sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping == null)
                {
                    sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping = new List<Tuple<int, string>>();
                }
                // Same layout, where the string item is JSON-quoted. (3,"x") at index 0 becomes
                // key "1" with the value {"Item1":3,"Item2":"x"}.
                for (int i = 0; i < sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping.Count; i++)
                {
                    ComSaveIni.WriteIniToDic(AppPath, pinfo.Name, (i + 1).ToString(), JsonConvert.SerializeObject(sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping[i]));
                }

            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.FixDevProcessMap))
            {
                if (sysConfig.FixDevProcessMap == null)
                {
                    sysConfig.FixDevProcessMap = new List<Tuple<int, string, string>>();
                }

                // Same numbered JSON layout, with each entry holding an int and two strings.
                for (int i = 0; i < sysConfig.FixDevProcessMap.Count; i++)
                {
                    ComSaveIni.WriteIniToDic(AppPath, pinfo.Name, (i + 1).ToString(), JsonConvert.SerializeObject(sysConfig.FixDevProcessMap[i]));
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DictFTSFixLocatList))
            {
                if (sysConfig.DictFTSFixLocatList == null)
                {
                    sysConfig.DictFTSFixLocatList = new Dictionary<int, FTSLocationList>();
                }

                // The dictionary key becomes the INI key and the whole FTSLocationList value is
                // stored as JSON. No per-entry section and no ListDic index are written.
                foreach (var item in sysConfig.DictFTSFixLocatList)
                {
                    ComSaveIni.WriteIniToDic(AppPath, pinfo.Name, item.Key.ToString(), JsonConvert.SerializeObject(item.Value));
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ListTopic))
            {
                if (sysConfig.ListTopic == null)
                {
                    sysConfig.ListTopic = new List<TopicConfig>();
                }
                // 存的时候按顺序存 note 
                List<string> namelist = new List<string>();
                // Same indexed list scheme. Sections are ListTopic_0, ListTopic_1, and so on, with
                // their names joined into ListDic under ListTopic.
                for (int i = 0; i < sysConfig.ListTopic.Count; i++)
                {
                    //存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, i);
                    IniAttribute.SaveIniConfig<TopicConfig>(sysConfig.ListTopic[i], AppPath, name);
                    namelist.Add(name);
                }
                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ListTomHttp))
            {
                if (sysConfig.ListTomHttp == null)
                {
                    sysConfig.ListTomHttp = new List<TomHttpConfig>();
                }
                List<string> namelist = new List<string>();
                // Same indexed list scheme for the TomHttpConfig entries.
                for (int i = 0; i < sysConfig.ListTomHttp.Count; i++)
                {
                    //存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, i);
                    IniAttribute.SaveIniConfig<TomHttpConfig>(sysConfig.ListTomHttp[i], AppPath, name);
                    namelist.Add(name);
                }
                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.GARRIVANValueStepEx))
            {
                if (sysConfig.GARRIVANValueStepEx == null)
                {
                    sysConfig.GARRIVANValueStepEx = new Dictionary<GARRIVANValueType, DcrCndParam>();
                }

                List<string> namelist = new List<string>();
                // Keyed-section scheme with the key formatted through string.Format. The section
                // name is therefore the key's string form after "GARRIVANValueStepEx_", and each
                // value is saved as a DcrCndParam section.
                foreach (var item in sysConfig.GARRIVANValueStepEx)
                {
                    //存文件的名字 name_1,name_2,name_3....
                    string name = string.Format("{0}_{1}", pinfo.Name, item.Key);
                    IniAttribute.SaveIniConfig<DcrCndParam>(item.Value, AppPath, name);
                    namelist.Add(name);
                }

                // list的存储 有点特殊 存字典  
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, namelist));
            }
            else
            {
                // Reached for any property name that no branch above handles. The message comes
                // from the resource string with the property name filled in.
                string message1 = string.Format(Common.Resource.Resource1.LineConfSaveIniProcExcept, pinfo.Name);
                LogFile.LogErr(message1);
                // Outside debug client mode the unknown property is only logged and nothing is
                // saved for it. In debug mode the exception stops the save at this property.
                if (TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(message1);
                }
            }
        }

        #endregion
    }


}
