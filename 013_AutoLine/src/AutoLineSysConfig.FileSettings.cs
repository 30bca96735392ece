/*
 * Holds many line settings as properties, each a plain get and set over one stored value with no
 * checks. Whatever is assigned, including null, empty or non-numeric text, is stored and returned
 * unchanged. Every property here carries IniConventionalAttributes except congfigDcirFitParam and
 * configTrayCodeWnd, which carry IniSpecialAttributes. Many numeric settings are kept as strings
 * with number text defaults such as "10", "3000" or "4.3", so readers must parse them. Some
 * properties, such as congigBisReslut, IsModeMes and IsModeLocal, wrap members not declared beside
 * them, so both names read and write the same storage.
 */
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Windows.Forms;
using Common;

namespace AutoLine
{
    public partial class AutoLineSysConfig
    {

        #region 配置文件相关项

        /// <summary>
        /// Positive and Negative are independent flags, both starting false; nothing here stops
        /// both being true, or both false, at the same time.
        /// </summary>
        private bool _positive = false;
        [IniConventionalAttributes]
        public bool Positive
        {
            get { return _positive; }
            set { _positive = value; }
        }

        private bool _negative = false;
        [IniConventionalAttributes]
        public bool Negative
        {
            get { return _negative; }
            set { _negative = value; }
        }

        /// <summary>
        /// Unlike most numeric settings in this class, this one is a real double defaulting to 0,
        /// so an unset value reads as 0.0 rather than as empty text.
        /// </summary>
        private double _NoExportDataVoltageH = 0;
        [IniConventionalAttributes]
        public double NoExportDataVoltageH
        {
            get { return _NoExportDataVoltageH; }
            set { _NoExportDataVoltageH = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so string comparisons on an unconfigured
        /// value see "" and do not throw.
        /// </summary>
        private string _TestMaterialMI = "";
        [IniConventionalAttributes]
        public string TestMaterialMI
        {
            get { return _TestMaterialMI; }
            set { _TestMaterialMI = value; }
        }

        /// <summary>
        /// Interval kept as text with default "10"; the setter accepts any string, so a consumer
        /// converting it must handle text that is not a number.
        /// </summary>
        private string _ExportCoolDataInterval = "10";
        [IniConventionalAttributes]
        public string ExportCoolDataInterval
        {
            get { return _ExportCoolDataInterval; }
            set { _ExportCoolDataInterval = value; }
        }

        /// <summary>
        /// BackupDataDirectory and VerFilePath start as "" rather than null, so a check for "not
        /// configured" must test for empty text.
        /// </summary>
        private string _BackupDataDirectory = "";
        [IniConventionalAttributes]
        public string BackupDataDirectory
        {
            get { return _BackupDataDirectory; }
            set { _BackupDataDirectory = value; }
        }

        private string _VerFilePath = "";
        [IniConventionalAttributes]
        public string VerFilePath
        {
            get { return _VerFilePath; }
            set { _VerFilePath = value; }
        }

        /// <summary>
        /// SampleCount, RemoveCount, UpperFactor and LowerFactor all default to "", so a consumer
        /// calling int.Parse or double.Parse on an unconfigured value gets a FormatException rather
        /// than zero.
        /// </summary>
        private string _SampleCount = "";
        [IniConventionalAttributes]
        public string SampleCount
        {
            get { return _SampleCount; }
            set { _SampleCount = value; }
        }

        private string _RemoveCount = "";
        [IniConventionalAttributes]
        public string RemoveCount
        {
            get { return _RemoveCount; }
            set { _RemoveCount = value; }
        }

        private string _UpperFactor = "";
        [IniConventionalAttributes]
        public string UpperFactor
        {
            get { return _UpperFactor; }
            set { _UpperFactor = value; }
        }

        private string _LowerFactor = "";
        [IniConventionalAttributes]
        public string LowerFactor
        {
            get { return _LowerFactor; }
            set { _LowerFactor = value; }
        }

        /// <summary>
        /// Kept as text and empty by default, like the factor settings above; parsing it is left to
        /// the reader.
        /// </summary>
        private string _strEliminateVoltStep = "";
        [IniConventionalAttributes]
        public string StrEliminateVoltStep
        {
            get { return _strEliminateVoltStep; }
            set { _strEliminateVoltStep = value; }
        }

        /// <summary>
        /// StrUpdataTime, StrMesChlLockStatus, StrMesChlLockCode and StrPrtCount all default to "",
        /// so unconfigured values read back as empty text and never as null.
        /// </summary>
        private string _StrUpdataTime = "";
        [IniConventionalAttributes]
        public string StrUpdataTime
        {
            get { return _StrUpdataTime; }
            set { _StrUpdataTime = value; }
        }

        private string _StrMesChlLockStatus = "";
        [IniConventionalAttributes]
        public string StrMesChlLockStatus
        {
            get { return _StrMesChlLockStatus; }
            set { _StrMesChlLockStatus = value; }
        }

        private string _StrMesChlLockCode = "";
        [IniConventionalAttributes]
        public string StrMesChlLockCode
        {
            get { return _StrMesChlLockCode; }
            set { _StrMesChlLockCode = value; }
        }

        private string _StrPrtCount = "";
        [IniConventionalAttributes]
        public string StrPrtCount
        {
            get { return _StrPrtCount; }
            set { _StrPrtCount = value; }
        }

        /// <summary>
        /// CapStep, TestCount, CapUpperFactor and CapLowerFactor follow the same empty-text default
        /// as SampleCount and the factor settings, and each has its own storage.
        /// </summary>
        private string _CapStep = "";
        [IniConventionalAttributes]
        public string CapStep
        {
            get { return _CapStep; }
            set { _CapStep = value; }
        }

        private string _TestCount = "";
        [IniConventionalAttributes]
        public string TestCount
        {
            get { return _TestCount; }
            set { _TestCount = value; }
        }

        private string _CapUpperFactor = "";
        [IniConventionalAttributes]
        public string CapUpperFactor
        {
            get { return _CapUpperFactor; }
            set { _CapUpperFactor = value; }
        }

        private string _CapLowerFactor = "";
        [IniConventionalAttributes]
        public string CapLowerFactor
        {
            get { return _CapLowerFactor; }
            set { _CapLowerFactor = value; }
        }

        /// <summary>
        /// Defaults to "", not to the machine's actual name; nothing here fills it in.
        /// </summary>
        private string _ComputerName = "";
        [IniConventionalAttributes]
        public string ComputerName
        {
            get { return _ComputerName; }
            set { _ComputerName = value; }
        }

        /// <summary>
        /// Has no initializer, so it reads null until assigned, unlike the "" defaults above; a
        /// check for an unconfigured path here needs string.IsNullOrEmpty rather than a compare
        /// with "".
        /// </summary>
        private string _OnOffPath;
        [IniConventionalAttributes]
        public string OnOffPath
        {
            set { _OnOffPath = value; }
            get { return _OnOffPath; }
        }

        /// <summary>
        /// Default device type is 1, not 0, so an unconfigured instance already reports type 1.
        /// </summary>
        private int _BisDevType = 1;
        /// <summary>
        /// 设备类型
        /// </summary>
        [IniConventionalAttributes]
        public int BisDevType
        {
            set { _BisDevType = value; }
            get { return _BisDevType; }
        }

        /// <summary>
        /// Passes straight through to BisReslut; the getter hands out the same List instance, so
        /// Add or Remove on the returned list changes the stored setting, and the setter replaces
        /// the reference instead of copying items.
        /// </summary>
        [IniConventionalAttributes]
        public List<int> congigBisReslut
        {
            set { BisReslut = value; }
            get { return BisReslut; }
        }

        /// <summary>
        /// Same pass-through as congigBisReslut but for JudgeNumber; edits to the returned list
        /// alter the stored one directly.
        /// </summary>
        [IniConventionalAttributes]
        public List<int> congigJudgeNumber
        {
            set { JudgeNumber = value; }
            get { return JudgeNumber; }
        }

        /// <summary>
        /// Exposes dicBisReslut under a second name; adding or changing keys on the returned
        /// dictionary changes the same object the class holds.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, int> congigdicBisReslut
        {
            set { dicBisReslut = value; }
            get { return dicBisReslut; }
        }

        /// <summary>
        /// Exposes dicJudgeNumber the same way; assigning a new dictionary swaps the reference, and
        /// any caller still holding the old one keeps a detached copy.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, int> congigdicJudgeNumber
        {
            set { dicJudgeNumber = value; }
            get { return dicJudgeNumber; }
        }

        /// <summary>
        /// Upload interval held as text with default "10", the same default as
        /// ExportCoolDataInterval but separate storage.
        /// </summary>
        private string _UploadInterval="10";
        [IniConventionalAttributes]
        public string UploadInterval
        {
            set { _UploadInterval = value; }
            get { return _UploadInterval; }
        }

        /// <summary>
        /// Defaults to the text "3000"; converting it to a number is up to the consumer.
        /// </summary>
        private string _GetResultTimeOut="3000";
        [IniConventionalAttributes]
        public string GetResultTimeOut
        {
            set { _GetResultTimeOut = value; }
            get { return _GetResultTimeOut; }
        }

        /// <summary>
        /// Same "3000" default as GetResultTimeOut, yet stored apart, so changing one leaves the
        /// other as it was.
        /// </summary>
        private string _CallInterfaceTimeOut= "3000";
        [IniConventionalAttributes]
        public string CallInterfaceTimeOut
        {
            set { _CallInterfaceTimeOut = value; }
            get { return _CallInterfaceTimeOut; }
        }

        /// <summary>
        /// ProductLineNO, DeviceGroupDID, MiPackageNO, ProductNO, EndProductNO, AssetsNO and
        /// IFactoryShift have no initializer and read null until assigned.
        /// </summary>
        private string _ProductLineNO;
        [IniConventionalAttributes]
        public string ProductLineNO
        {
            set { _ProductLineNO = value; }
            get { return _ProductLineNO; }
        }

        private string _DeviceGroupDID;
        [IniConventionalAttributes]
        public string DeviceGroupDID
        {
            set { _DeviceGroupDID = value; }
            get { return _DeviceGroupDID; }
        }

        private string _MiPackageNO;
        [IniConventionalAttributes]
        public string MiPackageNO
        {
            set { _MiPackageNO = value; }
            get { return _MiPackageNO; }
        }

        private string _ProductNO;
        [IniConventionalAttributes]
        public string ProductNO
        {
            set { _ProductNO = value; }
            get { return _ProductNO; }
        }

        private string _EndProductNO;
        [IniConventionalAttributes]
        public string EndProductNO
        {
            set { _EndProductNO = value; }
            get { return _EndProductNO; }
        }

        private string _AssetsNO;
        [IniConventionalAttributes]
        public string AssetsNO
        {
            set { _AssetsNO = value; }
            get { return _AssetsNO; }
        }

        private string _IFactoryShift;
        [IniConventionalAttributes]
        public string IFactoryShift
        {
            set { _IFactoryShift = value; }
            get { return _IFactoryShift; }
        }

        //BtsSet.ini文件相关
        private string _DevConfig;
        /// <summary>
        /// DevConfig and ScannerCom have no initializer, so both read null until set.
        /// </summary>
        [IniConventionalAttributes]
        public string DevConfig
        {
            set { _DevConfig = value; }
            get { return _DevConfig; }
        }

        private string _ScannerCom;
        [IniConventionalAttributes]
        public string ScannerCom
        {
            set { _ScannerCom = value; }
            get { return _ScannerCom; }
        }
        /// <summary>
        /// Reads and writes _isModeMes, which has no declaration next to this property.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsModeMes
        {
            get { return _isModeMes; }
            set { _isModeMes = value; }
        }

        /// <summary>
        /// Both upload-failure paths start as "" rather than null, unlike StepDataPath below.
        /// </summary>
        private string _UploadFailBackupPath = "";
        [IniConventionalAttributes]
        public string UploadFailBackupPath
        {
            set { _UploadFailBackupPath = value; }
            get { return _UploadFailBackupPath; }
        }

        private string _UploadFailDetailedPath = "";
        [IniConventionalAttributes]
        public string UploadFailDetailedPath
        {
            set { _UploadFailDetailedPath = value; }
            get { return _UploadFailDetailedPath; }
        }

        /// <summary>
        /// No initializer, so this path reads null until it is assigned.
        /// </summary>
        private string _StepDataPath;
        [IniConventionalAttributes]
        public string StepDataPath
        {
            set { _StepDataPath = value; }
            get { return _StepDataPath; }
        }
        /// <summary>
        /// Not initialized, so dicTempDetectShield is null until assigned; indexing or enumerating
        /// it before then throws NullReferenceException.
        /// </summary>
        private Dictionary<int,bool> _dicTempDetectShield;
        [IniConventionalAttributes]
        public Dictionary<int,bool> dicTempDetectShield
        {
            set { _dicTempDetectShield = value; }
            get { return _dicTempDetectShield; }
        }
        /// <summary>
        /// 是否为本机模式
        /// </summary>
        [IniConventionalAttributes]
        public bool IsModeLocal
        {
            // Reads and writes _isModeLocal; IsModeLocal and IsModeMes are separate flags, and
            // nothing here keeps them from both being true.
            get { return _isModeLocal; }
            set { _isModeLocal = value; }
        }

        /// <summary>
        /// 衰降速率拟合函数配置
        /// </summary>
        [IniSpecialAttributes]
        public FitParamData congfigDcirFitParam
        {
            // Get and set go straight to DcirFitParam, so this name and that member always read
            // and write the same storage.
            set { DcirFitParam = value; }
            get { return DcirFitParam; }
        }

        /// <summary>
        /// 托盘条码窗体配置
        /// </summary>
        [IniSpecialAttributes]
        public TrayCodeWndData configTrayCodeWnd
        {
            // Forwards to TrayCodeWnd in both directions; assigning through either name is seen by
            // the other.
            set { TrayCodeWnd = value; }
            get { return TrayCodeWnd; }
        }
        /// <summary>
        /// 是否开启开工物料检查
        /// </summary>
        [IniConventionalAttributes]
        public bool IsHaveMaterialStartCheck
        {
            // Forwards to _isHaveMaterialStartCheck with no extra logic.
            get { return _isHaveMaterialStartCheck; }
            set { _isHaveMaterialStartCheck = value; }
        }

        /// <summary>
        /// Step folder path has no default and reads null until assigned.
        /// </summary>
        private string _stepFolder;
        /// <summary>
        /// 工步文件路径
        /// </summary>
        [IniConventionalAttributes]
        public string StepFolder
        {
            get { return _stepFolder; }
            set { _stepFolder = value; }
        }

        /// <summary>
        /// Explicitly null, which is the same state an uninitialized string field has; assign a
        /// path before using it.
        /// </summary>
        private string _stepBisPath = null;
        /// <summary>
        /// 分容工步文件路径
        /// </summary>
        [IniConventionalAttributes]
        public string StepBisPath
        {
            get { return _stepBisPath; }
            set { _stepBisPath = value; }
        }

        private string _pretestStepFolder;
        /// <summary>
        /// 预检工步文件路径
        /// </summary>
        [IniConventionalAttributes]
        public string PretestStepFolder
        {
            get { return _pretestStepFolder; }
            set { _pretestStepFolder = value; }
        }

        /// <summary>
        /// Integer that defaults to 0; nothing here stops negative values being set.
        /// </summary>
        private int _pretestDelTime;
        /// <summary>
        /// 预检文件保留天数
        /// </summary>
        [IniConventionalAttributes]
        public int PretestDelTime
        {
            get { return _pretestDelTime; }
            set { _pretestDelTime = value; }
        }

        /// <summary>
        /// StepFolderFixOne and StepFolderFixTwo start null and are set independently of
        /// StepFolder.
        /// </summary>
        private string _stepFolderFixOne;
        /// <summary>
        /// 一级工步文件路径
        /// </summary>
        [IniConventionalAttributes]
        public string StepFolderFixOne
        {
            get { return _stepFolderFixOne; }
            set { _stepFolderFixOne = value; }
        }

        private string _stepFolderFixTwo;
        /// <summary>
        /// 二级工步路径
        /// </summary>
        [IniConventionalAttributes]
        public string StepFolderFixTwo
        {
            get { return _stepFolderFixTwo; }
            set { _stepFolderFixTwo = value; }
        }

        /// <summary>
        /// Capacity and discharge step file names all start null; each name has its own storage.
        /// </summary>
        private string _CapstepFileName;
        /// <summary>
        /// 容量工步文件名
        /// </summary>
        [IniConventionalAttributes]
        public string CapstepFileName
        {
            get { return _CapstepFileName; }
            set { _CapstepFileName = value; }
        }

        private string _DischargestepFileName1;
        /// <summary>
        /// 直流一工步文件名
        /// </summary>
        [IniConventionalAttributes]
        public string DischargestepFileName1
        {
            get { return _DischargestepFileName1; }
            set { _DischargestepFileName1 = value; }
        }

        /// <summary>
        /// 直流二工步文件名
        /// </summary>
        private string _DischargestepFileName2;
        [IniConventionalAttributes]
        public string DischargestepFileName2
        {
            get { return _DischargestepFileName2; }
            set { _DischargestepFileName2 = value; }
        }

        #region 模拟信息

        /// <summary>
        /// This flag starts false; the Cap, DC1 and DC2 flags that follow wrap fields not declared
        /// beside them. All four are independent bools, so more than one may be true at once.
        /// </summary>
        private bool _isMESProcess_DALRONO_Shorting = false;
        /// <summary>
        /// 是否通过MES系统
        /// </summary>
        [IniConventionalAttributes]
        public bool IsMESProcess_DALRONO_Shorting
        {
            get { return _isMESProcess_DALRONO_Shorting; }
            set { _isMESProcess_DALRONO_Shorting = value; }
        }
        /// <summary>
        /// 是否分容工步
        /// </summary>
        [IniConventionalAttributes]
        public bool IsCapProcess_DALRONO_Shorting
        {
            get { return _isCapProcess_DALRONO_Shorting; }
            set { _isCapProcess_DALRONO_Shorting = value; }
        }
        /// <summary>
        /// 是否DC1工步
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDC1Process_DALRONO_Shorting
        {
            get { return _isDC1Process_DALRONO_Shorting; }
            set { _isDC1Process_DALRONO_Shorting = value; }
        }
        /// <summary>
        /// 是否DC2工步
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDC2Process_DALRONO_Shorting
        {
            get { return _isDC2Process_DALRONO_Shorting; }
            set { _isDC2Process_DALRONO_Shorting = value; }
        }

        /// <summary>
        /// Unlike most path settings here, both the all-check and spot-check entries have non-empty
        /// defaults, "AllCheck" and "SpotCheck", so they hold usable text even when unconfigured.
        /// </summary>
        private string _stepFileAllCheck = "AllCheck";
        /// <summary>
        /// 全检存储路径
        /// </summary>
        [IniConventionalAttributes]
        public string StepFileAllCheck
        {
            get { return _stepFileAllCheck; }
            set { _stepFileAllCheck = value; }
        }

        private string _stepFileSpotCheck = "SpotCheck";
        /// <summary>
        /// 抽检存储路径
        /// </summary>
        [IniConventionalAttributes]
        public string StepFileSpotCheck
        {
            get { return _stepFileSpotCheck; }
            set { _stepFileSpotCheck = value; }
        }

        /// <summary>
        /// 是否下传调度配置
        /// </summary>
        [IniConventionalAttributes]
        public bool ChedulingXJTN { get; set; }

        #endregion
        /// <summary>
        /// Forwards to _isBarcodeCustom; this and the barcode source flags that follow are separate
        /// bools with no rule tying them together.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsBarcodeCustom
        {
            get { return _isBarcodeCustom; }
            set { _isBarcodeCustom = value; }
        }

        /// <summary>
        /// Barcode folder has no default and is null until assigned.
        /// </summary>
        private string _barcodeFolder;
        [IniConventionalAttributes]
        public string BarcodeFolder
        {
            get { return _barcodeFolder; }
            set { _barcodeFolder = value; }
        }
        /// <summary>
        /// Forwards to _isBarcodesDispatch; setting it does not clear IsBarcodesMes or
        /// IsBarcodeFTS.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsBarcodesDispatch
        {
            get { return _isBarcodesDispatch; }
            set { _isBarcodesDispatch = value; }
        }
        [IniConventionalAttributes]
        public bool IsBarcodesMes
        {
            get { return _isBarcodesMes; }
            set { _isBarcodesMes = value; }
        }
        [IniConventionalAttributes]
        public bool IsBarcodeFTS
        {
            get { return _isBarcodeFTS; }
            set { _isBarcodeFTS = value; }
        }
        /// <summary>
        /// IsLoadTxt, IsProgessCsv and IsProgessExcel are separate flags over their own fields; any
        /// mix of them may be true.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsLoadTxt
        {
            get { return _isLoadTxt; }
            set { _isLoadTxt = value; }
        }
        [IniConventionalAttributes]
        public bool IsProgessCsv
        {
            get { return _isProgessCsv; }
            set { _isProgessCsv = value; }
        }
        [IniConventionalAttributes]
        public bool IsProgessExcel
        {
            get { return _isProgessExcel; }
            set { _isProgessExcel = value; }
        }

        /// <summary>
        /// No initializer, so this reads null until assigned.
        /// </summary>
        private string _urlConfig;
        [IniConventionalAttributes]
        public string UrlConfig
        {
            get { return _urlConfig; }
            set { _urlConfig = value; }
        }

        /// <summary>
        /// BackUpPath and ExcelBackUpPath are stored separately and both start null.
        /// </summary>
        private string _backUpPath;
        [IniConventionalAttributes]
        public string BackUpPath
        {
            get { return _backUpPath; }
            set { _backUpPath = value; }
        }

        private string _excelBackUpPath;
        [IniConventionalAttributes]
        public string ExcelBackUpPath
        {
            get { return _excelBackUpPath; }
            set { _excelBackUpPath = value; }
        }

        /// <summary>
        /// The bar backup path and the IsBackUpBar flag below are independent; turning the flag on
        /// does not supply a path.
        /// </summary>
        private string _backUpBar;
        [IniConventionalAttributes]
        public string BackUpBar
        {
            get { return _backUpBar; }
            set { _backUpBar = value; }
        }
        [IniConventionalAttributes]
        public bool IsBackUpBar
        {
            get { return _isbackUpBar; }
            set { _isbackUpBar = value; }
        }

        /// <summary>
        /// CapacityBackupPath, FormBackupPath and NGBackupPath each start null and are set
        /// independently.
        /// </summary>
        private string _CapacityBackupPath;
        [IniConventionalAttributes]
        public string CapacityBackupPath
        {
            get { return _CapacityBackupPath; }
            set { _CapacityBackupPath = value; }
        }

        private string _FormBackupPath;
        [IniConventionalAttributes]
        public string FormBackupPath
        {
            get { return _FormBackupPath; }
            set { _FormBackupPath = value; }
        }

        private string _NGBackupPath;
        [IniConventionalAttributes]
        public string NGBackupPath
        {
            get { return _NGBackupPath; }
            set { _NGBackupPath = value; }
        }

        /// <summary>
        /// The property name OperatorName differs from its field _Operator; this value is stored
        /// apart from Operator_DALRONO_Shorting.
        /// </summary>
        private string _Operator;
        /// <summary>
        /// 线别操作员名
        /// </summary>
        [IniConventionalAttributes]
        public string OperatorName
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        /// <summary>
        /// Operator_DALRONO_Shorting, Password_DALRONO_Shorting and MoNumber_DALRONO_Shorting have
        /// no initializers, so each reads null until set.
        /// </summary>
        private string _Operator_DALRONO_Shorting;
        /// <summary>
        /// 模拟操作员名
        /// </summary>
        [IniConventionalAttributes]
        public string Operator_DALRONO_Shorting
        {
            get { return _Operator_DALRONO_Shorting; }
            set { _Operator_DALRONO_Shorting = value; }
        }

        private string _Password_DALRONO_Shorting;
        /// <summary>
        /// 模拟密码
        /// </summary>
        [IniConventionalAttributes]
        public string Password_DALRONO_Shorting
        {
            get { return _Password_DALRONO_Shorting; }
            set { _Password_DALRONO_Shorting = value; }
        }

        private string _MoNumber_DALRONO_Shorting;
        /// <summary>
        /// 模拟流水号
        /// </summary>
        [IniConventionalAttributes]
        public string MoNumber_DALRONO_Shorting
        {
            get { return _MoNumber_DALRONO_Shorting; }
            set { _MoNumber_DALRONO_Shorting = value; }
        }

        /// <summary>
        /// InterfaceNum, Factory, DevID and UserID start null and are plain text with no format
        /// check.
        /// </summary>
        private string _InterfaceNum;
        /// <summary>
        /// 接口序号
        /// </summary>
        [IniConventionalAttributes]
        public string InterfaceNum
        {
            get { return _InterfaceNum; }
            set { _InterfaceNum = value; }
        }

        private string _Factory;
        /// <summary>
        /// 工厂
        /// </summary>
        [IniConventionalAttributes]
        public string Factory
        {
            get { return _Factory; }
            set { _Factory = value; }
        }

        private string _DevID;
        /// <summary>
        /// 设备ID
        /// </summary>
        [IniConventionalAttributes]
        public string DevID
        {
            get { return _DevID; }
            set { _DevID = value; }
        }

        private string _UserID;
        /// <summary>
        /// 用户ID或工号
        /// </summary>
        [IniConventionalAttributes]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// Kept as text with default "1"; a consumer converting it gets 1 when it has not been
        /// configured.
        /// </summary>
        private string _CapMagnification="1";
        /// <summary>
        /// 容量放大倍数
        /// </summary>
        [IniConventionalAttributes]
        public string CapMagnification
        {
            get { return _CapMagnification; }
            set { _CapMagnification = value; }
        }

        /// <summary>
        /// Param_N2 defaults to 10 and Param_N1 to 1; both are doubles and carry the same summary,
        /// and nothing here keeps N1 below N2.
        /// </summary>
        private double _Param_N2_DALRONO_Shorting = 10;
        /// <summary>
        /// 判上下限
        /// </summary>
        [IniConventionalAttributes]
        public double Param_N2_DALRONO_Shorting
        {
            get { return _Param_N2_DALRONO_Shorting; }
            set { _Param_N2_DALRONO_Shorting = value; }
        }

        private double _Param_N1_DALRONO_Shorting = 1;
        /// <summary>
        /// 判上下限
        /// </summary>
        [IniConventionalAttributes]
        public double Param_N1_DALRONO_Shorting
        {
            get { return _Param_N1_DALRONO_Shorting; }
            set { _Param_N1_DALRONO_Shorting = value; }
        }

        /// <summary>
        /// Default text "40"; like the other _DALRONO_Shorting strings it is returned as text, not
        /// a number.
        /// </summary>
        private string _Temp_DALRONO_Shorting = "40";
        /// <summary>
        /// 模拟温度
        /// </summary>
        [IniConventionalAttributes]
        public string Temp_DALRONO_Shorting
        {
            get { return _Temp_DALRONO_Shorting; }
            set { _Temp_DALRONO_Shorting = value; }
        }

        private string _Lineid_DALRONO_Shorting = "1";
        /// <summary>
        /// 模拟lineId
        /// </summary>
        [IniConventionalAttributes]
        public string Lineid_DALRONO_Shorting
        {
            // Default "1"; stored as text, so comparing it with a number needs a conversion first.
            get { return _Lineid_DALRONO_Shorting; }
            set { _Lineid_DALRONO_Shorting = value; }
        }

        private string _Procedure_DALRONO_Shorting = "125";
        /// <summary>
        /// 模拟工序号
        /// </summary>
        [IniConventionalAttributes]
        public string Procedure_DALRONO_Shorting
        {
            // Default "125", stored apart from Procedure below.
            get { return _Procedure_DALRONO_Shorting; }
            set { _Procedure_DALRONO_Shorting = value; }
        }

        /// <summary>
        /// Defaults to "6", separate from the simulated Procedure_DALRONO_Shorting.
        /// </summary>
        private string _Procedure = "6";
        /// <summary>
        /// 工序
        /// </summary>
        [IniConventionalAttributes]
        public string Procedure
        {
            // Plain forward to _Procedure with no checks on the value.
            get { return _Procedure; }
            set { _Procedure = value; }
        }


        /// <summary>
        /// TrayIDAndRetestPath and BackupSharePath have no initializers, so both read null until
        /// assigned.
        /// </summary>
        private string _trayIDAndRetestPath;
        /// <summary>
        /// 托盘号和复测共享路径
        /// </summary>
        [IniConventionalAttributes]
        public string TrayIDAndRetestPath
        {
            get { return _trayIDAndRetestPath; }
            set { _trayIDAndRetestPath = value; }
        }

        private string _backupSharePath;
        /// <summary>
        /// 备份共享路径
        /// </summary>
        [IniConventionalAttributes]
        public string BackupSharePath
        {
            get { return _backupSharePath; }
            set { _backupSharePath = value; }
        }

        /// <summary>
        /// MDBExportPath and EXCELExportPath start null and are set independently.
        /// </summary>
        private string _MDBExportPath;
        /// <summary>
        /// MDB数据文件导出路径
        /// </summary>
        [IniConventionalAttributes]
        public string MDBExportPath
        {
            // Returns whatever was last assigned, including null.
            get { return _MDBExportPath; }
            set { _MDBExportPath = value; }
        }

        private string _EXCELExportPath;
        /// <summary>
        /// EXCEL数据文件导出路径
        /// </summary>
        [IniConventionalAttributes]
        public string EXCELExportPath
        {
            get { return _EXCELExportPath; }
            set { _EXCELExportPath = value; }
        }

        private string _ShareStepPath;
        /// <summary>
        /// 共享工步路径
        /// </summary>
        [IniConventionalAttributes]
        public string ShareStepPath
        {
            // ShareStepPath starts null, unlike the GARDELIX_* names below, which start as "".
            get { return _ShareStepPath; }
            set { _ShareStepPath = value; }
        }

        /// <summary>
        /// All four GARDELIX_* settings default to "", so unconfigured values read back as empty
        /// text rather than null.
        /// </summary>
        private string _GARDELIX_VolDBCSet = "";
        /// <summary>
        /// 电压设置文件名
        /// </summary>
        [IniConventionalAttributes]
        public string GARDELIX_VolDBCSet
        {
            get { return _GARDELIX_VolDBCSet; }
            set { _GARDELIX_VolDBCSet = value; }
        }

        private string _GARDELIX_TempDBCSet = "";
        /// <summary>
        /// 温度设置文件名
        /// </summary>
        [IniConventionalAttributes]
        public string GARDELIX_TempDBCSet
        {
            get { return _GARDELIX_TempDBCSet; }
            set { _GARDELIX_TempDBCSet = value; }
        }

        private string _GARDELIX_ProductType = "";
        /// <summary>
        /// 阀值设置文件名
        /// </summary>
        [IniConventionalAttributes]
        public string GARDELIX_ProductType
        {
            get { return _GARDELIX_ProductType; }
            set { _GARDELIX_ProductType = value; }
        }

        private string _GARDELIX_FixCodeSet = "";
        /// <summary>
        /// 型号设置文件名
        /// </summary>
        [IniConventionalAttributes]
        public string GARDELIX_FixCodeSet
        {
            get { return _GARDELIX_FixCodeSet; }
            set { _GARDELIX_FixCodeSet = value; }
        }

        /// <summary>
        /// Starts false; a plain flag with no link to the other settings in this class.
        /// </summary>
        private bool _IsDCIREffect = false;
        /// <summary>
        /// 是否彩谱调用DCIR
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDCIREffect
        {
            get { return _IsDCIREffect; }
            set { _IsDCIREffect = value; }
        }

        /// <summary>
        /// VoltMax and TempMax have no default and read null, unlike the DBC_ limits below, which
        /// start with number text.
        /// </summary>
        private string _VoltMax;
        /// <summary>
        /// 钢壳电芯最大电压值
        /// </summary>
        [IniConventionalAttributes]
        public string VoltMax
        {
            get { return _VoltMax; }
            set { _VoltMax = value; }
        }

        private string _TempMax;
        [IniConventionalAttributes]
        public string TempMax
        {
            get { return _TempMax; }
            set { _TempMax = value; }
        }

        /// <summary>
        /// Property name InterfaceIndex differs from its field _Interface, and it is stored apart
        /// from InterfaceNum.
        /// </summary>
        private string _Interface;
        /// <summary>
        /// 接口端口
        /// </summary>
        [IniConventionalAttributes]
        public string InterfaceIndex
        {
            get { return _Interface; }
            set { _Interface = value; }
        }

        /// <summary>
        /// Voltage limits default to "4.3" and "-0.2"; the '.' in these defaults parses as a
        /// decimal point only under a culture that uses '.', such as CultureInfo.InvariantCulture,
        /// and the minus sign must be kept when converting the minimum.
        /// </summary>
        private string _DBC_CellVolt_Max = "4.3";
        [IniConventionalAttributes]
        public string DBC_CellVolt_Max
        {
            get { return _DBC_CellVolt_Max; }
            set { _DBC_CellVolt_Max = value; }
        }

        private string _DBC_CellVolt_Min = "-0.2";
        [IniConventionalAttributes]
        public string DBC_CellVolt_Min
        {
            get { return _DBC_CellVolt_Min; }
            set { _DBC_CellVolt_Min = value; }
        }

        /// <summary>
        /// Temperature limits default to "70" and "-20"; the setters accept any text, so nothing
        /// here keeps the minimum below the maximum.
        /// </summary>
        private string _DBC_CellTemp_Max = "70";
        [IniConventionalAttributes]
        public string DBC_CellTemp_Max
        {
            get { return _DBC_CellTemp_Max; }
            set { _DBC_CellTemp_Max = value; }
        }

        private string _DBC_CellTemp_Min = "-20";
        [IniConventionalAttributes]
        public string DBC_CellTemp_Min
        {
            get { return _DBC_CellTemp_Min; }
            set { _DBC_CellTemp_Min = value; }
        }

        /// <summary>
        /// Each WH_LT_Auto_DBC_* default is its own property name with the WH_LT_Auto_ prefix
        /// removed; for example, WH_LT_Auto_DBC_SOCQ defaults to "DBC_SOCQ".
        /// </summary>
        private string _WH_LT_Auto_DBC_SOC = "DBC_SOC";
        [IniConventionalAttributes]
        public string WH_LT_Auto_DBC_SOC
        {
            get { return _WH_LT_Auto_DBC_SOC; }
            set { _WH_LT_Auto_DBC_SOC = value; }
        }

        private string _WH_LT_Auto_DBC_SOCQ = "DBC_SOCQ";
        [IniConventionalAttributes]
        public string WH_LT_Auto_DBC_SOCQ
        {
            get { return _WH_LT_Auto_DBC_SOCQ; }
            set { _WH_LT_Auto_DBC_SOCQ = value; }
        }

        /// <summary>
        /// Default "DBC_CellVolt_Diff" follows the same pattern as the two entries above and can be
        /// replaced with any text.
        /// </summary>
        private string _WH_LT_Auto_DBC_CellVolt_Diff = "DBC_CellVolt_Diff";
        [IniConventionalAttributes]
        public string WH_LT_Auto_DBC_CellVolt_Diff
        {
            get { return _WH_LT_Auto_DBC_CellVolt_Diff; }
            set { _WH_LT_Auto_DBC_CellVolt_Diff = value; }
        }
        #endregion
    }
}
