/*
 * Shows a channel's test header as a three-pair grid (label, value) in a ListView docked inside a
 * Panel, and opens detail dialogs from that grid. InitValues picks which header fields go into
 * each of three column lists, based on the device type and the sub-step and current-test flags.
 * Callers then fill values through SetProprety or the OnGetVersionInfo overloads, and
 * RefreshDisplay copies labels and values into the rows InitValues created. The context menu and
 * double-click handlers read the cell text and the cell Name (the row label set by RefreshDisplay)
 * to decide whether to copy, raise ResetBatteryMass, or open the serial-number, global-protection
 * or remark dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Network;
using Common.Nda;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// A Panel whose only child is a detail-view ListView with six columns: three label/value
    /// pairs, one pair for each property list.
    /// </summary>
    public class StepHead : Panel
    {
        /// <summary>
        /// Identifies each header field. The first member is pinned to 0 and the rest number upward
        /// in order, so inserting or reordering members changes their numeric values.
        /// </summary>
        public enum PropretyType
        {
            devUnitChl = 0,
            startTime,
            stepTime,
            stepCap,
            cylce,
            stepFile,
            formationName,
            zwjAndXwjSn,
            ServerVersion,
            ClientVersion,
            zwjVersion,
            MainXwjVersion,
            AuxXwjVersion,
            barcode,
            voltRange,
            currRange,
            auxVoltRange,
            auxTempRange,
            startStepID,
            Creator,
            Sn,
            Remark,
            BatteryMass,
            MultCap,
            GlobalPrt,
            BackupDir,
            FirewareVer,
            HardwareVer,
            CaliTime,
            BatteryType,
            TestName,
            VoltLimit,
        }
        /// <summary>
        /// One header field: its type, which gives the label, and the value text shown beside it.
        /// </summary>
        public class StepHeadProprety
        {
            private PropretyType _type;
            private string _proValue = string.Empty;
            /// <summary>
            /// Raw text for the value cell. It starts empty and is only written through
            /// SetProprety.
            /// </summary>
            public string ProValue
            {
                get { return _proValue; }
                set
                {
                    _proValue = value;
                }
            }
            /// <summary>
            /// Maps the type to its localized label through Resource. Every enum member has a case,
            /// so only a value outside the enum returns an empty string. GetPro overrides some of
            /// these labels depending on the start mode.
            /// </summary>
            public string ProTypeStr
            {
                get
                {
                    string strName = string.Empty;
                    switch (_type)
                    {
                        case PropretyType.devUnitChl:
                            strName = Resource.devUnitChl;
                            break;
                        case PropretyType.startTime:
                            strName = Resource.StartTime;
                            break;
                        case PropretyType.stepTime:
                            strName = Resource.stepTime;
                            break;
                        case PropretyType.stepCap:
                            strName = Resource.StepCap;
                            break;
                        case PropretyType.cylce:
                            strName = Resource.Cycle;
                            break;
                        case PropretyType.stepFile:
                            strName = Resource.StepFile;
                            break;
                        case PropretyType.formationName:
                            strName = Resource.FormationName;
                            break;
                        case PropretyType.barcode:
                            strName = Resource.barcode;
                            break;
                        case PropretyType.voltRange:
                            strName = Resource.VoltageRange;
                            break;
                        case PropretyType.currRange:
                            strName = Resource.currRange;
                            break;
                        case PropretyType.auxVoltRange:
                            strName = Resource.auxVoltRange;
                            break;
                        case PropretyType.auxTempRange:
                            strName = Resource.auxTempRange;
                            break;
                        case PropretyType.zwjAndXwjSn:
                            strName = Resource.zwjAndXwjSn;
                            break;
                        case PropretyType.ServerVersion:
                            strName = Resource.ServerVersion;
                            break;
                        case PropretyType.ClientVersion:
                            strName = Resource.ClientVersion;
                            break;
                        case PropretyType.zwjVersion:
                            strName = Resource.ZwjVersion;
                            break;
                        case PropretyType.MainXwjVersion:
                            strName = Resource.MainXwjVersion;
                            break;
                        case PropretyType.AuxXwjVersion:
                            strName = Resource.AuxXwjVersion;
                            break;
                        case PropretyType.startStepID:
                            strName = Resource.startStep;
                            break;
                        case PropretyType.Creator:
                            strName = Resource.creator;
                            break;
                        case PropretyType.Sn:
                            strName = Resource.batterySn;
                            break;
                        case PropretyType.Remark:
                            strName = Resource.remark;
                            break;
                        case PropretyType.BatteryMass:
                            strName = Resource.batteryMas;
                            break;
                        case PropretyType.MultCap:
                            strName = Resource.capMult;
                            break;
                        case PropretyType.GlobalPrt:
                            strName = Resource.globlePrt;
                            break;
                        case PropretyType.BackupDir:
                            strName = Resource.backupDir;
                            break;
                        case PropretyType.FirewareVer:
                            strName = Resource.FirewareVer;
                            break;
                        case PropretyType.HardwareVer:
                            strName = Resource.HardwareVer;
                            break;
                        case PropretyType.CaliTime:
                            strName = Resource.CaliTime;
                            break;
                        case PropretyType.BatteryType:
                            strName = Resource.batteryType;
                            break;
                        case PropretyType.TestName:
                            strName = Resource.testName;
                            break;
                        case PropretyType.VoltLimit:
                            strName = Resource.limitVolt;
                            break;
                    }
                    return strName;
                }
            }
            public PropretyType ProType
            {
                get { return _type; }
                set
                {
                    _type = value;
                }
            }
            /// <summary>
            /// The type is fixed at construction by InitValues, and the value is filled in later.
            /// </summary>
            public StepHeadProprety(PropretyType type)
            {
                _type = type;
            }
        }
        /// <summary>
        /// Chooses the layout in InitValues. The constructor runs InitValues with the default
        /// value, so setting DevType afterwards has no effect until InitValues is called again.
        /// </summary>
        private Common.DevType.type _devType;

        public Common.DevType.type DevType
        {
            get { return _devType; }
            set { _devType = value; }
        }
        /// <summary>
        /// Replaces the configuration whose start mode drives the label overrides in GetPro and the
        /// double-click behaviour. The config is also passed to the OtherValue, OtherValue9 and
        /// ViewRemark dialogs.
        /// </summary>
        public void SysConfig(SysConfigParam value)
        {
            _sysConfig = value;
        }
        /// <summary>
        /// Placeholder config used until SysConfig supplies the real one.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// When true, the non-9S layout shows step time, step capacity and cycle. InitValues must
        /// be rerun after this flag changes.
        /// </summary>
        private bool _isCurrTest = true;
        public bool IsCurrTest
        {
            get { return _isCurrTest; }
            set { _isCurrTest = value; }
        }
        /// <summary>
        /// When true, the non-9S layout keeps only channel, optional current-test fields, remark,
        /// optional aux voltage range and global protection. InitValues must be rerun after this
        /// flag changes.
        /// </summary>
        private bool _isSubStep = false;
        public bool IsSubStep
        {
            get { return _isSubStep; }
            set { _isSubStep = value; }
        }
        /// <summary>
        /// Step whose remark and protection data feed the remark dialogs and the non-9S
        /// global-protection dialog.
        /// </summary>
        private Step _step = new Step();
        public Step Step
        {
            get { return _step; }
            set { _step = value; }
        }
        /// <summary>
        /// Used only by the 9S global-protection dialog. While it is null, a double-click there
        /// does nothing.
        /// </summary>
        private Step9 _step9 = null;
        public Step9 Step9
        { 
            get { return _step9; }
            set { _step9 = value; } 
        }
        /// <summary>
        /// Switches the MultCap label in GetPro between nominal specific capacity and capacity
        /// multiplier.
        /// </summary>
        private bool _isSpecificCap = false;
        public bool IsSpecificCap
        {
            get { return _isSpecificCap; }
            set { _isSpecificCap = value; }
        }
        /// <summary>
        /// Current range handed to OtherValue and OtherValue9 when formatting protection
        /// parameters.
        /// </summary>
        private float _currRange = 1000.0f;
        public float CurrRange
        {
            get { return _currRange; }
            set { _currRange = value; }
        }
        /// <summary>
        /// Left, middle and right column lists. Index i of each list fills row i, and shorter lists
        /// leave blank cells.
        /// </summary>
        private List<StepHeadProprety> _listProprety1 = new List<StepHeadProprety>();
        private List<StepHeadProprety> _listProprety2 = new List<StepHeadProprety>();
        private List<StepHeadProprety> _listProprety3 = new List<StepHeadProprety>();
        /// <summary>
        /// Serial data shown by ViewSnInfo together with _zwjSn. It is replaced as a whole by
        /// OnGetXwjSn.
        /// </summary>
        private List<NdaDefine.NdaXwjSn> _listXwjSn = new List<NdaDefine.NdaXwjSn>();
        private System.ComponentModel.IContainer components;
        private ColumnHeader colProperty1;
        private ColumnHeader colValue1;
        private ColumnHeader colProperty2;
        private ColumnHeader colValue2;
        private ColumnHeader colProperty3;
        private ColumnHeader colValue3;
        private ListViewNF listView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MenuItemCopy;
        private ImageList imageList1;
        /// <summary>
        /// Set by OnGetZwjSn and passed unchanged to ViewSnInfo on double-click.
        /// </summary>
        private NdaDefine.NdaZwjSn _zwjSn;
        private ToolStripMenuItem MenuItemBatteryMass;
        /// <summary>
        /// Subscribing to this event is what enables the battery-mass menu item and the
        /// double-click path for modify cells. With no subscriber, both stay inactive.
        /// </summary>
        public event EventHandler ResetBatteryMass;
        /// <summary>
        /// InitializeComponent must run first, because InitValues fills listView1. RefreshLanguage
        /// then overwrites the designer's fixed header and menu text with localized resources.
        /// </summary>
        public StepHead()
        {
            InitializeComponent();
            InitValues();
            MenuItemCopy.Click += MenuItemCopy_Click;
            MenuItemBatteryMass.Click += MenuItemBatteryMass_Click;
            RefreshLanguage();
        }

        /// <summary>
        /// Applies localized text to all six column headers and both menu items.
        /// </summary>
        private void RefreshLanguage()
        {
            colProperty1.Text = Resource.ChannelAttributes; colProperty2.Text = Resource.ChannelAttributes; colProperty3.Text = Resource.ChannelAttributes;
            colValue1.Text = Resource.value; colValue2.Text = Resource.value; colValue3.Text = Resource.value;
            MenuItemCopy.Text = Resource.copy;
            MenuItemBatteryMass.Text = Resource.setBatteryMass;
        }
        /// <summary>
        /// Designer layout. The 1×18 image list set as SmallImageList is what gives each row a
        /// height of at least 18 pixels. The battery-mass menu item starts hidden, and the Opening
        /// handler shows it when needed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.colProperty1 = new System.Windows.Forms.ColumnHeader();
            this.colValue1 = new System.Windows.Forms.ColumnHeader();
            this.colProperty2 = new System.Windows.Forms.ColumnHeader();
            this.colValue2 = new System.Windows.Forms.ColumnHeader();
            this.colProperty3 = new System.Windows.Forms.ColumnHeader();
            this.colValue3 = new System.Windows.Forms.ColumnHeader();
            this.listView1 = new CommonCtrl.ListViewNF();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.MenuItemBatteryMass = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colProperty1
            // 
            this.colProperty1.Text = "通道属性";
            this.colProperty1.Width = 120;
            // 
            // colValue1
            // 
            this.colValue1.Text = "数值";
            this.colValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colValue1.Width = 140;
            // 
            // colProperty2
            // 
            this.colProperty2.Text = "通道属性";
            this.colProperty2.Width = 120;
            // 
            // colValue2
            // 
            this.colValue2.Text = "数值";
            this.colValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colValue2.Width = 140;
            // 
            // colProperty3
            // 
            this.colProperty3.Text = "通道属性";
            this.colProperty3.Width = 120;
            // 
            // colValue3
            // 
            this.colValue3.Text = "数值";
            this.colValue3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colValue3.Width = 140;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProperty1,
            this.colValue1,
            this.colProperty2,
            this.colValue2,
            this.colProperty3,
            this.colValue3});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(632, 386);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 0;
            this.listView1.Text = "StepHeadWnd";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView1.Resize += new System.EventHandler(this.listView1_SizeChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCopy,
            this.MenuItemBatteryMass});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCopy.Text = "复制";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 18);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MenuItemBatteryMass
            // 
            this.MenuItemBatteryMass.Name = "MenuItemBatteryMass";
            this.MenuItemBatteryMass.Size = new System.Drawing.Size(172, 22);
            this.MenuItemBatteryMass.Text = "设置活性物质参数";
            this.MenuItemBatteryMass.Visible = false;
            // 
            // StepHead
            // 
            this.Controls.Add(this.listView1);
            this.Name = "StepHeadWnd";
            this.Size = new System.Drawing.Size(632, 386);
            this.Text = "StepHeadWnd";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Rebuilds the three lists and the rows from scratch, which discards every value already
        /// set. Call it again after changing DevType, IsSubStep or IsCurrTest, then call
        /// SetProprety and RefreshDisplay.
        /// </summary>
        public void InitValues()
        {
            listView1.Items.Clear();
            _listProprety1.Clear();
            _listProprety2.Clear();
            _listProprety3.Clear();
            // The 9S layout ignores both flags. The lists hold 9, 9 and 8 entries, so the result
            // is 9 rows with the last right-hand pair blank.
            if (Common.DevType.Is9S(_devType))
            {
                _listProprety1.Add(new StepHeadProprety(PropretyType.devUnitChl));
                _listProprety1.Add(new StepHeadProprety(PropretyType.startTime));
                _listProprety1.Add(new StepHeadProprety(PropretyType.startStepID));
                _listProprety1.Add(new StepHeadProprety(PropretyType.Creator));
                _listProprety1.Add(new StepHeadProprety(PropretyType.BatteryType));
                _listProprety1.Add(new StepHeadProprety(PropretyType.Sn));
                _listProprety1.Add(new StepHeadProprety(PropretyType.TestName));
                _listProprety1.Add(new StepHeadProprety(PropretyType.stepFile));
                _listProprety1.Add(new StepHeadProprety(PropretyType.stepTime));

                _listProprety2.Add(new StepHeadProprety(PropretyType.voltRange));
                _listProprety2.Add(new StepHeadProprety(PropretyType.currRange));
                _listProprety2.Add(new StepHeadProprety(PropretyType.CaliTime));
                _listProprety2.Add(new StepHeadProprety(PropretyType.BatteryMass));
                _listProprety2.Add(new StepHeadProprety(PropretyType.MultCap));
                _listProprety2.Add(new StepHeadProprety(PropretyType.barcode));
                _listProprety2.Add(new StepHeadProprety(PropretyType.VoltLimit));
                _listProprety2.Add(new StepHeadProprety(PropretyType.stepCap));
                _listProprety2.Add(new StepHeadProprety(PropretyType.cylce));
                
                _listProprety3.Add(new StepHeadProprety(PropretyType.ServerVersion));
                _listProprety3.Add(new StepHeadProprety(PropretyType.ClientVersion));
                _listProprety3.Add(new StepHeadProprety(PropretyType.zwjVersion));
                _listProprety3.Add(new StepHeadProprety(PropretyType.MainXwjVersion));
                _listProprety3.Add(new StepHeadProprety(PropretyType.AuxXwjVersion));
                _listProprety3.Add(new StepHeadProprety(PropretyType.FirewareVer));
                _listProprety3.Add(new StepHeadProprety(PropretyType.HardwareVer));
                _listProprety3.Add(new StepHeadProprety(PropretyType.GlobalPrt));
            }
            else
            {
                // Example for the non-9S layout with a normal test (not a sub-step, current test
                // on) on a device that is not 4SNormal: the left list gets 8 entries, the middle 8
                // and the right 7, giving 8 rows. A sub-step with current test off keeps only
                // channel, remark and global protection.
                _listProprety1.Add(new StepHeadProprety(PropretyType.devUnitChl));
                if (!_isSubStep)
                {
                    _listProprety1.Add(new StepHeadProprety(PropretyType.startTime));
                    _listProprety1.Add(new StepHeadProprety(PropretyType.startStepID));
                    _listProprety1.Add(new StepHeadProprety(PropretyType.Creator));
                }
                if (_isCurrTest)
                {
                    _listProprety1.Add(new StepHeadProprety(PropretyType.stepTime));
                    _listProprety1.Add(new StepHeadProprety(PropretyType.stepCap));
                    _listProprety1.Add(new StepHeadProprety(PropretyType.cylce));
                }
                if (!_isSubStep)
                {
                    _listProprety1.Add(new StepHeadProprety(PropretyType.zwjAndXwjSn));
                }
                if (!_isSubStep)
                {
                    _listProprety2.Add(new StepHeadProprety(PropretyType.voltRange));
                    _listProprety2.Add(new StepHeadProprety(PropretyType.currRange));
                    _listProprety2.Add(new StepHeadProprety(PropretyType.Sn));
                }
                _listProprety2.Add(new StepHeadProprety(PropretyType.Remark));
                if (!_isSubStep)
                {
                    _listProprety2.Add(new StepHeadProprety(PropretyType.barcode));
                    _listProprety2.Add(new StepHeadProprety(PropretyType.ServerVersion));
                    _listProprety2.Add(new StepHeadProprety(PropretyType.ClientVersion));
                    _listProprety2.Add(new StepHeadProprety(PropretyType.zwjVersion));

                }
                // Only 4SNormal devices get an aux voltage range. It is added before the other
                // right-column fields, so on a sub-step it sits above global protection.
                if (Common.DevType.Is4SNormal(_devType))
                {
                    _listProprety3.Add(new StepHeadProprety(PropretyType.auxVoltRange));
                }
                if (!_isSubStep)
                {
                    _listProprety3.Add(new StepHeadProprety(PropretyType.BatteryMass));
                    _listProprety3.Add(new StepHeadProprety(PropretyType.MultCap));
                    _listProprety3.Add(new StepHeadProprety(PropretyType.stepFile));
                    _listProprety3.Add(new StepHeadProprety(PropretyType.formationName));
                    _listProprety3.Add(new StepHeadProprety(PropretyType.MainXwjVersion));
                    _listProprety3.Add(new StepHeadProprety(PropretyType.AuxXwjVersion));
                }
                _listProprety3.Add(new StepHeadProprety(PropretyType.GlobalPrt));
            }
            // The row count is the longest of the three lists, so every field gets a row.
            int nRows = Math.Max(_listProprety1.Count, _listProprety2.Count);
            nRows = Math.Max(nRows, _listProprety3.Count);
            for (int i = 0; i < nRows; i++)
            {
                // Cell Names are not set here. They stay empty until RefreshDisplay runs, and the
                // double-click checks on Name depend on them.
                ListViewItem item = new ListViewItem(
                                       new string[] { GetPro(_listProprety1, i),
                                                      GetValue(_listProprety1, i),
                                                      GetPro(_listProprety2, i),
                                                      GetValue(_listProprety2, i),
                                                      GetPro(_listProprety3, i),
                                                      GetValue(_listProprety3, i),
                                                    }, -1);
                listView1.Items.Add(item);

            }
        }
        /// <summary>
        /// Returns the label for row index of a list, or empty past the end. Labels depend on the
        /// start mode and IsSpecificCap, so RefreshDisplay has to be rerun after either changes.
        /// </summary>
        private string GetPro(List<StepHeadProprety> listHeadPro, int index)
        {
            try
            {
                if (index >= listHeadPro.Count)
                {
                    return string.Empty;
                }
                // In file and bdms start modes, the Creator row is relabelled as file name or bdms
                // barcode. The first matching branch wins.
                if (listHeadPro[index].ProType == PropretyType.Creator &&
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.file)
                {
                    return Resource.fileName;
                }
                else if (listHeadPro[index].ProType == PropretyType.Creator &&
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.bdms)
                {
                    return Resource.bdmsBarcode;
                }
                else if (listHeadPro[index].ProType == PropretyType.formationName &&
                    SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
                {
                    return Resource.Tester;
                }
                else if (listHeadPro[index].ProType == PropretyType.MultCap)
                {
                    if (IsSpecificCap)
                    {
                        return Resource.NominalSpecificCap;
                    }
                    return Resource.capMult;
                }
                else if (listHeadPro[index].ProType == PropretyType.BatteryMass)
                {
                    return Resource.batteryMas;
                }
                else if (listHeadPro[index].ProType == PropretyType.Remark
                         && _sysConfig.sysSet.StartModee == SystemSet.StartMode.remarkAsTestName)
                {
                    return Resource.testName;
                }
                else if (listHeadPro[index].ProType == PropretyType.Remark
                         && _sysConfig.sysSet.StartModee == SystemSet.StartMode.remarkView)
                {
                    return Resource.remark + "(" + Resource.doubleClickDisplayRemark + ")";
                }

                return listHeadPro[index].ProTypeStr;
            }
            catch(Exception ex)
            {
                // Any exception, such as one from reading the config, is logged, and the cell gets
                // an empty label.
                LogFile.LogErr(string.Format("GetPro {0}", ex.ToString()));
            }
            return string.Empty;
        }
        /// <summary>
        /// Value text for row index, or empty when the list is shorter than the row count.
        /// </summary>
        private string GetValue(List<StepHeadProprety> listHeadPro, int index)
        {
            if (index >= listHeadPro.Count)
            {
                return string.Empty;
            }
            return listHeadPro[index].ProValue;
        }

        /// <summary>
        /// Spreads the spare width over the three value columns once each would get at least 130
        /// px. For example, a width of 1000 gives (1000 − 3×120 − 20)/3 = 206. The designer width
        /// of 632 gives 84, which is below the threshold, so the widths stay as they were.
        /// </summary>
        private void listView1_SizeChanged(object sender, EventArgs e)
        { 
            int nWidth = (listView1.Width - colProperty1.Width * 3 - 20) / 3;
            if (nWidth >= 130)
            {
                colValue1.Width = nWidth;
                colValue2.Width = nWidth;
                colValue3.Width = nWidth;
            }
        }

        /// <summary>
        /// Sets the value of the first field of that type, searching the left, then middle, then
        /// right list. A type that is not in the current layout is ignored silently. The display
        /// only changes after RefreshDisplay.
        /// </summary>
        public void SetProprety(PropretyType type, string strValue)
        {
            foreach (StepHeadProprety pro in _listProprety1)
            {
                if (pro.ProType == type)
                {
                    pro.ProValue = strValue;
                    return;
                }
            }
            foreach (StepHeadProprety pro in _listProprety2)
            {
                if (pro.ProType == type)
                {
                    pro.ProValue = strValue;
                    return;
                }
            }
            foreach (StepHeadProprety pro in _listProprety3)
            {
                if (pro.ProType == type)
                {
                    pro.ProValue = strValue;
                    return;
                }
            }
        }
        /// <summary>
        /// Rewrites the labels and values of rows that already exist. It never adds or removes
        /// rows, so a layout change still needs InitValues. Each cell's Name is set to its row's
        /// label.
        /// </summary>
        public void RefreshDisplay()
        {
            for (int i = 0; i < listView1.Items.Count; i++) 
            {
                try
                {
                    listView1.Items[i].SubItems[0].Text = GetPro(_listProprety1, i);
                    listView1.Items[i].SubItems[0].Name = GetPro(_listProprety1, i);
                    listView1.Items[i].SubItems[1].Text = GetValue(_listProprety1, i);
                    // Value cells take the label as their Name so that double-click checks can
                    // identify a field from its value cell.
                    listView1.Items[i].SubItems[1].Name = GetPro(_listProprety1, i);
                    listView1.Items[i].SubItems[2].Text = GetPro(_listProprety2, i);
                    listView1.Items[i].SubItems[2].Name = GetPro(_listProprety2, i);
                    listView1.Items[i].SubItems[3].Text = GetValue(_listProprety2, i);
                    listView1.Items[i].SubItems[3].Name = GetPro(_listProprety2, i);
                    listView1.Items[i].SubItems[4].Text = GetPro(_listProprety3, i);
                    listView1.Items[i].SubItems[4].Name = GetPro(_listProprety3, i);
                    listView1.Items[i].SubItems[5].Text = GetValue(_listProprety3, i);
                    listView1.Items[i].SubItems[5].Name = GetPro(_listProprety3, i);
                }
                catch (Exception ex)
                { LogFile.LogErr(ex.ToString()); }
            }
        }

        /// <summary>
        /// Value cell found under the mouse when the context menu opened. Copy reads it afterwards.
        /// </summary>
        ListViewItem.ListViewSubItem _currentSelectedSubItem = null;
        /// <summary>
        /// Decides whether the context menu appears and which items it offers, based on the
        /// selected row's cell under the mouse. The menu is cancelled when there is no value cell
        /// with text, unless the battery-mass field was hit and someone handles ResetBatteryMass.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            _currentSelectedSubItem = null;
            ContextMenuStrip owner = sender as ContextMenuStrip;
            if (owner == null)
            {
                e.Cancel = true;
                return;
            }
            // test if the calling control is a listview
            ListViewNF owner1 = (owner.SourceControl as ListViewNF);
            if (owner1 == null)
            {
                e.Cancel = true;
                return;
            }

            // get the mouse position 
            System.Drawing.Point pt = owner1.PointToClient(Control.MousePosition);
            //find column title/subheading
            // based upon where you right-clicked
            bool isSelectedBarCode = false;
            // MultiSelect is off, so this checks the single selected row and stops at the first
            // value cell found under the mouse.
            foreach(ListViewItem item in owner1.SelectedItems)
            {
                int col = 0;
                ListViewItem.ListViewSubItem lastSubItem = null;
                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    bool isMatch = false;
                    if (subItem.Bounds.Contains(pt))
                    {
                        // The battery-mass field counts as hit when the pointer is on its label
                        // cell, or on the cell just after a battery-mass label, which is its value
                        // cell.
                        if (subItem.Text == Resource.batteryMas ||
                            (lastSubItem != null && lastSubItem.Text == Resource.batteryMas))
                        {
                            isSelectedBarCode = true;
                        }
                        isMatch = true;
                    }
                    // Only odd columns (1, 3, 5) are value cells. Hitting a label cell marks the
                    // battery-mass field but selects nothing to copy.
                    if (col++ % 2 != 0 && isMatch)
                    {
                        _currentSelectedSubItem = subItem;
                        break;
                    }
                    lastSubItem = subItem;
                }
                if (_currentSelectedSubItem != null)
                {
                    break;
                }
            }
            // In the battery-mass case the menu always opens, showing the set-mass item. Copy is
            // greyed out when the value cell is missing or blank.
            if (isSelectedBarCode && ResetBatteryMass != null)
            {
                MenuItemBatteryMass.Visible = true;
                if (_currentSelectedSubItem == null || string.IsNullOrWhiteSpace(_currentSelectedSubItem.Text))
                {
                    MenuItemCopy.Enabled = false;
                }
                else
                {
                    MenuItemCopy.Enabled = true;
                }
                return;
            }
            // Outside the battery-mass case the menu needs a non-blank value, and the set-mass
            // item is hidden again.
            if (_currentSelectedSubItem == null || string.IsNullOrWhiteSpace(_currentSelectedSubItem.Text))
            {
                e.Cancel = true;
                return;
            }
            else
            {
                MenuItemBatteryMass.Visible = false;
                MenuItemCopy.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the text of the value cell captured in Opening.
        /// </summary>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            if (_currentSelectedSubItem != null)
            {
                System.Windows.Forms.Clipboard.SetDataObject(_currentSelectedSubItem.Text);
            }
        }

        /// <summary>
        /// Forwards the menu click, with this menu item as sender, to the ResetBatteryMass
        /// subscriber.
        /// </summary>
        private void MenuItemBatteryMass_Click(object sender, EventArgs e)
        {
            if (ResetBatteryMass != null)
            {
                ResetBatteryMass.Invoke(sender, e);
            }
        }
        /// <summary>
        /// Network callback. When called off the UI thread it re-posts itself with BeginInvoke, and
        /// it skips the post if the control is disposed or has no handle yet. On the UI thread it
        /// treats Msg1 as an NdaVersionInfo.
        /// </summary>
        public void OnGetVersionInfo(NetEvent e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                if (!IsDisposed && IsHandleCreated)
                    BeginInvoke(new NetMsg(OnGetVersionInfo), new object[] { e });
            }
            else
            {
                OnGetVersionInfo((NdaDefine.NdaVersionInfo)e.Msg1);
            }
        }
        /// <summary>
        /// Decodes each version field from its byte array. When the caller passes a non-blank
        /// current version that differs, both are shown as current/reported. For example, "1.2" and
        /// a reported "1.3" show "1.2/1.3", while equal values show "1.3".
        /// </summary>
        public void OnGetVersionInfo(NdaDefine.NdaVersionInfo versionInfo, 
            string strCurrSvrVer = "",string strCurrZwjVer = "", 
            string strCurrMainXwjVer = "", string strCurrAuxXwjVer = "")
        {
            string strSvrVer = StrChg.ByteToStr(versionInfo.btServerVer, true);
            if (!string.IsNullOrWhiteSpace(strCurrSvrVer) &&
                strCurrSvrVer != strSvrVer)
            {
                strSvrVer = strCurrSvrVer + "/" + strSvrVer;
            }
            SetProprety(PropretyType.ServerVersion, strSvrVer);
            string strZwjVer = StrChg.ByteToStr(versionInfo.btZwjVer, true);
            if (!string.IsNullOrWhiteSpace(strCurrZwjVer) &&
                strZwjVer != strCurrZwjVer)
            {
                strZwjVer = strCurrZwjVer + "/" + strZwjVer;
            }
            SetProprety(PropretyType.zwjVersion, strZwjVer);
            string strMainXwjVer = StrChg.ByteToStr(versionInfo.btMainXwjVer, true);
            if (!string.IsNullOrWhiteSpace(strCurrMainXwjVer) &&
                strMainXwjVer != strCurrMainXwjVer)
            {
                strMainXwjVer = strCurrMainXwjVer + "/" + strMainXwjVer;
            }
            SetProprety(PropretyType.MainXwjVersion, strMainXwjVer);
            // With no aux entries, AuxXwjVersion keeps its previous value. Otherwise only the
            // first aux entry is shown.
            if (versionInfo.btAuxXwjCount > 0)
            {
                string strAuxXwjVer = StrChg.ByteToStr(versionInfo.auxXwjVer[0].btXwjVer, true);
                if (!string.IsNullOrWhiteSpace(strCurrAuxXwjVer) &&
                strAuxXwjVer != strCurrAuxXwjVer)
                {
                    strAuxXwjVer = strCurrAuxXwjVer + "/" + strAuxXwjVer;
                }
                SetProprety(PropretyType.AuxXwjVersion, strAuxXwjVer);
            }

            // Pushes the new values into the grid. Fields missing from the current layout are
            // dropped by SetProprety.
            RefreshDisplay();
        }
        /// <summary>
        /// Sets the four version fields from text as given, with no merging, then refreshes the
        /// grid.
        /// </summary>
        public void OnGetVersionInfo(string strSvrVer,string strZwjVer, string strMainXwjVer, string strAuxXwjVer)
        {
            SetProprety(PropretyType.ServerVersion, strSvrVer);
            SetProprety(PropretyType.zwjVersion, strZwjVer);
            SetProprety(PropretyType.MainXwjVersion, strMainXwjVer);
            SetProprety(PropretyType.AuxXwjVersion, strAuxXwjVer);
            RefreshDisplay();
        }
        /// <summary>
        /// Only stores the data. It is read when the serial-number cell is double-clicked.
        /// </summary>
        public void OnGetZwjSn(NdaDefine.NdaZwjSn zwj)
        {
            _zwjSn = zwj;
        }
        /// <summary>
        /// Keeps a reference to the caller's list and does not copy it.
        /// </summary>
        public void OnGetXwjSn(List<NdaDefine.NdaXwjSn> listXwj)
        {
            _listXwjSn = listXwj;
        }

        /// <summary>
        /// Dispatches on the hit cell's text, or on its Name (the row label set by RefreshDisplay).
        /// The branches are tried in order and only the first match runs.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = listView1.HitTest(e.X, e.Y);
            if (info.Item == null)
            {
                return;
            }
            ListViewItem.ListViewSubItem subItem = info.SubItem;
            // A cell showing the get-more text opens the serial-number dialog with the stored
            // serial data.
            if (subItem.Text == Resource.doubleClickToGetMore)
            {
                ViewSnInfo dlg = new ViewSnInfo(_zwjSn, _listXwjSn);
                dlg.ShowDialog();
            }
            else if(subItem.Text == Resource.doubleClickDisplayGlobalPrt)
            {
                // On 9S devices the protection list starts with the two variable-set entries
                // followed by OtherValue9's parameters. The method returns here even when _step9
                // is null, so the non-9S path below never runs.
                if (Common.DevType.Is9S(_devType))
                {
                    if (_step9 != null)
                    {
                        OtherValue9 otherValue9 = new OtherValue9(_sysConfig);
                        otherValue9.CurrRange = CurrRange;
                        if (_step9.GlobalPrt != null)
                        {
                            otherValue9.SetPrtAndRecord(_step9);
                        }
                        ViewGlobalPrt dlg = new ViewGlobalPrt();
                        dlg.Step9 = _step9;
                        dlg.StartMode = _sysConfig.sysSet.StartModee;
                        dlg.ListPrt = new List<string>();
                        dlg.ListPrt.Add(Resource.RTVarSet);
                        dlg.ListPrt.Add(Resource.DFVarSet);
                        dlg.ListPrt.AddRange(otherValue9.GetAllParamStr());
                        dlg.ShowDialog();
                    }
                    return;
                }
                // For other devices the list begins with the whole-step protection parameters, and
                // the per-step global protection parameters are appended when present.
                if (_step != null)
                {
                    OtherValue otherValue = new OtherValue(_sysConfig, _currRange);
                    if (_step.WholePrt != null)
                    {
                        otherValue.SetPrtValue(_step.WholePrt, new StepLimitItem(), _currRange, true);
                    }
                    ViewGlobalPrt dlg = new ViewGlobalPrt();
                    dlg.StartMode = _sysConfig.sysSet.StartModee;
                    dlg.ListPrt = otherValue.GetAllParamStr();
                    if (_step.StepGlobalPrt != null && _step.StepGlobalPrt.Count() > 0)
                    {
                        dlg.ListPrt.AddRange(_step.StepGlobalPrt.GetAllParamStr());
                    }
                    // Advanced protection from the step XML: the whole-step set is preferred over
                    // the step-level set. The step's own AtlPrt is added separately when it has
                    // valid items.
                    if (_step.HasXmlInfo())
                    {
                        StepAtlPrt atlNormale = new StepAtlPrt();
                        StepAtlPrt stpAtlNormale = new StepAtlPrt();
                        _step.XmlInfo.GetAdvancedPrt(atlNormale, stpAtlNormale, null, null);
                        if (atlNormale != null && atlNormale.Atl != null && atlNormale.Atl.GetValidItemCount() > 0) 
                        {
                            dlg.WholeAdvancedPrt = atlNormale;
                            dlg.ListPrt.Add(Resource.WholeAdvancedPrt);
                        }
                        else if (stpAtlNormale != null && stpAtlNormale.Atl != null && stpAtlNormale.Atl.GetValidItemCount() > 0)
                        {
                            dlg.WholeAdvancedPrt = stpAtlNormale;
                            dlg.ListPrt.Add(Resource.WholeAdvancedPrt);
                        }
                        if (_step.AtlPrt != null && _step.AtlPrt.Atl.GetValidItemCount() > 0)
                        {
                            dlg.StepAdvancedPrt = _step.AtlPrt;
                            dlg.ListPrt.Add(Resource.StepAdvancedPrt);
                        }
                    }
                    dlg.ShowDialog();
                }
            }
            else if (subItem.Name.IndexOf(Resource.doubleClickModify) >= 0)
            {
                // A cell whose label contains the modify hint raises ResetBatteryMass. Without a
                // subscriber nothing happens, and the later branches are not tried either.
                if (ResetBatteryMass != null)
                {
                    ResetBatteryMass.Invoke(sender, e);
                    return;
                }
            }
            else if(subItem.Text == Resource.doubleClickDisplayRemark)
            {
                // Only the Melvofen and MSGN start modes split the remark; in other modes the
                // dialog gets an empty type and test ID and only the full remark.
                string strBatteryType = string.Empty;
                string strTestID = string.Empty;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.melvofen4S || _sysConfig.sysSet.StartModee == SystemSet.StartMode.melvofen9S)
                {
                    strBatteryType = LoadStepRemark_MELVOFEN(ref strTestID);
                }
                else if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.msgn)
                {
                    strBatteryType = LoadStepRemark_MSGN(ref strTestID);
                }
                // The dialog receives the split battery type and test ID when available, plus the
                // unsplit remark.
                ViewRemark dg = new ViewRemark(false);
                dg.SysConfig(_sysConfig);
                dg.strRemark = strBatteryType;
                dg.strTestID = strTestID;
                dg.strAllRemark = _step.Remark;
                dg.ShowDialog();
            }
            else if (subItem.Name.Contains(Resource.doubleClickDisplayRemark) &&
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.remarkView)
            {
                // In remarkView mode, a double-click on the remark label or its value cell matches
                // here through the Name set by RefreshDisplay. The dialog shows only the full
                // remark.
                ViewRemark dg = new ViewRemark(false);
                dg.SysConfig(_sysConfig);
                dg.strAllRemark = _step.Remark;
                dg.ShowDialog();
            }
        }
        /// <summary>
        /// Returns the remark's first space-separated token after the barcode-source tag has been
        /// rewritten. For example, "A B、C、D" returns "A" and sets project to "B" and test to "C、D".
        /// The ref arguments change only when the second token contains '、'.
        /// </summary>
        public string LoadStepRemark(ref string strProject, ref string strTest)
        {
            string strRemark = _step.Remark;
            try
            {
                //获取去数据源后剩余的备注信息
                strRemark = SplitInfoGetBarCodeSrc(_step.Remark);
                // String.Split always returns at least one element, so the first token is always
                // taken.
                string[] strRemarks = strRemark.Split(' ');
                if (strRemarks != null && strRemarks.Count() > 0)
                {
                    strRemark = strRemarks[0];
                }
                if (strRemarks != null && strRemarks.Count() > 1)
                {
                    string[] splits = strRemarks[1].Split('、');
                    if (splits != null && splits.Count() > 1)
                    {
                        strProject = splits[0];
                        // The test part is everything after the first '、', so any later '、'
                        // characters stay in it.
                        strTest = strRemarks[1].Substring(strRemarks[1].IndexOf("、") + 1);
                    }
                }
                return strRemark;
            }
            catch (Exception ex)
            {
                // On an exception, such as a null remark, the error is logged and whatever
                // strRemark held at that point is returned.
                LogFile.LogErr(string.Format("LoadStepRemak {0}", ex.ToString()));
                return strRemark;
            }
        }
        /// <summary>
        /// Splits the remark on '$'. For example, "X$Y$Z" returns "X" and sets the test ID to "Y",
        /// and "Z" is dropped. Without a '$', the whole remark is returned and the test ID is left
        /// as passed.
        /// </summary>
        public string LoadStepRemark_MELVOFEN(ref string strTestID)
        {
            string strRemark = _step.Remark;
            try
            {
                string[] strRemarks = strRemark.Split('$');
                if (strRemarks != null && strRemarks.Count() > 0)
                {
                    strRemark = strRemarks[0];
                }
                if (strRemarks != null && strRemarks.Count() > 1)
                {
                    strTestID = strRemarks[1];
                }
                return strRemark;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadStepRemark_MELVOFEN {0}", ex.ToString()));
                return strRemark;
            }
        }
        /// <summary>
        /// Same split as LoadStepRemark_MELVOFEN but on '_'. For example, "X_Y" returns "X" and
        /// sets the test ID to "Y".
        /// </summary>
        public string LoadStepRemark_MSGN(ref string strTestID)
        {
            string strRemark = _step.Remark;
            try
            {
                string[] strRemarks = strRemark.Split('_');
                if (strRemarks != null && strRemarks.Count() > 0)
                {
                    strRemark = strRemarks[0];
                }
                if (strRemarks != null && strRemarks.Count() > 1)
                {
                    strTestID = strRemarks[1];
                }
                return strRemark;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadStepRemark_MELVOFEN {0}", ex.ToString()));
                return strRemark;
            }
        }
        /// <summary>
        /// Replaces a "#BarCodeSrc&lt;n&gt;#" tag with the localized bar-source label followed by n
        /// parsed as an int. A value that does not parse becomes 0. Text without the tag is
        /// returned unchanged.
        /// </summary>
        public static string SplitInfoGetBarCodeSrc(string strInfo)
        {
            string strBarCode = strInfo;
            try
            {
                int postion = strInfo.IndexOf("#BarCodeSrc");
                if (-1 != postion)
                {
                    // Looks for the closing '#' after the tag. If there is none, addrEnd is −1,
                    // Substring throws, and the catch returns the input unchanged.
                    int addrEnd = strInfo.IndexOf('#', postion + 1);
                    int valueStart = postion + "#BarCodeSrc".Length;
                    string strOutput = strInfo.Substring(valueStart, addrEnd - valueStart);
                    int nbarcodeSrc = 0;
                    int.TryParse(strOutput, out nbarcodeSrc);
                    // Example with the tag first: "#BarCodeSrc3#rest" gives valueStart 11 and
                    // addrEnd 12, so the output is the bar-source label, then "3", then "rest".
                    if (postion == 0)
                    {
                        strBarCode = string.Format("{0}{1}{2}", Resource.BarSource, nbarcodeSrc, strInfo.Substring(addrEnd + 1));
                    }
                    else
                    {
                        // When the tag is not at the start, the one character before it is dropped
                        // as well. For example, "ab #BarCodeSrc2#xy" becomes "ab", then the
                        // bar-source label, then "2", then "xy".
                        strBarCode = string.Format("{0}{1}{2}{3}", strInfo.Substring(0, postion - 1), Resource.BarSource, nbarcodeSrc, strInfo.Substring(addrEnd + 1));
                    }
                }
                return strBarCode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SplitInfoGetBarCodeSrc()异常{0}", ex.ToString()));
                return strBarCode;
            }
        }
    }
}
