/*
 * Holds the state of one entry in a DevComponents AdvTree and turns it into the node's Name, Text,
 * Tooltip, image and background style. The entry can be a server, fixture, device type, device,
 * abnormal device, task or channel. Callers fill in properties such as server address and version,
 * health flags, disk figures, device IDs, the channel list and the online flag, then call Refresh.
 * Refresh runs RefreshText and then RefreshImages, and NodeType decides which fields make up the
 * Name key and the label. Images are looked up by key in the ImageList given through imageList.
 * _currImageName and _showedUpdate remember what is already shown, so ImageIndex and Style are
 * reassigned only when they change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BTS.Properties;
using Steps;
using Common.Resource;
using Common;

namespace BTS
{
    public class NodeEx : DevComponents.AdvTree.Node
    {
        /// <summary>
        /// Reasons a device is shown as an abnormal node. For every value except Undefine,
        /// RefreshText adds a matching tooltip line in the AbnormalDev branch.
        /// </summary>
        public enum AbnormalType
        {
            Undefine = 0,
            DevTypeTooOld = 1,
            DevTypeTooNew = 2,
            DevIDRepeat = 3,
            GuidRepeat = 4,
        }
        /// <summary>
        /// Selects the branch that RefreshText and RefreshImages take. server, svr and client have
        /// the same value as service, so they all use the service branch. chl, all and any value
        /// without its own case fall into RefreshText's default, channel-style branch.
        /// </summary>
        public enum type 
        {
            service = 0,            
            fixture = 1,
            deviceType = 2,
            device = 3,            
            chl = 4,
            other = 5,
            otherWithImage = 6,
            AbnormalDev = 7,
            task = 8,
            // 服务器节点的其他叫法(同一值)
            server = service,
            svr = service,
            // 全部通道节点
            all = 9,
            // 自动线客户端(检测台)节点: 服务器节点(备注按服务器IP保存, 子节点为设备和库位)
            client = service
        }

        /// <summary>
        /// Picks the localized prefix that LugText puts in front of Remark when a label is built;
        /// _default adds no prefix.
        /// </summary>
        public enum LaugType
        {
            fixture = 0,
            location = 1,
            _default = 2
        }

        /// <summary>
        /// 本客户端所知的最新中位机版本; 在线的服务器低于它时提示升级
        /// </summary>
        private static readonly Common.Version.ServerVersion CurrentSvrVersion =
            System.Linq.Enumerable.Max((Common.Version.ServerVersion[])Enum.GetValues(typeof(Common.Version.ServerVersion)));

        /// <summary>
        /// True while the update background style is applied, so RefreshImages sets or clears Style
        /// only once per change of the update flags.
        /// </summary>
        private bool _showedUpdate = false;
        /// <summary>
        /// Nodes start as server nodes until a caller sets NodeType.
        /// </summary>
        private type _nodeType = type.service;
        private bool _allowExpand = true;
        public type NodeType
        {
            get { return _nodeType; }
            set { _nodeType = value; }
        }

        public bool AllowExpand
        {
            get
            {
                return _allowExpand;
            }
            set
            {
                _allowExpand = value;
            }
        }

        private string _svrIP = string.Empty;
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

        /// <summary>
        /// Default port. Is9s treats the port string "8002" as the other server kind, and the
        /// comparison is on the exact string.
        /// </summary>
        private string _port = "8001";
        public string Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }
        /// <summary>
        /// True when the port string is exactly "8002" or Common.DevType.Is9S accepts the raw
        /// _realDevType. The raw field is passed, not the RealDevType fallback. The result changes
        /// the server label suffix, which tooltip lines are built and which image is chosen.
        /// </summary>
        public bool Is9s
        {
            get
            {
                if (_port == "8002" || Common.DevType.Is9S(_realDevType))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Joins address and port with a colon; for example, SvrIP "host" with the default port
        /// gives "host:8001".
        /// </summary>
        public string SvrIPPort
        {
            get
            {
                return _svrIP + ":" + _port;
            }
        }

        private string _devIP = string.Empty;
        public string DevIP
        {
            get
            {
                return _devIP;
            }
            set
            {
                _devIP = value;
            }
        }

        private string _devGuid = string.Empty;
        public string DevGuid
        {
            get
            {
                return _devGuid;
            }
            set
            {
                _devGuid = value;
            }
        }

        private string _devVer = string.Empty;
        public string DevVer
        {
            get
            {
                return _devVer;
            }
            set
            {
                _devVer = value;
            }
        }

        /// <summary>
        /// When either of these flags is true, the node is marked as having an update: RefreshText
        /// pads the text and adds a tooltip line, and RefreshImages sets a background image.
        /// </summary>
        public bool MidDevUpdate { get; set; }
        public bool LowDevUpdate { get; set; }

        /// <summary>
        /// Server version used until one is reported. It is compared with CurrentSvrVersion, and
        /// any lower value gives online servers that are not Is9s the upgrade hint and the "Forbit"
        /// image.
        /// </summary>
        private Common.Version.ServerVersion _svrVersion = (Common.Version.ServerVersion)1872;
        public Common.Version.ServerVersion SvrVersion
        {
            get
            {
                return _svrVersion;
            }
            set
            {
                _svrVersion = value;
            }
        }

        private string _svrBuildVer = string.Empty;
        public string SvrBuildVer
        {
            get
            {
                return _svrBuildVer;
            }
            set
            {
                _svrBuildVer = value;
            }
        }

        /// <summary>
        /// Server health code. RefreshText and RefreshImages treat any nonzero value as a warning,
        /// as they do for the memory, thread and MySQL codes below.
        /// </summary>
        private int _svrDiskStatus = 0;
        public int SvrDisStatus
        {
            get
            {
                return _svrDiskStatus;
            }
            set
            {
                _svrDiskStatus = value;
            }
        }

        private int _svrMemoryStatus = 0;
        public int SvrMemoryStatus
        {
            get
            {
                return _svrMemoryStatus;
            }
            set
            {
                _svrMemoryStatus = value;
            }
        }

        private int _svrThreadStatus = 0;
        public int SvrThreadStatus
        {
            get
            {
                return _svrThreadStatus;
            }
            set
            {
                _svrThreadStatus = value;
            }
        }

        private int _svrMysqlStatus = 0;
        public int SvrMysqlStatus
        {
            get
            {
                return _svrMysqlStatus;
            }
            set
            {
                _svrMysqlStatus = value;
            }
        }

        /// <summary>
        /// Backup data root. Its tooltip line is added only when it is not blank and differs from
        /// NdcRoot.
        /// </summary>
        private string _dbRoot = string.Empty;
        public string DbRoot
        {
            get
            {
                return _dbRoot;
            }
            set
            {
                _dbRoot = value;
            }
        }

        /// <summary>
        /// Sizes in megabytes as GetDiskSize reads them, for the DbRoot volume. The Ndc pair below
        /// holds the same for NdcRoot.
        /// </summary>
        private int _dbTotalDisk = 0;
        public int DbTotalDisk
        {
            get
            {
                return _dbTotalDisk;
            }
            set
            {
                _dbTotalDisk = value;
            }
        }

        private int _dbFreeDisk = 0;
        public int DbFreeDisk
        {
            get
            {
                return _dbFreeDisk;
            }
            set
            {
                _dbFreeDisk = value;
            }
        }

        /// <summary>
        /// Current data root shown on server tooltips. A blank value drops the whole line,
        /// including its disk sizes.
        /// </summary>
        private string _ndcRoot = string.Empty;
        public string NdcRoot
        {
            get
            {
                return _ndcRoot;
            }
            set
            {
                _ndcRoot = value;
            }
        }

        private int _ndcTotalDisk = 0;
        public int NdcTotalDisk
        {
            get
            {
                return _ndcTotalDisk;
            }
            set
            {
                _ndcTotalDisk = value;
            }
        }

        private int _ndcFreeDisk = 0;
        public int NdcFreeDisk
        {
            get
            {
                return _ndcFreeDisk;
            }
            set
            {
                _ndcFreeDisk = value;
            }
        }

        /// <summary>
        /// Fixture number used in the fixture Name key and in the default fixture label.
        /// </summary>
        private int _fixtureID = 0;
        public int FixtureID
        {
            get
            {
                return _fixtureID;
            }
            set
            {
                _fixtureID = value; 
            }
        }

        /// <summary>
        /// Appended after the LugText prefix to form the custom label. On fixture nodes, a Remark
        /// of exactly "enable" (case-sensitive) empties the text.
        /// </summary>
        public string Remark { get; set; }


        private Common.DevType.type _deviceType = Common.DevType.type.unknown;
        public Common.DevType.type DeviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                _deviceType = value;
            }
        }
        private Common.DevType.type _realDevType = Common.DevType.type.unknown;      

        /// <summary>
        /// Falls back to DeviceType while no real type has been set; for example, if DeviceType is
        /// set and _realDevType is still unknown, it returns DeviceType.
        /// </summary>
        public Common.DevType.type RealDevType
        {
            get
            {
                if (_realDevType == Common.DevType.type.unknown)
                {
                    return DeviceType;
                }
                return _realDevType;
            }
            set
            {
                _realDevType = value;
            }
        }

        /// <summary>
        /// Device number in the device, abnormal-device and channel Name keys. The ushort limits it
        /// to 0 through 65535.
        /// </summary>
        private ushort _devID = 0;
        public ushort DevID
        {
            get
            {
                return _devID;
            }
            set
            {
                _devID = value;
            }
        }

        /// <summary>
        /// Chooses between the online and offline image sets. For online server tooltips it also
        /// gates the upgrade hint.
        /// </summary>
        private bool _isOnline = false;
        public bool IsOnline
        {
            get
            {
                return _isOnline;
            }
            set
            {
                _isOnline = value;
            }
        }
        private bool _isOnlinecopy = false;
        public bool IsOnlinecopy
        {
            get
            {
                return _isOnlinecopy;
            }
            set
            {
                _isOnlinecopy = value;
            }
        }
        private bool _enableMarkType = false;
        public bool EnableMarkType
        {
            get
            {
                return _enableMarkType;
            }
            set
            {
                _enableMarkType = value;
            }
        }

        /// <summary>
        /// Channel shown by channel-style nodes in RefreshText's default branch; its UnitID and
        /// ChlID go into the Name key and the label.
        /// </summary>
        private Common.Channel _chl = new Common.Channel();
        public Common.Channel Chl
        {
            get
            {
                return _chl;
            }
            set
            {
                _chl = value;
            }
        }

        /// <summary>
        /// Channels under a device or fixture. RefreshImages scans their online and work states to
        /// choose the status image.
        /// </summary>
        private List<Common.Channel> _listChl = new List<Common.Channel>();
        public List<Common.Channel> ListChl
        {
            get
            {
                return _listChl;
            }
            set
            {
                _listChl = value;
            }
        }

        /// <summary>
        /// Public selector for the label prefix; it stays _default unless a caller changes it.
        /// </summary>
        public LaugType _laugtype = LaugType._default;
        /// <summary>
        /// Maps the prefix kind to a localized resource string. _default gives an empty string, so
        /// the label is just Remark.
        /// </summary>
        private string LugText(LaugType temp)
        {
            switch (temp)
            {
                case LaugType.fixture:
                    return Common.Resource.Resource.fixture;
                case LaugType.location:
                    return Common.Resource.Resource.Location;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Write-only. It replaces the empty ImageList created with the node; setting it to null
        /// makes RefreshImages return without changing the image or the update style.
        /// </summary>
        public ImageList imageList
        {
            set
            {
                _imageList = value;
            }
        }

        public object Value { get; set; }

        public string YAxis { get; set; }

        private ImageList _imageList = new ImageList();
        private string _currImageName = string.Empty;
        /// <summary>
        /// Shared by all nodes. Its parity makes the image of a node with a recovering channel
        /// alternate between "protected" and "empty" from one refresh to the next.
        /// </summary>
        public static int RefreshIndex { get; set; }

        private string _ComputerName = string.Empty;
        public string ComputerName
        {
            get
            {
                return _ComputerName;
            }
            set
            {
                _ComputerName = value;
            }
        }

        private string _OvenNum = string.Empty;
        public string OvenNum
        {
            get
            {
                return _OvenNum;
            }
            set
            {
                _OvenNum = value;
            }
        }

        /// <summary>
        /// Extra device status text, added as its own tooltip line when it is not blank.
        /// </summary>
        private string _zwjStatus = string.Empty;

        private bool _bCailTool = false;
        public bool IsCailTool
        {
            set
            {
                _bCailTool = value;
            }
            get
            {
                return _bCailTool;
            }
        }

        /// <summary>
        /// Part of the abnormal-device Name key, so abnormal entries with the same type and ID but
        /// different sockets get different names.
        /// </summary>
        private uint _socketID = 0;
        public uint SocketID
        {
            get
            {
                return _socketID;
            }
            set
            {
                _socketID = value;
            }
        }

        private AbnormalType _AbnormalType = AbnormalType.Undefine;
        public AbnormalType AbnormalTypee
        {
            get
            {
                return _AbnormalType;
            }
            set
            {
                _AbnormalType = value;
            }
        }

        public string ZwjStatus
        {
            get
            {
                return _zwjStatus;
            }
            set
            {
                _zwjStatus = value;
            }
        }


        /// <summary>
        /// Rebuilds text before images, because the update handling in RefreshImages looks at the
        /// text RefreshText produced. Any exception is logged, not rethrown; if the text step
        /// fails, the image step is skipped.
        /// </summary>
        public void Refresh()
        {
            try
            {
                RefreshText();
                RefreshImages();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Formats a size given in megabytes. Values up to 1024 are printed as is, so 512 becomes
        /// "512M"; 1536 / 1024 gives "1.5G"; 2097152 is 2048 G, which is over 1024, so it is
        /// divided again to give "2.0T". Zero and negative values take the first branch, for
        /// example "0M".
        /// </summary>
        string GetDiskSize(int nValue)
        {
            if (nValue <= 1024)
            {
                return nValue.ToString() + "M";
            }
            double flValue = nValue / 1024.0;
            if (flValue <= 1024)
            {
                return string.Format("{0:F1}G", flValue);
            }
            flValue = flValue / 1024;
            return string.Format("{0:F1}T", flValue);
        }

        /// <summary>
        /// Builds the custom label from the LugText prefix plus Remark and falls back to a per-type
        /// default when that is blank. It also sets base.Name to a key made of "service", the
        /// server address and, depending on the type, the device type, IDs and channel. Tooltips
        /// are rebuilt from scratch in each branch that sets them.
        /// </summary>
        private void RefreshText()
        {
            string labelTag = LugText(_laugtype) + Remark;
            switch (_nodeType)
            {
                case type.service:
                    {
                        {
                            base.Name = "service" + _svrIP;
                            if (string.IsNullOrWhiteSpace(labelTag))
                                base.Text = _svrIP;
                            else
                                base.Text = labelTag;
                            // For Is9s servers, the same end tag is appended to both the key and
                            // the label, so the two server kinds at one address get different
                            // names.
                            if (Is9s)
                            {
                                base.Name += Network.Client9.EndTag9s;
                                base.Text += Network.Client9.EndTag9s;
                            }
                            base.Tooltip = "IP:" + SvrIP;
                            // Is9s servers get only the build version line. The version check,
                            // health warnings and disk lines are built only for the other kind.
                            if (Is9s)
                            {
                                if (!string.IsNullOrWhiteSpace(SvrBuildVer))
                                    base.Tooltip += string.Format("\n{0}:{1}", Resource.ServerVersion, SvrBuildVer);
                            }
                            else
                            {
                                if (!string.IsNullOrWhiteSpace(SvrBuildVer))
                                    base.Tooltip += string.Format("\n{0}:{1}", Resource.ServerVersion, SvrBuildVer);
                                if (IsOnline)
                                {
                                    // The upgrade hint is shown only while the server is online,
                                    // even though SvrVersion keeps its last value when the server
                                    // goes offline.
                                    if (SvrVersion < CurrentSvrVersion)
                                        base.Tooltip += string.Format("\n{0}", Resource.pleaseUpgradeSvr);
                                }
                                if (_svrDiskStatus != 0)
                                {
                                    base.Tooltip += "\n" + Resource.svrDiskWarn;
                                }
                                if (_svrMemoryStatus != 0)
                                {
                                    base.Tooltip += "\n" + Resource.svrMemoryWarn;
                                }
                                if (_svrThreadStatus != 0)
                                {
                                    base.Tooltip += "\n" + Resource.svrThreadWarn;
                                }
                                if (_svrMysqlStatus != 0)
                                {
                                    base.Tooltip += "\n" + Resource.svrMysqlWarn;
                                }
                                // Data root line with sizes; for example, totals of 2048 and 512
                                // give "2.0G" and "512M".
                                if (!string.IsNullOrWhiteSpace(_ndcRoot))
                                {
                                    string str = string.Format(
                                        "\n{0}:{1} {2}:{3} {4}:{5}",
                                        Resource.currDataRoot, _ndcRoot,
                                        Resource.diskTotal, GetDiskSize(_ndcTotalDisk),
                                        Resource.diskFree, GetDiskSize(_ndcFreeDisk));
                                    base.Tooltip += str;
                                }
                                // Skipped when the backup root is the same path as the data root,
                                // so the same volume is not listed twice.
                                if (!string.IsNullOrWhiteSpace(_dbRoot) && !string.Equals(_ndcRoot, _dbRoot))
                                {
                                    string str = string.Format(
                                        "\n{0}:{1} {2}:{3} {4}:{5}",
                                        Resource.backupDataRoot, _dbRoot,
                                        Resource.diskTotal, GetDiskSize(_dbTotalDisk),
                                        Resource.diskFree, GetDiskSize(_dbFreeDisk));
                                    base.Tooltip += str;
                                }
                            }
                        }
                    }
                    break;
                case type.fixture:
                    // A Remark of exactly "enable" gives the fixture empty text and skips building
                    // the Name key, leaving the key as it was.
                    if (string.Compare(this.Remark, "enable") == 0)
                    {
                        base.Text = string.Empty;
                        break;
                    }
                    base.Name = "fixture" + _fixtureID.ToString();
                    // With no custom label the text is OvenNum followed by the fixture ID, for
                    // example an empty OvenNum and ID 3 give "3". With a label but no OvenNum the
                    // label is used, and when both exist OvenNum alone is shown.
                    if (string.IsNullOrWhiteSpace(labelTag))
                        base.Text = _OvenNum + string.Format("{0}", _fixtureID);
                    else if (string.IsNullOrWhiteSpace(_OvenNum))
                        base.Text = string.Format("{0}", labelTag);
                    else
                        base.Text = _OvenNum;
                    break;
                case type.deviceType:
                    // The device-type key is the server key extended by "devtype" and the type
                    // text; the label is that text alone.
                    base.Name = "service" + _svrIP + "devtype" + Common.DevType.Text(_deviceType);
                    base.Text = Common.DevType.Text(_deviceType);
                    break;
                case type.device:
                    {
                        // Extends the device-type key with "devid" and the ID. The default label
                        // is ComputerName followed by the ID.
                        base.Name = "service" + _svrIP + "devtype" + Common.DevType.Text(_deviceType) + "devid" + _devID.ToString();
                        if (string.IsNullOrWhiteSpace(labelTag))
                            base.Text = _ComputerName + _devID.ToString();
                        else
                            base.Text = labelTag;
                        if (this._bCailTool)
                        {
                            base.Text += string.Format("[{0}]", Resource.Tooling);
                        }
                        // A version string that starts with "4S_N." gets the "[Can/Uart-Net]" tag
                        // appended to the label.
                        if (DevVer.IndexOf("4S_N.") == 0)
                        {
                            base.Text += "[Can/Uart-Net]";
                        }
                        base.Tooltip = string.Format("{0}:{1}", Resource.devType, _deviceType);
                        // When DeviceType has the value 0xFF, the tooltip also lists _realDevType.
                        // The raw field is printed here, so an unset value shows as unknown.
                        if (DeviceType == (Common.DevType.type)0xFF)
                            base.Tooltip += string.Format("\n{0}:{1}", Resource.realDevType, _realDevType);
                        base.Tooltip += string.Format("\n{0}:{1}", Resource.devID, _devID);
                        if (!string.IsNullOrWhiteSpace(DevIP))
                            base.Tooltip += "\nIP:" + DevIP;
                        if (!string.IsNullOrWhiteSpace(DevGuid))
                        {
                            // The same GUID value is labelled NUID for Is9s nodes and GUID for the
                            // others.
                            if (Is9s)
                                base.Tooltip += "\nNUID:" + DevGuid;
                            else
                                base.Tooltip += "\nGUID:" + DevGuid;
                        }
                        if (!string.IsNullOrWhiteSpace(DevVer))
                            base.Tooltip += "\n" + Resource.ZwjVersion + ":" + DevVer;
                        if (!string.IsNullOrWhiteSpace(ZwjStatus))
                            base.Tooltip += "\n" + ZwjStatus;

                        // With an update pending, two spaces are appended; RefreshImages checks
                        // for them so it does not pad again. Otherwise TrimEnd removes that
                        // padding, along with any other trailing whitespace in the label.
                        if (MidDevUpdate || LowDevUpdate)
                        {
                            base.Text += "  ";
                            base.Tooltip += "\n" + Resource.devHasUpdate;
                        }
                        else
                        {
                            base.Text = base.Text.TrimEnd();
                        }
                        break;
                    }
                case type.AbnormalDev:
                    {
                        // The key adds "socketid" to the device key. The text is only the device
                        // ID, and custom labels are not used for abnormal devices.
                        base.Name = "service" + _svrIP +
                            "devtype" + Common.DevType.Text(_deviceType) +
                            "devid" + _devID.ToString() +
                            "socketid" + _socketID.ToString();
                        base.Text = _devID.ToString();
                        base.Tooltip = string.Format("{0}:{1}", Resource.devType, _deviceType);
                        base.Tooltip += string.Format("\n{0}:{1}", Resource.devID, _devID);
                        if (!string.IsNullOrWhiteSpace(DevIP))
                            base.Tooltip += "\nIP:" + DevIP;
                        if (!string.IsNullOrWhiteSpace(DevGuid))
                            base.Tooltip += "\nGUID:" + DevGuid;
                        // Undefine, or any other unlisted value, adds no extra line.
                        switch (_AbnormalType)
                        {
                            case AbnormalType.DevTypeTooNew:
                                base.Tooltip += "\n" + Resource.pleaseUpgradeSvr;
                                break;
                            case AbnormalType.DevTypeTooOld:
                                base.Tooltip += "\n" + Resource.notSupportDevType;
                                break;
                            case AbnormalType.DevIDRepeat:
                                base.Tooltip += "\n" + Resource.DevIDRepeat;
                                break;
                            case AbnormalType.GuidRepeat:
                                base.Tooltip += "\n" + Resource.guidRepeat;
                                break;
                        }
                    }
                    break;
                // For these two types RefreshText sets no Name, Text or Tooltip; whatever the
                // caller set is kept.
                case type.other:
                    break;
                case type.otherWithImage:
                    break;
                case type.task:
                    // Task nodes always show the fixed "all channels" caption.
                    base.Text = "全部通道";
                    break;
                // Covers chl, all and any other unlisted type. The key ends with the unit and
                // channel IDs. The default text is "unit-channel", for example "2-5", and the
                // tooltip is "type-device-unit-channel".
                default:
                    {
                        base.Name = "service" + _svrIP +
                        "devtype" + Common.DevType.Text(_deviceType) +
                        "devid" + _devID.ToString() +
                        "unit" + _chl.UnitID.ToString() +
                        "chlID" + _chl.ChlID.ToString();
                        if (string.IsNullOrWhiteSpace(labelTag))
                        {
                            base.Text = string.Format("{0}-{1}",
                                _chl.UnitID,
                                _chl.ChlID);
                        }
                        else
                            base.Text = labelTag;
                        base.Tooltip = string.Format("{0}-{1}-{2}-{3}",
                            _deviceType, _devID, _chl.UnitID, _chl.ChlID);
                    }
                    break;
            }
        }

        /// <summary>
        /// Picks an image key from the node type, the online flag, the expansion state, the child
        /// count and, for devices and fixtures, the channel states. The key is mapped to an index
        /// in _imageList, and the update background style is applied or removed.
        /// </summary>
        public void RefreshImages()
        {
            if (_imageList == null)
                return;
            // Stays empty for type.other. Because _currImageName also starts empty, an "other"
            // node never has its ImageIndex changed here.
            string _nextImageName = string.Empty;
            // otherWithImage nodes ignore the online flag: "onlineOpen" only when they have
            // children and are expanded, otherwise "onlineClose".
            if (_nodeType == type.otherWithImage)
            {
                if (base.Nodes.Count > 0)
                {
                    if (base.Expanded)
                        _nextImageName = "onlineOpen";
                    else
                        _nextImageName = "onlineClose";
                }
                else
                    _nextImageName = "onlineClose";
            }
            else if (_nodeType != type.other)
            {
                // Task nodes always use "onlineClose", whatever their online or expansion state.
                if (_nodeType == type.task)
                {
                    _nextImageName = "onlineClose";
                }
                else if (_isOnline)
                {
                    // Online devices and fixtures show the highest-ranked channel state: recover,
                    // then analyse, then running, then stop or test end, then finish, then the
                    // plain open or closed image.
                    if (_nodeType == type.device || _nodeType == type.fixture)
                    {
                        bool bDataRecover = false;
                        bool bDataReport = false;
                        bool bDataRunning = false;
                        bool bDataWaiting = false;
                        bool bDataFinish = false;
                        // bAllStop stays true unless some channel is online. bDataFinish starts
                        // true only when channels exist and is cleared by any online channel in
                        // one of the four states. "finish" therefore needs at least one online
                        // channel with none of them recovering, analysing, running, stopped or
                        // ended; for example, one offline channel plus one online channel in
                        // another work type.
                        bool bAllStop = true;
                        if (ListChl.Count > 0)
                        {
                            bDataFinish = true;
                            foreach (var chl in ListChl)
                            {
                                if (chl.IsOnline)
                                {
                                    bAllStop = false;
                                }
                                if (chl.IsOnline)
                                {
                                    if (chl.WorkTypee == Common.WorkType.type.Recover)
                                    {
                                        bDataRecover = true;
                                        bDataFinish = false;
                                    }
                                    else if (chl.WorkTypee == Common.WorkType.type.Analyse ||
                                             chl.WorkTypee == Common.WorkType.type.AnalyseOnly)
                                    {
                                        bDataReport = true;
                                        bDataFinish = false;
                                    }
                                    else if (chl.IsRunning)
                                    {
                                        bDataRunning = true;
                                        bDataFinish = false;
                                    }
                                    else if (chl.WorkTypee == Common.WorkType.type.Stop ||
                                            chl.WorkTypee == Common.WorkType.type.TestEnd)
                                    {
                                        bDataWaiting = true;
                                        bDataFinish = false;
                                    }
                                }
                            }
                        }
                        if (bDataRecover)
                        {
                            // Even RefreshIndex gives "protected" and odd gives "empty", so
                            // repeated refreshes make a recovering node blink.
                            if (RefreshIndex % 2 == 0)
                                _nextImageName = "protected";
                            else
                                _nextImageName = "empty";
                        }
                        else if (bDataReport)
                        {
                            _nextImageName = "protected";
                        }
                        else if (bDataRunning)
                        {
                            _nextImageName = "running";
                        }
                        else if (bDataWaiting)
                        {
                            _nextImageName = "stop";
                        }
                        else if (bDataFinish && !bAllStop)
                        {
                            _nextImageName = "finish";
                        }
                        else
                        {
                            // No channel state applies: "onlineOpen" only when the node has
                            // children and is expanded, otherwise "onlineClose".
                            if (base.Nodes.Count > 0)
                            {
                                if (base.Expanded)
                                    _nextImageName = "onlineOpen";
                                else
                                    _nextImageName = "onlineClose";
                            }
                            else
                                _nextImageName = "onlineClose";
                        }

                    }
                    else if (this.NodeType == type.service)
                    {
                        // Is9s servers skip the version and health checks and show only the open
                        // or closed image by expansion state.
                        if (Is9s)
                        {
                            if (base.Expanded)
                            {
                                _nextImageName = "onlineOpen";
                            }
                            else
                                _nextImageName = "onlineClose";
                        }
                        else
                        {
                            // An outdated version takes precedence over health warnings; any
                            // nonzero health code then gives "warning".
                            if (SvrVersion < CurrentSvrVersion)
                                _nextImageName = "Forbit";
                            else if (this._svrDiskStatus != 0 || this._svrMemoryStatus != 0 ||
                                this._svrThreadStatus != 0 || this._svrMysqlStatus != 0)
                                _nextImageName = "warning";
                            else
                            {
                                if (base.Expanded)
                                {
                                    _nextImageName = "onlineOpen";
                                }
                                else
                                    _nextImageName = "onlineClose";
                            }
                        }
                    }
                    else if (this.NodeType == type.AbnormalDev)
                    {
                        _nextImageName = "Forbit";
                    }
                    else
                    {
                        if (base.Expanded)
                        {
                            _nextImageName = "onlineOpen";
                        }
                        else
                            _nextImageName = "onlineClose";
                    }
                }
                else
                {
                    // Offline devices and fixtures with children use the open or closed variants;
                    // without children they use the plain "offline" image.
                    if (_nodeType == type.device || _nodeType == type.fixture)
                    {
                        if (base.Nodes.Count > 0)
                        {
                            if (base.Expanded)
                                _nextImageName = "offlineOpen";
                            else
                                _nextImageName = "offlineClose";
                        }
                        else
                            _nextImageName = "offline";
                    }
                    else if (this.NodeType == type.AbnormalDev)
                    {
                        _nextImageName = "ForbitOffline";
                    }
                    else
                    {
                        if (base.Expanded)
                        {
                            _nextImageName = "offlineOpen";
                        }
                        else
                            _nextImageName = "offlineClose";
                    }
                }
            }

            // Reassigns ImageIndex only when the key changed. A key not found in the list gives
            // -1, and it is still recorded as current, so -1 is not set again until the key
            // changes.
            if (_currImageName != _nextImageName)
            {
                if (_imageList.Images.ContainsKey(_nextImageName))
                    base.ImageIndex = _imageList.Images.IndexOfKey(_nextImageName);
                else
                    base.ImageIndex = -1;
                _currImageName = _nextImageName;
            }
            // The style is set once when an update flag becomes true and reset to null once when
            // both are false. Either way the node's whole Style object is replaced.
            if (MidDevUpdate || LowDevUpdate)
            {
                if (!_showedUpdate)
                {
                    // Pads only if RefreshText has not already, so the label does not keep
                    // growing.
                    if (!base.Text.EndsWith("  "))
                    {
                        base.Text += "  ";
                    }
                    base.Style = new DevComponents.DotNetBar.ElementStyle()
                    {
                        BackgroundImage = Properties.Resources.dev_Update,
                        BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.BottomRight
                    };
                    _showedUpdate = true;
                }
            }
            else
            {
                if (_showedUpdate)
                {
                    base.Style = null;
                    _showedUpdate = false;
                }
            }
        }
    }
}
