/*
 * Loads special members of AutoLineSysConfig, one reflected property per call. It picks a branch
 * by comparing the property's name with names taken from lambdas over each member. Single nested
 * objects are read from a section named after the property. Lists and dictionaries are built from
 * the sections GetListDicSection returns for the property, with dictionary keys cut from each
 * section name. Tuple lists and FTS locations come from JSON strings stored as the values of one
 * section. FixtureConfig and ChlCodeConfig are the flat records built, one per section, for two of
 * these lists.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;          //用在获得网络连接信息的类
using Common;
using Bramedor.BTS.Service;
using static Common.IniAttribute;
using Newtonsoft.Json;
using System.Reflection;
using System.Linq.Expressions;

using static Common.SysSet;
using static AutoLine.AutoLine;
namespace AutoLine
{
    /// <summary>
    /// 设备配置文件信息
    /// </summary>
    public partial class AutoLineSysConfig
    {
        /// <summary>
        /// 重写sysconfig底层加载
        /// </summary>
        internal void LoadSpecial(AutoLineSysConfig sysConfig, PropertyInfo pinfo, string str, string AppPath)
        {
            // The caller passes the target object, the property to load, a string used only by
            // ConventionalLoadIniConfig, and the INI path used for every read. Exactly one branch
            // runs per call. A branch whose name matches but whose inner condition fails does
            // nothing, and a name that matches no branch falls to the final else. All writes go to
            // sysConfig, not to this.
            if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.FixCountEachPlc))
            {
                // FixCountEachPlc is loaded only when OneZwjSomeFix is false; when the flag is
                // true, the count keeps whatever value it had. The flag is read as it stands at
                // this moment, so it decides correctly only if it was loaded before this property.
                if (!sysConfig.OneZwjSomeFix)
                {
                    ConventionalLoadIniConfig(sysConfig, pinfo, str);
                    return;
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DevCountEachPlc))
            {
                // This mirrors the branch above: DevCountEachPlc is loaded only when OneZwjSomeFix
                // is true, so any one load reads only one of the two counts from the file.
                if (sysConfig.OneZwjSomeFix)
                {
                    ConventionalLoadIniConfig(sysConfig, pinfo, str);
                    return;
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.ListFixtureConfig))
            {
                // The list is created only when null. An existing list is not cleared, so running
                // this again on a filled object appends every section a second time.
                if (sysConfig.ListFixtureConfig == null)
                {
                    sysConfig.ListFixtureConfig = new List<FixtureConfig>();
                }
                // Each returned string is used as a whole section name. One FixtureConfig is built
                // per section and appended in the order returned.
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    FixtureConfig config = new FixtureConfig();
                    // The fresh object goes in, and the value LoadIniConfig returns is what gets
                    // stored.
                    config = LoadIniConfig(config, AppPath, strItem);
                    sysConfig.ListFixtureConfig.Add(config);
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.ListChlCodeConfig))
            {
                if (sysConfig.ListChlCodeConfig == null)
                {
                    sysConfig.ListChlCodeConfig = new List<ChlCodeConfig>();
                }
                // This follows the same per-section scheme as ListFixtureConfig, with one
                // ChlCodeConfig appended per section and no clearing.
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    ChlCodeConfig config = new ChlCodeConfig();
                    config = LoadIniConfig(config, AppPath, strItem);
                    sysConfig.ListChlCodeConfig.Add(config);
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.congfigDcirFitParam))
            {
                // The section named after the property, here congfigDcirFitParam, is read into the
                // current value and the result is assigned back. Unlike the collections, no null
                // check creates the object first.
                sysConfig.congfigDcirFitParam = LoadIniConfig(sysConfig.congfigDcirFitParam, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.configTrayCodeWnd))
            {
                if (sysConfig.configTrayCodeWnd == null)
                {
                    // The object is created before the load so that the callback below can reach
                    // its configCellVerify through sysConfig.
                    sysConfig.configTrayCodeWnd = new TrayCodeWndData();
                }
                // This hook is handed to LoadIniConfig. It acts only when given the
                // configCellVerify property and ignores its other arguments. It writes through the
                // captured sysConfig.configTrayCodeWnd rather than through fconfig.
                Action<TrayCodeWndData, PropertyInfo, dynamic, string> loadfix = (fconfig, prinfo, objf, strpath) =>
                {
                    if (prinfo.Name == GetPropName<TrayCodeWndData>(a => a.configCellVerify))
                    {
                        // The nested section name joins the runtime type name and the property
                        // name. For a plain TrayCodeWndData object it is
                        // TrayCodeWndData_configCellVerify.
                        sysConfig.configTrayCodeWnd.configCellVerify = LoadIniConfig(sysConfig.configTrayCodeWnd.configCellVerify, AppPath, $"{sysConfig.configTrayCodeWnd.GetType().Name}_{prinfo.Name}");
                    }
                };
                sysConfig.configTrayCodeWnd = LoadIniConfig(sysConfig.configTrayCodeWnd, AppPath, pinfo.Name, loadfix);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DictFixtureLocation))
            {
                if (sysConfig.DictFixtureLocation == null)
                {
                    sysConfig.DictFixtureLocation = new Dictionary<int, LocationRequestInfo>();
                }
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    LocationRequestInfo config = new LocationRequestInfo();
                    config = LoadIniConfig(config, AppPath, strItem);
                    // The key is the section name with the property name and underscore removed,
                    // so DictFixtureLocation_3 gives 3. A suffix that is not an integer makes
                    // Convert.ToInt32 throw, which ends this property's load. Replace removes
                    // every occurrence of that text, not only a leading one.
                    var itemkey = Convert.ToInt32(strItem.Replace($"{pinfo.Name}_", ""));
                    // When two sections give the same key, the later one replaces the earlier.
                    // Entries already in the dictionary stay unless a section overwrites them.
                    if (sysConfig.DictFixtureLocation.ContainsKey(itemkey))
                    {
                        sysConfig.DictFixtureLocation[itemkey] = config;
                    }
                    else
                    {
                        sysConfig.DictFixtureLocation.Add(itemkey, config);
                    }
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DcrV1))
            {
                // This branch and the similar ones down to SupCapInput each read one section named
                // after the property into the existing value. Each assigns the result back, with
                // no null check.
                sysConfig.DcrV1 = LoadIniConfig(sysConfig.DcrV1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DcrV2))
            {
                sysConfig.DcrV2 = LoadIniConfig(sysConfig.DcrV2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DcrI1))
            {
                sysConfig.DcrI1 = LoadIniConfig(sysConfig.DcrI1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DcrI2))
            {
                sysConfig.DcrI2 = LoadIniConfig(sysConfig.DcrI2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DcrInput))
            {
                sysConfig.DcrInput = LoadIniConfig(sysConfig.DcrInput, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.ChgDcrV1))
            {
                sysConfig.ChgDcrV1 = LoadIniConfig(sysConfig.ChgDcrV1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.ChgDcrV2))
            {
                sysConfig.ChgDcrV2 = LoadIniConfig(sysConfig.ChgDcrV2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.ChgDcrI1))
            {
                sysConfig.ChgDcrI1 = LoadIniConfig(sysConfig.ChgDcrI1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.ChgDcrI2))
            {
                sysConfig.ChgDcrI2 = LoadIniConfig(sysConfig.ChgDcrI2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.Chgdcrinput))
            {
                sysConfig.Chgdcrinput = LoadIniConfig(sysConfig.Chgdcrinput, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DcrV3))
            {
                sysConfig.DcrV3 = LoadIniConfig(sysConfig.DcrV3, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DcrV4))
            {
                sysConfig.DcrV4 = LoadIniConfig(sysConfig.DcrV4, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DcrI3))
            {
                sysConfig.DcrI3 = LoadIniConfig(sysConfig.DcrI3, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DcrI4))
            {
                sysConfig.DcrI4 = LoadIniConfig(sysConfig.DcrI4, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.SupCapInput))
            {
                sysConfig.SupCapInput = LoadIniConfig(sysConfig.SupCapInput, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.KbTestReslut))
            {
                // This is built like ListFixtureConfig: one UploadData per returned section,
                // appended without clearing.
                if (sysConfig.KbTestReslut == null)
                {
                    sysConfig.KbTestReslut = new List<Common.SysSet.UploadData>();
                }
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    Common.SysSet.UploadData config = new Common.SysSet.UploadData();
                    config = LoadIniConfig(config, AppPath, strItem);
                    sysConfig.KbTestReslut.Add(config);
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DictFtsPostParamList))
            {
                if (sysConfig.DictFtsPostParamList == null)
                {
                    sysConfig.DictFtsPostParamList = new Dictionary<string, MesPostStru>();
                }
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    MesPostStru config = new MesPostStru();
                    config = LoadIniConfig(config, AppPath, strItem);
                    // The suffix is kept as text, so DictFtsPostParamList_A gives key A. A section
                    // name that lacks the prefix becomes its own key unchanged.
                    var itemkey = strItem.Replace($"{pinfo.Name}_", "");
                    if (sysConfig.DictFtsPostParamList.ContainsKey(itemkey))
                    {
                        sysConfig.DictFtsPostParamList[itemkey] = config;
                    }
                    else
                    {
                        sysConfig.DictFtsPostParamList.Add(itemkey, config);
                    }
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DirRegionMesUrlregionUrlPrefixNow))
            {
                if (sysConfig.DirRegionMesUrlregionUrlPrefixNow == null)
                {
                    sysConfig.DirRegionMesUrlregionUrlPrefixNow = new Dictionary<string, RegionalMes>();
                }
                // This uses the same scheme as DictFtsPostParamList, keyed by the section-name
                // suffix with RegionalMes values. The Detailed dictionary below repeats it
                // exactly.
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    RegionalMes config = new RegionalMes();
                    config = LoadIniConfig(config, AppPath, strItem);
                    var itemkey = strItem.Replace($"{pinfo.Name}_", "");
                    if (sysConfig.DirRegionMesUrlregionUrlPrefixNow.ContainsKey(itemkey))
                    {
                        sysConfig.DirRegionMesUrlregionUrlPrefixNow[itemkey] = config;
                    }
                    else
                    {
                        sysConfig.DirRegionMesUrlregionUrlPrefixNow.Add(itemkey, config);
                    }
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DirRegionMesUrlregionUrlDetailedNow))
            {
                if (sysConfig.DirRegionMesUrlregionUrlDetailedNow == null)
                {
                    sysConfig.DirRegionMesUrlregionUrlDetailedNow = new Dictionary<string, RegionalMes>();
                }
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    RegionalMes config = new RegionalMes();
                    config = LoadIniConfig(config, AppPath, strItem);
                    var itemkey = strItem.Replace($"{pinfo.Name}_", "");
                    if (sysConfig.DirRegionMesUrlregionUrlDetailedNow.ContainsKey(itemkey))
                    {
                        sysConfig.DirRegionMesUrlregionUrlDetailedNow[itemkey] = config;
                    }
                    else
                    {
                        sysConfig.DirRegionMesUrlregionUrlDetailedNow.Add(itemkey, config);
                    }
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.FireAlarmTupleDeviceIDAndTupleLocationMapping))
            {
                if (sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping == null)
                {
                    sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping = new List<Tuple<int, int, int, int, int>>();
                }
                // Only the key values of this single section are used. The key names are dropped,
                // and list order follows ReadAllKeys. Each value must be JSON that Json.NET turns
                // into the tuple, for example {"Item1":1,"Item2":2,"Item3":3,"Item4":4,"Item5":5}.
                // Malformed JSON throws from DeserializeObject.
                foreach (var item in IniFile.ReadAllKeys(AppPath, pinfo.Name))
                {
                    string strValue = IniFile.Read(AppPath, pinfo.Name, item, "", 1024);
                    // Blank or whitespace-only values are skipped, so clearing a key's value
                    // leaves that entry out of the list.
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping.Add(JsonConvert.DeserializeObject<Tuple<int, int, int, int, int>>(strValue));
                    }
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.FireAlarmTupleValveAndTupleLocationMapping))
            {
                if (sysConfig.FireAlarmTupleValveAndTupleLocationMapping == null)
                {
                    sysConfig.FireAlarmTupleValveAndTupleLocationMapping = new List<Tuple<int, int, int>>();
                }
                // This uses the same key-value JSON scheme as the list above, here with three
                // integers per entry.
                foreach (var item in IniFile.ReadAllKeys(AppPath, pinfo.Name))
                {
                    string strValue = IniFile.Read(AppPath, pinfo.Name, item, "", 1024);
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        sysConfig.FireAlarmTupleValveAndTupleLocationMapping.Add(JsonConvert.DeserializeObject<Tuple<int, int, int>>(strValue));
                    }
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.AHLSFireAlarmTupleValveAndTupleLocationMapping))
            {
                if (sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping == null)
                {
                    sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping = new List<Tuple<int, string>>();
                }
                // This uses the same scheme, with each value being a JSON tuple of an integer and
                // a string.
                foreach (var item in IniFile.ReadAllKeys(AppPath, pinfo.Name))
                {
                    string strValue = IniFile.Read(AppPath, pinfo.Name, item, "", 1024);
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping.Add(JsonConvert.DeserializeObject<Tuple<int, string>>(strValue));
                    }
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.FixDevProcessMap))
            {
                if (sysConfig.FixDevProcessMap == null)
                {
                    sysConfig.FixDevProcessMap = new List<Tuple<int, string, string>>();
                }
                // This uses the same scheme, with each value being a JSON tuple of an integer and
                // two strings.
                foreach (var item in IniFile.ReadAllKeys(AppPath, pinfo.Name))
                {
                    string strValue = IniFile.Read(AppPath, pinfo.Name, item, "", 1024);
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        sysConfig.FixDevProcessMap.Add(JsonConvert.DeserializeObject<Tuple<int, string, string>>(strValue));
                    }
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.DictFTSFixLocatList))
            {
                if (sysConfig.DictFTSFixLocatList == null)
                {
                    sysConfig.DictFTSFixLocatList = new Dictionary<int, FTSLocationList>();
                }

                // Here each key name is the integer id, and its value is a JSON FTSLocationList.
                foreach (var item in IniFile.ReadAllKeys(AppPath, pinfo.Name))
                {
                    string strValue = IniFile.Read(AppPath, pinfo.Name, item, "", 1024);
                    // The blank check runs before Convert.ToInt32, so a key with no value is
                    // skipped even when its name is not a number. A non-numeric key that has a
                    // value throws.
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        int fixid = Convert.ToInt32(item);
                        // Keys that convert to the same id, such as 5 and 05, leave only the value
                        // read later.
                        if (sysConfig.DictFTSFixLocatList.ContainsKey(fixid))
                        {
                            sysConfig.DictFTSFixLocatList[fixid] = JsonConvert.DeserializeObject<FTSLocationList>(strValue);
                        }
                        else
                        {
                            sysConfig.DictFTSFixLocatList.Add(fixid, JsonConvert.DeserializeObject<FTSLocationList>(strValue));
                        }
                    }
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.ListTopic))
            {
                if (sysConfig.ListTopic == null)
                {
                    sysConfig.ListTopic = new List<TopicConfig>();
                }
                // This follows the same per-section list scheme as ListFixtureConfig, with one
                // TopicConfig appended per section.
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    TopicConfig config = new TopicConfig();
                    config = LoadIniConfig(config, AppPath, strItem);
                    sysConfig.ListTopic.Add(config);
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.ListTomHttp))
            {
                if (sysConfig.ListTomHttp == null)
                {
                    sysConfig.ListTomHttp = new List<TomHttpConfig>();
                }
                // This follows the same per-section list scheme, with one TomHttpConfig appended
                // per section and no clearing.
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    TomHttpConfig config = new TomHttpConfig();
                    config = LoadIniConfig(config, AppPath, strItem);
                    sysConfig.ListTomHttp.Add(config);
                }
            }
            else if (pinfo.Name == GetPropName<AutoLineSysConfig>(a => a.GARRIVANValueStepEx))
            {
                if (sysConfig.GARRIVANValueStepEx == null)
                {
                    sysConfig.GARRIVANValueStepEx = new Dictionary<Common.MiniCellConfig.GARRIVANValueType, Common.SysSet.DcrCndParam>();
                }
                var tstrlist = GetListDicSection(AppPath, pinfo.Name);
                foreach (var strItem in tstrlist)
                {
                    // The section is read before its suffix is parsed, so a section whose suffix
                    // fails to parse is still read and then discarded.
                    var config = new Common.SysSet.DcrCndParam();
                    config = LoadIniConfig(config, AppPath, strItem);
                    Common.MiniCellConfig.GARRIVANValueType enumK;
                    // A suffix that is not a valid GARRIVANValueType is dropped silently.
                    // Enum.TryParse is case-sensitive here, so "dcr" and "Dcr" differ.
                    if (Enum.TryParse(strItem.Replace($"{pinfo.Name}_", ""), out enumK))
                    {
                        // Enum.TryParse also accepts a numeric suffix, such as
                        // GARRIVANValueStepEx_2, and yields enum value 2 whether or not a member
                        // has that value. A later section that maps to the same enum key replaces
                        // the earlier one.
                        if (sysConfig.GARRIVANValueStepEx.ContainsKey(enumK))
                        {
                            sysConfig.GARRIVANValueStepEx[enumK] = config;
                        }
                        else
                        {
                            sysConfig.GARRIVANValueStepEx.Add(enumK, config);
                        }
                    }
                }
            }

            else
            {
                // This is reached for any property routed here that no branch names. The error is
                // always logged. The exception is thrown only when TestSimuIni.IsBTSClientDebug
                // returns true; otherwise the property is left as it was and this method returns
                // normally.
                string strerr = string.Format(Common.Resource.Resource1.LineConfSaveIniProcExcept, pinfo.Name);
                LogFile.LogErr(strerr);
                if (TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(strerr);
                }
            }
        }
    }

    /// <summary>
    /// Each instance is one entry of ListFixtureConfig, filled by LoadIniConfig from its own
    /// section. Fields start at zero, or at an empty string for Remark, so a new instance has no
    /// null members before loading.
    /// </summary>
    [Serializable]
    public class FixtureConfig
    {
        /// <summary>
        /// DevID is a ushort and UnitID is a byte, so their values are limited to 0–65535 and
        /// 0–255.
        /// </summary>
        private ushort _devID = (ushort)0;
        private byte _unitID = (byte)0;
        private int _chlID = (int)0;
        private string _remark = string.Empty;
        private int _index;
        private int _fixID;

        [IniConventionalAttributes]
        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        [IniConventionalAttributes]
        public byte UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        [IniConventionalAttributes]
        public int ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        [IniConventionalAttributes]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        [IniConventionalAttributes]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        [IniConventionalAttributes]
        public int FixID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }
    }

    /// <summary>
    /// Each instance is one entry of ListChlCodeConfig. It has the same DevID, UnitID, ChlID and
    /// FixID properties as FixtureConfig, with ChlCode in place of Remark and Index. ChlCode starts
    /// empty rather than null.
    /// </summary>
    [Serializable]
    public class ChlCodeConfig
    {
        private ushort _devID = (ushort)0;
        private byte _unitID = (byte)0;
        private int _chlID = (int)0;
        private string _chlCode = string.Empty;
        private int _fixID;

        [IniConventionalAttributes]
        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        [IniConventionalAttributes]
        public byte UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        [IniConventionalAttributes]
        public int ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        [IniConventionalAttributes]
        public string ChlCode
        {
            get { return _chlCode; }
            set { _chlCode = value; }
        }

        [IniConventionalAttributes]
        public int FixID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }
    }
}
