/*
 * A Windows Forms user control for defining step files. Its Load handler first restores saved
 * project and step-file history, then sets up the controls, and then shapes the layout by the host
 * window's mode value: mode 3 shows the channel-info list, mode 4 resets the step-reset state, and
 * mode 2 enables the start-step index. It also shows the file tab rather than the DBC tab, draws
 * the step list, and logs how long Load took. The read-only flag and the mode both come from the
 * mainWindow passed to the constructor, and the rate checkboxes are gated by that window's
 * read-only flag.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        #region 常量
        private const int GPB_NORMAL = 0;
        private const int GPB_NORMAL_REST = 1;
        private const int GPB_PULSE = 2;
        private const int GPB_MEASURE = 3;
        private const int GPB_EMPTY = 4;
        /// <summary>
        /// Fixed at -999999 and held as an instance field, not a constant, so it can be changed per
        /// control.
        /// </summary>
        private int nEmptyVal = -999999;
        private int nShiftFirstRow = -1;//用于记录值已移位的首行
        private int nMaxRecordDFData = 768; // 记录信号量值时先记录该值，高层可能用于显示记录数据的进度
        /// <summary>
        /// The only constant in this region that is not one of the GPB_ values; it is declared
        /// const, so it is the same for every instance.
        /// </summary>
        private const int m_nInttRow = 22;

        /// <summary>
        /// These NEW_COL_ indices run 1 through 11 with no gaps, and no name is given to index 0,
        /// so adding a new index in the middle means renumbering every index after it.
        /// </summary>
        private const int NEW_COL_STEP_NO = 1;
        private const int NEW_COL_STEP_NAME = 2;
        private const int NEW_COL_STEP_ARG = 3;
        private const int NEW_COL_ARG_VALUE = 4;
        private const int NEW_COL_STOP_COND = 5;
        private const int NEW_COL_OPERATION = 6;
        private const int NEW_COL_OP_VALUE = 7;
        private const int NEW_COL_ENDTIME = 8;
        private const int NEW_COL_GOTO = 9;
        private const int NEW_COL_SET_VALUE = 10;
        private const int NEW_COL_INIT_STEP = 11;

        /// <summary>
        /// 8388608 is 2^23, which is 8 MiB; it sets the length of m_btSIMFile below.
        /// </summary>
        private const int nMaxStepBufLen = 8388608;
        /// <summary>
        /// This sets the length of m_fSIMData; 1997287 floats at 4 bytes each is 7,989,148 bytes,
        /// just under the 8388608-byte step buffer.
        /// </summary>
        private const int nMaxPointCnt = 1997287;

        #endregion

        #region 成员变量--私有

        /// <summary>
        /// The field initializer creates a new mainWindow, but the constructor replaces it with the
        /// caller's window, so after construction every read of the mode and read-only flags comes
        /// from the caller.
        /// </summary>
        private mainWindow mainForm = new mainWindow();
        private string m_strFilePath = "";
        private string m_strRootPath = "";
        private string m_strProjectName = "";
        public string m_currStepFile = "";
        public Form winLastForm = null;  //调出定义工步界面之前的活动窗口，该界面关闭后，回到该窗口
        private bool m_bResetStep = false;
        /// <summary>
        /// Marked volatile, so each read and write goes to the field itself and is not held in a
        /// cached copy on another thread.
        /// </summary>
        private volatile bool m_bInitStep = true;
        private System.Collections.Generic.List<string> m_listHistoryProject = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> m_listHistoryStepFiles = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> m_listStepFileInProject = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> m_listDBCFileInProject = new System.Collections.Generic.List<string>();
        private bool bEditVarNameOk = true;

        /// <summary>
        /// Each editor ComboBox or TextBox here is made in a field initializer, one per control
        /// instance, and is paired with a typed list that starts at capacity 0.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxStepName = new System.Windows.Forms.ComboBox();
        private System.Collections.Generic.List<EnumStepType> listStepName = new System.Collections.Generic.List<EnumStepType>(0);

        private System.Windows.Forms.ComboBox cbxStepParam = new ComboBox();
        private System.Collections.Generic.List<EnumUnitType> listStepParam = new System.Collections.Generic.List<EnumUnitType>(0);

        private System.Windows.Forms.TextBox txtStepParam = new System.Windows.Forms.TextBox();

        private System.Windows.Forms.ComboBox cbxStopCond = new System.Windows.Forms.ComboBox();
        private System.Collections.Generic.List<EnumUnitType> listStopCond = new System.Collections.Generic.List<EnumUnitType>(0);

        private System.Windows.Forms.TextBox txtStopCond = new System.Windows.Forms.TextBox();

        private System.Windows.Forms.ComboBox cbxStopOpr = new ComboBox();
        private System.Collections.Generic.List<EnumCndStep_Operator> listStopOpr = new System.Collections.Generic.List<EnumCndStep_Operator>(0);

        private System.Windows.Forms.TextBox txtStopOpr = new System.Windows.Forms.TextBox();

        private System.Windows.Forms.TextBox txtEndTime = new System.Windows.Forms.TextBox();

        private System.Windows.Forms.ComboBox cbxJumpTo = new ComboBox();
        private System.Collections.Generic.List<TagCondActType> listJumpTo = new System.Collections.Generic.List<TagCondActType>(0);

        private System.Windows.Forms.ComboBox cbxUpdateVar = new ComboBox();
        private System.Collections.Generic.List<uint> listUpdateVarID = new System.Collections.Generic.List<uint>(0);

        /// <summary>
        /// Every row and column index here starts at -1 to mean nothing is selected yet.
        /// </summary>
        private int m_nStepFileListCurrRow = -1;
        private int m_nStepFileListLastRow = -1;

        private int m_nDBCFileListCurrRow = -1;
        private int m_nDBCFileListLastRow = -1;

        private int m_currRow = -1;
        private int m_currClm = -1;
        private int m_lastRow = -1;
        private int m_currMainRow = -1;
        private int m_lastMainRow = -1;
        public int nLastTabIndex = -1;
        private Color m_clkRowBackColor = System.Drawing.Color.FromArgb(204, 232, 207); // 图标绿
        private Color m_clkFileListRowBackColor = System.Drawing.Color.FromArgb(128, 191, 255); // 光亮蓝
        private Color m_clkCbxBackColor = System.Drawing.Color.FromArgb(152, 251, 152); // 苍绿色
        private Color m_clkTxtBackColor = System.Drawing.Color.FromArgb(144, 238, 144); // 淡绿色
        private Color m_clkTxtBackExpColor = System.Drawing.Color.FromArgb(127, 127, 127); // 灰色
        private Color m_clkTxtRedColor = System.Drawing.Color.FromArgb(255, 0, 0); // 红色
        private Color m_clkTxtSelectColor = System.Drawing.Color.FromArgb(0, 120, 215); // 选择和高亮颜色
        private int m_nJumpStepLineID = -1;
        /// <summary>
        /// This and m_defDlgBackColor keep their default Color values until Load copies the list's
        /// and the control's starting back colours into them.
        /// </summary>
        private Color m_defRowBackColor;
        private Color m_defDlgBackColor;

        /// <summary>
        /// Set in Load from listDftStyleStepCfg.Columns.Count, so it is 0 until Load runs.
        /// </summary>
        private int m_nColCnt = 0;
        private bool m_bStepFileListMode = true;
        private EnumStepType m_currStepType;

        private System.Collections.Generic.List<RestAction> m_vRest = new System.Collections.Generic.List<RestAction>();
        private System.Collections.Generic.List<Point> m_vptSelected = new System.Collections.Generic.List<Point>();

        /// <summary>
        /// Both the max and min line counters start from the same NBTDefines value.
        /// </summary>
        private uint m_nCurMaxLine = (uint)NBTDefines.MAX_LINE_COUNTS_ADV_INIT;
        private uint m_nCurMinLine = (uint)NBTDefines.MAX_LINE_COUNTS_ADV_INIT;

        private bool m_bEditing = false;
        private bool m_bReadOnly = false;
        private bool m_bCtrl = false;
        private bool m_bShift = false;
        private bool m_bClearAll;
        private bool bStopCondCtrl;//用于全部机型工步停止的范围控制，2k工步的电压参数不在作为控制依据，其他机型不变

        private ulong u64TimeStepParam;
        private ulong u64TimeStopOpr;
        private int m_nSimPotsCnt;
        private bool StepFileRename;
        private Point m_PointMouse;
        private MouseButtons m_MouseButton;

        private System.Collections.Generic.List<Chl> m_vcChl = new System.Collections.Generic.List<Chl>();
        private System.Collections.Generic.List<UNIT_INFO> m_vcUnitRng = new System.Collections.Generic.List<UNIT_INFO>();

        private ChlInfo m_getData = new ChlInfo(0);
        private UNIT_INFO m_UnitInfo;
        private ChlBarcode m_barcode = new ChlBarcode(0);
        private RTDATAS m_vcRTDATA = new RTDATAS();

        private System.Collections.Generic.List<DeviceInfo> m_vcDADevInfo = new System.Collections.Generic.List<DeviceInfo>();
        private System.Collections.Generic.List<TestInfo> m_vcDATestInfo = new System.Collections.Generic.List<TestInfo>();
        private System.Collections.Generic.List<StepInfoTS> m_vcDAStepInfoT = new System.Collections.Generic.List<StepInfoTS>();
        private System.Collections.Generic.List<TestAssitData> m_vcTestAssitInfo = new System.Collections.Generic.List<TestAssitData>();
        private System.Collections.Generic.List<SIMBuf> m_vcSIMDesSt = new System.Collections.Generic.List<SIMBuf>();
        private TestInfo m_testInfo = new TestInfo();
        private CDefPrmPrt m_defPrmPrt = new CDefPrmPrt();
        private System.Collections.Generic.List<StepInfoT> m_stepTCfg = new System.Collections.Generic.List<StepInfoT>(0);
        private System.Collections.Generic.List<ITEM_VALUE_SINGLE> m_dataAdv = new System.Collections.Generic.List<ITEM_VALUE_SINGLE>(0);
        private System.Collections.Generic.List<CYCLE_LAYER_DATA> m_dataCycleLayer = new System.Collections.Generic.List<CYCLE_LAYER_DATA>(0);
        private ProfessialProtectParam m_ProfProtectParam = new ProfessialProtectParam();

        private FileProsAndIndex mFileProsAndIndex = new FileProsAndIndex();
        private StepComAssistData mStepComAssistData = new StepComAssistData();
        private RecordDataStS mRecordDataStSM = new RecordDataStS();
        private System.Collections.Generic.List<RecordDataSt> mvcRecordField = new System.Collections.Generic.List<RecordDataSt>();
        private RTDataStS mRTDataStSM = new RTDataStS();
        private System.Collections.Generic.List<RTDataSt> mvcRTField = new System.Collections.Generic.List<RTDataSt>();
        private System.Collections.Generic.List<uint> mvcStackLayerID = new System.Collections.Generic.List<uint>();
        private VarIDRefRegS varIDRefRegs = new VarIDRefRegS();
        private System.Collections.Generic.List<int> m_vcRowCtrl = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<int> m_vcMainStepIDCtrl = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<StepInfoT> m_stepsCopy = new System.Collections.Generic.List<StepInfoT>(0);
        private System.Collections.Generic.List<ITEM_VALUE_SINGLE> m_dataAdvCopy = new System.Collections.Generic.List<ITEM_VALUE_SINGLE>(0);
        private System.Collections.Generic.List<ITEM_VALUE_SINGLE> m_dataAdvRest = new System.Collections.Generic.List<ITEM_VALUE_SINGLE>(0);

        private uint uTimerOut = 500u;
        private System.Collections.Generic.Dictionary<uint, SIMDesSt> dictSIMDatas = new System.Collections.Generic.Dictionary<uint, SIMDesSt>();
        /// <summary>
        /// Allocated at construction as nMaxPointCnt floats, so each instance holds about 8 MB in
        /// this array.
        /// </summary>
        private float[] m_fSIMData = new float[nMaxPointCnt];
        private bool copyStepFile = true;

        private int nMoveCnt = 0;

        #endregion

        #region 成员变量--公有

        public bool m_bGetBTSCPopedomCode = false;
        public int m_nOneDFLen = 0;
        public bool bHasSaveName = false;//表示当前用户是否保存了文件名|是否采用系统命名，都应置为TRUE
        public bool m_bStepFileEdit = false; //当前工步文件被编辑过
        private eMIDDLETYPE m_nDevType;
        public bool bHasLoadDBCFile = false;//是否已载入DBC的文件，不线程中运行
        public bool m_bCurIsSession = false; //当前数据DBC信号来源是session数据
        public bool m_bDBCSessionEdit = false; //当前工步文件引用的session被编辑过

        public int m_nSimRealLen;
        public ulong uPopedomCode;
        public float fStepChgMaxVolt;

        public double fDefaultValue = -99999d;
        public float fDefPrmVal = 1e-05f;
        public int nFocusStepID = -1;

        /// <summary>
        /// The %...% macro texts are public instance fields rather than constants, so callers can
        /// replace any of them per control.
        /// </summary>
        public string eCnst_strMacroUser = "%User%";
        public string eCnst_strMacroStepFileName = "%StepName%";
        public string eCnst_strMacroBatch = "%Batch%";
        public string eCnst_strMacroBarcode = "%Barcode%";
        public string eCnst_strMacroTaryBarcode = "%TaryBarcode%";
        public string eCnst_strMacroChl = "%Chl%";
        public string eCnst_strMacroDesc = "%TestName%";
        public string eCnst_strMacroModel = "%Model%";
        public string eCnst_strMacroDate = "%Date%";
        public string eCnst_strMacroTime = "%Time%";
        public string eCnst_strMacroMidNuid = "%MidNuid%";
        public string eCnst_strMacroUNitNuid = "%UnitNuid%";
        public string eCnst_strMacroTestId = "%TestId%";
        public string eCnst_strMacroDevID = "%DevId%";
        public string eCnst_strMacroUnitID = "%UnitId%";
        public string strNDAPath = "";
        /// <summary>
        /// strDBCPath and strDBCFileFullPath start with the same text as strNoDBCPath, so all three
        /// compare equal until a path is assigned.
        /// </summary>
        public string strDBCPath = "No_DBC_Path";
        public string strNoDBCPath = "No_DBC_Path";
        public string strDBCFileFullPath = "No_DBC_Path";
        public string strStepFileTempPath = "";
        public string strSessionPath = "CurrStepDBCVarSession";

        /// <summary>
        /// The register address table has a fixed size of 28 entries.
        /// </summary>
        /// <summary>
        /// This buffer is sized to the maximum step buffer length of 8 MiB per instance.
        /// </summary>
        public byte[] m_btSIMFile = new byte[nMaxStepBufLen];
        /// <summary>
        /// 1048576 is 1 MiB, one eighth of the m_btSIMFile length.
        /// </summary>
        public int m_nExeStepLen = 1048576;

        #endregion

        #region 函数引用
        /// <summary>
        /// The two kernel32 imports read and write the Win32 INI private-profile API;
        /// m_strFilePath, set in Load, names a defTypeConf.ini file in the application's startup
        /// folder.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileStringNative(string section, string key, string val, string filePath);

        /// <summary>
        /// GetPrivateProfileString writes at most size characters, the terminator included, into
        /// the StringBuilder, so the builder's capacity should be at least that size.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern long GetPrivateProfileStringNative(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageNative(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Unlike the other imports, this one is public, so code outside the control can call it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        public static extern IntPtr SetFocusNative(IntPtr hWnd);
        #endregion

        #region 界面控件
        #endregion

        #region 自定义结构

        /// <summary>
        /// Only stores the host window and copies its read-only flag; later changes to
        /// mainForm.m_bReadOnly do not update m_bReadOnly, but btnSetEnbleButtonS reads the host
        /// flag fresh on each call.
        /// </summary>
        public ucDefaultStepStyleWindow(mainWindow mainWin)
        {
            InitializeComponent();
            mainForm = mainWin;
            m_bReadOnly = mainForm.m_bReadOnly;
            m_bGetBTSCPopedomCode = false;
        }
        #endregion

        #region 录制数据

        #endregion

        /// <summary>
        /// Runs once the control is first shown. The order matters: history loading runs before
        /// control setup, and the mode-dependent layout runs before the step list is drawn, so the
        /// draw sees the final flags.
        /// </summary>
        private void ucDefaultStepStyleWindow_Load(object sender, EventArgs e)
        {
            DateTime SKStartTime = DateTime.Now;
            // The timestamp puts a colon, not a dot, before the milliseconds, e.g. 2000-01-01
            // 08:30:15:042.
            string strInfo =  SKStartTime.ToString("yyyy-MM-dd HH:mm:ss:fff");
            strInfo += " ucDefaultStepStyleWindow_Load Begain";
            WriteRunTimerMsg(strInfo);
            
            // Switched to DPI scaling at Load time rather than in the designer.
            this.AutoScaleMode = AutoScaleMode.Dpi;
            windowsStartInit();
            // Both parts are concatenated, so the INI path is the startup folder followed by
            // \defTypeConf.ini.
            m_strFilePath = Application.StartupPath;
            m_strFilePath += @"\defTypeConf.ini";
            autoLoadProjectInfo();//加载注册表中的工步项目名称
            autoLoadStepFileHistory();//加载注册表中的工步文件历史
            dftStyleWindowCtrlsInit();//放自动加载的项目 工步文件之后 不然会出现数据偏差多次

            // Emptied before any drawing, so row-control entries never carry over from earlier use
            // of the control.
            m_vcRowCtrl.Clear();

            Size newSize = this.Size;
            //迫使重新布局
            this.Size = newSize;

            // Taken before any back colour is changed below, so later assignments can restore the
            // dialog's starting colour.
            m_defDlgBackColor = this.BackColor;

            // Taken after dftStyleWindowCtrlsInit, so it counts whatever columns that setup leaves
            // in the step list.
            m_nColCnt = listDftStyleStepCfg.Columns.Count;
            m_defRowBackColor = listDftStyleStepCfg.BackColor;

            // Each call to btnSetEnbleButtonS in Load passes false, so both rate checkboxes end up
            // disabled after Load, whether or not the host is read-only.
            btnSetEnbleButtonS(false);
            cmbMove.Visible = false;

            mainWindow mainWin = mainForm;
            // newSize is reused here to hold the main window's current size, which the non-mode-3
            // branch writes back unchanged.
            newSize = mainWin.Size;

            // In mode 3 the channel-info list is drawn from a new StepInfoTS(0), two empty lists
            // and a new INCBindInfo, so it starts with no plugin, aux or binding entries.
            if (mainForm.m_mode == 3)
            {
                moveChlInfoCtrls();
                StepInfoTS stepTSInfo = new StepInfoTS(0);
                //Plugin List
                System.Collections.Generic.List<tsSlaveMap> emTSRS485SML = new System.Collections.Generic.List<tsSlaveMap>();
                //Aux list info
                System.Collections.Generic.List<AuxBindSt> emTSAuxLs = new System.Collections.Generic.List<AuxBindSt>();
                INCBindInfo emTSInfoSt = new INCBindInfo();
                listDftStyleChlInfoCfg_DrawAllItems(stepTSInfo, emTSRS485SML, emTSAuxLs, emTSInfoSt);
            }
            else
            {
                // Assigns the main window the size it already has, the same way this.Size was
                // reassigned above.
                mainWin.Size = newSize;
                btnSetEnbleButtonS(false);
                // The channel-info list is hidden in every mode except 3.
                listDftStyleChlInfo.Visible = false;
            }
            // A separate check rather than an else branch: mode 4 still takes the non-mode-3 path
            // above before the reset state is set here.
            if (mainForm.m_mode == 4)
            {
                m_bResetStep = true;
                m_vRest.Clear();
                m_bClearAll = false;
            }

            //默认工步文件标签，没必要放在最开始处理，onSelectTabPage 会处理标签的页面切换。
            tabPageFile.Parent = (Control)tabControlFile;
            // A null Parent takes the DBC page out of the tab control, so only the file page shows
            // at start.
            tabPageDBC.Parent = null;


            m_bStepFileListMode = true;    //文件工步列表模式(true) OR DBC 信号模式(false)
            // Bind button hidden because the control starts in file-list mode.
            btnBindStepFile.Visible = false;
            m_bCurIsSession = false;        //默认当前是 工步文件模式

            gpbMainChlCondCfg.Visible = true;
            // The group boxes and main tab page take the back colour saved at Load start.
            tabMainPage.BackColor = m_defDlgBackColor;
            gpbMainChlCondCfg.BackColor = m_defDlgBackColor;
            gpbRecordPrm.BackColor = m_defDlgBackColor;

            gpbTemp.Visible = true;
            gpbTemp.BackColor = m_defDlgBackColor;

            // In mode 2 the start-step index field is enabled and its label switches to the
            // step-jump text from the language table.
            if (mainForm.m_mode == 2)
            {
                btnSetEnbleButtonS(false);

                itxtStartStepIdx.Enabled = true;
                stxtStartStepIdx.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_StepJump);
            }

            listDftStyleStepTCfg_DrawAllItems();

            // Appends four zero layer IDs; the list is never cleared here, so each run of Load
            // adds four more.
            for (int i = 0; i < 4; ++i)
            {
                mvcStackLayerID.Add(0);
            }
            // Empties the SIM data dictionary before any data is loaded.
            dictSIMDatas.Clear();

            TimeSpan span = DateTime.Now - SKStartTime;
            // The completion line is stamped with the start time, not the end time, followed by
            // the elapsed milliseconds.
            strInfo = SKStartTime.ToString("yyyy-MM-dd HH:mm:ss:fff");
            strInfo = strInfo + " ucDefaultStepStyleWindow_Load Complete :  Times(ms): " + span.TotalMilliseconds.ToString();
            WriteRunTimerMsg(strInfo);
        }

        /*
         * 根据控制权不同，设置界面部分控件是否使能，
         * 只读方式下强制禁用
         */
        private void btnSetEnbleButtonS(bool bEnable)
        {
            // When the host is read-only, both checkboxes are forced off whatever bEnable is:
            // bEnable true with read-only true gives bUpdataMode false, so Enabled is false. When
            // it is not read-only, they follow bEnable.
            bool bUpdataMode = !mainForm.m_bReadOnly;

            if (bUpdataMode)
            {
                cBoxRateStatic.Enabled = bEnable;
                CBoxRateDynamic.Enabled = bEnable;
            }
            else
            {
                cBoxRateStatic.Enabled = bUpdataMode;
                CBoxRateDynamic.Enabled = bUpdataMode;
            }

        }

    }
}
