/*
 * Holds the persisted system settings and sorts start modes into groups. A SystemSet instance
 * carries the options as auto-properties whose initializers set the defaults, and Init fills four
 * of its lists from shared default collections when they are still empty. The nested enums give
 * the value sets that these properties and other code use, and every StartMode member has an
 * explicit number. The static part is a set of private HashSet<StartMode> tables, each read by
 * exactly one public predicate, so a mode is classified by set membership and can belong to
 * several groups at once. IsAutoLineStartMode works the other way round: a mode counts as
 * auto-line when it is set and is absent from the _labStartMode table.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 系统设置(SysConfigParam.sysSet): 启动模式、显示、工步限制、右键菜单等.
    /// 属性按 Ini*Attributes 存在配置文件的节 SystemSet 下(SysConfigParam.SaveSysConfig / LoadConfigByIni)
    /// </summary>
    [Serializable]
    public class SystemSet
    {
        /// <summary>
        /// 启动模式(决定客户端建哪个窗口和自动线流程). NOT_SET_START_MODE 为未设置, 新配置的默认值; 各模式在 COMPRESSINGMODE 和 TIMEDEFENSEMODE 之间(升级程序按这个范围从窗口标题找模式), CHECKMODE 为找不到时的值
        /// </summary>
        public enum StartMode
        {
            // 代码里按数值用到的值 2, 6, 17, 18, 19, 20, 25, 26, 29, 42, 43, 54, 60, 61, 65, 68, 69, 73, 74, 76, 77, 80, 86, 88, 89, 90, 91, 92, 93, 95, 97, 99, 100, 102, 104, 107, 108, 110, 112, 113, 114, 115, 116, 120, 123, 128, 129, 130, 133, 134, 135, 138, 140, 141, 145, 147, 148, 149, 150, 151, 152, 153, 156, 158 不分给这里的名字
            NOT_SET_START_MODE = 0,
            /// <summary>
            /// Smallest named value above NOT_SET_START_MODE, and the lower end of the range named
            /// in the enum summary. It is listed in _labStartMode, so IsAutoLineStartMode returns
            /// false for it. It appears in no project table either, so every other predicate in
            /// this class also returns false for it.
            /// </summary>
            COMPRESSINGMODE = 1,
            /// <summary>
            /// The value 2 is skipped here. (StartMode)2 is still a legal value of the type: Text
            /// returns "2" for it because no name matches, and IsAutoLineStartMode returns true
            /// because 2 is neither 0 nor in _labStartMode. Formation itself belongs to _isForm but
            /// not to _labStartMode, so it is both a formation mode and an auto-line mode.
            /// </summary>
            Formation = 3,
            /// <summary>
            /// Listed both in _labStartMode and in _isForm. IsForm(ChgeFormation) is therefore true
            /// while IsAutoLineStartMode(ChgeFormation) is false. The predicates are independent,
            /// so a caller must not infer one answer from another.
            /// </summary>
            ChgeFormation = 4,
            /// <summary>
            /// Listed only in _labStartMode and in no project table. Of all the predicates,
            /// IsAutoLineStartMode is the only one that checks a set containing it, and it returns
            /// false for this mode.
            /// </summary>
            ChgeGrade = 5,
            /// <summary>
            /// The value 6, between ChgeGrade and this member, has no name. Like every unnamed
            /// number, it counts as an auto-line mode, because the exclusion table can only hold
            /// named members.
            /// </summary>
            Chamber_MG = 7,
            RecylerControlM2 = 8,
            RouderInRes = 9,
            BT_RES = 10,
            RouderIn = 11,
            GeLindUpper = 12,
            KB = 13,
            /// <summary>
            /// Pief112 (14) and Pief112Machine (27) are separate values. A comparison against one
            /// never matches the other, and both are listed in _labStartMode.
            /// </summary>
            Pief112 = 14,
            CallaVelPatchTyd = 15,
            ALBEZOTechToConcentratorCharge = 16,
            /// <summary>
            /// Values 17 to 20 have no member. Casting any of them gives a StartMode whose ToString
            /// is the plain digits, for example "18". That is also what Text returns, and so what
            /// would show wherever Text output is used.
            /// </summary>
            galdanexSidiInnerResistance = 21,
            MELVATRAPeacePump = 22,
            BraretraCunZhao = 23,
            KBNewCellStandard = 24,
            /// <summary>
            /// Values 25 and 26 have no name. Inserting a new member with either number would give
            /// that number a name, so Text would return the name instead of digits. Because
            /// _labStartMode would not list the new member, it would stay an auto-line mode.
            /// </summary>
            Pief112Machine = 27,
            ANIndependence = 28,
            /// <summary>
            /// The value 29 is unnamed. TestMaster_Balance7_200YA itself is in _labStartMode, so
            /// IsAutoLineStartMode is false for it.
            /// </summary>
            TestMaster_Balance7_200YA = 30,
            /// <summary>
            /// In _labStartMode and also in _isM2. IsM2 returns true for this mode while
            /// IsAutoLineStartMode returns false, which shows that project membership does not
            /// imply auto-line handling.
            /// </summary>
            M2Standard = 31,
            M2Logistics = 32,
            FreeRunMode = 33,
            BYDDCIR = 34,
            /// <summary>
            /// NORMAL (35), normal (1229) and Normal (1241) differ only in letter case. C# names
            /// are case-sensitive, so they are three distinct values. A case-insensitive comparison
            /// of Text output could not tell them apart. NORMAL and Normal are listed in
            /// _labStartMode; normal is not.
            /// </summary>
            NORMAL = 35,
            /// <summary>
            /// Chinese characters are ordinary C# identifier letters. Text returns the name exactly
            /// as declared, so any comparison of stored text against it must use the same
            /// characters.
            /// </summary>
            NG扫描枪ZDSK = 36,
            E5XCPRS = 37,
            云平台Z = 38,
            /// <summary>
            /// QuavilorBCPF and QuavilorBCP below are both in _isQuavilor and in _labStartMode.
            /// IsQuavilor is true and IsAutoLineStartMode is false for each of them.
            /// </summary>
            QuavilorBCPF = 39,
            QuavilorBCP = 40,
            MBPackBat = 41,
            /// <summary>
            /// Values 42 and 43 have no names. (StartMode)42 passes IsAutoLineStartMode because it
            /// is non-zero and cannot appear in the set of named lab modes.
            /// </summary>
            LorviNo_Clam = 44,
            LorviNo_Package = 45,
            QuabeDor_PackBat = 46,
            LorviNo_Package_Merry = 47,
            QuabeDor_Addr = 48,
            LorviNo_Package_Merry_BarcodePre = 49,
            LorviNo_Package_Merry_Barcode = 50,
            QuabeDor_PackBat_NET = 51,
            /// <summary>QuabeDor 二次容量(备注里带测试名称、工位号和容量判定参数)</summary>
            SecondCapacity = 2094,
            /// <summary>
            /// Declared after SecondCapacity but numbered 52, which continues from
            /// QuabeDor_PackBat_NET = 51. A member's value comes only from its own initializer, so
            /// the order of declaration decides nothing, and SecondCapacity keeps 2094 wherever it
            /// stands.
            /// </summary>
            autoline = 52,
            /// <summary>
            /// Not listed in _labStartMode, so IsAutoLineStartMode(autonolineQueue) returns true.
            /// The result comes from table membership, not from the wording of the name.
            /// </summary>
            autonolineQueue = 53,
            /// <summary>
            /// The value 54 is skipped.
            /// </summary>
            AutoStartLogin = 55,
            /// <summary>
            /// AutoLine_Solar_Fix_MB and AutoLine_Solar_Fix are both listed in _labStartMode, so
            /// IsAutoLineStartMode is false for both despite the wording of their names. Only the
            /// table decides.
            /// </summary>
            AutoLine_Solar_Fix_MB = 56,
            AutoLine_Solar_Fix = 57,
            MB_Start_HW_DS = 58,
            MB_ScanBarcodeStart_HW_DS = 59,
            /// <summary>
            /// Values 60 and 61 are unnamed. A cast of either is treated as auto-line by
            /// IsAutoLineStartMode.
            /// </summary>
            万润使用MB启动保证前一步简单工步 = 62,
            MB_MulChlScasnBarcAPI_GARDELIX = 63,
            MB扫码启动 = 64,
            /// <summary>
            /// The value 65 is skipped.
            /// </summary>
            新能泽登测内阻扫码启动 = 66,
            赛格Boots扫码启动 = 67,
            /// <summary>
            /// Values 68 and 69 are skipped.
            /// </summary>
            光大汇成扫码启动 = 70,
            OutBarcode = 71,
            Mode_chroma17 = 72,
            /// <summary>
            /// Values 73 and 74 have no names.
            /// </summary>
            PartProcess = 75,
            /// <summary>
            /// Values 76 and 77 are skipped. AWLT_Form is in _labStartMode and in _isForm, so
            /// IsForm is true and IsAutoLineStartMode is false for it. AWLT_Cap, the next member,
            /// is correspondingly in _isCap.
            /// </summary>
            AWLT_Form = 78,
            AWLT_Cap = 79,
            /// <summary>
            /// The value 80 is skipped.
            /// </summary>
            FATP = 81,
            EVE_AU = 82,
            MR_PACK = 83,
            BelvaRix = 84,
            J_Simu = 85,
            /// <summary>
            /// The value 86 is skipped.
            /// </summary>
            Storage = 87,
            /// <summary>
            /// The six values 88 through 93 have no names. Each of them gives "88", "89" and so on
            /// from Text, and true from IsAutoLineStartMode.
            /// </summary>
            NoBarcodeScanning = 94,
            /// <summary>
            /// The value 95 is skipped.
            /// </summary>
            COW_COM2_ELTENO_Shell = 96,
            /// <summary>
            /// The value 97 is skipped. DS_CloudStep (98), DS_CloudStepConfig (194) and
            /// DS_CloudStepNoLimitMinStepTime (196) are three different values, and all are in
            /// _labStartMode.
            /// </summary>
            DS_CloudStep = 98,
            /// <summary>
            /// Values 99 and 100 are skipped.
            /// </summary>
            CALDATIA_ARUBA_WEBSERVICE = 101,
            /// <summary>
            /// The value 102 is skipped.
            /// </summary>
            NEW_STARTMODE = 103,
            /// <summary>
            /// The value 104 is skipped. QUAVILOR_TIANJIN is in _isQuavilor as well as
            /// _labStartMode.
            /// </summary>
            QUAVILOR_TIANJIN = 105,
            GPU_KUNSHAN = 106,
            /// <summary>
            /// Values 107 and 108 are skipped.
            /// </summary>
            NORRATEC_CONTROLLER_JSON_STANDARD = 109,
            /// <summary>
            /// The value 110 is skipped.
            /// </summary>
            FCT = 111,
            /// <summary>
            /// The five values 112 through 116 have no names.
            /// </summary>
            SNAP = 117,
            FCT_FANGZHOU = 118,
            MOCK_CTRL_TEST = 119,
            /// <summary>
            /// The value 120 is skipped. FORMATION_DIVISION is in _isForm and in _labStartMode.
            /// </summary>
            FORMATION_DIVISION = 121,
            /// <summary>
            /// In _isCap and in _labStartMode, so IsCap is true and IsAutoLineStartMode is false.
            /// </summary>
            CAPACITY_DIVISION = 122,
            /// <summary>
            /// The value 123 is skipped. MiniCellNormal is in _isAutoLineChlConfigWholeFixture and
            /// also in _labStartMode: IsAutoLineChlConfigWholeFixture is true while
            /// IsAutoLineStartMode is false.
            /// </summary>
            MiniCellNormal = 124,
            LG335 = 125,
            Quavilor210 = 126,
            Form10PPM = 127,
            /// <summary>
            /// Values 128 to 130 are skipped.
            /// </summary>
            Form10PPMReform = 131,
            Cap10PPM = 132,
            /// <summary>
            /// Values 133 to 135 are skipped.
            /// </summary>
            Soc10PPM = 136,
            Dcr10PPM = 137,
            /// <summary>
            /// The value 138 is skipped.
            /// </summary>
            DcrSoc10PPM = 139,
            /// <summary>
            /// Values 140 and 141 are skipped. DcrSoc10PPMAuto is in _is10PPM, _is10PPMLogistics
            /// and _labStartMode, so Is10PPMLogistics is true while IsAutoLineStartMode is false.
            /// </summary>
            DcrSoc10PPMAuto = 142,
            DcrSoc10PPMAutoSub = 143,
            M2AuForm = 144,
            /// <summary>
            /// The value 145 is skipped.
            /// </summary>
            N2_8CH_CAP = 146,
            /// <summary>
            /// The seven values 147 through 153 have no names.
            /// </summary>
            N2_8CH_DCIR = 154,
            M2AuCap = 155,
            /// <summary>
            /// The value 156 is skipped.
            /// </summary>
            M2AuDcr = 157,
            /// <summary>
            /// The value 158, the last number in the list at the top of the enum, is skipped here.
            /// </summary>
            N2_8CH = 159,
            L52_64CH = 160,
            L52_64CH_LG = 161,
            SHOUTING = 162,
            SHOUTING_TFE = 163,
            /// <summary>
            /// A C# identifier cannot start with a digit, hence the leading underscore. Text
            /// returns "_3PT_Cap" with the underscore included.
            /// </summary>
            _3PT_Cap = 164,
            /// <summary>
            /// In _isForm and _labStartMode.
            /// </summary>
            _3PT_Form = 165,
            stf_form = 166,
            TSC132 = 167,
            TSC432 = 168,
            ToShanWangFormConfig = 169,
            KbForm = 170,
            PxQaForm = 171,
            PriralorDcr8Ch2000Ma = 172,
            /// <summary>
            /// Belongs to _isFTW, _isForm and _labStartMode at once, so IsFTW and IsForm are both
            /// true for it.
            /// </summary>
            FTW_Form = 173,
            FTW_Cap = 174,
            FTW_Soc = 175,
            PriralorDcr256Ch2000Ma = 176,
            XWD_DCR_256ch = 177,
            WXHanForm = 178,
            /// <summary>
            /// Belongs to _isWX, _isCap and _labStartMode.
            /// </summary>
            WXHanCap = 179,
            WXJTForm = 180,
            WXJTCap = 181,
            MiniCell256 = 182,
            WXDCIRForm = 183,
            ZKHN_DCR_64CH_Form = 184,
            Inquire_433_Procedure_Form = 185,
            /// <summary>
            /// IsQHAutoProject, IsQHAutoProject_Cap and IsCap all return true for this mode, and
            /// IsAutoLineStartMode returns false because it is in _labStartMode.
            /// </summary>
            QHAutCap = 186,
            QHAutForm = 187,
            QHManualCap = 188,
            JNDCRForm = 189,
            XJTN = 190,
            DS = 191,
            AUTO_SHOUTING_TFE = 192,
            DFD_DCR_2CH = 193,
            DS_CloudStepConfig = 194,
            /// <summary>
            /// The most widely grouped mode here. It is in _isQHAutoProject, _isQHAutoProject_SY,
            /// _isQHAutoProject_Form, _isQHAutoProject_Cap, _isCap and _isForm, so six predicates
            /// return true. It is also in _labStartMode, so IsAutoLineStartMode returns false. Code
            /// that branches on IsCap before IsForm handles it differently from code that checks
            /// IsForm first.
            /// </summary>
            QHSYCapForm = 195,
            DS_CloudStepNoLimitMinStepTime = 196,
            JQDCIRForm = 197,
            PIEF2_6_MES = 198,
            MLForm = 199,
            /// <summary>
            /// In _isC2AutoProject, _isForm and _labStartMode.
            /// </summary>
            C2_8CH_Form = 200,
            C2_8CH_Cap = 201,
            XWD_DCR_112ch_1000mA = 202,
            DALRONO_DCR_256ch_1000mA = 203,
            C2_8CH_General_OCV = 204,
            PIEF_5_144ch_PowerBox = 205,
            PIEF_5_112ch_5_128ch = 206,
            PIEF_5_112ch_5_128ch_MES = 207,
            PIEF_2_6 = 208,
            AHLS_Soft_Form = 209,
            AHLS_Soft_Cap = 210,
            AHLS_Shell_Form = 211,
            AHLS_Shell_Cap = 212,
            DS_JMYW = 213,
            MSGNFormation = 214,
            AutoCg = 215,
            AHLS_FOR_LAB = 216,
            HLNY_OCV_712_TEXT = 217,
            MiniCell440 = 218,
            MiniCellMTW = 219,
            WX_DCR_1CH = 220,
            QHSYFormCap = 221,
            HX4_DCR_256CH_1200MA = 222,
            WX_JT_DCIR_16CH = 223,
            CC_1200MA_DCIR_256CH = 224,
            M6R_DCIR_64CH_1000MA = 225,
            PMD2_64CH_4200MA_2000PPS = 226,
            MTW_DCIR_16CH_5 = 227,
            LX_DCIR_256CH_1000MA_1000PPS = 228,
            TMH_Soft_TestConfig = 229,
            WTT_Soft_Test = 230,
            HNSS_OCV_Test = 231,
            KXForm = 232,
            KXCap = 233,
            KXDCIR = 234,
            /// <summary>
            /// WH_LT (235), WH_LT_Auto_Form (267), InterfaceWH_LT_Auto (397), WH_LT_Auto (461),
            /// WH_LT_AutoStart (528) and StartModeWH_LT_Auto (685) are six distinct values. Of
            /// these, only WH_LT and WH_LT_Auto_Form are in _labStartMode.
            /// </summary>
            WH_LT = 235,
            TJ_Space_OCV = 236,
            TJ_Space_DCR = 237,
            C_LabApi = 238,
            PRIRALOR_DCIR_SOFT = 239,
            PRIRALOR_Form = 240,
            PRIRALOR_Cap = 241,
            HZHP_DCR_144CH_1000MA_1000PPS = 242,
            GLST_DCIR = 243,
            T_Cell600 = 244,
            CTE = 245,
            DESAI = 246,
            DALRONO64_DCR = 247,
            GARDELIX = 248,
            DALRONO_SHORTING = 249,
            SZHX_720 = 250,
            DZDS_DCIR = 251,
            DZDS_CAP = 252,
            ELTENO_HF_SHELL_FORM = 253,
            ELTENO_HF_SHELL_CAP = 254,
            ELTENO_HF_SOFT_CAP = 255,
            PIEF_ABT = 256,
            XJTN_SORTING = 257,
            MINIWXPACK_DCIR = 258,
            XNZD_DCIR = 259,
            XP_CYC_FORM_256CH = 260,
            C100_MTW = 261,
            HZ_SX = 262,
            DS_Lab = 263,
            DGSJ_DCR = 264,
            JS_WLD = 265,
            HC_FORM = 266,
            WH_LT_Auto_Form = 267,
            AWLT_DC = 268,
            AWLT_DCIR = 269,
            GARRIVAN_Auto = 270,
            XAS_FIRE = 271,
            SOLDENEX = 272,
            login_cyvonorMySQL = 273,
            SEQ_CH = 274,
            SERVER_CLOUD = 275,
            SERVER_LOCAL = 276,
            SEVER_9SERIES = 277,
            SERVER_NORMAL = 278,
            WCF = 279,
            SimpleMode = 280,
            AutoStart = 281,
            Solvetix432 = 282,
            QHAutoLine1 = 283,
            GYAutoLine2 = 284,
            QHAutoPack = 285,
            LYAutoLine3 = 286,
            DeviceConfigAssist = 287,
            SAIIIAutoLine = 288,
            TestRobot = 289,
            EMSCellHostMMI = 290,
            DeviceMonitor = 291,
            PackPTAutoLine = 292,
            GalraLinAutoLine = 293,
            电芯安全入柜 = 294,
            含印字 = 295,
            校准机和老化机同线 = 296,
            校准气动台 = 297,
            PHEV抽气柜 = 298,
            FKY老化架电芯移载区 = 299,
            FKY老化门架直通库 = 300,
            FKY老化二楼直通库 = 301,
            FKY扫码机构 = 302,
            wangxian = 303,
            quyang = 304,
            LAB_ZJ = 305,
            PelleLio = 306,
            DalmeTec = 307,
            CyleVex_Power = 308,
            Belvator_Power = 309,
            CoreF001_Jallalia2 = 310,
            CoreF001_Jallalia1 = 311,
            SollavoNormal18650 = 312,
            ScanUpTrance = 313,
            ChlUpAPI = 314,
            LAB_Email = 315,
            DALRONO_Shorting = 316,
            SharpPCM = 317,
            DeviceMove = 318,
            DeviceMove2 = 319,
            DeviceMove3 = 320,
            DeviceMove4 = 321,
            NoFixMode = 322,
            ChlMapSaveAll = 323,
            BATTERY = 324,
            QUAVILOR_ESS = 325,
            POUCH_MINI = 326,
            CCMTB_CELL = 327,
            GRIPPER_3GRADE = 328,
            MES_f06 = 329,
            FreeFormation = 330,
            CloudStep = 331,
            /// <summary>
            /// smUndefine is in _labStartMode, while Undefine (1367) is not. The two give opposite
            /// results from IsAutoLineStartMode.
            /// </summary>
            smUndefine = 332,
            NotStart = 333,
            OldLeft = 334,
            SingleLeft = 335,
            SingleRight = 336,
            BothSingle = 337,
            NIMHBattery = 338,
            用户程序 = 339,
            嵌入界面 = 340,
            URL = 341,
            Stay = 342,
            SemiAutoStay = 343,
            Single = 344,
            Equip = 345,
            HySecM = 346,
            Synerix = 347,
            DHC = 348,
            YH_CCCV = 349,
            BIS_Shenzhen = 350,
            KYC_XYD_BIS = 351,
            Gree = 352,
            JBT_MODEL_SEPERATECTH = 353,
            Cylatro = 354,
            SeperateChl_LanbetecLine = 355,
            BIS_ESS_Normezo = 356,
            XUP_GUANGYUAN = 357,
            BIS_HYDZ_D = 358,
            KYC_XYD = 359,
            OutSieveCar = 360,
            SYS_786I = 361,
            SYS_TESMA = 362,
            SYS_RefreshPoint = 363,
            SYS_PTC = 364,
            SYS_THREEGORGES = 365,
            SYS_VALUECOP = 366,
            SYS_TJ_ACIMP = 367,
            SYS_CASLONG = 368,
            SYS_CSS_SSL = 369,
            SYS_2N = 370,
            SYS_aCycle = 371,
            SYS_CXTC1b = 372,
            SYS_MJ = 373,
            SYS_STARCHARGE = 374,
            SYS_PTCFORMED = 375,
            SYS_HT_PIDFORMED = 376,
            SYS_THREEGORGESFORMED = 377,
            SYS_SALEGIFORMED = 378,
            SYS_URIPIDFORMED = 379,
            LiquidesSecondaryPro = 380,
            LiquidTechnologyLIM48 = 381,
            LiquidSecondGrade = 382,
            INR18650LM32 = 383,
            SingleStepWorkStepNoDev = 384,
            ChemicalMachineProcess = 385,
            LithiumPolymerLpd = 386,
            LithiumPolymerWM8QMC24H = 387,
            LinaModel = 388,
            LithiumPolymerLpdLongStop = 389,
            dcrThreeVolHX4 = 390,
            GXReducedResistance = 391,
            GXReducedResistanceNoDev = 392,
            InterfaceCapMatchVol = 393,
            Datasilk10PPM = 394,
            InterfaceCapMatchWatt = 395,
            version22OcvRetInterfaceDZDS = 396,
            InterfaceWH_LT_Auto = 397,
            WELNOTRO = 398,
            PRIVIVEL = 399,
            卷绕模式 = 400,
            成组模式 = 401,
            AutoLineFireAlarm_PrivoFen = 402,
            AutoLineFireAlarm_CymeLia = 403,
            AutoLineFireAlarm_TalraRa10msjt = 404,
            AutoLineFireAlarm_HY_Spray_1230 = 405,
            SINGLE_AND_CAPACITY = 406,
            SIGLE_LINE_HIS = 407,
            MULTIFUNCTIONAL_LINE = 408,
            DOUBLE_LINE = 409,
            MULTI_BTS4008M = 410,
            DCR摇摆机_3点扫描 = 411,
            /// <summary>
            /// The name mixes Chinese and Cyrillic letters. Text returns it exactly as declared, so
            /// any text compared with it must contain the same characters.
            /// </summary>
            小капDCR内阻自动判定 = 412,
            无线通信自动测试 = 413,
            光伏电池片分选机 = 414,
            DCR多倍率PC检测 = 415,
            DCIR摇摆机 = 416,
            DCIR摇摆机_3点扫描 = 417,
            DCR下料多倍率 = 418,
            DCR3位下料PC检测 = 419,
            DCR多倍率4点_PC系统 = 420,
            DCR_HN_J7_产线 = 421,
            小卡容DCR机型 = 422,
            /// <summary>
            /// Like 小капDCR内阻自动判定, this name contains Cyrillic letters. It is a separate value
            /// (423) from 小卡容DCR机型 (422), whose name uses Chinese characters in the same place.
            /// </summary>
            小кап内阻自动分选机 = 423,
            DCR放电内阻机型 = 424,
            DCR放电内阻机型112 = 425,
            消费类DCR放电内阻机型 = 426,
            出货成品检测 = 427,
            出货成品检测2 = 428,
            容量检测机 = 429,
            消费类容量检测机 = 430,
            消费类功能上架机 = 431,
            储能产线上架 = 432,
            电池检测机 = 433,
            储能力神阻抗设备 = 434,
            储能力神放电设备 = 435,
            储能力神充电设备 = 436,
            消费类轨道阻抗 = 437,
            消费类轨道化成 = 438,
            消费类轨道DCR = 439,
            车载侦同产线 = 440,
            动力3D产线 = 441,
            动力DCR松装机 = 442,
            电工设备DCR产线 = 443,
            劲哥一生一世 = 444,
            CTE高速膨胀产线 = 445,
            新能源大巴自动线高速膨胀 = 446,
            line = 447,
            line2 = 448,
            line3 = 449,
            line4 = 450,
            line5 = 451,
            line6 = 452,
            line7 = 453,
            line8 = 454,
            line9 = 455,
            line10 = 456,
            line11 = 457,
            DCRModel = 458,
            WH_LT_Test = 459,
            SOVH = 460,
            /// <summary>
            /// Not in _labStartMode and in no project table, so IsAutoLineStartMode is true for it
            /// and every other predicate is false.
            /// </summary>
            WH_LT_Auto = 461,
            Only_DischargeCapacity = 462,
            FireDischargeWithDcrType = 463,
            PreCharge = 464,
            PreDisCharge = 465,
            MELRETOR_1000V = 466,
            AUDIO = 467,
            IT_FAI = 468,
            SZ_ROUND_LINE = 469,
            DIS_CHARGE_FAI = 470,
            FRONT_SX = 471,
            RTMS_CLASS_PRO = 472,
            SYNEVIK_GROUP = 473,
            Detailed = 474,
            HUBEI_LONGHU = 475,
            JIANGSU_VST = 476,
            ATL_NORMAL_AllInOne_PELDARA = 477,
            BRIVONIA_LIGHTING = 478,
            QH_BRADETO_START = 479,
            M2010A_DXLMES = 480,
            KEY_100 = 481,
            Aging_53 = 482,
            DCIR = 483,
            RALMENIA = 484,
            BEIJING443 = 485,
            M1701B_CAPACITY = 486,
            PRIRALOR_N1C = 487,
            Powder = 488,
            M2020A_CAPACITY = 489,
            K2AKAIMA = 490,
            M1701A_DIR = 491,
            Aging_51_MES = 492,
            Aging_51 = 493,
            LGC_CALDATIA = 494,
            LG_AGING_STB = 495,
            BIS_AUTO = 496,
            QH_COIN_WUXI = 497,
            QH_TRANSPOSE_WUXI = 498,
            QH_AUTO_SORTING_PRIDAVIK = 499,
            QH_ALVINO_WUXI = 500,
            QH_AUTO_SORTING_WENXIAN = 501,
            DORLEVEL_RECOVERABLE = 502,
            DORLEVEL_LOWVOL = 503,
            DORLEVEL_WING = 504,
            SOLBEZA_POWER = 505,
            KUAISU_400AH = 506,
            DALBERA_FCI_2 = 507,
            DALBERA_FCI_3 = 508,
            BP_SIZE_HBJS = 509,
            GA_INSPECT = 510,
            Aging_Curves = 511,
            GA_CAPACITY = 512,
            SZLG = 513,
            DG_SMART_LOGISTIC = 514,
            BIS_FT = 515,
            BP_SIZE = 516,
            M2010C_CAPACITY = 517,
            SV_CB_LINE = 518,
            SZ_COIN_LINE = 519,
            XJTNColorType2Start = 520,
            ST_M2OKStart = 521,
            L52Start = 522,
            L80Start = 523,
            L90Start = 524,
            L52_309_Start = 525,
            ST_C2DaYuanT_OkStart = 526,
            L52BStart = 527,
            WH_LT_AutoStart = 528,
            S91Start = 529,
            L91Start = 530,
            C2DaYuanStart = 531,
            PRILETIX130Start = 532,
            C2AJZStart = 533,
            QH_C2BStart = 534,
            S80Start = 535,
            S81Start = 536,
            M2OKStart = 537,
            PowerOnlyStart = 538,
            BPC_L350Start = 539,
            CBLStart = 540,
            NewWellStart = 541,
            HenStart = 542,
            SHLDStart = 543,
            MCStart = 544,
            BackupCStart = 545,
            AldetorCoverNanjingNW_L52 = 546,
            AldetorCoverNanjingNW_C2 = 547,
            AldetorCoverNanjingEG_Switch = 548,
            AldetorCoverNanjingNW_Switch = 549,
            Disa = 550,
            LineAndGroupIndep = 551,
            LineAndGroupIndep1 = 552,
            advanced = 553,
            withSpecialIO = 554,
            温度 = 555,
            柱状 = 556,
            温度8合一 = 557,
            阻容_10PPM_A = 558,
            阻容_100PPM = 559,
            阻容_10PPM_B = 560,
            LG_10PPM = 561,
            阻容_10PPM_B_Std = 562,
            阻容_10PPM_B_Only = 563,
            比亚迪用阻容_10PPM = 564,
            LG_100PPM = 565,
            IC_工控机老化机 = 566,
            定容 = 567,
            TFT显示屏 = 568,
            夹层老化机_10PPM = 569,
            D17_PET_倍福SCARA = 570,
            CATL_A24_Au电芯 = 571,
            CATL_LF12_A32卷绕 = 572,
            IC_BMS = 573,
            软包来料 = 574,
            TFT清洁度检查机 = 575,
            配对_IC_D = 576,
            IC配对_B固定治具配对机 = 577,
            CATL模拟破坏性测试设备 = 578,
            切叠研发机_自动 = 579,
            配对大组件_插针机 = 580,
            IC卷芯外形全检机 = 581,
            CATL_XRAY检测 = 582,
            CATL_自动线 = 583,
            自动涂胶贴胶一体机_电芯上料 = 584,
            自动涂胶贴胶一体机_电芯下料 = 585,
            比亚迪极性检测硬包 = 586,
            IC_通常机 = 587,
            承载厚度缺陷检测机 = 588,
            鹏辉外观_ADC测试机 = 589,
            防盖机构装配机_胜利 = 590,
            比亚迪极性检测 = 591,
            OQC_IROCV = 592,
            OQC_Rcheck = 593,
            /// <summary>
            /// One of the nine members of _isBisProj, together with BIS_N, BISAging and the
            /// BIS_-prefixed modes listed there.
            /// </summary>
            BIS = 594,
            BIS_N = 595,
            WX = 596,
            M = 597,
            SEC_IROCV = 598,
            SEC_Tray = 599,
            SEC_Stay = 600,
            WX352_Robot_Stay = 601,
            WX352Q = 602,
            WX352Q2 = 603,
            Atl352 = 604,
            hy352_1 = 605,
            WX762 = 606,
            WXR4SAP = 607,
            ATL3 = 608,
            AgingGrade = 609,
            FormationGrade = 610,
            FormationAndCapaGrade = 611,
            CusTime = 612,
            CusTimeGrade = 613,
            OnOffTest = 614,
            IRTest = 615,
            ContaminationGrade = 616,
            StartModeCap001 = 617,
            StartModeCap002 = 618,
            Normal1PPM = 619,
            WH1 = 620,
            Normal1PPMSoc = 621,
            StartModeDCR_From = 622,
            StartModeDCR_Cap = 623,
            Aging1PPM = 624,
            StartNHQNormalCap = 625,
            StartNHQCutCap = 626,
            StartC2NormalCap = 627,
            StartC2CutCap = 628,
            QH_SYSC_From = 629,
            StartSuper8CHSyCap = 630,
            StartQHAutoCap = 631,
            StartDALRONOAutoCap = 632,
            StartQHManualCap = 633,
            _3PT_NormalCap = 634,
            _3PT_CutCap = 635,
            StartModeKB_PRIRALOR = 636,
            StartModePRIRALOR8Ch = 637,
            StartModeMJYlBbsycx = 638,
            StartModeBltd_Chh_Ly_M = 639,
            StartModeQUAVILOR = 640,
            StartModeKX_Form = 641,
            StartModeKX_Cap = 642,
            StartModePriralor_DCR_Fake = 643,
            StartModeDFD_DCR = 644,
            StartModeJQ_JIBB = 645,
            StartModeML_Fake = 646,
            StartModeML_Cap = 647,
            StartModeHealthCap = 648,
            StartModeHealthFake = 649,
            StartModeM46_Fake = 650,
            StartModeM46_Cap = 651,
            StartModeQYSC = 652,
            StartModeDALRONO256_Fake = 653,
            MiniCell352 = 654,
            MiniCell352ProcessingPosition = 655,
            MiniCell352_ML = 656,
            StartModeJMYWGZ = 657,
            StartModeJMYW_ScCap = 658,
            StartModeJMYW_WXS = 659,
            StartModeLehman = 660,
            StartModeLehmanCap = 661,
            StartModeAgingN2 = 662,
            StartModeDCR_AHLS_AF = 663,
            StartModeJalsatoTrd_AHLS_AF = 664,
            SOC_DEMO = 665,
            StartModeAgingN2_Cap = 666,
            StartModeAHLS_N2ClampSoft = 667,
            StartModeAHLS_N2PumpSoft = 668,
            TFE_Shorting_FAKE = 669,
            StartModeHX1PPM = 670,
            Xjtn_Func_1PPM = 671,
            StartModeKX_1PPM = 672,
            StartModePRIRALOR = 673,
            StartModePRIRALOR_1PPM = 674,
            StartModePRIRALOR_Cap = 675,
            MC1515ProjVoltage1PPM = 676,
            SHORTING = 677,
            MTW_NTY = 678,
            PET180601Y = 679,
            StartModePief144NTest = 680,
            StartModeDALRONO_SCM197 = 681,
            StartModeDALRONO_Shorting = 682,
            StartModeAwlt1PPM = 683,
            StartModeAWLTAging = 684,
            StartModeWH_LT_Auto = 685,
            StartModeShengYao = 686,
            StartModeXASF = 687,
            StartModeDTI = 688,
            StartMode__allAni = 689,
            Voltage1PPM = 690,
            TS_HX_SH_300AHPack = 691,
            StartModeShorting = 692,
            LfpN2Ageing = 693,
            StartModePET180601Y = 694,
            StaticStandMode = 695,
            StaticStandMode_OCVShow = 696,
            StaticStandMode_NoDataMode = 697,
            Whole = 698,
            LastWhole = 699,
            exportPointExcel = 700,
            D3PT = 701,
            More352_2 = 702,
            MiniCell_FenvoLix = 703,
            MiniCell_FenvoLix_Second = 704,
            MiniCell_332_29___SOP2_2_ = 705,
            ALL_NMINICELL352_DCRXMC4_13YP = 706,
            AUTOLINESSC352_LINE_CELL = 707,
            AUTOLINESSC352_COOL = 708,
            AUTOLINE_500 = 709,
            AUTOLINESSC352_FORMCATION = 710,
            AUTOLINE_500S = 711,
            Ifs352 = 712,
            Ifs = 713,
            CCD_Ifs = 714,
            CLC_Ifs = 715,
            TransferFixInFix = 716,
            Cap_Ifs = 717,
            tkdz255 = 718,
            tkdz255_powerfix = 719,
            tk255 = 720,
            tkzwj4 = 721,
            V1200 = 722,
            FlyBetweenCool = 723,
            Cell2Cell = 724,
            TestCellFromKeyence = 725,
            OneZWJSomeFix = 726,
            TestCell = 727,
            CapacityStore = 728,
            RobotLine = 729,
            Aging352 = 730,
            MaAging352 = 731,
            Aging320 = 732,
            L52Aging320 = 733,
            AgingPackage = 734,
            DirectCurrent = 735,
            DCLineVoltage = 736,
            ConventionalAging320NT = 737,
            L52AgingPackage = 738,
            MaFormPackage = 739,
            MaEntry = 740,
            C2MaPackage = 741,
            QHGradation = 742,
            L52VsMaquina = 743,
            MaAdjFormaMiniCell90 = 744,
            MaFinishFormPackage = 745,
            NESTHV = 746,
            OnlyRobot = 747,
            Formac5188 = 748,
            TransferRobot = 749,
            ConventionalFormation302 = 750,
            MULTUSER = 751,
            SingleMergePLC = 752,
            Mefc3000 = 753,
            xjishikongqi = 754,
            singleTph = 755,
            LEP930 = 756,
            ENATEC80 = 757,
            SDD_1C = 758,
            SDDFST = 759,
            FormationChange = 760,
            PatternCut = 761,
            valvobexRHDC = 762,
            valvobexAging = 763,
            valvobexRHDCNEW = 764,
            valvobexMer = 765,
            MTWEEE = 766,
            MTWIMRR = 767,
            TSC132G = 768,
            FTWFP314_2 = 769,
            TJLEAKTEST = 770,
            MCM330 = 771,
            B36 = 772,
            B38 = 773,
            模式107 = 774,
            半成品3段混合6_1 = 775,
            半成品3段自动6_1 = 776,
            中间品3段SOC监控模式 = 777,
            模式111 = 778,
            MCELL化成big = 779,
            ModeBluImp = 780,
            Mcell伏龙芯 = 781,
            SOC后 = 782,
            半成品3段SOC后 = 783,
            温控多路 = 784,
            模式量产监控 = 785,
            模式氮气 = 786,
            模式L52形成老化 = 787,
            模式2C形成老化 = 788,
            模式2C分容监控 = 789,
            模式L52分容监控 = 790,
            模式潜海老化带氮气 = 791,
            模式低温潜海老化半自动 = 792,
            模式潜海分容带氮气 = 793,
            模式低温潜海分容 = 794,
            模式潜海分容不带氮气 = 795,
            短路检测 = 796,
            短路检测TFE = 797,
            模式2C跑台 = 798,
            三复检分容 = 799,
            三复检化成 = 800,
            AHLS半成品段化成 = 801,
            AHLS半成品段化成包絡线 = 802,
            AHLS半成品段分容 = 803,
            库伯监控 = 804,
            法拉化成模式 = 805,
            法拉陈化分容 = 806,
            法拉SOC = 807,
            WX加拿大智航 = 808,
            模式比亚迪老化 = 809,
            模式比亚迪陈化256ch = 810,
            模式WXDCIR自动 = 811,
            模式安耐特DCR自动 = 812,
            模式新嘉拓内阻半自动 = 813,
            模式江汽DCIR自动 = 814,
            短路检测MAUTO = 815,
            OCV电池充放电 = 816,
            电芯化成模式 = 817,
            Flash = 818,
            OCV恒压测试模式 = 819,
            OCV恒流静置模式 = 820,
            胖铝壳模式 = 821,
            模组小循环模式 = 822,
            模式模组胖铝壳分容 = 823,
            模组胖铝壳IMR_ND分容 = 824,
            模组胖铝壳化成 = 825,
            模组胖铝壳DCIR = 826,
            模组胖铝壳OCV = 827,
            模组胖铝壳老化 = 828,
            串消模式 = 829,
            双背靠模式 = 830,
            AHLS软包段化成 = 831,
            AHLS软包段陈化 = 832,
            安耐特软包化成 = 833,
            壳体与外观工序2 = 834,
            壳体与外观工序3 = 835,
            ONLINE融合 = 836,
            cytedor1针棒高速内阻测试 = 837,
            惠旺新裕利自动化2 = 838,
            CC1200 = 839,
            模式M6R测试 = 840,
            模式MTW5_10V = 841,
            欣旺达大圆柱高速混合模式 = 842,
            中迅田自动化 = 843,
            安耐特MTW监控模式 = 844,
            三复检分容2 = 845,
            云升自动化模式 = 846,
            化成房自动化模式 = 847,
            化成房自动化模式修改协议 = 848,
            化成小房设备 = 849,
            芯达通自动化模式 = 850,
            化成房DCIR模式 = 851,
            HXQG150Ah圆柱半自动化_精版 = 852,
            化成房OCV = 853,
            新奥科化成模式 = 854,
            新奥科OCV = 855,
            化成60Ah自动化 = 856,
            汇能微草化成单体 = 857,
            惠州惠朋144CH = 858,
            广蓝圣泰DCIR自动化 = 859,
            DALRONO_156_Scm197Dcir = 860,
            DALRONO_156_Shorting = 861,
            化成房自动化模式1P8S电芯_DALRONO_128Ah = 862,
            大地电气DCIR自动化 = 863,
            新能泽达分容 = 864,
            BSIn化成模式 = 865,
            欣划专用模式 = 866,
            大沟水建内阻自动化 = 867,
            武汉蓝特化成专用模式 = 868,
            武汉蓝特_移栽专用模式 = 869,
            武汉蓝特_存储专用模式 = 870,
            武汉蓝特位移自动测试模式 = 871,
            模式Mini小循环 = 872,
            模式BalanceMini = 873,
            模式Mini在线 = 874,
            _1P4S_Shorting = 875,
            FTW10PPM_oldLittleBox = 876,
            DCH6 = 877,
            DCH6_ERROR = 878,
            M1_D1 = 879,
            DCM1_LittleBox = 880,
            U4 = 881,
            U3 = 882,
            TE = 883,
            L5_2 = 884,
            C2_Form = 885,
            C2_Cap = 886,
            L5_2C_CAP = 887,
            SpeedQH_Device = 888,
            Qh_Device_Cap = 889,
            Qh_Device_Cap_Only = 890,
            Qh_Device_Cap_NEW = 891,
            Qh_Device_Cap_Manual = 892,
            MiniCellShorting = 893,
            SHORTING_TFE = 894,
            C2_General = 895,
            STF10PPM = 896,
            STF10PPM_10A_LOW = 897,
            TSC806pcs_2C = 898,
            TSC428pcs_2C = 899,
            CAP_3PT = 900,
            FORM_3PT = 901,
            DCH6_PO_Shell_Form = 902,
            DCH6_Soft_Pack = 903,
            DCH6_PO_SHELL_CAP = 904,
            TSC106pcs_0B04E10 = 905,
            DCH6_1 = 906,
            FTW10PPM = 907,
            FTW10PPM_CAP = 908,
            FTW10PPM_SOC = 909,
            PriralorDcr256ch_TK_T_UNSHORTING = 910,
            PriralorDcr256ch_TK_T = 911,
            DCIR256ch_SHM = 912,
            DCIR256ch_SHM_JC = 913,
            DCIRJN_4Local = 914,
            DCIRXJTN = 915,
            JQDcir = 916,
            MiniCellShortingTKAuto = 917,
            MINI_SHORTING = 918,
            PIEF2_6 = 919,
            MES_PIEF2_6 = 920,
            PIEF_128ch = 921,
            DCIR_112ch_PIEF = 922,
            DCIR112chML = 923,
            ShortingML = 924,
            ML_DCIR_112ch_VI = 925,
            ML_16chDCIR_288pcs = 926,
            ML_ShortCitCut = 927,
            MLDcir552ch = 928,
            ML16chDcirManual288pcs = 929,
            MLFormingBreakSmallpipe = 930,
            XWD_112ch = 931,
            DALRONO544ch_DCIR = 932,
            AHLS2D_TK = 933,
            AHLS_20pcs_DCIR = 934,
            AHLS_6_pouch = 935,
            JMYW_Soft_Pack_DCIR = 936,
            JMYW_Shell_DCIR = 937,
            JMYW_14_Lamination_Three_Two_DCIR = 938,
            DCIR1Local = 939,
            DcirSwitch = 940,
            MTW_5_10_Replace = 941,
            T_Cell = 942,
            Cell_Check_Box = 943,
            MiniMtwOffline = 944,
            DCIR112CH_ATMH = 945,
            DCIR112CH_ATMH2 = 946,
            DCIR112CH_ATMH3 = 947,
            DCIR112CH_ATMH4 = 948,
            PriralorDcirATMH2B2 = 949,
            DCIR_112_ATMH_Form = 950,
            DCIR_112_ASMH_Form2 = 951,
            DCIR58chTrayShell = 952,
            ShortingELTENOShell = 953,
            PriralorDcirSH = 954,
            H4_94_KB = 955,
            CC1200_DCIR_Shorting = 956,
            DALRONO_SCM166 = 957,
            DZDS_DCIR_KB = 958,
            XNZD_88_DCIR = 959,
            XP_FORM = 960,
            HZSX = 961,
            DGSJ_DCIR = 962,
            WHLT_Form = 963,
            AWLT_Auto_Water = 964,
            AWLT_Auto_Water_2 = 965,
            WHLT_AUTO = 966,
            MiniCell_XG = 967,
            Space_CZ_SD = 968,
            Space_CZ_LCELL = 969,
            SPACE_ST = 970,
            X_RD = 971,
            X_RD_Intermit = 972,
            Space_TM_AU = 973,
            CPT_MiniCell_C3_6_1 = 974,
            CPT_MiniCell_C3_6_1_New = 975,
            FT_LINE_TCL_M3_AU = 976,
            Etest_Bluebat = 977,
            Etest_Blue = 978,
            Etest_TestC = 979,
            Etest_BluePTB_CaliSfot = 980,
            EtestBluePTB_Sfot = 981,
            CPT_MiniCell_C3_PIE = 982,
            CPT_MiniCell_C3_PIE_1_2 = 983,
            CPT_MiniCell_C3_6 = 984,
            MiniCell_DF_Normal = 985,
            MiniCell_YS_YY = 986,
            LG_PXQ = 987,
            MiniCell_DF_DCR = 988,
            MiniCell_YS_AP_SecondPoints = 989,
            MiniCell_YS_YY_PressTest = 990,
            MiniCell_DF_DCR_CH2 = 991,
            MiniCell_DF_SJ = 992,
            DF_SP_PH = 993,
            BTS2000_5_MES = 994,
            BTS2000_6_MES = 995,
            Etest_DCR_FT = 996,
            Etest_G = 997,
            MiniCell_YS_HPBD_MES = 998,
            MiniCell_SYD = 999,
            MiniCell_CPT_RD = 1000,
            MiniCell_CPT_SD = 1001,
            MiniCell_YS_HPBD = 1002,
            SPACE_5_2_ABT = 1003,
            zenvator = 1004,
            zenravel = 1005,
            MiniCell_N2 = 1006,
            光华MiniCell氮柜 = 1007,
            MiniCell_TFE柜 = 1008,
            MiniTFE = 1009,
            MiniCell_A216_RWD真空箱 = 1010,
            MiniCell_A216_HBH真空箱 = 1011,
            MiniCell_A216_HBZ真空箱 = 1012,
            MiniCell_A216_SWX真空箱 = 1013,
            MiniCell_A215X_PelmeVik真空箱 = 1014,
            MiniCell_ERD真空箱 = 1015,
            MiniCell_ERRD真空箱 = 1016,
            MiniCell_ERRD真空箱_连续烘烤 = 1017,
            MiniCell_A114真空箱 = 1018,
            MiniCell_A216_HBH_6架真空箱 = 1019,
            MiniCell_A216_HBH_8架真空箱 = 1020,
            MiniCell_21700_LDD_6架真空箱 = 1021,
            MiniCell_21700_LDD_8架真空箱 = 1022,
            MiniCell_SEC52YR_VACCUM = 1023,
            MiniCell_FaultCheck = 1024,
            AWLNBOX = 1025,
            MultipleLayerDryingRoomAutoLine = 1026,
            PouchCellMerryFormationLine = 1027,
            PouchCellFormationNCellLine = 1028,
            PouchCellFormationGhail = 1029,
            PouchCellGroupPackingLine = 1030,
            PouchCellYZDryFilling = 1031,
            PouchCellCCM3Formation = 1032,
            PouchCellGenericFormationLine = 1033,
            PouchCellCCM4Formation = 1034,
            PouchCellCCM5Formation = 1035,
            SchottkyPouchFormation = 1036,
            PouchCellMerryFormationLine1HeFirstSau = 1037,
            PouchCellMerryDryLine = 1038,
            MacCoreAutoLine = 1039,
            横河_10000CV_VF_BOX = 1040,
            nordarex_DALRONO = 1041,
            杰成_长沙_ConformalTest = 1042,
            微宏_南京_ConformalTest = 1043,
            torsaza_消防_DALRONO = 1044,
            torsaza_消防_DALRONO_BarcodeManualHD = 1045,
            UDL = 1046,
            MTW_UV = 1047,
            MTW_RGB = 1048,
            TSC_132 = 1049,
            TSC_432 = 1050,
            UDL_V2 = 1051,
            AUTO_100HZ = 1052,
            THREE_PT_B = 1053,
            THREE_PT_A = 1054,
            FTW = 1055,
            CAVITY = 1056,
            /// <summary>
            /// The only member of _isPlus, so IsPlus is true for this value and for no other. It is
            /// absent from _labStartMode, so IsAutoLineStartMode is also true for it.
            /// </summary>
            CG = 1057,
            VeldeFen_SellaVik_Normal = 1058,
            VeldeFen_Cal352 = 1059,
            VeldeFen_SellaVik_Cal_Normal = 1060,
            VeldeFenSingle = 1061,
            VeldeFen_SellaVik_GalreZo = 1062,
            Mini_4_4_0 = 1063,
            FourFloorZ = 1064,
            MTW_One20 = 1065,
            TW_Weld = 1066,
            TW_Space = 1067,
            PIEOneZwj = 1068,
            ManualBarcode = 1069,
            LR6_2 = 1070,
            LR6_61 = 1071,
            LR6_3 = 1072,
            LR6_41 = 1073,
            Ecube = 1074,
            SmartFire = 1075,
            EVinCube = 1076,
            PCBinCube = 1077,
            VoltageAges = 1078,
            J54V_VoltageAging = 1079,
            VoltageAging5633V = 1080,
            SoftWINB = 1081,
            SoftWINbmw = 1082,
            SoftWINBped = 1083,
            SoftWINC = 1084,
            SoftWINF = 1085,
            SoftWINJ = 1086,
            WH_MW_CMB = 1087,
            PRIRALOR_B83_SecTray = 1088,
            PRIRALOR_B90_PochMachine = 1089,
            PYLON_3Temp = 1090,
            NPsingle = 1091,
            NPNegative = 1092,
            FTFWnor = 1093,
            FTFWblock = 1094,
            FGFWnor = 1095,
            FGFW = 1096,
            FTG_FTS = 1097,
            FC = 1098,
            FTG = 1099,
            FCsingle = 1100,
            FTGTGSecond = 1101,
            EPsingle = 1102,
            EP = 1103,
            NPneg = 1104,
            NPpre = 1105,
            NPAC = 1106,
            NPmaszor = 1107,
            FEP = 1108,
            MEP = 1109,
            M3sEP = 1110,
            MEPs = 1111,
            MEPp = 1112,
            RNPs = 1113,
            TNPss = 1114,
            LM1ST = 1115,
            NP25LMST = 1116,
            NPBarNegative = 1117,
            NPBarPrimaryPrecise = 1118,
            NPBarOperation = 1119,
            DSw = 1120,
            FDP = 1121,
            MDPs = 1122,
            MDPcu = 1123,
            MDPc = 1124,
            Eagle = 1125,
            Graphene = 1126,
            MDP2pouchc = 1127,
            CF = 1128,
            MP = 1129,
            CA = 1130,
            EPcom = 1131,
            Altitude = 1132,
            /// <summary>
            /// Although named none, this is value 1133, not 0. It is not NOT_SET_START_MODE and not
            /// in _labStartMode, so IsAutoLineStartMode returns true for it.
            /// </summary>
            none = 1133,
            Print = 1134,
            CPF = 1135,
            CPcom2 = 1136,
            CPGL9_LF3 = 1137,
            LMWith409 = 1138,
            CPTJMESV = 1139,
            DCIR_Series = 1140,
            CP = 1141,
            LFP_LHWX = 1142,
            TOP31 = 1143,
            TOP31s = 1144,
            JBF_MDP = 1145,
            JBF_MDPcom2 = 1146,
            CPcom3 = 1147,
            CPMESSZSingle = 1148,
            DC = 1149,
            DCs = 1150,
            JBF_lead = 1151,
            JBF_MDPcom = 1152,
            FZ = 1153,
            GSZ_TQ = 1154,
            CP2PC = 1155,
            CPNSW = 1156,
            MP2PC = 1157,
            MP2PCSimple = 1158,
            CP2PCSimple = 1159,
            CPM = 1160,
            CPMS = 1161,
            CPMSWcf = 1162,
            MDPcNK = 1163,
            CPNK = 1164,
            SXZ = 1165,
            NPBarDCR = 1166,
            FGFWblock = 1167,
            FTFWs = 1168,
            FGFWs = 1169,
            QI_CHE = 1170,
            JN = 1171,
            TJ_Space3 = 1172,
            TJKRGL = 1173,
            XA_CWC01 = 1174,
            XA_HTNGL = 1175,
            XA_CWC02 = 1176,
            JCCW = 1177,
            LCQ = 1178,
            LCQdq = 1179,
            DchgIR2 = 1180,
            DCIR_LHBL_SQ = 1181,
            CPNT = 1182,
            LM = 1183,
            LMNS = 1184,
            KCGL = 1185,
            MP2PCmerge = 1186,
            SIMP = 1187,
            GWQ = 1188,
            CeResultExport = 1189,
            CeParamSet = 1190,
            ME_YRCD_MES_CZ = 1191,
            ME_YRCD_MES_YZ = 1192,
            MESCheck = 1193,
            FtpDataImport = 1194,
            FtpDataImportQd = 1195,
            FlexCell = 1196,
            CTE_His = 1197,
            JALDELIN = 1198,
            唐山 = 1199,
            南铁 = 1200,
            Modee106 = 1201,
            BatteryErrList = 1202,
            LY1_AFE = 1203,
            LY1_MID = 1204,
            LY3_FM = 1205,
            LY3_Battery = 1206,
            正常启动 = 1207,
            Simple = 1208,
            NetWorkStep = 1209,
            ExternalALDETOR = 1210,
            ZwjProj = 1211,
            SOHUMSL2pumpProj = 1212,
            EliPumpProj = 1213,
            THTFEProj = 1214,
            Logan3PTProj = 1215,
            LongYJlbsProj = 1216,
            TianNengProj = 1217,
            ASS_TEST_MOD = 1218,
            FORMATION_MOD = 1219,
            FitWCDZ = 1220,
            Dsbt = 1221,
            HT = 1222,
            H1 = 1223,
            CALI_TAB_T = 1224,
            BPD = 1225,
            ETC = 1226,
            MR_HT_HT = 1227,
            ComDzMi = 1228,
            /// <summary>
            /// Lower-case normal (1229) is not in _labStartMode, so it is an auto-line mode, while
            /// NORMAL and Normal are not.
            /// </summary>
            normal = 1229,
            PackAging = 1230,
            lot = 1231,
            CALI_PLATE = 1232,
            YJ_Pouch_CHM = 1233,
            YJ_ZSS_BAT = 1234,
            QH_FORM = 1235,
            QH_FORM_HT = 1236,
            QH_FORM_H1 = 1237,
            FactoryNormal = 1238,
            WanGT = 1239,
            FactoryNormal_ZJ = 1240,
            /// <summary>
            /// In _labStartMode, like NORMAL. Setting StartModee to normal instead of Normal flips
            /// IsAutoLineStartMode from false to true.
            /// </summary>
            Normal = 1241,
            Success = 1242,
            Short = 1243,
            YouJi_MKFL = 1244,
            NormalNw_NO_NG = 1245,
            isf = 1246,
            G036 = 1247,
            G044 = 1248,
            G089 = 1249,
            G096 = 1250,
            G160 = 1251,
            G172 = 1252,
            G163 = 1253,
            G138 = 1254,
            G174 = 1255,
            G012 = 1256,
            G110 = 1257,
            G170 = 1258,
            G085 = 1259,
            G011 = 1260,
            G005 = 1261,
            G050 = 1262,
            G146 = 1263,
            G162 = 1264,
            G103 = 1265,
            G187 = 1266,
            G178 = 1267,
            G052 = 1268,
            G061 = 1269,
            G080 = 1270,
            G112 = 1271,
            G123 = 1272,
            G159 = 1273,
            G075 = 1274,
            G086 = 1275,
            G087 = 1276,
            G124 = 1277,
            G125 = 1278,
            G113 = 1279,
            G133 = 1280,
            G134 = 1281,
            G135 = 1282,
            G169 = 1283,
            G079 = 1284,
            G058 = 1285,
            G045 = 1286,
            G046 = 1287,
            G017 = 1288,
            G026 = 1289,
            G025 = 1290,
            而确N20_LEAK = 1291,
            而确N20_LEAK_DIAPHRAGM = 1292,
            三拖1化成 = 1293,
            QL02_SY = 1294,
            L52 = 1295,
            /// <summary>
            /// Listed in _isQHAutoProject.
            /// </summary>
            QHAutoDebug = 1296,
            APBLAutoline = 1297,
            NCWZLAutoline = 1298,
            QHAutoline = 1299,
            JXAutoline = 1300,
            JXAutolineEx = 1301,
            充放一体_四川 = 1302,
            FTW_1000 = 1303,
            FTW_FB = 1304,
            冰箱 = 1305,
            充放一体_乌镇_放电 = 1306,
            FTW_新化成 = 1307,
            中创 = 1308,
            宁德合一工厂 = 1309,
            天东_碰一体 = 1310,
            充放一体 = 1311,
            冶金 = 1312,
            FTW_单机 = 1313,
            天能_铝塑膜厂房_H5 = 1314,
            compac_区熔 = 1315,
            天能_铝塑膜厂房 = 1316,
            FTW_材料工厂1800 = 1317,
            合明科技_标准 = 1318,
            FTW_C20 = 1319,
            FTW_再利用 = 1320,
            合明科技 = 1321,
            Mini1200 = 1322,
            Mini1200Ali = 1323,
            Mini1200LYH = 1324,
            Mini1200LYH2 = 1325,
            MiniLYH = 1326,
            MiniLYH2 = 1327,
            GYS = 1328,
            GYSPress = 1329,
            Miao1Series = 1330,
            AutoLineNiuFu = 1331,
            AutoLine8CH = 1332,
            AutoLine8CHCap = 1333,
            AutoLine100HZ = 1334,
            AutoLineNSA100HZ = 1335,
            AutoLineN4C2 = 1336,
            AutoLineN4C2Cap = 1337,
            AutoLineFrontCheck = 1338,
            IR = 1339,
            HipotTes = 1340,
            BigSizeBattery = 1341,
            BigBatteryTCU = 1342,
            EnergyBench = 1343,
            GCD = 1344,
            UpDown = 1345,
            PhysChemical = 1346,
            PreRules = 1347,
            HTTDCIR = 1348,
            CYCLE_CAP = 1349,
            CaliBrate = 1350,
            RTAgingTest = 1351,
            bprfcyctest = 1352,
            Calibration = 1353,
            IC = 1354,
            BMSTest = 1355,
            OCVTest = 1356,
            AC_IR = 1357,
            TransferAndDeviceTest = 1358,
            PunctureTesting = 1359,
            BISAging = 1360,
            Batch = 1361,
            LineBatch = 1362,
            Docimasy = 1363,
            Module = 1364,
            CCD = 1365,
            Ftp = 1366,
            /// <summary>
            /// Not in _labStartMode, unlike smUndefine, so IsAutoLineStartMode(Undefine) is true.
            /// </summary>
            Undefine = 1367,
            Hipot_电流内阻测试_剑网 = 1368,
            MTW = 1369,
            MTW_0FU = 1370,
            MTW_S3 = 1371,
            MTW_DL_PRETEST = 1372,
            MTW_DL_PRETEST_FIRE = 1373,
            UBOX_VC_AGING = 1374,
            MTW_SPECIAL = 1375,
            ZWJ_TJ = 1376,
            单子码_FDT = 1377,
            SEY_PackForm_FormRes = 1378,
            走马灯_FDT = 1379,
            单子码 = 1380,
            单子码_TSC1 = 1381,
            涂CAP_激活扫 = 1382,
            剑网_214J密封 = 1383,
            Formation_simulation_DC = 1384,
            SEY_CELL_CAL = 1385,
            SEY_PackForm_CellCal = 1386,
            DormeVel_SEY_CELL_CAL = 1387,
            Hipot_Form_IR = 1388,
            Hipot_ScrewDriver = 1389,
            APACE_PRO = 1390,
            CPP = 1391,
            CPP_N2 = 1392,
            CCXX = 1393,
            Dortavio_Sampling = 1394,
            SFE_15 = 1395,
            XY_212 = 1396,
            炬鑫_DCSIR = 1397,
            M2AA0 = 1398,
            AMMAAA2 = 1399,
            AMMAAA = 1400,
            QHauto_2OVEN = 1401,
            QHauto_OVEN = 1402,
            AMMAAA1 = 1403,
            JQDCIR = 1404,
            JMYW = 1405,
            HLNY = 1406,
            HNSS = 1407,
            XNDCDD = 1408,
            QHauto_Null_Merge = 1409,
            HCYSCRD = 1410,
            HZSXXY = 1411,
            HZSXXY_L48 = 1412,
            Xian_PQ = 1413,
            E_SEPARATE_QHAUTO = 1414,
            XWD112CH = 1415,
            JQDCIR3 = 1416,
            JQDCIR5 = 1417,
            MTV_FORM = 1418,
            QFormC2CC = 1419,
            XWD3C2CC = 1420,
            XWD2 = 1421,
            XWD3 = 1422,
            Formation3 = 1423,
            SmartFixtureFormation = 1424,
            EnergyFixtureFormation = 1425,
            ATLPrt = 1426,
            CapATL = 1427,
            ATLWX = 1428,
            ATL_TSC = 1429,
            PTSC120 = 1430,
            ATL_ACT = 1431,
            UFP_ACT = 1432,
            PTSC432 = 1433,
            ATL3PT = 1434,
            UFP3T = 1435,
            ATL = 1436,
            ATLMultiSeviceMode = 1437,
            ATLHigh = 1438,
            CapFormation = 1439,
            TSC645 = 1440,
            TSC = 1441,
            ThreeProcessForm = 1442,
            ThreeProcessCap = 1443,
            FormationCacl = 1444,
            FormationCaclWithoutEtcEcr = 1445,
            bkb_LowTemperature = 1446,
            bkb_LowTemperature2 = 1447,
            新阳光_化成 = 1448,
            新阳光_分容 = 1449,
            新阳光_内阻测试 = 1450,
            TrayMes_Formation = 1451,
            TrayMes_Grading = 1452,
            TrayMes_MultiTest = 1453,
            听配方startmatch = 1454,
            酸密封ag流程 = 1455,
            和新威流程 = 1456,
            和新威流程finish = 1457,
            DcrTest = 1458,
            Discharge = 1459,
            FollowStrand = 1460,
            压治具B3来料检验启动 = 1461,
            压裸电芯B4来料检验启动 = 1462,
            MES设定MESC3_NginA的AB面启动前轴机重组分Bin启动 = 1463,
            一拖一PACK化成出货检设备_10PPM = 1464,
            一拖五PACK化成流程分选启动_3PT = 1465,
            一拖一PACK化成流程分选启动_3PT = 1466,
            一拖一PACK化成出货异常放行流程 = 1467,
            一拖二PACK化成出货异常放行流程 = 1468,
            一拖五PACK化成流程A0分选启动_3PT = 1469,
            一拖五PACK化成流程A0出货检启动_3PT = 1470,
            一拖五PACK化成流程A0出货检启动_3PT_加贴SN = 1471,
            一拖五PACK化成流程A0出货检启动_3PT_实验室MES = 1472,
            一拖六PACK化成流程A0出货检启动_3PT = 1473,
            一拖六PACK化成流程A0出货检启动_3PT_加贴SN = 1474,
            一拖八PACK化成流程A0出货检启动_3PT_加贴SN = 1475,
            A10A20A30C21PACK化成出货检启动投料工序 = 1476,
            一拖五PACK化成流程A0出货检异常发行启动_3PT = 1477,
            一拖六PACK化成流程A0出货检启动_3PT_17串实验室MES = 1478,
            一拖六PACK化成出货检启动_3PT_加贴SN_可换12串与17串 = 1479,
            C2分容柜启动 = 1480,
            极耳检压治具YD25A_2检测 = 1481,
            极耳检压治具YD25A_2撞击测试 = 1482,
            密封钉启动 = 1483,
            KEL线压INDEX6A或INDEX5A项目OCV启动1A = 1484,
            KEL线压INDEX6A项目OCV启动2A = 1485,
            压治具高亚PLC52项目_B1启动 = 1486,
            压治具流转卡高亚PLC启动 = 1487,
            C2项目BMS测试治具位A夹具工作 = 1488,
            极耳检压治具YD25A_2检测_Test = 1489,
            一拖二PACK化成TSC灌电解液拧注液口启动 = 1490,
            一拖二PACK化成TSC灌电解液拧注液口启动_测试 = 1491,
            一拖二PACK化成TSC灌电解液拧注液口启动_测试_手动OCV = 1492,
            TSC灌电解液工序TSC柜1A启动 = 1493,
            一拖二PACK化成TSC灌电解液拧注液口启动_1A测试 = 1494,
            B3项目FQC测试治具1A启动 = 1495,
            B3OCV测试治具1A启动 = 1496,
            C2PACK入库工序8号测试柜启动 = 1497,
            C2PACK入库工序9号测试柜启动 = 1498,
            C3InitialNG电芯挑选工序 = 1499,
            C3活化夹治具投料工序 = 1500,
            C3首件测试OCV验证NG隔离工序 = 1501,
            AP8_Ginaboc_贴膜贴镍带工序 = 1502,
            AP8_Ginaboc_自动下料贴膜工序 = 1503,
            AP8_Ginaboc_自动下料工序 = 1504,
            AP7_Ginaboc_自动下料工序 = 1505,
            AP6_Ginaboc_自动下料工序 = 1506,
            AP8_Ginaboc_贴膜贴镍带工序_工位拆分 = 1507,
            AP8_Ginaboc_贴镍带工序_工位拆分 = 1508,
            PACK工序隔离段工序 = 1509,
            匹配下料工序 = 1510,
            一拖二PACK化成OCVNG测试柜启动 = 1511,
            一拖四PACK化成OCVNG测试柜启动 = 1512,
            一拖五PACK化成分容启动 = 1513,
            TSC压机专用启动 = 1514,
            未知电芯水电专用启动 = 1515,
            备货上料A面启动 = 1516,
            备货上料B面启动 = 1517,
            流程一拖五南京新输送启动 = 1518,
            浪高南京新输送启动 = 1519,
            一铅酸老输送启动 = 1520,
            五柜老输送启动 = 1521,
            Gen2南京新输送启动 = 1522,
            一拖五PACK化成处理柜启动 = 1523,
            测试工序新RP1001恒压压治具 = 1524,
            测试工序不写BMS_PACK条码西门子采数据 = 1525,
            测试工序不写BMS_PACK条码二维码 = 1526,
            测试工序BMS通讯PACK条码_程控电源_程控负载_万用表 = 1527,
            MOS测试工序BMS通讯铁牛 = 1528,
            查AirCore启动 = 1529,
            C3Cell电芯在线粘贴SN全自动化_电压摸底 = 1530,
            C3Cell电芯在线粘贴SN全自动化_DC点检_FTE电压摸底 = 1531,
            备货工序贴膜段 = 1532,
            一拖二南京PACK冒窜测试含回流线到烟台工序启动 = 1533,
            QAZ_二段式立体库启动 = 1534,
            青岛二段式仓库B线启动 = 1535,
            青岛二段式仓库B线启动_Kei = 1536,
            临沂二段式仓库启动 = 1537,
            临沂二段式仓库启动_Kei = 1538,
            泰国二段式入库启动_Kei = 1539,
            二段式入库启动_A9_K23_Kei = 1540,
            C2InitImage100DerivedDataProductionProcess_OA_B区A面 = 1541,
            C2InitImage100DerivedDataProductionProcess_OA_B区B面 = 1542,
            OCV下降率OCV为下限工序启动 = 1543,
            陆续三段式入库启动PST_Kei = 1544,
            泰国二段式入库启动PST_Kei = 1545,
            二段式入库工序A6P4项目启动PST_Kei = 1546,
            二段式入库及终包工序A6P4项目启动PST_Kei = 1547,
            所有类型PACK继续用治具站ID从1开始编号 = 1548,
            石油通用电芯注液柜键合工序2A测试 = 1549,
            C3CCCV测试单体静置_换夹剩余 = 1550,
            ABC_C3配组绑定MES属性AB面上下料启动_无视Cell = 1551,
            ABC_C3配组取消MES绑定AB面上下料启动_自动线机型映射 = 1552,
            ABC_C3分容柜分容工序化成工序启动_电芯电池码 = 1553,
            ABC_C3InitImage选择_电芯电池码 = 1554,
            ABC_C3真全自动化分容柜启动_电芯电池码_引导扫码 = 1555,
            ABC_C3半自动化分容柜启动_电芯电池码 = 1556,
            一拖八PACK半自动工序启动 = 1557,
            一拖八PACK半自动工序启动_会话ID_MOS通信 = 1558,
            一拖八PACK半自动工序启动_自动线机型映射_产品型号长度与机型一致 = 1559,
            一拖二PACK半自动工序启动 = 1560,
            一拖六PACK半自动工序启动 = 1561,
            一箱四柜化成分容柜投料启动 = 1562,
            一拖二PACK投料A面启动 = 1563,
            一拖二PACK投料B面启动 = 1564,
            一拖八PACK半自动工序生产_线体方向顺时针_关税 = 1565,
            一拖一PACK投料工序 = 1566,
            工步条码SET = 1567,
            分步化成 = 1568,
            DAW = 1569,
            我乐大圆柱 = 1570,
            Auto_4_WX = 1571,
            SOC电芯测试结果保存至数据库 = 1572,
            Common_wait_4_Free = 1573,
            Common_Turn = 1574,
            安徽小销试生产 = 1575,
            威旺交退IR = 1576,
            CCD追踪ICT测试 = 1577,
            CCDICT芯片测试 = 1578,
            CCD追踪小自动ICT测试 = 1579,
            CCDICT芯片测试WITHCAL = 1580,
            CCDICT芯片仅测试 = 1581,
            LANTELINStartPing = 1582,
            CCDICT芯片测试WITHCAL王行云 = 1583,
            芯片锂电三胶检测WITHCAL朱旭东 = 1584,
            GENERAL_8CH_SOC = 1585,
            GENERAL_SOLDENEX_DIADCR_VISION = 1586,
            GENERAL_JN_NDC = 1587,
            GENERAL_LM_Debug = 1588,
            GENERAL_8ChFTW_S4 = 1589,
            GENERAL_HL2ch = 1590,
            GENERAL_5Ch_MATE_RATE_C4 = 1591,
            GENERAL_JY = 1592,
            GENERAL_8ChBTS_S11 = 1593,
            GENERAL_5ChPRIRALOR_HC = 1594,
            GENERAL_8ChFTW_RateCap = 1595,
            GENERAL_WINDING = 1596,
            GENERAL_DW_DCR_SOC = 1597,
            GENERAL_2ChJD_DCR = 1598,
            GENERAL_2ChJD_DCR_S1 = 1599,
            GENERAL_Packaging_Machine_S0 = 1600,
            GENERAL_DCIR_LSZJ = 1601,
            GENERAL_Light_Soaking_S12 = 1602,
            GENERAL_Container_Sealing_S12 = 1603,
            P8Ch_JINNENG = 1604,
            FenXian_1ChJW_CkData = 1605,
            GENERAL_8ChXJTN = 1606,
            GENERAL_8ChXJTN_S7 = 1607,
            GENERAL_9ChF1_DCR = 1608,
            GENERAL_9ChF1_DCR_WH = 1609,
            GENERAL_MIRR = 1610,
            GENERAL_2ChF1_TCIR_THCIR = 1611,
            GENERAL_9ChF1_TCIR = 1612,
            GENERAL_9ChF1_THICIR = 1613,
            GENERAL_9ChF1_DCR_CW = 1614,
            GENERAL_9ChF1_DCIR = 1615,
            GENERAL_LW = 1616,
            GENERAL_LW_1112_JL = 1617,
            GENERAL_LW_1112_JY = 1618,
            GENERAL_LW_1112_CON_S8 = 1619,
            GENERAL_Float_Pressure_S10 = 1620,
            GENERAL_HCF1 = 1621,
            GENERAL_HLXJ_VRI = 1622,
            GENERAL_HLXJ_DCR_VRI = 1623,
            GENERAL_7Ch_HLXJ_SOC = 1624,
            GENERAL_2Ch_QF_DCR = 1625,
            GENERAL_1ChSK_DCR = 1626,
            GENERAL_2Ch_TRTION_DCIR = 1627,
            GENERAL_HLXJ_VRIENG = 1628,
            GENERAL_HLXJSECOND = 1629,
            GENERAL_HLXJSPACE = 1630,
            GENERAL_HLXJ_DOUBLE = 1631,
            GENERAL_JMYW_KL = 1632,
            GENERAL_WX_DCR_1CH = 1633,
            GENERAL_HX4_DCR = 1634,
            GENERAL_HNSS_DCR = 1635,
            GENERAL_HLQN = 1636,
            GENERAL_HLQN_DCR = 1637,
            GENERAL_SECOND_KX = 1638,
            JSWT_ATL_8CH = 1639,
            P1Ch_DSYZ = 1640,
            DCR_DSYZ = 1641,
            GENERAL_HNSS_Debug_20240327 = 1642,
            GENERAL_2Ch_DSP_DCR = 1643,
            GENERAL_2Ch_DSP_DCIR = 1644,
            GENERAL_SNWZ_DCR = 1645,
            GENERAL_DGSJ_DCIR = 1646,
            GENERAL_WH_LTHD = 1647,
            GENERAL_GARRIVAN_VRI = 1648,
            GENERAL_YD_DCR_S1 = 1649,
            GENERAL_DZDS_DCIR_S7 = 1650,
            GENERAL_DZDS_DCIR_S7_Debug2 = 1651,
            CDZ = 1652,
            HCFR = 1653,
            Mini = 1654,
            FloorControlPlate_5V3A = 1655,
            Mini_093 = 1656,
            FloorControlPlate_5V6A = 1657,
            AIOSamplePack = 1658,
            PackEarlyauto = 1659,
            RejectPack = 1660,
            MultiStage = 1661,
            Ampli7 = 1662,
            NoConverJsonZip = 1663,
            NewHSREJECT = 1664,
            MultiRejectPack = 1665,
            AldetorTest = 1666,
            CStandard = 1667,
            FormationRest = 1668,
            NormalCelldata = 1669,
            RejectPackScancat = 1670,
            RejectPackAndXray = 1671,
            AGVTransport = 1672,
            AgvMode = 1673,
            AgvMode1 = 1674,
            AgvMode2 = 1675,
            AgvMode3 = 1676,
            AgvMode4 = 1677,
            AgvMode5 = 1678,
            AGVTransport_Nanjing = 1679,
            MIChargeDischargeAutoLineCRXForUpdDataFailed = 1680,
            MIChargeDischargeAutoLineCRX = 1681,
            MIAgeAutoLineCRX = 1682,
            MIRestAutoLineCRX = 1683,
            MIAgeAutoLine = 1684,
            IagingAutoLineNRX = 1685,
            MIChargeDischargeAutoLine = 1686,
            MIRestAutoLine = 1687,
            NRXChargeDischargeLine = 1688,
            NRXRestLine = 1689,
            NRXChargeDischargeLineNoDevLogin = 1690,
            NRXMergeChargeDischargeLine = 1691,
            NRXMergeRestLine = 1692,
            LG_SZ = 1693,
            CALB_QH = 1694,
            L52_QH = 1695,
            YD_QH = 1696,
            HYUNDAIUlsan = 1697,
            LG_NJ = 1698,
            LG_WEIHAI = 1699,
            LG_DFM = 1700,
            /// <summary>
            /// In _is10PPM. Group membership is set by exact member, not by the "10PPM" text in the
            /// name.
            /// </summary>
            电芯共线10PPM强制SPI = 1701,
            热缩 = 1702,
            电芯共线SPI = 1703,
            电芯共线10PPM = 1704,
            B10PPM强制扫码验身 = 1705,
            电芯共线强制预充 = 1706,
            电芯共线夹具强制监视 = 1707,
            电芯共线夹具监视 = 1708,
            电芯共线强制SPI = 1709,
            SPARE2_3寸自动线延用第一台10PPM点测 = 1710,
            补胶检测 = 1711,
            IFPP卷绕需求1PPM2点测 = 1712,
            陕坊科技点测线高低柜模式强制SPI = 1713,
            陕坊科技点测线高低柜模式强制下料扫码 = 1714,
            quavifen10PPM模组组装线 = 1715,
            C2电芯分容OCV点胶 = 1716,
            电芯共线强制1PPM = 1717,
            IFPP卷绕需求10PPM = 1718,
            潞安4_2U绕包低阻隔离外观 = 1719,
            陕坊科技点测线10ppm分容线低柜模式上料扫码 = 1720,
            热缩强制扫码 = 1721,
            C2热缩优化 = 1722,
            StartAppearenceMes = 1723,
            StartAppearenceMesCallOtherDataSource = 1724,
            StartAppearenceMesCallOtherDataSourceByQDHK = 1725,
            StartCellTestIntegration = 1726,
            StartAppearenceMesAnalysisUpload = 1727,
            StartBtsIntegration = 1728,
            StartBTSData = 1729,
            StartIFactory = 1730,
            StartDBC = 1731,
            StartCellPackFormation = 1732,
            StartMatwell = 1733,
            StarCELLNTKNYTesting = 1734,
            StartSuspensionBracketPulling = 1735,
            StartCLJX = 1736,
            StartKNY_YKTestingLine = 1737,
            StartVweiTest = 1738,
            StartBtsFlowTypeKNY = 1739,
            StartBtsFlowTypeKHXT = 1740,
            StartBtsFlowTypeZNKXT = 1741,
            StartBtsFlowTypeRC250 = 1742,
            StartBtsFlowTypeLSOX = 1743,
            StartBtsFlowTypeCHKXT = 1744,
            StartManHengMotor = 1745,
            StartCSQKHDR = 1746,
            StartBTST28 = 1747,
            StartMandatoSimulate = 1748,
            StartSCREWSimulate = 1749,
            StartBiYi = 1750,
            StartESS = 1751,
            StartFDQ = 1752,
            StartBMSSimulate = 1753,
            StartVBoxGreaseMachineSimulate = 1754,
            StartStandardCell = 1755,
            StartBtsIntegrationEx = 1756,
            StartHLNY = 1757,
            StartHNSS = 1758,
            StartBAMA = 1759,
            StartYXBD = 1760,
            StartTSOG = 1761,
            StartBTST3 = 1762,
            TJ_Fixture = 1763,
            WHITE_SELF = 1764,
            HS_Fixture = 1765,
            WHITE_SELF_H = 1766,
            DGUpper = 1767,
            WHITE_SELF_5_PLC = 1768,
            Jr1 = 1769,
            /// <summary>
            /// Aupu (1770) and AUPU (1787) differ only in case and are distinct values. Neither is
            /// in _labStartMode.
            /// </summary>
            Aupu = 1770,
            Normal3 = 1771,
            Normal3_Short = 1772,
            Normal3_Fire = 1773,
            PLC_Temperature = 1774,
            Pbs3Circle = 1775,
            Pbs3Circle_L = 1776,
            AXbl_XWLK = 1777,
            AXbl_V = 1778,
            HIGbl = 1779,
            Normal3_Circle = 1780,
            Normal3_Circle_L = 1781,
            CorsairD = 1782,
            CorsairA = 1783,
            /// <summary>
            /// The last member of _isAutoLineChlConfigWholeFixture. MiniCell_-prefixed names are
            /// members only where that table lists them.
            /// </summary>
            MiniCell = 1784,
            GalaxyPack = 1785,
            FuYuan = 1786,
            AUPU = 1787,
            FuYuanSpot = 1788,
            ESH = 1789,
            LongForever = 1790,
            LYpsa = 1791,
            FuDian = 1792,
            OneAndTwoNOOffline = 1793,
            M1ToM2AUIntMachToM12_M2ToM12IntMachAndSorting = 1794,
            M1ToM2AUIntMachToM12_M2ToM12OffLine = 1795,
            M3ToM2AUIntMachToM12_M2ToM12IntMachAndSorting = 1796,
            DM2SmallCellAUEachOneMini_Us_JuLi = 1797,
            DM2AndMPPM_Lian = 1798,
            IR_SeqNumber_ChargeDischarge = 1799,
            IR_Pressure_ChargeDischarge = 1800,
            ConnectResistance = 1801,
            JyotiRatingSingle = 1802,
            UpgradeFactory = 1803,
            MultBoardTest = 1804,
            SelfDiscSmallRate = 1805,
            DZDS_NegaFormFixtureIndexInPlc = 1806,
            SingleChlTest = 1807,
            运输包电池上抛 = 1808,
            储能电池上抛 = 1809,
            联赢上传结果 = 1810,
            长虹ML = 1811,
            嘉拓ML = 1812,
            华众电源ML = 1813,
            QT_人工工站 = 1814,
            深博电ML = 1815,
            精美ML = 1816,
            互力ML = 1817,
            兴金配方柜 = 1818,
            welrinia = 1819,
            NORRITROShortingSqlserver = 1820,
            AHLSDC = 1821,
            AHLMA = 1822,
            NORRITRO05 = 1823,
            BYD回流焊 = 1824,
            BYD手动上下料 = 1825,
            BYD自动上下料 = 1826,
            新能中德DCIR = 1827,
            精竣万里达SqlServer = 1828,
            先进半固态 = 1829,
            galvivia256CH内阻 = 1830,
            锡威达DCR = 1831,
            武晓1250D = 1832,
            富华DCR = 1833,
            PRIRALOR_SH = 1834,
            PRIRALOR_SH_KC = 1835,
            PRIRALOR_SH_YPSB = 1836,
            IFacture = 1837,
            IFacture_2 = 1838,
            pretest = 1839,
            oneInOneOutAcceptSub = 1840,
            FormationTransplanPretest = 1841,
            FormationTransplanAging = 1842,
            BurnInForOneInOneOut = 1843,
            NanjingZhongcHANG = 1844,
            JIAOYANKUN = 1845,
            N20 = 1846,
            AlarmPressure = 1847,
            Pief2_6_MES = 1848,
            XJ_TN = 1849,
            _3PTWST = 1850,
            _3PTWSS = 1851,
            _3PTWSSNOStart = 1852,
            ScanTCPNew = 1853,
            pief2_6 = 1854,
            BXT = 1855,
            SZHX = 1856,
            BmeVacuumAutomatic = 1857,
            TGAutoVoltCheck = 1858,
            TGIFactoryTransform = 1859,
            IFactoryTemp = 1860,
            IFactoryTempPress = 1861,
            IFactoryPress = 1862,
            ScottCellRun = 1863,
            ZY = 1864,
            ZYNew = 1865,
            Lir = 1866,
            NewWx = 1867,
            Rio = 1868,
            LYF = 1869,
            LYFNEW2 = 1870,
            LYFNEW = 1871,
            HFGY = 1872,
            HFGYNew = 1873,
            HnLgXs = 1874,
            HnLgXsNew = 1875,
            DSN = 1876,
            SheetMetal = 1877,
            HnLg = 1878,
            HLNYNew = 1879,
            DzDsForm = 1880,
            DzDsNegaForm = 1881,
            SDC_IR = 1882,
            InOutTest = 1883,
            测漏 = 1884,
            宏力ZN = 1885,
            多循环查看各工步 = 1886,
            工步清洗混合 = 1887,
            型腔极耳弱化FW = 1888,
            方壳容量分选FW = 1889,
            Hydraulic = 1890,
            环冠ICM = 1891,
            Full_Charge = 1892,
            SDC = 1893,
            LCR_Tab_Resistance = 1894,
            环冠_out0_测试 = 1895,
            环冠测试_全工序非成组或模组叠片 = 1896,
            环冠化成 = 1897,
            IV = 1898,
            LSD = 1899,
            WH4008CYCLE注液 = 1900,
            LIYIEOL = 1901,
            PackUnit = 1902,
            XWDIC检测 = 1903,
            环冠_out1 = 1904,
            环冠_out2 = 1905,
            LEDS_ChangNing = 1906,
            XWD全工序分选 = 1907,
            QQZJCLHKJ = 1908,
            FTWIC检测 = 1909,
            XWD检测 = 1910,
            AGEING = 1911,
            预加载 = 1912,
            HuZhengQiePian = 1913,
            HuZhengQP22 = 1914,
            DZDS_DCIR_S7 = 1915,
            JR_Chl_Independ_Addr_Start = 1916,
            PIEF测试机 = 1917,
            切叠 = 1918,
            DMRY = 1919,
            SaveFixtureTable = 1920,
            EFJX = 1921,
            启动发起通知 = 1922,
            RackCellCharge = 1923,
            TemperatureSpontaneousCombustion = 1924,
            DrumincohsPerSpontaneousCombustion = 1925,
            BTS9800Comprehensive = 1926,
            AutoMDIN = 1927,
            InfiltrateSignMixCharge = 1928,
            SignInfiltrateMixCharge = 1929,
            InfiltrateSignMixChargeEx = 1930,
            Tray = 1931,
            InfiltrateSignMixCharge2 = 1932,
            InfiltrateSignMixCharge3 = 1933,
            CenterChargeGroup = 1934,
            InfiltrateSignMixCharge4 = 1935,
            SinExportBurnin = 1936,
            SecSinExportBurnin = 1937,
            SecMarch = 1938,
            Zdxb = 1939,
            Qhzdxb = 1940,
            March = 1941,
            SinTest = 1942,
            Qhqsdxb = 1943,
            Jtxb = 1944,
            YangMingXb = 1945,
            Cxb1 = 1946,
            PjsXb = 1947,
            KoreaXb = 1948,
            YiTongCxb = 1949,
            XWJ = 1950,
            HX4_DCR则定架 = 1951,
            HX4_HFL放电则定 = 1952,
            HX4_WCS则定 = 1953,
            ASDA1_FXL化成 = 1954,
            ASD84_容量复测机 = 1955,
            Priralor8Ch = 1956,
            BRIMEVIK_DCT = 1957,
            BRIMEVIK_NEW = 1958,
            Instrument = 1959,
            IP_Station = 1960,
            加压一体 = 1961,
            加压化成一体 = 1962,
            NDC3加压一体 = 1963,
            化成分容一体 = 1964,
            NDC3化成分容一体 = 1965,
            AGV联动焊接老化一体 = 1966,
            AGV联动焊接老化分容一体 = 1967,
            DMG = 1968,
            EGL = 1969,
            CC2_EGL = 1970,
            N2 = 1971,
            HKS = 1972,
            TNC = 1973,
            CaliNeg = 1974,
            N2Neg = 1975,
            EVE_OCV = 1976,
            AutoLine_CylaRen = 1977,
            AutoLine_TelveTro = 1978,
            AutoLine_PCS_ZiDong1 = 1979,
            Auto_BCDR_RearRadiator = 1980,
            AutoLine_PrineZo_PCS = 1981,
            AutoLine_SyleRix_GuangDian = 1982,
            Auto_VeltaTo_Production = 1983,
            STCZX = 1984,
            CLP1P2 = 1985,
            CLP5 = 1986,
            BTS_Parallel = 1987,
            AHLS_Soft = 1988,
            AHLS_Shell = 1989,
            FIRST_PLC_RESENDTCP = 1990,
            ACTIVITY_SPACE = 1991,
            TSCRcv000 = 1992,
            TSC_050 = 1993,
            FTW嘉拓_3 = 1994,
            富特希_3 = 1995,
            富特希_1 = 1996,
            STF_3 = 1997,
            STF_1 = 1998,
            魔方充化成 = 1999,
            天津酷_原始数据获取 = 2000,
            Burnin = 2001,
            merryCheck = 2002,
            P1BFR_Merry = 2003,
            LY3pt_Separation = 2004,
            /// <summary>
            /// In _is10PPM and _is10PPMLogistics but not in _labStartMode, so, unlike
            /// DcrSoc10PPMAuto, it is also an auto-line mode.
            /// </summary>
            Auto_10PPM = 2005,
            SOC = 2006,
            Auto_LY = 2007,
            Auto_LX = 2008,
            LY3PT_Capacity = 2009,
            ShortCdCheck = 2010,
            P1_52 = 2011,
            L52_IV_IR = 2012,
            Conductance = 2013,
            ShortCellCheck = 2014,
            Conduct_Short = 2015,
            启动化成清洗下线 = 2016,
            启动LGES分容下线 = 2017,
            启动底片清洗下线 = 2018,
            n2JumP = 2019,
            PressLY_3PT = 2020,
            ForceLY_3PT = 2021,
            AutoMultiPowerTest = 2022,
            氮气探漏 = 2023,
            n2HaiErDensity = 2024,
            Three_PointedTop = 2025,
            ThreePointedPositive = 2026,
            WuXi_WuXiNew = 2027,
            WuXi_WuXiSimple = 2028,
            WuXiWX_423 = 2029,
            XinNengYuan_BigBox = 2030,
            ZhongYi_LeftPolarity = 2031,
            CATL_UPLOADING = 2032,
            CATL_CHARGING = 2033,
            CATL_DISCHARGING = 2034,
            FORMATION = 2035,
            ARBITRARY = 2036,
            PFStepTest6_1 = 2037,
            ARBITFORMTEST_6_1 = 2038,
            COOLING = 2039,
            COOLING_191 = 2040,
            _MultipMold = 2041,
            cm_Immediatly = 2042,
            Tiger_Copy_Matrix_Auto = 2043,
            老化柜阳狮1Pack自动项目 = 2044,
            老化柜自动阳狮项目 = 2045,
            欧拉LCM阳狮RBCell项目 = 2046,
            AC老化柜SYRONIX三层机项目 = 2047,
            AC老化柜SYRONIX三层机项目自动段 = 2048,
            AC老化柜LGCC项目 = 2049,
            AC老化柜MSL项目 = 2050,
            TG65项目 = 2051,
            Tiger_AC老化柜TORLATO自动六层机项 = 2052,
            MatrixAuto = 2053,
            批次管理运行 = 2054,
            IDTECH2 = 2055,
            TELLETIA_ORL = 2056,
            TELLETIA_ORL2 = 2057,
            /// <summary>
            /// Listed in _isAtl and _labStartMode. The name is matched as declared, character for
            /// character.
            /// </summary>
            ATLΡ = 2058,
            TELVIFEN_Battery = 2059,
            Lscm = 2060,
            AMSUNG = 2061,
            Daldafen = 2062,
            Local = 2063,
            UNE = 2064,
            AMODULELINESCANNER = 2065,
            Cat_Weihai = 2066,
            Cat_Foshan = 2067,
            CommBox = 2068,
            COMMBOX_CXFC = 2069,
            LG = 2070,
            QH11 = 2071,
            Other = 2072,
            Unuse = 2073,
            ZFRJMProject = 2074,
            QH10 = 2075,
            Other_T = 2076,
            QH12 = 2077,
            PHEV = 2078,
            NINGDE = 2079,
            apple = 2080,
            三星N串工站模式 = 2081,
            自研产线_MWDC_AOI = 2082,
            file = 2083,
            bdms = 2084,
            remarkAsTestName = 2085,
            remarkView = 2086,
            melvofen4S = 2087,
            melvofen9S = 2088,
            msgn = 2089,
            /// <summary>
            /// Listed in _labStartMode, so IsAutoLineStartMode is false for it.
            /// </summary>
            TIMEDEFENSEMODE = 2090,
            /// <summary>
            /// Listed in _labStartMode, so when this is the mode, IsAutoLineStartMode returns
            /// false.
            /// </summary>
            CHECKMODE = 2091,
            /// <summary>
            /// Not in _labStartMode, so IsAutoLineStartMode returns true for it.
            /// </summary>
            TWCheckLearn = 2092,
            /// <summary>
            /// The last member in declaration order, but SecondCapacity, declared earlier, holds
            /// the larger value 2094. Neither is in _labStartMode.
            /// </summary>
            Simens_HZSX = 2093,
        }

        /// <summary>
        /// 条码文件类型
        /// </summary>
        public enum BarcodeFileType
        {
            // 代码里按数值用到的值 1 不分给这里的名字
            BIN = 0,
            /// <summary>
            /// The value 1 has no name. (BarcodeFileType)1 prints as "1" and still compares unequal
            /// to every named member.
            /// </summary>
            ManualScanning = 2,
            BarcodeRule1XXYYZZ01XX = 3,
            mini = 4,
            BT_BARCODE_SMALLCELL_LI_STRING = 5,
            BT_BARCODE_SOFTPACK = 6,
            /// <summary>
            /// One (7) and eOne (12) are separate values. Only eOne is the initial value of
            /// BarcodeFileTypee.
            /// </summary>
            One = 7,
            Normal = 8,
            BarcodeFile = 9,
            Barcode = 10,
            eAry = 11,
            /// <summary>
            /// The property initializer of BarcodeFileTypee uses this value.
            /// default(BarcodeFileType), for example an unset field of that type elsewhere, is BIN
            /// (0), not this one.
            /// </summary>
            eOne = 12,
            SplitFileType = 13,
            StringPattern = 14,
            ELTENO_Shell = 15,
            SortingMachine = 16,
            /// <summary>
            /// Ini, txt and bcd are lower- or mixed-case names. Text-based comparisons of
            /// BarcodeFileType names are case-sensitive unless told otherwise.
            /// </summary>
            Ini = 17,
            txt = 18,
            bcd = 19,
            NameAddNum = 20,
            BTSScanMES = 21,
            /// <summary>
            /// The highest value of this enum.
            /// </summary>
            Csv = 22,
        }

        /// <summary>
        /// 接口类型
        /// </summary>
        public enum InterfaceType
        {
            /// <summary>
            /// Values run from 0 to 21 without gaps. default(InterfaceType) is catlCellCheckData.
            /// No property of SystemSet has this type.
            /// </summary>
            catlCellCheckData = 0,
            catlCellCheck = 1,
            Autoline = 2,
            MesInput = 3,
            MesStart = 4,
            CheckChlStatus = 5,
            OperaComplete = 6,
            Dcr = 7,
            PostCoolData = 8,
            PostProtectCode = 9,
            Module = 10,
            Format = 11,
            IFactoryServer = 12,
            N4ServerWx = 13,
            GetVolumeTime = 14,
            GetOCV = 15,
            AllProjectTestComplete = 16,
            AllProjectGetTestResult = 17,
            GetMESCellGroupInfo = 18,
            UUTInterfaceCollectBarcode = 19,
            ROUTE_TO_MES_FOR_PROCESS_LOT = 20,
            FLOW_CARD = 21,
        }

        /// <summary>
        /// 高级保护/启动类型
        /// </summary>
        public enum AdvancedType
        {
            /// <summary>
            /// default(AdvancedType) is this value (0). PrtWhenSingleStartt does not start here,
            /// however; its initializer sets AdvancedType.Default, which is 5.
            /// </summary>
            正常使用状态 = 0,
            倒极片老化模式 = 1,
            老化柜容量测试模式 = 2,
            Enable = 3,
            SOFTPACK = 4,
            /// <summary>
            /// Anchor value 5. Default, Unknown and SingleChannelStartProtectNone are defined as
            /// start, so all four names denote the same number and compare equal.
            /// </summary>
            start = 5,
            BarcodesUniqueness = 6,
            BarcodesUniquenessXRF = 7,
            Element = 8,
            Fixture = 9,
            eUseAdvanced = 10,
            Show = 11,
            BelvaRix = 12,
            UseAutoLineStart = 13,
            Form = 14,
            /// <summary>
            /// Cap is 15. Default, the next member, reuses start (5) rather than taking 16, so 16
            /// has no name.
            /// </summary>
            Cap = 15,
            // 单通道启动的保护: 工步里自带保护 (预设写 start, 启动窗口比 SingleChannelStartProtectNone, API 比 Default/Unknown): 同一值
            Default = start,
            /// <summary>
            /// All is 17. The value 16 has no name; a cast (AdvancedType)16 prints as "16".
            /// </summary>
            All = 17,
            /// <summary>
            /// PartOne is 18. Unknown, the next member, is an alias of start, so 19 has no name.
            /// </summary>
            PartOne = 18,
            /// <summary>
            /// Unknown == AdvancedType.Default is true, because both are 5. With its initial value,
            /// PrtWhenSingleStartt equals start, Default, Unknown and
            /// SingleChannelStartProtectNone. Since several names share 5, .NET does not specify
            /// which of them ToString returns for that value.
            /// </summary>
            Unknown = start,
            /// <summary>
            /// The value 19 is skipped. CommonAdvPrt is 20.
            /// </summary>
            CommonAdvPrt = 20,
            SingleAdvPrt = 21,
            SingleChannelStartProtectSetValue = 22,
            SingleChannelStartProtectValue = 23,
            /// <summary>
            /// The fourth name for 5. A switch over AdvancedType cannot have separate case labels
            /// for start, Default, Unknown and this member, because they are one constant.
            /// </summary>
            SingleChannelStartProtectNone = start,
        }

        /// <summary>
        /// 提示方式
        /// </summary>
        public enum TipType
        {
            /// <summary>
            /// None is 0 and is also default(TipType). Every TipType property of SystemSet is
            /// initialized to None.
            /// </summary>
            None = 0,
            OnOrPsw = 1,
            AnyCmd = 2,
            禁止继续 = 3,
            查询用户 = 4,
            密码验证 = 5,
            /// <summary>
            /// noTip (6), NO_TIP (10) and nothing (14) are separate values. An equality test
            /// matches only the exact member that was stored.
            /// </summary>
            noTip = 6,
            queryTip = 7,
            TipAndNotStart = 8,
            TipAndAsk = 9,
            /// <summary>
            /// NO_TIP (10) is not equal to noTip (6). Likewise TIP (11), tip (15), Query (17) and
            /// queryTip (7) are pairwise distinct.
            /// </summary>
            NO_TIP = 10,
            TIP = 11,
            FORBID = 12,
            /// <summary>
            /// stop is 13 and FORBID is 12. The mixed-case members of this enum each carry their
            /// own number.
            /// </summary>
            stop = 13,
            nothing = 14,
            tip = 15,
            Fobidden = 16,
            /// <summary>
            /// Query is the highest value, 17.
            /// </summary>
            Query = 17,
        }

        /// <summary>
        /// 工步显示来源
        /// </summary>
        public enum StepDisplayType
        {
            /// <summary>
            /// LocalDb is 0, but StepDisplayMode starts at LocalXml (1), so a new SystemSet does
            /// not use the zero value.
            /// </summary>
            LocalDb = 0,
            LocalXml = 1,
            NotDisplay = 2,
            CurrChl = 3,
            CurrComputer = 4,
        }

        /// <summary>
        /// 注销方式
        /// </summary>
        public enum Logoff
        {
            /// <summary>
            /// BEFORE_TEST_COMPLETE is 0 and is the initial value of LogoffType.
            /// </summary>
            BEFORE_TEST_COMPLETE = 0,
            O2L2S9 = 1,
            NotAllowedStop = 2,
        }

        /// <summary>
        /// 自定义文件名组成
        /// </summary>
        public enum CustomFileNameType
        {
            /// <summary>
            /// Values 0 to 3. No SystemSet property is of this type.
            /// </summary>
            IP = 0,
            CH = 1,
            FL = 2,
            WK = 3,
        }

        /// <summary>
        /// 自动保存方式
        /// </summary>
        public enum AutoSaveFile
        {
            /// <summary>
            /// AskSave is 0 and is the initial value of AutoSaveFileType.
            /// </summary>
            AskSave = 0,
            ManulSave = 1,
            AutoSave = 2,
        }

        /// <summary>
        /// Starts as NOT_SET_START_MODE, so for a freshly built SystemSet,
        /// IsAutoLineStartMode(StartModee) is false and every group predicate is false.
        /// </summary>
        [IniConventionalAttributes]
        public StartMode StartModee { get; set; } = StartMode.NOT_SET_START_MODE;

        /// <summary>
        /// Starts empty; Init fills it from SysStepLimit.DefaultShowLimitType only while it has no
        /// entries.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysStepLimit.type> ListSysStepLimit { get; set; } = new List<SysStepLimit.type>();

        /// <summary>
        /// Starts empty; Init fills it from StepType.DefaultStepType only while it has no entries.
        /// </summary>
        [IniConventionalAttributes]
        public List<StepType.type> ListStepType { get; set; } = new List<StepType.type>();

        /// <summary>
        /// Defaults to 8 per instance. Being an int, it accepts 0 and negatives, so code that
        /// divides by it must guard against those values.
        /// </summary>
        [IniConventionalAttributes]
        public int ChlCountEachRow { get; set; } = 8;

        /// <summary>
        /// Also defaults to 8 and is kept separately from ChlCountEachRow. Changing one does not
        /// change the other.
        /// </summary>
        [IniConventionalAttributes]
        public int SplitChlCount { get; set; } = 8;

        /// <summary>
        /// Defaults to eOne (12) rather than BIN (0).
        /// </summary>
        [IniConventionalAttributes]
        public BarcodeFileType BarcodeFileTypee { get; set; } = BarcodeFileType.eOne;

        /// <summary>
        /// Starts empty; Init copies SysConfigParam.DefaultRigthMenuType into it only when it is
        /// still empty.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysConfigParam.RightMenuType> ListDisplayRightMenu { get; set; } = new List<SysConfigParam.RightMenuType>();

        /// <summary>
        /// Init does not touch this list, so it stays empty unless configured.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysStepLimit.type> ListMustSetSingleStep { get; set; } = new List<SysStepLimit.type>();

        /// <summary>
        /// Starts empty; Init adds SysConfigParam.DefaultViewType only when the list has no
        /// entries.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysConfigParam.View_Type> ListViewType { get; set; } = new List<SysConfigParam.View_Type>();

        /// <summary>
        /// Starts as AdvancedType.Default, which is the number 5 and equal to start, Unknown and
        /// SingleChannelStartProtectNone.
        /// </summary>
        [IniConventionalAttributes]
        public AdvancedType PrtWhenSingleStartt { get; set; } = AdvancedType.Default;

        /// <summary>
        /// These bool settings start false.
        /// </summary>
        [IniConventionalAttributes]
        public bool AllowAtlPrtInSingleStep { get; set; }

        [IniConventionalAttributes]
        public bool IsBusIndexMap { get; set; }

        [IniConventionalAttributes]
        public bool HideCtrlStepID { get; set; }

        [IniConventionalAttributes]
        public bool MustSetCreator { get; set; }

        /// <summary>
        /// Initialized to empty text, not null, so reading it without a null check does not throw
        /// on a new instance.
        /// </summary>
        [IniConventionalAttributes]
        public string DefaultFormPath { get; set; } = "";

        /// <summary>
        /// Values are uint and cannot be negative. Keys use the default string comparer, which is
        /// case-sensitive, so "A" and "a" are separate entries.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, uint> DicProcessV1_num { get; set; } = new Dictionary<string, uint>();

        /// <summary>
        /// A separate dictionary from DicProcessV1_num. A key present in one need not be present in
        /// the other, so each must be looked up on its own.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, uint> DicProcessV2_num { get; set; } = new Dictionary<string, uint>();

        /// <summary>
        /// Values are SysSet.DcrCndParam.type. A missing key makes the indexer throw
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, SysSet.DcrCndParam.type> DicProcessV1_type { get; set; } = new Dictionary<string, SysSet.DcrCndParam.type>();

        /// <summary>
        /// The V2 counterpart, with its own independent key set.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, SysSet.DcrCndParam.type> DicProcessV2_type { get; set; } = new Dictionary<string, SysSet.DcrCndParam.type>();

        /// <summary>
        /// Initialized to empty text.
        /// </summary>
        [IniConventionalAttributes]
        public string ByteCodePath { get; set; } = "";

        /// <summary>
        /// Init does not fill this list, so it starts empty.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysHideItem.HideType> ListSysHideItem { get; set; } = new List<SysHideItem.HideType>();

        /// <summary>
        /// Each SystemSet gets its own ChlColor instance from the initializer, so two settings
        /// objects do not share one unless code assigns the same object to both.
        /// </summary>
        [IniConventionalAttributes]
        public ChlColor ChlColorInfo { get; set; } = new ChlColor();

        [IniConventionalAttributes]
        public bool AllowStopWhenPause { get; set; }

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        [IniConventionalAttributes]
        public int BarcodeLength { get; set; }

        /// <summary>
        /// Keyed by string with case-sensitive lookups. DicIsMainCurr_Process is separate and may
        /// hold a different key set.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, bool> DicIsMainVolt_Process { get; set; } = new Dictionary<string, bool>();

        [IniConventionalAttributes]
        public Dictionary<string, bool> DicIsMainCurr_Process { get; set; } = new Dictionary<string, bool>();

        /// <summary>
        /// Values are Tuple&lt;string, string&gt;, whose items are read-only. Changing one item
        /// means storing a new tuple under the key.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, Tuple<string, string>> DicLastPwd { get; set; } = new Dictionary<string, Tuple<string, string>>();

        /// <summary>
        /// Keyed by SysConfigParam.RightMenuType. Each key maps to at most one ShortCutKey, and
        /// adding a second entry for a key with Add throws ArgumentException.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ShortCutKey> DicRightMenuShortKey { get; set; } = new Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ShortCutKey>();

        [IniConventionalAttributes]
        public bool ShowAllChls { get; set; }

        /// <summary>
        /// A uint, so it defaults to 0 and cannot be negative.
        /// </summary>
        [IniConventionalAttributes]
        public uint BarcodeCountEachUnit { get; set; }

        [IniConventionalAttributes]
        public bool ShowDevType { get; set; }

        /// <summary>
        /// Starts at LocalXml (1), not at the enum's zero value LocalDb.
        /// </summary>
        [IniConventionalAttributes]
        public StepDisplayType StepDisplayMode { get; set; } = StepDisplayType.LocalXml;

        [IniConventionalAttributes]
        public bool HideUnitID { get; set; }

        /// <summary>
        /// String-to-string map with case-sensitive keys; DicBMSCurr_Process below is a separate
        /// map.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, string> DicBMSVolt_Process { get; set; } = new Dictionary<string, string>();

        [IniConventionalAttributes]
        public Dictionary<string, string> DicBMSCurr_Process { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// DicProcessDCIR_min and DicProcessDCIR_max are separate dictionaries. A key may exist in
        /// one and be missing in the other, so readers should call TryGetValue on each.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, double> DicProcessDCIR_min { get; set; } = new Dictionary<string, double>();

        [IniConventionalAttributes]
        public Dictionary<string, double> DicProcessDCIR_max { get; set; } = new Dictionary<string, double>();

        [IniConventionalAttributes]
        public bool IsNominalSpecificCap { get; set; }

        /// <summary>
        /// CanDbcCount and Rs485Count both default to 0.
        /// </summary>
        [IniConventionalAttributes]
        public int CanDbcCount { get; set; }

        [IniConventionalAttributes]
        public int Rs485Count { get; set; }

        /// <summary>
        /// A plain list of strings that starts empty; Init does not fill it.
        /// </summary>
        [IniConventionalAttributes]
        public List<string> listBatteryType { get; set; } = new List<string>();

        [IniConventionalAttributes]
        public bool PwdWhenExit { get; set; }

        [IniConventionalAttributes]
        public bool IsLogOff { get; set; }

        /// <summary>
        /// Defaults to 0. The type is int, so it can hold negative values.
        /// </summary>
        [IniConventionalAttributes]
        public int LogOffSetTime { get; set; }

        /// <summary>
        /// Starts at BEFORE_TEST_COMPLETE, the zero value of Logoff.
        /// </summary>
        [IniConventionalAttributes]
        public Logoff LogoffType { get; set; } = Logoff.BEFORE_TEST_COMPLETE;

        [IniConventionalAttributes]
        public bool IsSplitCCCV { get; set; }

        [IniConventionalAttributes]
        public bool ChkCustomStatusWhenExit { get; set; }

        /// <summary>
        /// DicStepV1_DCIR and DicStepV2_DCIR are independent maps with case-sensitive keys.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, string> DicStepV1_DCIR { get; set; } = new Dictionary<string, string>();

        [IniConventionalAttributes]
        public Dictionary<string, string> DicStepV2_DCIR { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Initialized to SystemDA.ExportType.Default.
        /// </summary>
        [IniConventionalAttributes]
        public SystemDA.ExportType ReportType { get; set; } = SystemDA.ExportType.Default;

        /// <summary>
        /// A double that defaults to 0.
        /// </summary>
        [IniConventionalAttributes]
        public double DefaultRecordTime { get; set; }

        /// <summary>
        /// Values are SysSet.DcrCndParam objects, stored under string keys. DicProcessV2_DCIR below
        /// is a separate map.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, SysSet.DcrCndParam> DicProcessV1_DCIR { get; set; } = new Dictionary<string, SysSet.DcrCndParam>();

        [IniConventionalAttributes]
        public Dictionary<string, SysSet.DcrCndParam> DicProcessV2_DCIR { get; set; } = new Dictionary<string, SysSet.DcrCndParam>();

        [IniConventionalAttributes]
        public bool DisableChgPTNInStepManager { get; set; }

        [IniConventionalAttributes]
        public bool IsStartSearchBmsID { get; set; }

        /// <summary>
        /// Starts at TipType.None.
        /// </summary>
        [IniConventionalAttributes]
        public TipType NoBarcodeWhenStart { get; set; } = TipType.None;

        /// <summary>
        /// Stored as text and initialized to empty text, so readers convert it themselves and must
        /// handle text that does not parse.
        /// </summary>
        [IniConventionalAttributes]
        public string AutoUpdateTime { get; set; } = "";

        [IniConventionalAttributes]
        public bool IsTimingPushNew { get; set; }

        /// <summary>
        /// Initialized to empty text.
        /// </summary>
        [IniConventionalAttributes]
        public string Urladdress { get; set; } = "";

        [IniConventionalAttributes]
        public string StepManagerDir { get; set; } = "";

        [IniConventionalAttributes]
        public bool AutoBackupMoreFile { get; set; }

        [IniConventionalAttributes]
        public double VoltLDelayPrtTime { get; set; }

        /// <summary>
        /// Kept as text, separate from TimingPushPort.
        /// </summary>
        [IniConventionalAttributes]
        public string TimingPushIP { get; set; } = "";

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        [IniConventionalAttributes]
        public int TimingPushPort { get; set; }

        [IniConventionalAttributes]
        public bool SaveBarcodeUnAuto { get; set; }

        [IniConventionalAttributes]
        public bool SaveSingleRemarkUnAuto { get; set; }

        [IniConventionalAttributes]
        public bool HideRealDevID { get; set; }

        [IniConventionalAttributes]
        public bool IsExportAux { get; set; }

        /// <summary>
        /// Starts at TipType.None.
        /// </summary>
        [IniConventionalAttributes]
        public TipType ContinueIfProtected { get; set; } = TipType.None;

        /// <summary>
        /// Starts empty; Init does not fill it.
        /// </summary>
        [IniConventionalAttributes]
        public List<string> ListProcessName { get; set; } = new List<string>();

        /// <summary>
        /// Starts at TipType.None.
        /// </summary>
        [IniConventionalAttributes]
        public TipType TipWhenStepValueLessThenThousand { get; set; } = TipType.None;

        [IniConventionalAttributes]
        public int AutoUpdateDay { get; set; }

        /// <summary>
        /// PortUDP and PortTCP are separate ints that both default to 0.
        /// </summary>
        [IniConventionalAttributes]
        public int PortUDP { get; set; }

        [IniConventionalAttributes]
        public bool IsM2DPL { get; set; }

        [IniConventionalAttributes]
        public bool Is9sDev { get; set; }

        /// <summary>
        /// VoltRange, CurrRange, AuxVoltRange and AuxTempRange are plain ints that default to 0.
        /// </summary>
        [IniConventionalAttributes]
        public int VoltRange { get; set; }

        [IniConventionalAttributes]
        public int CurrRange { get; set; }

        [IniConventionalAttributes]
        public int AuxVoltRange { get; set; }

        [IniConventionalAttributes]
        public int AuxTempRange { get; set; }

        /// <summary>
        /// DefaultVoltL, DefaultVoltH, DefaultCurrL and DefaultCurrH are stored as text, not
        /// numbers. Readers parse them themselves and must handle text that is not a number.
        /// </summary>
        [IniConventionalAttributes]
        public string DefaultVoltL { get; set; } = "";

        [IniConventionalAttributes]
        public string DefaultVoltH { get; set; } = "";

        [IniConventionalAttributes]
        public string DefaultCurrL { get; set; } = "";

        [IniConventionalAttributes]
        public string DefaultCurrH { get; set; } = "";

        [IniConventionalAttributes]
        public bool ExportAutoBackup { get; set; }

        /// <summary>
        /// Starts at AskSave, the zero value of AutoSaveFile.
        /// </summary>
        [IniConventionalAttributes]
        public AutoSaveFile AutoSaveFileType { get; set; } = AutoSaveFile.AskSave;

        [IniConventionalAttributes]
        public bool AllowEidtXWdbc { get; set; }

        [IniConventionalAttributes]
        public double CurrHDelayPrtTime { get; set; }

        /// <summary>
        /// A double that defaults to 0.
        /// </summary>
        [IniConventionalAttributes]
        public double ChgDchgStartVoltRateVolt { get; set; }

        [IniConventionalAttributes]
        public int PushInterval { get; set; }

        [IniConventionalAttributes]
        public bool ShowInTaskBarWhenMin { get; set; }

        [IniConventionalAttributes]
        public bool UpdateWhenAppOpens { get; set; }

        [IniConventionalAttributes]
        public bool UpdateTimerEnable { get; set; }

        [IniConventionalAttributes]
        public string StrCumputer { get; set; } = "";

        /// <summary>
        /// A uint that defaults to 0.
        /// </summary>
        [IniConventionalAttributes]
        public uint CurveTime { get; set; }

        [IniConventionalAttributes]
        public bool SwitchNoPasswd { get; set; }

        [IniConventionalAttributes]
        public bool ExportCurrAbs { get; set; }

        /// <summary>
        /// This and the next four MustSet… flags are independent bools that all start false.
        /// </summary>
        [IniConventionalAttributes]
        public bool MustSetCutoffCurrWhenCCCVChg { get; set; }

        [IniConventionalAttributes]
        public bool MustSetCutoffCurrWhenCCCVDCChg { get; set; }

        [IniConventionalAttributes]
        public bool MustSeCutoffCurrWhenCVChg { get; set; }

        [IniConventionalAttributes]
        public bool MustSetCutoffCurrWhenCVDChg { get; set; }

        [IniConventionalAttributes]
        public bool MustSetCutoffCurrWhenPCCCV { get; set; }

        /// <summary>
        /// Defaults to 0, like the other port numbers in this class.
        /// </summary>
        [IniConventionalAttributes]
        public int SmtpPort { get; set; }

        [IniConventionalAttributes]
        public int PortTCP { get; set; }

        [IniConventionalAttributes]
        public bool AllowSmallLetterBarcode { get; set; }

        /// <summary>
        /// A list of float values that starts empty; Init does not fill it.
        /// </summary>
        [IniConventionalAttributes]
        public List<float> ListCurrRange { get; set; } = new List<float>();

        /// <summary>
        /// Starts at TipType.None.
        /// </summary>
        [IniConventionalAttributes]
        public TipType StartIfProtected { get; set; } = TipType.None;

        [IniConventionalAttributes]
        public string ExistLgTestNameRoot { get; set; } = "";

        /// <summary>
        /// String-to-string map with case-sensitive keys.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, string> DicLevel { get; set; } = new Dictionary<string, string>();

        [IniConventionalAttributes]
        public bool AllowStartWhenFree { get; set; }

        /// <summary>
        /// Starts at TipType.None.
        /// </summary>
        [IniConventionalAttributes]
        public TipType StartTip { get; set; } = TipType.None;

        [IniConventionalAttributes]
        public bool AllowRemberLastPwd { get; set; }

        [IniConventionalAttributes]
        public bool ImprotantCtrlNoNeedPwd { get; set; }

        [IniConventionalAttributes]
        public bool IsSwipe { get; set; }

        [IniConventionalAttributes]
        public bool EnableBackColorInListView { get; set; }

        [IniConventionalAttributes]
        public string TempeStr { get; set; } = "";

        [IniConventionalAttributes]
        public string HumiStr { get; set; } = "";

        [IniConventionalAttributes]
        public bool IsCustomNdaFileName { get; set; }

        [IniConventionalAttributes]
        public TipType ContinueTip { get; set; } = TipType.None;

        /// <summary>
        /// Initialized to BackupParam.FileNameType.Name.
        /// </summary>
        [IniConventionalAttributes]
        public BackupParam.FileNameType BackupDefaultFileNameType { get; set; } = BackupParam.FileNameType.Name;

        [IniConventionalAttributes]
        public bool IndependentBackup { get; set; }

        [IniConventionalAttributes]
        public bool BatteryTypeCheck { get; set; }

        [IniConventionalAttributes]
        public string ThirdLink { get; set; } = "";

        /// <summary>
        /// MinRecordTime is a double that defaults to 0, while DefaultMinDuration below is kept as
        /// text.
        /// </summary>
        [IniConventionalAttributes]
        public double MinRecordTime { get; set; }

        [IniConventionalAttributes]
        public string DefaultMinDuration { get; set; } = "";

        /// <summary>
        /// A double that defaults to 0.
        /// </summary>
        [IniConventionalAttributes]
        public double PrtRange { get; set; }

        [IniConventionalAttributes]
        public string CurrAbsDefault { get; set; } = "";

        /// <summary>下料通知时间(h); 系统设置要求上料通知晚于下料通知, 默认值满足这一点</summary>
        [IniConventionalAttributes]
        public double PauseXiaLiaoTime { get; set; } = 1;

        /// <summary>
        /// Defaults to 2, one hour after PauseXiaLiaoTime's 1. If either default changes, both must
        /// be adjusted so that this value stays larger.
        /// </summary>
        [IniConventionalAttributes]
        public double PauseShangLiaoTime { get; set; } = 2;

        [IniConventionalAttributes]
        public string SmtpSvr { get; set; } = "";

        [IniConventionalAttributes]
        public string MailPwd { get; set; } = "";

        [IniConventionalAttributes]
        public string SendFrom { get; set; } = "";

        [IniConventionalAttributes]
        public string SendTo { get; set; } = "";

        /// <summary>
        /// SendMailWhenProtect and EnableSSL start false.
        /// </summary>
        [IniConventionalAttributes]
        public bool SendMailWhenProtect { get; set; }

        [IniConventionalAttributes]
        public bool EnableSSL { get; set; }

        [IniConventionalAttributes]
        public bool NotCheckStepWhenSave { get; set; }

        [IniConventionalAttributes]
        public bool IsCCCVRange { get; set; }

        [IniConventionalAttributes]
        public bool Is9sSimpleEditMode { get; set; }

        [IniConventionalAttributes]
        public bool IsMergeMainAux { get; set; }

        /// <summary>
        /// A plain int that defaults to 0, not an enum, so any number can be stored.
        /// </summary>
        [IniConventionalAttributes]
        public int AutoUpdateType { get; set; }

        [IniConventionalAttributes]
        public bool IsBackSimStepMode { get; set; }

        [IniConventionalAttributes]
        public bool PopUp { get; set; }

        /// <summary>
        /// Starts at TipType.None.
        /// </summary>
        [IniConventionalAttributes]
        public TipType StartNoMesInfo { get; set; } = TipType.None;

        [IniConventionalAttributes]
        public bool IsCCToCV { get; set; }

        [IniConventionalAttributes]
        public bool IsCCToCVCurr { get; set; }

        [IniConventionalAttributes]
        public bool IsDCToDV { get; set; }

        [IniConventionalAttributes]
        public bool IsDCToDVCurr { get; set; }

        [IniConventionalAttributes]
        public bool TipWhetherUploadApple { get; set; }

        /// <summary>
        /// CheckHisBarcodeRepeate is a bool; RepeatWhenHisBarcode below is a separate TipType that
        /// starts at None.
        /// </summary>
        [IniConventionalAttributes]
        public bool CheckHisBarcodeRepeate { get; set; }

        /// <summary>
        /// Starts at TipType.None, independent of CheckHisBarcodeRepeate.
        /// </summary>
        [IniConventionalAttributes]
        public TipType RepeatWhenHisBarcode { get; set; } = TipType.None;

        [IniConventionalAttributes]
        public string UpLoadServerIP { get; set; } = "";

        [IniConventionalAttributes]
        public string LogInName { get; set; } = "";

        [IniConventionalAttributes]
        public string LogInPwd { get; set; } = "";

        /// <summary>
        /// 重建用户表时总写入的固定账户: 键为用户名(也是组名), 值为密码
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, string> DicFixedUser { get; set; } = new Dictionary<string, string> { { "admin", "bramedor" }, { "bramedor", "123456" }, { "dalbenor", "123456" } };

        /// <summary>
        /// TokenAddress and the string settings after it are initialized to empty text.
        /// </summary>
        [IniConventionalAttributes]
        public string TokenAddress { get; set; } = "";

        [IniConventionalAttributes]
        public string TokeNname { get; set; } = "";

        [IniConventionalAttributes]
        public string GetUserResource { get; set; } = "";

        [IniConventionalAttributes]
        public string GetUserSite { get; set; } = "";

        [IniConventionalAttributes]
        public string UserAddress { get; set; } = "";

        [IniConventionalAttributes]
        public string StartTipMsg { get; set; } = "";

        [IniConventionalAttributes]
        public string StrSwipe { get; set; } = "";

        [IniConventionalAttributes]
        public bool MustSetSn { get; set; }

        [IniConventionalAttributes]
        public bool AllowChangeChlBlackColor { get; set; }

        [IniConventionalAttributes]
        public string Mailinfo { get; set; } = "";

        /// <summary>
        /// A plain int that defaults to 0.
        /// </summary>
        [IniConventionalAttributes]
        public int SaveAsNdaTypee { get; set; }

        [IniConventionalAttributes]
        public bool RenameIfNdaExist { get; set; }

        [IniConventionalAttributes]
        public string ContinueTipMsg { get; set; } = "";

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsHisContinueWorking { get; set; }

        /// <summary>
        /// 默认设置(普通模式: 见 ConfigWnd.SetDefaultNormalConfig), 列表为空时填入默认列表
        /// </summary>
        public void Init()
        {
            // A list is only filled while it has no entries. A list that already holds even one
            // item keeps just that item, and defaults are never merged into it. A second call adds
            // nothing once the first call has filled the list. If the property was set to null,
            // reading Count throws NullReferenceException.
            if (ListViewType.Count == 0)
            {
                // AddRange adds the default entries to this instance's own list instead of storing
                // the shared collection, so later edits to ListViewType leave
                // SysConfigParam.DefaultViewType unchanged.
                ListViewType.AddRange(SysConfigParam.DefaultViewType);
            }
            // The same rule applies to the right-menu list: it is filled only when empty.
            if (ListDisplayRightMenu.Count == 0)
            {
                // The source collection's name is spelled DefaultRigthMenuType.
                ListDisplayRightMenu.AddRange(SysConfigParam.DefaultRigthMenuType);
            }
            // Step limits follow the same fill-when-empty rule.
            if (ListSysStepLimit.Count == 0)
            {
                // The list copies the entries of SysStepLimit.DefaultShowLimitType in their order.
                ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);
            }
            // Step types are handled last. The four checks are independent, so the order in which
            // they run does not change the result.
            if (ListStepType.Count == 0)
            {
                // ListMustSetSingleStep, ListSysHideItem, ListCurrRange, ListProcessName and
                // listBatteryType are not touched by Init.
                ListStepType.AddRange(StepType.DefaultStepType);
            }
        }

        /// <summary>
        /// 模式的显示文本(用于窗口标题和日志)
        /// </summary>
        public static string Text(StartMode mode)
        {
            // Enum.ToString returns the member name when one exists and the decimal number
            // otherwise. For example, Text(StartMode.Formation) is "Formation" and
            // Text((StartMode)2) is "2". A value that sets two flags does not apply, because
            // StartMode has no [Flags] attribute.
            return mode.ToString();
        }

        /// <summary>
        /// 不是自动线的模式: 自动线工程(AutoLine, AutoLineLogistics)和自动线窗口(MiniCell)里没有判断过的模式
        /// </summary>
        static readonly HashSet<StartMode> _labStartMode = new HashSet<StartMode>
        {
            StartMode.COMPRESSINGMODE, StartMode.ChgeFormation, StartMode.ChgeGrade, StartMode.Chamber_MG, StartMode.RecylerControlM2, StartMode.RouderInRes,
            StartMode.BT_RES, StartMode.RouderIn, StartMode.GeLindUpper, StartMode.KB, StartMode.Pief112, StartMode.CallaVelPatchTyd,
            StartMode.ALBEZOTechToConcentratorCharge, StartMode.galdanexSidiInnerResistance, StartMode.MELVATRAPeacePump, StartMode.BraretraCunZhao, StartMode.KBNewCellStandard, StartMode.Pief112Machine,
            StartMode.ANIndependence, StartMode.TestMaster_Balance7_200YA, StartMode.M2Standard, StartMode.M2Logistics, StartMode.FreeRunMode, StartMode.BYDDCIR,
            StartMode.NORMAL, StartMode.NG扫描枪ZDSK, StartMode.E5XCPRS, StartMode.云平台Z, StartMode.QuavilorBCPF, StartMode.QuavilorBCP,
            StartMode.MBPackBat, StartMode.LorviNo_Clam, StartMode.LorviNo_Package, StartMode.QuabeDor_PackBat, StartMode.LorviNo_Package_Merry, StartMode.QuabeDor_Addr,
            StartMode.LorviNo_Package_Merry_BarcodePre, StartMode.LorviNo_Package_Merry_Barcode, StartMode.QuabeDor_PackBat_NET, StartMode.AutoStartLogin,
            StartMode.AutoLine_Solar_Fix_MB, StartMode.AutoLine_Solar_Fix, StartMode.MB_Start_HW_DS, StartMode.MB_ScanBarcodeStart_HW_DS, StartMode.万润使用MB启动保证前一步简单工步, StartMode.MB_MulChlScasnBarcAPI_GARDELIX,
            StartMode.MB扫码启动, StartMode.新能泽登测内阻扫码启动, StartMode.赛格Boots扫码启动, StartMode.光大汇成扫码启动, StartMode.OutBarcode, StartMode.Mode_chroma17,
            StartMode.PartProcess, StartMode.AWLT_Form, StartMode.AWLT_Cap, StartMode.FATP, StartMode.EVE_AU, StartMode.MR_PACK,
            StartMode.BelvaRix, StartMode.J_Simu, StartMode.Storage, StartMode.NoBarcodeScanning, StartMode.COW_COM2_ELTENO_Shell, StartMode.DS_CloudStep,
            StartMode.CALDATIA_ARUBA_WEBSERVICE, StartMode.NEW_STARTMODE, StartMode.QUAVILOR_TIANJIN, StartMode.GPU_KUNSHAN, StartMode.NORRATEC_CONTROLLER_JSON_STANDARD, StartMode.FCT,
            StartMode.SNAP, StartMode.FCT_FANGZHOU, StartMode.MOCK_CTRL_TEST, StartMode.FORMATION_DIVISION, StartMode.CAPACITY_DIVISION, StartMode.MiniCellNormal,
            StartMode.LG335, StartMode.Quavilor210, StartMode.Form10PPM, StartMode.Form10PPMReform, StartMode.Cap10PPM, StartMode.Soc10PPM,
            StartMode.Dcr10PPM, StartMode.DcrSoc10PPM, StartMode.DcrSoc10PPMAuto, StartMode.DcrSoc10PPMAutoSub, StartMode.M2AuForm, StartMode.N2_8CH_CAP,
            StartMode.N2_8CH_DCIR, StartMode.M2AuCap, StartMode.M2AuDcr, StartMode.N2_8CH, StartMode.L52_64CH, StartMode.L52_64CH_LG,
            StartMode.SHOUTING, StartMode.SHOUTING_TFE, StartMode._3PT_Cap, StartMode._3PT_Form, StartMode.stf_form, StartMode.TSC132,
            StartMode.ToShanWangFormConfig, StartMode.KbForm, StartMode.PxQaForm, StartMode.PriralorDcr8Ch2000Ma, StartMode.FTW_Form, StartMode.FTW_Cap,
            StartMode.FTW_Soc, StartMode.PriralorDcr256Ch2000Ma, StartMode.XWD_DCR_256ch, StartMode.WXHanForm, StartMode.WXHanCap, StartMode.WXJTForm,
            StartMode.WXJTCap, StartMode.MiniCell256, StartMode.WXDCIRForm, StartMode.ZKHN_DCR_64CH_Form, StartMode.Inquire_433_Procedure_Form, StartMode.QHAutCap,
            StartMode.QHAutForm, StartMode.QHManualCap, StartMode.JNDCRForm, StartMode.AUTO_SHOUTING_TFE, StartMode.DFD_DCR_2CH, StartMode.DS_CloudStepConfig,
            StartMode.QHSYCapForm, StartMode.DS_CloudStepNoLimitMinStepTime, StartMode.JQDCIRForm, StartMode.PIEF2_6_MES, StartMode.MLForm, StartMode.C2_8CH_Form,
            StartMode.C2_8CH_Cap, StartMode.XWD_DCR_112ch_1000mA, StartMode.DALRONO_DCR_256ch_1000mA, StartMode.C2_8CH_General_OCV, StartMode.PIEF_5_144ch_PowerBox, StartMode.PIEF_5_112ch_5_128ch,
            StartMode.PIEF_5_112ch_5_128ch_MES, StartMode.PIEF_2_6, StartMode.AHLS_Soft_Form, StartMode.AHLS_Soft_Cap, StartMode.AHLS_Shell_Form, StartMode.DS_JMYW,
            StartMode.MSGNFormation, StartMode.AutoCg, StartMode.AHLS_FOR_LAB, StartMode.HLNY_OCV_712_TEXT, StartMode.MiniCell440, StartMode.MiniCellMTW,
            StartMode.WX_DCR_1CH, StartMode.QHSYFormCap, StartMode.HX4_DCR_256CH_1200MA, StartMode.WX_JT_DCIR_16CH, StartMode.CC_1200MA_DCIR_256CH, StartMode.M6R_DCIR_64CH_1000MA,
            StartMode.PMD2_64CH_4200MA_2000PPS, StartMode.MTW_DCIR_16CH_5, StartMode.LX_DCIR_256CH_1000MA_1000PPS, StartMode.TMH_Soft_TestConfig, StartMode.WTT_Soft_Test, StartMode.HNSS_OCV_Test,
            StartMode.KXForm, StartMode.KXCap, StartMode.KXDCIR, StartMode.WH_LT, StartMode.TJ_Space_OCV, StartMode.TJ_Space_DCR,
            StartMode.C_LabApi, StartMode.PRIRALOR_DCIR_SOFT, StartMode.PRIRALOR_Form, StartMode.PRIRALOR_Cap, StartMode.HZHP_DCR_144CH_1000MA_1000PPS, StartMode.T_Cell600,
            StartMode.CTE, StartMode.DESAI, StartMode.DALRONO64_DCR, StartMode.GARDELIX, StartMode.DALRONO_SHORTING, StartMode.SZHX_720,
            StartMode.DZDS_CAP, StartMode.ELTENO_HF_SHELL_FORM, StartMode.ELTENO_HF_SHELL_CAP, StartMode.ELTENO_HF_SOFT_CAP, StartMode.PIEF_ABT, StartMode.XJTN_SORTING,
            StartMode.MINIWXPACK_DCIR, StartMode.XNZD_DCIR, StartMode.XP_CYC_FORM_256CH, StartMode.C100_MTW, StartMode.HZ_SX, StartMode.DS_Lab,
            StartMode.DGSJ_DCR, StartMode.HC_FORM, StartMode.WH_LT_Auto_Form, StartMode.AWLT_DC, StartMode.AWLT_DCIR, StartMode.GARRIVAN_Auto,
            StartMode.XAS_FIRE, StartMode.SOLDENEX, StartMode.login_cyvonorMySQL, StartMode.SEQ_CH, StartMode.SERVER_CLOUD, StartMode.SERVER_LOCAL,
            StartMode.SEVER_9SERIES, StartMode.SERVER_NORMAL, StartMode.WCF, StartMode.SimpleMode, StartMode.AutoStart, StartMode.Solvetix432,
            StartMode.QHAutoLine1, StartMode.GYAutoLine2, StartMode.QHAutoPack, StartMode.LYAutoLine3, StartMode.DeviceConfigAssist, StartMode.SAIIIAutoLine,
            StartMode.TestRobot, StartMode.EMSCellHostMMI, StartMode.DeviceMonitor, StartMode.PackPTAutoLine, StartMode.GalraLinAutoLine, StartMode.电芯安全入柜,
            StartMode.含印字, StartMode.校准机和老化机同线, StartMode.校准气动台, StartMode.PHEV抽气柜, StartMode.FKY老化架电芯移载区, StartMode.FKY老化门架直通库,
            StartMode.FKY老化二楼直通库, StartMode.FKY扫码机构, StartMode.wangxian, StartMode.quyang, StartMode.LAB_ZJ, StartMode.PelleLio,
            StartMode.DalmeTec, StartMode.CyleVex_Power, StartMode.Belvator_Power, StartMode.CoreF001_Jallalia2, StartMode.CoreF001_Jallalia1, StartMode.SollavoNormal18650,
            StartMode.ScanUpTrance, StartMode.ChlUpAPI, StartMode.LAB_Email, StartMode.SharpPCM, StartMode.DeviceMove, StartMode.DeviceMove2,
            StartMode.DeviceMove3, StartMode.DeviceMove4, StartMode.NoFixMode, StartMode.ChlMapSaveAll, StartMode.BATTERY, StartMode.QUAVILOR_ESS,
            StartMode.POUCH_MINI, StartMode.CCMTB_CELL, StartMode.GRIPPER_3GRADE, StartMode.MES_f06, StartMode.FreeFormation, StartMode.CloudStep,
            StartMode.smUndefine, StartMode.NotStart, StartMode.OldLeft, StartMode.SingleLeft, StartMode.SingleRight, StartMode.BothSingle,
            StartMode.NIMHBattery, StartMode.用户程序, StartMode.嵌入界面, StartMode.URL, StartMode.Stay, StartMode.SemiAutoStay,
            StartMode.Single, StartMode.CTE_His, StartMode.JALDELIN, StartMode.唐山, StartMode.南铁, StartMode.Modee106,
            StartMode.BatteryErrList, StartMode.LY1_AFE, StartMode.LY1_MID, StartMode.LY3_FM, StartMode.LY3_Battery, StartMode.正常启动,
            StartMode.Simple, StartMode.NetWorkStep, StartMode.ExternalALDETOR, StartMode.Normal, StartMode.cm_Immediatly, StartMode.Tiger_Copy_Matrix_Auto,
            StartMode.老化柜阳狮1Pack自动项目, StartMode.老化柜自动阳狮项目, StartMode.欧拉LCM阳狮RBCell项目, StartMode.AC老化柜SYRONIX三层机项目, StartMode.AC老化柜SYRONIX三层机项目自动段, StartMode.AC老化柜LGCC项目,
            StartMode.AC老化柜MSL项目, StartMode.TG65项目, StartMode.Tiger_AC老化柜TORLATO自动六层机项, StartMode.MatrixAuto, StartMode.批次管理运行, StartMode.IDTECH2,
            StartMode.TELLETIA_ORL, StartMode.TELLETIA_ORL2, StartMode.ATLΡ, StartMode.TELVIFEN_Battery, StartMode.Lscm, StartMode.AMSUNG,
            StartMode.Daldafen, StartMode.UNE, StartMode.AMODULELINESCANNER, StartMode.Cat_Weihai, StartMode.Cat_Foshan, StartMode.CommBox,
            StartMode.COMMBOX_CXFC, StartMode.LG, StartMode.QH11, StartMode.Other, StartMode.Unuse, StartMode.ZFRJMProject,
            StartMode.QH10, StartMode.Other_T, StartMode.QH12, StartMode.PHEV, StartMode.NINGDE, StartMode.apple,
            StartMode.三星N串工站模式, StartMode.自研产线_MWDC_AOI, StartMode.file, StartMode.bdms, StartMode.remarkAsTestName, StartMode.remarkView,
            StartMode.melvofen4S, StartMode.melvofen9S, StartMode.msgn, StartMode.TIMEDEFENSEMODE, StartMode.CHECKMODE,
        };

        /// <summary>
        /// 自动线模式(主界面为自动线窗口): 已设置且不是 _labStartMode 中的模式; 代码里只按数值用到的模式都在自动线工程里, 也算自动线模式
        /// </summary>
        public static bool IsAutoLineStartMode(StartMode mode)
        {
            // A mode counts as auto-line when it is non-zero and missing from _labStartMode.
            // Examples: NOT_SET_START_MODE gives false because it is 0; ChgeGrade gives false
            // because it is in the table; CG gives true; (StartMode)2 gives true because an
            // unnamed value cannot be in the table. Adding a new enum member therefore makes it
            // auto-line unless it is also added to _labStartMode.
            return mode != StartMode.NOT_SET_START_MODE && !_labStartMode.Contains(mode);
        }

        /// <summary>
        /// Built once, when the static fields of SystemSet are initialized. readonly stops the
        /// field from being reassigned, not the set from being changed, and nothing in this class
        /// changes any table after construction.
        /// </summary>
        static readonly HashSet<StartMode> _isPlus = new HashSet<StartMode>
        {
            StartMode.CG,
        };

        /// <summary>
        /// 自动线Plus模式(AutoLineLogistics流程)
        /// </summary>
        public static bool IsPlus(StartMode mode)
        {
            // Returns true only for StartMode.CG, the only entry in _isPlus.
            return _isPlus.Contains(mode);
        }

        /// <summary>
        /// Holds 34 exact members. Qh_Device_Cap and its variants are not included, so
        /// IsQHAutoProject(Qh_Device_Cap) is false, while IsCap(Qh_Device_Cap) is true. Several
        /// members, such as QH11 and QHAutoLine1, are also in _labStartMode.
        /// </summary>
        static readonly HashSet<StartMode> _isQHAutoProject = new HashSet<StartMode>
        {
            StartMode.QHAutCap, StartMode.QHAutForm, StartMode.QHManualCap, StartMode.QHSYCapForm, StartMode.QHSYFormCap, StartMode.QHAutoLine1,
            StartMode.QHAutoPack, StartMode.QH_BRADETO_START, StartMode.QH_COIN_WUXI, StartMode.QH_TRANSPOSE_WUXI, StartMode.QH_AUTO_SORTING_PRIDAVIK, StartMode.QH_ALVINO_WUXI,
            StartMode.QH_AUTO_SORTING_WENXIAN, StartMode.QH_C2BStart, StartMode.QH_SYSC_From, StartMode.StartQHAutoCap, StartMode.StartQHManualCap, StartMode.QHGradation,
            StartMode.SpeedQH_Device, StartMode.QH_FORM, StartMode.QH_FORM_HT, StartMode.QH_FORM_H1, StartMode.QHAutoDebug, StartMode.QHAutoline,
            StartMode.QHauto_2OVEN, StartMode.QHauto_OVEN, StartMode.QHauto_Null_Merge, StartMode.E_SEPARATE_QHAUTO, StartMode.CALB_QH, StartMode.L52_QH,
            StartMode.YD_QH, StartMode.QH11, StartMode.QH10, StartMode.QH12,
        };

        /// <summary>
        /// QH项目
        /// </summary>
        public static bool IsQHAutoProject(StartMode mode)
        {
            // HashSet.Contains uses the enum's numeric equality, so a value cast from a number
            // matches the member with that number.
            return _isQHAutoProject.Contains(mode);
        }

        /// <summary>
        /// All three members are also in _isQHAutoProject, so IsQHAutoProject_SY(mode) being true
        /// implies IsQHAutoProject(mode) is true.
        /// </summary>
        static readonly HashSet<StartMode> _isQHAutoProject_SY = new HashSet<StartMode>
        {
            StartMode.QHSYCapForm, StartMode.QHSYFormCap, StartMode.QH_SYSC_From,
        };

        /// <summary>
        /// QH SY项目
        /// </summary>
        public static bool IsQHAutoProject_SY(StartMode mode)
        {
            // Returns true only for QHSYCapForm, QHSYFormCap and QH_SYSC_From.
            return _isQHAutoProject_SY.Contains(mode);
        }

        /// <summary>
        /// QH_FORM, QH_FORM_HT and QH_FORM_H1 are in _isQHAutoProject and _isForm but not here, so
        /// IsQHAutoProject_Form is false for them.
        /// </summary>
        static readonly HashSet<StartMode> _isQHAutoProject_Form = new HashSet<StartMode>
        {
            StartMode.QHAutForm, StartMode.QHSYCapForm, StartMode.QHSYFormCap,
        };

        /// <summary>
        /// QH化成
        /// </summary>
        public static bool IsQHAutoProject_Form(StartMode mode)
        {
            // Returns true only for QHAutForm, QHSYCapForm and QHSYFormCap.
            return _isQHAutoProject_Form.Contains(mode);
        }

        /// <summary>
        /// QHSYCapForm and QHSYFormCap are in both this set and _isQHAutoProject_Form, so both QH
        /// sub-checks return true for them.
        /// </summary>
        static readonly HashSet<StartMode> _isQHAutoProject_Cap = new HashSet<StartMode>
        {
            StartMode.QHAutCap, StartMode.QHManualCap, StartMode.QHSYCapForm, StartMode.QHSYFormCap, StartMode.StartQHAutoCap, StartMode.StartQHManualCap,
        };

        /// <summary>
        /// QH分容
        /// </summary>
        public static bool IsQHAutoProject_Cap(StartMode mode)
        {
            // True for the six listed QH capacity modes, all of which are also QH projects.
            return _isQHAutoProject_Cap.Contains(mode);
        }

        /// <summary>
        /// Holds 14 members. L52_QH also belongs to the QH set and AldetorCoverNanjingNW_L52 to the
        /// ALDETOR set. P1_52 and L5_2 are not members.
        /// </summary>
        static readonly HashSet<StartMode> _isL52AutoProject = new HashSet<StartMode>
        {
            StartMode.L52_64CH, StartMode.L52_64CH_LG, StartMode.L52Start, StartMode.L52_309_Start, StartMode.L52BStart, StartMode.AldetorCoverNanjingNW_L52,
            StartMode.L52Aging320, StartMode.L52AgingPackage, StartMode.L52VsMaquina, StartMode.模式L52形成老化, StartMode.模式L52分容监控, StartMode.L52,
            StartMode.L52_QH, StartMode.L52_IV_IR,
        };

        /// <summary>
        /// L52项目
        /// </summary>
        public static bool IsL52AutoProject(StartMode mode)
        {
            // Returns true only for the 14 members listed in _isL52AutoProject.
            return _isL52AutoProject.Contains(mode);
        }

        /// <summary>
        /// AutoLineN4C2Cap is listed but AutoLineN4C2 is not, so IsC2AutoProject(AutoLineN4C2) is
        /// false. QH_C2BStart is also a QH project.
        /// </summary>
        static readonly HashSet<StartMode> _isC2AutoProject = new HashSet<StartMode>
        {
            StartMode.C2_8CH_Form, StartMode.C2_8CH_Cap, StartMode.C2_8CH_General_OCV, StartMode.ST_C2DaYuanT_OkStart, StartMode.C2DaYuanStart, StartMode.C2AJZStart,
            StartMode.QH_C2BStart, StartMode.StartC2NormalCap, StartMode.StartC2CutCap, StartMode.C2MaPackage, StartMode.C2_Form, StartMode.C2_Cap,
            StartMode.C2_General, StartMode.AutoLineN4C2Cap, StartMode.QFormC2CC, StartMode.XWD3C2CC, StartMode.C2分容柜启动, StartMode.C2项目BMS测试治具位A夹具工作,
            StartMode.C2PACK入库工序8号测试柜启动, StartMode.C2PACK入库工序9号测试柜启动, StartMode.C2InitImage100DerivedDataProductionProcess_OA_B区A面, StartMode.C2InitImage100DerivedDataProductionProcess_OA_B区B面, StartMode.CC2_EGL,
        };

        /// <summary>
        /// C2项目
        /// </summary>
        public static bool IsC2AutoProject(StartMode mode)
        {
            // Returns true only for the 23 members listed in _isC2AutoProject.
            return _isC2AutoProject.Contains(mode);
        }

        /// <summary>
        /// ATLWX is in this set and in _isAtl. GENERAL_WX_DCR_1CH, NewWx and WuXiWX_423 are not
        /// members.
        /// </summary>
        static readonly HashSet<StartMode> _isWX = new HashSet<StartMode>
        {
            StartMode.WXHanForm, StartMode.WXHanCap, StartMode.WXJTForm, StartMode.WXJTCap, StartMode.WXDCIRForm, StartMode.WX_DCR_1CH,
            StartMode.WX_JT_DCIR_16CH, StartMode.WX, StartMode.WX352_Robot_Stay, StartMode.WX352Q, StartMode.WX352Q2, StartMode.WX762,
            StartMode.WXR4SAP, StartMode.WX加拿大智航, StartMode.ATLWX,
        };

        /// <summary>
        /// WX项目
        /// </summary>
        public static bool IsWX(StartMode mode)
        {
            // True only for the 15 members listed in _isWX.
            return _isWX.Contains(mode);
        }

        /// <summary>
        /// Holds four members. LY3PT_Capacity is also in _isCap.
        /// </summary>
        static readonly HashSet<StartMode> _isLY3PtProj = new HashSet<StartMode>
        {
            StartMode.LY3pt_Separation, StartMode.LY3PT_Capacity, StartMode.PressLY_3PT, StartMode.ForceLY_3PT,
        };

        /// <summary>
        /// LY 3PT项目
        /// </summary>
        public static bool IsLY3PtProj(StartMode mode)
        {
            // True for LY3pt_Separation, LY3PT_Capacity, PressLY_3PT and ForceLY_3PT only.
            return _isLY3PtProj.Contains(mode);
        }

        /// <summary>
        /// Holds three members with different numbers: 236, 237 and 1172.
        /// </summary>
        static readonly HashSet<StartMode> _isTJ_Space = new HashSet<StartMode>
        {
            StartMode.TJ_Space_OCV, StartMode.TJ_Space_DCR, StartMode.TJ_Space3,
        };

        /// <summary>
        /// TJ_Space
        /// </summary>
        public static bool IsTJ_Space(StartMode mode)
        {
            // True for TJ_Space_OCV, TJ_Space_DCR and TJ_Space3 only.
            return _isTJ_Space.Contains(mode);
        }

        /// <summary>
        /// Holds 20 members. The four FTW10PPM entries are also in _is10PPM, and FTW10PPM_CAP,
        /// FTW_Cap and GENERAL_8ChFTW_RateCap are also in _isCap.
        /// </summary>
        static readonly HashSet<StartMode> _isFTW = new HashSet<StartMode>
        {
            StartMode.FTW_Form, StartMode.FTW_Cap, StartMode.FTW_Soc, StartMode.FTWFP314_2, StartMode.FTW10PPM_oldLittleBox, StartMode.FTW10PPM,
            StartMode.FTW10PPM_CAP, StartMode.FTW10PPM_SOC, StartMode.FTW, StartMode.FTW_1000, StartMode.FTW_FB, StartMode.FTW_新化成,
            StartMode.FTW_单机, StartMode.FTW_材料工厂1800, StartMode.FTW_C20, StartMode.FTW_再利用, StartMode.GENERAL_8ChFTW_S4, StartMode.GENERAL_8ChFTW_RateCap,
            StartMode.FTWIC检测, StartMode.FTW嘉拓_3,
        };

        /// <summary>
        /// FTW项目
        /// </summary>
        public static bool IsFTW(StartMode mode)
        {
            // True only for the 20 members listed in _isFTW.
            return _isFTW.Contains(mode);
        }

        /// <summary>
        /// Holds six members. AldetorCoverNanjingNW_C2 is not a C2 project, because the C2 table
        /// does not list it.
        /// </summary>
        static readonly HashSet<StartMode> _isALDETOR = new HashSet<StartMode>
        {
            StartMode.AldetorCoverNanjingNW_L52, StartMode.AldetorCoverNanjingNW_C2, StartMode.AldetorCoverNanjingEG_Switch, StartMode.AldetorCoverNanjingNW_Switch, StartMode.ExternalALDETOR, StartMode.AldetorTest,
        };

        /// <summary>
        /// ALDETOR项目
        /// </summary>
        public static bool IsALDETOR(StartMode mode)
        {
            // True for the six listed modes only.
            return _isALDETOR.Contains(mode);
        }

        /// <summary>
        /// Holds 14 members. CapATL is also a capacity mode and ATLWX is also a WX project.
        /// </summary>
        static readonly HashSet<StartMode> _isAtl = new HashSet<StartMode>
        {
            StartMode.ATL_NORMAL_AllInOne_PELDARA, StartMode.Atl352, StartMode.ATL3, StartMode.ATLPrt, StartMode.CapATL, StartMode.ATLWX,
            StartMode.ATL_TSC, StartMode.ATL_ACT, StartMode.ATL3PT, StartMode.ATL, StartMode.ATLMultiSeviceMode, StartMode.ATLHigh,
            StartMode.JSWT_ATL_8CH, StartMode.ATLΡ,
        };

        /// <summary>
        /// ATL项目
        /// </summary>
        public static bool IsAtl(StartMode mode)
        {
            // True only for the 14 members listed in _isAtl.
            return _isAtl.Contains(mode);
        }

        /// <summary>
        /// Holds ten members. M2AuForm is also in _isForm, and M2AuCap, M2020A_CAPACITY and
        /// M2010C_CAPACITY are also in _isCap.
        /// </summary>
        static readonly HashSet<StartMode> _isM2 = new HashSet<StartMode>
        {
            StartMode.M2Standard, StartMode.M2Logistics, StartMode.M2AuForm, StartMode.M2AuCap, StartMode.M2AuDcr, StartMode.M2010A_DXLMES,
            StartMode.M2020A_CAPACITY, StartMode.M2010C_CAPACITY, StartMode.M2OKStart, StartMode.M2AA0,
        };

        /// <summary>
        /// M2项目
        /// </summary>
        public static bool IsM2(StartMode mode)
        {
            // True only for the ten listed M2 modes.
            return _isM2.Contains(mode);
        }

        /// <summary>
        /// Holds six members.
        /// </summary>
        static readonly HashSet<StartMode> _isQuavilor = new HashSet<StartMode>
        {
            StartMode.QuavilorBCPF, StartMode.QuavilorBCP, StartMode.QUAVILOR_TIANJIN, StartMode.Quavilor210, StartMode.QUAVILOR_ESS, StartMode.StartModeQUAVILOR,
        };

        /// <summary>
        /// Quavilor项目
        /// </summary>
        public static bool IsQuavilor(StartMode mode)
        {
            // True only for the six listed modes.
            return _isQuavilor.Contains(mode);
        }

        /// <summary>
        /// Holds eight members, one more than _isCMesResult. CATL模拟破坏性测试设备 is here but not in
        /// _isCMesResult.
        /// </summary>
        static readonly HashSet<StartMode> _isCATL = new HashSet<StartMode>
        {
            StartMode.CATL_A24_Au电芯, StartMode.CATL_LF12_A32卷绕, StartMode.CATL模拟破坏性测试设备, StartMode.CATL_XRAY检测, StartMode.CATL_自动线, StartMode.CATL_UPLOADING,
            StartMode.CATL_CHARGING, StartMode.CATL_DISCHARGING,
        };

        /// <summary>
        /// CATL项目
        /// </summary>
        public static bool IsCATL(StartMode mode)
        {
            // True for the eight listed modes.
            return _isCATL.Contains(mode);
        }

        /// <summary>
        /// Holds 30 members. DcrSoc10PPMAuto, DcrSoc10PPMAutoSub and Auto_10PPM are also in
        /// _is10PPMLogistics.
        /// </summary>
        static readonly HashSet<StartMode> _is10PPM = new HashSet<StartMode>
        {
            StartMode.Form10PPM, StartMode.Form10PPMReform, StartMode.Cap10PPM, StartMode.Soc10PPM, StartMode.Dcr10PPM, StartMode.DcrSoc10PPM,
            StartMode.DcrSoc10PPMAuto, StartMode.DcrSoc10PPMAutoSub, StartMode.Datasilk10PPM, StartMode.阻容_10PPM_A, StartMode.阻容_10PPM_B, StartMode.LG_10PPM,
            StartMode.阻容_10PPM_B_Std, StartMode.阻容_10PPM_B_Only, StartMode.比亚迪用阻容_10PPM, StartMode.夹层老化机_10PPM, StartMode.FTW10PPM_oldLittleBox, StartMode.STF10PPM,
            StartMode.STF10PPM_10A_LOW, StartMode.FTW10PPM, StartMode.FTW10PPM_CAP, StartMode.FTW10PPM_SOC, StartMode.一拖一PACK化成出货检设备_10PPM, StartMode.电芯共线10PPM强制SPI,
            StartMode.电芯共线10PPM, StartMode.B10PPM强制扫码验身, StartMode.SPARE2_3寸自动线延用第一台10PPM点测, StartMode.quavifen10PPM模组组装线, StartMode.IFPP卷绕需求10PPM, StartMode.Auto_10PPM,
        };

        /// <summary>
        /// 10PPM项目
        /// </summary>
        public static bool Is10PPM(StartMode mode)
        {
            // True only for the members of _is10PPM.
            return _is10PPM.Contains(mode);
        }

        /// <summary>
        /// Each of these three members is also in _is10PPM, so Is10PPMLogistics(mode) being true
        /// implies Is10PPM(mode) is true. Two of them are in _labStartMode and Auto_10PPM is not.
        /// </summary>
        static readonly HashSet<StartMode> _is10PPMLogistics = new HashSet<StartMode>
        {
            StartMode.DcrSoc10PPMAuto, StartMode.DcrSoc10PPMAutoSub, StartMode.Auto_10PPM,
        };

        /// <summary>
        /// 10PPM物流线
        /// </summary>
        public static bool Is10PPMLogistics(StartMode mode)
        {
            // True for DcrSoc10PPMAuto, DcrSoc10PPMAutoSub and Auto_10PPM only.
            return _is10PPMLogistics.Contains(mode);
        }

        /// <summary>
        /// Holds nine members.
        /// </summary>
        static readonly HashSet<StartMode> _isBisProj = new HashSet<StartMode>
        {
            StartMode.BIS_Shenzhen, StartMode.KYC_XYD_BIS, StartMode.BIS_ESS_Normezo, StartMode.BIS_HYDZ_D, StartMode.BIS_AUTO, StartMode.BIS_FT,
            StartMode.BIS, StartMode.BIS_N, StartMode.BISAging,
        };

        /// <summary>
        /// BIS项目
        /// </summary>
        public static bool IsBisProj(StartMode mode)
        {
            // True only for the nine listed modes.
            return _isBisProj.Contains(mode);
        }

        /// <summary>
        /// The seven members are the members of _isCATL except CATL模拟破坏性测试设备, so IsCMesResult(mode)
        /// being true implies IsCATL(mode) is true, but not the other way round.
        /// </summary>
        static readonly HashSet<StartMode> _isCMesResult = new HashSet<StartMode>
        {
            StartMode.CATL_A24_Au电芯, StartMode.CATL_LF12_A32卷绕, StartMode.CATL_XRAY检测, StartMode.CATL_自动线, StartMode.CATL_UPLOADING, StartMode.CATL_CHARGING,
            StartMode.CATL_DISCHARGING,
        };

        /// <summary>
        /// CATL MES 结果
        /// </summary>
        public static bool IsCMesResult(StartMode mode)
        {
            // For CATL模拟破坏性测试设备, IsCATL returns true and this returns false.
            return _isCMesResult.Contains(mode);
        }

        /// <summary>
        /// Holds 50 members. MiniCellNormal, MiniCell256, MiniCell440 and MiniCellMTW are also in
        /// _labStartMode, and MaAdjFormaMiniCell90 is also in _isForm. MINI_SHORTING and MiniTFE
        /// are not members.
        /// </summary>
        static readonly HashSet<StartMode> _isAutoLineChlConfigWholeFixture = new HashSet<StartMode>
        {
            StartMode.MiniCellNormal, StartMode.MiniCell256, StartMode.MiniCell440, StartMode.MiniCellMTW, StartMode.MiniCell352, StartMode.MiniCell352ProcessingPosition,
            StartMode.MiniCell352_ML, StartMode.MiniCell_FenvoLix, StartMode.MiniCell_FenvoLix_Second, StartMode.MiniCell_332_29___SOP2_2_, StartMode.MaAdjFormaMiniCell90, StartMode.MiniCellShorting,
            StartMode.MiniCellShortingTKAuto, StartMode.MiniCell_XG, StartMode.CPT_MiniCell_C3_6_1, StartMode.CPT_MiniCell_C3_6_1_New, StartMode.CPT_MiniCell_C3_PIE, StartMode.CPT_MiniCell_C3_PIE_1_2,
            StartMode.CPT_MiniCell_C3_6, StartMode.MiniCell_DF_Normal, StartMode.MiniCell_YS_YY, StartMode.MiniCell_DF_DCR, StartMode.MiniCell_YS_AP_SecondPoints, StartMode.MiniCell_YS_YY_PressTest,
            StartMode.MiniCell_DF_DCR_CH2, StartMode.MiniCell_DF_SJ, StartMode.MiniCell_YS_HPBD_MES, StartMode.MiniCell_SYD, StartMode.MiniCell_CPT_RD, StartMode.MiniCell_CPT_SD,
            StartMode.MiniCell_YS_HPBD, StartMode.MiniCell_N2, StartMode.光华MiniCell氮柜, StartMode.MiniCell_TFE柜, StartMode.MiniCell_A216_RWD真空箱, StartMode.MiniCell_A216_HBH真空箱,
            StartMode.MiniCell_A216_HBZ真空箱, StartMode.MiniCell_A216_SWX真空箱, StartMode.MiniCell_A215X_PelmeVik真空箱, StartMode.MiniCell_ERD真空箱, StartMode.MiniCell_ERRD真空箱, StartMode.MiniCell_ERRD真空箱_连续烘烤,
            StartMode.MiniCell_A114真空箱, StartMode.MiniCell_A216_HBH_6架真空箱, StartMode.MiniCell_A216_HBH_8架真空箱, StartMode.MiniCell_21700_LDD_6架真空箱, StartMode.MiniCell_21700_LDD_8架真空箱, StartMode.MiniCell_SEC52YR_VACCUM,
            StartMode.MiniCell_FaultCheck, StartMode.MiniCell,
        };

        /// <summary>
        /// 通道配置按整个夹具的自动线
        /// </summary>
        public static bool IsAutoLineChlConfigWholeFixture(StartMode mode)
        {
            // True only for the members of _isAutoLineChlConfigWholeFixture, regardless of what
            // IsAutoLineStartMode returns for the same mode.
            return _isAutoLineChlConfigWholeFixture.Contains(mode);
        }

        /// <summary>
        /// Holds five members. IFacture and IFacture_2 are not included.
        /// </summary>
        static readonly HashSet<StartMode> _isIfactoryProj = new HashSet<StartMode>
        {
            StartMode.StartIFactory, StartMode.TGIFactoryTransform, StartMode.IFactoryTemp, StartMode.IFactoryTempPress, StartMode.IFactoryPress,
        };

        /// <summary>
        /// iFactory项目
        /// </summary>
        public static bool IsIfactoryProj(StartMode mode)
        {
            // True for the five listed modes only.
            return _isIfactoryProj.Contains(mode);
        }

        /// <summary>
        /// Holds two members, both also in _labStartMode.
        /// </summary>
        static readonly HashSet<StartMode> _isTelletia = new HashSet<StartMode>
        {
            StartMode.TELLETIA_ORL, StartMode.TELLETIA_ORL2,
        };

        /// <summary>
        /// Telletia项目
        /// </summary>
        public static bool IsTelletia(StartMode mode)
        {
            // True for TELLETIA_ORL and TELLETIA_ORL2 only.
            return _isTelletia.Contains(mode);
        }

        /// <summary>
        /// Shares QHSYCapForm, QHSYFormCap, FormationAndCapaGrade and CapFormation with _isForm, so
        /// IsCap and IsForm are both true for these four modes.
        /// </summary>
        static readonly HashSet<StartMode> _isCap = new HashSet<StartMode>
        {
            StartMode.AWLT_Cap, StartMode.CAPACITY_DIVISION, StartMode.Cap10PPM, StartMode.N2_8CH_CAP, StartMode.M2AuCap, StartMode._3PT_Cap,
            StartMode.FTW_Cap, StartMode.WXHanCap, StartMode.WXJTCap, StartMode.QHAutCap, StartMode.QHManualCap, StartMode.QHSYCapForm,
            StartMode.C2_8CH_Cap, StartMode.AHLS_Soft_Cap, StartMode.AHLS_Shell_Cap, StartMode.QHSYFormCap, StartMode.KXCap, StartMode.PRIRALOR_Cap,
            StartMode.DZDS_CAP, StartMode.ELTENO_HF_SHELL_CAP, StartMode.ELTENO_HF_SOFT_CAP, StartMode.InterfaceCapMatchVol, StartMode.InterfaceCapMatchWatt, StartMode.SINGLE_AND_CAPACITY,
            StartMode.Only_DischargeCapacity, StartMode.M1701B_CAPACITY, StartMode.M2020A_CAPACITY, StartMode.GA_CAPACITY, StartMode.M2010C_CAPACITY, StartMode.FormationAndCapaGrade,
            StartMode.StartModeCap001, StartMode.StartModeCap002, StartMode.StartModeDCR_Cap, StartMode.StartNHQNormalCap, StartMode.StartNHQCutCap, StartMode.StartC2NormalCap,
            StartMode.StartC2CutCap, StartMode.StartSuper8CHSyCap, StartMode.StartQHAutoCap, StartMode.StartDALRONOAutoCap, StartMode.StartQHManualCap, StartMode._3PT_NormalCap,
            StartMode._3PT_CutCap, StartMode.StartModeKX_Cap, StartMode.StartModeML_Cap, StartMode.StartModeHealthCap, StartMode.StartModeM46_Cap, StartMode.StartModeJMYW_ScCap,
            StartMode.StartModeLehmanCap, StartMode.StartModeAgingN2_Cap, StartMode.StartModePRIRALOR_Cap, StartMode.Cap_Ifs, StartMode.CapacityStore, StartMode.C2_Cap,
            StartMode.L5_2C_CAP, StartMode.Qh_Device_Cap, StartMode.Qh_Device_Cap_Only, StartMode.Qh_Device_Cap_NEW, StartMode.Qh_Device_Cap_Manual, StartMode.CAP_3PT,
            StartMode.DCH6_PO_SHELL_CAP, StartMode.FTW10PPM_CAP, StartMode.AutoLine8CHCap, StartMode.AutoLineN4C2Cap, StartMode.CYCLE_CAP, StartMode.涂CAP_激活扫,
            StartMode.CapATL, StartMode.CapFormation, StartMode.ThreeProcessCap, StartMode.GENERAL_8ChFTW_RateCap, StartMode.LY3PT_Capacity,
        };

        /// <summary>
        /// 分容模式
        /// </summary>
        public static bool IsCap(StartMode mode)
        {
            // True only for the members of _isCap. Names containing "Cap" that are not listed,
            // such as AutoLineN4C2, give false.
            return _isCap.Contains(mode);
        }

        /// <summary>
        /// Includes the SYS_…FORMED modes and ARBITFORMTEST_6_1, but not PFStepTest6_1.
        /// </summary>
        static readonly HashSet<StartMode> _isForm = new HashSet<StartMode>
        {
            StartMode.Formation, StartMode.ChgeFormation, StartMode.AWLT_Form, StartMode.FORMATION_DIVISION, StartMode.Form10PPM, StartMode.Form10PPMReform,
            StartMode.M2AuForm, StartMode._3PT_Form, StartMode.ToShanWangFormConfig, StartMode.KbForm, StartMode.PxQaForm, StartMode.FTW_Form,
            StartMode.WXHanForm, StartMode.WXJTForm, StartMode.WXDCIRForm, StartMode.ZKHN_DCR_64CH_Form, StartMode.Inquire_433_Procedure_Form, StartMode.QHAutForm,
            StartMode.JNDCRForm, StartMode.QHSYCapForm, StartMode.JQDCIRForm, StartMode.MLForm, StartMode.C2_8CH_Form, StartMode.AHLS_Soft_Form,
            StartMode.AHLS_Shell_Form, StartMode.MSGNFormation, StartMode.QHSYFormCap, StartMode.KXForm, StartMode.PRIRALOR_Form, StartMode.ELTENO_HF_SHELL_FORM,
            StartMode.XP_CYC_FORM_256CH, StartMode.HC_FORM, StartMode.WH_LT_Auto_Form, StartMode.FreeFormation, StartMode.SYS_PTCFORMED, StartMode.SYS_HT_PIDFORMED,
            StartMode.SYS_THREEGORGESFORMED, StartMode.SYS_SALEGIFORMED, StartMode.SYS_URIPIDFORMED, StartMode.FormationGrade, StartMode.FormationAndCapaGrade, StartMode.StartModeKX_Form,
            StartMode.AUTOLINESSC352_FORMCATION, StartMode.MaFormPackage, StartMode.MaAdjFormaMiniCell90, StartMode.MaFinishFormPackage, StartMode.Formac5188, StartMode.ConventionalFormation302,
            StartMode.FormationChange, StartMode.C2_Form, StartMode.FORM_3PT, StartMode.DCH6_PO_Shell_Form, StartMode.MLFormingBreakSmallpipe, StartMode.DCIR_112_ATMH_Form,
            StartMode.DCIR_112_ASMH_Form2, StartMode.XP_FORM, StartMode.WHLT_Form, StartMode.PouchCellMerryFormationLine, StartMode.PouchCellFormationNCellLine, StartMode.PouchCellFormationGhail,
            StartMode.PouchCellCCM3Formation, StartMode.PouchCellGenericFormationLine, StartMode.PouchCellCCM4Formation, StartMode.PouchCellCCM5Formation, StartMode.SchottkyPouchFormation, StartMode.PouchCellMerryFormationLine1HeFirstSau,
            StartMode.FORMATION_MOD, StartMode.QH_FORM, StartMode.QH_FORM_HT, StartMode.QH_FORM_H1, StartMode.SEY_PackForm_FormRes, StartMode.Formation_simulation_DC,
            StartMode.SEY_PackForm_CellCal, StartMode.Hipot_Form_IR, StartMode.MTV_FORM, StartMode.QFormC2CC, StartMode.Formation3, StartMode.SmartFixtureFormation,
            StartMode.EnergyFixtureFormation, StartMode.CapFormation, StartMode.ThreeProcessForm, StartMode.FormationCacl, StartMode.FormationCaclWithoutEtcEcr, StartMode.TrayMes_Formation,
            StartMode.FormationRest, StartMode.StartCellPackFormation, StartMode.DZDS_NegaFormFixtureIndexInPlc, StartMode.FormationTransplanPretest, StartMode.FormationTransplanAging, StartMode.DzDsForm,
            StartMode.DzDsNegaForm, StartMode.FORMATION, StartMode.ARBITFORMTEST_6_1,
        };

        /// <summary>
        /// 化成模式
        /// </summary>
        public static bool IsForm(StartMode mode)
        {
            // True only for the members of _isForm. See the overlap with _isCap above.
            return _isForm.Contains(mode);
        }

        /// <summary>
        /// The set is declared with no members.
        /// </summary>
        static readonly HashSet<StartMode> _isEQI = new HashSet<StartMode>
        {
        };

        /// <summary>
        /// EQI项目
        /// </summary>
        public static bool IsEQI(StartMode mode)
        {
            // With _isEQI as written, this returns false for every mode. Adding a member to that
            // set is the only way to make it return true.
            return _isEQI.Contains(mode);
        }
    }
}
