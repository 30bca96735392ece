/*
 * Keeps a local cache of server details and per-device GUIDs, versions and online state, fed by
 * network events from a Client that it creates against the loopback address, and sends a combined
 * version report upstream. OnNetMsg routes six event kinds to handlers, which fill _serverInfo or
 * update entries in _listDevInfo matched by server IP, port, device type and device ID. When the
 * UploadVersionInfo setting is on, device status changes and extended device info events call
 * UploadVersionInfo. That call restarts a 10-second one-shot timer, so a burst of events produces
 * a single upload. When the timer fires, a background thread resolves the user's public IP and
 * location, builds the report with GetAllVersion and posts it through UserDevInfoService, logging
 * the result.
 */
using Common;
using Common.BTSService;
using static Common.Nda.NdaDefine;
using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using Common.Version;

namespace SoftwareVersionUpdate.Helpers
{
    public class UploadVersionInfoHelper
    {
        /// <summary>
        /// Server-side facts filled in by OnGetSvrVersion and read by GetAllVersion for the
        /// report's server version entry.
        /// </summary>
        public class ServerInfo
        {
            public ServerInfo() { }

            public string SvrIP { get; set; } = "127.0.0.1";

            public int SvrPort { get; set; } = 8001;

            public ServerVersion SvrVersion { get; set; } = ServerVersion.BTS_2_0;

            public string SvrBuildVerison { get; set; } = string.Empty;

            public string SvrGuid { get; set; } = string.Empty;

            public string BasebordSerialNum { get; set; } = string.Empty;

            public string SysVer { get; set; } = string.Empty;

            public string ComputerName { get; set; } = string.Empty;
        }

        /// <summary>
        /// One cache entry per device, identified by SvrIP, SvrPort, DevType and DevID together;
        /// when an entry exists, GetAllVersion takes its DevGuid and DevVer in place of the values
        /// reported by the Client's device.
        /// </summary>
        public class DevInfo
        {
            public DevInfo() { }

            public string SvrIP { get; set; } = "127.0.0.1";

            public int SvrPort { get; set; } = 8001;

            public string DevIP { get; set; }

            public DevType.type DevType { get; set; }

            /// <summary>
            /// Only assigned for DVS devices, from the byte carried in the status event.
            /// </summary>
            public DevType.type RealDevType { get; set; }

            public ushort DevID { get; set; }

            public string DevGuid { get; set; }

            public string DevVer { get; set; }

            public bool IsOnline { get; set; }
        }

        /// <summary>
        /// Created in the constructor; its OnLineMsg events drive every cache update, and
        /// GetAllVersion enumerates its devices.
        /// </summary>
        private Client _client;
        /// <summary>
        /// Null while no upload is pending; created lazily by UploadVersionInfo and set back to
        /// null by its own Elapsed handler.
        /// </summary>
        private System.Timers.Timer _timerUploadVerInfo;

        private string _clientVersion { get; set; }
        private ServerInfo _serverInfo = new ServerInfo();
        /// <summary>
        /// Entries are only added by OnUpdateDevStatus through AddDev; the other handlers only
        /// update existing entries, so they change nothing for a device whose status event has not
        /// yet arrived.
        /// </summary>
        private List<DevInfo> _listDevInfo = new List<DevInfo>();

        private string _account = string.Empty;
        private string _userName = string.Empty;

        /// <summary>
        /// These four are filled by GetRealAddr and copied into every report; they stay empty until
        /// a lookup succeeds.
        /// </summary>
        private string _remoteIp = string.Empty;//用户IP
        private string _realLoacation = string.Empty;//用户地理位置
        private string _lng = string.Empty;//经度
        private string _lat = string.Empty;//纬度

        public UploadVersionInfoHelper(string clientVer = "")
        {
            _clientVersion = clientVer;
            _client = new Client("127.0.0.1", this, Common.Version.ClientVersion.BTS_2_0, true);
            // Every network notification from the client arrives through this handler, before any
            // upload can be triggered.
            _client.OnLineMsg += new NetMsg(OnNetMsg);
        }

        /// <summary>
        /// The outer switch lets through only the six event types handled here, and the inner
        /// switch picks the handler; all other event types are ignored.
        /// </summary>
        private void OnNetMsg(NetEvent e)
        {
            switch (e.MsgType)
            {
                case NetEvent.type.OnGetSvrVersion:
                case NetEvent.type.UpdateDevStatus:
                case NetEvent.type.UpdateChlMap:
                case NetEvent.type.OnGetZwjSnEx:
                case NetEvent.type.OnGetVersionInfo:
                case NetEvent.type.OnDevInfoPlus:
                    {
                        switch (e.MsgType)
                        {
                            case NetEvent.type.OnGetSvrVersion:
                                OnGetSvrVersion(e);
                                break;
                            case NetEvent.type.UpdateDevStatus:
                                OnUpdateDevStatus(e);
                                break;
                            case NetEvent.type.UpdateChlMap:
                                OnUpdateChlMap(e);
                                break;
                            case NetEvent.type.OnGetZwjSnEx:
                                OnGetZwjSnEx(e);
                                break;
                            case NetEvent.type.OnGetVersionInfo:
                                OnGetVersionInfo(e);
                                break;
                            case NetEvent.type.OnDevInfoPlus:
                                OnDevInfoPlus(e);
                                break;
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        private void OnGetSvrVersion(NetEvent e)
        {
            // Msg2 carries the server version enum and Msg3 the build string; both casts assume
            // the sender filled those slots for this event type.
            var svrVer = (ServerVersion)e.Msg2;
            var svrIpVerion = e.Msg3 as string;

            _serverInfo.SvrVersion = svrVer;
            _serverInfo.SvrBuildVerison = svrIpVerion;


            // The hardware and system identifiers are only copied when the event's sender is a
            // Client; otherwise the previous values remain.
            if (e.Client is Client client)
            {
                _serverInfo.SvrGuid = client.SvrGuid;
                _serverInfo.BasebordSerialNum = client.BasebordSerialNum;
                _serverInfo.SysVer = client.SysVer;
                _serverInfo.ComputerName = client.ComputerName;
            }

            var strRegKey = string.Format("{0}-{1}", e.SvrIP, 3306);
            if (svrVer >= ServerVersion.BTS_3_0)
            {
                MySqlHelper.DicCharSet[strRegKey] = "utf8";
            }
            else
            {
                MySqlHelper.DicCharSet[strRegKey] = "latin1";
            }
        }

        private void OnUpdateDevStatus(NetEvent e)
        {
            // Msg1 is the online flag for the device named by the event's type and ID.
            var bOnline = (bool)e.Msg1;
            var devInfo = LookForDev(e.SvrIP, e.Client.Port
                , (DevType.type)e.DevType, e.DevID);
            // This is the only place cache entries are created; AddDev parses the port string with
            // int.Parse, so a non-numeric port throws here.
            if (devInfo == null)
            {
                devInfo = AddDev(e.SvrIP, e.Client.Port
                    , (DevType.type)e.DevType, e.DevID);
            }
            devInfo.IsOnline = bOnline;
            // For DVS devices Msg2 holds the real device type as a byte, which is cast back to the
            // enum.
            if ((ushort)devInfo.DevType == (ushort)DevType.type.DVS)
            {
                devInfo.RealDevType = (DevType.type)(byte)e.Msg2;
            }

            // Each status change restarts the debounce countdown rather than uploading
            // immediately.
            if (SysSet.UpdateConfig.Instance.UploadVersionInfo)
            {
                UploadVersionInfo();
            }
        }

        private void OnUpdateChlMap(NetEvent e)
        {
            if (e.Client is Client client)
            {
                // Only device types at or above BTS_C7_21H2_S in enum order are handled; both the
                // Client's device and a cache entry must already exist.
                if ((DevType.type)e.DevType >= DevType.type.BTS_C7_21H2_S)
                {
                    var device = client.LookForDev((DevType.type)e.DevType, e.DevID);
                    var devInfo = LookForDev(e.SvrIP, e.Client.Port
                    , (DevType.type)e.DevType, e.DevID);
                    if (device != null && devInfo != null)
                    {
                        devInfo.DevIP = device.IP;
                        devInfo.DevGuid = device.ZwjGuid;

                        // Plus types read the version from DeviceInfo and other types from
                        // DeviceInfo83; if DevInfoPlus is not a TRespGetDeviceInfo, the IP and
                        // GUID are still updated but the version is not.
                        if (device.DevInfoPlus is SELNEVEX.TRespGetDeviceInfo respPlusDevInfo)
                        {
                            if (DevType.IsPlus(e.DevType))
                            {
                                devInfo.DevVer = StrChg.ByteToStr(respPlusDevInfo.DeviceInfo.SoftVersion.ToArray());
                            }
                            else
                            {
                                devInfo.DevVer = StrChg.ByteToStr(respPlusDevInfo.DeviceInfo83.SoftVersion.ToArray());
                            }
                        }
                    }
                }
            }
        }

        private void OnGetVersionInfo(NetEvent e)
        {
            // Only 4S normal devices are handled, and only when Msg4 is a uint result code equal
            // to zero; Msg1 is then cast to NdaVersionInfo to read btZwjVer.
            if (DevType.Is4SNormal(e.DevType) && e.Msg4 is uint && (uint)e.Msg4 == 0)
            {
                var devInfo = LookForDev(e.SvrIP, e.Client.Port
                                , (DevType.type)e.DevType, e.DevID);
                var info = (NdaVersionInfo)e.Msg1;

                if (devInfo != null)
                {
                    devInfo.DevVer = StrChg.ByteToStr(info.btZwjVer);
                }
            }
        }

        private void OnGetZwjSnEx(NetEvent e)
        {
            // Msg3 is the operation result; the GUID from Msg1 is stored only when it equals
            // EN_NDA_SUCCESSED and the device is already cached.
            if (e.Msg3 is uint)
            {
                NdaZwjSn zwjSn = (NdaZwjSn)e.Msg1;
                var newProto = (uint)e.Msg3;
                var devInfo = LookForDev(e.SvrIP, e.Client.Port
                                , (DevType.type)e.DevType, e.DevID);
                if ((NdaOpResult)newProto == NdaOpResult.EN_NDA_SUCCESSED && devInfo != null)
                {
                    devInfo.DevGuid = StrChg.BufToStr16(zwjSn.btGuid, false);
                }
            }
        }

        private void OnDevInfoPlus(NetEvent e)
        {
            //用于上传版本信息，不重新上传本地地址
            if (SysSet.UpdateConfig.Instance.UploadVersionInfo)
            {
                UploadVersionInfo();
            }
        }

        /// <summary>
        /// Returns at once after a location has been found, so the web lookup runs until one lookup
        /// succeeds and is then skipped. The public IP is requested only while it is empty. If the
        /// IP cannot be obtained, the location stays empty and the next upload tries again.
        /// Exceptions are logged and the upload continues with whatever fields are set.
        /// </summary>
        private void GetRealAddr()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(_realLoacation))
                {
                    return;
                }

                if (string.IsNullOrWhiteSpace(_remoteIp))
                {
                    var resultIpAddr = Common.BTSService.Services.UserDevInfoService.GetRemoteIP();

                    if (resultIpAddr != null && resultIpAddr.Success)
                    {
                        _remoteIp = resultIpAddr.Response;
                    }
                }

                if (string.IsNullOrWhiteSpace(_remoteIp))
                { 
                    return;
                }

                _realLoacation = Tools.GetRealAddrsByWeb(_remoteIp, out var lng, out var lat);
                _lng = lng;
                _lat = lat;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on the background thread started by the timer; it returns without uploading when
        /// GetAllVersion returns null or the PC serial is empty.
        /// </summary>
        private void uploadUserDevInfoThread()
        {
            try
            {
                BTS.RefreshLanguage(BTS.Language, null, true);

                GetRealAddr();

                var ver = this.GetAllVersion();
                if (ver == null)
                {
                    return;
                }

                if (string.IsNullOrEmpty(ver.PcInfo))
                    return;

                // The service response is serialized to JSON only so that it can be written to the
                // debug log.
                LogFile.LogDebug(Newtonsoft.Json.JsonConvert.SerializeObject(Common.BTSService.Services.UserDevInfoService.UploadUserDevInfo(ver)));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 上传当前用户所有设备的软硬件版本到服务器进行记录
        /// </summary>
        public void UploadVersionInfo()
        {
            try
            {
                if (this._timerUploadVerInfo == null)
                {
                    //为了应对 批量上线 操作，每轮网络数据处理完成后，过10秒执行一次动作。
                    this._timerUploadVerInfo = new System.Timers.Timer(10000);
                    // With AutoReset off the timer fires once per start, and the handler disposes
                    // of it.
                    this._timerUploadVerInfo.AutoReset = false;
                    this._timerUploadVerInfo.Elapsed += (object o, ElapsedEventArgs e) =>
                    {
                        this._timerUploadVerInfo.Stop();
                        this._timerUploadVerInfo.Close();
                        // Clearing the field makes the next UploadVersionInfo call create a fresh
                        // timer.
                        this._timerUploadVerInfo = null;

                        Thread thread = new Thread(this.uploadUserDevInfoThread);
                        thread.IsBackground = true;
                        thread.Start();
                    };
                }
                // Stop then Start restarts the full countdown, so every call within the window
                // postpones the upload; calls at 0 s, 4 s and 9 s lead to one upload at about 19
                // s.
                this._timerUploadVerInfo.Stop();
                this._timerUploadVerInfo.Start();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        public VersionInformation GetAllVersion()
        {
            try
            {
                var pcSnInfo = EncryptAndDecrypt.getDeviceSN();
                var localIp = EncryptAndDecrypt.getLocalIP().FirstOrDefault();

                // The returned report combines the PC serial and first local IP, the client and
                // server versions, one entry per online device with its sub-module versions, and
                // the user and location fields.
                if( _serverInfo == null) return null;

                var versionInfo = new VersionInformation();

                versionInfo.PcInfo = pcSnInfo;
                versionInfo.LocalIP = localIp;

                //BTS版本信息
                var btsVerion = new Common.BTSService.VersionBase();
                btsVerion.Ver = _clientVersion;
                versionInfo.BtsVer = btsVerion;

                //业务系统版本信息
                var btsServerVersion = new Common.BTSService.VersionBase();
                btsServerVersion.Ver = _serverInfo.SvrBuildVerison;
                // Remarks carry the server GUID obtained through Common.MySql for
                // _serverInfo.SvrIP.
                btsServerVersion.Remarks = global::Common.MySql.GetSvrGUID(_serverInfo.SvrIP, false);
                versionInfo.BtsSvrVer = btsServerVersion;

                versionInfo.ListZwjVer = new List<Common.BTSService.ZwjVersion>();

                // Devices reported offline by the Client are left out of the report.
                foreach (var ch in _client.LookForAllDev(DevType.type.ALL))
                {
                    if (ch.IsOnline)
                    {
                        var zwjVer = new  Common.BTSService.ZwjVersion();

                        zwjVer.DevType = ch.DevType.ToString();
                        zwjVer.Index = ch.DevID;
                        zwjVer.GUID = ch.ZwjGuid;
                        zwjVer.Ver = ch.ZwjVer;

                        // When a cache entry exists, its DevGuid and DevVer replace the Client's
                        // ZwjGuid and ZwjVer, even if those cached fields are still unset.
                        var devInfo = LookForDev(_client.SvrIP, _client.Port, ch.DevType, ch.DevID);
                        if (devInfo != null)
                        {
                            zwjVer.GUID = devInfo.DevGuid;
                            zwjVer.Ver = devInfo.DevVer;
                        }

                        zwjVer.ListXwj = new List<XwjVersion>();
                        // Each entry of DicXwjInfo becomes a sub-module record whose Index is the
                        // dictionary key.
                        foreach (KeyValuePair<int, Device.XwjInfo> kvPair in ch.DicXwjInfo)
                        {
                            zwjVer.ListXwj.Add(new XwjVersion { GUID = kvPair.Value.Guid, Index = kvPair.Key, Ver = kvPair.Value.Ver });
                        }

                        // Plus types add SMBus, GUI module and channel-mode records from
                        // DeviceInfo, while other types at or above BTS_C7_21H2_S add only
                        // channel-mode records from DeviceInfo83; Remarks marks the source of each
                        // record.
                        if (DevType.IsPlus(ch.DevType))
                        {
                            //SMBus小卡(SMBus类不会再增加了,特记)
                            if (ch.DevInfoPlus != null)
                            {
                                foreach (var item in (ch.DevInfoPlus as SELNEVEX.TRespGetDeviceInfo).DeviceInfo.SMBusXwjInfoList)
                                {
                                    zwjVer.ListXwj.Add(new XwjVersion { GUID = StrChg.BufToStr16(item.GuidNo.ToArray(), false), Index = (int)item.XwjNo, Ver = StrChg.ByteToStr(item.SoftVersion.ToArray()), Remarks = "SMBUS" });
                                }
                                //GUI Module小卡
                                foreach (var item in (ch.DevInfoPlus as SELNEVEX.TRespGetDeviceInfo).DeviceInfo.GUIModuleInfoList)
                                {
                                    zwjVer.ListXwj.Add(new XwjVersion { GUID = StrChg.BufToStr16(item.GuidNo.ToArray(), false), Index = (int)item.GUINo, Ver = StrChg.ByteToStr(item.SoftVersion.ToArray()), Remarks = "GUIModule" });
                                }
                                //通道工作模式
                                foreach (var item in (ch.DevInfoPlus as SELNEVEX.TRespGetDeviceInfo).DeviceInfo.ChlModeList)
                                {
                                    zwjVer.ListXwj.Add(new XwjVersion { GUID = StrChg.BufToStr16(item.GuidNo.ToArray(), false), Index = (int)item.RealChlID, Ver = StrChg.ByteToStr(item.SoftVersion.ToArray()), Remarks = "ChlMode" });
                                }
                            }
                        }
                        else if ((ushort)ch.DevType >= (ushort)DevType.type.BTS_C7_21H2_S)
                        {
                            if (ch.DevInfoPlus != null)
                            {
                                foreach (var item in (ch.DevInfoPlus as SELNEVEX.TRespGetDeviceInfo).DeviceInfo83.ChlModeList)
                                {
                                    zwjVer.ListXwj.Add(new XwjVersion { GUID = StrChg.BufToStr16(item.GuidNo.ToArray(), false), Index = (int)item.RealChlID, Ver = StrChg.ByteToStr(item.SoftVersion.ToArray()), Remarks = "ChlMode" });
                                }
                            }
                        }

                        versionInfo.ListZwjVer.Add(zwjVer);
                    }
                }

                // Account and user name come from UpDateUserInfo and stay empty strings until it
                // has been called.
                versionInfo.User = _account;
                versionInfo.UserName = _userName;

                versionInfo.RealLocation = _realLoacation;
                versionInfo.Lng = _lng;
                versionInfo.Lat = _lat;

                return versionInfo;
            }
            catch (Exception ex)
            {
                // Any failure while building the report yields null, and the upload thread then
                // skips sending.
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Linear search that returns the first match; the stored int port is compared as text, so
        /// "8001" matches 8001 but "08001" does not.
        /// </summary>
        private DevInfo LookForDev(string strIP, string strPort
            , DevType.type devType, ushort sDevID)
        {
            foreach (DevInfo info in _listDevInfo)
            {
                if ((info.DevType == devType) &&
                    (info.DevID == sDevID) &&
                    (info.SvrIP == strIP))
                {
                    if(info.SvrPort.ToString() == strPort)
                    {
                        return info;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Adds an entry without checking for duplicates, so callers check LookForDev first;
        /// int.Parse throws FormatException on a non-numeric port.
        /// </summary>
        private DevInfo AddDev(string strIP, string strPort
            , DevType.type devType, ushort sDevID)
        {
            var info = new DevInfo
            {
                SvrIP = strIP,
                SvrPort = int.Parse(strPort),
                DevType = devType,
                DevID = sDevID,
            };

            _listDevInfo.Add(info);

            return info;
        }

        /// <summary>
        /// Only stores the values for the next report; it does not start an upload itself.
        /// </summary>
        public void UpDateUserInfo(string account, string username)
        {
            this._account = account;
            this._userName = username;
        }
    }
}
