/*
 * Holds the auto line's system settings as one serializable object. Almost every property is a
 * plain get/set pair tagged with IniConventionalAttributes; a few topology counts are computed
 * from one another. The flag OneZwjSomeFix picks which count is stored. When it is set, the device
 * count per PLC is stored and the fixture count per PLC is derived from it. When it is clear, the
 * fixture count is stored and the device count is derived, and each count's setter throws if it is
 * used in the mode where that count is derived. The derived totals, the channel lookup
 * GetChlConfig and the id conversions GetDevID and GetFixID all read these same counts, so the
 * mode flag and the per-fixture and per-device counts have to be filled in before any of them is
 * queried.
 */
using Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using static Common.SysSet;
using static AutoLine.AutoLine;
namespace AutoLine
{
    [Serializable]
    public partial class AutoLineSysConfig
    {
        private const string AutoLineSysConfigConfigApp = "AutoLineSysConfig";

        #region DPL
        private bool _useGALRINIAInterface;

        [IniConventionalAttributes]
        public bool UseGALRINIAInterface
        {
            get { return _useGALRINIAInterface; }
            set { _useGALRINIAInterface = value; }
        }

        /// <summary>
        /// The DPL connection values are plain strings, the port included, so nothing here checks a
        /// range or format; DplPort is only turned into a number where it is consumed.
        /// </summary>
        [IniConventionalAttributes]
        public string DplIP { get => _DplIP; set => _DplIP = value; }
        [IniConventionalAttributes]
        public string DplDbName { get => _DplDbName; set => _DplDbName = value; }
        [IniConventionalAttributes]
        public string DplUserName { get => _DplUserName; set => _DplUserName = value; }
        [IniConventionalAttributes]
        public string DplPwd { get => _DplPwd; set => _DplPwd = value; }
        [IniConventionalAttributes]
        public string DplPort { get => _DplPort; set => _DplPort = value; }

        private bool _hasMysql;
        [IniConventionalAttributes]
        public bool HasMysql
        {
            get { return _hasMysql; }
            set { _hasMysql = value; }
        }

        /// <summary>
        /// The SQL-side DPL settings repeat the DPL address, database and login as strings, but
        /// their port is the int nSQLDplPort further down rather than another string.
        /// </summary>
        [IniConventionalAttributes]
        public string SQLDplIP { get => _SQLDplIP; set => _SQLDplIP = value; }
        [IniConventionalAttributes]
        public string SQLDplDbName { get => _SQLDplDbName; set => _SQLDplDbName = value; }
        [IniConventionalAttributes]
        public string SQLDplUserName { get => _SQLDplUserName; set => _SQLDplUserName = value; }
        [IniConventionalAttributes]
        public string SQLDplPwd { get => _SQLDplPwd; set => _SQLDplPwd = value; }
        [IniConventionalAttributes]
        public string FTPserverIP { get => _FTPserverIP; set => _FTPserverIP = value; }
        [IniConventionalAttributes]
        public string FTPUserName { get => _FTPUserName; set => _FTPUserName = value; }
        [IniConventionalAttributes]
        public string FTPPwd { get => _FTPPwd; set => _FTPPwd = value; }

        /// <summary>
        /// Unlike DplPort, this port is typed int, so copying a value between the two DPL ports
        /// needs an explicit conversion in one direction or the other.
        /// </summary>
        [IniConventionalAttributes]
        public int nSQLDplPort { get => _nSQLDplPort; set => _nSQLDplPort = value; }

        /// <summary>
        /// SQLHasMysql has its own field, separate from HasMysql above, so changing one flag leaves
        /// the other exactly as it was.
        /// </summary>
        private bool _SQLhasMysql;
        [IniConventionalAttributes]
        public bool SQLHasMysql
        {
            get { return _SQLhasMysql; }
            set { _SQLhasMysql = value; }
        }
        private bool _isFTPcnn;
        [IniConventionalAttributes]
        public bool IsFTPcnn
        {
            get { return _isFTPcnn; }
            set { _isFTPcnn = value; }
        }

        /// <summary>
        /// Auto-property with no initialiser, so it reads null until the settings are loaded or
        /// assigned; RenriraWebUrl below behaves the same, while the two bool auto-properties next
        /// to it read false.
        /// </summary>
        [IniConventionalAttributes]
        public string strProductionLineCode { get; set; }

        [IniConventionalAttributes]
        public bool IsProtectionCodePostWebRENRIRA { get; set; }
        [IniConventionalAttributes]
        public string RenriraWebUrl { get; set; }
        [IniConventionalAttributes]
        public bool bNoWriteResult { get; set; }
        #endregion

        #region NetworkShare
        /// <summary>
        /// FromData and CapData have no initialiser, so both network share paths read null until a
        /// value is set, and a caller building a path from them must handle null.
        /// </summary>
        private string _fromData;
        [IniConventionalAttributes]
        public string FromData
        {
            get { return _fromData; }
            set { _fromData = value; }
        }
        private string _capData;
        [IniConventionalAttributes]
        public string CapData
        {
            get { return _capData; }
            set { _capData = value; }
        }
        #endregion

        #region family et al.
        private const string strInterval = "<<#<";

        /// <summary>
        /// Defaults to -3 rather than 0, and the setter stores any int, positive, zero or negative,
        /// without clamping.
        /// </summary>
        private int _nDelMoth = -3;
        [IniConventionalAttributes]
        public int DelMoth
        {
            get { return _nDelMoth; }
            set { _nDelMoth = value; }
        }

        /// <summary>
        /// The export database settings are five independent strings, the port among them, none
        /// defaulted or checked here, so each reads null until assigned; IsExportSql below is a
        /// separate flag that starts false.
        /// </summary>
        private string _exportSqlIP;
        [IniConventionalAttributes]
        public string ExportSqlIP
        {
            get { return _exportSqlIP; }
            set { _exportSqlIP = value; }
        }
        private string _exportSqlDbName;
        [IniConventionalAttributes]
        public string ExportSqlDbName
        {
            get { return _exportSqlDbName; }
            set { _exportSqlDbName = value; }
        }
        private string _exportSqlUserName;
        [IniConventionalAttributes]
        public string ExportSqlUserName
        {
            get { return _exportSqlUserName; }
            set { _exportSqlUserName = value; }
        }
        private string _exportSqlPwd;
        [IniConventionalAttributes]
        public string ExportSqlPwd
        {
            get { return _exportSqlPwd; }
            set { _exportSqlPwd = value; }
        }
        private string _exportSqlPort;
        [IniConventionalAttributes]
        public string ExportSqlPort
        {
            get { return _exportSqlPort; }
            set { _exportSqlPort = value; }
        }

        private bool _isExportSql;
        [IniConventionalAttributes]
        public bool IsExportSql
        {
            get { return _isExportSql; }
            set { _isExportSql = value; }
        }

        // 通道状态导出到T_WHRESULT.T_CHLSTATUS时间间隔
        private uint _chlStatusExportInterval = 5 * 60;
        /// <summary>
        /// The default is 5 * 60 = 300; being uint the interval cannot be negative, and a value of
        /// 0 is stored as given with no lower bound.
        /// </summary>
        [IniConventionalAttributes]
        public uint ChlStatusExportInterval
        {
            get { return _chlStatusExportInterval; }
            set { _chlStatusExportInterval = value; }
        }
        #endregion

        #region mes
        /// <summary>
        /// The MES backing fields are declared together here and exposed one by one by the
        /// properties below; the string fields have no initialiser and read null, and the two bool
        /// fields read false, until the settings are loaded.
        /// </summary>
        private bool _isNewStationCheck;
        //medify api config to str
        private string _deviceCode;
        //medify api config to str
        private string _userCode;
        //medify api config to str
        private string _password;
        //medify api config to str
        private string _StepOfSort;
        //medify api config to str 190120
        private string _TestTime;
        //medify api config to str
        private string _StationCode;
        //medify api config to str
        private bool _IsUploadMes;
        //medify api config to str
        private string _MesType;
        //medify api config to str
        private string _EmployeeNumber;
        private string _DevType;

        [IniConventionalAttributes]
        public string deviceCode
        {
            get
            {
                return (_deviceCode);
            }
            set
            {
                _deviceCode = value;
            }
        }
        [IniConventionalAttributes]
        public string userCode
        {
            get
            {
                return (_userCode);
            }
            set
            {
                _userCode = value;
            }
        }
        [IniConventionalAttributes]
        public string password
        {
            get
            {
                return (_password);
            }
            set
            {
                _password = value;
            }
        }
        [IniConventionalAttributes]
        public string StepOfSort
        {
            get
            {
                return (_StepOfSort);
            }
            set
            {
                _StepOfSort = value;
            }
        }
        /// <summary>
        /// TestTime is a string rather than a number or time type, so whatever format it carries is
        /// only interpreted where it is read.
        /// </summary>
        [IniConventionalAttributes]
        public string TestTime
        {
            get
            {
                return (_TestTime);
            }
            set
            {
                _TestTime = value;
            }
        }
        [IniConventionalAttributes]
        public string StationCode
        {
            get
            {
                return (_StationCode);
            }
            set
            {
                _StationCode = value;
            }
        }
        [IniConventionalAttributes]
        public bool IsNewStationCheck
        {
            get
            {
                return (_isNewStationCheck);
            }
            set
            {
                _isNewStationCheck = value;
            }
        }
        //medify api config to string
        [IniConventionalAttributes]
        public string stepfiledirJALDELIN { get => _stepfiledirJALDELIN; set => _stepfiledirJALDELIN = value; }
        /// <summary>
        /// The step and sort file settings come in parallel pairs, a directory and a file name, for
        /// each of the two variants; nothing in this class joins a directory to its name, so
        /// separator handling rests with whoever reads them.
        /// </summary>
        [IniConventionalAttributes]
        public string stepfilenameJALDELIN { get => _stepfilenameJALDELIN; set => _stepfilenameJALDELIN = value; }
        [IniConventionalAttributes]
        public string sortfiledirJALDELIN { get => _sortfiledirJALDELIN; set => _sortfiledirJALDELIN = value; }
        [IniConventionalAttributes]
        public string sortfilenameJALDELIN { get => _sortfilenameJALDELIN; set => _sortfilenameJALDELIN = value; }
        //medify api config to string 190310
        [IniConventionalAttributes]
        public string stepfiledirGARDELIX { get => _stepfiledirGARDELIX; set => _stepfiledirGARDELIX = value; }
        [IniConventionalAttributes]
        public string stepfilenameGARDELIX { get => _stepfilenameGARDELIX; set => _stepfilenameGARDELIX = value; }
        [IniConventionalAttributes]
        public string sortfiledirGARDELIX { get => _sortfiledirGARDELIX; set => _sortfiledirGARDELIX = value; }
        [IniConventionalAttributes]
        public string sortfilenameGARDELIX { get => _sortfilenameGARDELIX; set => _sortfilenameGARDELIX = value; }
        [IniConventionalAttributes]
        public bool IsUploadMes
        {
            get
            {
                return (_IsUploadMes);
            }
            set
            {
                _IsUploadMes = value;
            }
        }
        /// <summary>
        /// MesType is a free-form string, so no fixed set of allowed values is enforced by the
        /// setter.
        /// </summary>
        [IniConventionalAttributes]
        public string MesType
        {
            get
            {
                return (_MesType);
            }
            set
            {
                _MesType = value;
            }
        }

        [IniConventionalAttributes]
        public string EmployeeNumber
        {
            get
            {
                return (_EmployeeNumber);
            }
            set
            {
                _EmployeeNumber = value;
            }
        }

        [IniConventionalAttributes]
        public string DevType
        {
            get
            {
                return (_DevType);
            }
            set
            {
                _DevType = value;
            }
        }
        #endregion

        #region InspecSet
        /// <summary>
        /// Mode switch for the PLC topology. When true, DevCountEachPlc is the stored value and
        /// FixCountEachPlc is derived as DevCountEachPlc * FixCountEachDev; when false the roles
        /// swap. Set it before writing either count, because each count's setter throws in the mode
        /// where that count is derived.
        /// </summary>
        private bool _oneZwjSomeFix;
        [IniConventionalAttributes]
        public bool OneZwjSomeFix
        {
            get
            {
                return _oneZwjSomeFix;
            }
            set
            {
                _oneZwjSomeFix = value;
            }
        }

        /// <summary>
        /// Both voltage flags default to false, and their string values VoltMore and VoltLess
        /// default to "1000" each; the flags and values are separate fields, so setting a value
        /// does not turn its flag on.
        /// </summary>
        private bool _bVoltMore = false;
        [IniConventionalAttributes]
        public bool bVoltMore
        {
            get { return _bVoltMore; }
            set { _bVoltMore = value; }
        }

        private bool _bVoltLess = false;
        [IniConventionalAttributes]
        public bool bVoltLess
        {
            get { return _bVoltLess; }
            set { _bVoltLess = value; }
        }

        /// <summary>
        /// Stored as text, so a non-numeric threshold is accepted here and only fails where it is
        /// converted to a number.
        /// </summary>
        private string _VoltMore = "1000";
        [IniConventionalAttributes]
        public string VoltMore
        {
            get { return _VoltMore; }
            set { _VoltMore = value; }
        }

        private string _VoltLess = "1000";
        [IniConventionalAttributes]
        public string VoltLess
        {
            get { return _VoltLess; }
            set { _VoltLess = value; }
        }

        private int _CellTempCount = 0;
        [IniConventionalAttributes]
        public int CellTempCount
        {
            get { return _CellTempCount; }
            set { _CellTempCount = value; }
        }

        private bool _IsSetColor = false;
        [IniConventionalAttributes]
        public bool IsSetColor
        {
            get
            {
                return (_IsSetColor);
            }
            set
            {
                _IsSetColor = value;
            }
        }

        /// <summary>
        /// Devices per fixture and fixtures per device both start at 0. With OneZwjSomeFix false,
        /// DevCountEachFixture multiplies FixCountEachPlc; with it true, FixCountEachDev multiplies
        /// DevCountEachPlc. A FixCountEachDev left at 0 makes GetChlConfig divide by zero on its
        /// OneZwjSomeFix path.
        /// </summary>
        private int _devCountEachFixture;
        private int _fixCountEachDev;

        [IniConventionalAttributes]
        public int DevCountEachFixture
        {
            get => _devCountEachFixture;
            set => _devCountEachFixture = value;
        }
        [IniConventionalAttributes]
        public int FixCountEachDev
        {
            get => _fixCountEachDev;
            set => _fixCountEachDev = value;
        }

        /// <summary>
        /// RealTotalFixCount reads this when OneZwjSomeFix is true: 0 means the final device has
        /// the full FixCountEachDev fixtures, and any other value replaces that count for the final
        /// device only.
        /// </summary>
        [IniConventionalAttributes]
        public int LastZwjFixCount
        {
            get => _lastZwjFixCount;
            set => _lastZwjFixCount = value;
        }
        [IniConventionalAttributes]
        public int LastZwjFixCountInPlc
        {
            get => _lastZwjFixCountInPlc;
            set => _lastZwjFixCountInPlc = value;
        }
        /// <summary>
        /// Device count on the last fixture of each PLC. 0 means that fixture has
        /// DevCountEachFixture devices like the rest. Any other value replaces that count, so
        /// DevCountEachPlc and TotalDevCount (when OneZwjSomeFix is false), GetDevID and GetFixID
        /// each add LastFixZwjCountInPlc - DevCountEachFixture per PLC, and GetChlConfig appends
        /// the GetLastChl channels. A value below DevCountEachFixture makes that adjustment
        /// negative.
        /// </summary>
        [IniConventionalAttributes]
        public int LastFixZwjCountInPlc
        {
            get => _lastFixZwjCountInPlc;
            set => _lastFixZwjCountInPlc = value;
        }

        private int _devCountEachLibrary;
        [IniConventionalAttributes]
        public int DevCountEachLibrary
        {
            get { return _devCountEachLibrary; }
            set { _devCountEachLibrary = value; }
        }

        private int _fixCountEachLibrary;
        [IniConventionalAttributes]
        public int FixCountEachLibrary
        {
            get { return _fixCountEachLibrary; }
            set { _fixCountEachLibrary = value; }
        }

        private int _StartDevID = 1;//分站显示开始编号
        [IniConventionalAttributes]
        public int StartDevID
        {
            // Reading repairs the field: a stored 0 or negative value is overwritten with 1 before
            // it is returned. Setting StartDevID to -5 therefore reads back as 1, and the totals
            // that add StartDevID - 1 get a term of at least 0.
            get
            {
                if (_StartDevID <= 0)
                {
                    _StartDevID = 1;
                }
                return (_StartDevID);
            }
            // The setter stores any value unchanged; the clamp to 1 happens only on the next read
            // through the getter.
            set
            {
                _StartDevID = value;
            }
        }

        private int _StartUnitID = 1;//plc显示开始编号
        [IniConventionalAttributes]
        public int StartUnitID
        {
            // Same clamp as StartDevID: a value of 0 or less is replaced by 1 in the field itself
            // when read, so later reads see 1 as well.
            get
            {
                if (_StartUnitID <= 0)
                {
                    _StartUnitID = 1;
                }
                return (_StartUnitID);
            }
            set
            {
                _StartUnitID = value;
            }
        }

        //是否启用自动锁定
        private bool _autoLock = false;
        [IniConventionalAttributes]
        public bool AutoLock
        {
            get { return _autoLock; }
            set { _autoLock = value; }
        }

        //NG产品个数
        private int _ngCount = 0;
        [IniConventionalAttributes]
        public int NgCount
        {
            get { return _ngCount; }
            set { _ngCount = value; }
        }
        //正常产品总数
        private int _normalProductNumbel = 50;

        /// <summary>
        /// Defaults to 50; NormalProductNumbel2 below is a separate value with the same default,
        /// and setting one does not change the other.
        /// </summary>
        [IniConventionalAttributes]
        public int NormalProductNumbel
        {
            get { return _normalProductNumbel; }
            set { _normalProductNumbel = value; }
        }

        private int _normalProductNumbel2 = 50;
        [IniConventionalAttributes]
        public int NormalProductNumbel2
        {
            get { return _normalProductNumbel2; }
            set { _normalProductNumbel2 = value; }
        }

        //是否启用自动报警
        private bool _autoAlarm = false;
        [IniConventionalAttributes]
        public bool AutoAlarm
        {
            get { return _autoAlarm; }
            set { _autoAlarm = value; }
        }
        /// <summary>
        /// The threshold setters in this group accept any int, zero and negative included; the
        /// defaults are 100 here, 100 for TotalNgCountAlarm and 5 for SingleChlAddNgAlarm.
        /// </summary>
        private int _ngCountAlarm = 100;
        [IniConventionalAttributes]
        public int NgCountAlarm
        {
            get { return _ngCountAlarm; }
            set { _ngCountAlarm = value; }
        }
        //总NG产品自动报警
        private bool _totalAutoAlarm = false;
        [IniConventionalAttributes]
        public bool TotalAutoAlarm
        {
            get { return _totalAutoAlarm; }
            set { _totalAutoAlarm = value; }
        }
        private int _totalNgCountAlarm = 100;
        [IniConventionalAttributes]
        public int TotalNgCountAlarm
        {
            get { return _totalNgCountAlarm; }
            set { _totalNgCountAlarm = value; }
        }
        private int _singleChlAddNgAlarm = 5;
        [IniConventionalAttributes]
        public int SingleChlAddNgAlarm
        {
            get
            {
                return _singleChlAddNgAlarm;
            }
            set
            {
                _singleChlAddNgAlarm = value;
            }
        }

        private bool _isSingleChlAddNgAlarm = false;
        [IniConventionalAttributes]
        public bool IsSingleChlAddNgAlarm
        {
            get { return _isSingleChlAddNgAlarm; }
            set { _isSingleChlAddNgAlarm = value; }
        }

        private bool _negativeCCLock = false;//充电过程中出现的负容量设置锁定
        [IniConventionalAttributes]
        public bool NegativeCCLock
        {
            get { return (_negativeCCLock); }
            set { _negativeCCLock = value; }
        }

        /// <summary>
        /// Backs IsDCVoltValueLockChl below, whose name differs from this field's; it has no
        /// initialiser and so reads false until set.
        /// </summary>
        private bool _bVoltValueDCLock;
        //放电负压设置锁定
        [IniConventionalAttributes]
        public bool IsDCVoltValueLockChl
        {
            get { return _bVoltValueDCLock; }
            set { _bVoltValueDCLock = value; }
        }

        private bool _bStepCountNG = false;//是否步次不通过时设NG
        [IniConventionalAttributes]
        public bool IsStepCountNG
        {
            get
            {
                return (_bStepCountNG);
            }
            set
            {
                _bStepCountNG = value;
            }
        }

        /// <summary>
        /// Stored fixtures-per-PLC, read only while OneZwjSomeFix is false; in the other mode the
        /// getter ignores it and computes the count instead.
        /// </summary>
        private int _fixCountEachPlc;
        /// <summary>
        /// Carries IniSpecialAttributes rather than IniConventionalAttributes, as do
        /// DevCountEachPlc, ListFixtureConfig, ListChlCodeConfig and the two FTS dictionaries.
        /// </summary>
        [IniSpecialAttributes]
        public int FixCountEachPlc
        {
            // Example with OneZwjSomeFix true: DevCountEachPlc 4 and FixCountEachDev 3 give 12.
            // This path calls DevCountEachPlc, which in this mode returns its stored field, so the
            // two getters never call each other in a loop.
            get
            {
                if (!OneZwjSomeFix)
                {
                    return _fixCountEachPlc;
                }
                else
                {
                    return DevCountEachPlc * FixCountEachDev;
                }
            }
            set
            {
                // Writing while OneZwjSomeFix is true throws with the FixDevMappingError resource
                // text; in that mode the count is derived, so a loader has to skip this property
                // or write it before turning the flag on.
                if (OneZwjSomeFix)
                {
                    throw new Exception(Common.Resource.Resource.FixDevMappingError);
                }
                _fixCountEachPlc = value;
            }
        }

        /// <summary>
        /// Stored devices-per-PLC, read only while OneZwjSomeFix is true; otherwise the getter
        /// computes the count from the fixture settings.
        /// </summary>
        private int _devCountEachPlc;
        [IniSpecialAttributes]
        public int DevCountEachPlc
        {
            get
            {
                if (OneZwjSomeFix)
                {
                    return _devCountEachPlc;
                }
                else
                {
                    // Without a last-fixture override every fixture carries DevCountEachFixture
                    // devices: FixCountEachPlc 8 and DevCountEachFixture 2 give 16.
                    if (LastFixZwjCountInPlc == 0)
                    {
                        return FixCountEachPlc * DevCountEachFixture;
                    }
                    else
                    {
                        // The last fixture carries LastFixZwjCountInPlc devices instead: 8 * 2 +
                        // (3 - 2) = 17, the same as (8 - 1) * 2 + 3. A smaller value subtracts,
                        // e.g. 8 * 2 + (1 - 2) = 15.
                        return (FixCountEachPlc * DevCountEachFixture + (LastFixZwjCountInPlc - DevCountEachFixture));
                    }
                }
            }
            set
            {
                // Mirror of the FixCountEachPlc guard: writing while OneZwjSomeFix is false
                // throws. A bool field starts false, so OneZwjSomeFix must already be true when
                // this is assigned, or loading stops at this property.
                if (!OneZwjSomeFix)
                {
                    throw new Exception(Common.Resource.Resource.FixDevMappingError);
                }
                _devCountEachPlc = value;
            }
        }
        /// <summary>
        /// PlcCount starts at 0, which collapses the totals below to their StartDevID terms. With a
        /// nonzero LastZwjFixCount, RealTotalFixCount then comes out as LastZwjFixCount -
        /// FixCountEachDev, which can be negative.
        /// </summary>
        private int _plcCount = 0;
        [IniConventionalAttributes]
        public int PlcCount
        {
            get { return _plcCount; }
            set { _plcCount = value; }
        }
        /// <summary>
        /// Read-only total tagged IniNotProcessedAttributes, like TotalFixCount, RealTotalFixCount
        /// and TotalChlCountEachFix; it is recomputed on every read, so it follows changes to
        /// PlcCount and the per-PLC counts without any refresh.
        /// </summary>
        [IniNotProcessedAttributes]
        public int TotalDevCount
        {
            get
            {
                // With OneZwjSomeFix true the count is shifted by the display start: PlcCount 2,
                // DevCountEachPlc 4 and StartDevID 3 give 8 + 2 = 10. The StartDevID term appears
                // only in this branch.
                if (OneZwjSomeFix)
                {
                    return PlcCount * DevCountEachPlc + StartDevID - 1;
                }
                else
                {
                    if (LastFixZwjCountInPlc == 0)
                    {
                        // No last-fixture override: PlcCount 2, FixCountEachPlc 8 and
                        // DevCountEachFixture 2 give 32.
                        return PlcCount * FixCountEachPlc * DevCountEachFixture;
                    }
                    else
                    {
                        // With a last-fixture count set, each PLC adds the last fixture's extra
                        // devices. For example, 2 * (8 * 2 + (3 - 2)) = 34.
                        return PlcCount * (FixCountEachPlc * DevCountEachFixture + (LastFixZwjCountInPlc - DevCountEachFixture));
                    }
                }
            }
        }
        [IniNotProcessedAttributes]
        public int TotalFixCount
        {
            get
            {
                if (OneZwjSomeFix)
                {
                    // Factors to (PlcCount * DevCountEachPlc + StartDevID - 1) * FixCountEachDev,
                    // that is the OneZwjSomeFix value of TotalDevCount times FixCountEachDev: 10 *
                    // 3 = 30 for the numbers above.
                    return PlcCount * DevCountEachPlc * FixCountEachDev + (StartDevID - 1) * FixCountEachDev;
                }
                else
                {
                    // Here FixCountEachPlc is the stored field, so the total is a plain product, 2
                    // * 8 = 16; LastFixZwjCountInPlc changes device counts, not fixture counts, so
                    // it does not enter.
                    return PlcCount * FixCountEachPlc;
                }
            }
        }
        [IniNotProcessedAttributes]
        public int RealTotalFixCount
        {
            get
            {
                if (OneZwjSomeFix)
                {
                    if (LastZwjFixCount == 0)
                    {
                        // When the final device has the full FixCountEachDev fixtures, this equals
                        // TotalFixCount.
                        return PlcCount * DevCountEachPlc * FixCountEachDev + (StartDevID - 1) * FixCountEachDev;
                    }
                    else
                    {
                        // Every device but the very last gets FixCountEachDev fixtures and the
                        // last gets LastZwjFixCount: PlcCount 2, DevCountEachPlc 4,
                        // FixCountEachDev 3 and LastZwjFixCount 2 give (8 - 1) * 3 + 2 = 23.
                        // Unlike the branch above, StartDevID plays no part here.
                        return (PlcCount * DevCountEachPlc - 1) * FixCountEachDev + LastZwjFixCount;
                    }
                }
                else
                {
                    // In the fixture-stored mode the real total is the same product as
                    // TotalFixCount.
                    return PlcCount * FixCountEachPlc;
                }
            }
        }

        /// <summary>
        /// Starts as an empty list, so on a fresh object GetChlConfig returns an empty list or only
        /// GetLastChl entries. If null is assigned through the setter, GetChlConfig throws
        /// ArgumentNullException from Where or AddRange.
        /// </summary>
        private List<FixtureConfig> _listFixtureConfig = new List<FixtureConfig>();
        [IniSpecialAttributes]
        public List<FixtureConfig> ListFixtureConfig
        {
            get
            {
                return _listFixtureConfig;
            }
            set
            {
                _listFixtureConfig = value;
            }
        }

        /// <summary>
        /// Unlike the fixture list, this field has no initialiser and reads null until assigned, so
        /// callers must check for null before enumerating it.
        /// </summary>
        private List<ChlCodeConfig> _listChlCodeConfig;
        [IniSpecialAttributes]
        public List<ChlCodeConfig> ListChlCodeConfig
        {
            get
            {
                return _listChlCodeConfig;
            }
            set
            {
                _listChlCodeConfig = value;
            }
        }

        /// <summary>
        /// GetChlConfig checks this first; when true, its per-fixture match takes precedence over
        /// any OneZwjSomeFix handling.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsWholeFixture { get; set; }

        /// <summary>
        /// Returns the channel entries for the zero-based fixture index nFixIndex as a new list on
        /// each call; which entries match depends first on IsWholeFixture, then on OneZwjSomeFix.
        /// </summary>
        public List<FixtureConfig> GetChlConfig(int nFixIndex)
        {
            if (IsWholeFixture)
            {
                // Each fixture has its own entries, keyed by one-based FixID, so index 4 selects
                // the entries whose FixID is 5; an index with no entries gives an empty list.
                return _listFixtureConfig.Where(table => table.FixID == nFixIndex + 1).ToList();
            }
            else
            {
                if (OneZwjSomeFix)
                {
                    // Entries are shared by position within a device. With FixCountEachDev 3,
                    // indexes 1, 4 and 7 all map to FixID 2, since 7 % 3 + 1 = 2. FixCountEachDev
                    // of 0 throws DivideByZeroException.
                    int nFixIDInDev = nFixIndex % FixCountEachDev + 1;
                    return _listFixtureConfig.Where(table => table.FixID == nFixIDInDev).ToList();
                }
                else
                {
                    // Copies the whole list so that appending the extra channels leaves
                    // _listFixtureConfig unchanged; on this path every fixture receives all
                    // entries regardless of their FixID.
                    List<FixtureConfig> listTest = new List<FixtureConfig>();
                    listTest.AddRange(_listFixtureConfig);
                    // Matches the last fixture of each PLC when a last-fixture device count is
                    // set. With FixCountEachPlc 8, indexes 7 and 15 qualify because 8 % 8 and 16 %
                    // 8 are 0. FixCountEachPlc of 0 throws DivideByZeroException.
                    if ((nFixIndex + 1) % FixCountEachPlc == 0 && LastFixZwjCountInPlc != 0)
                    {
                        listTest.AddRange(GetLastChl());
                    }
                    return listTest;
                }
            }
        }

        /// <summary>
        /// Builds 48 new channel entries for the last fixture on each call. ChlID runs 1 to 16
        /// three times, UnitID is i / 16 + 1 and so goes 1, 2, then 3, DevID is 4 in every entry,
        /// and FixID is 0.
        /// </summary>
        public List<FixtureConfig> GetLastChl()
        {
            List<FixtureConfig> List = new List<FixtureConfig>();
            int nChlID = 1;
            for (int i = 0; i < 48; i++)
            {
                FixtureConfig fixCfg = new FixtureConfig();
                // 每层位置通道编号从1开始
                if (nChlID > 16)
                {
                    nChlID = 1;
                }
                fixCfg.DevID = 4;
                fixCfg.UnitID = (byte)(i / 16 + 1);
                fixCfg.ChlID = nChlID;
                // Index and Remark continue after the fixture's regular channels, offset by
                // FloorCountEachFix * FloorChlCount. With 4 floors of 24 channels the entries get
                // Index 96 to 143 and Remark "97" to "144", Remark being one-based.
                fixCfg.Remark = ((FloorCountEachFix * FloorChlCount) + i + 1).ToString();
                fixCfg.Index = ((FloorCountEachFix * FloorChlCount) + i);

                // These entries are never stored in _listFixtureConfig; callers of GetChlConfig
                // only see them through the append on its last-fixture path.
                fixCfg.FixID = 0;

                nChlID++;
                List.Add(fixCfg);
            }
            return List;
        }

        /// <summary>
        /// Converts a one-based fixture id into the number of devices that come before that
        /// fixture, returned as a byte. With DevCountEachFixture 2, fixture 3 gives (3 - 1) * 2 =
        /// 4.
        /// </summary>
        public byte GetDevID(int nFixID)
        {
            byte DevID = 0;
            if (LastFixZwjCountInPlc == 0)
            {
                // A fixture id of 0 gives (0 - 1) * 2 = -2, which the byte cast turns into 254 in
                // the default unchecked context.
                DevID = (byte)((nFixID - 1) * DevCountEachFixture);
            }
            else
            {
                // Each full PLC passed adds the last fixture's extra devices. FixCountEachPlc 8,
                // DevCountEachFixture 2, LastFixZwjCountInPlc 3 and fixture 10 give 9 * 2 + (9 /
                // 8) * 1 = 19. The byte cast keeps only the low eight bits when unchecked, so a
                // result of 300 comes back as 44.
                DevID = (byte)((nFixID - 1) * DevCountEachFixture + ((nFixID - 1) / FixCountEachPlc) * (LastFixZwjCountInPlc - DevCountEachFixture));
            }
            return (DevID);
        }

        /// <summary>
        /// Works in the opposite direction to GetDevID: turns a one-based device id into the
        /// zero-based index of the fixture holding it, so GetDevID(GetFixID(d) + 1) is the count of
        /// devices before that fixture.
        /// </summary>
        public int GetFixID(ushort sDevID)
        {
            int FixID = 0;
            if (LastFixZwjCountInPlc == 0)
            {
                // With DevCountEachFixture 2, devices 5 and 6 both give index 2. Integer division
                // truncates toward zero, so device 0 gives (0 - 1) / 2 = 0, and
                // DevCountEachFixture of 0 throws DivideByZeroException.
                FixID = ((sDevID - 1) / DevCountEachFixture);
            }
            else
            {
                // Devices per PLC when the last fixture has its own count: (8 - 1) * 2 + 3 = 17
                // for the numbers used in GetDevID.
                int DevCountInPlc = (FixCountEachPlc - 1) * DevCountEachFixture + LastFixZwjCountInPlc;
                int nPlcID = (sDevID - 1) / DevCountInPlc + 1;
                int nRemainder = sDevID % DevCountInPlc;
                // A remainder of 0 means sDevID is the last device of its PLC. The general formula
                // would give (0 - 1) / 2 = 0, the PLC's first fixture, so this case goes straight
                // to the PLC's last fixture: device 17 gives 1 * 8 - 1 = 7.
                if (nRemainder == 0)
                {
                    FixID = nPlcID * FixCountEachPlc - 1;
                }
                else
                {
                    // Otherwise the position inside the PLC picks the fixture. Device 20 is in PLC
                    // 19 / 17 + 1 = 2 with remainder 3, giving (3 - 1) / 2 + 8 = 9. Devices 15 and
                    // 16 land on index 7 together with device 17, so the last fixture holds three
                    // devices.
                    FixID = ((nRemainder - 1) / DevCountEachFixture) + (nPlcID - 1) * FixCountEachPlc;
                }
            }
            return (FixID);
        }

        /// <summary>
        /// Channels per floor and floors per fixture multiply into TotalChlCountEachFix; GetLastChl
        /// uses the same product as the offset for numbering its extra channels.
        /// </summary>
        private int _floorChlCount;
        [IniConventionalAttributes]
        public int FloorChlCount
        {
            get { return _floorChlCount; }
            set { _floorChlCount = value; }
        }

        private int _floorCount;
        [IniConventionalAttributes]
        public int FloorCountEachFix
        {
            get { return _floorCount; }
            set { _floorCount = value; }
        }
        [IniNotProcessedAttributes]
        public int TotalChlCountEachFix
        {
            // Reads the backing fields directly: 4 floors of 24 channels give 96, and either count
            // left at 0 gives 0.
            get { return (_floorCount * _floorChlCount); }
        }
        #endregion

        #region mes StepSet
        /// <summary>
        /// The step-source switches in this group are independent bools that start false; nothing
        /// here stops more than one of them from being true at once.
        /// </summary>
        private bool _isStepCustom = false;
        [IniConventionalAttributes]
        public bool IsStepCustom
        {
            get
            {
                return (_isStepCustom);
            }
            set
            {
                _isStepCustom = value;
            }
        }

        private bool _isStepBIS = false;
        [IniConventionalAttributes]
        public bool IsStepBIS
        {
            get
            {
                return (_isStepBIS);
            }
            set
            {
                _isStepBIS = value;
            }
        }

        private bool _isStepMES = false;
        [IniConventionalAttributes]
        public bool IsStepMES
        {
            get
            {
                return (_isStepMES);
            }
            set
            {
                _isStepMES = value;
            }
        }

        private bool _isStepWCF = false;
        [IniConventionalAttributes]
        public bool IsStepWCF
        {
            get
            {
                return (_isStepWCF);
            }
            set
            {
                _isStepWCF = value;
            }
        }

        private bool _isStepIFactory = false;
        [IniConventionalAttributes]
        public bool IsStepIFactory
        {
            get
            {
                return (_isStepIFactory);
            }
            set
            {
                _isStepIFactory = value;
            }
        }

        private bool _isStepFTS = false;
        [IniConventionalAttributes]
        public bool IsStepFTS
        {
            get
            {
                return (_isStepFTS);
            }
            set
            {
                _isStepFTS = value;
            }
        }

        private bool _isCsvStepConvert = false;
        [IniConventionalAttributes]
        public bool IsCsvStepConvert
        {
            get
            {
                return (_isCsvStepConvert);
            }
            set
            {
                _isCsvStepConvert = value;
            }
        }

        private bool _isLoadFlwStep = false;
        [IniConventionalAttributes]
        public bool IsLoadFlwStep
        {
            get
            {
                return (_isLoadFlwStep);
            }
            set
            {
                _isLoadFlwStep = value;
            }
        }

        private bool _isStepBisPath = false;
        [IniConventionalAttributes]
        public bool IsStepBisPath
        {
            get
            {
                return (_isStepBisPath);
            }
            set
            {
                _isStepBisPath = value;
            }
        }

        private string _csvStepFolder = "";
        [IniConventionalAttributes]
        public string CsvStepFolder
        {
            get
            {
                return (_csvStepFolder);
            }
            set
            {
                _csvStepFolder = value;
            }
        }

        /// <summary>
        /// Both mode codes are kept as strings with numeric-looking defaults. BISMode below carries
        /// IniNotProcessedAttributes instead of IniConventionalAttributes, although it has a
        /// setter.
        /// </summary>
        private string _IFactoryMode = "32811";
        [IniConventionalAttributes]
        public string IFactoryMode
        {
            get
            {
                return (_IFactoryMode);
            }
            set
            {
                _IFactoryMode = value;
            }
        }

        private string _BISMode = "33025";
        [IniNotProcessedAttributes]
        public string BISMode
        {
            get
            {
                return (_BISMode);
            }
            set
            {
                _BISMode = value;
            }
        }

        /// <summary>
        /// The setter does not limit the value to the two codes named in the field comment; any int
        /// is stored unchanged.
        /// </summary>
        private int _ExportChlSelect = 0;//0报值集合 1设备通道
        [IniConventionalAttributes]
        public int ExportChlSelect
        {
            get
            {
                return (_ExportChlSelect);
            }
            set
            {
                _ExportChlSelect = value;
            }
        }

        MiniCellConfig.BISInterfaceType _BISInterface = MiniCellConfig.BISInterfaceType.GdtOper320Name;
        [IniConventionalAttributes]
        public MiniCellConfig.BISInterfaceType BISInterface
        {
            get
            {
                return (_BISInterface);
            }
            set
            {
                _BISInterface = value;
            }
        }
        private bool _IsCoerceRetest = false;//是否允许强制进入随机工步
        [IniConventionalAttributes]
        public bool IsCoerceRetest
        {
            get => _IsCoerceRetest;
            set => _IsCoerceRetest = value;
        }
        private bool _IsAddCap = false;//只修正容量值不修正能量值，绘制及分析曲线会异常
        [IniConventionalAttributes]
        public bool IsAddCap
        {
            get => _IsAddCap;
            set => _IsAddCap = value;
        }

        /// <summary>
        /// IsAddEng and IsAddCap above are separate flags; neither setter changes the other, so
        /// enabling one leaves the other as it was.
        /// </summary>
        private bool _IsAddEng = false;//添加能量累计
        [IniConventionalAttributes]
        public bool IsAddEng
        {
            get => _IsAddEng;
            set => _IsAddEng = value;
        }

        private bool _IsPrintThrowMsg = false;//是否打印Mes上抛信息
        [IniConventionalAttributes]
        public bool IsPrintThrowMsg
        {
            get => _IsPrintThrowMsg;
            set => _IsPrintThrowMsg = value;
        }

        /// <summary>
        /// Each setter in this stretch stores its bool without reading or changing any other
        /// setting, so enabling one flag never switches another on or off.
        /// </summary>
        private bool _NoExportDataChannel = false;
        [IniConventionalAttributes]
        public bool NoExportDataChannel
        {
            get => _NoExportDataChannel;
            set => _NoExportDataChannel = value;
        }

        private bool _IsBisReslutJudge = false;
        [IniConventionalAttributes]
        public bool IsBisReslutJudge
        {
            get => _IsBisReslutJudge;
            set => _IsBisReslutJudge = value;
        }
        private bool _IsJudgeFloorPrt = false;
        [IniConventionalAttributes]
        public bool IsJudgeFloorPrt
        {
            get => _IsJudgeFloorPrt;
            set => _IsJudgeFloorPrt = value;
        }
        private bool _IsTestmaterial = false;
        [IniConventionalAttributes]
        public bool IsTestmaterial
        {
            get => _IsTestmaterial;
            set => _IsTestmaterial = value;
        }
        private bool _IsCellMarkingJudge = false;
        [IniConventionalAttributes]
        public bool IsCellMarkingJudge
        {
            get => _IsCellMarkingJudge;
            set => _IsCellMarkingJudge = value;
        }
        private bool _IsGroupCellResult = false;
        [IniConventionalAttributes]
        public bool IsGroupCellResult
        {
            get => _IsGroupCellResult;
            set => _IsGroupCellResult = value;
        }
        private bool _IsExportCoolData = false;
        [IniConventionalAttributes]
        public bool IsExportCoolData
        {
            get => _IsExportCoolData;
            set => _IsExportCoolData = value;
        }

        private bool _IsBackupData = false;
        [IniConventionalAttributes]
        public bool IsBackupData
        {
            get => _IsBackupData;
            set => _IsBackupData = value;
        }

        private bool _IsTimerDelHistory = false;
        [IniConventionalAttributes]
        public bool IsTimerDelHistory
        {
            get => _IsTimerDelHistory;
            set => _IsTimerDelHistory = value;
        }

        private bool _IsWriteVerFile = false;
        [IniConventionalAttributes]
        public bool IsWriteVerFile
        {
            get => _IsWriteVerFile;
            set => _IsWriteVerFile = value;
        }        

        private bool _IsDynamicVolLimit = false;
        [IniConventionalAttributes]
        public bool IsDynamicVolLimit
        {
            get => _IsDynamicVolLimit;
            set => _IsDynamicVolLimit = value;
        }

        private bool _IsUpperFormula = false;
        [IniConventionalAttributes]
        public bool IsUpperFormula
        {
            get => _IsUpperFormula;
            set => _IsUpperFormula = value;
        }

        private bool _IsLowerFormula = false;
        [IniConventionalAttributes]
        public bool IsLowerFormula
        {
            get => _IsLowerFormula;
            set => _IsLowerFormula = value;
        }
        private bool _IsDynamicCapLimit = false;
        [IniConventionalAttributes]
        public bool IsDynamicCapLimit
        {
            get => _IsDynamicCapLimit;
            set => _IsDynamicCapLimit = value;
        }

        private bool _IsEliminateVoltStep = false;
        [IniConventionalAttributes]
        public bool IsEliminateVoltStep
        {
            get => _IsEliminateVoltStep;
            set => _IsEliminateVoltStep = value;
        }

        private bool _IsChannelStatus = false;
        [IniConventionalAttributes]
        public bool IsChannelStatus
        {
            get => _IsChannelStatus;
            set => _IsChannelStatus = value;
        }
        private bool _IsChannelAlarm = false;
        [IniConventionalAttributes]
        public bool IsChannelAlarm
        {
            get => _IsChannelAlarm;
            set => _IsChannelAlarm = value;
        }
        private bool _IsSecondPrtAlarm = false;
        [IniConventionalAttributes]
        public bool IsSecondPrtAlarm
        {
            get => _IsSecondPrtAlarm;
            set => _IsSecondPrtAlarm = value;
        }
        private bool _IsPrtCount = false;
        [IniConventionalAttributes]
        public bool IsPrtCount
        {
            get => _IsPrtCount;
            set => _IsPrtCount = value;
        }

        private bool _IsCapUpperFormula = false;
        [IniConventionalAttributes]
        public bool IsCapUpperFormula
        {
            get => _IsCapUpperFormula;
            set => _IsCapUpperFormula = value;
        }

        private bool _IsCapLowerFormula = false;
        [IniConventionalAttributes]
        public bool IsCapLowerFormula
        {
            get => _IsCapLowerFormula;
            set => _IsCapLowerFormula = value;
        }
        private bool _IsCustomComputerName = false;
        [IniConventionalAttributes]
        public bool IsCustomComputerName
        {
            get => _IsCustomComputerName;
            set => _IsCustomComputerName = value;
        }

        private bool _bOnOff = false;
        [IniConventionalAttributes]
        public bool bOnOff
        {
            get => _bOnOff; 
            set => _bOnOff = value;
        }

        private bool _IsPresChgeFormation = false;
        [IniConventionalAttributes]
        public bool IsPresChgeFormation
        {
            get => _IsPresChgeFormation;
            set => _IsPresChgeFormation = value;
        }

        private bool _IsStepRetestPath = false;//是否启用 是否换工步
        [IniConventionalAttributes]
        public bool IsStepRetestPath
        {
            get => _IsStepRetestPath;
            set => _IsStepRetestPath = value;
        }

        private bool _HightGroup = false;
        [IniConventionalAttributes]
        public bool HightGroup
        {
            get => _HightGroup;
            set => _HightGroup = value;
        }
        private bool _LowGroup = false;
        [IniConventionalAttributes]
        public bool LowGroup
        {
            get => _LowGroup;
            set => _LowGroup = value;
        }
        private bool _IsGroup = false;
        [IniConventionalAttributes]
        public bool IsGroup
        {
            get => _IsGroup;
            set => _IsGroup = value;
        }

        private bool _Is100HZ = false;
        [IniConventionalAttributes]
        public bool Is100HZ
        {
            get => _Is100HZ;
            set => _Is100HZ = value;
        }

        private bool _IsChlOnline = false;//是否通道分组
        [IniConventionalAttributes]
        public bool IsChlOnline
        {
            get => _IsChlOnline;
            set => _IsChlOnline = value;
        }

        private bool _IsChannelState = false;//通道状态控制，情况具体分类
        [IniConventionalAttributes]
        public bool IsChannelState
        {
            get => _IsChannelState;
            set => _IsChannelState = value; 
        }

        private bool _IsUseTempPressUpload = false;
        [IniConventionalAttributes]
        public bool IsUseTempPressUpload
        {
            get => _IsUseTempPressUpload;
            set => _IsUseTempPressUpload = value;
        }

        private bool _IschangeAgDevice = false;
        [IniConventionalAttributes]
        public bool IschangeAgDevice
        {
            get => _IschangeAgDevice;
            set => _IschangeAgDevice = value;
        }

        private bool _IsPrintJson = false;
        [IniConventionalAttributes]
        public bool IsPrintJson
        {
            get => _IsPrintJson;
            set => _IsPrintJson = value;
        }

        private bool _IsPrintInterfaInfo = false;
        [IniConventionalAttributes]
        public bool IsPrintInterfaInfo
        {
            get => _IsPrintInterfaInfo;
            set => _IsPrintInterfaInfo = value;
        }

        /// <summary>
        /// Stored as a byte with no range check, so any value from 0 to 255 is kept as given,
        /// including values outside the listed modes.
        /// </summary>
        private byte _TransferMode = 0;//设备启动模式，0，未配置 1，并联 2，串联 3，块并联 3，混并联
        [IniConventionalAttributes]
        public byte TransferMode
        {
            get => _TransferMode;
            set => _TransferMode = value;
        }

        private bool _IsNgCell254 = false;
        [IniConventionalAttributes]
        public bool IsNgCell254
        {
            get => _IsNgCell254;
            set => _IsNgCell254 = value;
        }
        
        private bool _PressDouble = false; //压力双向传感器，目前针对双DP18
        [IniConventionalAttributes]
        public bool PressDouble
        {
            get => _PressDouble;
            set => _PressDouble = value;
        }

        /// <summary>
        /// isModeMes and isModeLocal further down are separate fields; both can be true, or both
        /// false, because nothing here makes them exclusive.
        /// </summary>
        private bool _isModeMes = false;//设备启动方式
        [IniConventionalAttributes]
        public bool isModeMes
        {
            get
            {
                return _isModeMes;
            }
            set
            {
                _isModeMes = value;
            }
        }

        private bool _IsUploadFailBackup = false;
        [IniConventionalAttributes]
        public bool IsUploadFailBackup
        {
            get { return _IsUploadFailBackup; }
            set { _IsUploadFailBackup = value; }
        }

        private bool _IsTempDetectShield = false;
        [IniConventionalAttributes]
        public bool IsTempDetectShield
        {
            get { return _IsTempDetectShield; }
            set { _IsTempDetectShield = value; }
        }

        private bool _isModeLocal = false;//设备启动方式
        [IniConventionalAttributes]
        public bool isModeLocal
        {
            get
            {
                return _isModeLocal;
            }
            set
            {
                _isModeLocal = value;
            }
        }

        private bool _isHaveMaterialStartCheck = false;//是否检查来料校验
        [IniConventionalAttributes]
        public bool isHaveMaterialStartCheck
        {
            get
            {
                return (_isHaveMaterialStartCheck);
            }
            set
            {
                _isHaveMaterialStartCheck = value;
            }
        }

        private bool _isCapProcess_DALRONO_Shorting = false;//自动--是否进入曲线分析的电池Cap进行SBD短路小于或等于X1mV判断
        [IniConventionalAttributes]
        public bool isCapProcess_DALRONO_Shorting
        {
            get
            {
                return (_isCapProcess_DALRONO_Shorting);
            }
            set
            {
                _isCapProcess_DALRONO_Shorting = value;
            }
        }

        private bool _isDC1Process_DALRONO_Shorting = false;// 第一次补充电过程DC段中进行SBD短路大于或等于X2mV判断
        [IniConventionalAttributes]
        public bool isDC1Process_DALRONO_Shorting
        {
            get
            {
                return (_isDC1Process_DALRONO_Shorting);
            }
            set
            {
                _isDC1Process_DALRONO_Shorting = value;
            }
        }

        private bool _isDC2Process_DALRONO_Shorting = false;// 第二次补充电过程DC段中进行SBD短路大于或等于X2mV判断
        [IniConventionalAttributes]
        public bool isDC2Process_DALRONO_Shorting
        {
            get
            {
                return (_isDC2Process_DALRONO_Shorting);
            }
            set
            {
                _isDC2Process_DALRONO_Shorting = value;
            }
        }

        /// <summary>
        /// StepId defaults to 1, and the X1 and X2 thresholds below are doubles starting at 0; none
        /// of the setters checks the sign or range of the value.
        /// </summary>
        private int _StepId_DALRONO_Shorting = 1;
        [IniConventionalAttributes]
        public int StepId_DALRONO_Shorting
        {
            get
            {
                return (_StepId_DALRONO_Shorting);
            }
            set
            {
                _StepId_DALRONO_Shorting = value;
            }
        }

        private double _Param_X1_DALRONO_Shorting = 0;
        [IniConventionalAttributes]
        public double Param_X1_DALRONO_Shorting
        {
            get
            {
                return (_Param_X1_DALRONO_Shorting);
            }
            set
            {
                _Param_X1_DALRONO_Shorting = value;
            }
        }

        private double _Param_X2_DALRONO_Shorting = 0;
        [IniConventionalAttributes]
        public double Param_X2_DALRONO_Shorting
        {
            get
            {
                return (_Param_X2_DALRONO_Shorting);
            }
            set
            {
                _Param_X2_DALRONO_Shorting = value;
            }
        }

        private bool _isBarcodeCustom = false;// x条码自定义模式
        [IniConventionalAttributes]
        public bool isBarcodeCustom
        {
            get
            {
                return (_isBarcodeCustom);
            }
            set
            {
                _isBarcodeCustom = value;
            }
        }

        private bool _IsShowWndSelect = false;
        [IniConventionalAttributes]
        public bool IsShowWndSelect
        {
            get
            {
                return (_IsShowWndSelect);
            }
            set
            {
                _IsShowWndSelect = value;
            }
        }

        /// <summary>
        /// isBarcodesDispatch, isBarcodesMes and isBarcodeFTS are three separate flags; nothing
        /// here keeps them mutually exclusive, so a loaded configuration can enable several at
        /// once.
        /// </summary>
        private bool _isBarcodesDispatch = false;
        [IniConventionalAttributes]
        public bool isBarcodesDispatch
        {
            get
            {
                return (_isBarcodesDispatch);
            }
            set
            {
                _isBarcodesDispatch = value;
            }
        }

        private bool _isBarcodesMes = false;
        [IniConventionalAttributes]
        public bool isBarcodesMes
        {
            get
            {
                return (_isBarcodesMes);
            }
            set
            {
                _isBarcodesMes = value;
            }
        }

        private bool _isBarcodeFTS = false;
        [IniConventionalAttributes]
        public bool isBarcodeFTS
        {
            get
            {
                return (_isBarcodeFTS);
            }
            set
            {
                _isBarcodeFTS = value;
            }
        }

        
        /// <summary>
        /// Defaults to true, unlike the barcode flags around it, so this path is on for a fresh
        /// object unless the loaded settings switch it off.
        /// </summary>
        private bool _isLoadTxt = true;// 是否从列表文件导入条码
        [IniConventionalAttributes]
        public bool isLoadTxt
        {
            get
            {
                return (_isLoadTxt);
            }
            set
            {
                _isLoadTxt = value;
            }
        }

        private bool _isProgessCsv = false;// 条码文件方式
        [IniConventionalAttributes]
        public bool isProgessCsv
        {
            get
            {
                return (_isProgessCsv);
            }
            set
            {
                _isProgessCsv = value;
            }
        }

        private bool _isProgessExcel = false;// 结果导出表格
        [IniConventionalAttributes]
        public bool isProgessExcel
        {
            get
            {
                return (_isProgessExcel);
            }
            set
            {
                _isProgessExcel = value;
            }
        }

        private bool _debugMode = false;//debug mode
        [IniConventionalAttributes]
        public bool DebugMode
        {
            get { return _debugMode; }
            set { _debugMode = value; }
        }

        private bool _isbackUpBar = false;// 条码未上传后备份条码数据
        [IniConventionalAttributes]
        public bool isbackUpBar
        {
            get
            {
                return (_isbackUpBar);
            }
            set
            {
                _isbackUpBar = value;
            }
        }

        private bool _IsNGBackupExport = false;// NG备份文件夹导出
        [IniConventionalAttributes]
        public bool IsNGBackupExport
        {
            get
            {
                return (_IsNGBackupExport);
            }
            set
            {
                _IsNGBackupExport = value;
            }
        }

        private bool _IsTraycodeCheck = false;// 盘码检测
        [IniConventionalAttributes]
        public bool IsTraycodeCheck
        {
            get
            {
                return (_IsTraycodeCheck);
            }
            set
            {
                _IsTraycodeCheck = value;
            }
        }

        private bool _IsBarcodeCheck = false;// 条码检测
        [IniConventionalAttributes]
        public bool IsBarcodeCheck
        {
            get
            {
                return (_IsBarcodeCheck);
            }
            set
            {
                _IsBarcodeCheck = value;
            }
        }

        /// <summary>
        /// IsOnlineMode and IsOfflineMode below are stored in separate fields, so both true or both
        /// false are possible; neither is derived from the other.
        /// </summary>
        private bool _IsOnlineMode = false;// 是否在线模式
        [IniConventionalAttributes]
        public bool IsOnlineMode
        {
            get
            {
                return (_IsOnlineMode);
            }
            set
            {
                _IsOnlineMode = value;
            }
        }

        private bool _IsOfflineMode = false;// 离线模式
        [IniConventionalAttributes]
        public bool IsOfflineMode
        {
            get
            {
                return (_IsOfflineMode);
            }
            set
            {
                _IsOfflineMode = value;
            }
        }

        private bool _IsCapForm1 = false;//cap before Form1
        [IniConventionalAttributes]
        public bool IsCapForm1
        {
            get
            {
                return (_IsCapForm1);
            }
            set
            {
                _IsCapForm1 = value;
            }
        }

        private bool _IsCapForm2 = false;//cap before Form2
        [IniConventionalAttributes]
        public bool IsCapForm2
        {
            get
            {
                return (_IsCapForm2);
            }
            set
            {
                _IsCapForm2 = value;
            }
        }

        /// <summary>
        /// This flag and the next five *_IsCustomVar flags default to true, while the two
        /// WH_LT_Auto switches after them start false.
        /// </summary>
        private bool _WH_LT_Auto_DBC_SOC_IsCustomVar = true;
        [IniConventionalAttributes]
        public bool WH_LT_Auto_DBC_SOC_IsCustomVar
        {
            get
            {
                return (_WH_LT_Auto_DBC_SOC_IsCustomVar);
            }
            set
            {
                _WH_LT_Auto_DBC_SOC_IsCustomVar = value;
            }
        }

        private bool _WH_LT_Auto_DBC_SOCQ_IsCustomVar = true;
        [IniConventionalAttributes]
        public bool WH_LT_Auto_DBC_SOCQ_IsCustomVar
        {
            get
            {
                return (_WH_LT_Auto_DBC_SOCQ_IsCustomVar);
            }
            set
            {
                _WH_LT_Auto_DBC_SOCQ_IsCustomVar = value;
            }
        }

        private bool _WH_LT_Auto_DBC_CellVolt_Diff_IsCustomVar = true;
        [IniConventionalAttributes]
        public bool WH_LT_Auto_DBC_CellVolt_Diff_IsCustomVar
        {
            get
            {
                return (_WH_LT_Auto_DBC_CellVolt_Diff_IsCustomVar);
            }
            set
            {
                _WH_LT_Auto_DBC_CellVolt_Diff_IsCustomVar = value;
            }
        }

        private bool _WH_LT_Auto_DBC_CellVolt_Max_IsCustomVar = true;
        [IniConventionalAttributes]
        public bool WH_LT_Auto_DBC_CellVolt_Max_IsCustomVar
        {
            get
            {
                return (_WH_LT_Auto_DBC_CellVolt_Max_IsCustomVar);
            }
            set
            {
                _WH_LT_Auto_DBC_CellVolt_Max_IsCustomVar = value;
            }
        }

        private bool _WH_LT_Auto_DBC_Curr_IsCustomVar = true;
        [IniConventionalAttributes]
        public bool WH_LT_Auto_DBC_Curr_IsCustomVar
        {
            get
            {
                return (_WH_LT_Auto_DBC_Curr_IsCustomVar);
            }
            set
            {
                _WH_LT_Auto_DBC_Curr_IsCustomVar = value;
            }
        }

        private bool _WH_LT_Auto_DBC_Volt_IsCustomVar = true;
        [IniConventionalAttributes]
        public bool WH_LT_Auto_DBC_Volt_IsCustomVar
        {
            get
            {
                return (_WH_LT_Auto_DBC_Volt_IsCustomVar);
            }
            set
            {
                _WH_LT_Auto_DBC_Volt_IsCustomVar = value;
            }
        }

        private bool _WH_LT_Auto_Use_DBC_Get_Dcir = false;
        [IniConventionalAttributes]
        public bool WH_LT_Auto_Use_DBC_Get_Dcir
        {
            get
            {
                return (_WH_LT_Auto_Use_DBC_Get_Dcir);
            }
            set
            {
                _WH_LT_Auto_Use_DBC_Get_Dcir = value;
            }
        }

        private bool _WH_LT_Auto_Enable_InOutFit = false;
        [IniConventionalAttributes]
        public bool WH_LT_Auto_Enable_InOutFit
        {
            get
            {
                return (_WH_LT_Auto_Enable_InOutFit);
            }
            set
            {
                _WH_LT_Auto_Enable_InOutFit = value;
            }
        }

        private bool _bBisResultDispose = false;
        [IniConventionalAttributes]
        public bool bBisResultDispose
        {
            get
            {
                return (_bBisResultDispose);
            }
            set
            {
                _bBisResultDispose = value;
            }
        }

        /// <summary>
        /// No lower bound is enforced, so 0 or a negative value is stored as given.
        /// </summary>
        private int _exportInterval = 5;//曲线数据倍率
        [IniConventionalAttributes]
        public int ExportInterval
        {
            get { return _exportInterval; }
            set { _exportInterval = value; }
        }

        private bool _barcodeCntDetect = false;
        [IniConventionalAttributes]
        public bool BarcodeCntDetect
        {
            get
            {
                return (_barcodeCntDetect);
            }
            set
            {
                _barcodeCntDetect = value;
            }
        }

        private bool _IsFixBeforeOnly = false;//屏蔽通道保护上传
        [IniConventionalAttributes]
        public bool IsFixBeforeOnly
        {
            get => _IsFixBeforeOnly;
            set => _IsFixBeforeOnly = value;
        }

        /// <summary>
        /// The two protect-channel limits default to 2 here and 3 for MaxRetestProtectChlCount;
        /// both setters accept any int.
        /// </summary>
        private int _MaxProtectChlCount = 2;
        [IniConventionalAttributes]
        public int MaxProtectChlCount
        {
            get
            {
                return (_MaxProtectChlCount);
            }
            set
            {
                _MaxProtectChlCount = value;
            }
        }

        private int _MaxRetestProtectChlCount = 3;
        [IniConventionalAttributes]
        public int MaxRetestProtectChlCount
        {
            get
            {
                return (_MaxRetestProtectChlCount);
            }
            set
            {
                _MaxRetestProtectChlCount = value;
            }
        }

        private bool _startChlAllProtectNoExport = false;
        [IniConventionalAttributes]
        public bool StartChlAllProtectNoExport
        {
            get
            {
                return (_startChlAllProtectNoExport);
            }
            set
            {
                _startChlAllProtectNoExport = value;
            }
        }

        private int _MinNGCountToAllNG = 0;
        [IniConventionalAttributes]
        public int MinNGCountToAllNG
        {
            get { return _MinNGCountToAllNG; }
            set { _MinNGCountToAllNG = value; }
        }

        /// <summary>
        /// CoolFixCount, FanFixCount and BlowerCount have no initialiser, so each reads 0 until it
        /// is set.
        /// </summary>
        private int _coolFixCount;
        [IniConventionalAttributes]
        public int CoolFixCount
        {
            get => _coolFixCount;
            set => _coolFixCount = value;
        }

        private int _FanFixCount;
        [IniConventionalAttributes]
        public int FanFixCount
        {
            get => _FanFixCount;
            set => _FanFixCount = value;
        }

        private int _BlowerCount;
        [IniConventionalAttributes]
        public int BlowerCount
        {
            get => _BlowerCount;
            set => _BlowerCount = value;
        }

        private bool _isTempOutofRangeSet1 = false;
        [IniConventionalAttributes]
        public bool IsTempOutofRangeSet1
        {
            get => _isTempOutofRangeSet1;
            set => _isTempOutofRangeSet1 = value;
        }

        private bool _isFixTempOutofRangeNoStart = false;
        [IniConventionalAttributes]
        public bool IsFixTempOutofRangeNoStart
        {
            get => _isFixTempOutofRangeNoStart;
            set => _isFixTempOutofRangeNoStart = value;
        }

        private bool _formToCap = false;
        [IniConventionalAttributes]
        public bool IsFormToCap
        {
            get => _formToCap;
            set => _formToCap = value;
        }

        private bool _NoPLCConnect = false;
        [IniConventionalAttributes]
        public bool NoPLCConnect
        {
            get => _NoPLCConnect; 
            set => _NoPLCConnect = value;
        }

        private bool _PressJudg = false;
        [IniConventionalAttributes]
        public bool PressJudg
        {
            get => _PressJudg;
            set => _PressJudg = value;
        }

        private bool _bmesOperation3 = false;
        [IniConventionalAttributes]
        public bool bBatMesOperation3
        {
            get
            {
                return (_bmesOperation3);
            }
            set
            {
                _bmesOperation3 = value;
            }
        }

        /// <summary>
        /// Both post parameters are long, so values beyond the int range are kept; the defaults
        /// differ, 0 here and 1 for miPostParam2.
        /// </summary>
        private long _miPostParam = 0;
        [IniConventionalAttributes]
        public long miPostParam
        {
            get { return _miPostParam; }
            set { _miPostParam = value; }
        }

        private long _miPostParam2 = 1;
        [IniConventionalAttributes]
        public long miPostParam2
        {
            get { return _miPostParam2; }
            set { _miPostParam2 = value; }
        }

        private bool _bGetStartCap = false;//所有化成分容工步一起开始计算1、3、5
        [IniConventionalAttributes]
        public bool BGetStartCap
        {
            get { return _bGetStartCap; }
            set { _bGetStartCap = value; }
        }

        private bool _checkNumberSteps = false;//是否检查当前工步和执行工步数字是否相等
        [IniConventionalAttributes]
        public bool CheckNumberSteps
        {
            get => _checkNumberSteps;
            set => _checkNumberSteps = value;
        }

        private bool _checkMixStart = false;//混合工步模式
        [IniConventionalAttributes]
        public bool CheckMixStart
        {
            get => _checkMixStart;
            set => _checkMixStart = value;
        }

        private bool _NoJudegStepDirHorL = false;//是否判断方向
        [IniConventionalAttributes]
        public bool NoJudegStepDirHorL
        {
            get => _NoJudegStepDirHorL;
            set => _NoJudegStepDirHorL = value;
        }

        private bool _bOffsetTemp = false;
        [IniConventionalAttributes]
        public bool BOffsetTemp
        {
            get => _bOffsetTemp;
            set => _bOffsetTemp = value;
        }

        private int _dcrselectmode = 0;//1bir后判断，0bir中判断
        [IniConventionalAttributes]
        public int DcrSelectMode
        {
            get
            {
                return _dcrselectmode;
            }
            set
            {
                // Values other than 0 and 1 are dropped silently and the previous value stays, so
                // setting 2 after 1 leaves 1 in place; no exception signals the rejection.
                if (value == 0 || value == 1)
                {
                    _dcrselectmode = value;
                }
            }
        }

        private double _dcrPutI1Value = 0;//写定值
        [IniConventionalAttributes]
        public double DcrPutI1Value
        {
            get
            {
                return _dcrPutI1Value;
            }
            set
            {
                _dcrPutI1Value = value;
            }
        }

        private double _dcrPutI2Value = 0;//写定值
        [IniConventionalAttributes]
        public double DcrPutI2Value
        {
            get
            {
                return _dcrPutI2Value;
            }
            set
            {
                _dcrPutI2Value = value;
            }
        }

        private bool _SaveDCRFinished = false;
        [IniConventionalAttributes]
        public bool SaveDCRFinished
        {
            get
            {
                return _SaveDCRFinished;
            }
            set
            {
                _SaveDCRFinished = value;
            }
        }

        private bool _kbTeststart = false;
        [IniConventionalAttributes]
        public bool kbTestStart
        {
            get
            {
                return (_kbTeststart);
            }
            set
            {
                _kbTeststart = value;
            }
        }

        private bool _keepBarcode = false;
        [IniConventionalAttributes]
        public bool KeepBarcode
        {
            get
            {
                return (_keepBarcode);
            }
            set
            {
                _keepBarcode = value;
            }
        }

        private bool _MatchBarcodeAndStepName = false;
        [IniConventionalAttributes]
        public bool MatchBarcodeAndStepName
        {
            get { return _MatchBarcodeAndStepName; }
            set { _MatchBarcodeAndStepName = value; }
        }

        private bool _IsL48 = false;
        [IniConventionalAttributes]
        public bool IsL48
        {
            get
            {
                return (_IsL48);
            }
            set
            {
                _IsL48 = value;
            }
        }
        private bool _IsLNew = false;
        [IniConventionalAttributes]
        public bool IsLNew
        {
            get
            {
                return (_IsLNew);
            }
            set
            {
                _IsLNew = value;
            }
        }

        private bool _IsTimeoutRing = false;
        [IniConventionalAttributes]
        public bool IsTimeoutRing
        {
            get => _IsTimeoutRing;
            set => _IsTimeoutRing = value;
        }

        private bool _isStartWithMultiStepWcs = false;//具有工步序列，工步配方启动
        [IniConventionalAttributes]
        public bool isStartWithMultiStepWcs
        {
            get
            {
                return _isStartWithMultiStepWcs;
            }
            set
            {
                _isStartWithMultiStepWcs = value;
            }
        }

        private bool _isjudgeCapStart = false;//具有工步序列，工步配方启动是否判断容量
        [IniConventionalAttributes]
        public bool isjudgeCapStart
        {
            get
            {
                return _isjudgeCapStart;
            }
            set
            {
                _isjudgeCapStart = value;
            }
        }

        private bool _isUrlAutoConfig = false; // 是否自动获取服务IP地址
        [IniConventionalAttributes]
        public bool isUrlAutoConfig
        {
            get
            {
                return (_isUrlAutoConfig);
            }
            set
            {
                _isUrlAutoConfig = value;
            }
        }

        /// <summary>
        /// The default path ends with a backslash; a loaded value without one is stored unchanged,
        /// since the setter adds nothing.
        /// </summary>
        private string _multiStepTempletPath = "c:\\StepPlanTemplet\\";
        [IniConventionalAttributes]
        public string multiStepTempletPath
        {
            get
            {
                return (_multiStepTempletPath);
            }
            set
            {
                _multiStepTempletPath = value;
            }
        }

        private bool _isMultiStepCustom = false;
        [IniConventionalAttributes]
        public bool isMultiStepCustom
        {
            get
            {
                return (_isMultiStepCustom);
            }
            set
            {
                _isMultiStepCustom = value;
            }
        }

        /// <summary>
        /// Defaults to 5 retries; 0 or negative values are stored unchanged.
        /// </summary>
        private int _mesRetryTimes = 5;//mes上传重试次数
        [IniConventionalAttributes]
        public int MesRetryTimes
        {
            get => _mesRetryTimes;
            set => _mesRetryTimes = value;
        }

        //是否启用锁定操作功能
        public bool _bPasswordEncryptedDisplay = true;
        #endregion

        #region TotalSet
        private bool _totalLock = false;
        [IniConventionalAttributes]
        public bool TotalLock
        {
            get { return _totalLock; }
            set { _totalLock = value; }
        }
        private int _ngTotalCount = 0;
        [IniConventionalAttributes]
        public int TotalNgCount
        {
            get { return _ngTotalCount; }
            set { _ngTotalCount = value; }
        }

        private int _totalProductNumbel = 500;
        /// <summary>
        /// 所有通道正常产品总数
        /// </summary>
        [IniConventionalAttributes]
        public int TotalProductNumbel
        {
            get { return _totalProductNumbel; }
            set { _totalProductNumbel = value; }
        }

        /// <summary>
        /// TotalProductNumbel2 is separate from TotalProductNumbel, with the same default of 500,
        /// just as NormalProductNumbel and NormalProductNumbel2 share a default of 50.
        /// </summary>
        private int _totalProductNumbel2 = 500;
        [IniConventionalAttributes]
        public int TotalProductNumbel2
        {
            get { return _totalProductNumbel2; }
            set { _totalProductNumbel2 = value; }
        }

        private bool _lockChlCountSendPlc = false;//本次测试ng数超过设置总正常产品总数发送plc
        [IniConventionalAttributes]
        public bool LockChlCountSendPlc
        {
            get { return _lockChlCountSendPlc; }
            set { _lockChlCountSendPlc = value; }
        }

        private bool _isUseDcirOffset = false;
        [IniConventionalAttributes]
        public bool IsUseDcirOffset
        {
            get => _isUseDcirOffset; 
            set => _isUseDcirOffset = value;
        }

        /// <summary>
        /// Stored independently of IsUseDcirOffset; setting it while that flag is false changes
        /// nothing else here.
        /// </summary>
        private bool _OffsetMatchesBarcode = false;
        [IniConventionalAttributes]
        public bool OffsetMatchesBarcode
        {
            get => _OffsetMatchesBarcode; 
            set => _OffsetMatchesBarcode = value;
        }
        private bool _IsLastRow = false;
        [IniConventionalAttributes]
        public bool IsLastRow
        {
            get => _IsLastRow;
            set => _IsLastRow = value;
        }

        private bool _IsExportdetailedData = false;
        [IniConventionalAttributes]
        public bool IsExportdetailedData
        {
            get => _IsExportdetailedData;
            set => _IsExportdetailedData = value;
        }

        private bool _bPolaritJudgment = false;//极性判断
        [IniConventionalAttributes]
        public bool BPolaritJudgment
        {
            get => _bPolaritJudgment;
            set => _bPolaritJudgment = value;
        }

        private double _uEndVolt = 0;//恒流试漏
        [IniConventionalAttributes]
        public double UEndVolt
        {
            get => _uEndVolt;
            set => _uEndVolt = value;
        }

        private bool _bGearStay = false;
        [IniConventionalAttributes]
        public bool BGearStay
        {
            get => _bGearStay;
            set => _bGearStay = value;
        }

        private bool _bAutoTest = false;//自动检查通道状态
        [IniConventionalAttributes]
        public bool BAutoTest
        {
            get => _bAutoTest;
            set => _bAutoTest = value;
        }

        private bool _bStepVoltCap = false;//工步起始电压，截止电压生效
        [IniConventionalAttributes]
        public bool BStepVoltCap
        {
            get => _bStepVoltCap;
            set => _bStepVoltCap = value;
        }

        private bool _bCurrRate = false;//添加0.2C/0.5C倍率判断
        [IniConventionalAttributes]
        public bool BCurrRate
        {
            get => _bCurrRate;
            set => _bCurrRate = value;
        }
        
        private bool _enableCatlStep = false;
        [IniConventionalAttributes]
        public bool EnableCatlStep
        {
            get => _enableCatlStep;
            set => _enableCatlStep = value;
        }

        private bool _autoExportTemp = false;
        [IniConventionalAttributes]
        public bool AutoExportTemp
        {
            get => _autoExportTemp;
            set => _autoExportTemp = value;
        }

        private bool _FloorTemp = false;
        [IniConventionalAttributes]
        public bool FloorTemp
        {
            get => _FloorTemp;
            set => _FloorTemp = value;
        }

        private bool _bManualChkRetest = false;
        [IniConventionalAttributes]
        public bool BManualChkRetest
        {
            get => _bManualChkRetest;
            set => _bManualChkRetest = value;
        }

        private bool _bManualchkLength = false;
        [IniConventionalAttributes]
        public bool BManualchkLength
        {
            get => _bManualchkLength;
            set => _bManualchkLength = value;
        }

        private bool _bIsBTSjudgeBar = false;
        [IniConventionalAttributes]
        public bool BIsBTSjudgeBar
        {
            get => _bIsBTSjudgeBar;
            set => _bIsBTSjudgeBar = value;
        }

        private bool _IsFixDisable = false;
        [IniConventionalAttributes]
        public bool IsFixDisable
        {
            get => _IsFixDisable;
            set => _IsFixDisable = value;
        }

        /// <summary>
        /// The block-up and leak-rate settings are strings with text defaults such as "0", "1" and
        /// "-85"; nothing here parses them, so a non-numeric entry is accepted and can only fail
        /// where it is converted.
        /// </summary>
        private string _blockUpValue = "0";
        [IniConventionalAttributes]
        public string BlockUpValue
        {
            get => _blockUpValue;
            set => _blockUpValue = value;
        }

        private string _blockUpTime = "1";
        [IniConventionalAttributes]
        public string BlockUpTime
        {
            get => _blockUpTime;
            set => _blockUpTime = value;
        }

        private string _blockUpSteadyTime = "1";
        [IniConventionalAttributes]
        public string BlockUpSteadyTime
        {
            get => _blockUpSteadyTime;
            set => _blockUpSteadyTime = value;
        }

        private string _leakRateVacuumValue = "-85";
        [IniConventionalAttributes]
        public string LeakRateVacuumValue
        {
            get => _leakRateVacuumValue;
            set => _leakRateVacuumValue = value;
        }

        private string _leakRateVacuumTime = "1";
        [IniConventionalAttributes]
        public string LeakRateVacuumTime
        {
            get => _leakRateVacuumTime;
            set => _leakRateVacuumTime = value;
        }

        private string _leakRateSteadyTime = "1";
        [IniConventionalAttributes]
        public string LeakRateSteadyTime
        {
            get => _leakRateSteadyTime;
            set => _leakRateSteadyTime = value;
        }

        private string _leakRateDelayTime = "1";
        [IniConventionalAttributes]
        public string LeakRateDelayTime
        {
            get => _leakRateDelayTime;
            set => _leakRateDelayTime = value;
        }

        private string _leakRateMaintainTime = "1";
        [IniConventionalAttributes]
        public string LeakRateMaintainTime
        {
            get => _leakRateMaintainTime;
            set => _leakRateMaintainTime = value;
        }

        private string _leakRatePressL = "1";
        [IniConventionalAttributes]
        public string LeakRatePressL
        {
            get => _leakRatePressL;
            set => _leakRatePressL = value;
        }

        private string _leakRatePressH = "1";
        [IniConventionalAttributes]
        public string LeakRatePressH
        {
            get => _leakRatePressH;
            set => _leakRatePressH = value;
        }

        private string _leakRateValue = "1";
        [IniConventionalAttributes]
        public string LeakRateValue
        {
            get => _leakRateValue;
            set => _leakRateValue = value;
        }

        private bool _IsPreDeviationSet = false;
        [IniConventionalAttributes]
        public bool IsPreDeviationSet
        {
            get => _IsPreDeviationSet;
            set => _IsPreDeviationSet = value;
        }

        private bool _IsSynchronousWaitDelay = false;
        [IniConventionalAttributes]
        public bool IsSynchronousWaitDelay
        {
            get => _IsSynchronousWaitDelay;
            set => _IsSynchronousWaitDelay = value;
        }

        private bool _IsRetestUseRetestPrt = false;
        [IniConventionalAttributes]
        public bool IsRetestUseRetestPrt
        {
            get => _IsRetestUseRetestPrt;
            set => _IsRetestUseRetestPrt = value;
        }
        private bool _IsSyncWaitSet = false;
        [IniConventionalAttributes]
        public bool IsSyncWaitSet
        {
            get => _IsSyncWaitSet;
            set => _IsSyncWaitSet = value;
        }
        private bool _IsSetPrt = false;
        [IniConventionalAttributes]
        public bool IsSetPrt
        {
            get => _IsSetPrt;
            set => _IsSetPrt = value;
        }
        private bool _IsSetTempPrt = false;
        [IniConventionalAttributes]
        public bool IsSetTempPrt
        {
            get => _IsSetTempPrt;
            set => _IsSetTempPrt = value;
        }
        private bool _IsSetSect = false;
        [IniConventionalAttributes]
        public bool IsSetSect
        {
            get => _IsSetSect;
            set => _IsSetSect = value;
        }
        private bool _IsLeakNgLock = false;
        [IniConventionalAttributes]
        public bool IsLeakNgLock
        {
            get => _IsLeakNgLock;
            set => _IsLeakNgLock = value;
        }
        private bool _IsPressPrtLock = false;
        [IniConventionalAttributes]
        public bool IsPressPrtLock
        {
            get => _IsPressPrtLock;
            set => _IsPressPrtLock = value;
        }


        /// <summary>
        /// The NP settings and the flow-rate settings after them start as empty strings rather than
        /// null, so string methods can be called on them before loading; any numeric meaning is
        /// left to whoever parses them.
        /// </summary>
        private string _NPPluggingValue = "";
        [IniConventionalAttributes]
        public string NPPluggingValue
        {
            get => _NPPluggingValue;
            set => _NPPluggingValue = value;
        }
        private string _NPHighTime = "";
        [IniConventionalAttributes]
        public string NPHighTime
        {
            get => _NPHighTime;
            set => _NPHighTime = value;
        }
        private string _NPLeakValue = "";
        [IniConventionalAttributes]
        public string NPLeakValue
        {
            get => _NPLeakValue;
            set => _NPLeakValue = value;
        }
        private string _NPLeakTime = "";
        [IniConventionalAttributes]
        public string NPLeakTime
        {
            get => _NPLeakTime;
            set => _NPLeakTime = value;
        }
        private string _NPDelayedCloseHigh = "";
        [IniConventionalAttributes]
        public string NPDelayedCloseHigh
        {
            get => _NPDelayedCloseHigh;
            set => _NPDelayedCloseHigh = value;
        }
        private string _NPPressurePreserving = "";
        [IniConventionalAttributes]
        public string NPPressurePreserving
        {
            get => _NPPressurePreserving;
            set => _NPPressurePreserving = value;
        }
        private string _NPTestingTime = "";
        [IniConventionalAttributes]
        public string NPTestingTime
        {
            get => _NPTestingTime;
            set => _NPTestingTime = value;
        }
        private string _NPLowUpper = "";
        [IniConventionalAttributes]
        public string NPLowUpper
        {
            get => _NPLowUpper;
            set => _NPLowUpper = value;
        }
        private string _NPLowLower = "";
        [IniConventionalAttributes]
        public string NPLowLower
        {
            get => _NPLowLower;
            set => _NPLowLower = value;
        }
        private string _NPLowTime = "";
        [IniConventionalAttributes]
        public string NPLowTime
        {
            get => _NPLowTime;
            set => _NPLowTime = value;
        }
        private string _NPSavePath = "";
        [IniConventionalAttributes]
        public string NPSavePath
        {
            get => _NPSavePath;
            set => _NPSavePath = value;
        }

        private string _FlowRateValue = "";
        [IniConventionalAttributes]
        public string FlowRateValue
        {
            get => _FlowRateValue;
            set => _FlowRateValue = value;
        }

        private string _FlowRateValueH = "";
        [IniConventionalAttributes]
        public string FlowRateValueH
        {
            get => _FlowRateValueH;
            set => _FlowRateValueH = value;
        }

        private string _FlowRateSteadyTime = "";
        [IniConventionalAttributes]
        public string FlowRateSteadyTime
        {
            get => _FlowRateSteadyTime;
            set => _FlowRateSteadyTime = value;
        }
        private string _FRHighTime = "";
        [IniConventionalAttributes]
        public string FRHighTime
        {
            get => _FRHighTime;
            set => _FRHighTime = value;
        }

        private bool _IsAbnormalAlarm = false;
        [IniConventionalAttributes]
        public bool IsAbnormalAlarm
        {
            get => _IsAbnormalAlarm;
            set => _IsAbnormalAlarm = value;
        }
        #endregion

        #region FTS
        /// <summary>
        /// Starts as an empty dictionary keyed by int, so lookups on a fresh object find nothing
        /// instead of throwing NullReferenceException.
        /// </summary>
        private Dictionary<int, FTSLocationList> _dictFTSFixLocatList = new Dictionary<int, FTSLocationList>();
        //保存FTS位置信息
        [IniSpecialAttributes]
        public Dictionary<int, FTSLocationList> DictFTSFixLocatList
        {
            get { return _dictFTSFixLocatList; }
            set { _dictFTSFixLocatList = value; }
        }

        /// <summary>
        /// Has no initialiser and reads null until assigned, unlike DictFTSFixLocatList above, so
        /// any lookup must check it for null first.
        /// </summary>
        private Dictionary<string, MesPostStru> _dictFtsPostParamList;
        //保存MES后台 FTS MES后台 上传参数
        [IniSpecialAttributes]
        public Dictionary<string, MesPostStru> DictFtsPostParamList
        {
            get { return _dictFtsPostParamList; }
            set { _dictFtsPostParamList = value; }
        }

        private string _fTSMainVersionName = ""; //FTS主系统版本W255-W2
        [IniConventionalAttributes]
        public string FTSMainVersionName
        {
            get { return _fTSMainVersionName; }
            set { _fTSMainVersionName = value; }
        }

        /// <summary>
        /// Defaults to 60; the setter stores 0 or negative values unchanged.
        /// </summary>
        private int _fTSTimeOut = 60;
        [IniConventionalAttributes]
        public int FTSTimeOut
        {
            get { return _fTSTimeOut; }
            set { _fTSTimeOut = value; }
        }

        private bool _useFTSHeartBeat = false;
        [IniConventionalAttributes]
        public bool UseFTSHeartBeat
        {
            get { return _useFTSHeartBeat; }
            set { _useFTSHeartBeat = value; }
        }

        private int _fTSHeartBeatTime = 1;
        //添加交互频次，单位s
        [IniConventionalAttributes]
        public int FTSHeartBeatTime
        {
            get { return _fTSHeartBeatTime; }
            set { _fTSHeartBeatTime = value; }
        }

        private bool _useFTSHeartBeatLocStatus = false;
        //添加制定位置是否启用fts心跳，意为不用启用fts心跳
        [IniConventionalAttributes]
        public bool UseFTSHeartBeatLocStatus
        {
            get { return _useFTSHeartBeatLocStatus; }
            set { _useFTSHeartBeatLocStatus = value; }
        }

        private bool _useLocationUtilization = false;
        [IniConventionalAttributes]
        public bool UseLocationUtilization
        {
            get { return _useLocationUtilization; }
            set { _useLocationUtilization = value; }
        }

        /// <summary>
        /// Defaults to 16 and is kept even while UseLocationUtilization is false; the flag and the
        /// number are independent fields.
        /// </summary>
        private int _locationUtilization = 16;
        [IniConventionalAttributes]
        public int LocationUtilization
        {
            get { return _locationUtilization; }
            set { _locationUtilization = value; }
        }
        #region hideifactory
        private bool _renriraPressCaliUsed = false;
        [IniConventionalAttributes]
        public bool BRenriraPressCaliUsed
        {
            get
            {
                return _renriraPressCaliUsed;
            }
            set
            {
                _renriraPressCaliUsed = value;
            }
        }
        private bool _devOfflineAlarmUsed = false;//是否进行机台进入报警连接
        [IniConventionalAttributes]
        public bool BDevOfflineAlarmUsed
        {
            get
            {
                return _devOfflineAlarmUsed;
            }
            set
            {
                _devOfflineAlarmUsed = value;
            }
        }

        private bool _isStartWCF = false;//启动WFC服务
        [IniConventionalAttributes]
        public bool BIsStartWCF
        {
            get
            {
                return _isStartWCF;
            }
            set
            {
                _isStartWCF = value;
            }
        }

        private bool _IsSendpMarking = false;//是否上抛pMarking读码强度
        [IniConventionalAttributes]
        public bool IsSendpMarking
        {
            get
            {
                return _IsSendpMarking;
            }
            set
            {
                _IsSendpMarking = value;
            }
        }

        private bool _IsMesReform = false;//使用MES上传接口
        [IniConventionalAttributes]
        public bool IsMesReform
        {
            get { return _IsMesReform; }
            set { _IsMesReform = value; }
        }
        private bool _IsMesAli = false;
        [IniConventionalAttributes]
        public bool IsMesAli
        {
            get { return _IsMesAli; }
            set { _IsMesAli = value; }
        }
        private bool _bIsM2DPL = false;
        [IniConventionalAttributes]
        public bool BIsM2DPL
        {
            get
            {
                return _bIsM2DPL;
            }
            set
            {
                _bIsM2DPL = value;
            }
        }

        private int _nResultOk = 1;
        [IniConventionalAttributes]
        public int NResultOk
        {
            get { return _nResultOk; }
            set { _nResultOk = value; }
        }
        /// <summary>
        /// Defaults to the host name "localhost" and is stored as any string, with no check that it
        /// resolves.
        /// </summary>
        private string _gunIPaddress = "localhost";
        [IniConventionalAttributes]
        public string GunIPaddress
        {
            get { return _gunIPaddress; }
            set { _gunIPaddress = value; }
        }

        private bool _IsFixFormOrCap = false;//格式一个新表 只支持副化成一个通道
        [IniConventionalAttributes]
        public bool IsFixFormOrCap
        {
            get { return _IsFixFormOrCap; }
            set { _IsFixFormOrCap = value; }
        }

        private bool _IsRepeatUseBarcode = false;//格式一个新表，上传mes开始重复条码
        [IniConventionalAttributes]
        public bool IsRepeatUseBarcode
        {
            get { return _IsRepeatUseBarcode; }
            set { _IsRepeatUseBarcode = value; }
        }
        #endregion

        private bool _bIsDoPretest = false;//HiOCV之后进行初始电压检测
        [IniConventionalAttributes]
        public bool BIsDoPretest
        {
            get
            {
                return _bIsDoPretest;
            }
            set
            {
                _bIsDoPretest = value;
            }
        }

        private bool _bIsDQDV = false;//20191202是否启用DCIR+Ev能量
        [IniConventionalAttributes]
        public bool BIsDQDV
        {
            get
            {
                return _bIsDQDV;
            }
            set
            {
                _bIsDQDV = value;
            }
        }
        #endregion

        #region PLC

        private bool _IsExectueReq1 = false;//Mqtt响应伺服端调用REQ1，获取测试结果
        [IniConventionalAttributes]
        public bool IsExectueReq1
        {
            get => _IsExectueReq1;
            set => _IsExectueReq1 = value;
        }

        /// <summary>
        /// isFixFormOrCap has its own field, separate from IsFixFormOrCap; the two names differ
        /// only in the case of the first letter and share no state, so setting one leaves the other
        /// unchanged.
        /// </summary>
        private bool _isFixFormOrCap = false;//格式一个新表 只支持副化成一个通道
        [IniConventionalAttributes]
        public bool isFixFormOrCap
        {
            get { return _isFixFormOrCap; }
            set { _isFixFormOrCap = value; }
        }

        private bool _IsFixBeforeJson = false;
        [IniConventionalAttributes]
        public bool IsFixBeforeJson
        {
            get { return _IsFixBeforeJson; }
            set { _IsFixBeforeJson = value; }
        }

        /// <summary>
        /// Defaults to 2000 as an int; no check keeps the value within a valid port range.
        /// </summary>
        private int _plcPort = 2000;
        /// <summary>
        /// 自动线端口号
        /// </summary>
        [IniConventionalAttributes]
        public int PlcPort
        {
            get { return _plcPort; }
            set { _plcPort = value; }
        }
        #endregion
    }
}
