/*
 * Holds part of the AutoLine system settings as public properties: line and identity strings,
 * server addresses, test and judging options, vacuum and pressure limits, and per-interface
 * address maps. Most properties pass straight through to a backing field and the rest are
 * auto-properties. No getter or setter checks, converts or copies a value, so a getter hands back
 * the very collection it stores and edits made through it change the setting in place. No property
 * reads another, so they can be set in any order. Each property carries one of three attribute
 * markers, and dictionaries are split between IniConventionalAttributes and
 * IniJsonSerializeAttributes.
 */
using Common;
using System;
using System.Collections.Generic;

using static AutoLine.AutoLine;
namespace AutoLine
{
    public partial class AutoLineSysConfig
    {

        /// <summary>
        /// LockChlCountSendPlcCount and LockChlCountSendPlcTimes below are separate ints with no
        /// link between them. Any int is stored as given, including zero and negatives.
        /// </summary>
        [IniConventionalAttributes]
        public int LockChlCountSendPlcCount
        {
            get
            {
                return _lockChlCountSendPlcCount;
            }

            set
            {
                _lockChlCountSendPlcCount = value;
            }
        }

        [IniConventionalAttributes]
        public int LockChlCountSendPlcTimes
        {
            get
            {
                return _lockChlCountSendPlcTimes;
            }

            set
            {
                _lockChlCountSendPlcTimes = value;
            }
        }

        /// <summary>
        /// The path is kept as a plain string. Nothing here checks that it exists or is well
        /// formed, so an empty string or null is stored like any other value.
        /// </summary>
        [IniConventionalAttributes]
        public string OffsetFilePath
        {
            get
            {
                return _OffsetFilePath;
            }
            set
            {
                _OffsetFilePath = value;
            }
        }

        [IniConventionalAttributes]
        public int OffsetMatchesNumber
        {
            get
            {
                return _OffsetMatchesNumber;
            }
            set
            {
                _OffsetMatchesNumber = value;
            }
        }

        /// <summary>
        /// OffsetFileChange is a string rather than a bool or number, so whatever it records is
        /// kept as text and is not parsed when it is set.
        /// </summary>
        [IniConventionalAttributes]
        public string OffsetFileChange
        {
            get
            {
                return _OffsetFileChange;
            }
            set
            {
                _OffsetFileChange = value;
            }
        }

        /// <summary>
        /// Each int key holds one StartInfo. Assigning to an existing key overwrites the earlier
        /// entry. Assigning null to the property replaces the whole map with null, and later
        /// indexing on it would then throw.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary< int, StartInfo> DicStartInfo
        {
            get
            {
                return _dicStartInfo;
            }
            set
            {
                _dicStartInfo = value;
            }
        }

        /// <summary>
        /// Machine type and machine number are independent strings. Changing one leaves the other
        /// unchanged.
        /// </summary>
        [IniConventionalAttributes]
        public string StrMachineType
        {
            get
            {
                return _strMachineType;
            }

            set
            {
                _strMachineType = value;
            }
        }

        [IniConventionalAttributes]
        public string StrMachineNum
        {
            get
            {
                return _strMachineNum;
            }

            set
            {
                _strMachineNum = value;
            }
        }

        /// <summary>
        /// The three HZHP strings and the two HZHP flags further down are independent fields.
        /// Turning HZHPenableMesUpload off does not clear HZHPCenterNo, HZHPprocessCode or
        /// HZHPoperatorNo, which keep their last values.
        /// </summary>
        [IniConventionalAttributes]
        public string HZHPCenterNo
        {
            get
            {
                return _HZHPCenterNo;
            }

            set
            {
                _HZHPCenterNo = value;
            }
        }

        [IniConventionalAttributes]
        public string HZHPprocessCode
        {
            get
            {
                return _HZHPprocessCode;
            }

            set
            {
                _HZHPprocessCode = value;
            }
        }

        [IniConventionalAttributes]
        public string HZHPoperatorNo
        {
            get
            {
                return _HZHPoperatorNo;
            }

            set
            {
                _HZHPoperatorNo = value;
            }
        }

        [IniConventionalAttributes]
        public bool HZHPenableMesUpload
        {
            get
            {
                return _HZHPenableMesUpload;
            }

            set
            {
                _HZHPenableMesUpload = value;
            }
        }

        [IniConventionalAttributes]
        public bool HZHPenableCertValidate
        {
            get
            {
                return _HZHPenableCertValidate;
            }

            set
            {
                _HZHPenableCertValidate = value;
            }
        }

        [IniConventionalAttributes]
        public bool bPolaritJudgment
        {
            get
            {
                return _bPolaritJudgment;
            }
            set
            {
                _bPolaritJudgment = value;
            }
        }
        /// <summary>
        /// uEndVolt is a double with no range check. A negative value, infinity or NaN is stored
        /// unchanged.
        /// </summary>
        [IniConventionalAttributes]
        public double uEndVolt
        {
            get
            {
                return _uEndVolt;
            }
            set
            {
                _uEndVolt = value;
            }
        }
        [IniConventionalAttributes]
        public string StrDevID
        {
            get
            {
                return _strDevID;
            }
            set
            {
                _strDevID = value;
            }
        }
        /// <summary>
        /// NCapStep and DCapValue are set separately, and nothing here ties the step number to the
        /// value.
        /// </summary>
        [IniConventionalAttributes]
        public int NCapStep
        {
            get
            {
                return _nCapStep;
            }

            set
            {
                _nCapStep = value;
            }
        }
        [IniConventionalAttributes]
        public double DCapValue
        {
            get
            {
                return _dCapValue;
            }

            set
            {
                _dCapValue = value;
            }
        }

        /// <summary>
        /// Each int key maps to a System.Tuple of two ints, and a Tuple's items are read-only. To
        /// change one element you store a new tuple under the key: turning (3, 5) into (3, 6) means
        /// dic[key] = Tuple.Create(3, 6), not editing Item2.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<int, Tuple<int, int>> DicEffectAux
        {
            get
            {
                return _dicEffectAux;
            }

            set
            {
                _dicEffectAux = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself. Calling Add or Clear on it changes the
        /// setting directly, without going through the setter.
        /// </summary>
        [IniConventionalAttributes]
        public List<string> listGear
        {
            get
            {
                return _listGear;
            }
            set
            {
                _listGear = value;
            }
        }
        /// <summary>
        /// FactoryID and ServerID return fields whose names carry a str prefix the properties drop.
        /// A search for uses has to cover both spellings.
        /// </summary>
        [IniConventionalAttributes]
        public string FactoryID
        {
            get
            {
                return _strFactoryID;
            }
            set
            {
                _strFactoryID = value;
            }
        }
        [IniConventionalAttributes]
        public string ServerID
        {
            get
            {
                return _strServerID;
            }
            set
            {
                _strServerID = value;
            }
        }
        /// <summary>
        /// The MES address is held as text. No URI or host parsing happens here, so a malformed
        /// address is accepted when set.
        /// </summary>
        [IniConventionalAttributes]
        public string MesAddress
        {
            get
            {
                return _MesAddress;
            }
            set
            {
                _MesAddress = value;
            }
        }

        /// <summary>
        /// The Local/Auto pair repeats with a 2 suffix below. All four addresses are independent
        /// strings, so setting LocalServerIp leaves LocalServerIp2 and both Auto addresses as they
        /// were.
        /// </summary>
        [IniConventionalAttributes]
        public string LocalServerIp
        {
            get
            {
                return _LocalServerIp;
            }

            set
            {
                _LocalServerIp = value;
            }
        }

        [IniConventionalAttributes]
        public string AutoServerIp
        {
            get
            {
                return _AutoServerIp;
            }

            set
            {
                _AutoServerIp = value;
            }
        }

        [IniConventionalAttributes]
        public string LocalServerIp2
        {
            get
            {
                return _LocalServerIp2;
            }

            set
            {
                _LocalServerIp2 = value;
            }
        }

        [IniConventionalAttributes]
        public string AutoServerIp2
        {
            get
            {
                return _AutoServerIp2;
            }

            set
            {
                _AutoServerIp2 = value;
            }
        }

        [IniConventionalAttributes]
        public bool bGearStay
        {
            get
            {
                return _bGearStay;
            }

            set
            {
                _bGearStay = value;
            }
        }

        [IniConventionalAttributes]
        public bool bAutoTest
        {
            get
            {
                return _bAutoTest;
            }

            set
            {
                _bAutoTest = value;
            }
        }

        /// <summary>
        /// The bStepVoltCap flag and the DicStepVoltCap map are stored separately. Clearing the
        /// flag leaves the map's entries in place.
        /// </summary>
        [IniConventionalAttributes]
        public bool bStepVoltCap
        {
            get
            {
                return _bStepVoltCap;
            }

            set
            {
                _bStepVoltCap = value;
            }
        }

        /// <summary>
        /// There is one Tuple&lt;int, double, double&gt; per FORM_TYPE key. Because the tuple is
        /// read-only, an edit replaces the whole triple, for example dic[key] = Tuple.Create(2,
        /// 3.6, 4.2).
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<FORM_TYPE, Tuple<int, double, double>> DicStepVoltCap
        {
            get
            {
                return _stepVoltCap;
            }

            set
            {
                _stepVoltCap = value;
            }
        }

        /// <summary>
        /// DicELTENOFormMes and DicELTENOCapMes share the key enum and the value shape, but they
        /// are distinct maps. An entry added to one is not present in the other.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<MiniCellConfig.ELTENO, Tuple<string, string>> DicELTENOFormMes
        {
            get
            {
                return _ELTENOFormMes;
            }

            set
            {
                _ELTENOFormMes = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<MiniCellConfig.ELTENO, Tuple<string, string>> DicELTENOCapMes
        {
            get
            {
                return _ELTENOCapMes;
            }

            set
            {
                _ELTENOCapMes = value;
            }
        }

        [IniConventionalAttributes]
        public string IdentityCode
        {
            get
            {
                return _identityCode;
            }

            set
            {
                _identityCode = value;
            }
        }

        /// <summary>
        /// The bCurrRate flag and DicCurrRate are separate. DicCurrRate keeps one int per
        /// FORM_TYPE, so a second value for the same form type replaces the first.
        /// </summary>
        [IniConventionalAttributes]
        public bool bCurrRate
        {
            get
            {
                return _bCurrRate;
            }
            set
            {
                _bCurrRate = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<FORM_TYPE, int> DicCurrRate
        {
            get
            {
                return _CurrRate;
            }

            set
            {
                _CurrRate = value;
            }
        }

        /// <summary>
        /// The two table names are independent strings, and neither is checked or escaped here.
        /// </summary>
        [IniConventionalAttributes]
        public string strTableName
        {
            get
            {
                return _strTableName;
            }
            set
            {
                _strTableName = value;
            }
        }
        [IniConventionalAttributes]
        public string strDCIRTableName
        {
            get
            {
                return _strDCIRTableName;
            }
            set
            {
                _strDCIRTableName = value;
            }
        }

        /// <summary>
        /// The uint values rule out negative steps at the type level. Unlike most dictionaries in
        /// this class, this one is marked IniConventionalAttributes rather than
        /// IniJsonSerializeAttributes.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.GARRIVANValueType, uint> GARRIVANValueStep
        {
            get
            {
                return _GARRIVANValueStep;
            }
            set
            {
                _GARRIVANValueStep = value;
            }
        }

        /// <summary>
        /// This uses a different attribute from the matching GARRIVANValueStep, so it goes through its
        /// own load and save path. The same enum keys appear in both, but the two maps are not kept
        /// in step here.
        /// </summary>
        [IniSpecialAttributes]
        public Dictionary<MiniCellConfig.GARRIVANValueType, SysSet.DcrCndParam> GARRIVANValueStepEx
        {
            get
            {
                return _GARRIVANValueStepEx;
            }
            set
            {
                _GARRIVANValueStepEx = value;
            }
        }

        /// <summary>
        /// There is one string per GARRIVANParamName key. A name with no entry has no default here,
        /// so reading it by indexer throws KeyNotFoundException.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.GARRIVANParamName, string> SZ_GYDBCSignal
        {
            get
            {
                return _SZ_GYDBCSignal;
            }
            set
            {
                _SZ_GYDBCSignal = value;
            }
        }

        /// <summary>
        /// This map is two levels deep: an outer string key, then a SOLDENEXParamName map for each
        /// outer key. gd[outer][name] throws KeyNotFoundException if either key is absent, so use
        /// TryGetValue at both levels when a key may be missing.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<string, Dictionary<MiniCellConfig.SOLDENEXParamName, string>> GD_HCDBCSignal
        {
            get
            {
                return _GD_HCDBCSignal;
            }
            set
            {
                _GD_HCDBCSignal = value;
            }
        }

        /// <summary>
        /// From here auto-properties appear among the backed ones. With no initializer, each starts
        /// at false, 0 or null until something assigns it.
        /// </summary>
        [IniConventionalAttributes]
        public bool LockEnabledchlDataSampleNip { get; set; }
        [IniConventionalAttributes]
        public bool IsWallNoAllowOperaVacuum { get; set; }

        [IniConventionalAttributes]
        public bool IsLeakNoAllowOperaVacuum { get; set; }

        [IniConventionalAttributes]
        public bool IsDisengageSample { get; set; }

        [IniConventionalAttributes]
        public bool IsBeforeStartSample { get; set; }

        [IniConventionalAttributes]
        public bool IsVoltCheckBeforeAndAfterTest { get; set; }

        /// <summary>
        /// The minimum voltage and the minimum voltage difference are independent doubles that
        /// start at 0.0. Nothing here checks their sign or relation.
        /// </summary>
        [IniConventionalAttributes]
        public double VoltCheckBeforeAndAfterTestMinVolt { get; set; }

        [IniConventionalAttributes]
        public double VoltCheckBeforeTestMinVoltDiff { get; set; }

        /// <summary>
        /// This enum auto-property starts at the enum's zero value. stradvProparamSpecifiedPath is
        /// a separate string and is not cleared or checked when the enum changes.
        /// </summary>
        [IniConventionalAttributes]
        public AutoLineConfigEnum.AdvancedProtectionParamPath advProparamSetectPath { get; set; }

        [IniConventionalAttributes]
        public string stradvProparamSpecifiedPath { get; set; }

        [IniConventionalAttributes]
        public bool IsSendResult { get; set; }

        /// <summary>
        /// The interval is stored as a string, so any numeric meaning depends on how the reader
        /// parses it. Empty or non-numeric text is accepted.
        /// </summary>
        [IniConventionalAttributes]
        public string LineStatusChangeInterval
        {
            get
            {
                return _lineStatusChangeInterval;
            }

            set
            {
                _lineStatusChangeInterval = value;
            }
        }

        /// <summary>
        /// 是否手工录入步次路径
        /// </summary>
        [IniConventionalAttributes]
        public bool IsManualEntryStepPath { get; set; }
        /// <summary>
        /// 6网的网络地址
        /// </summary>
        [IniConventionalAttributes]
        public string strMLNetworkAddr { get; set; }
        /// <summary>
        /// Like the other bool auto-properties, isDefaultProcess is false until it is assigned.
        /// </summary>
        [IniConventionalAttributes]
        public bool isDefaultProcess { get; set; }

        [IniConventionalAttributes]
        public bool bManualChkRetest
        {
            get
            {
                return _bManualChkRetest;
            }
            set
            {
                _bManualChkRetest = value;
            }
        }

        /// <summary>
        /// The length check flag and the length itself are separate. strManualtxtLength is text, so
        /// turning the flag on does not ensure that the text holds a number.
        /// </summary>
        [IniConventionalAttributes]
        public bool bManualchkLength
        {
            get
            {
                return _bManualchkLength;
            }
            set
            {
                _bManualchkLength = value;
            }
        }

        [IniConventionalAttributes]
        public string strManualtxtLength
        {
            get
            {
                return _strManualtxtLength;
            }
            set
            {
                _strManualtxtLength = value;
            }
        }

        [IniConventionalAttributes]
        public int nManualSliderFormSize
        {
            get
            {
                return _nManualSliderFormSize;
            }
            set
            {
                _nManualSliderFormSize = value;
            }
        }

        /// <summary>
        /// The values are string arrays. Writing into an element of a returned array changes the
        /// stored setting without a set call. An array keeps the length it was created with, so
        /// adding an item means storing a new array.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<Common.BTSJudgOKNG.BTSJudgOKNG.type, string[]> BTSjudg
        {
            get
            {
                return _btsjudg;
            }
            set
            {
                _btsjudg = value;
            }
        }

        /// <summary>
        /// DCRjudg uses int keys with string-array values, and the same in-place behaviour applies.
        /// Replacing one array does not touch the arrays under other keys.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string[]> DCRjudg
        {
            get
            {
                return _dcrjudg;
            }
            set
            {
                _dcrjudg = value;
            }
        }

        /// <summary>
        /// Each TestType key holds a list of JudgData_WH_LT_Auto. The getter returns the live
        /// dictionary and lists, so appending to a list changes the setting.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<MiniCellConfig.TestType, List<MiniCellConfig.JudgData_WH_LT_Auto>> WH_LT_Autojudg
        {
            get
            {
                return _WH_LT_Autojudg;
            }
            set
            {
                _WH_LT_Autojudg = value;
            }
        }

        /// <summary>
        /// There is one int per result type key. Assigning to an existing key overwrites it, and a
        /// missing key throws on indexer read.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<Common.BTSJudgOKNG.BTSJudgOKNGResult.type, int> DicJudgResults
        {
            get
            {
                return _dicJudgResults;
            }
            set
            {
                _dicJudgResults = value;
            }
        }
        [IniConventionalAttributes]
        public bool bIsBTSjudgeBar
        {
            get
            {
                return _bIsBTSjudgeBar;
            }
            set
            {
                _bIsBTSjudgeBar = value;
            }
        }

        /// <summary>
        /// DicFixDisable maps an int key to a flag. A key that is absent is different from a key
        /// set to false, so TryGetValue tells the two apart.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, bool> DicFixDisable
        {
            get
            {
                return _DicFixDisable;
            }
            set
            {
                _DicFixDisable = value;
            }
        }
        /// <summary>
        /// The L/H limits for slight, low and high vacuum are six separate strings. Nothing here
        /// parses them or keeps each L at or below its H, so text such as "abc", or a low limit of
        /// "90" with a high limit of "80", is stored as given.
        /// </summary>
        [IniConventionalAttributes]
        public string SlightL
        {
            get
            {
                return _slightL;
            }
            set
            {
                _slightL = value;
            }
        }
        [IniConventionalAttributes]
        public string SlightH
        {
            get
            {
                return _slightH;
            }
            set
            {
                _slightH = value;
            }
        }
        [IniConventionalAttributes]
        public string LowVacummL
        {
            get
            {
                return _lowVacummL;
            }
            set
            {
                _lowVacummL = value;
            }
        }
        [IniConventionalAttributes]
        public string LowVacummH
        {
            get
            {
                return _lowVacummH;
            }
            set
            {
                _lowVacummH = value;
            }
        }
        [IniConventionalAttributes]
        public string HighVacummL
        {
            get
            {
                return _highVacummL;
            }
            set
            {
                _highVacummL = value;
            }
        }
        [IniConventionalAttributes]
        public string HighVacummH
        {
            get
            {
                return _highVacummH;
            }
            set
            {
                _highVacummH = value;
            }
        }

        /// <summary>
        /// This double auto-property starts at 0.0, unlike the string limits around it.
        /// </summary>
        [IniConventionalAttributes]
        public double NegativePressureSetMin { get; set; }

        /// <summary>
        /// The wait, delay, count-time and timeout values are strings with no unit or range
        /// attached here. A reader must parse each one and deal with empty or invalid text.
        /// </summary>
        [IniConventionalAttributes]
        public string CtrlWaitTime
        {
            get
            {
                return _ctrlWaitTime;
            }
            set
            {
                _ctrlWaitTime = value;
            }
        }

        [IniConventionalAttributes]
        public string CtrlDelayTime
        {
            get
            {
                return _ctrlDelayTime;
            }
            set
            {
                _ctrlDelayTime = value;
            }
        }

        [IniConventionalAttributes]
        public string PressPrtCntTime
        {
            get
            {
                return _pressPrtCntTime;
            }
            set
            {
                _pressPrtCntTime = value;
            }
        }

        [IniConventionalAttributes]
        public string CtrlTimeOut
        {
            get
            {
                return _ctrlTimeOut;
            }
            set
            {
                _ctrlTimeOut = value;
            }
        }

        /// <summary>
        /// The high-vacuum, low-vacuum and release differences are separate strings with no numeric
        /// check at set time.
        /// </summary>
        [IniConventionalAttributes]
        public string HighVacummDiff
        {
            get
            {
                return _highVacummDiff;
            }
            set
            {
                _highVacummDiff = value;
            }
        }
        [IniConventionalAttributes]
        public string LowVacummDiff
        {
            get
            {
                return _lowVacummDiff;
            }
            set
            {
                _lowVacummDiff = value;
            }
        }
        [IniConventionalAttributes]
        public string ReleaseDiff
        {
            get
            {
                return _releaseDiff;
            }
            set
            {
                _releaseDiff = value;
            }
        }

        [IniConventionalAttributes]
        public string CtrlDeviation
        {
            get
            {
                return _CtrlDeviation;
            }
            set
            {
                _CtrlDeviation = value;
            }
        }

        [IniConventionalAttributes]
        public string PressPrtDelayTime
        {
            get
            {
                return _pressPrtDelayTime;
            }
            set
            {
                _pressPrtDelayTime = value;
            }
        }

        /// <summary>
        /// DicTempPrtH and DicTempPrtL share FORM_TYPE keys but are separate maps. A form type
        /// present in one need not be in the other, so each lookup needs its own check.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<FORM_TYPE, TempPrt> DicTempPrtH
        {
            get
            {
                return _dicTempPrtH;
            }
            set
            {
                _dicTempPrtH = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<FORM_TYPE, TempPrt> DicTempPrtL
        {
            get
            {
                return _dicTempPrtL;
            }
            set
            {
                _dicTempPrtL = value;
            }
        }

        /// <summary>
        /// There is one SetDefaultValuePrt per int key. The getter returns the stored map, so
        /// changes to its entries take effect without a set call.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<int, SetDefaultValuePrt> DicPrt
        {
            get
            {
                return _dicPrt;
            }

            set
            {
                _dicPrt = value;
            }
        }

        /// <summary>
        /// nMIStart and nMIEnd are independent ints. The setters accept any pair, so nothing here
        /// keeps nMIStart at or below nMIEnd.
        /// </summary>
        [IniConventionalAttributes]
        public int nMIStart
        {
            get
            {
                return _nMIStart;
            }
            set
            {
                _nMIStart = value;
            }
        }

        [IniConventionalAttributes]
        public int nMIEnd
        {
            get
            {
                return _nMIEnd;
            }
            set
            {
                _nMIEnd = value;
            }
        }

        /// <summary>
        /// Each int key maps to a tuple of three bools, read by position as Item1 to Item3.
        /// DicCapStep below uses four, so code shared between the two maps cannot assume the same
        /// arity.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<int, Tuple<bool, bool, bool>> DicFromStep
        {
            get
            {
                return _dicFromStep;
            }

            set
            {
                _dicFromStep = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<int, Tuple<bool, bool, bool, bool>> DicCapStep
        {
            get
            {
                return _dicCapStep;
            }

            set
            {
                _dicCapStep = value;
            }
        }

        /// <summary>
        /// DicLeakNGLock and DicLeakNGLockFinish are separate maps with int keys. Setting a key in
        /// one does not add or change it in the other.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, bool> DicLeakNGLock
        {
            get
            {
                return _DicLeakNGLock;
            }

            set
            {
                _DicLeakNGLock = value;
            }
        }

        [IniConventionalAttributes]
        public Dictionary<int, bool> DicLeakNGLockFinish
        {
            get
            {
                return _DicLeakNGLockFinish;
            }

            set
            {
                _DicLeakNGLockFinish = value;
            }
        }

        /// <summary>
        /// IsLeakNgLockCount is a string, not a bool or int, as is PressPrtLockCount. Any count
        /// they hold has to be parsed by the reader.
        /// </summary>
        [IniConventionalAttributes]
        public string IsLeakNgLockCount
        {
            get
            {
                return _IsLeakNgLockCount;
            }

            set
            {
                _IsLeakNgLockCount = value;
            }
        }

        [IniConventionalAttributes]
        public string PressPrtLockCount
        {
            get
            {
                return _PressPrtLockCount;
            }

            set
            {
                _PressPrtLockCount = value;
            }
        }

        /// <summary>
        /// Unlike the backed string properties above, these four string auto-properties begin as
        /// null. A caller that parses them must handle null as well as empty text.
        /// </summary>
        [IniConventionalAttributes]
        public string NPLeakRatePressL { get; set; }
        [IniConventionalAttributes]
        public string NPLeakRatePressH { get; set; }

        [IniConventionalAttributes]
        public string NPPressPressTime { get; set; }

        [IniConventionalAttributes]
        public string NPPressOpenTime { get; set; }
        /// <summary>
        /// The save path is a plain string, and nothing here checks or creates the folder.
        /// </summary>
        [IniConventionalAttributes]
        public string FRSavePath
        {
            get
            {
                return _FRSavePath;
            }
            set
            {
                _FRSavePath = value;
            }
        }

        [IniConventionalAttributes]
        public Dictionary<int, string> DictDevResource { get; set; }


        /// <summary>
        /// Each interface address map is keyed by its own enum, so an address stored in one map
        /// cannot be found through another. As auto-properties they start as null, and calling Add
        /// or the indexer before assigning a dictionary throws NullReferenceException.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.DevRemark, string> InterfaceAddress { get; set; }

        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.DZDSnterfaceRemark, string> InterfaceDZDSAddress { get; set; }


        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.DInterfaceRemark, string> Interface10PPMAddress { get; set; }
        
        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.CTEDevRemark, string> CTEInterfaceAddress { get; set; }
        
        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.JALDELINDevRemark, string> JALDELINInterfaceAddress { get; set; }

        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.HZHPMESInterface, string> HZHPMESInterfaceAddress { get; set; }

        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.DALRONO_ShortingDevRemark, string> DALRONO_ShortingInterfaceAddress { get; set; }

        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.SOLDENEXInterface, string> SOLDENEXInterfaceAddress { get; set; }

        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.WH_LT_AutoInterfaceRemark, string> WH_LT_AutoInterfaceAddress { get; set; }

        /// <summary>
        /// Its values are of the key type of WH_LT_Autojudg, so an int can be mapped to a TestType
        /// here and that TestType then used to index WH_LT_Autojudg. Nothing here ensures that
        /// every such TestType has an entry there.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, MiniCellConfig.TestType> WH_LT_AutoTestType { get; set; }

        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.DBCData, string> CTEDBCData { get; set; }

        /// <summary>
        /// There is one SortData_JALDELIN per int key, in a map marked IniJsonSerializeAttributes
        /// like the other structured-value maps that follow.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<int, MiniCellConfig.SortData_JALDELIN> JALDELIN_SortFile
        {
            get
            {
                return _JALDELIN_SortFile;
            }
            set
            {
                _JALDELIN_SortFile = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<int, MiniCellConfig.QuabeDorUploadSet> QuabeDor_UploadSet
        {
            get
            {
                return _QuabeDor_UploadSet;
            }
            set
            {
                _QuabeDor_UploadSet = value;
            }
        }

        /// <summary>
        /// The GARDELIX maps all use int keys but are separate dictionaries. An int present in
        /// GARDELIX_Stepinfo need not appear in GARDELIX_Sortinfo, GARDELIX_Product or
        /// GARDELIX_SortPath, so each lookup stands on its own.
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<int, string> GARDELIX_dicVerify
        {
            get
            {
                return _GARDELIX_dicVerify;
            }
            set
            {
                _GARDELIX_dicVerify = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<int, string> GARDELIX_dicEmployeeNum
        {
            get
            {
                return _GARDELIX_dicEmployeeNum;
            }
            set
            {
                _GARDELIX_dicEmployeeNum = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<int, MiniCellConfig.StepData_GARDELIX> GARDELIX_Stepinfo
        {
            get
            {
                return _GARDELIX_Stepinfo;
            }
            set
            {
                _GARDELIX_Stepinfo = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<int, MiniCellConfig.SortData_GARDELIX> GARDELIX_Sortinfo
        {
            get
            {
                return _GARDELIX_Sortinfo;
            }
            set
            {
                _GARDELIX_Sortinfo = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<int, string> GARDELIX_Product
        {
            get
            {
                return _GARDELIX_Product;
            }
            set
            {
                _GARDELIX_Product = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<int, string> GARDELIX_SortPath
        {
            get
            {
                return _GARDELIX_SortPath;
            }
            set
            {
                _GARDELIX_SortPath = value;
            }
        }

        [IniJsonSerializeAttributes]
        public Dictionary<int, string> ProcessType_DALRONO_Shorting
        {
            get
            {
                return _ProcessType_DALRONO_Shorting;
            }
            set
            {
                _ProcessType_DALRONO_Shorting = value;
            }
        }

        /// <summary>
        /// listStationInfo is marked IniJsonSerializeAttributes, while the two string lists below
        /// are marked IniConventionalAttributes. All three start as null until assigned.
        /// </summary>
        [IniJsonSerializeAttributes]
        public List<StationInfo> listStationInfo { get; set; }

        [IniConventionalAttributes]
        public List<String> ListAGProcessStation { get; set; }

        [IniConventionalAttributes]
        public List<String> ListDGProcessStation { get; set; }
    }


}
