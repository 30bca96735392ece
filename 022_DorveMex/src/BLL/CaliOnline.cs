/*
 * Brings calibration devices online and fills the shared calibration config with what is
 * reachable. For each client it may first point unlisted devices' server address at this machine,
 * then clears and re-pings the external instruments in the background, probes the ammeter, and
 * runs Online_Dev on each eligible device. Online_Dev checks work state and occupancy, connects
 * each box, reads its base info and then the detail that matches the box type. In production mode,
 * main and aux boxes then fetch a work order and language from a remote service, switch language
 * if needed and upload the outcome, while tool boxes fetch tool and shunt assets. Results leave
 * through the Action callbacks and the lists on CaliSystemConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;

using Common;
using Network;
using ZwjList;
using System.IO;
using System.Threading;
using Common.Cail;
using Common.Resource;
using DorveMex.Methods;
using RestSharp;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Common.Cali;

namespace DorveMex.BLL
{
    public class CaliOnline
    {
        /// <summary>
        /// Picks which OK list in _configCali a successful ping is added to. IsPingIpOK handles all
        /// three members. PingPeripheral handles only multimeter and TempInstrument and throws for
        /// anything else.
        /// </summary>
        public enum ExternalInstrumentType
        {
            multimeter,
            TempInstrument,
            Tool//IGBT工装
        }

        /// <summary>
        /// Clients handed in by the caller. Each online pass walks them in order, the same list is
        /// given to CaliFunction, and Online_Dev looks up a device's box list by server IP among
        /// them.
        /// </summary>
        private List<Client> _listClient;
        /// <summary>
        /// All device protocol queries (work state, connect, ranges, segments, language, channel
        /// adjust mode) go through this single instance, which is built in the constructor from the
        /// same client list.
        /// </summary>
        private CaliFunction _caliFunction;
        /// <summary>
        /// True only while StartOnline_AllDev or StartOnline_AllDev_WX is running, because each
        /// sets it on entry and clears it in finally. The setter writes the field with no other
        /// effect, so an outside write does not stop a running pass.
        /// </summary>
        public bool bOnlineState
        {
            get { return _bOnlineState; }
            set
            {
                _bOnlineState=value;
            }
        }
        /// <summary>
        /// Rewrites a device's server address. It is created with a 1000 ms timeout, and its result
        /// is used only for the summary message in monitor mode.
        /// </summary>
        private MServerIP _mServerIP;//执行修改下位机服务器IP指定

        private bool _bOnlineState;//上线状态控制

        /// <summary>
        /// Shared configuration. This class clears and refills its OK-instrument lists and, in
        /// StartOnline_AllDev_WX, its listZwjIP, so other readers of the same config see these
        /// changes.
        /// </summary>
        private CaliSystemConfig _configCali;

        /// <summary>
        /// Receives every LogHit and LogErr message. When it is null, those messages are dropped.
        /// Failures inside the network methods go to LogNC instead.
        /// </summary>
        public System.Action<string> actLogEvent;
        /// <summary>
        /// Receives the multi-line summary of server-address rewrites built in monitor mode, once
        /// per client that had at least one rewrite.
        /// </summary>
        public System.Action<string> actMessageBox;

        /// <summary>
        /// Set together with _isQuality by UpdateERPInfo.
        /// </summary>
        private string _ERPToken = "";
        private bool _isQuality;

        /// <summary>
        /// 从BI系统获取工装以及关联的分流器资产信息
        /// 工装Key为GUID
        /// 分流器列表Key为工装GUID
        /// </summary>
        public System.Action<Dictionary<string, AssetsDetailModel>, Dictionary<string, List<ShuntAssetDatas>>> actdicToolAssetInfo;
        public System.Action<Dictionary<string, AssetsDetailModel>> actdicMutiMeterAssetInfo;
        /// <summary>
        /// Invoked after each main or aux box lookup with the whole _dicBoxWOandLang. Subscribers
        /// therefore receive the live shared dictionary, including entries from earlier boxes and
        /// passes.
        /// </summary>
        public System.Action<Dictionary<CailBox, WOAndeLangBind>> actdicXWJWOandLang;
        /// <summary>
        /// 下位机量程信息,箱号为Key，数组表示为各个量程值
        /// </summary>
        public System.Action<Dictionary<int,double>> actdicCurrRanges;
        /// <summary>
        /// 下位机修改语言结果
        /// </summary>
        public System.Action<Dictionary<string, bool>> actdicXWJLangIsTrue;
        /// <summary>
        /// Work-order and language binding keyed by the box GUID as a hex string with no dashes.
        /// GetWOAndLanguageByGUID overwrites an entry on each lookup, and the language switch reads
        /// it back.
        /// </summary>
        private Dictionary<string, WOAndeLangBind> _dicXWJWOandLang = new Dictionary<string, WOAndeLangBind>();
        /// <summary>
        /// The same binding keyed by the box object. findSerialNumber checks this: a box that has
        /// an entry keeps the work order as its SerialNumber instead of the saved serial.
        /// </summary>
        private Dictionary<CailBox, WOAndeLangBind> _dicBoxWOandLang = new Dictionary<CailBox, WOAndeLangBind>();
        /// <summary>
        /// Per-GUID language outcome. GetXWJWOAndToolAsset resets it to false before each lookup.
        /// It becomes true when the device already has the requested language or the switch
        /// succeeds, and XWJModifyLangResult_Upload sends it as switchStatus.
        /// </summary>
        private Dictionary<string, bool> _dicXWJLangIsTrue = new Dictionary<string, bool>();
        public Dictionary<string,WOAndeLangBind> DicXWJWOandLang
        {
            get{return _dicXWJWOandLang;}
            set { _dicXWJWOandLang = value;}
        }
        public Dictionary<string, bool> DicXWJLangIsTrue
        {
            get { return _dicXWJLangIsTrue; }
            set { _dicXWJLangIsTrue = value; }
        }
        public CaliOnline(List<Client> listClient, CaliSystemConfig configCali)
        {
            _listClient = listClient;
            _configCali = configCali;
            _caliFunction = new CaliFunction(_listClient,-1);
            _mServerIP = new MServerIP();
            _mServerIP.millisecondsTimeout = 1000;
            // Delegates are immutable, so this captures whatever handlers actLogEvent holds at
            // construction. A handler assigned to actLogEvent afterwards is not seen by
            // _mServerIP.
            _mServerIP.actLog += actLogEvent;
        }

        public void LogHit(string str)
        {
            if (null != actLogEvent)
            {
                actLogEvent(str);
            }
        }
        /// <summary>
        /// Sends to the same actLogEvent as LogHit, so subscribers cannot tell errors from progress
        /// by the channel.
        /// </summary>
        private void LogErr(string str)
        {
            if (null != actLogEvent)
            {
                actLogEvent(str);
            }
        }
        /// <summary>
        /// Static, so it is shared by every instance. It guards only the multimeter list add in the
        /// ping callback; the temperature and tool adds run without a lock.
        /// </summary>
        private static object _lockMultMeterIP = new object();//多用表ip锁
        /// <summary>
        /// Used in two ways: as the 500 ms ping timeout, and as the minimum time an online pass
        /// spends in its device loop before logging completion.
        /// </summary>
        const int nPintTimeout = 500;
        /// <summary>
        /// Returns at once. The ping runs on a thread-pool thread through the delegate's
        /// BeginInvoke, and the callback appends strIP to the list for the given type only when the
        /// reply is Success. A failed or throwing ping adds nothing and reports nothing, so an
        /// unreachable instrument simply stays out of the list.
        /// </summary>
        public void IsPingIpOK(string strIP, ExternalInstrumentType type)//用委托多线程ping ip
        {
            Func<bool> ping = () =>
            {
                try
                {
                    Ping p = new Ping();
                    PingReply pr = p.Send(strIP, nPintTimeout);
                    if (pr.Status == IPStatus.Success)
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    // Any exception from Ping, such as an unresolvable host name, counts as
                    // unreachable rather than escaping on the pool thread.
                    return false;
                }
            };
            AsyncCallback ar = (t) =>
            {
                // EndInvoke collects the lambda's bool. It cannot throw here because the lambda
                // catches everything itself.
                if (ping.EndInvoke(t))
                {
                    if (type == ExternalInstrumentType.multimeter)
                    {
                        lock (_lockMultMeterIP)
                        {
                            _configCali.listOKMultIP.Add(strIP);
                        }
                    }
                    else if (type == ExternalInstrumentType.TempInstrument)
                    {
                        _configCali.listOKTempIP.Add(strIP);
                    }
                    else if (type == ExternalInstrumentType.Tool)
                    {
                        _configCali.listOKIGBT_ToolIp.Add(strIP);
                    }
                }
            };
            ping.BeginInvoke(ar, null);
        }

        /// <summary>
        /// Does one online pass over every client. Any exception ends the pass for all remaining
        /// clients, is only logged through LogNC, and the finally block still clears _bOnlineState.
        /// </summary>
        public void StartOnline_AllDev()//启动上线
        {
            _bOnlineState = true;
            try
            {
                foreach (Client client in _listClient)
                {
                    // The device list is read before any server-address rewrite. It is read again
                    // only if at least one rewrite was attempted.
                    List<Device> listAllDev = client.LookForAllDev(DevType.type.IGBT_DEV);
                    // Monitor-server mode needs both flags. Only then are listed addresses missing
                    // from the found devices pointed at this machine.
                    if (_configCali.bMSeverIP && _configCali.bOnlySpeciZwjIP)//监控服务器模式
                    {
                        bool bexit = false;////用于判断是否有IP修改的标志
                        string sResult = Common.Resource.Resource.ModifyTheSpecifiedServiceIPToThisMachine + "\r\n";
                        foreach (string strIP in _configCali.listZwjIP)
                        {
                            // A listed address with no matching device gets a rewrite and a result
                            // line. Example: listZwjIP holds A and B and only A was found, so B is
                            // passed to ModifySerIp and one line for B is appended to sResult.
                            if (listAllDev.Where(f => f.IP == strIP).Count() <= 0)//listAllDev中无listZwjIP的下位机IP
                            {
                                //需要修改下位机的服务器IP为本机
                                bexit = true;
                                bool result = _mServerIP.ModifySerIp(strIP);
                                sResult += string.Format(Common.Resource.Resource2.DeviceIPModifyTheDesignatedServerToBeTheLocalIp, strIP, result ? Common.Resource.Resource.success : Common.Resource.Resource.failed) + "\r\n";
                            }
                        }
                        // The summary is shown before the device list is re-read, and the re-read
                        // happens once after all rewrites, not after each one.
                        if (bexit)
                        {
                            actMessageBox?.Invoke(sResult);
                            listAllDev = client.LookForAllDev(DevType.type.IGBT_DEV);
                        }
                    }
                    {
                        LogHit("ping IGBT工装IP");
                        // Each pass rebuilds the OK lists from scratch. Adds arrive asynchronously
                        // from IsPingIpOK, so the lists may still be filling while the rest of the
                        // pass runs.
                        _configCali.listOKIGBT_ToolIp.Clear();
                        foreach (string str in _configCali.listIGBT_ToolIp)
                        {
                            IsPingIpOK(str, ExternalInstrumentType.Tool);
                        }
                    }

                    {
                        LogHit("ping 温度仪IP");
                        _configCali.listOKTempIP.Clear();
                        foreach (string str in _configCali.listTempIP)
                        {
                            IsPingIpOK(str, ExternalInstrumentType.TempInstrument);
                        }
                    }

                    {
                        LogHit(Common.Resource.Resource.PingMultimeterIP);
                        _configCali.listOKMultIP.Clear();
                        foreach (string str in _configCali.listMultIP)//ping多用表IP
                        {
                            IsPingIpOK(str,ExternalInstrumentType.multimeter);
                        }
                    }

                    // The ammeter is probed only in JY and Detection modes. listOKDLBSerialPorts
                    // then holds either the TCP address or the serial port name, depending on
                    // IsTCPConnect_DLB.
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.JY ||
                        _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Detection)
                    {
                        _configCali.listOKDLBSerialPorts.Clear();
                        if (_configCali.IsTCPConnect_DLB)//TCP连接电流表
                        {
                            LogHit("Ping 电流表IP");
                            AmperMeterTCPHelper ITCP = new AmperMeterTCPHelper(_configCali);
                            if (!ITCP.Connect())
                            {
                                string sErr = string.Format(Common.Resource.Resource1.AmmeterConnectFailed, _configCali.IPAddr_DLB);
                                LogErr(sErr);
                            }
                            else
                            {
                                _configCali.listOKDLBSerialPorts.Add(_configCali.IPAddr_DLB);
                            }
                            // Stop runs whether or not Connect succeeded. The connection is only a
                            // reachability probe and is not kept.
                            ITCP.Stop();
                        }
                        else//串口连接电流表
                        {
                            LogHit(Common.Resource.Resource.ConnectAmeterSerialPort);
                            AmperemeterConnect IComm = new AmperemeterConnect(_configCali, "", "");//只是尝试连接
                            if (!IComm.Connect())
                            {
                                string sErrInfo = Common.Resource.Resource.AmeterSerialConnectFailed;
                                LogErr(sErrInfo);
                            }
                            else
                            {
                                _configCali.listOKDLBSerialPorts.Add(_configCali.SerialPort_DLB);
                            }
                            IComm.Stop();
                        }
                    }

                    DateTime dtTimeStart = DateTime.Now;
                    LogHit(Common.Resource.Resource.QueryAllDevicesOnlineStart);

                    // Box channel info on the client is cleared before the devices are brought
                    // online again in this pass.
                    client.RemoveCaliBoxChlInfo();
                    foreach (Device dev in listAllDev)
                    {
                        // Devices are skipped when their address is loopback or blank, when they
                        // are offline, or, in specified-address mode, when they are not listed.
                        if (dev.IP == "127.0.0.1"||string.IsNullOrWhiteSpace(dev.IP))
                        {
                            continue;
                        }
                        if (!dev.IsOnline)
                        {
                            continue;
                        }
                        if (_configCali.bOnlySpeciZwjIP && false ==
                                    _configCali.listZwjIP.Contains(dev.IP))
                        {
                            continue;//指定下位机IP模式下，筛选指定设备
                        }
                        Online_Dev(dev);
                    }

                    // Pads the device loop to at least nPintTimeout. Example: the loop takes 120
                    // ms, so the pass sleeps 380 ms. At least the ping timeout has then passed
                    // since the background pings started.
                    double dtTimeSpann = (DateTime.Now - dtTimeStart).TotalMilliseconds;
                    if(dtTimeSpann<nPintTimeout)
                    {
                        Thread.Sleep(nPintTimeout- (int)dtTimeSpann);
                    }
                    LogHit(Common.Resource.Resource.CheckAllDevicesOnline + " " + client.SvrIP);

                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
            }
            finally
            {
                _bOnlineState = false;
            }
        }

		/// <summary>
		/// Does one online pass for a single device and tool given by autoLineInfo. Both server
		/// addresses are rewritten on every client without checking the result, only the tool and
		/// multimeter are pinged, and the temperature and ammeter probes are not run. Exceptions
		/// are logged and clear _bOnlineState as in StartOnline_AllDev.
		/// </summary>
		public void StartOnline_AllDev_WX(AutoLineInfo autoLineInfo)//微系统启动上线
		{
            _bOnlineState = true;
			try
			{
				foreach (Client client in _listClient)
				{
					//1、修改下位机和工装的服务器IP
					_mServerIP.ModifySerIp(autoLineInfo.strDevIP);
					_mServerIP.ModifySerIp(autoLineInfo.strToolIP);

					// Devices are looked up after the rewrites, so this list is taken once per
					// client and not re-read.
					List<Device> listAllDev = client.LookForAllDev(DevType.type.IGBT_DEV);

                    {
                        LogHit("ping IGBT工装IP");
                        _configCali.listOKIGBT_ToolIp.Clear();
                        IsPingIpOK(autoLineInfo.strToolIP, ExternalInstrumentType.Tool);
                    }

                    {
                        LogHit(Common.Resource.Resource.PingMultimeterIP);
                        _configCali.listOKMultIP.Clear();
                        IsPingIpOK(autoLineInfo.multimIP, ExternalInstrumentType.multimeter);
                    }

                    DateTime dtTimeStart = DateTime.Now;
                    LogHit(Common.Resource.Resource.QueryAllDevicesOnlineStart);
                    client.RemoveCaliBoxChlInfo();
                    // listZwjIP is rebuilt to hold just the matched addresses. This changes the
                    // filter that findSerialNumber and the specified-address mode of
                    // StartOnline_AllDev use afterwards.
                    _configCali.listZwjIP.Clear();
                    foreach (Device dev in listAllDev)
                    {
                        // The only filter here is a match against the two given addresses. Unlike
                        // StartOnline_AllDev, there is no loopback, blank or IsOnline check.
                        if (dev.IP != autoLineInfo.strDevIP && dev.IP != autoLineInfo.strToolIP)
                        {
                            continue;
                        }
                        _configCali.listZwjIP.Add(dev.IP);
                        Online_Dev(dev);
                    }

                    double dtTimeSpann = (DateTime.Now - dtTimeStart).TotalMilliseconds;
                    if (dtTimeSpann < nPintTimeout)
                    {
                        Thread.Sleep(nPintTimeout - (int)dtTimeSpann);
                    }
                    LogHit(Common.Resource.Resource.CheckAllDevicesOnline + " " + client.SvrIP);
                }
            }
			catch (Exception exp)
			{
				LogNC.LogErr(exp.ToString());
			}
			finally
			{
                _bOnlineState = false;
            }
		}

		/// <summary>
		/// Pings synchronously and adds strIP to the matching OK list at most once, because
		/// Contains is checked first. A failed ping returns false before the type is looked at, so
		/// a Tool type returns false when unreachable but throws when reachable. Exceptions from
		/// Ping.Send are not caught here.
		/// </summary>
		public bool PingPeripheral(ExternalInstrumentType caliPeripheral, string strIP)
        {
            Ping ping = new Ping();
            PingReply pr = ping.Send(strIP, nPintTimeout);
            if (pr.Status != IPStatus.Success)
            {
                return false;
            }
            switch (caliPeripheral)
            {
                case ExternalInstrumentType.multimeter:
                    if (!_configCali.listOKMultIP.Contains(strIP))
                    {
                        _configCali.listOKMultIP.Add(strIP);
                    }
                    return true;
                case ExternalInstrumentType.TempInstrument:
                    if (!_configCali.listOKTempIP.Contains(strIP))
                    {
                        _configCali.listOKTempIP.Add(strIP);
                    }
                    return true;
                default:
                    throw new Exception(string.Format(Common.Resource.Resource.NoSuchCaliPeriphProc));
            }
        }

        /// <summary>
        /// Matches saved serial data to the main and aux boxes of the devices. Every such box is
        /// appended to listcalibox whether or not it matches. Unlike the online passes, offline
        /// devices are not skipped. A null device list returns from the whole method, so later
        /// clients are not visited.
        /// </summary>
        public void findSerialNumber(List<SerialSave> listSerial, List<CailBox> listcalibox)
        {
            try
            {
                // With no saved serials, listcalibox is left untouched rather than filled with
                // unmatched boxes.
                if (listSerial == null || listSerial.Count < 1)
                {
                    return;
                }
                foreach (Client client in _listClient)
                {
                    List<Device> listAllDev = client.LookForAllDev(DevType.type.IGBT_DEV);
                    if (listAllDev == null)
                    {
                        return;
                    }
                    foreach (Device dev in listAllDev)
                    {
                        if (dev.IP == "127.0.0.1" || string.IsNullOrWhiteSpace(dev.IP))
                        {
                            continue;
                        }
                        if (_configCali.bOnlySpeciZwjIP && false ==_configCali.listZwjIP.Contains(dev.IP))
                        {
                            continue;//指定下位机IP模式下，筛选指定设备
                        }

                        foreach (CailBox box in client.LookForBox(dev.DevType, dev.DevID))
                        {
                            if (box.boxType == CailEnum.BoxType.eDev || box.boxType == CailEnum.BoxType.AuxDev)
                            {
                                // The box GUID is formatted as hex without dashes to compare with
                                // SerialSave.Guid. Example: bytes 0x0A 0xFF become "0A-FF" and
                                // then "0AFF". BitConverter emits uppercase hex.
                                string sguid = box.UniqueGUID==null?"": BitConverter.ToString(box.UniqueGUID).Replace("-", "");
                                listcalibox.Add(box);
                                foreach (SerialSave SS in listSerial)
                                {
                                    if (SS.Guid == sguid)
                                    {
                                        // A box with a work-order binding keeps that work order as
                                        // its SerialNumber. Its flags and abnormal text are still
                                        // overwritten from the saved record.
                                        if (!_dicBoxWOandLang.ContainsKey(box))
                                        {
                                            box.SerialNumber = SS.SerialNumber;
                                        }
                                        box.NormalFlag = SS.Normalflag;
                                        box.AbnormalString = SS.AbnormalString;
                                        // The first SerialSave with a matching GUID wins, and
                                        // later duplicates are ignored.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr("CaliOnline findSerialNumber Exception:" + exp.ToString());
            }
        }

        /// <summary>
        /// Brings one device online. A failed work-state or occupied query aborts the whole device,
        /// while a failed connect or base-info read skips only that box. One device is brought online
        /// at a time: the window's tree and a calibration task share this instance, and two passes on
        /// the same box at once take each other's answers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void Online_Dev(Device dev)
        {
            DevType.type devType = dev.DevType;
            UInt16 devID = dev.DevID;
            // The combined uid is used here only to label log messages.
            uint iDevUid = ValueValidate.MakeDevUid((byte)devType, devID);
            LogHit(string.Format(Common.Resource.Resource1.StartToQueryTheWorkingStatusOfChannelEquipment, iDevUid));

            if (false == _caliFunction.QueryDevWorkState(dev))
            {
                LogErr(string.Format(Common.Resource.Resource1.FailedToQueryTheWorkingStatusOfTheChannelDevice, iDevUid));
                return;
            }
            if (false == _caliFunction.QueryDevOccupied(dev))
            {
                LogErr(string.Format(Common.Resource.Resource1.FailedToQueryTheOccupiedStateOfTheChannelDevice, iDevUid));
                return;
            }

            // Boxes come from the client whose server address matches the device, which may differ
            // from the client being walked by the caller.
            List<CailBox> pBoxList = Methods.CaliMethodsEx.ClientSelect.GetClient(_listClient, dev.SvrIP).LookForBox(devType, devID);
            foreach (CailBox box in pBoxList)
            {
                LogHit(string.Format(Common.Resource.Resource1.StartGettingOnline, iDevUid));
                // A failed connect or base-info read skips only the detail query for that box; the
                // box stays in pBoxList.
                if (false == _caliFunction.GetConnect(box))
                {
                    LogErr(string.Format(Common.Resource.Resource1.FailedToGetOnline, iDevUid));
                    continue;
                }
                LogHit(string.Format(Common.Resource.Resource1.StartToGetBasicInformation, iDevUid));
                if (false == _caliFunction.GetBoxBaseInfo(box))
                {
                    LogErr(string.Format(Common.Resource.Resource1.FailedToObtainBasicInformation, iDevUid));
                    continue;
                }
                LogHit(string.Format(Common.Resource.Resource1.StartToQueryDetailedDeviceData, iDevUid));
                QueryBoxBasicInfo_Detail(box);
            }
            // In production mode, every box in pBoxList goes to the asset and work-order lookup,
            // including boxes that failed to connect or to return base info.
            if (_configCali.IsProduceMode)
            {
                GetXWJWOAndToolAsset(pBoxList);
            }
        }



        /// <summary>
        /// Gets a bearer token from the identity service. The signature is an HMAC-SHA256 over
        /// client code + scope + secret, where string.Join on the single scope string yields the
        /// scope unchanged. Client code and secret are the settings ClientCode and ClientSecret of
        /// GetCaliTaskID.ini, beside the account the uploads log in with.
        /// </summary>
        private bool GetMesToken(out string token)
        {
            // On every failure path the caller gets false with token left empty, and the reason is
            // written to LogNC.
            token = "";
            try
            {
                string client_code = CaliRTData_Upload.ReadIni_GetCaliTaskID("ClientCode", "YOUR_CLIENT_CODE");
                string scope = "xy.service.api";
                string strSecret = CaliRTData_Upload.ReadIni_GetCaliTaskID("ClientSecret", "YOUR_CLIENT_SECRET");

                // string.Join with a single string returns it as is, so the signed text is client
                // code, then scope, then secret, with no separators.
                string sforSign = client_code + string.Join(",", scope) + strSecret;

                GUIDLoginType req = new GUIDLoginType();
                req.ClientCode = client_code;
                req.Scope = new[] { scope };
                req.Signature = Security.Sha(sforSign, null, Security.EncryptType.HmacSHA256);

                var jsonBody = JsonConvert.SerializeObject(req);

                var client = new RestClient("http://identity.example/v1/token");
                // RestSharp timeout in milliseconds. A timeout shows up as a non-OK status and is
                // handled by the check below.
                client.Timeout = 3000;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", jsonBody, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    LogNC.LogErr(string.Format("从BI系统获取Token"+Resource.login+Resource.failed+":{0}", Resource.networkErr));
                    return false;
                }
                // An empty body gives a null res, and res.data can also be null. Either one throws
                // on access, and the catch turns that into false.
                GUIDLoginRes res = JsonConvert.DeserializeObject<GUIDLoginRes>(response.Content);

                // The service reports success with code 0; any other code is logged with its
                // message and yields false.
                if (res.code == 0)
                {
                    LogNC.LogHit(string.Format("从BI系统获取Token"+Resource.login+Resource.success+","+ Resource.ReturnMessage + ":{0}", res.message));
                    token = res.data.accessToken;
                    return true;
                }
                else
                {
                    LogNC.LogErr(string.Format("从BI系统获取Token" +Resource.login + Resource.failed+","+Resource.ReturnMessage+ ":{0}", res.message));
                    return false;
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// Walks the boxes of one device. For main and aux boxes it resets the language flag,
        /// fetches the work order and language (which may switch the device language), publishes
        /// both shared dictionaries and uploads the outcome. For tool boxes it fetches the tool
        /// asset and its shunts and publishes the cumulative maps. An exception stops the walk for
        /// the remaining boxes.
        /// </summary>
        private void GetXWJWOAndToolAsset(List<CailBox> listBox)
        {
            try
            {
                Dictionary<string, AssetsDetailModel> dicToolAssetInfo = new Dictionary<string, AssetsDetailModel>();

                Dictionary<string, List<ShuntAssetDatas>> diclistShuntAssetInfo = new Dictionary<string, List<ShuntAssetDatas>>();

                foreach (CailBox box in listBox)
                {
                    if(box.boxType == CailEnum.BoxType.eDev || box.boxType == CailEnum.BoxType.AuxDev)
                    {
                        string guid = box.UniqueGUID == null ? "" : BitConverter.ToString(box.UniqueGUID).Replace("-", "");
                        // The flag is reset before the lookup, so the upload reports false unless
                        // this pass confirms or switches the language.
                        _dicXWJLangIsTrue[guid] = false;
                        GetWOAndLanguageByGUID(box);
                        GetXWJWOandLang(_dicBoxWOandLang);
                        GetXWJLangIsTrue(_dicXWJLangIsTrue);

                        //上传下位机语言修改结果
                        XWJModifyLangResult_Upload(box);
                    }
                   else if(_configCali.IsProduceMode && (box.boxType == CailEnum.BoxType.eCaliTool))
                   {
                        string ToolAssetsNo=string.Empty;
                        // The tool lookup uses the device's ZwjGuid, not the box GUID that main
                        // and aux boxes use.
                        GetToolAssetByMes(box.dev.ZwjGuid, ref dicToolAssetInfo, ref ToolAssetsNo);
                        List<ShuntAssetDatas> listShuntAssetInfo = new List<ShuntAssetDatas>();
                        GetShuntsAssetByMes(ref ToolAssetsNo, ref listShuntAssetInfo);
                        // Shunt lists are keyed by the asset number that GetToolAssetByMes wrote
                        // back, not by the tool GUID used as the key in dicToolAssetInfo.
                        diclistShuntAssetInfo[ToolAssetsNo] = listShuntAssetInfo;
                        // Both maps are local to this call and grow with each tool box, so each
                        // callback gets everything collected so far for this device.
                        GetToolAssetInfo(dicToolAssetInfo, diclistShuntAssetInfo);
                    }
                }
            }
            catch(Exception exp)
            {
                LogNC.LogErr(string.Format("GetXWJWOAndToolAsset: {0}", exp.ToString()));
                return;
            }
        }
        /// <summary>
        /// 上传下位机语言修改结果
        /// </summary>
        /// <param name="box"></param>
        public bool XWJModifyLangResult_Upload(CailBox box)
        {
            try
            {
                string hrUrl_XWJModifyLangResult_Upload = "https://service.example/bts/LanguageSwitch/SaveSwitchLanguageRecord";
                XWJModifyLangUpload reqObj = new XWJModifyLangUpload();
                string guid = box.UniqueGUID == null ? "" :
                            BitConverter.ToString(box.UniqueGUID).Replace("-", "");
                if (string.IsNullOrEmpty(guid))
                {
                    LogNC.LogErr(string.Format("下位机语言修改结果上传失败:下位机{0}GUID为空",box.xwjID));
                    return false;
                }
                if (string.IsNullOrEmpty(box.SerialNumber))
                {
                    LogNC.LogErr(string.Format("下位机语言修改结果上传失败:下位机{0}生产码为空", box.xwjID));
                    return false;
                }
                // Reads the box's current language code after any switch, so the upload reports
                // the language the box now has.
                string _currLang = box.DeviceLanguageIsChinese();
                reqObj.devGuid = guid;
                reqObj.language = _currLang;
                reqObj.productGuid = box.SerialNumber;
                // Throws KeyNotFoundException when this GUID was never given a flag. The catch
                // turns that into false, which matters for callers that use this public method
                // outside GetXWJWOAndToolAsset.
                reqObj.switchStatus = _dicXWJLangIsTrue[guid];
                reqObj.switchUser = CaliRTData_Upload.ReadIni_GetCaliTaskID("account", "");
                reqObj.switchDateTime = DateTime.Now;
                string jsonbody = JsonConvert.SerializeObject(reqObj);
                LogNC.LogHit(string.Format("下位机语言修改结果上传接口:{0}\n上传参数:{1}", hrUrl_XWJModifyLangResult_Upload, jsonbody));
                // ServicePointManager is process-wide, so this callback then governs certificate
                // checks for every later HttpWebRequest in the process. It accepts a certificate
                // only when there are no policy errors.
                ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(hrUrl_XWJModifyLangResult_Upload);
                httpWebRequest.Method = "Post";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.KeepAlive = false;
                // ContentLength is set from the encoded byte count, not the character count, so
                // the length matches the body even for non-ASCII text.
                byte[] payload = System.Text.Encoding.Default.GetBytes(jsonbody);
                httpWebRequest.ContentLength = payload.Length;
                Stream writer = httpWebRequest.GetRequestStream();
                writer.Write(payload, 0, payload.Length);
                writer.Close();
                // For error HTTP statuses GetResponse throws WebException, so those cases reach
                // the catch, not the null-reply branch.
                HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse();
                System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8);
                string responeContents = reader.ReadToEnd();
                XWJModifyLangRes resObj = JsonConvert.DeserializeObject<XWJModifyLangRes>(responeContents);
                // A body that deserializes to null (for example an empty one) is reported with the
                // HTTP status as a network error.
                if (resObj != null)
                {
                    if (resObj.code == 200)
                    {
                        LogNC.LogHit(string.Format("下位机{0}语言修改结果结果上传成功", box.xwjID));
                        
                    }
                    else
                    {
                        LogNC.LogErr(string.Format("下位机{0}语言修改结果上传失败,返回信息:{1}\n接口地址:{2}"
                            ,box.xwjID, resObj.message, hrUrl_XWJModifyLangResult_Upload));
                        return false;
                    }
                    return true;
                }
                else
                {
                    LogNC.LogErr(string.Format("下位机{0}语言修改结果上传失败,BI系统网络错误,返回码:{1}\n接口地址:{2}"
                        ,box.xwjID,response.StatusCode, hrUrl_XWJModifyLangResult_Upload));
                    return false;
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(string.Format("下位机{0}语言修改结果上传失败:{1}",box.xwjID, exp.ToString()));
                return false;
            }
        }
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Stores the token and quality flag for later use. Both assignments are plain field
        /// writes.
        /// </summary>
        public void UpdateERPInfo(string strNsapToken, bool isQuality)
        {
            try
            {
                _ERPToken = strNsapToken;
                _isQuality = isQuality;
            }
            catch (Exception exp)
            {
                LogNC.LogErr("CaliOnline UpdateNSAPInfo Exception:" + exp.ToString());
            }
        }
        #region 通用接口
        /// <summary>
        /// 将工装以及分流器资产信息更新到界面
        /// </summary>
        /// <param name="dicToolAssetInfo"></param>
        /// <param name="diclistShuntAssetInfo"></param>
        private void GetToolAssetInfo(Dictionary<string, AssetsDetailModel> dicToolAssetInfo, Dictionary<string, List<ShuntAssetDatas>> diclistShuntAssetInfo)
        {
            if (null != actdicToolAssetInfo)
            {
                actdicToolAssetInfo(dicToolAssetInfo, diclistShuntAssetInfo);
            }
        }
        private void GetXWJWOandLang(Dictionary<CailBox, WOAndeLangBind> dicXWJWOandLang)
        {
            if (null != actdicXWJWOandLang)
            {
                actdicXWJWOandLang(dicXWJWOandLang);
            }
        }

        private void GetXWJLangIsTrue(Dictionary<string, bool> dicXWJLangIsTrue)
        {
            if (null != actdicXWJLangIsTrue)
            {
                actdicXWJLangIsTrue(dicXWJLangIsTrue);
            }
        }

        #endregion
        /// <summary>
        /// 根据工装GUID从BI系统中获取工装资产信息
        /// </summary>
        /// <param name="DevGUID"></param>
        /// <param name="dicToolAssetInfo"></param>
        /// <param name="ToolAssetsNo"></param>
        /// <returns></returns>
        private bool GetToolAssetByMes(string DevGUID, ref Dictionary<string, AssetsDetailModel> dicToolAssetInfo, ref string ToolAssetsNo)
        {
            // A blank GUID fails before any request is sent.
            try
            {
                if (string.IsNullOrWhiteSpace(DevGUID))
                {
                    LogNC.LogErr(string.Format("CaliOnline:GetToolAssetByMes Exception: 工装GUID为空"));
                    return false;
                }

                string HrUrl_GetToolAssetByMes = "https://api.example/v3.49.1/AssetsErp/GetAssetsDetail";
                string EncryToken =  Encryption.GenerateToken();
                uint type = 3;
                LogNC.LogHit(string.Format("从BI系统获取工装资产信息接口:{0}上传参数:type:{1},value:{2}",
                    HrUrl_GetToolAssetByMes, type, DevGUID));
                string param = string.Format("type={0}&value={1}", type, DevGUID);
                // The GUID is sent as a query value together with the fixed type value.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(HrUrl_GetToolAssetByMes + "?" + param);
                httpWebRequest.Method = "GET";
                // Each request gets a token freshly generated by Encryption.GenerateToken in the
                // EncryToken header.
                httpWebRequest.Headers["EncryToken"] = EncryToken;
                HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse();
                System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8);
                string responeContents = reader.ReadToEnd();
                GetAssetsByMesReq resObj = JsonConvert.DeserializeObject<GetAssetsByMesReq>(responeContents);
                if (resObj != null)
                {
                    if (resObj.Success)
                    {
                        AssetsDetailModel temp = resObj.Data;
                        // The asset is stored under the tool GUID, and ToolAssetsNo is written
                        // back before the asset number is checked. A blank asset number therefore
                        // still leaves an entry and is returned to the caller even though the
                        // result is false.
                        dicToolAssetInfo[DevGUID] = temp;
                        LogNC.LogHit(string.Format("工装资产信息:{0}", responeContents));
                        ToolAssetsNo = temp.AssetsNo;
                        if (!string.IsNullOrWhiteSpace(temp.AssetsNo))
                        {
                            LogNC.LogHit(string.Format("工装资产编号为:{0}", temp.AssetsNo));
                        }
                        else
                        {
                            LogNC.LogErr(string.Format("工装资产编号为:null"));
                            return false;
                        }
                    }
                    else
                    {
                        LogNC.LogErr(string.Format("从BI系统获取工装资产信息失败,返回码:{0},返回信息:{1}\n接口地址:{2}", resObj.ErrorCode, resObj.ErrorMessage, HrUrl_GetToolAssetByMes));
                        return false;
                    }
                    return true;
                }
                else
                {
                    LogNC.LogErr(string.Format("从BI系统获取工装资产编号失败,返回码:{0},BI系统网络错误\n接口地址:{1}", response.StatusCode, HrUrl_GetToolAssetByMes));
                    return false;
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// 根据工装编号获取分流器资产编号
        /// </summary>
        /// <param name="ToolAssetsNo"></param>
        /// <param name="listShuntAssetInfo"></param>
        /// <returns></returns>
        private bool GetShuntsAssetByMes(ref string ToolAssetsNo, ref List<ShuntAssetDatas> listShuntAssetInfo)
        {
            // Posts a JSON array holding the one tool asset number. From the reply it appends only
            // entries whose category_type equals 3 to the caller's list, which otherwise stays as
            // passed in. A null Data in a successful reply throws, and the catch returns false.
            try
            {
                string HrUrl_GetShuntsAssetByMes = "https://api.example/v3.49.1/AssetsErp/GetAssetsInfo";
                List<string> listAssetNos = new List<string>() { ToolAssetsNo };
                string jsonbody = JsonConvert.SerializeObject(listAssetNos);
                LogNC.LogHit(string.Format("从BI系统获取工装关联的分流器资产信息接口:{0}\n上传参数为:{1}", HrUrl_GetShuntsAssetByMes, jsonbody));
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(HrUrl_GetShuntsAssetByMes);
                httpWebRequest.Method = "Post";
                httpWebRequest.ContentType = "application/json";
                byte[] payload = System.Text.Encoding.Default.GetBytes(jsonbody);
                httpWebRequest.ContentLength = payload.Length;
                Stream writer = httpWebRequest.GetRequestStream();
                writer.Write(payload, 0, payload.Length);
                writer.Close();
                HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse();
                System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8);
                string responeContents = reader.ReadToEnd();
                GetShuntAssetsResponse resObj = JsonConvert.DeserializeObject<GetShuntAssetsResponse>(responeContents);
                if (resObj != null)
                {
                    if (resObj.Success)
                    {
                        LogNC.LogHit(string.Format("从BI系统获取工装关联的分流器资产信息接口返回信息:{0}", responeContents));
                        foreach (ShuntAssetDatas temp in resObj.Data)
                        {
                            if (temp.category_type == 3)
                            {
                                 listShuntAssetInfo.Add(temp);
                            }                       
                        }
                        
                    }
                    else
                    {
                        LogNC.LogErr(string.Format("从BI系统获取工装关联的分流器资产信息失败,返回码:{0},返回信息:{1}\n接口地址:{2}",
                            resObj.ErrorCode, resObj.ErrorMessage, HrUrl_GetShuntsAssetByMes));
                        return false;
                    }
                    return true;
                }
                else
                {
                    LogNC.LogErr(string.Format("从BI系统获取工装关联的分流器资产信息失败,返回码:{0},BI系统网络错误\n接口地址:{1}", response.StatusCode, HrUrl_GetShuntsAssetByMes));
                    return false;
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取下位机绑定的WO号和语言，并按需切换下位机语言
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        private bool GetWOAndLanguageByGUID(CailBox box)
        {
            // A token is fetched fresh for each box before the GUID is checked, so a box with no
            // GUID still costs one token request.
            try
            {
                string token;
                if (!GetMesToken(out token))
                {
                    string hrUrl_GetWOAndLanguageByGUID = "http://identity.example/v1/token";
                    LogNC.LogErr(string.Format("根据GUID获取WO号和下位机语言失败:MES登录接口获取token错误\n接口地址:{0}\n",
                         hrUrl_GetWOAndLanguageByGUID));
                    return false;
                }

                string hrUrl_GetWOAndLanguageByGUID2 = "http://service.example/common/DevGetWOByGuid";
                List<string> listAssetNos = new List<string>();
                string guid = box.UniqueGUID == null ? "" :
                            BitConverter.ToString(box.UniqueGUID).Replace("-", "");
                if (string.IsNullOrEmpty(guid))
                {
                    LogNC.LogErr(string.Format("根据GUID获取WO号和下位机语言失败:下位机GUID为空"));
                    return false;
                }
                listAssetNos.Add(guid);
                string jsonbody = JsonConvert.SerializeObject(listAssetNos);
                LogNC.LogHit(string.Format("根据GUID获取WO号和下位机语言接口:{0}\n上传参数:{1}"
                    , hrUrl_GetWOAndLanguageByGUID2, jsonbody));

                var client = new RestClient(hrUrl_GetWOAndLanguageByGUID2);
                client.Timeout = 3000;
                var request = new RestRequest(Method.POST);
                // The raw token is sent as the Authorization header with no scheme prefix.
                request.AddHeader("Authorization", token);
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", jsonbody, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);

                // RestSharp does not throw on HTTP errors. An empty or unparsable body ends in the
                // null-reply branch, which logs the status code.
                GetWOAndLanguageRes resObj = JsonConvert.DeserializeObject<GetWOAndLanguageRes>(response.Content);
                if (resObj != null)
                {
                    if (resObj.code == 0)
                    {
                        // Each returned binding overwrites both dictionaries and the box's
                        // SerialNumber, so with several bindings for one GUID the last one wins.
                        foreach (WOAndeLangBind temp in resObj.data.devBindInfo)
                        {
                            _dicXWJWOandLang[guid] = temp;
                            _dicBoxWOandLang[box] = temp;
                            box.SerialNumber = temp.wo;
                            LogNC.LogHit(string.Format("获取WO号成功:WO:{0};箱号:{1};guid:{2};语言:{3}",
                                temp.wo, box.xwjID, temp.guid, temp.lg));

                            //此处进行语言切换：
                            if(!string.IsNullOrWhiteSpace(_dicXWJWOandLang[guid].lg))
                            {
                                string currlang=box.DeviceLanguageIsChinese();
                                // A switch happens only from EN to 中文 or from CN to 英文. Any other
                                // pairing, such as CN with 中文, takes the else branch and marks the
                                // language as already correct. Example: the device reports "EN"
                                // and the binding says "中文", so isChinese is true and the switch
                                // runs.
                                if((currlang == "EN" && _dicXWJWOandLang[guid].lg == "中文")||
                                    (currlang =="CN" &&_dicXWJWOandLang[guid].lg=="英文"))
                                {
                                    //修改语言
                                    bool isChinese = _dicXWJWOandLang[guid].lg != "中文" ? false : true;
                                    // The language is set on the box object first, and
                                    // SetBoxLanguage then sends it. Around that, all channels are
                                    // occupied and each enters adjust mode, with channels numbered
                                    // from one. Example: LogicStart 0 and LogicChannelNum 4 give
                                    // channels 1 to 4.
                                    box.SetDeviceLanguage(isChinese);
                                    
                                    _caliFunction.QccupyAllXwjChl(box, true);
                                    for (int chl = box.LogicStart; chl < box.LogicChannelNum; ++chl)
                                    {
                                        if (false == _caliFunction.ChlStartCali(box, chl + 1))
                                        {
                                            LogNC.LogHit(string.Format(Common.Resource.Resource2.ChannelAdjustmentModeFailed,
                                                box.ToString(), chl + 1));
                                        }
                                    }
                                    if (false == _caliFunction.SetBoxLanguage(box))
                                    {
                                        LogNC.LogErr(string.Format("下位机{0}修改语言为{1}失败",box.xwjID, _dicXWJWOandLang[guid].lg));
                                    }
                                    else
                                    {
                                        LogNC.LogHit(string.Format("下位机{0}修改语言为{1}成功", box.xwjID,_dicXWJWOandLang[guid].lg));
                                        _dicXWJLangIsTrue[guid] = true;
                                    }
                                    // Channels leave adjust mode and are released even when
                                    // SetBoxLanguage failed, so the box is not left occupied.
                                    for (int chl = box.LogicStart; chl < box.LogicChannelNum; ++chl)
                                    {
                                        if (false == _caliFunction.ChlEndCali(box, chl + 1))
                                        {
                                            LogNC.LogErr(string.Format("{0} 通道{1} 退出调整模式失败", box.ToString(), chl + 1));
                                        }
                                    }
                                    _caliFunction.QccupyAllXwjChl(box, false);
                                }
                                else
                                {
                                    LogNC.LogHit(string.Format("下位机{0}语言已为{1}，不修改", box.xwjID, _dicXWJWOandLang[guid].lg));
                                    _dicXWJLangIsTrue[guid] = true;
                                }
                            }
                            else
                            {
                                LogNC.LogErr(string.Format("下位机{0}获取语言为空，修改语言失败", box.xwjID));
                                return false;
                            }
                            
                        }
                    }
                    else
                    {
                        LogNC.LogErr(string.Format("获取WO号失败,返回码:{0},返回信息:{1}\n接口地址:{2}\n",
                            resObj.code, resObj.message, hrUrl_GetWOAndLanguageByGUID2));
                        return false;
                    }
                    return true;
                }
                else
                {
                    LogNC.LogErr(string.Format("获取WO号失败,返回码:{0}\n接口地址:{1}\n", response.StatusCode, hrUrl_GetWOAndLanguageByGUID2));
                    return false;
                }
            }
            catch (Exception exp)
            {
                LogNC.LogErr(exp.ToString());
                return false;
            }
        }
 #region 生产基础信息另起一个
        /// <summary>
        /// The helpers in this region each wrap one CaliFunction query and log a failure through
        /// LogErr without returning it. A failed read therefore never stops the detail query that
        /// calls it.
        /// </summary>
        private void GetBoxBaseInfo_TemperatureValue(CailBox box)
        {
            if (false == _caliFunction.GetBoxTemperatureValue(box))
            {
                LogErr(string.Format(Common.Resource.Resource1.FailedToObtainBasicTemperatureInformation,
                    box.ToString()));
            }
        }

        private void GetBoxBaseInfo_FixInf(CailBox box, CailEnum.eGetFixInfo InfoType)
        {
            if (false == _caliFunction.GetBoxFixInfo(box, InfoType))
            {
                LogErr(string.Format(Common.Resource.Resource2.FailedToObtainFixedInformationFixedInformation,
                    box.ToString(), InfoType.ToString()));
            }
        }

        private void GetBoxBaseInfo_ConfigMultimeter(CailBox box)
        {
            // Called with all numeric arguments zero. The detail queries use it only as the
            // adjust-mode check noted at their call sites.
            if (false == _caliFunction.GetConfigMultimeterXWJInfo(box, 0, 0, 0, 0, 0))
            {
                LogErr(string.Format(Common.Resource.Resource1.getCOnfigMultXwjFail,
                    box.ToString()));
            }
        }
        private void GetBoxBaseInfo_ConfigTool(CailBox box)//获取配置工装信息
        {
            if (false == _caliFunction.GetConfigToolXWJInfo(box, 0, 0, 0, 0, 0))
            {
                LogErr(string.Format("{0} 获取配置工装下位机信息失败", box.ToString()));
            }
        }

        private void GetBoxBaseInfo_CaliInfo(CailBox box)
        {
            //获取标定信息
            if (false == _caliFunction.GetCaliInfo(box))
            {
                LogErr(string.Format(Common.Resource.Resource1.FailedToObtainCalibrationInformation,
                    box.ToString()));
            }
        }


        private void GetBoxZeroPointCaliInfo(CailBox box, int ChlID, byte type, byte StartRangeID, byte RangeNums)
        {
            if (false == _caliFunction.GetZeroPointCaliInfo(box, ChlID, type, StartRangeID, RangeNums))
            {
                LogErr(string.Format(Common.Resource.Resource1.FailedToObtainCalibrationInformation,
                    box.ToString()));
            }
        }

        private void GetBoxBaseInfo_PeculiarFunction(CailBox box)
        {
            //获取下位机特殊功能
            if (false == _caliFunction.GetBoxPeculiarFunction(box))
            {
                LogErr(string.Format(Common.Resource.Resource1.FailedToObtainSpecialFunctionOfLowerComputer,
                    box.ToString()));
            }
        }
        /// <summary>
        /// Voltage ranges are queried by index from 0, capped at 8. Example: VoltRangeNum 10
        /// queries indices 0 to 7, logs at index 8 and returns. A count of 0 queries nothing.
        /// </summary>
        private void GetBoxBaseInfo_Volt(CailBox box)
        {
            for (byte iIndex = 0; iIndex < box.VoltRangeNum; iIndex++)
            {
                if (iIndex >= 8)
                {
                    LogErr(string.Format(Common.Resource.Resource2.BasicVoltageInfoNumberOfEffectiveVoltageRangesExceedsTheMaximumRangeIndex,
                        box.ToString(), 8));
                    return;
                }
                GetBoxBaseInfo_VoltValue(box, iIndex);
            }
        }

        private void GetBoxBaseInfo_VoltValue(CailBox box, byte iRangeIndex)
        {
            if (false == _caliFunction.GetBoxVoltBaseInfo(box, iRangeIndex))
            {
                LogErr(string.Format(Common.Resource.Resource2.FailedToObtainBasicVoltageInformationMeasurementProgramNumber,
                    box.ToString(), iRangeIndex));
            }
        }

        /// <summary>
        /// Single-channel tools read shunt values on channel 1 for each current range.
        /// Multi-channel tools read channels 1 to 8, each over all ranges. Reaching the 8-range cap
        /// returns from the whole method, so the remaining channels are skipped too.
        /// </summary>
        private void GetBoxBaseInfo_Resis(CailBox box)
        {
            if (!Common.Cail.Calculate.BoxCalc.IsMultiChlCaliTool(box))
            {
                for (byte iIndex = 0; iIndex < box.CurrRangeNum; iIndex++)
                {
                    if (iIndex >= 8)
                    {
                        LogErr(string.Format(Common.Resource.Resource2.UsedShuntValueCurrentEffectiveRangeNumberExceedsTheMaximumRangeIndexNumber,
                            box.ToString(), 8));
                        return;
                    }
                    GetBoxBaseInfo_ResisValue(box, iIndex, 1);
                }
            }
            else
            {
                for (int nChlID = 1; nChlID <= 8; nChlID++)
                {
                    for (byte iIndex = 0; iIndex < box.CurrRangeNum; iIndex++)
                    {
                        if (iIndex >= 8)
                        {
                            LogErr(string.Format(Common.Resource.Resource2.UsedShuntValueCurrentEffectiveRangeNumberExceedsTheMaximumRangeIndexNumber,
                                box.ToString(), 8));
                            return;
                        }
                        GetBoxBaseInfo_ResisValue(box, iIndex, nChlID);
                    }
                }
            }
        }

        private void GetBoxBaseInfo_ResisValue(CailBox box, byte iRangeIndex, int chlID)
        {
            if (false == _caliFunction.GetBoxResisValue(box, iRangeIndex, chlID))
            {
                LogErr(string.Format(Common.Resource.Resource2.FailedToObtainTheUsedShuntValueMeasurementProgramNumber,
                    box.ToString(), iRangeIndex));
            }
        }
        private void GetBoxBaseInfo_Curr(CailBox box)
        {
            for (byte iIndex = 0; iIndex < box.CurrRangeNum; iIndex++)
            {
                if (iIndex >= 8)
                {
                    LogErr(string.Format(Common.Resource.Resource2.BasicCurrentInfoNumberEffectiveCurrRangesExceedsIndexNumberOfMaxRange,
                        box.ToString(), 8));
                    return;
                }
                GetBoxBaseInfo_CurrValue(box, iIndex);
            }
        }

        /// <summary>
        /// Reads charging current for the range. Discharging current is read as well unless the box
        /// is a calibration tool.
        /// </summary>
        private void GetBoxBaseInfo_CurrValue(CailBox box, byte iRangeIndex)
        {
            if (false == _caliFunction.GetBoxChgCurrBaseInfo(box, iRangeIndex))
            {
                LogErr(string.Format(Common.Resource.Resource2.FailedToObtainBasicChargingCurrentInformationMeasurementProgramNumber,
                    box.ToString(), iRangeIndex));
            }
            if (box.boxType != CailEnum.BoxType.eCaliTool)   //工装无放电通道，不用查询放电电流系数
            {
                if (false == _caliFunction.GetBoxDisChgCurrBaseInfo(box, iRangeIndex))
                {
                    LogErr(string.Format(Common.Resource.Resource2.FailedToObtainBasicInformationOfDischargeCurrentMeasurementProgramNumber,
                        box.ToString(), iRangeIndex));
                }
            }
        }
        #endregion
        #region 生产标定段
        /// <summary>
        /// Segments are read on the last logical channel: ChlNum - 1 is stored, then 1 is added
        /// back. Example: ChlNum 4 reads channel 4. The loop runs over the current range count but
        /// reads real-voltage segments.
        /// </summary>
        private void GetBoxAllRangeSegment_Aux(CailBox box)
        {
            //获取辅助通道标定分段信息
            int ChlNum = box.LogicChannelNum;
            if (ChlNum <= 0)
            {
                LogErr(string.Format(Common.Resource.Resource1.NumberOfAuxiliaryChannelCaliSegmentsNumberLowerComputerChl,
                    box.ToString()));
                return;
            }
            byte CaliCurrChl = (byte)(ChlNum - 1);//找到标定程序中辅助通道的位置
            for (byte iIndex = 0; iIndex < box.CurrRangeNum; iIndex++)
            {
                if (iIndex >= 8)
                {
                    LogErr(string.Format(Common.Resource.Resource2.AuxChlCaliSegmCurrEffectiveRangeExceedsMaxRangeIndexNum,
                        box.ToString(), 8));
                    return;
                }
                GetBoxBaseInfo_Segment(box, CaliCurrChl + 1, CailEnum.StepADType.eRealVoltageADa, iIndex);
            }

        }
        /// <summary>
        /// Reads charge and discharge segments per current range, then voltage segments per voltage
        /// range on the last logical channel. Reaching the cap in the current loop returns before
        /// any voltage segment is read. Reverse-calibration boxes read only the reverse pair; other
        /// boxes read terminal and real voltage, plus the negative pair when supported.
        /// </summary>
        private void GetBoxAllRangeSegment(CailBox box)
        {
            int iChannelNum = box.LogicChannelNum;
            if (iChannelNum <= 0)
            {
                LogErr(string.Format(Common.Resource.Resource1.CaliSegmChlsLowerComputerIs0,
                    box.ToString()));
                return;
            }

            byte iCaliCurrChl = (byte)(iChannelNum - 1);
            for (byte iIndex = 0; iIndex < box.CurrRangeNum; iIndex++)
            {
                if (iIndex >= 8)
                {
                    LogErr(string.Format(Common.Resource.Resource2.CaliSegmCurrEffectiveRangesExceedsMaxiRangeIndex,
                        box.ToString(), 8));
                    return;
                }
                GetBoxBaseInfo_Segment(box, iCaliCurrChl + 1, CailEnum.StepADType.eChargeCurrentADa, iIndex);
                GetBoxBaseInfo_Segment(box, iCaliCurrChl + 1, CailEnum.StepADType.eDisChargeCurrentADa, iIndex);
            }

            for (byte iIndex = 0; iIndex < box.VoltRangeNum; iIndex++)
            {
                if (iIndex >= 8)
                {
                    LogErr(string.Format(Common.Resource.Resource2.CaliSegmVoltEffectiveRangesExceedsMaxiRangeIndex, 
                        box.ToString(), 8));
                    return;
                }
                if (box.ReverseCalibrationStatus)
                {
                    GetBoxBaseInfo_Segment(box, iCaliCurrChl + 1, CailEnum.StepADType.eReverseVoltageADa, iIndex);
                    GetBoxBaseInfo_Segment(box, iCaliCurrChl + 1, CailEnum.StepADType.eReverseRealVoltageADa, iIndex);
                }
                else
                {
                    GetBoxBaseInfo_Segment(box, iCaliCurrChl + 1, CailEnum.StepADType.eTerminalVoltageADa, iIndex);
                    GetBoxBaseInfo_Segment(box, iCaliCurrChl + 1, CailEnum.StepADType.eRealVoltageADa, iIndex);
                    if (box.SupportNegVoltCali)
                    {
                        GetBoxBaseInfo_Segment(box, iCaliCurrChl + 1, CailEnum.StepADType.eTerminalVoltageADa_Neg, iIndex);
                        GetBoxBaseInfo_Segment(box, iCaliCurrChl + 1, CailEnum.StepADType.eRealVoltageADa_Neg, iIndex);
                    }
                }
            }
        }

        private void GetBoxBaseInfo_Segment(CailBox box, int ChlID, CailEnum.StepADType type, byte iRangeIndex)
        {
            if (false == _caliFunction.GetBoxCaliSegment(box, ChlID, type, iRangeIndex))
            {
                LogErr(string.Format(Common.Resource.ResourceN.CaliSegmCaliStepMeasurProgramNumber,
                    box.ToString(), CailEnum.Text(type), iRangeIndex));
            }
        }
        #endregion
        /// <summary>
        /// Box types other than these four get no detail query.
        /// </summary>
        private void QueryBoxBasicInfo_Detail(CailBox box)//查询下位机基本信息
        {
            switch (box.boxType)
            {
                case CailEnum.BoxType.eDev:
                    QueryMainBaseInfo_Detail(box);//详细查询厂家下位机基端本信息
                    break;
                case CailEnum.BoxType.AuxDev:
                    QueryAuxBaseInfo_Detail(box);//详细查询厂家辅助板基本信息
                    break;
                case CailEnum.BoxType.eCaliTool:
                    QueryCaliToolBaseInfo_Detail(box);//详细查询厂家标定工装基本信息
                    break;
                case CailEnum.BoxType.eMultimeter:
                    QueryMeterBaseInfo_Detail(box);//详细查询多用表下位机基本信息
                    break;
            }
        }
        /// <summary>
        /// Reads a main box's detail in a fixed order. Special functions come first, then the
        /// adjust-mode check, voltage and current ranges, segments and calibration info, then
        /// optional zero-point and fixed info. Every step logs its own failure and continues, so
        /// the result is always true.
        /// </summary>
        private bool QueryMainBaseInfo_Detail(CailBox box)
        {
            GetBoxBaseInfo_PeculiarFunction(box);//获取下位机特殊功能
            GetBoxBaseInfo_ConfigMultimeter(box);//只用来判断主机是否进入下位机调整模式
            GetBoxBaseInfo_Volt(box);
            GetBoxBaseInfo_Curr(box);
            GetBoxAllRangeSegment(box);//获取标定通道标定分段信息
            GetBoxBaseInfo_CaliInfo(box);//获取标定日期和标定次数
            if (box.SupportNewZeroPointCali)//支持新版双点数零点校准方式
            {
                byte RangesNum = box.CurrRangeNum;

                // Zero-point data is read per channel from 1 to LogicChannelNum, in groups of up
                // to three ranges each. Example: 7 ranges give (start 0, count 3), (3, 3), (6, 1);
                // 5 ranges give (0, 3), (3, 2); 2 ranges give (0, 2).
                for (int _chl = box.LogicChannelNum, chl = 1; chl <= _chl; ++chl)
                {
                    if (RangesNum <= 3)
                    {
                        GetBoxZeroPointCaliInfo(box, chl, 0, 0, RangesNum);
                    }
                    else
                    {
                        GetBoxZeroPointCaliInfo(box, chl, 0, 0, 3);
                        if (RangesNum <= 6)
                        {
                            GetBoxZeroPointCaliInfo(box, chl, 0, 3, (byte)(RangesNum - 3));
                        }
                        else
                        {
                            GetBoxZeroPointCaliInfo(box, chl, 0, 3, 3);
                            GetBoxZeroPointCaliInfo(box, chl, 0, 6, (byte)(RangesNum - 6));
                        }
                    }
                }
            }
            // Fixed power info is read only when SoftVer is at least 0x01000008; older firmware
            // skips these three queries.
            if (0x01000008u <= box.SoftVer)
            {
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.ePowerVoltFixInf);
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.ePowerCurrFixInf);
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.ePowerPowerFixInf);
            }
            return true;
        }

        /// <summary>
        /// Reads an aux box's detail: special functions, temperature coefficients, voltage ranges,
        /// its segments and calibration info, then fixed info on newer firmware. Failures are only
        /// logged, and the result is always true.
        /// </summary>
        private bool QueryAuxBaseInfo_Detail(CailBox box)
        {
            GetBoxBaseInfo_PeculiarFunction(box);//获取下位机特殊功能
            GetBoxBaseInfo_TemperatureValue(box);//获取温度校准系数
            GetBoxBaseInfo_Volt(box);
            GetBoxAllRangeSegment_Aux(box);//获取辅助下位机标定通道标定分段信息
            GetBoxBaseInfo_CaliInfo(box);//获取标定日期和标定次数
            if (0x01000008u <= box.SoftVer)
            {
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.ePowerVoltFixInf);
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.ePowerCurrFixInf);
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.ePowerPowerFixInf);
            }
            return true;
        }

        /// <summary>
        /// Reads a tool box's detail. Multi-channel tools also get the configuration query.
        /// Multi-range tools read all voltage, current and shunt ranges, plus per-channel fixed
        /// info when multi-channel. Other tools read only range 0 of current, shunt on channel 1,
        /// and voltage.
        /// </summary>
        private bool QueryCaliToolBaseInfo_Detail(CailBox box)
        {
            GetBoxBaseInfo_PeculiarFunction(box);
            if(box.MutiChlTool)//配置下位机通道数
            {
                GetBoxBaseInfo_ConfigTool(box);
            }

            if (Common.Cail.Calculate.BoxCalc.IsMultRangeTool(box))
            {
                GetBoxBaseInfo_Volt(box);
                GetBoxBaseInfo_Curr(box);
                GetBoxBaseInfo_Resis(box);
                if (box.MutiChlTool)//多通道校准工装除了主通道，其他通道都需要额外查询工装使用参数和工装校准系数
                {
                    GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.ePowerVoltFixInf);
                    GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.ePowerResisChlFixInf);
                    GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.ePowerCurrChlFixInf);
                }
            }
            else
            {
                if (!Common.Cail.Calculate.BoxCalc.IsMultRangeTool(box))
                {
                    GetBoxBaseInfo_CurrValue(box, 0);
                    GetBoxBaseInfo_ResisValue(box, 0, 1);
                }
                GetBoxBaseInfo_VoltValue(box, 0);
            }

            return true;
        }

        /// <summary>
        /// Reads a multimeter box's detail: the adjust-mode check, voltage and current ranges, and
        /// segments. Failures are only logged, and the result is always true.
        /// </summary>
        private bool QueryMeterBaseInfo_Detail(CailBox box)//需要获取485转换器下位机基本信息
        {
            GetBoxBaseInfo_ConfigMultimeter(box);//只用来判断主机是否进入下位机调整模式
            GetBoxBaseInfo_Volt(box);
            GetBoxBaseInfo_Curr(box);
            GetBoxAllRangeSegment(box);
            return true;
        }
    }
}
