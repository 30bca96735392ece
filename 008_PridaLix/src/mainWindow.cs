/*
 * Main form of the step-file editor. It runs either on its own or started by another process that
 * passes window handles and modes on the command line. On Load it reads the arguments and the ini
 * configuration, builds the list of predefined variables in m_AddConstomVarS, hosts one
 * ucDefaultStepStyleWindow inside gpbStepStyle, and exchanges registered window messages with the
 * calling window. m_mode, m_eShowMode and m_bReadOnly are shared by the title builder, the button
 * handlers and WndProc, and they decide which buttons are shown and which checks run. Loading,
 * saving and starting steps are all passed on to dftStyleWindow. The settings save methods write
 * changes back to the configuration and reload the language pack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace PridaLix
{
    public partial class mainWindow : Form
    {
        /// <summary>
        /// These are user32 imports. The EntryPoint gives the exported function name, so the C#
        /// method name can differ from it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetScrollPos")]
        public static extern Int32 GetScrollPosNative(System.IntPtr hwnd, Int32 nBar);


        [DllImport("user32.dll", EntryPoint = "SetCursorPos")]
        public static extern bool SetCursorPosNative(int X, int Y);

        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        public static extern bool GetCursorPosNative(ref Point lpPoint);


        /// <summary>
        /// Filled in Load by looking up this form's own title. It stays IntPtr.Zero if the lookup
        /// fails, and InitBTSCCommunication reports that case. Other windows receive it cast to int
        /// as an lParam.
        /// </summary>
        private IntPtr mainHandle = IntPtr.Zero;//本应用句柄
        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage", CharSet = CharSet.Unicode)]
        private static extern uint RegisterWindowMessageNative(string lpProcName);

        /// <summary>
        /// The id is fetched while the field initializers run, before the constructor body. Windows
        /// returns the same id to every process that registers the same name, so the caller and
        /// this form agree on it. WndProc tests incoming messages against it, and the same id is
        /// used for replies.
        /// </summary>
        public uint WM_COMMUNICATION = RegisterWindowMessage("Communication");//点击罗盘后自定义消息
        /// <summary>
        /// Carries the permission-code exchange. GetBTSCWnd sends wParam 18 and posts 168 on it,
        /// and WndProc accepts the answer only when wParam is 16.
        /// </summary>
        public uint WM_BTSCBTCMT = RegisterWindowMessage("BTSBulidCmt");//幅值系统密码的自定义消息
        [DllImport("User32.dll", EntryPoint = "FindWindow")]//查找指定名称的窗口
        public static extern IntPtr FindWindowNative(string lpClassName, string lpWindowName);
        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        public static extern int PostMessageNative(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessageNative(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// These are bit flags and can be ORed together. FileMapAllAccess (0x1f) already contains
        /// the copy, write and read bits.
        /// </summary>
        [Flags]
        public enum FileMapAccess : uint
        {
            FileMapCopy = 0x0001,
            FileMapWrite = 0x0002,
            FileMapRead = 0x0004,
            FileMapAllAccess = 0x001f,
            fileMapExecute = 0x0020,
        }

        /// <summary>
        /// Any handle obtained through OpenFileMappingNative has to be released with
        /// CloseHandleNative.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "OpenFileMapping", SetLastError = false)]
        public static extern IntPtr OpenFileMappingNative(uint dwDesiredAccess, int bInheritHandle, string lpName);

        [DllImport("kernel32.dll", EntryPoint = "MapViewOfFile", SetLastError = true)]
        public static extern IntPtr MapViewOfFileNative(IntPtr hFileMappingObject, FileMapAccess dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);

        [DllImport("Kernel32.dll", EntryPoint = "CloseHandle")]
        public static extern int CloseHandleNative(IntPtr hObject);

        /// <summary>
        /// Created in Load and placed as the only child of gpbStepStyle. It is null until then,
        /// which is why WndProc and InitBTSCCommunication check it. GetBTSCWnd and the button
        /// handlers use it directly and so depend on Load having finished.
        /// </summary>
        public ucDefaultStepStyleWindow dftStyleWindow;//默认的风格

        /// <summary>
        /// The shown code only ever sets this to 0. Every action that is forwarded to
        /// dftStyleWindow is gated on it being 0.
        /// </summary>
        private int curSubWindowIndex;//当前的子窗口

        /// <summary>
        /// In Load, each point's X is set to the button's distance from the form's right edge
        /// (Width - Left) and its Y to the button's top. btnMovingOnMainWindow and
        /// SetMovingOnMainWindow use them to re-anchor buttons.
        /// </summary>
        private Point btnSavePoint;
        private Point btnOpenPoint;
        private Point btnSetPoint;
        private Point btnStartPoint;
        private Size formMainSize;

        /// <summary>
        /// Starts as 1, not Zero, so the non-zero tests elsewhere pass even when buildTestInit did
        /// not replace it from args[2]. Messages to the starting program are sent to this handle.
        /// </summary>
        public IntPtr m_StartHwnd = new IntPtr(1);//BTSC程序通讯句柄
        public string m_mapName = "";
        /// <summary>
        /// Defaults to standalone mode. It can change from args[6], from a six-argument launch, or
        /// from msgReLoadNjob in WndProc.
        /// </summary>
        public EnumShowMode m_eShowMode = EnumShowMode.eShowMode_BuildTest;

        public nbtInitConf m_initConf = new nbtInitConf();
        private string m_strStepName;
        private string m_strDeviceName;
        private string m_strBTS7Mode;
        /// <summary>
        /// Comes from args[8]. WndProc overwrites it with 1, 2 or 3. resetMode and
        /// mainWindowCtrlsInit turn it into read-only state and the title suffix.
        /// </summary>
        public int m_mode;
        public int m_type;
        multLangMng.EnumLangType m_eLang;
        multLangMng.EnumLangType m_eLangPro;

        public eMIDDLETYPE m_nDevType;//与master 通道 下位机相连的设备类型
        public int m_nServerType;
        /// <summary>
        /// Set only by resetMode. When it is true and m_mode is not 6, the settings button is
        /// hidden and the start button gets the OK label.
        /// </summary>
        public bool m_bReadOnly;
       
        public bool m_bThreadFlag;
        public bool bClickFileOpen = false;//点击了njob文件，需要打开	

        public float fChlRangeMaxVolt;//每台设备最大电压
        public float fChlRangeMaxCurr;//每台设备最大电流

        /// <summary>
        /// Derived from the configured device type: 129 gives 0x01 and 128 gives 0x02. Any other
        /// type leaves it unchanged.
        /// </summary>
        public byte m_btVarDBCMode;//是否使用DBC变量  01：使用  02：不使用
        public TagBusType m_btDBCTransMode;//数据传输方式  : 1.can 2.串口   3.网络

        public UInt32 m_dwGlbalID = 0;
        public UInt32 m_dwSpecialID = 0;
        /// <summary>
        /// Load resets it to 0x4000. SetInterMediateVarID takes such a counter by ref and advances
        /// it by one per intermediate variable.
        /// </summary>
        public UInt32 m_dwGlbalIDNoMem;

        public UInt32 m_dwCustomValueID = 0;
        public UInt32 m_dwCustomVarInitID = 0;
        public UInt32 m_dwCustomVarInitEndID = 0;
        public UInt32 m_dwDBCVarCntID = 0;
        public UInt32 m_dwCustomVarCntID = 0;
        public UInt32 m_dwInterMediateVarCntID = 0;
        public UInt32 m_dwRunStackCntID = 0;
        public UInt32 m_dwDBCVarBeginID = 0;
        public UInt32 m_dwCustomVarBeginID = 0;
        public UInt32 m_dwInterMediateVarBeginID = 0;
        public UInt32 m_dwRunStackBeginID = 0;
        public UInt32 m_dwClearBeginID = 0;
        public UInt32 m_dwClearEndID = 0;

        /// <summary>
        /// Holds the lParam of the last msgReResetStepID message. ResetStepStart passes it to
        /// dftStyleWindow.SetNewStartID.
        /// </summary>
        public int m_nResetStepCurrID = 0;

        public bool m_bCurrTips = false;
        /// <summary>
        /// Holds the path from a two-argument launch, trimmed. bClickFileOpen is set only when its
        /// extension is .njob or .dbc.
        /// </summary>
        public string strClickedFile = "";

        public ChlParamUnitVal m_ParamUnit = new ChlParamUnitVal(0);//管道参数单位设置

        public CertainAssistData m_CertainAssist = new CertainAssistData();//确定性辅助数据

        public DBCFilePros m_StDBCPros = new DBCFilePros();//DBCFile 参数设置结构体
        public MsgSubPackTS m_BusSubPackTS = new MsgSubPackTS();//总线断包计算通信结构体数据

        public MsgSubPackTAddS m_MsgSubPackTAddS = new MsgSubPackTAddS();

        public NGParameterStS m_NGParameters = new NGParameterStS();//网络参数设置结构体
        public SetSMBStS m_SetSMBsts = new SetSMBStS();//SMB 设置结构体

        /// <summary>
        /// The main variable list. Load appends to it in a fixed order: InitSysCertainVar adds 63
        /// entries, CreateAuxChlVar adds 527, then CycNo and CapStep add one each. Load does not
        /// clear it first, so the new entries follow whatever it already holds.
        /// </summary>
        public ConstomVarS m_AddConstomVarS = new ConstomVarS();//增值
        public PtrVarS m_PtrVarS = new PtrVarS();//指针类型数据
        public DConstVarS m_DConstVarS = new DConstVarS();//双精度常量
        public FConstVarS m_FConstVarS = new FConstVarS();//单精度常量
        public U32ConstVarS m_U32ConstVarS = new U32ConstVarS();//无符号32位常量
        public IntConstVarS m_IntConstVarS = new IntConstVarS();//整型常量
        public U64ConstVarS m_U64ConstVarS = new U64ConstVarS();//无符号64位常量
        public U32U32ConstVarS m_U32U32ConstVarS = new U32U32ConstVarS();//32位整型、无符号32位整型常量

        public List<SysVar> m_vcSysVar = new List<SysVar>(); //系统变量列表
        public List<ParamName> m_vcParamNameS = new List<ParamName>();//定义变量名集合

        public InterMediateVarS m_InterMediateVarS = new InterMediateVarS();//中间变量
        public VirtualDBCSwitchVarS m_vcDBCVirSwitch = new VirtualDBCSwitchVarS();
        /// <summary>
        /// Only the designer layout runs here. All other state stays at its field defaults until
        /// Load, so nothing that needs the parsed arguments may be called before the form is shown.
        /// </summary>
        public mainWindow()
        {

            InitializeComponent();
        }
        /// <summary>
        /// Load's order matters. Arguments and configuration come first, because the title and
        /// buttons depend on m_mode. The variable lists must be filled before dftStyleWindow is
        /// created. The communication step comes last, because it calls into dftStyleWindow.
        /// </summary>
        private void mainWindow_Load(object sender, EventArgs e)
        {
            // Truncates the timing log so that each run's log starts empty. The start and
            // elapsed-time lines are then appended to it.
            ClearRunMainTimerText();//清空txt内容
            string msg = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
            msg += " mainWindow_Load Begain";
            WriteRunMainTimerMsg(msg);
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();//开始监视代码运行时间
            // This must run before mainWindowCtrlsInit replaces the designer title, because the
            // lookup is done by that title.
            mainHandle = FindWindow(null, "BuildTestTool");
            buildTestInit();//1
            mainWindowCtrlsInit();//2
            // The offsets are captured after mainWindowCtrlsInit has set the title and button
            // visibility. Each X is Width - Left. For example, Width 1520 and a settings button
            // Left of 698 store 822.
            formMainSize = this.Size;
            btnOpenPoint.X = this.Width - this.btnOpenStepFile.Left;
            btnOpenPoint.Y = this.btnOpenStepFile.Location.Y;
            btnSetPoint.X = this.Width - this.btnSettings.Left;
            btnSetPoint.Y = this.btnSettings.Location.Y;
            btnStartPoint.X = this.Width - this.btnStartWork.Left;
            btnStartPoint.Y = this.btnStartWork.Location.Y;
            btnSavePoint.X = this.Width - this.btnSaveFile.Left;
            btnSavePoint.Y = this.btnSaveFile.Location.Y;
            
            // Only the parameter-name and pointer-variable lists are emptied here.
            // m_AddConstomVarS keeps its entries, and the next calls add to it.
            m_vcParamNameS.Clear();
            m_PtrVarS.m_vcPtrVar.Clear();
            // InitSysCertainVar runs before CreateAuxChlVar, so CreateAuxChlVar's starting show
            // count already includes the 63 system variables.
            InitSysCertainVar();//3
            CreateAuxChlVar();//创建辅助通道参数
            CreatDefaultCycNo();
            CreatDefaultCapStep();
            m_dwGlbalIDNoMem = 0x4000;
            m_dwGlbalID = 0;
            // DBC transfer mode starts as invalid and pull resistor as 3 until a DBC setting
            // changes them.
            m_StDBCPros.m_StDBCPros.m_btTrafMode = TagBusType.eModeInvalid;
            m_StDBCPros.m_StDBCPros.m_btPullRes = 3;
            // The sub-window gets this form, and it reads and writes the public fields above
            // through that reference. It is shown inside the group box after the box's existing
            // controls are removed.
            dftStyleWindow = new ucDefaultStepStyleWindow(this);
            gpbStepStyle.Controls.Clear();
            gpbStepStyle.Controls.Add(dftStyleWindow);
            dftStyleWindow.Show();
            curSubWindowIndex = 0;
            // This has to follow the creation of dftStyleWindow. Both the shared-memory branch and
            // GetBTSCWnd use it.
            InitBTSCCommunication();//4
            m_bCurrTips = false;
            stopWatch.Stop();//停止监视 
            TimeSpan timespan = stopWatch.Elapsed;  //获取当前实例测量得出的总时间     
            string strTimer = " mainWindow_Load Complete: Times(ms): " + timespan.TotalMilliseconds.ToString();
            WriteRunMainTimerMsg(strTimer);
        }

        public Size GetGbdSize() {
            return gpbStepStyle.Size;
        }

        public void SetgpbStepStyleSize(Size wSize)
        {
            gpbStepStyle.Size = wSize;
        }

        #region 第一次进入主界面 清除 txt 文档
        /// <summary>
        /// 清空运行计时日志
        /// </summary>
        public void ClearRunMainTimerText()
        {
            // FileMode.Create truncates an existing file to zero length, so the empty using body
            // clears the log. The log folder under the startup path must already exist, or
            // FileStream throws.
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\RunTimerMsg.txt", FileMode.Create, FileAccess.Write))
            {
            }
        }
        #endregion

        #region 目的:添加句柄信息日志信息
        /// <summary>
        /// OpenOrCreate plus a seek to the end appends to the handle log. The "{0}\n" format
        /// followed by WriteLine's own line break leaves a blank line after each message.
        /// </summary>
        public void WriteHandleMsg(string msg)
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\RunHandleMsg.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter m_streamWriter = new StreamWriter(fs))
                {
                    m_streamWriter.BaseStream.Seek(0, SeekOrigin.End);
                    m_streamWriter.WriteLine("{0}\n", msg, DateTime.Now);
                    m_streamWriter.Flush();

                }

            }
        }
        #endregion

        #region 目的:程序运行时间
        /// <summary>
        /// This appends to the same timing log that ClearRunMainTimerText empties, in the same way
        /// as WriteHandleMsg.
        /// </summary>
        public void WriteRunMainTimerMsg(string msg)
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\RunTimerMsg.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter m_streamWriter = new StreamWriter(fs))
                {
                    m_streamWriter.BaseStream.Seek(0, SeekOrigin.End);
                    m_streamWriter.WriteLine("{0}\n", msg, DateTime.Now);
                    m_streamWriter.Flush();

                }

            }
        }
        #endregion

        #region 目的：创建辅助通道变量
        /// <summary>
        /// Appends 527 read-only auxiliary-channel variables: 258 voltage, 2 u32, 258 temperature,
        /// 2 u32, 5 calculation tags and 2 timers. It also moves two counters in m_CertainAssist.
        /// The show count grows by a fixed 15 from the list size at entry, while m_nCertainVarCount
        /// ends as the full list size.
        /// </summary>
        public void CreateAuxChlVar()
        {
            string strUnit = "";
            // The show count starts from the list size before any auxiliary variable is added. It
            // therefore counts the system variables already in the list.
            m_CertainAssist.m_nShowCertainVarCount = m_AddConstomVarS.m_vcConstomVar.Count;
            ConstomVar ConVar;
            // Entries 0 to 255 get computed ids spaced three apart. Entries 256 and 257 get fixed
            // ids and their comments from the certain-variable table instead of the name table.
            for (int i = 0; i < 258; i++)//创建辅助通道变量--电压电流等
            {
                ConVar = new ConstomVar();
                ConVar.m_btVarSrc = EnumConstomType.eConstomType_Certain;//辅助通道 实时值
                ConVar.m_btValueType = TagValueType.eValue_float;    //数据类型
                ConVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_NotSet;
                ConVar.m_dwUnit = (uint)EnumUnitType.eUnit_Volt;     //单位id

                strUnit = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_Volt);
                // Every unit string is cut to at most 8 characters before it is stored as a char
                // array. A shorter string is kept unchanged.
                if (strUnit.Length > 8)
                    strUnit = strUnit.Substring(0, 8);
                ConVar.m_vcchUnit = strUnit.ToArray();  //变量单位   

                if (i < 256)
                {
                    // For example, i = 0 gives 24117320, i = 1 gives 24117323 and i = 255 gives
                    // 24118085.
                    ConVar.m_dwVarID = (uint)(24117320 + i * 3); //当前增值变量id       
                    ConVar.m_vcchName = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();         //变量名  
                    ConVar.m_vcchComment = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();      //注释       
                }
                else if (i == 256)
                {
                    ConVar.m_dwVarID = (uint)24118091;
                    ConVar.m_vcchName = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();
                    ConVar.m_vcchComment = (Misc.CertainVarCommentToEStr((TagID_Certain)ConVar.m_dwVarID)).ToArray();
                }
                else if (i == 257)
                {
                    ConVar.m_dwVarID = (uint)24118092;
                    ConVar.m_vcchName = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();
                    ConVar.m_vcchComment = (Misc.CertainVarCommentToEStr((TagID_Certain)ConVar.m_dwVarID)).ToArray();
                }
                m_AddConstomVarS.m_vcConstomVar.Add(ConVar);//循环里面执行添加新的；
            }


            // The show count goes up by 3 here even though the loop below adds only 2 entries. The
            // count is kept apart from the list size.
            m_CertainAssist.m_nShowCertainVarCount++; //新增功率
            m_CertainAssist.m_nShowCertainVarCount += 2;//增加DCIR ACIR
            // Two u32 entries with no unit and fixed ids. Their name and comment are looked up
            // from those ids.
            for (int j = 0; j < 2; j++)
            {
                ConVar = new ConstomVar();
                ConVar.m_btVarSrc = EnumConstomType.eConstomType_Certain;//辅助通道 实时值
                ConVar.m_btValueType = TagValueType.eValue_u32;    //数据类型
                ConVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_NotSet;
                ConVar.m_dwUnit = (uint)EnumUnitType.eUnit_None;     //单位id

                strUnit = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_None);
                if (strUnit.Length > 8)
                    strUnit = strUnit.Substring(0, 8);
                ConVar.m_vcchUnit = strUnit.ToArray();  //变量单位  
                if (j == 0)
                    ConVar.m_dwVarID = 20972359;
                else
                    ConVar.m_dwVarID = 20972360;
                ConVar.m_vcchComment = (Misc.CertainVarCommentToEStr((TagID_Certain)ConVar.m_dwVarID)).ToArray(); //注释
                ConVar.m_vcchName = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();
                m_AddConstomVarS.m_vcConstomVar.Add(ConVar);//增值变量初始化列表；
            }

            m_CertainAssist.m_nShowCertainVarCount += 2;//增加温度
            // Temperature ids use the same spacing of three but start one higher than the voltage
            // ids. i = 0 gives 24117321 and i = 1 gives 24117324, so the two series never collide.
            for (int i = 0; i < 258; i++)//创建辅助通道变量--温度
            {
                ConVar = new ConstomVar();
                ConVar.m_btVarSrc = EnumConstomType.eConstomType_Certain;//辅助通道 实时值
                ConVar.m_btValueType = TagValueType.eValue_float;    //数据类型
                ConVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_NotSet;
                ConVar.m_dwUnit = (uint)EnumUnitType.eUnit_Tempture;     //单位id

                strUnit = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_Tempture);
                if (strUnit.Length > 8)
                    strUnit = strUnit.Substring(0, 8);
                ConVar.m_vcchUnit = strUnit.ToArray();  //变量单位   

                if (i < 256)
                {
                    ConVar.m_dwVarID = (uint)(24117321 + i * 3); //当前增值变量id       
                    ConVar.m_vcchName = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();         //变量名  
                    ConVar.m_vcchComment = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();      //注释       
                }
                else if (i == 256)
                {
                    ConVar.m_dwVarID = (uint)24118093;
                    ConVar.m_vcchName = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();
                    ConVar.m_vcchComment = (Misc.CertainVarCommentToEStr((TagID_Certain)ConVar.m_dwVarID)).ToArray();
                }
                else if (i == 257)
                {
                    ConVar.m_dwVarID = (uint)24118094;
                    ConVar.m_vcchName = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();
                    ConVar.m_vcchComment = (Misc.CertainVarCommentToEStr((TagID_Certain)ConVar.m_dwVarID)).ToArray();
                }
                m_AddConstomVarS.m_vcConstomVar.Add(ConVar);//循环里面执行添加新的；
            }


            m_CertainAssist.m_nShowCertainVarCount++; //新增功率
            m_CertainAssist.m_nShowCertainVarCount += 2;//增加DCIR ACIR

            for (int j = 0; j < 2; j++)
            {
                ConVar = new ConstomVar();
                ConVar.m_btVarSrc = EnumConstomType.eConstomType_Certain;//辅助通道 实时值
                ConVar.m_btValueType = TagValueType.eValue_u32;    //数据类型
                ConVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_NotSet;
                ConVar.m_dwUnit = (uint)EnumUnitType.eUnit_None;     //单位id

                strUnit = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_None);
                if (strUnit.Length > 8)
                    strUnit = strUnit.Substring(0, 8);
                ConVar.m_vcchUnit = strUnit.ToArray();  //变量单位  
                if (j == 0)
                    ConVar.m_dwVarID = 20972361;
                else
                    ConVar.m_dwVarID = 20972362;
                ConVar.m_vcchComment = (Misc.CertainVarCommentToEStr((TagID_Certain)ConVar.m_dwVarID)).ToArray(); //注释
                ConVar.m_vcchName = Misc.AuxVarNameToStr(ConVar.m_dwVarID).ToArray();
                m_AddConstomVarS.m_vcConstomVar.Add(ConVar);//增值变量初始化列表；
            }
            m_CertainAssist.m_nShowCertainVarCount += 2;	//增加计时

            List<TagID_Certain> TagList;
            TagList = new List<TagID_Certain>();
            TagList.Add(TagID_Certain.eID_Certain_fASoc);
            TagList.Add(TagID_Certain.eID_Certain_fRSoc);
            TagList.Add(TagID_Certain.eID_Certain_fARate);
            TagList.Add(TagID_Certain.eID_Certain_fRRate);
            TagList.Add(TagID_Certain.eID_Certain_fFading);

            // For these five tags the unit and value type come from the Misc lookup tables rather
            // than being fixed, and the id is the enum value itself.
            for (int i = 0; i < TagList.Count; i++)
            {
                EnumUnitType eUt = EnumUnitType.eUnit_None;
                ConstomVar ConVar1 = new ConstomVar();
                eUt = (EnumUnitType)Misc.CertainVarGetUnit(TagList[i]);
                ConVar1.m_dwUnit = (uint)eUt;
                strUnit = Misc.EnumUnitTypeToUnitStr(eUt);
                if (strUnit.Length > 8)
                    strUnit = strUnit.Substring(0, 8);
                ConVar1.m_vcchUnit = strUnit.ToArray();  //变量单位  
                ConVar1.m_vcchName = Misc.CertainVarNameToEStr(TagList[i]).ToArray();
                ConVar1.m_vcchComment = Misc.CertainVarCommentToEStr(TagList[i]).ToArray(); //注释
                ConVar1.m_btVarSrc = EnumConstomType.eConstomType_Certain;
                ConVar1.m_dwVarID = (uint)TagList[i];
                ConVar1.m_btValueType = Misc.CertainVarGetValueType(TagList[i]);
                ConVar1.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_NotSet;
                m_AddConstomVarS.m_vcConstomVar.Add(ConVar1);//添加基础计算变量
            }
            m_CertainAssist.m_nShowCertainVarCount += TagList.Count;	//添加基础计算变量

            //追加系统计时的时间
            List<TagID_Certain> TagLists;
            TagLists = new List<TagID_Certain>();
            TagLists.Clear();
            TagLists.Add(TagID_Certain.eID_Certain_fRunTimer);
            TagLists.Add(TagID_Certain.eID_Certain_fFlowTimer);

            // Unlike the loop above, the timer entries keep unit None without a lookup. Their
            // value type still comes from Misc.
            for (int i = 0; i < TagLists.Count; i++)
            {
                EnumUnitType eUt = EnumUnitType.eUnit_None;
                ConstomVar ConVar1 = new ConstomVar();
                ConVar1.m_dwUnit = (uint)eUt;
                strUnit = Misc.EnumUnitTypeToUnitStr(eUt);
                if (strUnit.Length > 8)
                    strUnit = strUnit.Substring(0, 8);
                ConVar1.m_vcchUnit = strUnit.ToArray();  //变量单位  
                ConVar1.m_vcchName = Misc.CertainVarNameToEStr(TagLists[i]).ToArray();
                ConVar1.m_vcchComment = Misc.CertainVarCommentToEStr(TagLists[i]).ToArray(); //注释
                ConVar1.m_btVarSrc = EnumConstomType.eConstomType_Certain;
                ConVar1.m_dwVarID = (uint)TagLists[i];
                ConVar1.m_btValueType = Misc.CertainVarGetValueType(TagLists[i]);
                ConVar1.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_NotSet;
                m_AddConstomVarS.m_vcConstomVar.Add(ConVar1);//添加基础计算变量                
            }
            // Worked totals: if the list held 63 entries on entry, the show count ends at 63 + 1 +
            // 2 + 2 + 1 + 2 + 2 + 5 = 78, while m_nCertainVarCount becomes 63 + 527 = 590.
            m_CertainAssist.m_nCertainVarCount = m_AddConstomVarS.m_vcConstomVar.Count;//辅助通道变量个数
        }
        #endregion

        #region 目的：此函数是初始化系统Certain
        /// <summary>
        /// Appends one entry for each of the 63 tags below, in list order. The id is the tag value,
        /// and unit, name, comment and value type come from the Misc tables. Nothing checks for
        /// entries already present, so a second call would add duplicates.
        /// </summary>
        public void InitSysCertainVar()
        {
            List<TagID_Certain> CertainTag;
            ConstomVar ConstomVar;
            //辅助通道参数变量
            CertainTag = new List<TagID_Certain>();
            CertainTag.Add(TagID_Certain.eID_Certain_nAlias);
            CertainTag.Add(TagID_Certain.eID_Certain_nUnitID);
            CertainTag.Add(TagID_Certain.eID_Certain_nChlID);
            CertainTag.Add(TagID_Certain.eID_Certain_nType);
            CertainTag.Add(TagID_Certain.eID_Certain_nSlaveCnt);
            CertainTag.Add(TagID_Certain.eID_Certain_nStepCnt);
            CertainTag.Add(TagID_Certain.eID_Certain_nStepID);
            CertainTag.Add(TagID_Certain.eID_Certain_nStepType);
            CertainTag.Add(TagID_Certain.eID_Certain_nWorkStatus);
            CertainTag.Add(TagID_Certain.eID_Certain_nTestID);
            CertainTag.Add(TagID_Certain.eID_Certain_nDataSerial);
            CertainTag.Add(TagID_Certain.eID_Certain_nProtectCode);
            CertainTag.Add(TagID_Certain.eID_Certain_nWarningCode);
            CertainTag.Add(TagID_Certain.eID_Certain_nPulseCnt);
            CertainTag.Add(TagID_Certain.eID_Certain_sBreakPoint);
            CertainTag.Add(TagID_Certain.eID_Certain_sRunTimer);
            CertainTag.Add(TagID_Certain.eID_Certain_sFlowTimer);
            CertainTag.Add(TagID_Certain.eID_Certain_sRtcTimer);
            CertainTag.Add(TagID_Certain.eID_Certain_fVoltRange1);
            CertainTag.Add(TagID_Certain.eID_Certain_fVoltRange2);
            CertainTag.Add(TagID_Certain.eID_Certain_fVoltRange3);
            CertainTag.Add(TagID_Certain.eID_Certain_fVoltRange4);
            CertainTag.Add(TagID_Certain.eID_Certain_fCurrRange1);
            CertainTag.Add(TagID_Certain.eID_Certain_fCurrRange2);
            CertainTag.Add(TagID_Certain.eID_Certain_fCurrRange3);
            CertainTag.Add(TagID_Certain.eID_Certain_fCurrRange4);
            CertainTag.Add(TagID_Certain.eID_Certain_fCondCurr);
            CertainTag.Add(TagID_Certain.eID_Certain_fCondVolt);
            CertainTag.Add(TagID_Certain.eID_Certain_fCondPower);
            CertainTag.Add(TagID_Certain.eID_Certain_fCondRes);
            CertainTag.Add(TagID_Certain.eID_Certain_fCondTemp);
            CertainTag.Add(TagID_Certain.eID_Certain_fCurrent);
            CertainTag.Add(TagID_Certain.eID_Certain_fVoltage);
            CertainTag.Add(TagID_Certain.eID_Certain_fPower);
            CertainTag.Add(TagID_Certain.eID_Certain_fDCIR);
            CertainTag.Add(TagID_Certain.eID_Certain_fACIR);
            CertainTag.Add(TagID_Certain.eID_Certain_fTemperature);
            CertainTag.Add(TagID_Certain.eID_Certain_fVoltTotal);
            CertainTag.Add(TagID_Certain.eID_Certain_fCapSpec);
            CertainTag.Add(TagID_Certain.eID_Certain_fCapSpecCC);
            CertainTag.Add(TagID_Certain.eID_Certain_fCapSpecDC);
            CertainTag.Add(TagID_Certain.eID_Certain_fCapLastCC);
            CertainTag.Add(TagID_Certain.eID_Certain_fCapLastDC);
            CertainTag.Add(TagID_Certain.eID_Certain_fCapacitance);
            CertainTag.Add(TagID_Certain.eID_Certain_fCapCC);
            CertainTag.Add(TagID_Certain.eID_Certain_fCapDC);
            CertainTag.Add(TagID_Certain.eID_Certain_fEnergy);
            CertainTag.Add(TagID_Certain.eID_Certain_fEnergyCC);
            CertainTag.Add(TagID_Certain.eID_Certain_fEnergyDC);
            CertainTag.Add(TagID_Certain.eID_Certain_nCycleCnt);
            CertainTag.Add(TagID_Certain.eID_Certain_nCycleGrade);
            CertainTag.Add(TagID_Certain.eID_Certain_anCycleStack);
            CertainTag.Add(TagID_Certain.eID_Certain_anCycleStack2);
            CertainTag.Add(TagID_Certain.eID_Certain_anCycleStack3);
            CertainTag.Add(TagID_Certain.eID_Certain_anCycleStack4);
            CertainTag.Add(TagID_Certain.eID_Certain_asPlatTime);
            CertainTag.Add(TagID_Certain.eID_Certain_asPlatTime2);
            CertainTag.Add(TagID_Certain.eID_Certain_asPlatTime3);
            CertainTag.Add(TagID_Certain.eID_Certain_asPlatTime4);
            CertainTag.Add(TagID_Certain.eID_Certain_fPlatCapacity);
            CertainTag.Add(TagID_Certain.eID_Certain_fPlatCapacity2);
            CertainTag.Add(TagID_Certain.eID_Certain_fPlatCapacity3);
            CertainTag.Add(TagID_Certain.eID_Certain_fPlatCapacity4);
            // Each entry's unit string comes from the looked-up unit type and is limited to 8
            // characters, as in CreateAuxChlVar.
            string strUnit = "";
            for (int i = 0; i < CertainTag.Count; i++)
            {
                EnumUnitType e = EnumUnitType.eUnit_None;
                ConstomVar = new ConstomVar();
                e = (EnumUnitType)Misc.CertainVarGetUnit(CertainTag[i]);
                ConstomVar.m_dwUnit = (uint)e;
                strUnit = Misc.EnumUnitTypeToUnitStr(e);
                if (strUnit.Length > 8)
                    strUnit = strUnit.Substring(0, 8);
                ConstomVar.m_vcchUnit = strUnit.ToArray();  //变量单位  
                ConstomVar.m_vcchName = Misc.CertainVarNameToEStr(CertainTag[i]).ToArray();
                ConstomVar.m_vcchComment = Misc.CertainVarCommentToEStr(CertainTag[i]).ToArray(); //注释   
                ConstomVar.m_btVarSrc = EnumConstomType.eConstomType_Certain; //辅助通道 实时值
                ConstomVar.m_dwVarID = (uint)CertainTag[i];
                ConstomVar.m_btValueType = Misc.CertainVarGetValueType(CertainTag[i]);//数据类型
                ConstomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_NotSet;
                m_AddConstomVarS.m_vcConstomVar.Add(ConstomVar);//增值变量初始化列表；
            }

        }
        #endregion

        #region 目的：函数代码初始化Custom
        /// <summary>
        /// Appends a single function-source entry whose expression is stored as text for later
        /// evaluation. It has id 0 and is marked as already defined, and no ID counter is used.
        /// </summary>
        public void InitFunctionVar()
        {
            string strUnit = "";
            ConstomVar ConstomVar = new ConstomVar();
            ConstomVar.m_dwUnit = (uint)EnumUnitType.eUnit_None;
            strUnit = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_None);
            if (strUnit.Length > 8)
                strUnit = strUnit.Substring(0, 8);
            ConstomVar.m_vcchUnit = strUnit.ToArray();  //变量单位  
            ConstomVar.m_vcchName = "FunName".ToArray();
            ConstomVar.m_vcchComment = "FunComName".ToArray(); //注释  
            strUnit = "CapCC = 0;Capacitance = Capacitance+CapCC;";//增值计算表达式
            ConstomVar.m_vcchExpStr = strUnit.ToArray();
            ConstomVar.m_btVarSrc = EnumConstomType.eConstomType_ConstomerFun;
            ConstomVar.m_dwVarID = 0;
            ConstomVar.m_btValueType = TagValueType.eValue_u8;//数据类型
            ConstomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;
            m_AddConstomVarS.m_vcConstomVar.Add(ConstomVar);//增值变量初始化列表；
        }
        #endregion
        #region CreatDefaultCycNo
        /// <summary>
        /// 加载默认的CycNo
        /// </summary>
        public void CreatDefaultCycNo()
        {
            // Appends the user variable CycNo with the self-referencing expression CycNo+1. It is
            // updated on call, so every update adds 1 to the previous u32 value.
            string strUnit = "";
            ConstomVar ConstomVar = new ConstomVar();
            ConstomVar.m_dwUnit = (uint)EnumUnitType.eUnit_None;
            strUnit = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_None);
            if (strUnit.Length > 8)
                strUnit = strUnit.Substring(0, 8);
            ConstomVar.m_vcchUnit = strUnit.ToArray();  //变量单位  
            ConstomVar.m_vcchName = "CycNo".ToArray();
            ConstomVar.m_vcchComment = "CycNo".ToArray(); //注释  
            strUnit = "CycNo+1";//增值计算表达式
            ConstomVar.m_vcchExpStr = strUnit.ToArray();
            ConstomVar.m_dwVarID = 0;
            ConstomVar.m_btValueType = TagValueType.eValue_u32;//数据类型
            ConstomVar.m_btVarSrc = EnumConstomType.eConstomType_ConstomerVar;
            ConstomVar.m_btUpdateTime = EnumVarUpdateTime.eVarUpdateTime_Call;
            ConstomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;
            m_AddConstomVarS.m_vcConstomVar.Add(ConstomVar);//增值变量初始化列表；
        }
        #endregion
        #region CreatDefaultCapStep
        /// <summary>
        /// 加载默认的等效工步容量--mA.h
        /// </summary>
        public void CreatDefaultCapStep()
        {
            // Appends CapStep as a float that is recomputed automatically on every calculation.
            // For example, a Capacitance of 7200 gives 7200/3600.0 = 2.0.
            string strUnit = "";
            ConstomVar ConstomVar = new ConstomVar();
            ConstomVar.m_dwUnit = (uint)EnumUnitType.eUnit_Cap_mAh;
            strUnit = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_Cap_mAh);
            if (strUnit.Length > 8)
                strUnit = strUnit.Substring(0, 8);
            ConstomVar.m_vcchUnit = strUnit.ToArray();  //变量单位  
            ConstomVar.m_vcchName = "CapStep".ToArray();
            ConstomVar.m_vcchComment = "CapStep".ToArray(); //注释  
            strUnit = "Capacitance/3600.0";//增值计算表达式
            ConstomVar.m_vcchExpStr = strUnit.ToArray();
            ConstomVar.m_dwVarID = 0;
            ConstomVar.m_btValueType = TagValueType.eValue_float;//数据类型
            ConstomVar.m_btVarSrc = EnumConstomType.eConstomType_ConstomerVar;
            ConstomVar.m_btUpdateTime = EnumVarUpdateTime.eVarUpdateTime_Auto; //每次计算
            ConstomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;
            m_AddConstomVarS.m_vcConstomVar.Add(ConstomVar);//增值变量初始化列表；
        }
        #endregion
        /// <summary>
        /// Fills the first 64 slots of m_vcInterMediateVars, one for each intermediate type value 0
        /// to 63 in order. Each takes the next number from the caller's counter, so the counter
        /// comes back 64 higher. The collection must already have at least 64 slots, because it is
        /// written by index.
        /// </summary>
        public void SetInterMediateVarID(ref uint dwGlbalIDNoMemIn)	//设置中间变量ID
        {
            List<EnumeInterMediateVarType> eInterMediateVarTypeList;
            eInterMediateVarTypeList = new List<EnumeInterMediateVarType>();
            for (int n = 0; n < 64; n++)//全部64种中间变量类型，按顺序
                eInterMediateVarTypeList.Add((EnumeInterMediateVarType)n);

            Var scs;
            for (int i = 0; i < eInterMediateVarTypeList.Count; i++)
            {
                scs = new Var();

                // The id is the intermediate base ORed with the counter. With the counter at
                // 0x4000, the ids are base|0x4000 through base|0x403F, and the caller's variable
                // ends at 0x4040.
                scs.m_dwVarID = (uint)(EnumeInterMediateBaseID.eeeGlobalIDNoMemInBase) |
                            dwGlbalIDNoMemIn;
                dwGlbalIDNoMemIn++;
                scs.m_btVarType = TagValueType.eValue_float;
                // Every intermediate variable is stored as a float with unit id 2 and status 0.
                // Its name and comment are the same string, taken from the type enum.
                scs.m_dwUnit = 2;
                scs.m_vcchName = Misc.EnumInterMediateVarTypeToEStr(eInterMediateVarTypeList[i]).ToArray();
                scs.m_vcchComment = Misc.EnumInterMediateVarTypeToEStr(eInterMediateVarTypeList[i]).ToArray();
                scs.m_btStatus = 0;
                m_InterMediateVarS.m_vcInterMediateVars[i] = scs;
            }
        }

        //BTS Client Communication
        public void InitBTSCCommunication()
        {
            // A failed lookup of this form's own handle is logged and shown, but execution
            // continues. Later messages then carry 0 as this window's handle.
            if (System.IntPtr.Zero == mainHandle)
            {
                DateTime a = System.DateTime.Now;
                string msg = a.ToString("yyyy-MM-dd HH:mm:ss:fff");
                msg += " mainHandle = FindWindow(null, BuildTestTool)";
                msg += " mainHandle is IntPtr.Zero!";
                WriteRunMainTimerMsg(msg);  
                MessageBox.Show("FindWindow _BuildTest_ For Communication Error!");
            }
            // When started as a client, the synchronous SendMessage delivers this window's handle
            // to the caller before the posted wParam 13 arrives in its queue.
            if (IntPtr.Zero != m_StartHwnd && EnumShowMode.eShowMode_Client == m_eShowMode)//本地调用
            {
                SendMessage(m_StartHwnd, (int)(WM_COMMUNICATION), 11, (int)mainHandle);//发送父窗口句柄
                PostMessage(m_StartHwnd, (int)(WM_COMMUNICATION), 13, 0);//已准备好
            }
            else if (IntPtr.Zero != m_StartHwnd && EnumShowMode.eShowMode_BTSDA == m_eShowMode)//DA 调用---获取SHm中参数
            {
                // When started for DA, parameters are pulled from shared memory through the
                // sub-window instead of sending the handshake.
                if (curSubWindowIndex == 0)
                {
                    if (dftStyleWindow != null)
                        dftStyleWindow.getShareMemoryFromDA();
                }
            }
            // Only a standalone run goes looking for the client window to obtain the permission
            // code.
            if (EnumShowMode.eShowMode_BuildTest == m_eShowMode)//说明这时候是单机构建模式，而非通過BTSC调用
            {
                GetBTSCWnd();
            }
        }

        public void InitSysVarID()
        {
            List<EnumConstomFun> EnumConstomFunList;
            List<EnumOperatorID> EnumOperatorIDList;
            EnumConstomFunList = new List<EnumConstomFun>();
            EnumOperatorIDList = new List<EnumOperatorID>();
            EnumConstomFunList.Add(EnumConstomFun.eFun_Max);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Min);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Avg);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Abs);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Ptr);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Ceil);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Cos);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Cotan);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Exp);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Floor);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Frac);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Ln);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Log);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Notbw);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Random);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Rnd);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Sin);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Sinh);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Sqr);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Sqrt);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Tan);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Trunc);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Andbw);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Intpow);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Logn);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Mod);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Orbw);
            EnumConstomFunList.Add(EnumConstomFun.eFun_Pow);

            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Add);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Sub);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Ride);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Divi);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Eq);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Gre);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Less);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_EqEq);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Gre_Eq);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Less_Eq);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_Neq);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_AndBw);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_OrBw);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_NotBw);
            EnumOperatorIDList.Add(EnumOperatorID.eOPID_XORBw);
        }
        //退出时通知调用程序
        private void mainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The starting program is told with wParam 12 only when a positive mode was supplied.
            // With the default mode 0 from a standalone start, nothing is posted.
            if (curSubWindowIndex == 0)
            {
                if (m_mode > 0)
                    PostMessage((m_StartHwnd), (int)(WM_COMMUNICATION), 12, 0);
            }
        }

        /// <summary>
        /// Looks up the client window by its title. If it is found, the code sends wParam 18 with
        /// this window's handle and then posts 168. The reply comes back through WndProc as
        /// WM_BTSCBTCMT with wParam 16. If the window is not found, the sub-window is marked as
        /// having no permission code.
        /// </summary>
        private void GetBTSCWnd()
        {
            IntPtr BTSCwnd = new IntPtr(0);//主窗口的句柄
            BTSCwnd = FindWindow(null, "Bramedor BTS9 Client");
            if (System.IntPtr.Zero != BTSCwnd)
            {
                SendMessage(BTSCwnd, (int)WM_BTSCBTCMT, 18, (int)mainHandle);//发送构建模式下的分站句柄  //计算权限密码值
                PostMessage(BTSCwnd, (int)(WM_BTSCBTCMT), 168, 0);//计算权限密码

            }
            else
                dftStyleWindow.m_bGetBTSCPopedomCode = false;
        }
        #region 构造程序初始化
        private void buildTestInit()
        {
            // args[0] is the executable path, so a double-clicked file arrives as args[1] and a
            // two-item array means exactly one argument.
            string[] args = System.Environment.GetCommandLineArgs();
            int nCount = args.Count<string>();
            string tempValue = "";
            // A launch by the parent supplies its values at the even positions 2, 4, 6, 8 and 10,
            // with optional values at 12 and 14. Each is parsed with Convert.ToInt32, which throws
            // on text that is not numeric.
            if (nCount >= 10)
            {
                tempValue = args[2];

                // The parent's window handle arrives as decimal text. It is stored as an IntPtr
                // and also logged with a warning when it parses to zero or less.
                m_StartHwnd = (IntPtr)Convert.ToInt32(tempValue);//GetCommandLineArgs --strings[2]--父窗口句柄
                int WmHwnd = Convert.ToInt32(tempValue);
                DateTime now = System.DateTime.Now;
                string mStrHwnd = now.ToString("yyyy-MM-dd HH:mm:ss:fff ") + " Get Hwnd By Trans: " + WmHwnd.ToString() + " ByPtr: " + m_StartHwnd.ToString();
                if (WmHwnd <= 0)
                    mStrHwnd += "  Handle is bad pionter!!!";
                WriteHandleMsg(mStrHwnd);
                tempValue = args[4];
                m_mapName = tempValue;
                tempValue = args[6];
                // The show mode and edit mode are plain integer casts, so any number is accepted
                // without a range check.
                m_eShowMode = (EnumShowMode)Convert.ToInt32(tempValue);

                tempValue = args[8];
                m_mode = Convert.ToInt32(tempValue);

                tempValue = args[10];
                // The language value is cast through byte, so only its low 8 bits become the
                // language type.
                m_eLang = (multLangMng.EnumLangType)(byte)Convert.ToInt32(tempValue);

                if (nCount >= 13)
                {
                    tempValue = args[12];
                    Convert.ToInt32(tempValue);
                }
                // A server type of 7 hides the settings button on msgReLoadNjob, switches the
                // title suffix, and skips the shared-memory reload.
                if (nCount >= 15)
                {
                    tempValue = args[14];
                    m_nServerType = Convert.ToInt32(tempValue);
                }

            }


            m_initConf.loadInitCfg(m_initConf.iniFilePath);
            // The channel range limits are taken from the configuration only when they are
            // non-zero. Otherwise the fields keep their previous values, which are 0 on first
            // load.
            if (m_initConf.valChlRange.VolValue != 0)
                fChlRangeMaxVolt = m_initConf.valChlRange.VolValue;
            if (m_initConf.valChlRange.CurValue != 0)
                fChlRangeMaxCurr = m_initConf.valChlRange.CurValue;
            m_ParamUnit.VolUnit = m_initConf.valParamUnit.VolUnit;
            m_ParamUnit.CurUnit = m_initConf.valParamUnit.CurUnit;
            m_ParamUnit.PowerUnit = m_initConf.valParamUnit.PowerUnit;
            m_ParamUnit.CapUnit = m_initConf.valParamUnit.CapUnit;
            m_ParamUnit.IRUnit = m_initConf.valParamUnit.IRUnit;
            m_ParamUnit.EngUnit = m_initConf.valParamUnit.EngUnit;

            // Only device types 129 and 128 set the DBC mode and device type. Any other configured
            // type leaves both at their defaults.
            if (m_initConf.TypeCnt.m_devType == 129)
            {
                m_btVarDBCMode = 0x01;
                m_nDevType = eMIDDLETYPE.eDevTypeBts9;
            }
            else if (m_initConf.TypeCnt.m_devType == 128)
            {
                m_btVarDBCMode = 0x02;
                m_nDevType = eMIDDLETYPE.eDevTypeBts9;
            }
            multLangMng.EnumLangType eLangType = multLangMng.EnumLangType.eLang_Invld;
            multLangMng.multLangMngInit();//多国语言初始化

            // A standalone run takes its language from the ini file, while a launched run uses the
            // language passed in args[10].
            if (EnumShowMode.eShowMode_BuildTest == m_eShowMode)//独立运行
            {
                eLangType = m_initConf.valLangType;
            }
            else
                eLangType = m_eLang;//BTSC启动带入
            // Only English loads a language pack file. Other languages rely on what
            // multLangMngInit set up.
            if (eLangType == multLangMng.EnumLangType.eLang_En)
            {
                string strLangFile = Application.StartupPath + "\\"
                        + btsDefines.eCnst_strBTSLangFileName;
                string strLog = "";
                multLangMng.LoadLangPack(eLangType, strLangFile, ref strLog);
            }
            // This derives m_bReadOnly from the parsed m_mode before mainWindowCtrlsInit reads it.
            resetMode();

            // In standalone mode the start button is disabled. This is decided before the
            // six-argument check below, which can still change m_eShowMode.
            if (EnumShowMode.eShowMode_BuildTest == m_eShowMode)
                btnStartWork.Enabled = false;
            else
                btnStartWork.Enabled = true;

            // A six-item argument array is read with a different layout, at positions 2, 4 and 5.
            // It forces the show mode regardless of what was parsed earlier.
            if (6 == nCount)//代表BTS7
            {
                m_strStepName = args[2];
                m_strDeviceName = args[4];
                m_strBTS7Mode = args[5];
                m_eShowMode = EnumShowMode.eShowMode_Client_BTS75;
            }
            //参数列表特殊标志检测---只有.njob文件双击打开该程序或者.DBC文件双击打开该程序，才能进来
            if (2 == nCount)  // 点击打开njob  文件进来
            {
                // The path is trimmed, and only a non-empty value is examined further.
                strClickedFile = args[1].Trim();
                if ("" != strClickedFile)
                {
                    string tmExt = Path.GetExtension(strClickedFile);
                    tmExt = tmExt.ToLower();
                    // The extension is lowercased before the ordinal comparison, so .NJOB and .DBC
                    // also set bClickFileOpen.
                    if (0 == string.Compare(tmExt, ".njob"))
                    {
                        bClickFileOpen = true;
                    }//.njob 文件
                    else if (0 == string.Compare(tmExt, ".dbc"))
                    {
                        bClickFileOpen = true;
                    }//.DBC文件
                }
            }
        }
        #endregion
        //设置启动工作模式
        protected override void WndProc(ref Message m)
        {
            // Only the two registered message ids are handled here. Every message, handled or not,
            // still reaches base.WndProc at the end.
            if ((this.WM_COMMUNICATION == m.Msg))   //自定义消息
            {
                switch ((int)m.WParam)//wParam 
                {
                    // A language-reload request is accepted but changes nothing here.
                    case (int)EnumMessageBuild.msgLangReload:
                        break;
                    // Restart, jump and channel-info requests each set a new m_mode and recompute
                    // read-only state. They then post wParam 13 back to the starting window. The
                    // title and buttons are not rebuilt here.
                    case (int)EnumMessageBuild.msgReStart:
                        MessageBox.Show("msgReStart!");
                        m_mode = 1;//1代表构建测试模式
                        resetMode();
                        PostMessage((m_StartHwnd), (int)(WM_COMMUNICATION), 13, 0);
                        break;
                    case (int)EnumMessageBuild.msgReJump:
                        MessageBox.Show("msgReJump!");
                        m_mode = 2;//2代表跳转
                        resetMode();
                        PostMessage((m_StartHwnd), (int)(WM_COMMUNICATION), 13, 0);
                        break;
                    case (int)EnumMessageBuild.msgReChlInfo:
                        MessageBox.Show("msgReChlInfo!");
                        m_mode = 3;
                        resetMode();
                        PostMessage((m_StartHwnd), (int)(WM_COMMUNICATION), 13, 0);
                        break;
                    case (int)EnumMessageBuild.msgReLoadNjob://打开本地njob文件
                        // Unless the server type is 7, loading a job switches to client mode,
                        // hides settings, and reads the job from shared memory through the
                        // sub-window.
                        if (7 != m_nServerType)
                        {
                            if (curSubWindowIndex == 0)
                            {
                                if (dftStyleWindow != null)
                                {
                                    m_eShowMode = EnumShowMode.eShowMode_Client;//关闭本地文件加载及 设置按钮
                                    btnSettings.Visible = false;
                                    dftStyleWindow.getShareMemory();
                                }
                            }
                        }
                        // In channel-info mode the starting window is asked, by a posted message,
                        // to send the channel type after the job has been loaded.
                        if (3 == m_mode)
                        {
                            PostMessage((m_StartHwnd), (int)(WM_COMMUNICATION), (int)EnumMessageBuild.msgReChlType, 0);
                        }
                        break;
                    case (int)EnumMessageBuild.msgReResetStepID://重置工步ID
                        {
                            // The step id is kept in m_nResetStepCurrID for ResetStepStart.
                            m_nResetStepCurrID = (int)m.LParam;
                            break;
                        }
                    case (int)EnumMessageBuild.msgRTData:
                        MessageBox.Show("RT Data, no code to deal!!!");
                        break;
                    case (int)EnumMessageBuild.msgCVWork:
                        MessageBox.Show("BTSC want to close,no code to deal!!!");
                        break;
                    default:
                        break;
                }
            }
            else if (m.Msg == (int)WM_BTSCBTCMT)
            {
                // Only wParam 16 is accepted. The permission value arrives in lParam and is moved
                // into the upper 32 bits. For example, lParam 5 gives 5 << 32 = 21474836480. A
                // negative value such as -1 first widens to all ones and ends as
                // 0xFFFFFFFF00000000.
                if (m.WParam == (IntPtr)16)
                {
                    int nLowValue = (int)m.LParam;
                    if (dftStyleWindow != null)
                    {
                        dftStyleWindow.uPopedomCode = ((ulong)nLowValue) << 32;

                        dftStyleWindow.m_bGetBTSCPopedomCode = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Maps m_mode to m_bReadOnly. Build, reset and insert modes are editable, while UP,
        /// view-state and 6 are read-only. Any other value leaves the previous flag unchanged.
        /// </summary>
        public void resetMode()
        {
            string str = m_mode.ToString();
            if (m_mode == (int)(EnumEditMode.eEditMode_BuildUp))//构建模式--可以任意编辑工步
            {
                m_bReadOnly = false;
            }
            else if (m_mode == (int)(EnumEditMode.eEditMode_UP))//UP模式--可以查询所有工步状态
            {
                m_bReadOnly = true;
            }
            else if (m_mode == (int)(EnumEditMode.eEditMode_ViewState))//查看通道状态
            {
                m_bReadOnly = true;
            }
            else if (m_mode == (int)(EnumEditMode.eEditMode_Reset))//重置工步
            {
                m_bReadOnly = false;
            }
            else if (m_mode == (int)(EnumEditMode.eEditMode_Insert))//插入当前工步
            {
                m_bReadOnly = false;
            }
            else if (m_mode == 6)
            {
                // Mode 6 is read-only here, but mainWindowCtrlsInit still shows settings for it,
                // and btnStartWork_Click still runs the full step check.
                m_bReadOnly = true;
            }
        }

        //初始化ucDefaultStepStyle 界面
        private void mainWindowCtrlsInit()
        {

            // The title is the localized editor name plus the build version. A mode label and a
            // server suffix in parentheses are added for modes 1 to 6, and any other mode gets no
            // suffix.
            string strMainTitleText = multLangMng.GetLangStr(EnumLangID.SysCnfg_DlgStepEdr) + " " + autoVersion.Build_Version_BT;
            string strBtsType = "";
            if (7 == m_nServerType)
            {
                strBtsType = " - BTS7";
            }
            else
            {
                strBtsType = " - BTS9";
            }
            // Modes 1 and 6 share the same start label in the title.
            if (1 == m_mode || 6 == m_mode)
            {
                strMainTitleText = strMainTitleText + "( " + multLangMng.GetLangStr(EnumLangID.BuildTest_Mode_Strat) + strBtsType + " )";
            }
            else if (2 == m_mode)
            {
                strMainTitleText = strMainTitleText + "( " + multLangMng.GetLangStr(EnumLangID.BuildTest_Mode_Jump) + strBtsType + " )";
            }
            else if (3 == m_mode)
            {
                strMainTitleText = strMainTitleText + "( " + multLangMng.GetLangStr(EnumLangID.BuildTest_Mode_ChlInfo) + strBtsType + " )";
            }
            else if (4 == m_mode)
            {
                strMainTitleText = strMainTitleText + "( " + multLangMng.GetLangStr(EnumLangID.BuildTest_Mode_ResetStep) + strBtsType + " )";
            }
            else if (5 == m_mode)
            {
                strMainTitleText = strMainTitleText + "( " + multLangMng.GetLangStr(EnumLangID.BuildTest_Mode_InsertStep) + strBtsType + " )";
            }

            this.Text = strMainTitleText;
            // Read-only modes other than 6 hide the settings button and turn the start button into
            // an OK button. All other modes re-enable settings and use the start label.
            if (m_bReadOnly && 6 != m_mode)
            {
                btnSettings.Visible = false;
                btnStartWork.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_OK);
            }
            else
            {
                btnSettings.Visible = true;
                btnSettings.Enabled = true;
                btnStartWork.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Start);
            }
        }

        /// <summary>
        /// Right minus Location.X equals Width, so each Left becomes Width minus the stored
        /// distance. The buttons keep their distance from the right edge as the form grows. The
        /// start button is shifted 30 pixels further right.
        /// </summary>
        public void btnMovingOnMainWindow()
        {
            this.btnSettings.Top = this.btnSetPoint.Y;
            // For example, a stored distance of 822 on a form that is now 1600 wide gives Left =
            // 778.
            this.btnSettings.Left = this.Right - this.Location.X - btnSetPoint.X;

            this.btnStartWork.Top = this.btnStartPoint.Y;
            this.btnStartWork.Left = this.Right - this.Location.X - btnStartPoint.X + 30;
        }

        /// <summary>
        /// Swaps the open button for the save button. The save button takes the open button's
        /// original top and sits 15 pixels right of the given x.
        /// </summary>
        public void SetMovingOnMainWindow(int x)
        {
            this.btnOpenStepFile.Visible = false;
            this.btnSaveFile.Top = this.btnOpenPoint.Y;
            this.btnSaveFile.Left = x + 15;
            this.btnSaveFile.Visible = true;
        }
        private void btnOpenStepFile_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip text is fetched on every hover, so it follows a language change without
            // being set again.
            ttpBtnInfo.SetToolTip(this.btnOpenStepFile, multLangMng.GetLangStr(EnumLangID.Popedom_LoadStepFile));
        }

        private void btnSaveFile_MouseEnter(object sender, EventArgs e)
        {
            ttpBtnInfo.SetToolTip(this.btnSaveFile, multLangMng.GetLangStr(EnumLangID.BuildTest_SaveAsStepFile));
        }

        private void btnSettings_MouseEnter(object sender, EventArgs e)
        {
            ttpBtnInfo.SetToolTip(this.btnSettings, multLangMng.GetLangStr(EnumLangID.BuildTest_Set));
        }

        //系统设置
        private void btnSettings_Click(object sender, EventArgs e)
        {
            // When launched as a client or for DA, settings do nothing, so the caller's ranges and
            // language are not changed from here.
            if (EnumShowMode.eShowMode_Client == m_eShowMode || EnumShowMode.eShowMode_BTSDA == m_eShowMode) //被调用时不做系统级修改 如量程设置 语言设置
                return;
            winSettings winsetting = new winSettings(this);
            winsetting.setEquipType(m_initConf.TypeCnt.m_devType);
            winsetting.setRanges(m_initConf.valChlRange.VolValue, m_initConf.valChlRange.CurValue);
            winsetting.setLanguage(m_initConf.valLangType);
            winsetting.ShowDialog();

        }
        /// <summary>
        /// Applies values from the settings dialog and saves each changed group to the
        /// configuration. The parameter units are saved every time. A language change also reloads
        /// the configuration, reapplies the language, and rebuilds the main title and the
        /// sub-window texts.
        /// </summary>
        public void btnSettings_Save(int type, int vot, int cur, multLangMng.EnumLangType lang)
        {
            // The same 128/129 mapping as in buildTestInit. Any other type leaves the DBC mode
            // unchanged.
            if (type == 128)
                m_btVarDBCMode = 0x02;
            else if (type == 129)
                m_btVarDBCMode = 0x01;

            // The device type and the range limits are written to the configuration only when they
            // differ from the current values.
            if (type != m_initConf.TypeCnt.m_devType)
            {
                m_initConf.TypeCnt.m_devType = type;
                m_initConf.SaveDevType(type);
            }
            if ((vot != m_initConf.valChlRange.VolValue) ||
                    (cur != m_initConf.valChlRange.CurValue))
            {
                m_initConf.valChlRange.VolValue = vot;
                m_initConf.valChlRange.CurValue = cur;
                fChlRangeMaxVolt = m_initConf.valChlRange.VolValue;
                fChlRangeMaxCurr = m_initConf.valChlRange.CurValue;
                m_initConf.SaveChlRangeCfg(2, m_initConf.valChlRange);
            }
            m_ParamUnit = m_initConf.valParamUnit;
            m_initConf.SaveChlParamUnitCfg(6, m_initConf.valParamUnit);
            ///多语言
            if (lang != m_initConf.valLangType)
            {
                m_initConf.valLangType = lang;
                m_initConf.SaveLangTypeCfg();
                string strCfgFile = Application.StartupPath + "\\" + btsDefines.eCnst_strBTSCnfgFileName;
                string strLangFile = Application.StartupPath + "\\" + btsDefines.eCnst_strBTSLangFileName;
                string strLog = "";

                //读取配置文件--中英文配置
                m_initConf.loadInitCfg(m_initConf.iniFilePath);//重新读取配置更新
                multLangMng.EnumLangType eLangType = multLangMng.EnumLangType.eLang_Invld;
                // Standalone mode turns the stored language value into a type. A launched run
                // reads the language from the shared configuration file.
                if (m_eShowMode == EnumShowMode.eShowMode_BuildTest)
                {
                    eLangType = (multLangMng.EnumLangType)m_initConf.langTypeChange(m_initConf.valLangType);
                }
                else
                    eLangType = multLangMng.GetLangTypeFromFile(strCfgFile, ref strLog);
                // The language pack is reloaded only for a valid type. The SetLangType call after
                // it decides between Chinese and English only by whether the stored value is 0.
                if (eLangType != multLangMng.EnumLangType.eLang_Invld)
                {
                    multLangMng.LoadLangPack(eLangType, strLangFile, ref strLog);
                }

                if (m_initConf.valLangType == 0)//中文
                    multLangMng.SetLangType(multLangMng.EnumLangType.eLang_Ch);
                else//英文
                    multLangMng.SetLangType(multLangMng.EnumLangType.eLang_En);

                // The title and buttons are rebuilt first, and then the sub-window switches its
                // own texts.
                mainWindowCtrlsInit();//主界面重新设置

                if (dftStyleWindow != null)
                    dftStyleWindow.dftStyleWindowLangSwitch();
            }
        }

        /// <summary>
        /// Same as btnSettings_Save, except that the six parameter units are taken from unitVal.
        /// They are written to the configuration only when at least one of them differs.
        /// </summary>
        public void btn_SaveinitConf(int type, int vot, int cur, multLangMng.EnumLangType lang, ChlParamUnitVal unitVal)
        {
            if (type == 128)
                m_btVarDBCMode = 0x02;
            else if (type == 129)
                m_btVarDBCMode = 0x01;

            if (type != m_initConf.TypeCnt.m_devType)
            {
                m_initConf.TypeCnt.m_devType = type;
                m_initConf.SaveDevType(type);
            }
            if ((vot != m_initConf.valChlRange.VolValue) ||
                    (cur != m_initConf.valChlRange.CurValue))
            {
                m_initConf.valChlRange.VolValue = vot;
                m_initConf.valChlRange.CurValue = cur;
                fChlRangeMaxVolt = m_initConf.valChlRange.VolValue;
                fChlRangeMaxCurr = m_initConf.valChlRange.CurValue;
                m_initConf.SaveChlRangeCfg(2, m_initConf.valChlRange);
            }

            if (unitVal.VolUnit != m_initConf.valParamUnit.VolUnit || unitVal.CurUnit != m_initConf.valParamUnit.CurUnit ||
                   unitVal.PowerUnit != m_initConf.valParamUnit.PowerUnit || unitVal.CapUnit != m_initConf.valParamUnit.CapUnit ||
                   unitVal.IRUnit != m_initConf.valParamUnit.IRUnit || unitVal.EngUnit != m_initConf.valParamUnit.EngUnit)
            {
                m_initConf.valParamUnit.VolUnit = unitVal.VolUnit;
                m_initConf.valParamUnit.CurUnit = unitVal.CurUnit;
                m_initConf.valParamUnit.PowerUnit = unitVal.PowerUnit;
                m_initConf.valParamUnit.CapUnit = unitVal.CapUnit;
                m_initConf.valParamUnit.IRUnit = unitVal.IRUnit;
                m_initConf.valParamUnit.EngUnit = unitVal.EngUnit;
                m_ParamUnit = unitVal;
                m_initConf.SaveChlParamUnitCfg(6, m_initConf.valParamUnit);
            }
            ///多语言
            if (lang != m_initConf.valLangType)
            {
                m_initConf.valLangType = lang;
                m_initConf.SaveLangTypeCfg();
                string strCfgFile = Application.StartupPath + "\\" + btsDefines.eCnst_strBTSCnfgFileName;
                string strLangFile = Application.StartupPath + "\\" + btsDefines.eCnst_strBTSLangFileName;
                string strLog = "";

                //读取配置文件--中英文配置
                m_initConf.loadInitCfg(m_initConf.iniFilePath);//重新读取配置更新
                multLangMng.EnumLangType eLangType = multLangMng.EnumLangType.eLang_Invld;
                if (m_eShowMode == EnumShowMode.eShowMode_BuildTest)
                {
                    eLangType = (multLangMng.EnumLangType)m_initConf.langTypeChange(m_initConf.valLangType);
                }
                else
                    eLangType = multLangMng.GetLangTypeFromFile(strCfgFile, ref strLog);
                if (eLangType != multLangMng.EnumLangType.eLang_Invld)
                {
                    multLangMng.LoadLangPack(eLangType, strLangFile, ref strLog);
                }
                if (m_initConf.valLangType == 0)
                    multLangMng.SetLangType(multLangMng.EnumLangType.eLang_Ch);
                else
                    multLangMng.SetLangType(multLangMng.EnumLangType.eLang_En);

                mainWindowCtrlsInit();//主界面重新设置

                if (dftStyleWindow != null)
                    dftStyleWindow.dftStyleWindowLangSwitch();
            }
        }

        //打开工步文件
        private void btnOpenStepFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Several files may be selected, but only FileName, the first one selected, is used.
            dlg.Multiselect = true;
            dlg.Title = @"请选择工步文件";
            string LangStr = multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
            LangStr += " BTS9系列(*.njob)|*.njob";
            dlg.Filter = LangStr;
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            string strFileName = dlg.FileName;
            // EndsWith is case-sensitive here, so a name ending in an upper-case extension is
            // ignored without a message.
            if (strFileName.EndsWith(".njob"))
            {
                if (0 == curSubWindowIndex)
                {
                    dftStyleWindow.loadStepFile(strFileName);
                }
            }
        }
        //保存工步文件
        public void btnSaveStepFile_Click(object sender, EventArgs e)
        {
            // The permission check runs when the form was launched or when a permission code was
            // received. DA mode skips it, and a standalone run without a code saves without
            // checking.
            if (EnumShowMode.eShowMode_BuildTest != m_eShowMode || dftStyleWindow.m_bGetBTSCPopedomCode)
            {
                if (EnumShowMode.eShowMode_BTSDA != m_eShowMode)//DA 不做本操作
                {
                    if (false == dftStyleWindow.bSaveStepFilePopedom())
                    {
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_User_Permis_Error));
                        return;
                    }
                }
            }

            bool bSaveFlag = false;
            // Both checks always run, even when the first one fails, and the file is saved only if
            // both pass.
            bool bFileParamCheck = dftStyleWindow.bCheckFileParam(); //文件参数检查
            bSaveFlag = dftStyleWindow.stepsParamsCheck(false, false, true, false);

            if (bFileParamCheck && bSaveFlag)
            {
                string strTempFile = "";
                // Without a remembered name, a save dialog offering three formats is shown.
                // Cancelling leaves nothing written. With a remembered name, the sub-window's
                // current file path is reused.
                if (false == dftStyleWindow.bHasSaveName)//未调出保存框
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Title = multLangMng.GetLangStr(EnumLangID.BuildTest_SaveFile);
                    dlg.FileName = "StepFile1";
                    string msg = multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                    msg += " BTS9系列(*.njob)|*.njob|";
                    msg += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                    msg += " arbin格式(*.sdu)|*.sdu|";
                    msg += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                    msg += " maccor格式(*.000)|*.000||";
                    dlg.Filter = msg;
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;
                    strTempFile = dlg.FileName;
                }
                else
                    strTempFile = dftStyleWindow.m_currStepFile;

                if (0 == curSubWindowIndex)
                {
                    dftStyleWindow.saveStepFile(strTempFile, true);
                    // The remembered-name flag is cleared after each save, so the next save asks
                    // for a file name again.
                    dftStyleWindow.bHasSaveName = false;
                    MessageBox.Show("Save OK!");
                }
            }
        }

        //目的 ： 写文件
        public void WriteMsg(string msg)
        {
            // Appends to a fixed file on drive D, opening it with OpenOrCreate and seeking to the
            // end. The folder must exist for the write to succeed.
            using (FileStream fs = new FileStream("d:\\TipMsg1.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter m_streamWriter = new StreamWriter(fs))
                {
                    m_streamWriter.BaseStream.Seek(0, SeekOrigin.End);
                    m_streamWriter.WriteLine("{0}\n", msg, DateTime.Now);
                    m_streamWriter.Flush();

                }

            }
        }
        //启动工步
        private void btnStartWork_Click(object sender, EventArgs e)
        {
            // The file-level check always comes first. A failure stops the start without running
            // the step checks.
            bool bFileParamCheck = dftStyleWindow.bCheckFileParam(); //文件参数检查
            if (false == bFileParamCheck)//文件参数异常
                return;

            // Step parameters are checked only in editable modes and in mode 6. Other read-only
            // modes go straight to the sub-window's start.
            if (!m_bReadOnly || 6 == m_mode)
            {
                if (false == dftStyleWindow.stepsParamsCheck(true, true, true, false))
                    return;
            }
            if (0 == curSubWindowIndex)
            {
                dftStyleWindow.btnStartWorkClick();
            }
        }

        /// <summary>
        /// Asks the sub-window for the step to resume from, using the id last delivered by
        /// msgReResetStepID. In reset mode the user must confirm before the start.
        /// </summary>
        private void ResetStepStart()
        {
            int nResetStepIndex = 1;
            // The placeholder 1 is always replaced by the index that SetNewStartID returns.
            nResetStepIndex = dftStyleWindow.SetNewStartID(m_nResetStepCurrID);
            // The tips flag is set before the confirmation, so it stays true even when the user
            // cancels.
            m_bCurrTips = true;
            // Only reset mode asks for confirmation. The prompt shows the returned index as the
            // step to continue from.
            if (m_mode == (int)(EnumEditMode.eEditMode_Reset))//重置模式下 --开始
            {
                if (MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_ConfmStart) + "ContinueStepID : "
                         + nResetStepIndex.ToString() + " ?",
                     multLangMng.GetLangStr(EnumLangID.Include_Log_HIT),
                     MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;
            }
            if (0 == curSubWindowIndex)
            {
                dftStyleWindow.btnStartWorkClick();
            }
        }
    }
}
