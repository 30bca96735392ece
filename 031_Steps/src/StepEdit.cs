/*
 * Holds the state of a Windows Forms window for editing test steps. It keeps the server address,
 * current and voltage ranges, device and channel identity, channel lists, backup settings,
 * edit/save/load switches and DBC/SMBUS helper objects, and exposes them through properties. There
 * are two constructors, one keyed by device type and ID and one by a channel plus the full and
 * selected channel lists. Both run the same sequence: store arguments, raise _isLoading, build the
 * controls, run the setup calls, set the rate-mode checkbox from the system step limits, clear
 * _isLoading, then call RefreshGarvimex9s. Several setters also push their value to the _wnd9s
 * companion window, but only when it exists. Some properties read and write control state directly
 * instead of a field. Callback delegates for control-step merging and password checks are public
 * fields the caller fills in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Security.Cryptography;

using Network;
using CommonCtrl;
using Common;
using Newtonsoft.Json;
using System.Linq;

namespace Steps
{
    public partial class StepEdit : FormEx, IStepDownloadStepGuidFile, ISubStep
    {
        #region 字段
        /// <summary>
        /// Starts as the loopback address. The SvrIP setter stores any string as given, without
        /// parsing it.
        /// </summary>
        private string _svrIP = "127.0.0.1";			//服务机IP

        /// <summary>
        /// Each form instance gets its own random GUID from this initializer, which runs before
        /// either constructor body.
        /// </summary>
        private Guid _stepGuid = Guid.NewGuid();

        private List<StepItem>	_stepListNormal	=	new List<StepItem>();	//不含工序连接步
        /// <summary>
        /// This default instance is overwritten by both constructors with the caller's config, so
        /// it only exists until the constructor body runs.
        /// </summary>
        SysConfigParam _sysConfig = new SysConfigParam();
        private float _currRange = 1000.0f;     //通道电流量程，单位 mA
        /// <summary>
        /// ListStepRange returns this same list object, so a caller that adds to what it gets back
        /// changes the form's list. The setter swaps in the caller's list by reference.
        /// </summary>
        List<float> _listStepRange = new List<float>();
        /// <summary>
        /// Neither constructor sets this, so it stays 0 until the VoltRange setter is called.
        /// </summary>
        private int _voltRange;			//设备电压量程
        private bool _haveAux = true;           //是否有辅助通道功能

        /// <summary>
        /// Like _auxTempRange, this stays 0 until its property setter is called, because neither
        /// constructor assigns it.
        /// </summary>
        private int _auxVoltRange;		//辅助通道电压量程
        private int _auxTempRange;		//辅助通道温度量程

        /// <summary>
        /// Set once in each constructor, from the devID argument or from chl.DevID. DevID exposes
        /// it read-only.
        /// </summary>
        private ushort _devID;					//表明编辑窗体关联的设备ID
        /// <summary>
        /// Null until the StartDev setter assigns a device.
        /// </summary>
        private Device _startDev;			    //10X的工步编辑窗体可以选择关联的设备

        private bool _enableAldetorStep			=	false;		//是否使能(0x38)工步
        private bool _enableGarvimexVer				=	true;		//是否使用定制版本功能
        /// <summary>
        /// Set only in the constructors. Comparing it with type.SubStep decides whether
        /// stepListPanelNormal is flagged as a sub-step window.
        /// </summary>
        private type _wndType;                  //命令窗类型
        private string _stepFilePath = string.Empty;

        private bool _enableEdit				=	true;       //工步可编辑
        private bool _enableEditSingle =	true;   		//工步可编辑
		private bool _enableSave				=	true;		//工步可保存
        private bool _enableLoad				=	true;		//工步可加载
        private bool _useLastTestBarcode = false;

        private string _testName                =	string.Empty;//测试名称
        private string _testNameDir             =	string.Empty;//测试名称路径
        private string _user;					//用户名

        /// <summary>
        /// Formatted once from three fixed literals into the shape "A B(C)". The ClientVersion
        /// setter replaces the whole string and forwards it to _wnd9s if that window exists.
        /// </summary>
        private string _clientVersion			=	string.Format("{0} {1}({2})", "BTS Client", "2023.10.31", "R3");

        /// <summary>
        /// Starts null.
        /// </summary>
        private PopupParam _popupParam			=	null;
        private string _copyFilePath			=	string.Empty;

        /// <summary>
        /// The second constructor replaces this default with the caller's BackupParam object, so
        /// both sides then hold the same instance.
        /// </summary>
        private BackupParam _backupParam		=	new BackupParam();		//备份设置
        /// <summary>
        /// Built in each constructor as new BackupSet(sysConfig, false), before InitializeComponent
        /// runs.
        /// </summary>
        private BackupSet _backup;
        private bool _isSetBackup;
        private bool _enableBackup				=	true;

        private string _stepFileName			=	string.Empty;
        private DevType.type _devType;          //设备类型
        private Client _client;

        /// <summary>
        /// Starts as an empty Step. The beforResetStep setter replaces the reference rather than
        /// copying fields into it.
        /// </summary>
        private Step _beforResetStep = new Step();
        private bool _isLoadXml;            //是否在此窗体加载过
        private bool _isStepChanged;        //校参后有重置步，是否保存
        private bool _isStepRowAdd;         //在datagridview添加行
        /// <summary>
        /// Only the first constructor sets this to true. The second one leaves it at the bool
        /// default of false.
        /// </summary>
        private bool _isRestDbcMap;         //弹出窗口第一次初始化的时候加载DBC

        /// <summary>
        /// The second constructor replaces _listChl and _listSelChl with the caller's lists. Later
        /// changes made through ListChl or ListSelChl are therefore seen by the caller too. The
        /// first constructor keeps these empty lists.
        /// </summary>
        List<Channel> _listChl = new List<Channel>();
        List<Channel> _listSelChl = new List<Channel>();
        List<Channel> _listCopyChl = new List<Channel>();

        //启动规程参数
        Step _startStep = new Step();
        List<Channel> _listStartChl = new List<Channel>();

        /// <summary>
        /// Assigned only by the second constructor. After the first constructor it is null until
        /// CurrChl is set.
        /// </summary>
        private Channel _currChl;

        /// <summary>
        /// True from the start of each constructor until just before RefreshGarvimex9s. Every setup
        /// call in between runs while it is raised.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// UserName, CurrRange, VoltRange and ClientVersion forward to this window only when it is
        /// non-null. Values set while it is null are kept here only.
        /// </summary>
        private StepEdit9s _wnd9s;
        private bool _isShow9s;
        private bool _isSaveAs;
        private ToolTip _tipSimpPro;
        private StepErrWnd _stepErrWnd;
        private StepAtlPrt _atlPrt;
        private bool _isEnterPress;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int CurrentDbcIndex;

        /// <summary>
        /// The DBC list, DBC view and SMBUS objects are all created by field initializers, so they
        /// exist before InitializeComponent runs.
        /// </summary>
        private List<DBC> _listDbc = new List<DBC>();
        private DbcView dbcView = new DbcView();
        private SMBUS _smbus = new SMBUS();
        /// <summary>
        /// Public field, so outside code can replace this view instance directly.
        /// </summary>
        public ViewSMBUS smbusView = new ViewSMBUS();
        #endregion

        #region 控件
        /// <summary>
        /// Both constructors call InitializeComponent before reading any control field, for example
        /// checkBoxRateMode. The control-backed properties below read these fields directly.
        /// </summary>
        private IContainer components;
        private StepListPanel stepListPanelNormal;
        private ButtonEx btnSelChl;
        private ButtonEx btnStart;
        private Panel panelBody;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.Bar barLeft;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerStepManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemStepManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem2;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.Bar barRight;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerMain;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerAux;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemMain;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemAux;
        private DevComponents.DotNetBar.DockSite dockSiteRigth;
        private DevComponents.DotNetBar.DockSite dockSiteLeft;
        private DevComponents.DotNetBar.DockSite dockSiteTop;
        private DevComponents.DotNetBar.DockSite dockSiteBottom;
        private Panel panelMain;
        private Panel panelAux;
        private Panel panelStepManager;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerOther;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemOther;
        private Panel PanelOther;
        private NumericUpDown numericUpDownStartStepID;
        private Label lblStartStepID;
        private LimitTextBox txtCreator;
        private LimitTextBox txtSN;
        private LimitTextBox txtBatteryMass;
        private Label lblRemark;
        private LimitTextBox txtRemark;
        private Label lblRecordMainCurr;
        private Label lblRecordMainVolt;
        private Label lblRecordMainTime;
        private LimitTextBox txtRecordMainCurr;
        private LimitTextBox txtRecordMainVolt;
        private LimitTextBox txtRecordMainTime;
        private Label lblRecordAuxTemp;
        private Label lblRecordAuxVolt;
        private Label lblRecordAuxTime;
        private LimitTextBox txtRecordAuxTemp;
        private LimitTextBox txtRecordAuxVolt;
        private LimitTextBox txtRecordAuxTime;
        private LimitTextBox txtPrtMainVoltL;
        private Label lblPrtMainVoltL;
        private LimitTextBox txtPrtMainVoltH;
        private Label lblPrtMainVoltH;
        private Label lblPrtMainCurrH;
        private LimitTextBox txtPrtMainCurrL;
        private LimitTextBox txtPrtMainCurrH;
        private Label lblPrtMainCurrL;
        private Label lblDelayTime;
        private LimitTextBox txtDelayTime;
        private Label lblPrtMainCapH;
        private LimitTextBox txtPrtMainCapH;
        private LimitTextBox txtPrtAuxVoltL;
        private Label lblPrtAuxVoltL;
        private LimitTextBox txtPrtAuxVoltH;
        private Label lblPrtAuxVoltH;
        private Label lblPrtAuxTempH;
        private LimitTextBox txtPrtAuxTempH;
        private Label lblPrtAuxTempL;
        private LimitTextBox txtPrtAuxTempL;
        private Label lblPrtAuxDiffVolt;
        private LimitTextBox txtPrtAuxDiffVolt;
        private Label lblDelayStep;
        private LimitTextBox txtDelayStep;
        private LimitTextBox txtDelayContinue;
        private Label lblDelayMainAux;
        private Label lblDelayContinue;
        private LimitTextBox txtDelayMainAux;
        private Label lblBfgsVoltUnit;
        private LimitTextBox txtBfgsVolt;
        private Label lblBfgsTime;
        private Label lblBfgsTimeUnit;
        private Label lblBfgsVolt;
        private LimitTextBox txtBfgsTime;
        private Label lblPlat1;
        private LimitTextBox txtPlat1;
        private LimitTextBox txtPlat2;
        private Label lblPlat3;
        private Label lblPlat2;
        private LimitTextBox txtPlat3;
        private Label lblRecordAuxType;
        private Label lblRecordAuxTimeType;
        private Label lblDelayType;
        private Label lblPlatVolt;
        private Label lblRecordAuxVoltType;
        private Label lblPrtAuxVoltLType;
        private Label lblPrtAuxVoltHType;
        private Label lblPrtAuxType;
        private Label lblRecordAuxTempType;
        private Label lblRecordMainType;
        private Label lblPrtAuxDiffVoltType;
        private Label lblPrtAuxTempHType;
        private Label lblPrtAuxTempLType;
        private Label lblDelayContinueType;
        private Label lblDelayStepType;
        private Label lblDelayMainAuxType;
        private Label lblPlatType2;
        private Label lblPlatType1;
        private Label lblPlatType3;
        private Label lblBfgs;
        private Label lblDelayTimeType;
        private Label lblPrtMainCapHType;
        private Label lblPrtMainCurrHType;
        private Label lblPrtMainCurrLType;
        private Label lblPrtMainType;
        private Label lblPrtMainVoltHType;
        private Label lblPrtMainVoltLType;
        private Label lblRecordMainVoltType;
        private Label lblRecordMainTimeType;
        private Label lblRecordMainCurrType;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btnSaveStep;
        private DevComponents.DotNetBar.ButtonItem btnOpenStep;
        private DevComponents.DotNetBar.ButtonItem btnSet;
        private DevComponents.DotNetBar.ButtonX btnStepFolderSet;
        private ComboBox comboBaoxStepFolder;
        private TextBox txtStepRoot;
        private DevComponents.DotNetBar.ButtonX btnStepFolderDelete;
        private DevComponents.DotNetBar.ButtonX btnStepFolderAdd;
        private DevComponents.DotNetBar.ButtonX btnStepSelectRoot;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private Label lblStepList;
        private DataGridViewNF dataGridViewStep;
        private DataGridViewTextBoxColumn colStep;
        private ContextMenuStrip contextMenuStripSet;
        private ToolStripMenuItem MenuItemNew;
        private ToolStripMenuItem MenuItemOpen;
        private ToolStripMenuItem MenuItemSave;
        private ToolStripMenuItem MenuItemSaveAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuItemSet;
        private ContextMenuStrip contextMenuStripStepManager;
        private ToolStripMenuItem MenuItemDeleteStep;
        private ToolStripMenuItem MenuItemModifyStepName;
        private ToolStripMenuItem MenuItemLanguage;
        private ToolStripMenuItem MenuItemChineseSimplified;
        private ToolStripMenuItem MenuItemChineseTraditional;
        private ToolStripMenuItem MenuItemEnglish;
        private ToolStripMenuItem MenuItemKorean;
        private DevComponents.DotNetBar.Controls.Line line1;
        private ButtonEx btnTestName;
        private CheckBox checkBoxUpload;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private ToolStripMenuItem MenuItemOpenDir;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerBarcodeManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemBarcodeManager;
        private Panel panelBarcodeManager;
        private DataGridViewNF dataGridViewBarcode;
        private TextBox txtAppleName;
        private Label lblAppleName;
        private ContextMenuStrip contextMenuStripBarocde;
        private ToolStripMenuItem MenuItemDisplayAllChl;
        private ToolStripMenuItem MenuItemSelect;
        private ToolStripMenuItem MenuItemCancel;
        private ToolStripMenuItem MenuItemImport;
        private ToolStripMenuItem MenuItemExport;
        private ToolStripMenuItem MenuItemCopyStep;
        private ToolStripMenuItem MenuItemPaseStep;
        private LimitTextBox txtMultCap;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerTempBox;
        private Panel panelTempBox;
        private Label lblTempBoxPressL;
        private Label lblTempBoxPressLUnit;
        private LimitTextBox txtTempBoxPressL;
        private Label lblTempBoxTempL;
        private Label lblTempBoxTempH;
        private Label lblTempBoxPressH;
        private Label lblTempBoxPrt;
        private Label lblTempBoxTempHUnit;
        private LimitTextBox txtTempBoxTempH;
        private LimitTextBox txtTempBoxTempL;
        private Label lblTempBoxPressHUnit;
        private Label lblTempBoxTempLUnit;
        private LimitTextBox txtTempBoxPressH;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemTempBox;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerAux2;
        private Panel panelAux2;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemAux2;
        private Label lblTempBoxDtdt;
        private Label lblTempBoxDTime;
        private Label lblTempBoxDTemp;
        private Label lblTempBoxDTempUnit;
        private LimitTextBox txtTempBoxDTemp;
        private LimitTextBox txtTempBoxDTime;
        private Label lblTempBoxDTimeUnit;
        private Label lblCycleIRDiffVolt;
        private Label lblCycleIRDiffVoltUnit;
        private LimitTextBox txtCycleIRMainAuxDiffVolt;
        private Label lblCycleIRDiffVoltAux;
        private Label lblCycleIRValue;
        private Label lblCycleIRDiffVoltAuxUnit;
        private LimitTextBox txtCycleIRDiffVoltAux;
        private Label lblCycleIRUnit;
        private LimitTextBox txtCycleIRValue;
        private Label lblCycleIR;
        private Label lblTempContinueH;
        private Label lblTempContinueL;
        private Label lblTempContinueUnitH;
        private LimitTextBox txtTempContinueH;
        private Label lblTempContinueUnitL;
        private LimitTextBox txtTempContinueL;
        private Label lblTempContinue;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerBackup;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemBackup;
        private CheckBox checkBoxBackup;
        private ToolStripMenuItem MenuScanAutoBarcode;
        private DevComponents.DotNetBar.ButtonItem btnSaveAs;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerDBC;
        private Panel panelDBC;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemDBC;
        private Button btnDBCdetails;
        private CheckBox checkBoxRateMode;
        private ToolStripMenuItem MenuItemBarcodeCopy;
        private ToolStripMenuItem MenuItemBarcodePaste;
        private DevComponents.DotNetBar.LabelX lblSN;
        private DevComponents.DotNetBar.LabelX lblBatteryMass;
        private DevComponents.DotNetBar.LabelX lblCapMult;
        private DevComponents.DotNetBar.LabelX lblCreator;
        private DevComponents.DotNetBar.LabelX lblMultCapUnit;
        private ToolStripMenuItem MenuItemBarcodeDel;
        private ContextMenuStrip contextMenuStripToolBar;
        private ToolStripMenuItem MenuItemToolbarCustom;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private Panel panelPreset;
        private DevComponents.DotNetBar.DockContainerItem dockContainerPreset;
        private Label labelPrePressure;
        private LimitTextBox txtPrePressure;
        private Label labelPrePressureUnit;
        private Label labelTempTolerance;
        private LimitTextBox txtTempTolerance;
        private Label labelTempToleranceUnit;
        private Label labelPressTolerance;
        private LimitTextBox txtPressTolerance;
        private Label labelPressToleranceUnit;
        private Label labelPreTemperature;
        private LimitTextBox txtPreTemperature;
        private Label labelPreTemperatureUnit;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerSMBUS;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemSMBUS;
        private Panel panelSMBUS;
        private TextBox txtFileNameSMBUS;
        private Label labFileNameSMBUS;
        private Button btnEditSMBUS;
        private TextBox txtDirSMBUS;
        private Label labDirSMBUS;
        private DataGridViewNF dataGridViewSMBUS;
        private ContextMenuStrip contextMenuStripDelete;
        private ToolStripMenuItem MenuItemDelete;
        private DataGridViewNF dataGridViewListDbc;
        private DataGridViewNF dataGridViewCurDbc;
        private SplitContainer splitContainerDbc;
        private DataGridViewTextBoxColumn colMsgName;
        private DataGridViewTextBoxColumn colSigName;
        private DataGridViewTextBoxColumn colSigComment;
        private DataGridViewTextBoxColumn colCurDbcFill;
        private Panel panelListDbc;
        private ButtonEx btnPrtSet;
        private DataGridViewTextBoxColumn colDbcType;
        private DataGridViewLimitTextBoxColumn colInterfaceId;
        private DataGridViewTextBoxColumn colPath;
        private DataGridViewTextBoxColumn colListDbcFill;
        private DataGridViewTextBoxColumn colChipName;
        private DataGridViewTextBoxColumn colRegisterName;
        private DataGridViewTextBoxColumn colRegisterAdrress;
        private DataGridViewTextBoxColumn colBitName;
        private DataGridViewTextBoxColumn colBitComment;
        private DataGridViewTextBoxColumn colSmbusFill;
        private DataGridViewCheckBoxColumn colBarcodeCheck;
        private DataGridViewLimitTextBoxColumn colBarcodeChl;
        private DataGridViewLimitTextBoxColumn colBarcode;
        private DataGridViewLimitTextBoxColumn colBdmsBarcode;
        private DataGridViewLimitTextBoxColumn colRemark;
        private ComboBox cbBatteryMassUnit;
        private Label lblCycleIRDiffCurrUnit;
        private Label label1lblCycleIRDiffCurr;
        private LimitTextBox txtCycleIRDiffCurr;
        private Label lblValidChlCount;
        private LimitTextBox txtValidAuxCount;
        private ToolStripMenuItem MenuItemViewHelp;
        private ToolStripMenuItem btnJapanese;
        private Panel panelStartInfo;
        private Panel panelStepInfo;
        private Label lblLink;
        private LinkLabel linkUrl;
        #endregion

        #region 属性
        /// <summary>
        /// 窗体类型
        /// </summary>
        public type WndType
        {
            get
            {
                // Read-only. The window type can only be chosen through a constructor argument.
                return this._wndType;
            }
        }

        /// <summary>
        /// 服务器IP
        /// </summary>
        public string SvrIP
        {
            get
            {
                return _svrIP;
            }
            set
            {
                _svrIP = value;
            }
        }

        public string UserName
        {
            get
            {
                return _user;
            }
            set
            {
                // The value is stored first. It is then pushed to _wnd9s only if that window
                // already exists, so a later-created _wnd9s does not get it through this setter.
                _user = value;

                if (null != this._wnd9s)
                {
                    this._wnd9s.UserName = value;
                }
            }
        }

        /// <summary>
        /// 电流量程
        /// </summary>
        public float CurrRange
        {
            get
            {
                return _currRange;
            }
            set
            {
                // Same forwarding rule as UserName: stored, then copied to _wnd9s only when it is
                // non-null.
                _currRange	=	value;

                if (null != this._wnd9s)
                {
                    this._wnd9s.CurrRange = value;
                }
            }
        }

        /// <summary>
        /// 是否支持(0x38)工步
        /// </summary>
        public bool EnableAldetorStep
        {
            get
            {
                return _enableAldetorStep;
            }
            set
            {
                _enableAldetorStep = value;
            }
        }

        /// <summary>
        /// 电阻档位量程
        /// </summary>
        public List<float>  ListStepRange	 
        {
            get
            {
                // Returns the live list, not a copy.
                return _listStepRange;
            }
            set
            {
                _listStepRange	=	value;
            }
        }

        /// <summary>
        /// 电压量程
        /// </summary>
        public int VoltRange
        {
            get
            {
                return  _voltRange;
            }
            set
            {
                // Stored, then mirrored into _wnd9s.VoltRange only when _wnd9s is non-null.
                _voltRange =	value;

                if (null != this._wnd9s)
                {
                    this._wnd9s.VoltRange =	value;
                }
            }
        }

        /// <summary>
        /// 是否有辅助通道
        /// </summary>
        public bool HaveAux
        {
            get
            {
                return _haveAux;
            }
            set
            {
                _haveAux =	value;
            }
        }

        /// <summary>
        /// 辅助电压档位
        /// </summary>
        public int AuxVoltRange
        {
            get
            {
                return _auxVoltRange;
            }
            set
            {
                _auxVoltRange =	value;
            }
        }

        /// <summary>
        /// 辅助温度档位
        /// </summary>
        public int AuxTempRange
        {
            get
            {
                return _auxTempRange;
            }
            set
            {
                _auxTempRange =	value;
            }
        }

        /// <summary>
        /// 设备ID
        /// </summary>
        public ushort DevID
        {
            // No setter. The value is fixed by whichever constructor built the form.
            get
            {
                return _devID;
            }
        }

        /// <summary>
        /// 设备（编辑器充放电机类型）
        /// </summary>
        public Device StartDev
        {
            get
            {
                return _startDev;
            }

            set
            {
                _startDev	=	value;
            }
        }

        public bool EnableGarvimexVer
        {
            get
            {
                return _enableGarvimexVer;
            }
            set
            {
                _enableGarvimexVer =	value;
            }
        }

        /// <summary>
        /// 导入文件路径
        /// </summary>
        public string StepFilePath
        {
            get
            {
                return _stepFilePath;
            }
            set
            {
                _stepFilePath =	value;
            }
        }

        public bool EnableEdit
        {
            get
            {
                return _enableEdit;
            }
            set
            {
                _enableEdit = value;
            }
        }

        public bool EnableEditSingle
        {
            get
            {
                return _enableEditSingle;
            }
            set
            {
                _enableEditSingle =	value;
            }
        }

        public bool EnableSave
        {
            get
            {
                return _enableSave;
            }
            set
            {
                _enableSave =	value;
            }
        }

        public bool EnableLoad
        {
            get
            {
                return _enableLoad;
            }
            set
            {
                _enableLoad =	value;
            }
        }

        /// <summary>
        /// 测试名称
        /// </summary>
        public string TestName
        {
            get
            {
                return _testName;
            }
            set
            {
                _testName =	value;
            }
        }

        /// <summary>
        /// 测试名称路径
        /// </summary>
        public string TestNameDir
        {
            get
            {
                return _testNameDir;
            }
            set
            {
                _testNameDir =	value;
            }
        }

        /// <summary>
        /// 是否使用最后剩余测试条码
        /// </summary>
        public bool UseLastTestBarcode
        {
            // Read-only from outside. The field starts as false.
            get
            {
                return _useLastTestBarcode;
            }
        }

        /// <summary>
        /// 是否上传数据库
        /// </summary>
        public bool IsUpload
        {
            // Reads checkBoxUpload.Checked on every call. No separate field caches it.
            get
            {
                return checkBoxUpload.Checked;
            }
        }

        /// <summary>
        /// 客户端版本
        /// </summary>
        public string ClientVersion
        {
            get
            {
                return _clientVersion;
            }
            set
            {
                // Replaces the whole formatted version string, then forwards it to _wnd9s when
                // that window exists.
                _clientVersion = value;

                if (null != this._wnd9s)
                {
                    this._wnd9s.ClientVersion = value;
                }
            }
        }

        /// <summary>
        /// 测试名称　
        /// </summary>
        public string AppleTestName
        {
            get
            {
                // Reads and writes txtAppleName.Text directly. The value is whatever text the box
                // currently holds.
                return txtAppleName.Text;
            }
            set
            {
                txtAppleName.Text = value;
            }
        }

        public BackupParam BackupParam
        {
            get
            {
                // Returns the same BackupParam reference the second constructor may have received
                // from its caller.
                return _backupParam;
            }
            set
            {
                _backupParam =	value;
            }
        }

        public bool IsSetBackup
        {
            get
            {
                return _isSetBackup;
            }
            set
            {
                _isSetBackup = value;
            }
        }

        public DevType.type DeviceType
        {
            get
            {
                return _devType;
            }
        }
        
        public bool EnableBackup
        {
            get
            {
                return _enableBackup;
            }
            set
            {
                _enableBackup	=	value;
            }
        }

        public string StepFileName
        {
            get
            {
                return _stepFileName;
            }

            set
            {
                _stepFileName =	value;
            }
        }

        internal bool RateMode
        {
            get
            {
                // Backed by checkBoxRateMode. Both constructors overwrite it from the system step
                // limits, so any earlier value does not survive construction.
                return checkBoxRateMode.Checked;
            }
            set
            {
                checkBoxRateMode.Checked = value;
            }
        }

        internal string BatteryMass
        {
            get
            {
                // Raw text of txtBatteryMass. No numeric parsing happens here, so callers get
                // exactly what was typed.
                return txtBatteryMass.Text;
            }
            set
            {
                txtBatteryMass.Text	=	value;
            }
        }

        internal string MultCap
        {
            get
            {
                // Raw text of txtMultCap, returned without conversion.
                return txtMultCap.Text;
            }
            set
            {
                txtMultCap.Text	=	value;
            }
        }

        private string BatteryMassUnit
        {
            get
            {
                // Private. It reads and writes the text of cbBatteryMassUnit, whose entries are
                // prepared by InitBatteryMassUnit during construction.
                return cbBatteryMassUnit.Text;
            }
            set
            {
                cbBatteryMassUnit.Text = value;
            }
        }

        //当前设置的工步层数 1表示主工步 2表示子工步 3表示子工步下的循环子工步等等
        public int SubStepLevel { get; set; }

        public Step beforResetStep
        {
            get
            {
                // Returns the current Step reference. The setter swaps in the caller's object
                // without copying.
                return _beforResetStep;
            }
            set
            {
                _beforResetStep	=	value;
            }
        }

        /// <summary>
        /// Auto-property that defaults to false until a caller sets it.
        /// </summary>
        public bool EnableNdc { get; set; }

        public Client Client
        {
            get
            {
                // Stays null until the Client setter is called. Neither constructor assigns it.
                return _client;
            }
            set
            {
                _client = value;
            }
        }

        /// <summary>
        /// 是否在此窗体加载过
        /// </summary>
        public bool IsLoadXml
        {
            get
            {
                return _isLoadXml;
            }
            set
            {
                _isLoadXml =	value;
            }
        }

        public bool IsRestDbcMap
        {
            // Lets callers override the initial value: true after the first constructor, false
            // after the second.
            set
            {
                _isRestDbcMap	=	value;
            }
            get
            {
                return _isRestDbcMap;
            }
        }

        public List<Channel> ListChl
        {
            get
            {
                // After the second constructor this is the listAllChl object passed in, shared by
                // reference with the caller.
                return _listChl;
            }
            set
            {
                _listChl	=	value;
            }
        }

        public List<Channel> ListSelChl
        {
            get
            {
                return _listSelChl;
            }
            set
            {
                _listSelChl	=	value;
            }
        }
        public Channel CurrChl
        {
            get
            {
                // Null after the first constructor. After the second it is the chl argument until
                // the setter replaces it.
                return _currChl;
            }
            set
            {
                _currChl =	value;
            }
        }

        public List<Channel> ListCopyChl
        {
            // Getter only, so the list cannot be replaced from outside, but its contents can be
            // changed through the returned reference.
            get
            {
                return _listCopyChl;
            }
        }

        #endregion

        #region 构造
        /// <summary>
        /// Builds the form from a device type and ID. It leaves _currChl null, the channel lists
        /// empty, _isSetBackup false and the default BackupParam in place.
        /// </summary>
        public StepEdit(SysConfigParam sysConfig, DevType.type devType, ushort devID, type wndType)
        {
            this._isRestDbcMap = true;//打开主窗口的时候没有弹出新步编辑弹出窗口，所以第一个curdbcfill为true，加载

            this._wndType	=	wndType;
            _isLoading		=	true;
            _sysConfig		=	sysConfig;
            // Needs a usable sysConfig here. It is also dereferenced below through
            // sysConfig.sysSet.ListSysStepLimit.
            _backup			=	new BackupSet(sysConfig, false); 
            this._devType	=	devType;
            this._devID		=	devID;

            // Runs before ResetSize, InitBackupWnd and the other setup calls. Those calls, and the
            // checkbox assignment later, touch controls.
            InitializeComponent();
            ResetSize();
            MinBox = false;

            //备份设置
            InitBackupWnd();

            this.Icon	=	ProgramImage.Icon;
            this.Image	=	ProgramImage.Image;
            // True only when wndType is type.SubStep. Any other window type leaves the panel
            // marked as not a sub-step window.
            this.stepListPanelNormal.IsSubStepWnd	=	wndType == type.SubStep;

            SetControlsVisibleByStartMode();
            InitBatteryMassUnit();
            RefreshLanguage();

            // Init runs after RefreshLanguage and before the rate-mode checkbox is set. Whatever
            // Init does to that checkbox is then overwritten below.
            Init(true);

            // Either limit enables rate mode. For example, a limit list holding only RateModeYJ
            // gives true, and an empty list gives false.
            if (sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.RateMode) || sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.RateModeYJ))
            {
                checkBoxRateMode.Checked = true;
            }
            else
            {
                checkBoxRateMode.Checked = false;
            }

            // Cleared only after Init and the rate-mode checkbox have been set. RefreshGarvimex9s
            // is the only step that runs with the flag down.
            _isLoading		=	false;

            // Last step of construction, after all fields and controls are in place.
            RefreshGarvimex9s();
        }
        #endregion

        #region 构造
        /// <summary>
        /// Builds the form for a specific channel. chl must be non-null because its DevType and
        /// DevID are read immediately. The lists and backup objects are stored by reference, not
        /// copied.
        /// </summary>
        public StepEdit(SysConfigParam sysConfig, Channel chl, StepEdit.type wndType, List<Channel> listAllChl, List<Channel> listChl, bool bSetBackup, BackupParam backupParam)
        {
            this._wndType = wndType;
            _isLoading = true;
            _sysConfig = sysConfig;
            _backup = new BackupSet(sysConfig, false);
            this._devType = chl.DevType;
            this._devID = chl.DevID;
            // Only this constructor sets the current channel.
            this._currChl = chl;
            // Both lists are the caller's own objects. Adding or removing channels through ListChl
            // or ListSelChl changes them for the caller as well.
            this._listChl = listAllChl; //全部channel
            this._listSelChl = listChl; //选中的channel
            // Stored before InitBackupWnd and Init run, so those calls see the caller's backup
            // flag and parameters instead of the defaults (false and a fresh BackupParam).
            this._isSetBackup = bSetBackup;
            this._backupParam = backupParam;

            // The same setup order as the first constructor follows. The difference is that
            // channel and backup fields are already populated when it runs.
            InitializeComponent();
            ResetSize();
            MinBox = false;

            //备份设置
            InitBackupWnd();

            this.Icon =	ProgramImage.Icon;
            this.Image =	ProgramImage.Image;
            this.stepListPanelNormal.IsSubStepWnd =	wndType == type.SubStep;

            SetControlsVisibleByStartMode();
            InitBatteryMassUnit();
            RefreshLanguage();

            Init(true);

            // The rate-mode rule matches the first constructor: either RateMode or RateModeYJ in
            // the system step limits checks the box, otherwise it is cleared.
            if (sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.RateMode) || sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.RateModeYJ))
            {
                checkBoxRateMode.Checked = true;
            }
            else
            {
                checkBoxRateMode.Checked = false;
            }

            // Cleared after Init and the checkbox assignment, just before RefreshGarvimex9s, as in
            // the first constructor.
            _isLoading = false;

            RefreshGarvimex9s();
        }
        #endregion

        #region 委托
        /// <summary>
        /// Callback shapes for merging the control steps into the step before a start: the first
        /// returns an error text (blank when the merge went through), the Aldetor variant returns
        /// whether the control steps could be added.
        /// </summary>
        public delegate string StepEditstartMergeCtrlStepDelegate(Step step);
        /// <summary>
        /// The Aldetor variant reports success as a bool instead of an error text.
        /// </summary>
        public delegate bool StepEditstartMergeCtrlStepDelegateAldetor(Step step);

        /// <summary>
        /// Both callback fields have no initializer, so they stay null unless the owner of the form
        /// assigns a handler.
        /// </summary>
        public StepEditstartMergeCtrlStepDelegate StepEditstartMergeCtrlStep;
        public StepEditstartMergeCtrlStepDelegateAldetor StepEditstartMergeCtrlStepAldetor;

        /// <summary>
        /// Returns the bool result of a password check supplied from outside, for an admin check
        /// or not, with the client and config of this window.
        /// </summary>
        public delegate bool DelegateCheckPwd(bool bAdmin, Client client, SysConfigParam sysConfig);
        /// <summary>
        /// Null until assigned by the owner of the form. The client and sysConfig it receives are
        /// passed by whoever invokes it.
        /// </summary>
        public DelegateCheckPwd CheckPwd;//CheckPwd密码检查函数
        #endregion
    }
}
