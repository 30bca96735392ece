/*
 * Turns server and board replies into the client's device and channel model, from login through
 * per-channel maps. Board replies fill a CailBox and build its version string: OnConnectResp
 * writes strVerStr and OnGetBaseInfoResp prefixes it, so their arrival order shapes the final
 * text. Login leads to a server-version reply, which stores server details and, for supported
 * combinations, marks the session logged in and requests device lists. Each listed device passes
 * through UpdateDevice, which replaces its record in _listChl under _lockListChl and _dicDev, then
 * sends follow-up requests by device family. Map replies rebuild _dicChls, _dicChlReal,
 * _dicChlInDev and _listChl for one device and may complete a pending move command.
 */
using Common;
using Common.Cail;
using Common.Version;
using NetworkBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Network
{
    partial class Client
    {
        /// <summary>
        /// Stops after marking respMain failed when the decoded Result is nonzero; otherwise it
        /// fills the box found by device type, device ID and board address. The prefix built at the
        /// end is put in front of the existing strVerStr, so if OnConnectResp ran first the result
        /// looks like "M04030201_" followed by the connect-time version.
        /// </summary>
        void OnGetBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetBaseInfoResp xwjPack = new CaliXWJGetBaseInfoResp();
            xwjPack.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = xwjPack.Result == 0; // 0：成功，其他：失败。
            if (!(respMain.cailResult))
            {
                return;
            }
            CailBox box = this.GetCailBox((DevType.type)respMain.DevType, respMain.DevID, xwjPack.BoardAddr);
            box.BoardType = xwjPack.BoardType;
            // When BoardBoxType returns null for this board type, the box keeps the boxType it
            // already had.
            box.boxType = CailEnum.BoardBoxType(xwjPack.BoardType) ?? box.boxType;
            box.BoardNo = xwjPack.BoardNo;
            box.LogicChannelNum = xwjPack.LogicChannelNum;
            box.btLogicChlNum = xwjPack.LogicChannelNum;
            // GetCailChannel is called once for each index from 0 to LogicChannelNum minus one; a
            // count of zero skips the loop.
            for (int i = 0; i < box.LogicChannelNum; i++)
            {
                GetCailChannel(box, i);
            }
            // BitConverter reads the first four SoftWareVer bytes in the machine's byte order.
            box.SoftVer = BitConverter.ToUInt32(xwjPack.SoftWareVer, 0);
            box.MaxSampleRate = xwjPack.MaxSampleRate;
            box.SupportStepType = xwjPack.SupportStepType;
            box.BoardGUID = xwjPack.BoardGUID;
            box.VoltRangeNum = xwjPack.VoltRangeNum;
            box.CurrRangeNum = xwjPack.CurrRangeNum;
            //上位机显示协议版本号
            string strVer = "";
            // The raw transmit buffer is read again so bytes 8 to 11 can be taken directly, apart
            // from the decoded fields.
            byte[] byteVer = respZwj.GetXwjMsgBuffer();
            if (box.boxType == CailEnum.BoxType.Master)
            {
                strVer += "M";//主机
            }
            else
            {
                strVer += "A";//辅机
            }
            // Walks from byte 11 down to byte 8, so the bytes come out reversed, each as two
            // uppercase hex digits: bytes 8 to 11 holding 01 02 03 04 give "04030201".
            for (int i = 11; i >= 8; --i)
            {
                strVer += String.Format("{0:X2}",byteVer[i]);
            }
            box.strVerStr = strVer + "_" + box.strVerStr;
            // The box is attached only when GetCailMessage finds a message for respMain; with no
            // match nothing else changes.
            var cailMsg = GetCailMessage(respMain);
            if (cailMsg != null)
                cailMsg.box = box;
        }
        /// <summary>
        /// Unlike the base-info handler there is no result check, so the decoded fields are copied
        /// into the box whatever the reply says, and strVerStr is rebuilt from scratch.
        /// </summary>
        void OnConnectResp(CaliPacketZWJMsgTransmitResp resp, CaliResult respMain)
        {
            CaliXWJConnectResp xwjPack = new CaliXWJConnectResp();
            xwjPack.Decode(resp.GetXwjMsgBuffer());
            var box = this.GetCailBox((DevType.type)respMain.DevType, respMain.DevID, xwjPack.BoardAddr);
            box.protocolVer = xwjPack.protocolVer;
            box.clientType = xwjPack.ClientType;
            box.caliDateTime = xwjPack.CaliDateTime;
            // These are plain casts of raw values, so a value with no named enum member is stored
            // as that number.
            box.ADtype = (CailEnum.eADtype)xwjPack.ADtype;
            box.DAtype = (CailEnum.eDAtype)xwjPack.DAtype;
            box.RangeType = (CailEnum.eToolRangeType)xwjPack.RangeType;
            box.SampleType = (CailEnum.eSampleType)xwjPack.SampleType;
            box.VolDischarge = (CailEnum.eIsAupportVolDischarge)xwjPack.VolDischarge;
            //上位机显示协议版本号
            string strVer = "";
            byte[] byteVer = resp.GetXwjMsgBuffer();
            // Bytes 7 to 9, then 10 to 12, are written as two-digit decimals joined by an
            // underscore: 1,2,3 and 4,5,6 give "010203_040506". A byte above 99 gives three
            // digits, so the length is not fixed.
            for (int i = 7; i < 10; ++i)
            {
                strVer += String.Format("{0:D2}", byteVer[i]);
            }
            strVer += "_";
            for (int i = 10; i < 13; ++i)
            {
                strVer += String.Format("{0:D2}", byteVer[i]);
            }
            // Takes the box type it has at this moment, which comes from an earlier base-info
            // reply or the box's previous value.
            if (box.boxType == CailEnum.BoxType.Master)
            {
                strVer += "_";
                for (int i = 13; i < 18; ++i)
                {
                    // Each of bytes 13 to 17 is turned into one character, adding five characters
                    // after another underscore.
                    strVer += String.Format("{0}", Convert.ToChar(byteVer[i]));
                }
            }
            box.strVerStr = strVer;
            var cailMsg = GetCailMessage(respMain);
            if (cailMsg != null)
                cailMsg.box = box;
        }
    }
    partial class Client
    {
        /// <summary>
        /// The flag is cleared before the command goes out, so it stays false until OnGetSvrVersion
        /// sets it after a supported server version.
        /// </summary>
        void SendLogin()
        {
            _isLogined = false;
            var cmd = new CmdLogin(this as OnLineInterface);
            cmd.Cmd.ClientType = (byte)BTS.ClientType.ProgramUseJustForYun;
            cmd.Cmd.Version = (ushort)Version;
            LogHit("Client 发送登录命令");
            // Queued under DevType.type.All and device 0, since login targets the server rather
            // than one device.
            SaveCmd(DevType.type.All, 0, cmd);
        }
        /// <summary>
        /// The two log lines differ only in which client-type field they print. A reply that fails
        /// to decode is logged and dropped without raising SvrOnline or moving the command queue
        /// on.
        /// </summary>
        void OnRespSendLogin(List<byte> data)
        {
            if (IsDevTypeType)
            {
                LogHit(string.Format("登录回应,连接类型：{0},客户端版本:{1}", ClientType, Version));
            }
            else
            {
                LogHit(string.Format("登录回应,连接类型：{0},客户端版本:{1}", ClientSpecialType, Version));
            }
            var resp = new PacketConnectResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("登录回应解包失败"));
                return;
            }

            // All four server status fields are reset to 0 before the parent hears the server is
            // online.
            _svrStatus.SvrDiskStatus = 0;
            _svrStatus.SvrMemoryStatus = 0;
            _svrStatus.SvrThreadStatus = 0;
            _svrStatus.SvrMysqlStatus = 0;
            SendMsgToParent(null, resp, NetEvent.type.SvrOnline);
            // Moves the command queue on for the login command type, passing on the reply's
            // extended result.
            SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.login, resp.ResultEx);
        }

        /// <summary>
        /// A decode failure logs and returns before any server field or database credential
        /// changes.
        /// </summary>
        void OnGetSvrVersion(List<byte> data)
        {
            BTSCS.PacketGetSvrVer resp = new BTSCS.PacketGetSvrVer();
            if (resp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("获取服务器版本解包失败"));
                return;
            }
            this.SvrVersion = (ServerVersion)resp.Version;
            // The reply's text fields are fixed-size NUL-padded buffers, so trailing NULs are
            // trimmed before storing.
            this.SvrVerStr = StrChg.ByteToStr(resp.SvrVer).TrimEnd('\0');
            this.SvrGuid = StrChg.ByteToStr(resp.SvrGuid).TrimEnd('\0');
            this.BasebordSerialNum = StrChg.ByteToStr(resp.BaseBordSerialNum).TrimEnd('\0');
            this.SysVer = StrChg.ByteToStr(resp.SysVer).TrimEnd('\0');
            this.ComputerName = StrChg.ByteToStr(resp.ComputerName).TrimEnd('\0');
            this.LogHit(string.Format("获取服务器版本:{0}  {1}", this.SvrVerStr, this.SvrVersion));
            // The extra server details are logged only when the board serial number is not blank.
            if (!string.IsNullOrWhiteSpace(this.BasebordSerialNum))
            {
                this.LogHit(string.Format("服务器GUID:{0},主板序列号:{1},操作系统版本:{2},电脑名:{3}", this.SvrGuid, this.BasebordSerialNum, this.SysVer, this.ComputerName));
            }
            string user = StrChg.ByteToStr(resp.DbUserName).TrimEnd('\0');
            string pwd = StrChg.ByteToStr(resp.DbPwd).TrimEnd('\0');
            Common.MySqlHelper.SetUserInfo(SvrIP, user, pwd);
            // the device log codes and their levels from the server's log_code tables
            Task.Run(() => Common.MySql.LoadLogcodeDb(SvrIP));
            SendMsgToParent(NetEvent.type.UpdateDBPwd, 0, 0, 0, user, pwd);
            // Only client versions other than Default and Sampling that are also below
            // SamplingTest go on to the device-list phase; for the rest the method ends here and
            // leaves _isLogined as it is.
            if (Version != ClientVersion.Default && Version != ClientVersion.Sampling && Version < ClientVersion.SamplingTest)
            {
                SendMsgToParent(null, resp, NetEvent.type.GetSvrVersion, SvrIP, SvrVersion, SvrVerStr);
                // A server below Svr6_18_80_8 is only logged as unsupported: no heartbeat and no
                // device-list request follow.
                if (SvrVersion >= ServerVersion.Svr6_18_80_8)
                {
                    _isLogined = true;
                    // Not awaited, so the call returns at the delay; the device-list requests
                    // below go out first and the heartbeat follows about a second later.
                    SendHeartBeatWhenConnect();
                    // AllowUndefinedDev picks one protobuf request covering all devices; otherwise
                    // four separate requests, one per device type, are each answered by
                    // OnRespGetDevList.
                    if (AllowUndefinedDev)
                    {
                        SendGetDevListPlus();
                    }
                    else
                    {
                        SendGetDevList((int)DevType.type.MASTER);
                        SendGetDevList((int)DevType.type.SLAVE);
                        SendGetDevList((int)DevType.type.ANALOG);
                        SendGetDevList((int)DevType.type.BMS);
                    }
                }
                else
                {
                    this.LogErr(string.Format("不支持的服务器版本:{0}", this.SvrVerStr));
                }
            }
        }

        async Task SendHeartBeatWhenConnect()
        {
            // Waits on a timer rather than blocking the calling thread.
            await Task.Delay(1000);
            SendCmdHeartBeat();
        }

        /// <summary>
        /// Sends one device's status change through UpdateDevice with bGetDevList false, then
        /// passes the status to the parent.
        /// </summary>
        void OnUpdateDevStatus(List<byte> data)
        {
            BTSCS.PacketUpdateDevStatusResp resp = new BTSCS.PacketUpdateDevStatusResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("更新设备状态回应解包失败"));
                return;
            }
            UpdateDevice(resp.DevType, resp.DevID, resp.Version, resp.Status, false);
            this.SendMsgToParent(null, resp, NetEvent.type.UpDevStatus, resp.Status, 0, 0);
        }

        void SendGetDevListPlus()
        {
            var packet = new SELNEVEX.PacketPlus(539, SELNEVEX.TPacketGetDeviceList.DefaultInstance);
            // The default message is copied into a builder, given the client version and rebuilt,
            // since a built protobuf message cannot be changed.
            var proto = SELNEVEX.TPacketGetDeviceList.CreateBuilder((SELNEVEX.TPacketGetDeviceList)packet.Proto);
            proto.ClientVersion = this._version;   // TPacketGetDeviceList.ClientVersion is uint32 (018), the login version number
            packet.Proto = proto.Build();
            SendCmd(packet);
        }

        void OnRespGetDevListPlus(List<byte> data)
        {
            var resp = new SELNEVEX.PacketPlusResp(0, null);
            // The parser is hooked up before Decode so the payload is parsed as
            // TRespGetDeviceList, which the cast below depends on.
            resp.ParseProto += SELNEVEX.TRespGetDeviceList.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("获取设备列表回应解包失败"));
                return;
            }
            var res = (SELNEVEX.TRespGetDeviceList)resp.Proto;
            // A reply that decodes but reports failure raises GetDevList_Failed and updates no
            // device.
            if (!ResultSuccess(resp.ResultEx))
            {
                LogErr(string.Format("获取设备列表回应失败，result:{0}", resp.ResultStr));
                this.SendMsgToParent(null, resp, NetEvent.type.GetDevList_Failed, resp.ResultEx);
                return;
            }
            // Every device type in the reply gets an entry, even when none of its devices is
            // online, so each type present gets a GetDevList event (maybe with an empty list) and
            // a virtual-device request.
            Dictionary<byte, List<UInt16>> dicOnLineDev = new Dictionary<byte, List<UInt16>>();
            foreach (var item in res.DevsList)
            {
                if (!dicOnLineDev.ContainsKey((byte)item.DevType))
                {
                    dicOnLineDev[(byte)item.DevType] = new List<ushort>();
                }
                // Every listed device goes through UpdateDevice whatever its state; only
                // OnLineStatus 1 counts as online.
                UpdateDevice((byte)item.DevType, (ushort)item.DevID, (ushort)item.Version, (byte)item.OnLineStatus, true);
                if (item.OnLineStatus == 1)
                {
                    dicOnLineDev[(byte)item.DevType].Add((UInt16)item.DevID);
                    // SelectDev is called here and again inside UpdateDevice for online devices.
                    SelectDev((DevType.type)item.DevType, (UInt16)item.DevID);
                }
            }
            foreach (var item in dicOnLineDev)
            {
                this.SendMsgToParent(NetEvent.type.GetDevList, item.Key, 0, 0, null, item.Value);
                SendGetVirDevList((byte)item.Key);
            }
            // Abnormal devices are passed to the parent one at a time as OnUploadStatusChange
            // events.
            foreach (var item in res.AbnDevsList)
            {
                SendMsgToParent(null, resp, NetEvent.type.OnUploadStatusChange, new TAbnormalDevStatus { DevType = item.DevType, DevID = item.DevID, Status = item.OnLineStatus });
            }
        }

        void SendGetDevList(byte btDevType)
        {
            var packet = new BTSCS.PacketGetDevList612();
            packet.DevType = btDevType;
            SendCmd(packet);
        }

        /// <summary>
        /// Handles one device type per reply. The log line and the virtual-device request need a
        /// non-empty list, but the GetDevList event is always sent, even when empty.
        /// </summary>
        void OnRespGetDevList(List<byte> data)
        {
            var resp = new BTSCS.PacketGetDevList612Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("获取设备列表回应解包失败"));
                return;
            }
            if (resp.ListDevInfo.Count > 0)
            {
                this.LogHit(string.Format("获取设备列表回应,设备类型:{0}", (DevType.type)resp.DevType));
            }
            List<UInt16> listOnLineDev = new List<ushort>();
            foreach (var item in resp.ListDevInfo)
            {
                UpdateDevice(resp.DevType, (UInt16)item.DevID, item.Version, item.Status, true);
                // Status 1 means online; only those IDs go into the list passed to the parent.
                if (item.Status == 1)
                {
                    listOnLineDev.Add((UInt16)item.DevID);
                    SelectDev((DevType.type)resp.DevType, (UInt16)item.DevID);
                }
            }
            this.SendMsgToParent(null, resp, NetEvent.type.GetDevList, resp.ListDevInfo, listOnLineDev);
            if (resp.ListDevInfo.Count > 0)
            {
                SendGetVirDevList(resp.DevType);
            }
        }

        /// <summary>
        /// Builds a fresh Device record each call. Under the lock, an older entry whose runtime
        /// type is exactly Device is removed and sets bReLink; other entries for that device point
        /// to the new record, go offline when it is offline, and all their aux channels lose the
        /// XWJ online flag. Follow-up requests then depend on the device family.
        /// </summary>
        void UpdateDevice(byte btDevType, UInt16 sDevID, UInt16 sVersion, byte btStatus, bool bGetDevList = false)
        {
            Common.Device dev = new Common.Device();
            dev.SvrIP = SvrIP;
            dev.DevType = (DevType.type)btDevType;
            dev.DevID = sDevID;
            dev.Version = sVersion;
            dev.DevStatus = btStatus;
            bool bReLink = false;
            lock (_lockListChl)
            {
                // ToList takes a snapshot, so _listChl can be changed inside the loop.
                foreach (Channel item in _listChl.Where(table => table.DevType == dev.DevType && table.DevID == dev.DevID).ToList())
                {
                    if (item.GetType() == typeof(Device))
                    {
                        _listChl.Remove(item);
                        bReLink = true;
                        continue;
                    }
                    if (!dev.IsOnline)
                    {
                        item.IsOnline = false;
                        item.IsXwjOnline = false;
                    }
                    item.Dev = dev;
                    foreach (var auxChl in item.ListAuxChl)
                    {
                        auxChl.IsXwjOnline = false;
                    }
                }
                // Added after the loop, so the new record is not in the snapshot and is not
                // removed.
                _listChl.Add(dev);
            }
            if ((int)Version != 4098)
            {
                LogHit(string.Format("更新设备状态,设备类型:{0},设备号{1},是否在线{2}", (DevType.type)btDevType, (Int32)sDevID, dev.IsOnline));
            }
            // The same type and ID always give the same key, so a later update replaces the
            // earlier record.
            var devUid = ValueValidate.MakeDevUid((byte)dev.DevType, dev.DevID);
            _dicDev[devUid] = dev;
            this.SendMsgToParent(NetEvent.type.UpdateDevStatus, btDevType, sDevID, 0, dev.IsOnline, 0, 0);
            if (dev.IsOnline)
            {
                SelectDev((DevType.type)btDevType, (UInt16)sDevID);
            }
            // Plus devices go to UpdateDevicePlus along with the relink flag, types from _83Device
            // up go to UpdateDevice83, and the rest use the legacy requests below.
            if (Common.DevType.IsPlus(dev.DevType))
            {
                UpdateDevicePlus(dev, bReLink);
            }
            else if (dev.DevType >= DevType.type._83Device)
            {
                // Skipped only when the device was already known and is now offline, so its
                // current channels are kept; a new or online device always asks again.
                if (dev.IsOnline || !bReLink)
                {
                    UpdateDevice83((byte)dev.DevType, (UInt16)dev.DevID);
                }
            }
            else
            {
                if (dev.IsOnline || !bReLink)
                {
                    SendGetChlMap(btDevType, sDevID);
                    if (dev.IsOnline)
                    {
                        SendGetSubDevID(btDevType, sDevID);
                    }
                }

                // Only online legacy devices get the temperature map (except when Version is
                // 4098), the ZWJ IP request and the background info thread.
                if (dev.IsOnline)
                {
                    if ((int)this.Version != 4098)
                    {
                        SendGetTempMap(btDevType, sDevID);
                    }
                    SendGetZwjIP(dev.DevType, sDevID);
                    // A separate background thread keeps the two-second wait off this path and
                    // does not keep the process alive. Type and ID are packed into one uid because
                    // the thread start takes a single object.
                    var th = new Thread(RunTheadGetDevInfo)
                    {
                        IsBackground = true
                    };
                    th.Start(Common.ValueValidate.MakeDevUid(btDevType, sDevID));
                }
            }
            // Sent for every family, Plus and _83Device types included, unless Version is 4098.
            if ((int)Version != 4098)
            {
                SendGetDevInfo(dev.DevType, sDevID);
            }
        }

        /// <summary>
        /// Waits two seconds after refreshing the language, then unpacks the uid and asks for the
        /// ZWJ serial, XWJ serial and version info. Any exception is logged, not rethrown, since an
        /// unhandled exception on a thread ends the process.
        /// </summary>
        void RunTheadGetDevInfo(object objDevUid)
        {
            try
            {
                Common.BTS.RefreshLanguage(Common.BTS.Language, null, true);
                Thread.Sleep(2000);
                byte devType = Common.ValueValidate.GetDevTypeFromDevUid((UInt32)objDevUid);
                UInt16 devID = Common.ValueValidate.GetDevIDFromDevUid((UInt32)objDevUid);
                SendGetZwjSnEx((Common.DevType.type)devType, devID);
                SendGetXwjSn((Common.DevType.type)devType, devID);
                SendGetVersionInfo((Common.DevType.type)devType, devID);
            }
            catch (System.Exception ex)
            {
                this.LogErr(string.Format("RunTheadGetDevInfo {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Same family dispatch as UpdateDevice, but with no online or relink checks: a legacy
        /// device always gets both the map and the sub-device requests.
        /// </summary>
        public override void UpdateDevice(byte btDevType, ushort sDevID)
        {
            LogHit(string.Format("重新获取设备映射,设备类型:{0},设备号{1}", (DevType.type)btDevType, sDevID));
            if (Common.DevType.IsPlus(btDevType))
            {
                UpdateDevicePlus(btDevType, sDevID);
                return;
            }
            if (btDevType >= (byte)DevType.type._83Device)
            {
                UpdateDevice83(btDevType, sDevID);
                return;
            }
            SendGetChlMap(btDevType, sDevID);
            SendGetSubDevID(btDevType, sDevID);
        }

        void SendGetChlMap(byte btDevType, UInt16 sDevID)
        {
            // Plus devices get no legacy map request, whatever the caller.
            if (Common.DevType.IsPlus(btDevType))
            {
                return;
            }
            var packet = new BTSCS.PacketGetMap612();
            packet.DevType = btDevType;
            packet.DevID = sDevID;
            SendCmd(packet);
        }

        /// <summary>
        /// Rebuilds the device's channels from the map reply. Entries with AuxChlMap 0 become main
        /// channels; other entries become aux channels on the main channel with the same sub-device
        /// and main number built earlier in this reply, so an aux entry listed before its main one
        /// is dropped.
        /// </summary>
        void OnReapGetChlMap(List<byte> data)
        {
            var resp = new BTSCS.PacketGetMap612Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("获取映射回应解包失败"));
                return;
            }
            Common.Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID);
            if (dev == null)
            {
                this.LogErr(string.Format("设备{0}-{1}不存在", (DevType.type)resp.DevType, resp.DevID));
                return;
            }
            // Saved barcodes are keyed by MakeUint32 of unit and channel, so the lookup below must
            // build its key the same way.
            var barcodeList = Common.BarcodeFile.LoadTempBarcode(SvrIP, resp.DevType, resp.DevID);
            int index = 0;
            var listChl = new List<Channel>();
            foreach (var item in resp.ListChlMap)
            {
                if (item.AuxChlMap == 0)
                {
                    Channel chl = new Channel();
                    chl.Dev = dev;
                    chl.SvrIP = this.SvrIP;
                    chl.DevType = (DevType.type)resp.DevType;
                    chl.DevID = resp.DevID;
                    chl.UnitID = item.SubDevID;
                    chl.ChlID = (int)item.MainChlMap;
                    chl.RealChlID = (int)item.RealChlID;
                    chl.IsOnline = dev.IsOnline;
                    // Index counts only main channels, from 0, in reply order.
                    chl.Index = index++;
                    var unitChl = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                    if (barcodeList.ContainsKey(unitChl))
                    {
                        chl.Barcode = barcodeList[unitChl].Item1;
                        chl.StartRemark = barcodeList[unitChl].Item2;
                        chl.BdmsBarcode = barcodeList[unitChl].Item3;
                        chl.BatteryMass = barcodeList[unitChl].Item4;
                    }

                    // This runs before ClearDevMap, so it still finds the old channel object and
                    // its live test values carry over to the new one.
                    var chlInDev = LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    if (chlInDev != null)
                    {
                        chl.ChgCurrRange = chlInDev.ChgCurrRange;
                        chl.Cycle = chlInDev.Cycle;
                        chl.StepID = chlInDev.StepID;
                        chl.StepType = chlInDev.StepType;
                        chl.WorkType = chlInDev.WorkType;
                        chl.TestTime = chlInDev.TestTime;
                        chl.Volt = chlInDev.Volt;
                        chl.Curr = chlInDev.Curr;
                        chl.IR = chlInDev.IR;
                        chl.Temp = chlInDev.Temp;
                        chl.CCap = chlInDev.CCap;
                        chl.DCap = chlInDev.DCap;
                        chl.CEng = chlInDev.CEng;
                        chl.DEng = chlInDev.DEng;
                        chl.CurrStepRange = chlInDev.CurrStepRange;
                        chl.PrtCode = chlInDev.PrtCode;
                        chl.TestID = chlInDev.TestID;
                        chl.TotalTime = chlInDev.TotalTime;
                        chl.SeqID = chlInDev.SeqID;
                        chl.CurrSeqID = chlInDev.CurrSeqID;
                        chl.SeqID = chlInDev.SeqID;
                        chl.IsXwjOnline = chlInDev.IsXwjOnline;
                    }
                    listChl.Add(chl);
                }
                else
                {
                    // Searches only the channels built from this reply, not the client-wide list.
                    var findList = listChl.Where(table => table.DevType == (DevType.type)resp.DevType && table.DevID == resp.DevID &&
                        table.UnitID == item.SubDevID && table.ChlID == item.MainChlMap).ToList();
                    if (findList.Count > 0)
                    {
                        AuxChl auxChl = new AuxChl();
                        auxChl.DevType = (DevType.type)resp.DevType;
                        auxChl.DevID = resp.DevID;
                        auxChl.UnitID = item.SubDevID;
                        auxChl.ChlID = (int)item.MainChlMap;
                        auxChl.AuxID = (int)item.AuxChlMap;
                        auxChl.RealChlID = (int)item.RealChlID;
                        auxChl.ChlType = (ChlType.type)item.ChlType;

                        var auxInDev = LookForAuxChl((DevType.type)resp.DevType, resp.DevID, item.SubDevID, item.MainChlMap, item.AuxChlMap);
                        if (auxInDev != null)
                        {
                            auxChl.CycleID = auxInDev.CycleID;
                            auxChl.StepID = auxInDev.StepID;
                            auxChl.StepType = auxInDev.StepType;
                            auxChl.WorkType = auxInDev.WorkType;
                            auxChl.TestTime = auxInDev.TestTime;
                            auxChl.Volt = auxInDev.Volt;
                            auxChl.Temp = auxInDev.Temp;
                            auxChl.IR = auxInDev.IR;
                            auxChl.Curr = auxInDev.Curr;
                            auxChl.DataFlag = auxInDev.DataFlag;
                            auxChl.CCap = auxInDev.CCap;
                            auxChl.DCap = auxInDev.DCap;
                            auxChl.CEng = auxInDev.CEng;
                            auxChl.DEng = auxInDev.DEng;
                            auxChl.IsXwjOnline = auxInDev.IsXwjOnline;
                        }
                        findList[0].ListAuxChl.Add(auxChl);
                        // The aux channel goes into both the list and the dictionary; a repeated
                        // AuxID replaces the dictionary entry while the list keeps both.
                        findList[0].DicAuxChl[auxChl.AuxID] = auxChl;
                    }
                }
            }
            // Cleared only after building, so the lookups above could still see the old objects;
            // this also removes every _listChl entry with this type and ID.
            ClearDevMap(resp.DevType, resp.DevID);
            var dicDevIDForUniqueID = Common.ValueValidate.MakeDevUid(resp.DevType, resp.DevID);
            foreach (var item in listChl)
            {
                var devChlUid = Common.ValueValidate.MakeUnitChl((uint)item.UnitID, (uint)item.ChlID);
                // Aux channels share the RealChlID dictionary with main channels, so an aux
                // RealChlID equal to a main one replaces that entry.
                _dicChls[dicDevIDForUniqueID][devChlUid] = item;
                _dicChlReal[dicDevIDForUniqueID][item.RealChlID] = item;
                foreach (var auxChl in item.ListAuxChl)
                {
                    _dicChlReal[dicDevIDForUniqueID][auxChl.RealChlID] = auxChl;
                }
            }
            lock (_lockListChl)
            {
                _listChl.AddRange(listChl);
            }
            // The indexers here work only because ClearDevMap just created this device's entries;
            // otherwise they would throw KeyNotFoundException.
            _dicChlInDev[dicDevIDForUniqueID].AddRange(listChl);
            LoadLocalChlLockInfo(resp.DevType, resp.DevID);
            if (AllowChlLock)
            {
                SendChlLockReq(resp.DevType, resp.DevID);
            }
            this.SendMsgToParent(null, resp, NetEvent.type.UpdateChlMap);
            SendGetParal(resp.DevType, resp.DevID);
            // A pending move for this device is finished by the map reply: the target is looked up
            // again because the old channel objects were replaced, then the queue moves on; a
            // failed result or a missing target raises Move_Failed.
            var cmd = GetLastCmd((DevType.type)resp.DevType, resp.DevID);
            if (cmd != null && cmd is CmdMove)
            {
                if (ResultSuccess(resp.Result))
                {
                    var cmdMove = (CmdMove)cmd;
                    var tempChl = cmdMove.MoveToChl;
                    var newChl = LookForChl(tempChl.DevType, tempChl.DevID, tempChl.UnitID, tempChl.ChlID);
                    if (newChl != null)
                    {
                        cmdMove.MoveToChl = newChl;
                        cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.movePos, resp.Result);
                    }
                    else
                    {
                        this.LogErr("拷贝迁移通道后获取新的通道失败");
                        this.SendMsgToParent(cmd, resp, NetEvent.type.Move_Failed, resp.Result, 0, 0);
                    }
                }
                else
                {
                    this.SendMsgToParent(cmd, resp, NetEvent.type.Move_Failed, resp.Result, 0, 0);
                }
            }
            // The channel view is requested only for online devices.
            if (dev.IsOnline)
            {
                SendGetChlView((DevType.type)resp.DevType, resp.DevID);
            }
        }

        void ClearDevMap(byte btDevType, UInt16 sDevID)
        {
            // Remove then Add gives a fresh empty container for each of the three maps; Remove on
            // a missing key does nothing, so this also works for a new device.
            var devUID = Common.ValueValidate.MakeDevUid(btDevType, sDevID);
            _dicChls.Remove(devUID);
            _dicChls.Add(devUID, new Dictionary<uint, Channel>());
            _dicChlInDev.Remove(devUID);
            _dicChlInDev.Add(devUID, new List<Channel>());
            _dicChlReal.Remove(devUID);
            _dicChlReal.Add(devUID, new Dictionary<int, ChlBase>());
            lock (_lockListChl)
            {
                foreach (var item in _listChl.Where(table => table.DevType == (Common.DevType.type)btDevType && table.DevID == sDevID).ToList())
                {
                    _listChl.Remove(item);
                }
            }
        }

        void SendGetSubDevID(byte btDevType, UInt16 sDevID)
        {
            var packet = new BTSCS.PacketGetSubDevList();
            packet.DevType = btDevType;
            packet.DevID = sDevID;
            // The cast keeps only the low byte of the device ID, for example 300 becomes 44.
            packet.DeviceID = (byte)sDevID;
            SendCmd(packet);
        }

        /// <summary>
        /// One channel-info request per sub-device ID; an empty list sends nothing.
        /// </summary>
        void OnRespGetSubDevID(List<byte> data)
        {
            var resp = new BTSCS.PacketGetSubDevListResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("获取子设备列表回应解包失败"));
                return;
            }
            foreach (byte item in resp.ListSubDevs)
            {
                SendGetChlInfo(resp.DevType, resp.DevID, item);
            }
        }

        void SendGetChlInfo(byte btDevType, UInt16 sDevID, byte btSubDevID)
        {
            if (Common.DevType.IsPlus(btDevType))
            {
                return;
            }
            var packet = new BTSCS.PacketGetChlInfo70();
            packet.DevType = btDevType;
            packet.DevID = sDevID;
            packet.DeviceID = (byte)(sDevID);
            packet.SubDevID = btSubDevID;
            // UnitID and SubDevID both carry the same sub-device number.
            packet.UnitID = btSubDevID;
            SendCmd(packet);
        }
    }
}
