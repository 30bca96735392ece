/*
 * Sets up a dialog that shows DBC signals in a grid together with bus settings such as port,
 * rates, CRC, transfer mode, port voltage and pull-up. The constructor stores the caller's
 * settings, keeps snapshot copies of path, load flag and bus mode, deep-copies the signal
 * container and flattens it into m_vcMsgSubPack through TransDataToDlgVector, dropping duplicates.
 * TransMsgPackSToVector builds the same list from m_MsgPackSTmp instead, and also pulls in
 * multiplexed signals tied to each signal marked for writing. On Load the dynamic combo boxes are
 * placed inside the grid and hidden, controls are disabled for read-only or reset-step use, option
 * lists and localized texts are filled, and the grid list is refreshed last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Linq;
using System.Drawing.Text;

namespace PridaLix
{
    public partial class winFormManageDBC : Form
    {
        #region 列索引常量 - 使用DataGridView的枚举索引
        // 根据DataGridView的Columns枚举定义，应用程序中的列索引
        // Index列 - 序号列
        private const int NEW_COL_INDEX = 0;
        // Address列 - 指令地址列
        private const int NEW_COL_ADDRESS = 1;
        // CmdID列 - 指令代码
        private const int NEW_COL_CMDID = 2;
        // MsgName列 - DBC报文名称（在实际使用中隐藏，被SignalName替代）
        private const int NEW_COL_MSG_NAME = 3;
        // SignalName列 - DBC信号名称
        private const int NEW_COL_SIG_NAME = 4;
        // MsgSize列 - 数据长度(字节)
        private const int NEW_COL_MSG_BYTE = 5;
        // Watch列 - 监视此指令
        private const int NEW_COL_WATCH = 6;
        // MultiSwitch列 - 多路复用选择信号名称
        private const int NEW_COL_MULTI_SWITCH = 7;
        // SwitchVal列 - 多路复用信号数值
        private const int NEW_COL_SWITCH_VAL = 8;
        // UpdateRate列 - 更新频率
        private const int NEW_COL_UPDATE_RATE = 9;
        // Endian列 - 大/小端
        private const int NEW_COL_ENDIAN = 10;
        // DataType列 - signed/unsigned
        private const int NEW_COL_DATA_TYPE = 11;
        // ShowType列 - 显示相关
        private const int NEW_COL_SHOW_TYPE = 12;
        // StartBit列 - 起始比特位
        private const int NEW_COL_START_BIT = 13;
        // ValidBit列 - 数据长度(比特)
        private const int NEW_COL_VALID_BIT = 14;
        // Unit列 - 单位
        private const int NEW_COL_UNIT = 15;
        // Factor列 - 放大倍数
        private const int NEW_COL_FACTOR = 16;
        // Offset列 - 偏置
        private const int NEW_COL_OFFSET = 17;
        // Write列 - 是否发送此指令值
        private const int NEW_COL_WRITE = 18;
        // WriteMsg列 - 下发的CAN信号名称列
        private const int NEW_COL_WRITE_MSG = 19;
        // Move列 - 移动标志列（自定义列）
        private const int NEW_COL_Move = 20;
        #endregion

        #region 窗体成员变量
        /// <summary>
        /// Whether a DBC file was loaded when the dialog opened; the constructor copies it from the
        /// caller and uses it to set m_bBindMode.
        /// </summary>
        public bool bHasLoadDBCFile;
        /// <summary>
        /// Path strings passed in by the caller; the constructor also copies both into the matching
        /// Tmp fields below.
        /// </summary>
        public string strDBCPath;
        public string strDBCFullPath;
        /// <summary>
        /// The Tmp fields are snapshots taken in the constructor from the fields above;
        /// m_btsmbusdbcModeTmp is the bus mode TransDataToDlgVector hands to each converted signal.
        /// </summary>
        public bool bHasLoadDBCFileTmp;
        public string strDBCPathTmp;
        public string strDBCFullPathTmp;
        public TagBusType m_btsmbusdbcModeTmp;
        /// <summary>
        /// DBC编辑状态，默认false禁用修改，检索/读取DBC文档后置true启用编辑
        /// </summary>
        public bool m_bEditStatus;
        /// <summary>
        /// Set from the constructor argument and forced to true in reset-step mode; in either case
        /// the grid is made read-only.
        /// </summary>
        public bool m_bReadOnly;
        public bool bHasCopy;
        // Ctrl Key
        public bool m_bCtrl;
        // Shift Key
        public bool m_bShift;
        // DBC File Locked for edit
        public bool m_bDBCFileEdit;
        /// <summary>
        /// When true, the constructor also forces read-only, and Load disables only the
        /// transfer-mode box instead of the full set of settings controls.
        /// </summary>
        public bool m_bResetStepMode;
        // Popedom Code
        public bool m_bGetBTSCPopedomCode;
        /// <summary>
        /// The show mode, access flag and the three container objects below are stored as passed to
        /// the constructor.
        /// </summary>
        public EnumShowMode m_eShowMode;
        public ConstomVarS m_AddConstomVarS;
        public MsgSubPackTAddS m_MsgPackAddS;
        public VirtualDBCSwitchVarS mvcDBCVirSwitchS;
        // native mouse button
        private MouseButtons m_MouseButton = new MouseButtons();
        #endregion

        #region 控件声明
        // components must be declared here
        private System.ComponentModel.IContainer components;

        // controls
        private DoubleBufferListView dataGridView;
        /// <summary>
        /// Context-menu entries; Load replaces their texts with localized strings.
        /// </summary>
        private ToolStripMenuItem menuItemCopy;
        private ToolStripMenuItem menuItemDel;
        private ToolStripMenuItem menuItemPaste;
        private ToolStripMenuItem menuItemSel;
        private ToolStripMenuItem menuItemUnSel;
        private ToolStripMenuItem menuItemSelAll;
        private ToolStripMenuItem menuItemUnSelAll;
        private ToolStripMenuItem menuItemInsert;
        private ContextMenuStrip menuOnList;
        /// <summary>
        /// Bus settings controls; Load fills the option lists of the combo boxes and, in read-only
        /// mode, disables the editable ones.
        /// </summary>
        private GroupBox gpbDBCPros;
        private Label stxtPort;
        private Label stxtBusType;
        private TextBox textBoxPort;
        private Label stxtNominalRate;
        private TextBox textBoxNominalRate;
        private ComboBox CombCRCSel;
        private Label stxtCRCFlag;
        private ComboBox CombTrafMode;
        private TextBox textBoxFlexibleRate;
        private Label stxtFlexibleRate;
        private Label stxtDBCFilePath;
        private Label label2;
        private TextBox textBoxInterval;
        private Label stxtInterval;
        private TextBox textDBCPath;
        /// <summary>
        /// Grid columns, declared in the same order as the NEW_COL_* constants; Load reaches
        /// columns through those constants, so the grid's column order has to match them.
        /// </summary>
        private DataGridViewTextBoxColumn Index;
        private DataGridViewTextBoxColumn Address;
        private DataGridViewTextBoxColumn CmdID;
        private DataGridViewTextBoxColumn MsgName;
        private DataGridViewTextBoxColumn SignalName;
        private DataGridViewTextBoxColumn MsgSize;
        private DataGridViewCheckBoxColumn Watch;
        private DataGridViewTextBoxColumn Switch;
        private DataGridViewTextBoxColumn MultiVal;
        private DataGridViewTextBoxColumn FreshRate;
        private DataGridViewTextBoxColumn EnDian;
        private DataGridViewTextBoxColumn DataType;
        private DataGridViewTextBoxColumn ShowType;
        private DataGridViewTextBoxColumn StartBit;
        private DataGridViewTextBoxColumn ValidBit;
        private DataGridViewTextBoxColumn Unit;
        private DataGridViewTextBoxColumn Factor;
        private DataGridViewTextBoxColumn Offset;
        private DataGridViewCheckBoxColumn WriteFlag;
        private DataGridViewTextBoxColumn WriteMsg;
        private DataGridViewImageColumn Move;
        /// <summary>
        /// Pull-up and port-voltage boxes get fixed option lists in Load and are disabled in
        /// read-only mode.
        /// </summary>
        private ComboBox cBxPullRes;
        private Label labelPullRes;
        private ComboBox cBxPortVolt;
        private Label labelPortVolt;

        // combox
        private ComboBox combxSwitch = new ComboBox();
        /// <summary>
        /// Like combxSwitch above, each of these boxes is created here, then configured, added to
        /// the grid and hidden by initDynamicCtrls.
        /// </summary>
        private ComboBox cbxFreshRate = new ComboBox();
        private ComboBox cbxEndian = new ComboBox();
        private ComboBox cbxDataType = new ComboBox();
        private ComboBox cbxShowType = new ComboBox();

        // the bakcground color of ComBox when be clicked
        private Color m_clkCbxBackColor = Color.FromArgb(152, 251, 152);
        // the bakcground color of ListView when one item be clicked
        private Color m_clkAlternatingRowsBackColor = Color.FromArgb(239, 239, 239);
        #endregion

        #region 数据成员

        /// <summary>
        /// Source for TransMsgPackSToVector; it starts empty, so that method yields an empty list
        /// until this object has been filled.
        /// </summary>
        public MsgPackS m_MsgPackSTmp = new MsgPackS();
        /// <summary>
        /// DBC properties; the constructor assigns the caller's value to both of these fields.
        /// </summary>
        public DBCFilePros m_StDBCPros = new DBCFilePros();
        public DBCFilePros m_StDBCProsTmp = new DBCFilePros();
        /// <summary>
        /// Default bus mode, overwritten by the constructor argument.
        /// </summary>
        public TagBusType m_btsmbusdbcMode = TagBusType.eModeI2C;
        /// <summary>
        /// Receives the deep copy made in the constructor; TransDataToDlgVector reads signals from
        /// here rather than from m_MsgPackAddS.
        /// </summary>
        public MsgSubPackTAddS m_MsgPackAddSTmp = new MsgSubPackTAddS();
        // the row selected on dbclist
        public int m_nRow = -1;
        // the column selected on dbclist
        public int m_nCol = -1;


        //用p-list记录控制命令出现的行
        private List<int> m_vcRowCtrl= new List<int>();
        //List of comboxSwitch names
        private List<string> m_vccomboxSwitchName = new List<string>();
        // 储存element内对应的DBC格式数据
        public List<MsgSubPack> m_vcMsgSubPack = new List<MsgSubPack>();
        //用P-List 记录控制記錄控制持续时间的数值
        public List<MsgSubPack> m_vcMsgSubPackCtrl = new List<MsgSubPack>();
        /// <summary>
        /// Further signal lists; the constructor clears them with the others, so each dialog
        /// instance starts with all of them empty.
        /// </summary>
        public List<MsgSubPack> m_vcMsgSubPackTrans = new List<MsgSubPack>();
        public List<MsgSubPack> m_vcMsgSubPackCopy = new List<MsgSubPack>();
        // 为了能手动修改 是否绑定DBC文件
        public bool m_bBindMode = true;
        //GridView中被点击的行数，用于点击weith时操作
        int m_currRow = -1;
        /// <summary>
        /// Current and last clicked cell positions, -1 meaning none yet.
        /// </summary>
        int m_currClm = -1;
        int m_lastRow = -1;
        // 用于显示Data Type和Show Type的选项
        string[] strDataTypeList = { "unsigned", "signed", "float", "double", "fixpoint", "string", "binary" };
        /// <summary>
        /// Fixed option texts for the display format, kept next to the data-type texts above.
        /// </summary>
        string[] strShowTypeList = { "normal", "hex", "binary" };

        //用于列表内部数据的拖拉动作
        int indexOfItemUnderMouseToDrag = -1;
        /// <summary>
        /// Row indexes used while dragging rows, -1 meaning no row; Rectangle.Empty marks that no
        /// drag start area has been recorded.
        /// </summary>
        int indexOfItemUnderMouseToDrop = -1;
        int indexOfItemUnderMouseOver = -1;
        Rectangle dragBoxFromMouseDown = Rectangle.Empty;

        #endregion

        #region Constructor
        /// <summary>
        /// Construct this Dialog.
        /// Using initialize Data To Show on Dialog
        /// </summary>
        public winFormManageDBC(ConstomVarS addConstomVarS, ref MsgSubPackTAddS msgSubPackTAddS, ref DBCFilePros mStDBCPros, EnumShowMode eShowMode, bool bGetBTSCPopedomCode, string strDBCFilePath, string strDBCFullPathIn, bool bHasLoadDBCFileIn, bool bRestStepMode, ref TagBusType btSmbusDBCMode, ref VirtualDBCSwitchVarS vcDBCVirSwitchS, bool bReadOnly = false)
        {
            // Must run first: it creates dataGridView and the other controls that the read-only
            // settings below touch.
            InitializeComponent();

            m_bReadOnly = bReadOnly;
            // The lists already start empty from their initializers; clearing again keeps the
            // state defined before TransDataToDlgVector fills m_vcMsgSubPack.
            m_vcRowCtrl.Clear();
            m_vcMsgSubPack.Clear();
            m_vcMsgSubPackTrans.Clear();
            m_vcMsgSubPackCopy.Clear();
            m_vcMsgSubPackCtrl.Clear();

            m_bResetStepMode = bRestStepMode;
            // Read-only locks only the grid here; Load disables the settings controls separately.
            if (m_bReadOnly)
            {
                dataGridView.ReadOnly = true;
            }
            // Reset-step mode implies read-only, so it sets both the flag and the grid even when
            // bReadOnly is false.
            if (m_bResetStepMode)
            {
                m_bReadOnly = true;
                dataGridView.ReadOnly = true;
            }

            m_eShowMode = eShowMode;
            m_bGetBTSCPopedomCode = bGetBTSCPopedomCode;

            strDBCPath = strDBCFilePath;
            strDBCFullPath = strDBCFullPathIn;
            bHasLoadDBCFile = bHasLoadDBCFileIn;

            m_btsmbusdbcMode = btSmbusDBCMode;

            // Tmp snapshots of path, load flag and bus mode. m_btsmbusdbcModeTmp must be set
            // before the call at the end, since TransDataToDlgVector passes it to every converted
            // signal.
            strDBCPathTmp = strDBCPath;
            strDBCFullPathTmp = strDBCFullPath;
            bHasLoadDBCFileTmp = bHasLoadDBCFile;
            m_btsmbusdbcModeTmp = m_btsmbusdbcMode;

            m_AddConstomVarS = addConstomVarS;
            // CopyDeep fills m_MsgPackAddSTmp, which TransDataToDlgVector reads; this step must
            // stay ahead of that call.
            m_MsgPackAddS = msgSubPackTAddS;
            m_MsgPackAddS.CopyDeep(ref m_MsgPackAddSTmp);

            mvcDBCVirSwitchS = vcDBCVirSwitchS;
            // Both DBC property fields receive the caller's value here.
            m_StDBCPros = mStDBCPros;
            m_StDBCProsTmp = m_StDBCPros;
            // Bind mode mirrors the load flag: true with a loaded DBC file, false otherwise.
            if (bHasLoadDBCFile)
            {
                m_bBindMode = true;
            }
            else
            {
                m_bBindMode = false;
            }
            // Builds the grid's signal list; it must stay after the Tmp fields and the deep copy
            // are set.
            TransDataToDlgVector();
        }

        /// <summary>
        /// 将通过配置界面获取的信号数据，移植到list里
        /// </summary>
        private bool TransDataToDlgVector()
        {
            // Clearing first makes a repeat call rebuild the list instead of appending to it.
            m_vcMsgSubPack.Clear();
            // Walks each added group i and each signal j inside it, flattening the two levels into
            // one list in that order.
            for (int i = 0; i < m_MsgPackAddSTmp.m_vcMsgSubPackTAdds.Count(); i++)
            {
                for (int j = 0; j < m_MsgPackAddSTmp.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT.Count(); j++)
                {
                    MsgSubPack msgSubPack = new MsgSubPack();
                    // Converts the stored form into a MsgSubPack using the snapshot bus mode, not
                    // the live field.
                    msgSubPack.ResverSubPackTToPack(m_MsgPackAddSTmp.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT[j], m_btsmbusdbcModeTmp);
                    // The switch name is a char array; trimming '\0' at both ends means an array
                    // that is empty or holds only '\0' counts as no switch, and then m_bHasSwitch
                    // is not touched here.
                    string swName = new string(msgSubPack.m_vcSwitchName);
                    if (swName.Trim('\0') != "")
                    {
                        msgSubPack.m_bHasSwitch = true;
                    }
                    // Every signal taken from the configuration is marked as watched.
                    msgSubPack.m_bWatch = true;
                    bool bExistFlag = false;
                    // Linear search against everything added so far, so the first of any
                    // bIsSame-equal signals wins. Example: signals A, B, A2 where A2 matches A
                    // give a list of A, B.
                    for (int k = 0; k < m_vcMsgSubPack.Count(); k++)
                    {
                        if (msgSubPack.bIsSame(m_vcMsgSubPack[k]))
                        {
                            bExistFlag = true;
                            break;
                        }
                    }
                    if (!bExistFlag)
                    {
                        m_vcMsgSubPack.Add(msgSubPack);
                    }
                }
            }
            // There is no failing path; the result is always true.
            return true;
        }

        /// <summary>
        /// Transfer message data from m_MsgPackSTmp to m_vcMsgSubPack
        /// </summary>
        private bool TransMsgPackSToVector()
        {
            // Clear old data
            m_vcMsgSubPack.Clear();
            // Populate data from message package
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
            {
                // Outer loops walk package i and signal j; each signal is first added if new,
                // then, if marked for writing, its multiplexed companions are gathered.
                for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                {
                    // Check to see if this subpackage is new or same as depulicate
                    bool bExistFlag = false;
                    for (int k = 0; k < m_vcMsgSubPack.Count(); k++)
                    {

                        // Duplicate check with bIsSame, the same rule as in TransDataToDlgVector.
                        if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].bIsSame(m_vcMsgSubPack[k]))
                        {
                            bExistFlag = true;
                            break;
                        }
                    }
                    // Add this new signal to list
                    if (!bExistFlag)
                    {
                        MsgSubPack msgSubPack = new MsgSubPack();
                        // Stores a fresh MsgSubPack filled by Copy, not the entry from
                        // m_MsgPackSTmp itself.
                        msgSubPack.Copy(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j]);
                        m_vcMsgSubPack.Add(msgSubPack);
                    }
                    // Check out switch fields
                    uint msgID = m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dwMsgID;

                    // Attend to the signal which to be sent by engine
                    if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btToWrite == 1)
                    {
                        // The written signal's own name is the key: companions are signals whose
                        // switch name equals it. Both strings come from whole char arrays, so any
                        // '\0' padding takes part in the comparison.
                        String curSwName = new String(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchName);
                        // Search down for the switch item
                        for (int k = j; k < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); k++)
                        {
                            // A companion needs a multiplex value above zero and the same switch
                            // name; a value of 0 is never picked up by this search, which starts
                            // at j within the current package.
                            if ((m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[k].m_dwMultiPlexValue > 0) &&
                                new String(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[k].m_vcSwitchName).Equals(curSwName))
                            {
                                // Check for valid Mult. switch value
                                if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dwMultiPlexValue != m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[k].m_dwMultiPlexValue)
                                {
                                    continue;
                                }
                                // Companions are also checked against the whole list, so a signal
                                // reached by both searches, or already added by the outer loop,
                                // appears once.
                                bool bExsited = false;
                                for (int l = 0; l < m_vcMsgSubPack.Count(); l++)
                                {
                                    if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[k].bIsSame(m_vcMsgSubPack[l]))
                                    {
                                        bExsited = true;
                                        break;
                                    }
                                }
                                if (!bExsited)
                                {
                                    MsgSubPack msgSubPack = new MsgSubPack();
                                    msgSubPack.Copy(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[k]);
                                    m_vcMsgSubPack.Add(msgSubPack);
                                }
                            }
                        }
                        // Search the following packages for the switch item
                        for (int k = i; k < m_MsgPackSTmp.m_vcMsgPack.Count(); k++)
                        {
                            for (int l = 0; l < m_MsgPackSTmp.m_vcMsgPack[k].m_vcMsgSubPack.Count(); l++)
                            {
                                if ((m_MsgPackSTmp.m_vcMsgPack[k].m_vcMsgSubPack[l].m_dwMultiPlexValue > 0) &&
                                    new String(m_MsgPackSTmp.m_vcMsgPack[k].m_vcMsgSubPack[l].m_vcSwitchName).Equals(curSwName))
                                {
                                    // Check for valid Mult. switch value
                                    if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dwMultiPlexValue != m_MsgPackSTmp.m_vcMsgPack[k].m_vcMsgSubPack[l].m_dwMultiPlexValue)
                                    {
                                        continue;
                                    }
                                    bool bExsited = false;
                                    for (int p = 0; p < m_vcMsgSubPack.Count(); p++)
                                    {
                                        if (m_MsgPackSTmp.m_vcMsgPack[k].m_vcMsgSubPack[l].bIsSame(m_vcMsgSubPack[p]))
                                        {
                                            bExsited = true;
                                            break;
                                        }
                                    }
                                    if (!bExsited)
                                    {
                                        MsgSubPack msgSubPack = new MsgSubPack();
                                        msgSubPack.Copy(m_MsgPackSTmp.m_vcMsgPack[k].m_vcMsgSubPack[l]);
                                        m_vcMsgSubPack.Add(msgSubPack);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Always returns true.
            return true;
        }
        #endregion

        #region 窗口事件处理方法
        /// <summary>
        /// 对话框加载事件处理
        /// 初始化动态控件、设置控件状态、填充下拉列表选项
        /// </summary>
        private void winFormMangeDBC_Load(object sender, EventArgs e)
        {
            // 初始化动态控件
            initDynamicCtrls();
            // 根据工作模式设置控件状态
            if (m_bResetStepMode)
            {
                // 重置步骤模式下，禁用某些控件
                CombTrafMode.Enabled = false;
            }
            else if (m_bReadOnly)
            {
                // 只读模式下，禁用所有配置控件
                textDBCPath.Enabled = false;
                // Along with the path box, all settings controls are disabled. This branch is an
                // else-if, so in reset-step mode, where m_bReadOnly is also true, only the
                // transfer-mode box is disabled.
                CombCRCSel.Enabled = false;
                CombTrafMode.Enabled = false;
                cBxPortVolt.Enabled = false;
                cBxPullRes.Enabled = false;
                textBoxPort.Enabled = false;
                textBoxNominalRate.Enabled = false;
                textBoxFlexibleRate.Enabled = false;
                textBoxInterval.Enabled = false;
            }
            // 初始化CRC校验下拉列表
            CombCRCSel.Items.Clear();
            // Index 0 is a blank entry, so having no CRC is itself a list choice ahead of CRC8.
            CombCRCSel.Items.Add("");
            CombCRCSel.Items.Add("CRC8");
            // 初始化传输模式下拉列表
            CombTrafMode.Items.Clear();
            // Same blank first entry ahead of SMBus and I2C.
            CombTrafMode.Items.Add("");
            CombTrafMode.Items.Add("SMBus");
            CombTrafMode.Items.Add("I2C");
            // 初始化端口电压下拉列表
            cBxPortVolt.Items.Clear();
            // The voltage and pull-up lists have no blank entry; their items are fixed texts.
            cBxPortVolt.Items.Add("1.8V");
            cBxPortVolt.Items.Add("2.5V");
            cBxPortVolt.Items.Add("2.8V");
            cBxPortVolt.Items.Add("3.3V");
            // 初始化上拉电阻下拉列表
            cBxPullRes.Items.Clear();
            cBxPullRes.Items.Add("1.5k");
            cBxPullRes.Items.Add("2.2k");
            cBxPullRes.Items.Add("3.0k");
            cBxPullRes.Items.Add("Open");
            
            // 设置界面标签的多语言文本
            stxtBusType.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCProsBusType);
            stxtInterval.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCProsInterval);
            stxtPort.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCProsPort);
            stxtNominalRate.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCProsNominalRate);
            stxtFlexibleRate.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCProsFlexibleRate);
            labelPortVolt.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCProsPortVolt);
            labelPullRes.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCProsPullRes);
            stxtCRCFlag.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCProsCRCFlag);
            stxtDBCFilePath.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCFilePath);

            // 设置右键菜单的多语言文本
            menuItemCopy.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Copy);
            menuItemPaste.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Paste);
            menuItemDel.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_DeleteData);
            menuItemInsert.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Insert);
            menuItemSel.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Sel);
            menuItemUnSel.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_UnSel);
            menuItemSelAll.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_SelAll);
            menuItemUnSelAll.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_UnSelAll);
            // 设置DataGridView列头文本和对齐方式
            // 分别为每个可见列设置多语言列名，并设置表头居中对齐
            this.dataGridView.Columns[NEW_COL_ADDRESS].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_CmdAddress);
            this.dataGridView.Columns[NEW_COL_ADDRESS].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_CMDID].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_CmdID);
            this.dataGridView.Columns[NEW_COL_CMDID].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_MSG_NAME].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_Message);
            this.dataGridView.Columns[NEW_COL_MSG_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_SIG_NAME].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCName);
            this.dataGridView.Columns[NEW_COL_SIG_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_MSG_BYTE].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_ByteSize);
            this.dataGridView.Columns[NEW_COL_MSG_BYTE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_MULTI_SWITCH].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_MultiPlex);
            this.dataGridView.Columns[NEW_COL_MULTI_SWITCH].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_SWITCH_VAL].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_MultiPlexValue);
            this.dataGridView.Columns[NEW_COL_SWITCH_VAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_UPDATE_RATE].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_FreshRate);
            this.dataGridView.Columns[NEW_COL_UPDATE_RATE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_ENDIAN].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_EnDian);
            this.dataGridView.Columns[NEW_COL_ENDIAN].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_DATA_TYPE].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCDataType);
            this.dataGridView.Columns[NEW_COL_DATA_TYPE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_START_BIT].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_StartBit);
            this.dataGridView.Columns[NEW_COL_START_BIT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_VALID_BIT].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_ValidBit);
            this.dataGridView.Columns[NEW_COL_VALID_BIT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_UNIT].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_Unit);
            this.dataGridView.Columns[NEW_COL_UNIT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_FACTOR].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_Factor);
            this.dataGridView.Columns[NEW_COL_FACTOR].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_OFFSET].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_Offset);
            this.dataGridView.Columns[NEW_COL_OFFSET].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_WRITE].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_Write);
            this.dataGridView.Columns[NEW_COL_WRITE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_WRITE_MSG].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_WriteMsg);
            this.dataGridView.Columns[NEW_COL_WRITE_MSG].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_WATCH].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_Watch);
            this.dataGridView.Columns[NEW_COL_WATCH].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.Columns[NEW_COL_SHOW_TYPE].HeaderText = multLangMng.GetLangStr(EnumLangID.BuildTest_ShowType);
            this.dataGridView.Columns[NEW_COL_SHOW_TYPE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 设置所有行和所有单元格的文本居中对齐
            this.dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Default alignment for all rows and cells, applied after the header alignments above.
            this.dataGridView.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 设置表头样式
            this.dataGridView.EnableHeadersVisualStyles = false;  // 关闭Windows视觉样式以使自定义背景色生效
            this.dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.LightGray;  // 设置浅灰色背景

            // 隐藏动态创建的控件（多路选择器、更新频率、端序等）
            hideDynamicCtrls();

            // 隐藏MsgName列，使用SignalName列替代
            this.dataGridView.Columns[NEW_COL_MSG_NAME].Visible = false;

            // 设置无报文名称列的特殊处理
            ShowNoMsgNameColumns();

            // 刷新列表内容
            FreshFormMangeDBCList();
        }

        /// <summary>
        /// 初始化动态控件
        /// 动态控件只在需要编辑特定单元格时才显示在界面上
        /// </summary>
        private void initDynamicCtrls()
        {
            #region 多路选择器下拉框初始化
            // Same pattern for each box: cleared, given the click color, limited to list choices
            // by DropDownList, wired to the shared Leave and KeyDown handlers plus its own
            // SelectedIndexChanged, then placed in the grid and hidden.
            combxSwitch.Items.Clear();
            combxSwitch.Text = "";
            combxSwitch.BringToFront();
            combxSwitch.BackColor = m_clkCbxBackColor;
            combxSwitch.DropDownStyle = ComboBoxStyle.DropDownList;
            // With OwnerDrawFixed, items appear only as the attached DrawItem handler paints them.
            combxSwitch.DrawMode = DrawMode.OwnerDrawFixed;
            // Handlers are added with +=, so this method must run once per form; Load is its
            // caller.
            combxSwitch.Leave += new EventHandler(ComboxCtrl_Leave);
            combxSwitch.SelectedIndexChanged += new EventHandler(ComboxSwitch_SelectedIndexChanged);
            combxSwitch.KeyDown += new KeyEventHandler(cmbBox_KeyDown);
            combxSwitch.DrawItem += new DrawItemEventHandler(cmboxSwitch_DrawItem);
            // As a child of the grid, the box is positioned in grid coordinates and drawn over the
            // cells.
            dataGridView.Controls.Add(combxSwitch);
            // Kept hidden until a cell needs it.
            combxSwitch.Visible = false;
            #endregion

            #region 更新频率下拉框初始化
            // Items are cleared and no options are added here; the same holds for the boxes below.
            cbxFreshRate.Items.Clear();
            cbxFreshRate.Text = "";
            cbxFreshRate.BringToFront();
            cbxFreshRate.BackColor = m_clkCbxBackColor;
            cbxFreshRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxFreshRate.DrawMode = DrawMode.OwnerDrawFixed;
            cbxFreshRate.Leave += new EventHandler(ComboxCtrl_Leave);
            cbxFreshRate.SelectedIndexChanged += new EventHandler(ComboxFreshRate_SelectedIndexChanged);
            cbxFreshRate.KeyDown += new KeyEventHandler(cmbBox_KeyDown);
            cbxFreshRate.DrawItem += new DrawItemEventHandler(cmboxFreshRate_DrawItem);
            dataGridView.Controls.Add(cbxFreshRate);
            cbxFreshRate.Visible = false;
            #endregion

            #region 大小端下拉框初始化
            // Endian box, built the same way with its own selection and drawing handlers.
            cbxEndian.Items.Clear();
            cbxEndian.Text = "";
            cbxEndian.BringToFront();
            cbxEndian.BackColor = m_clkCbxBackColor;
            cbxEndian.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxEndian.DrawMode = DrawMode.OwnerDrawFixed;
            cbxEndian.Leave += new EventHandler(ComboxCtrl_Leave);
            cbxEndian.SelectedIndexChanged += new EventHandler(ComboxEndian_SelectedIndexChanged);
            cbxEndian.KeyDown += new KeyEventHandler(cmbBox_KeyDown);
            cbxEndian.DrawItem += new DrawItemEventHandler(cmboxEndian_DrawItem);
            dataGridView.Controls.Add(cbxEndian);
            cbxEndian.Visible = false;
            #endregion

            #region 数据类型下拉框初始化（unsigned, signed, float, double等）
            // Data-type box, built the same way; strDataTypeList holds the matching option texts.
            cbxDataType.Items.Clear();
            cbxDataType.Text = "";
            cbxDataType.BringToFront();
            cbxDataType.BackColor = m_clkCbxBackColor;
            cbxDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxDataType.DrawMode = DrawMode.OwnerDrawFixed;
            cbxDataType.Leave += new EventHandler(ComboxCtrl_Leave);
            cbxDataType.SelectedIndexChanged += new EventHandler(ComboxDataType_SelectedIndexChanged);
            cbxDataType.KeyDown += new KeyEventHandler(cmbBox_KeyDown);
            cbxDataType.DrawItem += new DrawItemEventHandler(cmboxDataType_DrawItem);
            dataGridView.Controls.Add(cbxDataType);
            cbxDataType.Visible = false;
            #endregion

            #region 显示类型下拉框初始化（normal, hex, binary等）
            // Show-type box, built the same way; strShowTypeList holds the matching option texts.
            cbxShowType.Items.Clear();
            cbxShowType.Text = "";
            cbxShowType.BringToFront();
            cbxShowType.BackColor = m_clkCbxBackColor;
            cbxShowType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxShowType.DrawMode = DrawMode.OwnerDrawFixed;
            cbxShowType.Leave += new EventHandler(ComboxCtrl_Leave);
            cbxShowType.SelectedIndexChanged += new EventHandler(ComboxShowType_SelectedIndexChanged);
            cbxShowType.KeyDown += new KeyEventHandler(cmbBox_KeyDown);
            cbxShowType.DrawItem += new DrawItemEventHandler(cmboxShowType_DrawItem);
            dataGridView.Controls.Add(cbxShowType);
            cbxShowType.Visible = false;
            #endregion
        }
        #endregion
    }
}
