/*
 * Serves pipe API requests from test clients. Each request packet is checked against the live
 * state held by per-server Client objects and, where allowed, turned into commands sent through
 * those clients; the handler then encodes a response packet as a string. Most handlers follow one
 * shape: find the server by IP, find the live channel or device, run state checks that log a
 * reason on refusal, batch accepted items per server, send one command per batch after the loop,
 * and answer one row per request item in request order. The download handlers instead read
 * recorded data from NDC files located through MySql. The start and reset handlers load a step
 * file, reconcile external adapter configuration, merge protection parameters, validate with
 * CheckStep, send, and then block in WaitStartFinish. Asynchronous replies arrive through
 * OnApiNetMsg, which forwards results to the ApiManagerBase carried in each event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using BTSCS;
using Common;
using System.IO;
using Common.Ndc;
using GARRAVEX.Net;
using Common.Nda;
using BTSDALib.DCIR;

namespace BTS.PipeAPI
{
    // the namespace MySql of MySql.Data would hide the class Common.MySql that this file calls as MySql.X
    using MySql = Common.MySql;
    // the namespace Curve (021_Curve) would hide Common.Nda.Curve, which this file calls as Curve.X
    using Curve = Common.Nda.Curve;
    /// <summary>
    /// Keeps no state besides the client map and the system configuration given to the constructor.
    /// The handlers read live channel and device objects from the clients at each call instead of
    /// caching them.
    /// </summary>
    public class CommonInterface
    {
        /// <summary>
        /// Server IP text to connected Client. The constructor stores the caller's dictionary
        /// reference, so servers the caller adds or removes later are visible here too.
        /// </summary>
        private Dictionary<string, Client> _dicClient;
        /// <summary>
        /// System settings read by the stop, start and reset paths, for example AllowStopWhenPause,
        /// ByteCodePath, IsBusIndexMap and the protection-parameter mode PrtWhenSingleStartt.
        /// </summary>
        private SysConfigParam _sysConfig;

        /// <summary>
        /// When bWinService is true, OnApiNetMsg is attached to every client present at
        /// construction time. Clients added to the dictionary later are not attached here;
        /// OnClearFlag attaches on use, and OnGetReservePause does so when its own bWinService flag
        /// is set.
        /// </summary>
        public CommonInterface(Dictionary<string, Client> dicClient, SysConfigParam sysConfig, bool bWinService = false)
        {
            _dicClient = dicClient;
            if (bWinService)
            {
                foreach (KeyValuePair<string, Client> item in dicClient)
                {
                    // Removing before adding keeps this handler subscribed once. Delegates built
                    // from the same instance and method compare equal, so repeating this for the
                    // same instance does not make events run twice; a subscription made by another
                    // CommonInterface instance is a different delegate and stays.
                    item.Value.OnLineMsg -= new NetMsg(OnApiNetMsg);
                    item.Value.OnLineMsg += new NetMsg(OnApiNetMsg);
                }
            }

            _sysConfig = sysConfig;
        }

        /// <summary>
        /// Exact, case-sensitive key lookup by IP text; returns null for an unknown server. The
        /// handlers treat a null client as a refused item. Callers later key their batches by
        /// client.SvrIP, not by the request text.
        /// </summary>
        public Client LookForClient(string strIP)
        {
            if (_dicClient.ContainsKey(strIP))
            {
                return _dicClient[strIP];
            }
            return null;
        }

        /// <summary>
        /// Answers every connect request with Result true. Nothing in the request packet is read
        /// and no client is contacted.
        /// </summary>
        public string OnConnect(PacketConnect pack)
        {
            PacketConnectResp packResp = new PacketConnectResp();
            packResp.Result = true;
            return packResp.Encode();
        }

        /// <summary>
        /// Builds an inventory across connected servers. It adds one server row per connected
        /// client, even when that client has no online devices, and one channel row per channel of
        /// each online device, flagged with whether lighting is allowed. Disconnected clients
        /// contribute no rows at all.
        /// </summary>
        public string OnGetDevInfo(PacketGetDevInfo pack)
        {
            PacketGetDevInfoResp packResp = new PacketGetDevInfoResp();
            foreach (KeyValuePair<string, Client> item in _dicClient)
            {
                if (item.Value.Connected)
                {
                    // 获取设备列表
                    List<Device> listDev = item.Value.LookForAllOnlineDev(default(DevType.type));
                    // The fixed value 3306 is sent with every server row. OnGetSvrVersion pairs
                    // the same value with the server IP to key the character-set table.
                    packResp.ListSvr.Add(new Tuple<string, int, string, List<Device>>(item.Key, 3306, item.Value.SvrVerStr, listDev));

                    foreach (Device dev in listDev)
                    {
                        if (dev.IsOnline)
                        {
                            // Channels are listed only for online devices. Offline channels of
                            // those devices are still listed, with bCanLight left false.
                            List<Channel> listChl = item.Value.LookForChls(dev.DevType, dev.DevID);
                            foreach (Channel chl in listChl)
                            {
                                bool bCanLight = false;
                                if (chl.IsOnline)
                                {
                                    bCanLight = WorkType.AllowLight(chl.WorkTypee);
                                }
                                packResp.ListChl.Add(new Tuple<Channel, bool>(chl, bCanLight));
                            }
                        }
                    }
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Each request item's bool picks the action: true lights the channel, false turns it off.
        /// Both directions need the channel to exist and be online, and its work state must pass
        /// WorkType.AllowLight. Accepted channels are batched per server, so each server gets at
        /// most one light command and one off command. The response echoes every request channel in
        /// order with its result.
        /// </summary>
        public string OnLight(PacketLight pack)
        {
            PacketLightResp packResp = new PacketLightResp();
            // Batches are keyed by client.SvrIP. A batch is created as soon as the server is
            // found, even if its channel is then refused, so the send loops below skip batches
            // that stayed empty.
            Dictionary<string, Tuple<Client, List<Channel>>> dicLightCmd = new Dictionary<string, Tuple<Client, List<Channel>>>();
            // A separate batch is kept for the off command, because SendLight takes one on or off
            // flag per call.
            Dictionary<string, Tuple<Client, List<Channel>>> dicExCmd = new Dictionary<string, Tuple<Client, List<Channel>>>();

            foreach (Tuple<Channel, bool> item in pack.ListChl)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicLightCmd.ContainsKey(client.SvrIP))
                    {
                        dicLightCmd[client.SvrIP] = new Tuple<Client, List<Channel>>(client, new List<Channel>());
                    }
                    if (!dicExCmd.ContainsKey(client.SvrIP))
                    {
                        dicExCmd[client.SvrIP] = new Tuple<Client, List<Channel>>(client, new List<Channel>());
                    }
                    // The request Channel carries only identity (DevType, DevID, UnitID, ChlID).
                    // The live Channel from the client supplies IsOnline and the work state for
                    // the checks, and it is the live object that enters the batch.
                    Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许点灯", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else
                        {
                            // The true and false branches apply the same AllowLight test; only the
                            // target batch differs.
                            if (item.Item2)
                            {
                                // 启动
                                if (WorkType.AllowLight(chl.WorkTypee))
                                {
                                    bResult = true;
                                    dicLightCmd[client.SvrIP].Item2.Add(chl);
                                }
                                else
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许点灯", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                            else
                            {
                                // 停止
                                if (WorkType.AllowLight(chl.WorkTypee))
                                {
                                    bResult = true;
                                    dicExCmd[client.SvrIP].Item2.Add(chl);
                                }
                                else
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许熄灯", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                // The response echoes the request object, not the live channel, so the caller gets
                // back the identity it sent. bResult stays false on every refusal path.
                packResp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, bResult));
            }

            // Light commands for all servers go out before any off command. A channel requested
            // twice with the same flag appears twice in its batch.
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> item in dicLightCmd)
            {
                if (item.Value.Item2.Count > 0)
                {
                    item.Value.Item1.SendLight(item.Value.Item2, true);
                }
            }

            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> item in dicExCmd)
            {
                if (item.Value.Item2.Count > 0)
                {
                    item.Value.Item1.SendLight(item.Value.Item2, false);
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Reports, per request item, whether the channel exists, its work state and whether it has
        /// a pending reserve pause; no command is sent. An unknown server or channel yields bExist
        /// false, bReservePause false and whatever work state the request object already carried.
        /// </summary>
        public string OnGetChlStatus(PacketGetChlStatus pack)
        {
            PacketGetChlStatusResp packResp = new PacketGetChlStatusResp();

            foreach (Tuple<Channel, bool> item in pack.ListChl)
            {
                bool bExist = false;
                Client client = LookForClient(item.Item1.SvrIP);
                bool bReservePause = false;
                if (client != null)
                {
                    Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        bExist = true;
                        // Copies the live work state onto the caller's request object. The
                        // response row reads it back through WorkTypee, so the returned Channel
                        // shows it too.
                        item.Item1.WorkType = chl.WorkType;
                        bReservePause = chl.HaveReservePause;
                    }
                }
                packResp.ListChl.Add(new Tuple<Channel, WorkType.type, bool, bool>(item.Item1, item.Item1.WorkTypee, bExist, bReservePause));
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Item2 true asks to stop an online channel. WorkType.AllowStop must accept the channel's
        /// state and device type under the AllowStopWhenPause setting. Item2 false for an online
        /// channel is answered true with no work-state check and no command. Accepted channels go
        /// in one SendStop per server, which receives the same AllowStopWhenPause setting.
        /// </summary>
        public string OnStop(PacketStop pack)
        {
            PacketStopResp packResp = new PacketStopResp();
            Dictionary<string, Tuple<Client, List<Channel>>> dicCmd = new Dictionary<string, Tuple<Client, List<Channel>>>();

            foreach (Tuple<Channel, bool> item in pack.ListChl)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicCmd.ContainsKey(client.SvrIP))
                    {
                        dicCmd[client.SvrIP] = new Tuple<Client, List<Channel>>(client, new List<Channel>());
                    }
                    Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许停止", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else
                        {
                            if (item.Item2)
                            {
                                // 判断是否允许停止
                                if (WorkType.AllowStop(chl.WorkTypee, chl.DevType, _sysConfig.sysSet.AllowStopWhenPause))
                                {
                                    bResult = true;
                                    dicCmd[client.SvrIP].Item2.Add(chl);
                                }
                                else
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许停止", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                            else
                            {
                                // 结束
                                bResult = true;
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                packResp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, bResult));
            }

            // Commands are sent only after every item has been checked, so a refused item never
            // prevents the batch of other channels on the same server.
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> item in dicCmd)
            {
                if (item.Value.Item2.Count > 0)
                {
                    item.Value.Item1.SendStop(item.Value.Item2, _sysConfig.sysSet.AllowStopWhenPause);
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Returns record-level data for one channel. It covers rows Item2 through Item2+Item3-1 of
        /// the channel's NDC file, each row with main measurements, auxiliary values, DBC signals,
        /// SMBUS bits and custom group values. Item4 selects the auxiliary stream, and 0 means all
        /// auxiliary channels. If no NDC path is found or the file fails to open, the response has
        /// no rows but still echoes pack.Chl.
        /// </summary>
        public string OnDownload(PacketDownload pack)
        {
            PacketDownloadResp packResp = new PacketDownloadResp();
            // chl refers to the request's own Channel object, so a TestID resolved below also
            // appears in packResp.Chl.
            Channel chl = pack.Chl.Item1;
            // TestID 0 means the request named no test. The channel's current test ID is fetched
            // from the database and written back onto the request channel.
            if (chl.TestID == 0)
            {
                chl.TestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            }
            // An empty or whitespace path means no file is known for that test. This case is
            // logged below and answered with an empty row list.
            string strFile = MySql.GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
            if (!string.IsNullOrWhiteSpace(strFile))
            {
                // The using block disposes the NdcFile even if reading throws. CloseFile below
                // runs only on the normal path.
                using (NdcFile ndc = new NdcFile())
                {
                    ndc.FilePathMain = strFile;
                    if (ndc.OpenFile())
                    {
                        // 加载
                        DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, ndc.ListDbc, ndc.Smbus, ndc.CusVarGroup, chl.TestID);
                        // The step-start adapter definition and the adapter info are fetched with
                        // the same TestID as the NDC path, before the dictionary builders that
                        // follow.
                        ndc.AdapterDf = MySql.GetAdapterDfFromSqlStepStartXml(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                        AdapterInfo ai = MySql.GetAdapterInfoFromSql(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                        // ConvertThis turns the database AdapterInfo into the configuration object
                        // stored on the reader. ai is still kept, because SetAdapterStatVar takes
                        // it directly.
                        ndc.Adapter =AdapterConfigInfo.ConvertThis(ai, false, "");
                        // 获取 使用的DBC AUX ID
                        ndc.StepUseDbcAuxID = Step.GetUseEndAuxID(ndc.ListDbc, ndc.Smbus, ndc.CusVarGroup);
                        // 构建DBC 字典
                        ndc.SetDBCSignal();
                        // 构建SMBUS 字典
                        ndc.SetDicSmbusBit();
                        // 构建组 字典
                        ndc.SetDicCustomVar();
                        // 构建 读参数 设置参数
                        ndc.SetAdapterDfItem();
                        // 更新外部最小最大电压 电流量程
                        ndc.SetAdapterStatVar(ai);

                        // 获取所有数据类型
                        List<AuxDataTypeItem> listDataType = AuxDataType.GetAllAuxDataType(ndc);
                        // Loops over the requested window of rows; for example, Item2 = 10 and
                        // Item3 = 5 reads rows 10 to 14. Rows where either seek fails are skipped
                        // without a placeholder, so the response can hold fewer rows than asked.
                        for (uint i = pack.Chl.Item2; i < pack.Chl.Item2 + pack.Chl.Item3; i++)
                        {
                            // The break uses a strict greater-than against DataCount of the
                            // selected stream. i equal to that count is still attempted and left
                            // to the IsOK checks after seeking.
                            if (i > ndc.DataCount(pack.Chl.Item4, 0))
                            {
                                break;
                            }
                            // Seeks the main stream (key 0) first. A row missing there is skipped
                            // entirely, even if the auxiliary stream has it.
                            ndc.Seek(0, i);
                            if (ndc.IsOK())
                            {
                                // Then seeks the selected auxiliary stream at the same row. When
                                // Item4 is 0, this repeats the main-stream seek.
                                ndc.Seek(pack.Chl.Item4, i);
                                if (ndc.IsOK())
                                {
                                    // 读取数据
                                    PacketDownloadResp.DfData df = new PacketDownloadResp.DfData();
                                    // Main values are converted to fixed units: seconds, volts,
                                    // amperes, ampere-hours and watt-hours. ATime becomes text in
                                    // the yyyy-MM-dd HH:mm:ss pattern.
                                    df.SeqID = ndc.SeqID(true);
                                    df.StepID = ndc.StepIDStr();
                                    df.CycleID = ndc.CycleID();
                                    df.StepType = (StepType.type)ndc.StepType();
                                    df.TestTime = ndc.TestTime(Unit.UnitIndex.Time_S);
                                    df.ATime = ndc.ATime().ToString("yyyy-MM-dd HH:mm:ss");
                                    df.Volt = ndc.Volt(Unit.UnitIndex.Volt_V);
                                    df.Curr = ndc.Curr(Unit.UnitIndex.Current_A);
                                    df.Cap = ndc.Cap(Unit.UnitIndex.Capacity_Ah);
                                    df.Eng = ndc.Eng(Unit.UnitIndex.Energy_Wh);
                                    foreach (AuxDataTypeItem item in listDataType)
                                    {
                                        // Only auxiliary types ordered below DBC_0 in the enum are
                                        // listed here; DBC signals are reported separately below.
                                        // When Item4 is non-zero, only the item whose AuxID equals
                                        // Item4 is included.
                                        if (item.AuxDataTypee < AuxDataType.type.DBC_0)
                                        {
                                            if (pack.Chl.Item4 == 0 || pack.Chl.Item4 == item.AuxID)
                                            {
                                                // Each auxiliary type lives in its own stream, so
                                                // the reader is positioned on that stream at row i
                                                // before its value is taken. The main values were
                                                // already copied into df above.
                                                ndc.Seek(item.AuxKey, i);
                                                string strName = AuxDataType.Text(item);
                                                double dValue = Curve.Curve.GetAuxValue(ndc, item.AuxDataTypee, (int)AuxKey.GetNdcDataType(item.AuxKey));
                                                // The raw value is converted with the default
                                                // display unit of its type and stored as text.
                                                Unit.UnitIndex index = Unit.GetPlusDefaultIndex(AuxDataType.UnitType(item.AuxDataTypee));
                                                df.ListAuxData.Add(new PacketDownloadResp.DfData.AuxData(strName, SystemUnit.ToDisplayValue(dValue, index).ToString()));
                                            }
                                        }
                                    }
                                    // 添加温度
                                    df.Temp = ndc.Temp(Unit.UnitIndex.Temperature);

                                    // DBC数据
                                    List<Tuple<Curve.AxisType, string[], DBCSignal>> listDbc = ndc.GetAllDbc();
                                    // Each DBC signal is read at row i of the stream for its
                                    // AuxID. Element 1 of each tuple's name path becomes the
                                    // message name.
                                    foreach (Tuple<Curve.AxisType, string[], DBCSignal> item in listDbc)
                                    {
                                        ndc.Seek(AuxKey.GetDBCKey(item.Item3.AuxID), i);
                                        PacketDownloadResp.DBCData dt = new PacketDownloadResp.DBCData();
                                        dt.MessageName = item.Item2[1];
                                        dt.SignalName = item.Item3.strName;
                                        dt.SignalRemark = item.Item3.strComment;
                                        double dv = 0;
                                        string strText = "";
                                        // The text form that DbcValue returns through strText is
                                        // discarded. Only the number is sent, formatted by
                                        // double.ToString with the current culture.
                                        dv = ndc.DbcValue(item.Item3, ref strText);
                                        dt.Value = dv.ToString();
                                        dt.Unit = item.Item3.Unit;
                                        df.ListDbcData.Add(dt);
                                    }

                                    // SMBUS数据
                                    List<Tuple<Curve.AxisType, string[], BitRegister>> listSmbus = ndc.GetAllSmbus();
                                    // SMBUS bits are located the same way as DBC signals, through
                                    // AuxKey.GetDBCKey. Path elements 1 and 2 name the chip and
                                    // the register.
                                    foreach (Tuple<Curve.AxisType, string[], BitRegister> item in listSmbus)
                                    {
                                        ndc.Seek(AuxKey.GetDBCKey(item.Item3.AuxID), i);
                                        PacketDownloadResp.SmbusData st = new PacketDownloadResp.SmbusData();
                                        st.ChipName = item.Item2[1];
                                        st.RegisterName = item.Item2[2];
                                        st.BitName = item.Item3.Name;
                                        st.BitRemark = item.Item3.Comment;
                                        st.Value = ndc.SmbusValue(item.Item3).ToString();
                                        st.Unit = item.Item3.Unit;
                                        df.ListSmbusData.Add(st);
                                    }

                                    // 组数据
                                    List<Tuple<Curve.AxisType, string[], CustomVar>> listGroup = ndc.GetAllCustomVar();
                                    // Custom group values are computed for row i by CustomVarValue
                                    // without a prior seek, and the text it fills in is what the
                                    // response carries.
                                    foreach (Tuple<Curve.AxisType, string[], CustomVar> item in listGroup)
                                    {
                                        PacketDownloadResp.GroupData gd = new PacketDownloadResp.GroupData();
                                        gd.Name = item.Item3.Name;
                                        string strInfo = "";
                                        ndc.CustomVarValue(item.Item3, i, ref strInfo);
                                        gd.Value = strInfo;
                                        df.ListGroupData.Add(gd);
                                    }
                                    packResp.ListDf.Add(df);
                                }
                            }
                        }
                        // The file is closed explicitly before the using block disposes it.
                        ndc.CloseFile();
                    }
                }
            }
            else
            {
                // A log entry is written only when no path was found. A path whose file fails to
                // open is not logged here.
                LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", chl.ToString(), chl.TestID));
            }
            packResp.Chl = pack.Chl;
            return packResp.Encode();
        }

        /// <summary>
        /// Returns one summary row per step of the channel's test. It walks cycles and their steps
        /// as produced by CycleStatisticsEx. Each row has start and end values, an optional DC
        /// internal resistance, and the DBC, SMBUS and group values at the step's last record. The
        /// NDC setup sequence and the TestID resolution match OnDownload.
        /// </summary>
        public string OnDownloadStepLayer(PacketDownloadStepLayer pack)
        {
            PacketDownloadStepLayerResp packResp = new PacketDownloadStepLayerResp();
            Channel chl = pack.Chl;
            if (chl.TestID == 0)
            {
                chl.TestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            }

            string strFile = MySql.GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
            if (!string.IsNullOrWhiteSpace(strFile))
            {
                using (NdcFile ndc = new NdcFile())
                {
                    ndc.FilePathMain = strFile;
                    if (ndc.OpenFile())
                    {
                        // 加载
                        DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, ndc.ListDbc, ndc.Smbus, ndc.CusVarGroup, chl.TestID);
                        ndc.AdapterDf = MySql.GetAdapterDfFromSqlStepStartXml(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                        AdapterInfo ai = MySql.GetAdapterInfoFromSql(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                        ndc.Adapter = AdapterConfigInfo.ConvertThis(ai, false, "");
                        // 获取 使用的DBC AUX ID
                        ndc.StepUseDbcAuxID = Step.GetUseEndAuxID(ndc.ListDbc, ndc.Smbus, ndc.CusVarGroup);
                        // 构建DBC 字典
                        ndc.SetDBCSignal();
                        // 构建SMBUS 字典
                        ndc.SetDicSmbusBit();
                        // 构建组 字典
                        ndc.SetDicCustomVar();
                        // 构建读参数 设置参数
                        ndc.SetAdapterDfItem();
                        // 更新外部最小最大电压 电流量程
                        ndc.SetAdapterStatVar(ai);

                        // 搜索
                        NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                        // The statistics request asks for cycle-level grouping without auxiliary
                        // data. Each returned CycleParam carries its steps in ListStep.
                        cnd.Aux = false;
                        cnd.CycleMode = new SysCycleMode();
                        cnd.CycleMode.CycleMode = Curve.CycleMode.CycleOnly;
                        List<Curve.CycleParam> listCycle = ndc.CycleStatisticsEx(cnd);

                        // stepCndAddr stays null unless a DCIR voltage point uses the Addr
                        // condition type. MackSingleDcir receives it in either case.
                        Step stepCndAddr = null;
                        if (pack.Dcir)
                        {
                            // If either voltage point uses the Addr type, the channel's range is
                            // refreshed from the database. The step info stored for the test is
                            // then decoded into a fresh Step using that charge range.
                            if (pack.V1.T == SysSet.DcrCndParam.type.Addr || pack.V2.T == SysSet.DcrCndParam.type.Addr)
                            {
                                MySql.GetChlRange(chl.SvrIP, chl);
                                stepCndAddr = new Step();
                                Proto.ProtoStep.Decode(MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID), chl.ChgParalRange, chl.DevType, stepCndAddr, false);
                            }
                        }

                        // Tracks the previous step across the whole walk and is not reset at cycle
                        // boundaries. It is null for the very first step, so a DCIR point that
                        // asks for PreviousStep passes null there.
                        Curve.StepParam stepPrev = null;
                        foreach (Curve.CycleParam cycleParam in listCycle)
                        {
                            foreach (Curve.StepParam stepParam in cycleParam.ListStep)
                            {
                                PacketDownloadStepLayerResp.StepData stepData = new PacketDownloadStepLayerResp.StepData();
                                stepData.StartSeqID = stepParam.StartSeqID;
                                stepData.EndSeqID = stepParam.EndSeqID;
                                stepData.StepIndex = (uint)stepParam.StepIndex;
                                // A non-zero first sub-step ID means the step ID has parts. Up to
                                // five parts are joined with '-', stopping at the first 0; for
                                // example, parts 3, 1, 2, 0 give "3-1-2". Otherwise the plain
                                // StepID text is used.
                                if (stepParam.GetSubStepID(0) != 0)
                                {
                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (stepParam.GetSubStepID(i) == 0)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            if (i != 0)
                                            {
                                                stepData.StepID += "-";
                                            }
                                            stepData.StepID += stepParam.GetSubStepID(i).ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    stepData.StepID = stepParam.StepID.ToString();
                                }
                                stepData.CycleID = stepParam.CycleID;
                                stepData.StepType = stepParam.StepTypee;
                                stepData.StepTime = stepParam.TestTime;
                                // If formatting EndATime throws, the exception is logged at debug
                                // level and EndATime keeps its default, so the row is still
                                // returned.
                                try
                                {
                                    stepData.EndATime = stepParam.EndATime.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                catch (Exception ex)
                                {
                                    LogFile.LogDebug(ex.ToString());
                                }
                                // Step values are converted for display with fixed units. Dcir
                                // below is expressed in milliohms.
                                stepData.StartVolt = SystemUnit.ToDisplayValue(stepParam.StartVolt, Unit.UnitIndex.Volt_V);
                                stepData.EndVolt = SystemUnit.ToDisplayValue(stepParam.EndVolt, Unit.UnitIndex.Volt_V);
                                stepData.StartCurr = SystemUnit.ToDisplayValue(stepParam.StartCurr, Unit.UnitIndex.Current_A);
                                stepData.EndCurr = SystemUnit.ToDisplayValue(stepParam.EndCurr, Unit.UnitIndex.Current_A);
                                stepData.Cap = SystemUnit.ToDisplayValue(stepParam.Cap, Unit.UnitIndex.Capacity_Ah);
                                stepData.Eng = SystemUnit.ToDisplayValue(stepParam.Eng, Unit.UnitIndex.Energy_Wh);
                                if (pack.Dcir)
                                {
                                    // 开始统计内阻
                                    Curve.StepParam stepPrev1 = stepParam;
                                    // PreviousStep makes that voltage point use stepPrev, the step
                                    // before the current one, when MackSingleDcir evaluates it;
                                    // otherwise both points use the current step.
                                    if (pack.V1.PreviousStep)
                                    {
                                        stepPrev1 = stepPrev;
                                    }
                                    Curve.StepParam stepPrev2 = stepParam;
                                    if (pack.V2.PreviousStep)
                                    {
                                        stepPrev2 = stepPrev;
                                    }
                                    DcirParam dcirParam = DcirCalculation.MackSingleDcir(ndc, stepPrev1, stepPrev2, pack.V1, pack.V2, stepCndAddr);
                                    stepData.Dcir = SystemUnit.ToDisplayValue(dcirParam.DCIR, Unit.UnitIndex.Resistance_mOhm);
                                }
                                // DBC数据
                                List<Tuple<Curve.AxisType, string[], DBCSignal>> listDbc = ndc.GetAllDbc();
                                foreach (Tuple<Curve.AxisType, string[], DBCSignal> item in listDbc)
                                {
                                    // Step-level DBC, SMBUS and group values are read at EndSeqID,
                                    // the step's last record, with the same lookups OnDownload
                                    // uses per row.
                                    ndc.Seek(AuxKey.GetDBCKey(item.Item3.AuxID), stepParam.EndSeqID);
                                    PacketDownloadStepLayerResp.DBCData dt = new PacketDownloadStepLayerResp.DBCData();
                                    dt.MessageName = item.Item2[1];
                                    dt.SignalName = item.Item3.strName;
                                    dt.SignalRemark = item.Item3.strComment;
                                    double dv = 0;
                                    string strText = "";
                                    dv = ndc.DbcValue(item.Item3, ref strText);
                                    dt.Value = dv.ToString();
                                    dt.Unit = item.Item3.Unit;
                                    stepData.ListDbcData.Add(dt);
                                }

                                // SMBUS数据
                                List<Tuple<Curve.AxisType, string[], BitRegister>> listSmbus = ndc.GetAllSmbus();
                                foreach (Tuple<Curve.AxisType, string[], BitRegister> item in listSmbus)
                                {
                                    ndc.Seek(AuxKey.GetDBCKey(item.Item3.AuxID), stepParam.EndSeqID);
                                    PacketDownloadStepLayerResp.SmbusData st = new PacketDownloadStepLayerResp.SmbusData();
                                    st.ChipName = item.Item2[1];
                                    st.RegisterName = item.Item2[2];
                                    st.BitName = item.Item3.Name;
                                    st.BitRemark = item.Item3.Comment;
                                    st.Value = ndc.SmbusValue(item.Item3).ToString();
                                    st.Unit = item.Item3.Unit;
                                    stepData.ListSmbusData.Add(st);
                                }
                                // 组数据
                                List<Tuple<Curve.AxisType, string[], CustomVar>> listCustomVar = ndc.GetAllCustomVar();
                                foreach (Tuple<Curve.AxisType, string[], CustomVar> item in listCustomVar)
                                {
                                    PacketDownloadStepLayerResp.GroupData gd = new PacketDownloadStepLayerResp.GroupData();
                                    gd.Name = item.Item3.Name;
                                    string strInfo = "";
                                    ndc.CustomVarValue(item.Item3, stepParam.EndSeqID, ref strInfo);
                                    gd.Value = strInfo;
                                    stepData.ListGroupData.Add(gd);
                                }
                                packResp.ListStepData.Add(stepData);

                                // stepPrev is updated only after the row is complete, so the DCIR
                                // computed above sees the preceding step.
                                stepPrev = stepParam;
                            }
                        }
                        ndc.CloseFile();
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", chl.ToString(), chl.TestID));
            }
            packResp.Chl = pack.Chl;
            return packResp.Encode();
        }

        /// <summary>
        /// For each request item, returns the live channel if found, so the caller sees its current
        /// state, or else the request channel. Item2 is passed back unchanged, and Item3 true also
        /// fetches a barcode from the database. No command is sent.
        /// </summary>
        public string OnInquire(PacketInquire pack)
        {
            PacketInquireResp packResp = new PacketInquireResp();
            foreach (Tuple<Channel, int, bool, bool> item in pack.ListChl)
            {
                bool bExist = false;
                Channel inquireChl = item.Item1;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    Channel chl = client.LookForChl(inquireChl.DevType, inquireChl.DevID, inquireChl.UnitID, inquireChl.ChlID);
                    if (chl != null)
                    {
                        string strBarcode = string.Empty;
                        if (item.Item3)
                        {
                            // 查询条码
                            strBarcode = MySql.GetBarcode(inquireChl);
                        }
                        bExist = true;
                        // The live Channel object is returned, while the barcode query above used
                        // the request channel's identity.
                        packResp.ListChl.Add(new Tuple<Channel, int, string>(chl, item.Item2, strBarcode));
                    }
                }
                if (!bExist)
                {
                    packResp.ListChl.Add(new Tuple<Channel, int, string>(item.Item1, item.Item2, string.Empty));
                }
            }
            return packResp.Encode();
        }

        /// <summary>
        /// Stops whole devices. Item2 true queues an online device, and Item2 false for an online
        /// device is answered true with nothing sent. Unlike OnStop, no work-state check is made.
        /// Each queued device gets its own SendStopAll call with the AllowStopWhenPause setting.
        /// </summary>
        public string OnBroadCastStop(PacketBroadCastStop pack)
        {
            PacketBroadCastStopResp packResp = new PacketBroadCastStopResp();
            Dictionary<string, Tuple<Client, List<Device>>> dicCmd = new Dictionary<string, Tuple<Client, List<Device>>>();

            foreach (Tuple<Device, bool> item in pack.ListDev)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicCmd.ContainsKey(client.SvrIP))
                    {
                        dicCmd[client.SvrIP] = new Tuple<Client, List<Device>>(client, new List<Device>());
                    }
                    Device dev = client.LookForDev(item.Item1.DevType, item.Item1.DevID);
                    if (dev != null)
                    {
                        if (!dev.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}设备{1}离线,不允许停止", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else
                        {
                            if (item.Item2)
                            {
                                bResult = true;
                                dicCmd[client.SvrIP].Item2.Add(dev);
                            }
                            else
                            {
                                // 结束
                                bResult = true;
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                packResp.ListDev.Add(new Tuple<Device, bool>(item.Item1, bResult));
            }

            foreach (KeyValuePair<string, Tuple<Client, List<Device>>> item in dicCmd)
            {
                if (item.Value.Item2.Count > 0)
                {
                    foreach (Device dev in item.Value.Item2)
                    {
                        item.Value.Item1.SendStopAll(dev.DevType, dev.DevID, _sysConfig.sysSet.AllowStopWhenPause);
                    }
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Resumes channels. Before Item2 is looked at, a channel must be online, its auxiliary
        /// channel must be online, and it must not be locked. Item2 true also needs
        /// WorkType.AllowContinue; Item2 false is answered true with nothing sent. Accepted
        /// channels go in one SendContinue per server.
        /// </summary>
        public string OnContinue(PacketContinue pack)
        {
            PacketContinueResp packResp = new PacketContinueResp();
            Dictionary<string, Tuple<Client, List<Channel>>> dicCmd = new Dictionary<string, Tuple<Client, List<Channel>>>();

            foreach (Tuple<Channel, bool> item in pack.ListChl)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicCmd.ContainsKey(client.SvrIP))
                    {
                        dicCmd[client.SvrIP] = new Tuple<Client, List<Channel>>(client, new List<Channel>());
                    }
                    Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许接续", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (!chl.IsAuxOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许接续", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (chl.Locked)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许接续", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else
                        {
                            if (item.Item2)
                            {
                                // 启动
                                if (WorkType.AllowContinue(chl.WorkTypee))
                                {
                                    bResult = true;
                                    dicCmd[client.SvrIP].Item2.Add(chl);
                                }
                                else
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许接续", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                            else
                            {
                                // 结束
                                bResult = true;
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                packResp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, bResult));
            }

            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> item in dicCmd)
            {
                if (item.Value.Item2.Count > 0)
                {
                    item.Value.Item1.SendContinue(item.Value.Item2);
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Sends a channel-control state per channel. Only the Forced and Following values of
        /// PacketChlCtrl.State are accepted; any other value is logged as unsupported. Channels are
        /// grouped by server, the request's StepID and the state, but each accepted channel is
        /// still sent in its own SendChlCtrl call with the group's state.
        /// </summary>
        public string OnChlCtrl(PacketChlCtrl pack)
        {
            PacketChlCtrlResp packResp = new PacketChlCtrlResp();
            Dictionary<string, Tuple<Client, List<Channel>, int>> dicCmd = new Dictionary<string, Tuple<Client, List<Channel>, int>>();

            foreach (Tuple<Channel, int> item in pack.ListChl)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    // The key is the server IP, then the StepID text, then '|' and the state; for
                    // StepID 3 and state 1 the suffix is "3|1". The StepID only separates groups
                    // and is not sent.
                    string strKey = client.SvrIP + item.Item1.StepID.ToString() + "|" + item.Item2.ToString();
                    if (!dicCmd.ContainsKey(strKey))
                    {
                        dicCmd[strKey] = new Tuple<Client, List<Channel>, int>(client, new List<Channel>(), item.Item2);
                    }
                    Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许通道控制", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else
                        {
                            if (item.Item2 == (int)PacketChlCtrl.State.Forced
                                || item.Item2 == (int)PacketChlCtrl.State.Following)
                            {
                                bResult = true;
                                dicCmd[strKey].Item2.Add(chl);
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}通道控制状态为{2},暂不支持", item.Item1.SvrIP, item.Item1.ToString(), item.Item2));
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                packResp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, bResult));
            }

            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, int>> item in dicCmd)
            {
                if (item.Value.Item2.Count > 0)
                {
                    foreach (Channel chl in item.Value.Item2)
                    {
                        item.Value.Item1.SendChlCtrl(chl, item.Value.Item3);
                    }
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Jumps channels to a target step, taken from the request channel's StepID. The
        /// preconditions match OnContinue, with WorkType.AllowJump checked for Item2 true. Channels
        /// with the same server and target share one SendJump, whose list holds that single step ID
        /// as an int.
        /// </summary>
        public string OnJump(PacketJump pack)
        {
            PacketJumpResp packResp = new PacketJumpResp();
            Dictionary<string, Tuple<Client, List<Channel>, uint>> dicCmd = new Dictionary<string, Tuple<Client, List<Channel>, uint>>();

            foreach (Tuple<Channel, bool> item in pack.ListChl)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    // Because grouping uses server plus target step, a request that mixes targets
                    // produces one command per distinct target.
                    string strKey = client.SvrIP + item.Item1.StepID.ToString();
                    if (!dicCmd.ContainsKey(strKey))
                    {
                        dicCmd[strKey] = new Tuple<Client, List<Channel>, uint>(client, new List<Channel>(), item.Item1.StepID);
                    }
                    Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许跳转", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (!chl.IsAuxOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许跳转", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (chl.Locked)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许跳转", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else
                        {
                            if (item.Item2)
                            {
                                // 启动
                                if (WorkType.AllowJump(chl.WorkTypee))
                                {
                                    bResult = true;
                                    dicCmd[strKey].Item2.Add(chl);
                                }
                                else
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许跳转", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                            else
                            {
                                bResult = true;
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                packResp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, bResult));
            }

            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, uint>> item in dicCmd)
            {
                if (item.Value.Item2.Count > 0)
                {
                    List<int> listAux = new List<int>();
                    listAux.Add((int)item.Value.Item3);
                    item.Value.Item1.SendJump(item.Value.Item2, listAux);
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// First asks each involved device to flush its buffered data and waits 300 ms. Then, for
        /// every requested channel, it checks in the database whether the test finished and reads
        /// the data count of its NDC file. Each response row carries the channel, that count and
        /// CheckFinish's return value. The count is 0 when no path comes back or the file fails to
        /// open.
        /// </summary>
        public string OnInquireDf(PacketInquiredf pack)
        {
            // Groups the requested channels by DevUid so that each device gets one flush. The
            // first channel of a group supplies the server IP, device type and device ID for it.
            Dictionary<uint, List<Channel>> dicDev = pack.ListChl.GroupBy(p => p.DevUid).ToDictionary(q => q.Key, q => q.ToList());
            // 首先发送【保存】命令 给待查询的通道
            if (dicDev != null)
            {
                // Caches clients already found, keyed by their SvrIP, so each server is looked up
                // once.
                Dictionary<string, Client> dicSaveDfClient = new Dictionary<string, Client>();
                foreach (KeyValuePair<uint, List<Channel>> item in dicDev)
                {
                    if (item.Value.Count > 0)
                    {
                        Client client = null;
                        if (dicSaveDfClient.ContainsKey(item.Value[0].SvrIP))
                        {
                            client = dicSaveDfClient[item.Value[0].SvrIP];
                        }
                        else
                        {
                            client = LookForClient(item.Value[0].SvrIP);
                        }
                        if (client != null)
                        {
                            if (!dicSaveDfClient.ContainsKey(client.SvrIP))
                            {
                                dicSaveDfClient[client.SvrIP] = client;
                            }
                            // DevID is narrowed to a byte for this call.
                            client.SendFlushDf(item.Value[0].DevType, (byte)item.Value[0].DevID);
                        }
                    }
                }
                // 休眠一段时间
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                LogFile.LogErr("未能发送DF缓存数据分解保存");
            }

            PacketInquiredfResp packResp = new PacketInquiredfResp();
            foreach (Channel item in pack.ListChl)
            {
                // As in the download handlers, TestID 0 is resolved to the current test and
                // written onto the request channel, which the response returns.
                if (item.TestID == 0)
                {
                    item.TestID = MySql.GetCurrTestID(item.SvrIP, (byte)item.DevType, item.DevID, item.UnitID, item.ChlID);
                }
                uint nTotalTime = 0;
                string strErrInfo = string.Empty;
                string strNdcFilePath = string.Empty;
                bool bFinished = false;
                // CheckFinish reports through ref parameters: an error text, which is logged when
                // present, and the NDC path used below. The response carries its boolean return
                // value.
                bool bOk = MySql.CheckFinish(item, item.TestID, "", "", ref strErrInfo, ref strNdcFilePath, ref bFinished);
                if (!string.IsNullOrWhiteSpace(strErrInfo))
                {
                    LogFile.LogErr(strErrInfo);
                }
                if (!string.IsNullOrWhiteSpace(strNdcFilePath))
                {
                    using (NdcFile ndc = new NdcFile())
                    {
                        ndc.FilePathMain = strNdcFilePath;
                        if (ndc.OpenFile())
                        {
                            // The count is DataCount of the main stream (arguments 0, 0) of the
                            // file that CheckFinish pointed to.
                            nTotalTime = ndc.DataCount(0, 0);
                        }
                    }
                }
                packResp.ListChl.Add(new Tuple<Channel, uint, bool>(item, nTotalTime, bOk));
            }
            return packResp.Encode();
        }

        /// <summary>
        /// Starts tests from step files; each request item names a channel and a step-file path.
        /// Channels that pass GetStartChl are grouped by server, device and file. Each group is
        /// loaded, reconciled with the device's external adapter configuration, given protection
        /// parameters, validated by CheckStep and sent with SendStartStep. The method then waits in
        /// WaitStartFinish, clears barcodes from the grouped live channels and answers from
        /// dicActionResult, whose entries are never set true anywhere in this method.
        /// </summary>
        public string OnStart(WCFApiManager.WCFStremManager wcf, PacketStart pack)
        {
            // Holds the last accepted channel. GetStartChl uses it to require that all channels
            // started by one request share one current range, across servers and devices.
            Channel lastChl = null;

            Dictionary<string, bool> dicActionResult = new Dictionary<string, bool>();
            // KEY , 服务器IP + 通道类型 + 通道ID + Chl.Item2
            Dictionary<string, bool> dicStartFinished = new Dictionary<string, bool>();
            // Groups of channels that receive one start command. The key is server IP, device
            // type, device ID and step-file path; the value holds the client, the live channels
            // and the path.
            Dictionary<string, Tuple<Client, List<Channel>, string>> dicTrack = new Dictionary<string, Tuple<Client, List<Channel>, string>>();

            foreach (Tuple<Channel, string> item in pack.ListChl)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    Channel chl = GetStartChl(client, item, lastChl);
                    if (chl != null)
                    {
                        // Channels of one device with the same step file share a group. A
                        // different file on the same device opens another group.
                        string strDicKey = client.SvrIP + item.Item1.DevType.ToString() + item.Item1.DevID.ToString() + item.Item2;
                        if (!dicTrack.ContainsKey(strDicKey))
                        {
                            dicTrack[strDicKey] = new Tuple<Client, List<Channel>, string>(client, new List<Channel>(), item.Item2);
                        }
                        bResult = true;
                        // The request's barcode is put on the live channel so it goes out with the
                        // start command. It is cleared again after the wait.
                        chl.Barcode = item.Item1.Barcode;
                        dicTrack[strDicKey].Item2.Add(chl);
                        lastChl = chl;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                // Per-channel key shared by dicActionResult, dicStartFinished and
                // SetStartFinished: server IP followed by the channel's ToString text. A channel
                // listed twice maps to one key.
                string strKey = item.Item1.SvrIP + item.Item1.ToString();
                dicActionResult[strKey] = false;
                if (bResult)
                {
                    // Refused channels are marked finished at once so the wait does not hold for
                    // them. Accepted ones stay unfinished until SetStartFinished marks a group
                    // failure below, or until their entry is set elsewhere.
                    dicStartFinished[strKey] = false;
                }
                else
                {
                    dicStartFinished[strKey] = true;
                }
            }

            // 备份信息
            BackupParam backInfo = GetBackupInfo(pack);

            // Both dictionaries are handed to wcf before any start command goes out. SendStartStep
            // below also receives wcf.
            wcf.DicActionResult = dicActionResult;
            wcf.DicActionFinished = dicStartFinished;
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> item in dicTrack)
            {
                if (item.Value.Item2.Count > 0)
                {
                    // 加载本地工步
                    Step step = XmlStep.LoadStepFile(item.Value.Item3, _sysConfig.sysSet.ByteCodePath);
                    // A file that fails to load ends the whole group. SetStartFinished marks each
                    // of its channels finished with a logged reason, and their results stay false.
                    if (step == null)
                    {
                        SetStartFinished(item.Value, dicStartFinished, string.Format("加载工步{0}失败", item.Value.Item3));
                    }
                    else if (step.ListStep.Count > Step.MaxStepCount(item.Value.Item2[0].DevType))
                    {
                        // If the file has more steps than Step.MaxStepCount allows for the first
                        // channel's device type, the group is refused and the limit appears in the
                        // log text.
                        SetStartFinished(item.Value, dicStartFinished, string.Format("工步数量超过{0}", Step.MaxStepCount(item.Value.Item2[0].DevType)));
                    }
                    else
                    {
                        // 加载Sim
                        string strErrInfoSim = SimFile.LoadSimFile(step);
                        if (!string.IsNullOrWhiteSpace(strErrInfoSim))
                        {
                            SetStartFinished(item.Value, dicStartFinished, string.Format("加载SIM文件失败:{0}", strErrInfoSim));
                        }
                        else
                        {
                            // 设置文件名
                            step.StepFileName = Path.GetFileName(item.Value.Item3);

                            // External adapter configuration is fetched when the step file already
                            // has one, or else when any channel of the group has a mapping item
                            // with a value. It is read for the first channel's device only.
                            bool bFindAdapterConfig = false;
                            AdapterInfo ai = null;
                            if (step.Adapter != null && step.Adapter.HasValue())
                            {
                                ai = MySql.GetZwjExternalAdapterConfig(item.Value.Item1.SvrIP, (byte)item.Value.Item2[0].DevType, item.Value.Item2[0].DevID);
                                bFindAdapterConfig = true;
                            }
                            if (!bFindAdapterConfig)
                            {
                                List<AdapterMapItem> lstAdpMapItem = MySql.GetListAdapterMapItem(item.Value.Item1.SvrIP, item.Value.Item2);

                                if (lstAdpMapItem.FindIndex(p => p.HasValue()) != -1)
                                {
                                    ai = MySql.GetZwjExternalAdapterConfig(item.Value.Item1.SvrIP, (byte)item.Value.Item2[0].DevType, item.Value.Item2[0].DevID);
                                }
                            }
                            // Reconciles the step's adapter with the device's. If the device has a
                            // configuration and the step has none, it is imported. If both exist
                            // with different GUIDs, the step parameters are checked against the
                            // device configuration, and the step is either refused or switched to
                            // it. Equal GUIDs leave the step's adapter unchanged.
                            if (ai != null) {
                                ai.GetElement();
                                AdapterConfigInfo aci = new AdapterConfigInfo();
                                aci.SetValue(ai, false, "");
                                // 外部设备转换器参数、tag、地址是否有发生变化
                                bool bIsChange = false;
                                bool bIsImport = false;
                                if (aci.HasValue())
                                {
                                    if (step.Adapter == null || !step.Adapter.HasValue())
                                    {
                                        bIsImport = true;
                                    }
                                    else
                                    {
                                        if (!step.Adapter.GUID.Equals(aci.GUID))
                                        {
                                            bIsChange = true;
                                        }
                                    }
                                }
                                // 是否依赖外部设备转换器参数
                                List<Tuple<string, string>> lstConInvalid = new List<Tuple<string, string>>();
                                if (bIsChange)
                                {
                                    // 检测外部设备转换器配置、步骤的变化
                                    step.CheckAdapterParam(aci, _sysConfig.sysSet.HideCtrlStepID, ref lstConInvalid);
                                }
                                // Log prefix made of the server IP and the DevUid of the group's
                                // first channel.
                                string chgprefix = string.Format("{0}-{1}", item.Value.Item1.SvrIP, item.Value.Item2[0].DevUid); // 加前缀区分是哪个本机
                                // Any mismatch refuses the whole group. The log lists each
                                // mismatch as step number plus text, joined by ';', and continue
                                // skips protection loading and sending for this group.
                                if (lstConInvalid.Count > 0)
                                {
                                    LogFile.LogErr(string.Format("{0}启动测试,自动导入的外部设备转换器配置与工步文件({1})中的工步参数不匹配:{2}",chgprefix, step.StepFileName,
                                        string.Join(";", lstConInvalid.Select(p => string.Format("工步号{0},{1}", p.Item1, p.Item2)))));
                                    SetStartFinished(item.Value, dicStartFinished, "自动导入的外部设备转换器配置与工步参数不匹配");
                                    continue;
                                }
                                // The step's adapter is replaced in both the import case and the
                                // GUID-change case. With matching GUIDs, the step keeps its own
                                // adapter but still receives the device's ReadFuns below.
                                if (bIsImport || bIsChange)
                                {
                                    if (bIsChange || bIsImport)
                                    {
                                        if (bIsChange) LogFile.LogHit(string.Format("{0}启动测试,自动导入的外部设备转换器配置与工步参数匹配,但是GUID发生变化", chgprefix));
                                        else LogFile.LogHit(string.Format("{0}启动测试,自动导入外部设备转换器配置参数",chgprefix));
                                    }
                                    step.Adapter = aci;
                                    // 重新创建元素
                                    step.RefreshElementInfo();
                                }
                                // 更新GlobalPrt的RC
                                if (step.IsUseAdapterReadFun())
                                {
                                    // When the step uses adapter read functions, the global
                                    // protection gets the device configuration's ReadFuns, and
                                    // StepGlobalPrt is created first if absent. This happens only
                                    // when a device configuration was found.
                                    if (step.StepGlobalPrt == null)
                                    {
                                        step.StepGlobalPrt = new StepGlobalPrt();
                                    }
                                    step.StepGlobalPrt.ReadFuns = aci.ReadFuns;
                                }
                            }
                            // WCF获取保护参数
                            StepTelletiaPrt prt = null;
                            // Protection parameters come from LoadTelletiaPrt for the group's
                            // first channel; prt stays null when the mode is Default. On a load
                            // failure the group is marked finished, the N2 clearing below still
                            // runs, and then the check and the send are skipped.
                            bool bLoadPrt = LoadTelletiaPrt(item.Value.Item2[0], ref prt);
                            if (!bLoadPrt)
                            {
                                SetStartFinished(item.Value, dicStartFinished, "加载高级保护参数失败");
                            }
                            // 如果默认参数不是CATL： 清除WCF发过来的分选参数
                            if (prt != null && !SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                            {
                                prt.Telletia.Safe.ListN2Group.Clear();
                            }

                            if (bLoadPrt)
                            {
                                // 检测工步是否符合规范
                                string strErrInfo = CheckStep(step, prt, item.Value.Item1, item.Value.Item2[0], backInfo, false);
                                // CheckStep validates against the group's first channel and its
                                // device, with the request's backup settings and bStepReset false.
                                // Any error text refuses the group and is written into the log
                                // message.
                                if (!string.IsNullOrWhiteSpace(strErrInfo))
                                {
                                    SetStartFinished(item.Value, dicStartFinished, string.Format("启动工步失败:{0}", strErrInfo));
                                    bLoadPrt = false;
                                }
                            }

                            // This is the only point where the start is sent. The whole group goes
                            // in one call, together with the system configuration, wcf and the
                            // IsBusIndexMap setting.
                            if (bLoadPrt)
                            {
                                // 发送
                                item.Value.Item1.SendStartStep(item.Value.Item2, step, _sysConfig, wcf, _sysConfig.sysSet.IsBusIndexMap);
                            }
                        }
                    }
                }
            }

            // 等待指令发送完成
            WaitStartFinish(dicStartFinished);

            // 清除条码 不然后面WCF请求会把条码再发下去
            try
            {
                // Walks the live channel objects stored in the groups, which are the objects that
                // received the request barcodes above.
                foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> item in dicTrack)
                {
                    foreach (Channel chl in item.Value.Item2)
                    {
                        chl.Barcode = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("OnStart {0}", ex.ToString()));
            }

            PacketStartResp packResp = new PacketStartResp();
            // Answers in request order from dicActionResult; a key that is missing gives false.
            foreach (Tuple<Channel, string> item in pack.ListChl)
            {
                string strKey = item.Item1.SvrIP + item.Item1.ToString();
                bool bResult = false;
                if (dicActionResult.ContainsKey(strKey))
                {
                    bResult = dicActionResult[strKey];
                }
                packResp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, bResult));
            }
            return packResp.Encode();
        }

        /// <summary>
        /// Prepares a step for one channel and validates it. Returns an empty string when valid, or
        /// an error list formatted for display. The step is changed in place: protections are
        /// merged, the CCCV range is fitted to the channel's ranges, backup settings are attached,
        /// and the checks fill step.ListCheckErr. Callers treat any non-empty result as a refusal.
        /// </summary>
        public string CheckStep(Step step, StepTelletiaPrt prt, Client client, Channel channel, BackupParam back, bool bStepReset)
        {
            // 合并整机保护参数
            if (DevType.Is4SNormal(channel.DevType))
            {
                // The whole-machine protection is merged only for device types that
                // DevType.Is4SNormal accepts.
                step.MergeWholePrt(_sysConfig.sysSet, false);
            }
            // 根据通道量程、系统设置调整CCCV范围
            step.SetCCCVRange(_sysConfig.sysSet, channel.ListParalRange);
            // 合并自带的保护参数
            if (step.TelletiaPrt != null)
            {
                // The step's own TelletiaPrt is merged with range argument 0. The protection
                // loaded for this start, merged next, uses the channel's ChgParalRange;
                // MergeStepGlobalPrt follows both.
                step.MergeTelletiaPrt(step.TelletiaPrt, _sysConfig.sysSet, 0, false);
            }
            // 合并测试时的保护参数
            if (prt != null)
            {
                step.MergeTelletiaPrt(prt, _sysConfig.sysSet, channel.ChgParalRange, false);
            }
            step.MergeStepGlobalPrt();
            // 测试备份参数
            if (back != null)
            {
                step.BackupParam = back.Clone(true);
            }

            // 检测
            Device dev = client.LookForDev(channel.DevType, channel.DevID);
            // 检测外部设备转换器映射
            bool bConfigUsed = false;
            // Mapping items are fetched only when the step has adapter configuration. bConfigUsed
            // records that the channel really maps to it, which later requires firmware support.
            List<AdapterMapItem> lstAdatperMapItem = null;
            if (step.Adapter != null && step.Adapter.HasValue())
            {
                // Only the channel being checked is looked up, not the whole group it came from.
                lstAdatperMapItem = MySql.GetListAdapterMapItem(client.SvrIP, new List<Channel> { channel });
                if (lstAdatperMapItem.FindIndex(p => p.HasValue()) != -1)
                {
                    bConfigUsed = true;
                }
            }

            // 检测DBC
            List<BusIndexMap> lstBibMap = null;
            // Bus index maps are fetched only when the step uses normal DBC and the system maps
            // buses by index. Auxiliary-channel CAN maps are fetched only when the step has
            // auxiliary-channel DBC. Otherwise the lists stay null and are passed to the check as
            // null.
            if (step.HasNormalDBC() && _sysConfig.sysSet.IsBusIndexMap)
            {
                lstBibMap = MySql.GetListBusIndexMap(client.SvrIP, new List<Channel> { channel });
            }
            List<AuxCanIndexMap> lstAuxCanIndexMap = null;
            if (step.HasAuxChlDBC())
            {
                lstAuxCanIndexMap = MySql.GetListAuxCANBusIndexMap(client.SvrIP, new List<Channel> { channel });
            }

            // 合法性检测
            step.CheckStep(
                new StepCheckCnd(channel.ListParalRange, channel.ChgParalRange, (int)channel.VoltRange, false, 0, 0, _sysConfig.sysSet, bStepReset, channel.DevType, dev, lstAdatperMapItem, lstBibMap, lstAuxCanIndexMap,true)
                );
            // 获取固件版本数据，检测显示时间间隔、工步备注
            step.CheckZwjVer(dev, _sysConfig.GlobalPrtApplyToAll);
            // 工步检查异常时手动添加一条提示，用于提示用户加载工步失败
            if (bConfigUsed && !dev.EnableAdapterFun)
            {
                // An adapter mapping on a device whose firmware lacks adapter support is added as
                // an error, so the step is refused even if every other check passed.
                StepErr err = new StepErr(true, SysStepLimit.type.AdapterNotInFirmwareSupport, "", 0);
                step.ListCheckErr.Add(err);
            }

            // 结果
            string strErrInfo = string.Empty;
            if (step.ListCheckErr.Count > 0)
            {
                // At most 30 entries are written. The post-increment test lets entries 0 to 29
                // through; a 31st iteration appends "..." and stops. With exactly 30 errors, no
                // "..." is added.
                int nErrCount = 0;
                foreach (StepErr item in step.ListCheckErr)
                {
                    if (nErrCount++ >= 30)
                    {
                        // 总共只发送30条，多了发送过去的速度会变得较慢
                        strErrInfo += "...";
                        break;
                    }
                    strErrInfo += "[" + Common.Resource.Resource.error + "] ";
                    // Errors tied to a step get a single-condition tag, the step number and the
                    // step type text. Errors without a StepID get a whole-condition tag. Every
                    // entry ends with a newline.
                    if (!string.IsNullOrWhiteSpace(item.StepID))
                    {
                        strErrInfo += "[" + Common.Resource.Resource.singleCnd + "]";
                        strErrInfo += string.Format(Common.Resource.Resource1.stepNo, item.StepID) + "(" + StepType.Text(item.StepType) + "):" + item.Error + "\n";
                    }
                    else
                    {
                        strErrInfo += "[" + Common.Resource.Resource.wholeCnd + "] ";
                        strErrInfo += string.Format("{0}\n", item.Error);
                    }
                }
            }
            return strErrInfo;
        }

        /// <summary>
        /// Polls every 100 ms until all values are true, giving up after 1200 polls (about 120
        /// seconds) with a logged timeout. The first check comes only after the first sleep, so
        /// even an empty or already finished dictionary costs 100 ms. Nothing is returned; callers
        /// read results from their own dictionaries.
        /// </summary>
        public void WaitStartFinish(Dictionary<string, bool> dicStartFinished)
        {
            int timeout = 0;
            do
            {
                System.Threading.Thread.Sleep(100);
                bool bAllFinish = true;
                foreach (KeyValuePair<string, bool> item in dicStartFinished)
                {
                    if (!item.Value)
                    {
                        bAllFinish = false;
                        break;
                    }
                }
                if (bAllFinish)
                {
                    break;
                }
                if (++timeout >= 1200)
                {
                    LogFile.LogErr(string.Format("启动测试超时"));
                    break;
                }
            } while (true);
        }

        /// <summary>
        /// Chooses the protection parameters for a start from PrtWhenSingleStartt. Default leaves
        /// prt as passed and returns true. All assigns prtChg and PartOne assigns prtBase, both
        /// loaded for the channel's DevUid. Any other mode loads the files but leaves prt
        /// unchanged. Returns false only when XmlProtect.LoadTelletiaPrt fails.
        /// </summary>
        public bool LoadTelletiaPrt(Channel chl, ref StepTelletiaPrt prt)
        {
            if (_sysConfig.sysSet.PrtWhenSingleStartt != SystemSet.AdvancedType.Default)
            {
                StepTelletiaPrt prtBase = null, prtChg = null;
                string strErr;
                if (!XmlProtect.LoadTelletiaPrt(_sysConfig.TelletiaPrtApplyToAll, chl.DevUid.ToString(), out prtBase, out prtChg, out strErr))
                {
                    return false;
                }
                if (_sysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.All)
                {
                    prt = prtChg;
                }
                else if (_sysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.PartOne)
                {
                    prt = prtBase;
                }
            }

            return true;
        }

        /// <summary>
        /// Marks every channel of a group finished, under the same key OnStart builds, and logs the
        /// reason per channel. No result is set, so unless something else sets one, those channels
        /// answer false.
        /// </summary>
        public void SetStartFinished(Tuple<Client, List<Channel>, string> item, Dictionary<string, bool> dicStartFinished, string strMsg)
        {
            foreach (Channel chl in item.Item2)
            {
                string strKey = chl.SvrIP + chl.ToString();
                dicStartFinished[strKey] = true;
                LogFile.LogErr(string.Format("通道{0}-{1}{2}", chl.SvrIP, chl.ToString(), strMsg));
            }
        }

        /// <summary>
        /// Returns the live channel if it may start, otherwise null after logging why. Checks run
        /// in order: exists, online, auxiliary online, same current range as chlLast, not locked,
        /// WorkType.AllowStart; the first failure decides the logged reason. For example, a channel
        /// whose ChgParalRange maps through Unit.GetCurrRange to a different range than chlLast's
        /// is refused even when its work state would allow a start.
        /// </summary>
        public Channel GetStartChl(Client client, Tuple<Channel, string> item, Channel chlLast)
        {
            bool bResult = false;
            // 依赖关系处理
            Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
            if (chl != null)
            {
                if (!chl.IsOnline)
                {
                    LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许启动", item.Item1.SvrIP, item.Item1.ToString()));
                }
                else if (!chl.IsAuxOnline)
                {
                    LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许启动", item.Item1.SvrIP, item.Item1.ToString()));
                }
                else if (chlLast != null && Unit.GetCurrRange(chlLast.ChgParalRange) != Unit.GetCurrRange(chl.ChgParalRange))
                {
                    LogFile.LogErr(string.Format("服务器{0}通道{1}量程与其他通道不一致,不允许启动", item.Item1.SvrIP, item.Item1.ToString()));
                }
                else if (chl.Locked)
                {
                    LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许启动", item.Item1.SvrIP, item.Item1.ToString()));
                }
                else
                {
                    if (WorkType.AllowStart(chl.WorkTypee))
                    {
                        bResult = true;
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许启动", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
            }
            if (bResult)
            {
                return chl;
            }
            return null;
        }

        /// <summary>
        /// Resets the step program of one channel (pack.Chl.Item1) from the step file
        /// pack.Chl.Item2. It follows OnStart's load, adapter and protection flow, with an extra
        /// comparison against the step stored for the current test. CheckStep runs with no backup
        /// and bStepReset true, StartStepID is set to 0, and SendResetStep targets that channel
        /// alone. The response carries the channel and the single dicActionResult value.
        /// </summary>
        public string OnReset(WCFApiManager.WCFStremManager wcf, PacketReset pack)
        {
            Dictionary<string, bool> dicActionResult = new Dictionary<string, bool>();
            // KEY , 服务器IP + 通道类型 + 通道ID + Chl.Item2
            Dictionary<string, bool> dicStartFinished = new Dictionary<string, bool>();
            Dictionary<string, Tuple<Client, List<Channel>, string>> dicTrack = new Dictionary<string, Tuple<Client, List<Channel>, string>>();

            //处理ChlInfo.Item1
            Client client = LookForClient(pack.Chl.Item1.SvrIP);
            if (client == null)
            {
                LogFile.LogErr(string.Format("服务器{0}不存在", pack.Chl.Item1.SvrIP));
            }
            string strKey = pack.Chl.Item1.SvrIP + pack.Chl.Item1.ToString();
            dicActionResult[strKey] = false;
            dicStartFinished[strKey] = false;
            // The group is created even when client is null. Its channel list then stays empty and
            // the send loop skips it, while dicStartFinished is set true below so the wait ends at
            // the first poll.
            dicTrack[strKey] = new Tuple<Client, List<Channel>, string>(client, new List<Channel>(), pack.Chl.Item2);
            Channel chl = client != null ? client.LookForChl(pack.Chl.Item1.DevType, pack.Chl.Item1.DevID, pack.Chl.Item1.UnitID, pack.Chl.Item1.ChlID) : null;
            if (chl == null)
            {
                dicStartFinished[strKey] = true;
                LogFile.LogErr("通道不存在");
            }
            else
            {
                bool bResult = false;
                // Reset needs the channel online, its auxiliary channel online, not locked, and in
                // a state WorkType.AllowResetStep accepts. Any refusal marks the channel finished
                // at once.
                if (!chl.IsOnline)
                {
                    LogFile.LogErr(string.Format("通道离线,不允许重置"));
                }
                else if (!chl.IsAuxOnline)
                {
                    LogFile.LogErr(string.Format("辅助通道离线，不允许重置"));
                }
                else if (chl.Locked)
                {
                    LogFile.LogErr(string.Format("通道被锁定，不允许重置"));
                }
                else
                {
                    if (WorkType.AllowResetStep(chl.WorkTypee))
                    {
                        bResult = true;
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许重置", chl.SvrIP, chl.ToString(), chl.WorkTypee));
                    }
                }
                if (bResult)
                {
                    dicTrack[strKey].Item2.Add(chl);
                }
                else
                {
                    dicStartFinished[strKey] = true;
                }
            }

            wcf.DicActionResult = dicActionResult;
            wcf.DicActionFinished = dicStartFinished;
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> item in dicTrack)
            {
                if (item.Value.Item2.Count > 0)
                {
                    // 加载工步文件
                    Step step = XmlStep.LoadStepFile(item.Value.Item3, _sysConfig.sysSet.ByteCodePath);
                    if (step == null)
                    {
                        SetStartFinished(item.Value, dicStartFinished, string.Format("加载工步{0}失败", item.Value.Item3));
                    }
                    else if (step.ListStep.Count > Step.MaxStepCount(item.Value.Item2[0].DevType))
                    {
                        SetStartFinished(item.Value, dicStartFinished, string.Format("工步数量超过{0}", Step.MaxStepCount(item.Value.Item2[0].DevType)));
                    }
                    else
                    {
                        // 加载Sim
                        string strErrInfoSim = SimFile.LoadSimFile(step);
                        if (!string.IsNullOrWhiteSpace(strErrInfoSim))
                        {
                            SetStartFinished(item.Value, dicStartFinished, string.Format("加载SIM文件失败:{0}", strErrInfoSim));
                        }
                        else
                        {
                            // 设置文件名
                            step.StepFileName = Path.GetFileName(item.Value.Item3);

                            // stepBackup is the step stored for the channel's current test. It is
                            // fetched when the new step uses normal DBC with bus index mapping, or
                            // has auxiliary-channel DBC, or has adapter configuration. Because C#
                            // binds && before ||, HasAuxChlDBC or HaveAdapterConfig alone is
                            // enough, regardless of IsBusIndexMap.
                            Step stepBackup = null;
                            // 当前测试中的xml工步信息
                            if (_sysConfig.sysSet.IsBusIndexMap && step.HasNormalDBC()
                                || step.HasAuxChlDBC()
                                || step.HaveAdapterConfig())
                            {
                                // GetXmlStep is called with its defaults, TestID 0 and modify
                                // index -1, for the group's first and only channel.
                                stepBackup = GetXmlStep(item.Value.Item1.SvrIP, (byte)item.Value.Item2[0].DevType, item.Value.Item2[0].DevID, item.Value.Item2[0].UnitID, item.Value.Item2[0].ChlID);
                                string faileInfo = null;
                                // A new step that changes parameters a reset cannot change is
                                // refused, with the text HasResetStepNonsupportParamChangeErr
                                // returns.
                                if (step.HasResetStepNonsupportParamChangeErr(stepBackup, ref faileInfo))
                                {
                                    SetStartFinished(item.Value, dicStartFinished, faileInfo);
                                    continue;
                                }
                            }

                            // 修改之外部设备转换器
                            bool bFindAdapterConfig = false;
                            AdapterInfo ai = null;
                            // Same adapter reconciliation as in OnStart, logged with the reset
                            // wording.
                            if (step.Adapter != null && step.Adapter.HasValue())
                            {
                                ai = MySql.GetZwjExternalAdapterConfig(item.Value.Item1.SvrIP, (byte)item.Value.Item2[0].DevType, item.Value.Item2[0].DevID);
                                bFindAdapterConfig = true;
                            }
                            if (!bFindAdapterConfig)
                            {
                                List<AdapterMapItem> lstAdpMapItem = MySql.GetListAdapterMapItem(item.Value.Item1.SvrIP, item.Value.Item2);
                                if (lstAdpMapItem.FindIndex(p => p.HasValue()) != -1)
                                {
                                    ai = MySql.GetZwjExternalAdapterConfig(item.Value.Item1.SvrIP, (byte)item.Value.Item2[0].DevType, item.Value.Item2[0].DevID);
                                }
                            }
                            if (ai != null)
                            {
                                ai.GetElement();
                                AdapterConfigInfo aci = new AdapterConfigInfo();
                                aci.SetValue(ai, false, "");
                                // 外部设备转换器参数发生变化
                                bool bIsChange = false;
                                bool bIsImport = false;
                                if (aci.HasValue())
                                {
                                    if (step.Adapter == null || !step.Adapter.HasValue())
                                    {
                                        bIsImport = true;
                                    }
                                    else
                                    {
                                        if (!step.Adapter.GUID.Equals(aci.GUID))
                                        {
                                            bIsChange = true;
                                        }
                                    }
                                }
                                List<Tuple<string, string>> lstConInvalid = new List<Tuple<string, string>>();
                                if (bIsChange)
                                {
                                    // 检测外部设备转换器配置、步骤的变化
                                    step.CheckAdapterParam(aci, _sysConfig.sysSet.HideCtrlStepID, ref lstConInvalid);
                                }
                                string chgprefix = string.Format("{0}-{1}", item.Value.Item1.SvrIP, item.Value.Item2[0].DevUid); // 加前缀区分是哪个本机
                                if (lstConInvalid.Count > 0)
                                {
                                    LogFile.LogErr(string.Format("{0}重置工步,自动导入的外部设备转换器配置与工步文件({1})中的工步参数不匹配:{2}", chgprefix, step.StepFileName,
                                        string.Join(";", lstConInvalid.Select(p => string.Format("工步号{0},{1}", p.Item1, p.Item2)))));
                                    SetStartFinished(item.Value, dicStartFinished, "自动导入的外部设备转换器配置与工步参数不匹配");
                                    continue;
                                }
                                if (bIsImport || bIsChange)
                                {
                                    if (bIsChange||bIsImport)
                                    {
                                        if (bIsChange) LogFile.LogHit(string.Format("{0}重置工步,自动导入的外部设备转换器配置与工步参数匹配,但是GUID发生变化", chgprefix));
                                        else LogFile.LogHit(string.Format("{0}重置工步,自动导入外部设备转换器配置参数", chgprefix));
                                    }
                                    step.Adapter = aci;
                                    // 重新创建元素
                                    step.RefreshElementInfo();
                                }
                                // 更新GlobalPrt的RC
                                if (step.IsUseAdapterReadFun())
                                {
                                    if (step.StepGlobalPrt == null)
                                    {
                                        step.StepGlobalPrt = new StepGlobalPrt();
                                    }
                                    step.StepGlobalPrt.ReadFuns = aci.ReadFuns;
                                }
                            }
                            // WCF获取保护参数
                            StepTelletiaPrt prt = null;
                            bool bLoadPrt = LoadTelletiaPrt(item.Value.Item2[0], ref prt);
                            if (!bLoadPrt)
                            {
                                SetStartFinished(item.Value, dicStartFinished, "加载高级保护参数失败");
                            }
                            // 如果默认参数不是CATL： 清除WCF发过来的分选参数
                            if (prt != null && !SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                            {
                                prt.Telletia.Safe.ListN2Group.Clear();
                            }                            

                            if (bLoadPrt)
                            {
                                // 检测工步是否符合规范
                                string strErrInfo = CheckStep(step, prt, item.Value.Item1, item.Value.Item2[0], null, true);
                                if (!string.IsNullOrWhiteSpace(strErrInfo))
                                {
                                    SetStartFinished(item.Value, dicStartFinished, string.Format("重置工步失败:{0}", strErrInfo));
                                    bLoadPrt = false;
                                }
                            }

                            if (bLoadPrt)
                            {
                                // SendResetStep takes a single channel, so the group's first and
                                // only channel is passed, after StartStepID is set to 0.
                                step.StartStepID = 0;
                                // 发送
                                item.Value.Item1.SendResetStep(item.Value.Item2[0], step, _sysConfig, wcf, _sysConfig.sysSet.IsBusIndexMap);
                            }
                        }
                    }
                }
            }
            // 等待
            WaitStartFinish(dicStartFinished);

            PacketResetResp packResp = new PacketResetResp();
            // dicActionResult holds exactly one key, so First() is that channel's result. It is
            // false unless set outside this method.
            packResp.Chl = new Tuple<Channel, bool>(pack.Chl.Item1, dicActionResult.Values.First());
            return packResp.Encode();
        }

        /// <summary>
        /// Rebuilds the Step saved in the database for a channel's test from its start XML, and
        /// restores its file name. Returns null when no record exists, when the record yields no
        /// step, or when any exception is thrown, which is logged. nTestID and nModifyIndex are
        /// passed to GetXmlInfoFromSql unchanged.
        /// </summary>
        public static Step GetXmlStep(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                StepStartXmlInfo xmlInfo = MySql.GetXmlInfoFromSql(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
                Step step = null;
                if (xmlInfo != null)
                {
                    step = xmlInfo.GetStep();
                    if (step != null) step.StepFileName = xmlInfo.StepName;
                }
                return step;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// Returns the channel's device log entries at or above level pack.Chl.Item2. Entries come
        /// from the main NDC file and from the files listed in ListMoveNdcFile, with sequence IDs
        /// made continuous across them, and at most 5000 are returned.
        /// </summary>
        public string OnDownloadLog(PacketDownloadLog pack)
        {
            PacketDownloadLogResp packResp = new PacketDownloadLogResp();
            // 获取NDC文件
            Channel chl = pack.Chl.Item1;
            if (chl.TestID == 0)
            {
                chl.TestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            }
            string strNdcPath = MySql.GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
            if (!string.IsNullOrWhiteSpace(strNdcPath))
            {
                using (NdcFile ndc = new NdcFile())
                {
                    ndc.FilePathMain = strNdcPath;
                    if (ndc.OpenFile())
                    {
                        // Entries of the main file come first. GetLogData decodes them, and
                        // FilterLog applies the level filter plus, for files without a log index,
                        // de-duplication.
                        List<PacketDownloadLogResp.DfData> listLog = GetLogData(ndc);
                        listLog = FilterLog(ndc, listLog, pack.Chl.Item2);

                        // 跳转到后续的ndc分区中获取
                        for (int i = ndc.ListMoveNdcFile.Count - 1; i >= 0; i--)
                        {
                            // Moved files are visited from last to first, and each carries an
                            // offset in Item2. Entries gathered so far are shifted by that offset,
                            // then entries of the moved file with SeqID at most the offset are put
                            // in front. For example, offset 1000 turns a main-file SeqID of 5 into
                            // 1005, and moved-file entries 998 and 1000 are placed ahead of it.
                            List<PacketDownloadLogResp.DfData> listLog2 = GetLogData(ndc.ListMoveNdcFile[i].Item1);
                            // 增加偏移
                            foreach (PacketDownloadLogResp.DfData item in listLog)
                            {
                                item.SeqID += ndc.ListMoveNdcFile[i].Item2;
                            }
                            listLog2 = FilterLog(ndc.ListMoveNdcFile[i].Item1, listLog2, pack.Chl.Item2);
                            // Walking j backwards while inserting at index 0 keeps the moved
                            // file's entries in their original order ahead of the existing ones.
                            for (int j = listLog2.Count - 1; j >= 0; j--)
                            {
                                if (listLog2[j].SeqID <= ndc.ListMoveNdcFile[i].Item2)
                                {
                                    listLog.Insert(0, listLog2[j]);
                                }
                            }
                        }
                        // Keeps the first 5000 entries in the merged order and copies four fields
                        // into fresh objects for the response.
                        int nCount = Math.Min(listLog.Count, 5000);
                        for (int i = 0; i < nCount; i++)
                        {
                            PacketDownloadLogResp.DfData dfNew = new PacketDownloadLogResp.DfData();
                            dfNew.SeqID = listLog[i].SeqID;
                            dfNew.LogCode = listLog[i].LogCode;
                            dfNew.ATime = listLog[i].ATime;
                            dfNew.LogLever = listLog[i].LogLever;
                            packResp.ListDf.Add(dfNew);
                        }
                        ndc.CloseFile();
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", chl.ToString(), chl.TestID));
            }
            packResp.Chl = pack.Chl;
            return packResp.Encode();
        }

        /// <summary>
        /// 获取LOG数据 PLUS 私有
        /// </summary>
        /// <param name="ndc"></param>
        /// <returns></returns>
        private List<PacketDownloadLogResp.DfData> GetLogData(NdcFile ndc)
        {
            // Reads three parallel columns through GetAllLogDataEx: log code, log index and time
            // in seconds. Entry i of each curve belongs to the same log record, and the count of
            // c1 drives the loop.
            List<PacketDownloadLogResp.DfData> listLog = new List<PacketDownloadLogResp.DfData>();
            List<Curve.CurveDatas> listCurveData = new List<Curve.CurveDatas>();
            Curve.CurveDatas c1 = AddLine(listCurveData, Curve.AxisType.LogCode);
            Curve.CurveDatas c2 = AddLine(listCurveData, Curve.AxisType.LogIndex);
            Curve.CurveDatas c4 = AddLine(listCurveData, Curve.AxisType.ATime);
            ndc.GetAllLogDataEx(listCurveData);
            int nCount = c1.ListData.Count;
            // Base time for the seconds column: 1970-01-01 passed through the current time zone's
            // ToLocalTime.
            DateTime dateStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            for (int i = 0; i < nCount; i++)
            {
                PacketDownloadLogResp.DfData data = new PacketDownloadLogResp.DfData();
                // The log code is converted with Common.BTS.ToInt32, and the log index, converted
                // with ToUInt32, becomes the entry's SeqID.
                data.LogCode = Common.BTS.ToInt32(c1.ListData[i]);
                data.SeqID = Common.BTS.ToUInt32(c2.ListData[i]);
                // For Plus-format files, the time is shifted by the difference in minutes between
                // the current zone offset and the offset stored in the file. For example, a
                // current offset of 480 and a file offset of 420 moves the time back 60 minutes.
                // Other formats use the seconds as they are.
                if (NdcDefine.IsPlus(ndc.RealNdcVersion))
                {
                    DateTime dt = dateStart.AddSeconds(c4.ListData[i]);
                    dt = dt.AddMinutes(-(ValueValidate.GetCurrTimeZoneMin() - ndc.TimeZoneAllMin));
                    data.ATime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    // The level comes from a code table chosen by file format: Plus, 9s or other.
                    // A code missing from its table leaves LogLever at the value a new DfData
                    // starts with.
                    if (DevLog.GetInstance().DicLogsPlus.ContainsKey((uint)data.LogCode))
                    {
                        data.LogLever = (int)(DevLog.GetInstance().DicLogsPlus[(uint)data.LogCode].LogLeaverr);
                    }
                }
                else if (ndc.Is9s())
                {
                    DateTime dt = dateStart.AddSeconds(c4.ListData[i]);
                    data.ATime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    if (DevLog.GetInstance().DicLogs9.ContainsKey((uint)data.LogCode))
                    {
                        data.LogLever = (int)(DevLog.GetInstance().DicLogs9[(uint)data.LogCode].LogLeaverr);
                    }
                }
                else
                {
                    DateTime dt = dateStart.AddSeconds(c4.ListData[i]);
                    data.ATime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    if (DevLog.GetInstance().DicLogs.ContainsKey((uint)data.LogCode))
                    {
                        data.LogLever = (int)(DevLog.GetInstance().DicLogs[(uint)data.LogCode].LogLeaverr);
                    }
                }

                listLog.Add(data);
            }
            return listLog;
        }

        /// <summary>
        /// Creates an empty curve for one axis type and registers it in the list. The returned
        /// reference is the object GetLogData reads after GetAllLogDataEx has run over the list.
        /// </summary>
        private Curve.CurveDatas AddLine(List<Curve.CurveDatas> listCurveData, Curve.AxisType t)
        {
            Curve.CurveDatas item = new Curve.CurveDatas(new CurveLineParam() { AxisType = t });
            listCurveData.Add(item);
            return item;
        }
        /// <summary>
        /// 过滤Log
        /// </summary>
        /// <param name="listLog"></param>
        /// <param name="nLogLever"></param>
        /// <returns></returns>
        private List<PacketDownloadLogResp.DfData> FilterLog(NdcFile ndc, List<PacketDownloadLogResp.DfData> listLog, int nLogLever)
        {
            // Files with a log index only get the level filter, which keeps entries whose LogLever
            // is at least nLogLever. Other files, or a null ndc, are also de-duplicated: entries
            // with equal SeqID, ATime text and LogCode collapse to the first one. The result is
            // then sorted by SeqID and then ATime. The ATime text sorts in time order because of
            // its yyyy-MM-dd HH:mm:ss pattern.
            if (ndc != null && NdcDefine.HasLogIndex(ndc.RealNdcVersion))
            {
                return listLog.Where(table => table.LogLever >= nLogLever).ToList();
            }
            else
            {
                List<PacketDownloadLogResp.DfData> list = new List<PacketDownloadLogResp.DfData>();
                var newtable = listLog.Where(table => table.LogLever >= nLogLever).GroupBy(table => table.SeqID).Select(newTable => newTable);
                foreach (var table in newtable)
                {
                    var newTable2 = table.ToList().GroupBy(p => p.ATime).Select(newTable => newTable);
                    foreach (var table2 in newTable2)
                    {
                        var newTable3 = table2.ToList().GroupBy(p => p.LogCode).Select(newTable => newTable);
                        foreach (var table3 in newTable3)
                        {
                            list.Add(table3.ToList()[0]);
                        }
                    }
                }

                // 结果数据排序
                return list.OrderBy(table => table.SeqID).ThenBy(table2 => table2.ATime).ToList();
            }
        }

        /// <summary>
        /// Builds the backup settings for OnStart from the request. Returns null when there is no
        /// Backup section, and returns null with a log entry when BackupDir is blank or the
        /// directory is missing after the create call. The directory is created here, before any
        /// test is started.
        /// </summary>
        private BackupParam GetBackupInfo(PacketStart pack)
        {
            if (pack.Backup == null)
            {
                return null;
            }
            if (string.IsNullOrWhiteSpace(pack.Backup.BackupDir))
            {
                LogFile.LogErr("WCF启动，备份路径为空");
                return null;
            }
            // 创建备份文件夹
            BackupParam back = new BackupParam();
            DirectoryInfo di = new DirectoryInfo(pack.Backup.BackupDir);
            // DirectoryInfo.Create does nothing when the directory already exists.
            di.Create();
            if (!di.Exists)
            {
                LogFile.LogErr(string.Format("WCF启动，创建备份路径{0}失败", pack.Backup.BackupDir));
                return null;
            }
            back.BackupDir = pack.Backup.BackupDir;
            back.RemoteDir = pack.Backup.RemoteDir;
            back.FileNameTypee = (BackupParam.FileNameType)pack.Backup.FileNameType;
            // File-name types outside the range from ChlNum up to, but not including, Last fall
            // back to Custom.
            if (back.FileNameTypee < BackupParam.FileNameType.ChlNum || back.FileNameTypee >= BackupParam.FileNameType.Last)
            {
                back.FileNameTypee = BackupParam.FileNameType.Custom;
            }
            back.CustomFileName = StrChg.TrimPath(pack.Backup.CustomFileName);
            back.AddTimeWhenRepeat = pack.Backup.AddTimeWhenRepeat;
            back.CreateDirByDate = pack.Backup.CreateDirByDate;
            back.CreateDirByRemark = pack.Backup.CreateDirByRemark;
            back.FileTypee = (BackupParam.FileType)pack.Backup.FileType;
            // Only the two CSV file types carry the custom report layout, taken as a clone of the
            // system setting.
            if (back.FileTypee == BackupParam.FileType.Csv1 || back.FileTypee == BackupParam.FileType.Csv2)
            {
                if (_sysConfig != null)
                {
                    back.CustomReport = _sysConfig.SysDA.CustomReport.Clone();
                }
            }
            // Nda backup is always set; OnTime and Free are OR-ed in as flags when requested.
            back.BackupTypee = BackupParam.BackupType.Nda;
            if (pack.Backup.BackupOnTime)
            {
                back.BackupTypee |= BackupParam.BackupType.OnTime;
            }
            if (pack.Backup.BackupFree)
            {
                back.BackupTypee |= BackupParam.BackupType.Free;
            }
            back.OnTimeInterval = pack.Backup.BackupOnTimeInterval;
            return back;
        }

        /// <summary>
        /// 设置并联/强制并联
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnParallel(PacketParallel pack)
        {
            // Handles each group on its own. A group must name one server, one device type and one
            // device ID, and then pass JudgeSetParall or JudgeFreeParall. The result rows echo
            // every channel of a group with the group's final send decision. Any exception is
            // logged and the rows built so far are returned.
            PacketParallelResp packResp = new PacketParallelResp();
            try
            {
                // 切换命令发送到的WCF客户端
                Dictionary<string, Client> dicClient = new Dictionary<string, Client>();
                // The judge methods fill dicClient with every client they look up, and the send
                // loop requires the group's server to be present in it.
                int nCount = pack.ListChl.Count;
                for (int i = 0; i < nCount; i++)
                {
                    PacketParallel.ParallelChl itemParall = pack.ListChl[i];
                    string strType = pack.EnumToText(itemParall.ParallType);
                    // 服务器IP
                    if (itemParall.ListChl.Select(p => p.SvrIP).Distinct().ToList().Count > 1)
                    {
                        LogFile.LogErr(string.Format("服务器IP不一致,不允许{0}", strType));
                        itemParall.IsExecute = false;
                        continue;
                    }
                    // 设备类型
                    if (itemParall.ListChl.Select(p => p.DevType).Distinct().ToList().Count > 1)
                    {
                        LogFile.LogErr(string.Format("设备类型不一致,不允许{0}", strType));
                        itemParall.IsExecute = false;
                        continue;
                    }
                    // 设备ID
                    if (itemParall.ListChl.Select(p => p.DevID).Distinct().ToList().Count > 1)
                    {
                        LogFile.LogErr(string.Format("设备号不一致,不允许{0}", strType));
                        itemParall.IsExecute = false;
                        continue;
                    }
                    // 并联
                    if (itemParall.ParallType == PacketParallel.ParallCmdType.SetParall)
                    {
                        if (!JudgeSetParall(itemParall, dicClient, strType))
                        {
                            itemParall.IsExecute = false;
                            continue;
                        }
                    }
                    else if (itemParall.ParallType == PacketParallel.ParallCmdType.FreeParall)
                    {
                        if (!JudgeFreeParall(itemParall, dicClient, strType))
                        {
                            itemParall.IsExecute = false;
                            continue;
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("并联类型无法识别"));
                        itemParall.IsExecute = false;
                        continue;
                    }
                }
                // 命令下发
                foreach (PacketParallel.ParallelChl item in pack.ListChl)
                {
                    if (item.ListChl.Count > 0)
                    {
                        // A group is sent only if IsExecute survived the checks and the client for
                        // its server was found. Groups with no channels produce no response row.
                        bool bSend = item.IsExecute;
                        // 判断客户端是否存在
                        if (!dicClient.ContainsKey(item.ListChl.First().SvrIP) || dicClient[item.ListChl.First().SvrIP] == null)
                        {
                            bSend = false;
                        }
                        // 结果
                        PacketParallelResp.ParalleRespChl paralResp = new PacketParallelResp.ParalleRespChl();
                        paralResp.ParallType = item.ParallType;
                        foreach (Channel chl in item.ListChl)
                        {
                            paralResp.ListChl.Add(new Tuple<Channel, bool>(chl, bSend));
                        }
                        packResp.ListChl.Add(paralResp);

                        if (!bSend)
                        {
                            continue;
                        }
                        // 下发
                        if (item.ParallType == PacketParallel.ParallCmdType.SetParall)
                        {
                            dicClient[item.ListChl.First().SvrIP].SendSetParalDB(item.ListChl);
                        }
                        else if (item.ParallType == PacketParallel.ParallCmdType.FreeParall)
                        {
                            // Releasing a parallel needs the main channel: the first channel that
                            // has members. It is taken from the live channels the judge method
                            // wrote back into the list.
                            Channel chlMain = item.ListChl.Find(p => p.ParallChls != null && p.ParallChls.Count > 0);
                            dicClient[item.ListChl.First().SvrIP].SendDelParalDB(chlMain);
                        }
                    }
                }
                return packResp.Encode();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return packResp.Encode();
            }
        }
        /// <summary>
        /// 并联 判断
        /// </summary>
        /// <param name="itemParall"></param>
        /// <param name="dicClient"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public bool JudgeSetParall(PacketParallel.ParallelChl itemParall, Dictionary<string, Client> dicClient, string strType)
        {
            // Validates a set-parallel group and replaces each request channel in ListChl with the
            // live one. Failing checks clear itemParall.IsExecute, and most of them also stop the
            // loop. The return value is false only for a channel count outside 2 to 8 or an
            // exception, so OnParallel's send decision rests on IsExecute.
            try
            {
                // 量程
                float fCurrRange = 0;
                List<float> listStepRange = new List<float>();
                // 下位机
                int nLowFirst = -1;
                // 连续通道
                int nPreFirst = -1;
                
                // Groups of 2 to 8 channels pass; a group of 1 or 9 is refused.
                int nChlCount = itemParall.ListChl.Count;
                if (nChlCount > 8)
                {
                    LogFile.LogErr(string.Format("服务器{0}通道数量过多,无法{1}", itemParall.ListChl.First().SvrIP, strType));
                    return false;
                }
                if (nChlCount <= 1)
                {
                    LogFile.LogErr(string.Format("服务器{0}通道数量小于1,无法{1}", itemParall.ListChl.First().SvrIP, strType));
                    return false;
                }
                // 并联支持通道不同的下位机(默认只支持同一个下位机)
                bool bDiffXwj = true;
                // bDiffXwj starts true and turns false for the rest of the loop at the first
                // channel whose lower-machine function does not allow parallel across lower
                // machines. From then on, channels must share RealChlID / 8 and have consecutive
                // RealChlID in request order.
                for (int i = 0; i < nChlCount; i++)
                {
                    Channel chlInfo = itemParall.ListChl[i];
                    Client client = null;
                    if (dicClient.ContainsKey(chlInfo.SvrIP))
                    {
                        client = dicClient[chlInfo.SvrIP];
                    }
                    else
                    {
                        client = LookForClient(chlInfo.SvrIP);
                    }
                    if (client != null)
                    {
                        if (!dicClient.ContainsKey(client.SvrIP))
                        {
                            dicClient[client.SvrIP] = client;
                        }
                        Channel chl = client.LookForChl(chlInfo.DevType, chlInfo.DevID, chlInfo.UnitID, chlInfo.ChlID);
                        if (chl == null)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", chlInfo.SvrIP, chlInfo.ToString()));
                            itemParall.IsExecute = false;
                            break;
                        }
                        // 替换
                        itemParall.ListChl[i] = chl;
                        // 超级映射通道ID重复判断
                        if (itemParall.ListChl.FindIndex(i + 1, p =>
                            p.DevType == chl.DevType && p.DevID == chl.DevID && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID) != -1)
                        {
                            // The duplicate search covers only later entries, which are still
                            // request objects. On a match it logs and clears IsExecute without
                            // leaving the loop.
                            LogFile.LogErr(string.Format("服务器{0}存在相同的通道{1},不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }
                        if (chl.DevType == DevType.type.S_MAX)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}不支持在超级映射执行该操作,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        if (chl.Locked)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}已被锁定,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }
                        // Only channels in the Wait work state may join, and none of them may
                        // already be a main or member channel of a parallel.
                        if (chl.WorkTypee != WorkType.type.Wait)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}非完成,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        if (chl.ParallMainChl != null || chl.ParallChls.Count >= 1)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}已经被并联,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        Device dev = client.LookForDev(chl.DevType, chl.DevID);
                        if (dev == null)
                        {
                            LogFile.LogErr(string.Format("服务器{0}设备{1}不存在,不允许{2}", chl.SvrIP, chl.DevID, strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        // 下位机功能
                        uint nFunction = 0;
                        // Lower-machine info is keyed by XwjID + 1. A missing entry leaves the
                        // function word 0, which NdaDefine.IsDiffXwjParal then judges like any
                        // other value.
                        if (dev.DicXwjInfo.ContainsKey(chl.XwjID + 1))
                        {
                            nFunction = dev.DicXwjInfo[chl.XwjID + 1].XwjFunction;
                        }
                        if (!NdaDefine.IsDiffXwjParal(nFunction)) bDiffXwj = false;
                        // 下位机不同
                        int n = chl.RealChlID / 8;
                        // Under the same-lower-machine rule, RealChlID 8, 9, 10 all divide to 1
                        // and are consecutive, so they pass. 7 then 8 give 0 and 1 and are
                        // refused. 8 then 10 share 1 but are refused as not consecutive.
                        if (!bDiffXwj && nLowFirst != -1 && n != nLowFirst)
                        {
                            LogFile.LogErr(string.Format("服务器{0}下位机不一致,不允许{1}", chl.SvrIP, strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        nLowFirst = n;
                        // 通道ID
                        if (!bDiffXwj && nPreFirst != -1 && chl.RealChlID != nPreFirst + 1)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道不连续,不允许{1}", chl.SvrIP, strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        nPreFirst = chl.RealChlID;
                        // CCCV范围
                        if (Common.BTS.IsZero(fCurrRange))
                        {
                            // A zero ChgCurrRange is treated as not yet set, so the first non-zero
                            // range becomes the reference for later channels.
                            fCurrRange = chl.ChgCurrRange;
                        }
                        else
                        {
                            if (!Common.BTS.EqualValue(chl.ChgCurrRange, fCurrRange))
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}量程与其他通道不一致,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                                itemParall.IsExecute = false;
                                break;
                            }
                        }
                        // The first channel's step-range list becomes the reference. Later lists
                        // need the same length and equal elements by exact float comparison;
                        // bError becomes false on a mismatch, which refuses the group.
                        if (listStepRange.Count == 0)
                        {
                            listStepRange = chl.ListStepRange;
                        }
                        else
                        {
                            if (listStepRange.Count != chl.ListStepRange.Count)
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}量程不一致,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                                itemParall.IsExecute = false;
                                break;
                            }
                            bool bError = true;
                            for (int j = 0; j < listStepRange.Count; j++)
                            {
                                if (listStepRange[j] != chl.ListStepRange[j])
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}量程不一致,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                                    bError = false;
                                    break;
                                }
                            }
                            if (!bError)
                            {
                                itemParall.IsExecute = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}不存在", chlInfo.SvrIP));
                        itemParall.IsExecute = false;
                        break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 强制并联 判断
        /// </summary>
        /// <param name="itemParall"></param>
        /// <param name="dicClient"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public bool JudgeFreeParall(PacketParallel.ParallelChl itemParall, Dictionary<string, Client> dicClient, string strType)
        {
            // Validates a free-parallel group and writes live channels into ListChl, as
            // JudgeSetParall does. At most one request channel may have members (the main
            // channel); this is checked on the request objects before replacement. Every channel
            // must already be part of a parallel, as main or member. Failed checks clear
            // IsExecute; the return is false only for the up-front checks or an exception.
            try
            {
                int nChlCount = itemParall.ListChl.Count;
                if (nChlCount <= 0)
                {
                    LogFile.LogErr(string.Format("服务器{0}通道数量为0", itemParall.ListChl.First().SvrIP));
                    return false;
                }
                // 取消时需要. 指定主通道
                List<Channel> listMain = itemParall.ListChl.FindAll(p => p.ParallChls != null && p.ParallChls.Count > 0);
                if (listMain != null && listMain.Count > 1)
                {
                    LogFile.LogErr(string.Format("服务器{0}通道数量过多,无法{1}", itemParall.ListChl.First().SvrIP, strType));
                    return false;
                }
                for (int i = 0; i < nChlCount; i++)
                {
                    Channel chlInfo = itemParall.ListChl[i];
                    Client client = null;
                    if (dicClient.ContainsKey(chlInfo.SvrIP))
                    {
                        client = dicClient[chlInfo.SvrIP];
                    }
                    else
                    {
                        client = LookForClient(chlInfo.SvrIP);
                    }
                    if (client != null)
                    {
                        if (!dicClient.ContainsKey(client.SvrIP))
                        {
                            dicClient[client.SvrIP] = client;
                        }
                        Channel chl = client.LookForChl(chlInfo.DevType, chlInfo.DevID, chlInfo.UnitID, chlInfo.ChlID);
                        if (chl == null)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", chlInfo.SvrIP, chlInfo.ToString()));
                            itemParall.IsExecute = false;
                            break;
                        }
                        // 替换
                        itemParall.ListChl[i] = chl;
                        // 超级映射通道ID重复判断
                        if (itemParall.ListChl.FindIndex(i + 1, p =>
                            p.DevType == chl.DevType && p.DevID == chl.DevID && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID) != -1)
                        {
                            LogFile.LogErr(string.Format("服务器{0}存在相同的通道{1},不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }
                        if (chl.DevType == DevType.type.S_MAX)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}不支持在超级映射执行该操作,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        if (chl.Locked)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}已被锁定,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }
                        if (chl.WorkTypee != WorkType.type.Wait)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}非完成,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        // A channel counts as paralleled when it has a main channel or has members
                        // of its own.
                        if (chl.ParallMainChl == null && (chl.ParallChls == null || chl.ParallChls.Count() <= 0))
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}未并联,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}不存在", chlInfo.SvrIP));
                        itemParall.IsExecute = false;
                        break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取所有并联的通道
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnGetParallel(PacketGetParallel pack)
        {
            // For each requested device, reports the current parallel groups of its channels. A
            // response row is added first, so unknown or offline devices still appear, with the
            // request device and Result left at its default. Online devices get Result true and
            // the live Device.
            PacketGetParallelResp packResp = new PacketGetParallelResp();
            try
            {
                // 用于发送命令的客户端
                Dictionary<string, Client> dicClient = new Dictionary<string, Client>();
                int nCount = pack.ListDev.Count;
                // 判断待查询的设备是否存在并联选项
                for (int i = 0; i < nCount; i++)
                {
                    Device item = pack.ListDev[i];
                    // 是否并联结果
                    PacketGetParallelResp.GetParallelDev paralResp = new PacketGetParallelResp.GetParallelDev();
                    paralResp.Dev = item;
                    packResp.ListParallDev.Add(paralResp);
                    // 判断是否存在
                    Client client = null;
                    if (dicClient.ContainsKey(item.SvrIP))
                    {
                        client = dicClient[item.SvrIP];
                    }
                    else
                    {
                        client = LookForClient(item.SvrIP);
                    }
                    if (client != null)
                    {
                        if (!dicClient.ContainsKey(client.SvrIP))
                        {
                            dicClient[client.SvrIP] = client;
                        }
                        Device dev = client.LookForDev(item.DevType, item.DevID);
                        if (dev != null)
                        {
                            // 判断设备是否在线
                            if (!dev.IsOnline)
                            {
                                LogFile.LogErr(string.Format("服务器{0}设备{1}离线,无法获取真实的通道并联信息", item.SvrIP, item.ToString()));
                            }
                            else
                            {
                                // 一级主
                                List<Channel> listMain = client.LookForChls(item.DevType, item.DevID).FindAll(p => p.ParallChls.Count >= 1);
                                // Groups are numbered 0, 1, and so on in main-channel order, each
                                // holding the main channel followed by its members. For example,
                                // main 1 with members 2 and 3, and main 5 with member 6, give {0:
                                // [1, 2, 3], 1: [5, 6]}.
                                if (listMain != null && listMain.Count > 0)
                                {
                                    int nLast = 0;
                                    foreach (Channel chlMain in listMain)
                                    {
                                        if (!paralResp.DicChl.ContainsKey(nLast))
                                        {
                                            paralResp.DicChl[nLast] = new List<Channel>();
                                        }
                                        paralResp.DicChl[nLast].Add(chlMain);
                                        paralResp.DicChl[nLast].AddRange(chlMain.ParallChls);
                                        nLast++;
                                    }
                                }
                                paralResp.Result = true;
                                paralResp.Dev = dev;
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}设备{1}不存在", item.SvrIP, item.ToString()));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}不存在", item.SvrIP));
                    }
                }
                return packResp.Encode();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return packResp.Encode();
            }
        }

        /// <summary>
        /// Resets alarms per device. The device must exist and be online; Item2 false is answered
        /// true with nothing sent. Plus device types get SendSetAlarmPlus with all channels of the
        /// device. Other types get SendGetAlarm with true and an empty channel list, one call per
        /// device.
        /// </summary>
        public string OnResetAlarm(PacketResetAlarm pack)
        {
            PacketResetAlarmResp packResp = new PacketResetAlarmResp();
            Dictionary<string, Tuple<Client, List<Device>>> dicCmd = new Dictionary<string, Tuple<Client, List<Device>>>();

            foreach (Tuple<Device, bool> item in pack.ListDev)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicCmd.ContainsKey(client.SvrIP))
                    {
                        dicCmd[client.SvrIP] = new Tuple<Client, List<Device>>(client, new List<Device>());
                    }
                    Device dev = client.LookForDev(item.Item1.DevType, item.Item1.DevID);
                    if (dev != null)
                    {
                        if (!dev.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}设备{1}离线,不允许声光报警复位", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else
                        {
                            if (item.Item2)
                            {
                                bResult = true;
                                dicCmd[client.SvrIP].Item2.Add(dev);
                            }
                            else
                            {
                                // 结束
                                bResult = true;
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                packResp.ListDev.Add(new Tuple<Device, bool>(item.Item1, bResult));
            }

            foreach (KeyValuePair<string, Tuple<Client, List<Device>>> item in dicCmd)
            {
                if (item.Value.Item2.Count > 0)
                {
                    foreach (Device dev in item.Value.Item2)
                    {
                        // Plus需要添加、重置使能
                        if (DevType.IsPlus(dev.DevType))
                        {
                            List<Channel> listChl = item.Value.Item1.LookForChls(dev.DevType, dev.DevID);
                            item.Value.Item1.SendSetAlarmPlus(listChl);
                        }
                        else
                        {
                            item.Value.Item1.SendGetAlarm(dev.DevType, dev.DevID, true, new List<Channel>());
                        }
                    }
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Clears channel flags. The channel must be online and unlocked, and Item2 true also needs
        /// WorkType.AllowClearFlag with its flag argument true. Accepted channels go in one
        /// SendResetChlStatus per server with true. OnApiNetMsg is attached to each involved client
        /// when it is first seen, so its replies are handled even when the constructor did not
        /// attach it.
        /// </summary>
        public string OnClearFlag(PacketClearFlag pack)
        {
            PacketClearFlagResp packResp = new PacketClearFlagResp();
            Dictionary<string, Tuple<Client, List<Channel>>> dicCmd = new Dictionary<string, Tuple<Client, List<Channel>>>();

            foreach (Tuple<Channel, bool> item in pack.ListChl)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicCmd.ContainsKey(client.SvrIP))
                    {
                        // Remove then add keeps a single subscription of this instance's handler.
                        client.OnLineMsg -= new NetMsg(OnApiNetMsg);
                        client.OnLineMsg += new NetMsg(OnApiNetMsg);
                        dicCmd[client.SvrIP] = new Tuple<Client, List<Channel>>(client, new List<Channel>());
                    }
                    Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许清除标记", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (chl.Locked)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许清除标记", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else
                        {
                            if (item.Item2)
                            {
                                // 重置判断
                                if (WorkType.AllowClearFlag(chl.WorkTypee, true))
                                {
                                    bResult = true;
                                    dicCmd[client.SvrIP].Item2.Add(chl);
                                }
                                else
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许清除标记", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                            else
                            {
                                // 结束
                                bResult = true;
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                packResp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, bResult));
            }

            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> item in dicCmd)
            {
                if (item.Value.Item2.Count > 0)
                {
                    item.Value.Item1.SendResetChlStatus(item.Value.Item2, true);
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// 设置预约暂停
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="bWinService"></param>
        /// <returns></returns>
        public string OnSetReservePause(PacketSetPause pack, bool bWinService = false)
        {
            // Sets a reserve pause per request item. Item2 is the cycle ID and Item3 the step ID,
            // each a number or "-1"; Item4 is an optional timeout. Items that pass
            // JudgeSetReservePause are grouped per server and per identical cycle|step|timeout
            // text, and each group is sent as one add command.
            PacketSetPauseResp packResp = new PacketSetPauseResp();
            Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>> dicPause = new Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>>();
            foreach (Tuple<Channel, string, string, string> item in pack.ListChl)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicPause.ContainsKey(client.SvrIP))
                    {
                        dicPause[client.SvrIP] = new Tuple<Client, Dictionary<string, List<Channel>>>(client, new Dictionary<string, List<Channel>>());
                    }
                    Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        bResult = JudgeSetReservePause(item, chl, dicPause);
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                packResp.ListChl.Add(new Tuple<Channel, string, string, string, bool>(item.Item1, item.Item2, item.Item3, item.Item4, bResult));
            }

            foreach (KeyValuePair<string, Tuple<Client, Dictionary<string, List<Channel>>>> item in dicPause)
            {
                if (item.Value.Item2.Count > 0)
                {
                    foreach (var kv in item.Value.Item2)
                    {
                        ReservePause reservePause = new ReservePause();
                        // Splitting drops empty parts. A key without a timeout, such as "3|5|",
                        // gives two parts and no TimeOut is set; "3|5|60" gives three parts and
                        // TimeOut 60. Parts 0 and 1 exist because blank cycle and step IDs were
                        // refused earlier.
                        List<string> lst = kv.Key.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (lst.Count > 2 && !string.IsNullOrWhiteSpace(lst[2]))
                        {
                            // The timeout text was already accepted by uint.TryParse in
                            // JudgeSetReservePause.
                            reservePause.TimeOut = uint.Parse(lst[2]);
                        }
                        ReservePause.ReservePauseStepOrCycle roc = new ReservePause.ReservePauseStepOrCycle();
                        // "-1" is sent as the fixed value 0xFFFFFFFE for the cycle and 0xFFFE for
                        // the step, and OnGetReservePause maps those values back to "-1". Any
                        // other text goes through the string setters.
                        if (lst[0].Equals("-1"))
                        {
                            roc.CycleID = 0xFFFFFFFE;
                        }
                        else
                        {
                            roc.CycleIDStr = lst[0];
                        }
                        if (lst[1].Equals("-1"))
                        {
                            roc.StepID = 0xFFFE;
                        }
                        else
                        {
                            roc.StepIDStr = lst[1];
                        }
                        reservePause.ListReserveStepOrCycle.Add(roc);
                        // All channels sharing a key go in one call.
                        item.Value.Item1.SendReservePause(kv.Value, reservePause, ReservePause.Action.Add);
                    }
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Accepts an item only if the cycle and step IDs parse as unsigned numbers or equal "-1",
        /// the timeout is blank or an unsigned number, the channel is unlocked, its device type is
        /// not below SELNEVEXMini in enum order, and WorkType.AllowReservePause accepts its state.
        /// On success, the live channel joins the group for its exact key text, so "05" and "5"
        /// form separate groups.
        /// </summary>
        private bool JudgeSetReservePause(Tuple<Channel, string, string, string> item, Channel chl,
            Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>> dicPause)
        {
            if (string.IsNullOrWhiteSpace(item.Item2))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}cycleid输入错误{2},不允许设置预约暂停", item.Item1.SvrIP, item.Item1.ToString(), item.Item2));
                return false;
            }
            uint tmp;
            if (!uint.TryParse(item.Item2, out tmp) && !item.Item2.Equals("-1"))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}cycleid输入错误{2},不允许设置预约暂停", item.Item1.SvrIP, item.Item1.ToString(), item.Item2));
                return false;
            }
            if (string.IsNullOrWhiteSpace(item.Item3))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}stepid输入错误{2},不允许设置预约暂停", item.Item1.SvrIP, item.Item1.ToString(), item.Item3));
                return false;
            }
            uint tmp2;
            if (!uint.TryParse(item.Item3, out tmp2) && !item.Item3.Equals("-1"))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}stepid输入错误{2},不允许设置预约暂停", item.Item1.SvrIP, item.Item1.ToString(), item.Item3));
                return false;
            }
            uint tmp3;
            if (!string.IsNullOrWhiteSpace(item.Item4) && !uint.TryParse(item.Item4, out tmp3))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}timeout输入错误{2},不允许设置预约暂停", item.Item1.SvrIP, item.Item1.ToString(), item.Item4));
                return false;
            }
            if (chl.Locked)
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许设置预约暂停", item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            if (chl.DevType < DevType.type.SELNEVEXMini)
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}设备类型低于BTS82,不允许设置预约暂停", item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            if (!WorkType.AllowReservePause(chl.WorkTypee))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许设置预约暂停", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                return false;
            }

            string key = string.Format("{0}|{1}|{2}", item.Item2, item.Item3, item.Item4);
            // The server entry in dicPause was created by the caller before this call.
            if (!dicPause[chl.SvrIP].Item2.ContainsKey(key))
            {
                dicPause[chl.SvrIP].Item2[key] = new List<Channel>();
            }
            dicPause[chl.SvrIP].Item2[key].Add(chl);

            return true;
        }
        /// <summary>
        /// 取消预约暂停
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="bWinService"></param>
        /// <returns></returns>
        public string OnCancelReservePause(PacketCancelPause pack, bool bWinService = false)
        {
            // Cancels reserve pauses the way OnSetReservePause sets them. Keys are cycle|step
            // only, and one delete command is sent per server and key. JudgeCancelReservePause
            // also requires the channel to have a reserve pause.
            PacketCancelPauseResp packResp = new PacketCancelPauseResp();
            Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>> dicPause = new Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>>();
            foreach (Tuple<Channel, string, string> item in pack.ListChl)
            {
                bool bResult = false;
                Client client = LookForClient(item.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicPause.ContainsKey(client.SvrIP))
                    {
                        dicPause[client.SvrIP] = new Tuple<Client, Dictionary<string, List<Channel>>>(client, new Dictionary<string, List<Channel>>());
                    }
                    Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        bResult = JudgeCancelReservePause(item, chl, dicPause);
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                packResp.ListChl.Add(new Tuple<Channel, string, string, bool>(item.Item1, item.Item2, item.Item3, bResult));
            }

            foreach (KeyValuePair<string, Tuple<Client, Dictionary<string, List<Channel>>>> item in dicPause)
            {
                if (item.Value.Item2.Count > 0)
                {
                    foreach (var kv in item.Value.Item2)
                    {
                        ReservePause reservePause = new ReservePause();
                        List<string> lst = kv.Key.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        ReservePause.ReservePauseStepOrCycle roc = new ReservePause.ReservePauseStepOrCycle();
                        if (lst[0].Equals("-1"))
                        {
                            roc.CycleID = 0xFFFFFFFE;
                        }
                        else
                        {
                            roc.CycleIDStr = lst[0];
                        }
                        if (lst[1].Equals("-1"))
                        {
                            roc.StepID = 0xFFFE;
                        }
                        else
                        {
                            roc.StepIDStr = lst[1];
                        }
                        reservePause.ListReserveStepOrCycle.Add(roc);
                        item.Value.Item1.SendReservePause(kv.Value, reservePause, ReservePause.Action.Del);
                    }
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// Same checks as JudgeSetReservePause without the timeout, plus HaveReservePause on the
        /// live channel, which is checked before the work state.
        /// </summary>
        private bool JudgeCancelReservePause(Tuple<Channel, string, string> item, Channel chl,
            Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>> dicPause)
        {
            if (string.IsNullOrWhiteSpace(item.Item2))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}cycleid输入错误{2},不允许取消预约暂停", item.Item1.SvrIP, item.Item1.ToString(), item.Item2));
                return false;
            }
            uint tmp;
            if (!uint.TryParse(item.Item2, out tmp) && !item.Item2.Equals("-1"))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}cycleid输入错误{2},不允许取消预约暂停", item.Item1.SvrIP, item.Item1.ToString(), item.Item2));
                return false;
            }
            if (string.IsNullOrWhiteSpace(item.Item3))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}stepid输入错误{2},不允许取消预约暂停", item.Item1.SvrIP, item.Item1.ToString(), item.Item3));
                return false;
            }
            uint tmp2;
            if (!uint.TryParse(item.Item3, out tmp2) && !item.Item3.Equals("-1"))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}stepid输入错误{2},不允许取消预约暂停", item.Item1.SvrIP, item.Item1.ToString(), item.Item3));
                return false;
            }
            if (chl.Locked)
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许取消预约暂停", item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            if (chl.DevType < DevType.type.SELNEVEXMini)
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}设备类型低于BTS82,不允许取消预约暂停", item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            if (!chl.HaveReservePause)
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}无预约暂停,不允许取消预约暂停", item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            if (!WorkType.AllowReservePause(chl.WorkTypee))
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许取消预约暂停", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                return false;
            }

            string key = string.Format("{0}|{1}", item.Item2, item.Item3);
            if (!dicPause[chl.SvrIP].Item2.ContainsKey(key))
            {
                dicPause[chl.SvrIP].Item2[key] = new List<Channel>();
            }
            dicPause[chl.SvrIP].Item2[key].Add(chl);

            return true;
        }

        /// <summary>
        /// Reads the reserve pauses of channels through a request and reply round trip.
        /// pipe.DicActionResultObject is replaced with a fresh table holding a null slot per
        /// accepted channel, keyed by server IP and devUidUnitChl_ID_ToString. A request is sent
        /// per channel with pipe, and WaitActionResultObject then waits on pipe. The replies
        /// OnGetReservePauseResult hands over are turned into cycle, step and timeout text, and
        /// channels without a reply keep an empty list.
        /// </summary>
        public string OnGetReservePause(PacketGetPause pack, ApiManagerBase pipe, bool bWinService = false)
        {
            PacketGetPauseResp packResp = new PacketGetPauseResp();
            Dictionary<string, Tuple<Client, List<Channel>>> dicPause = new Dictionary<string, Tuple<Client, List<Channel>>>();
            pipe.DicActionResultObject = new Dictionary<string, Dictionary<string, object>>();
            foreach (Channel item in pack.ListChl)
            {
                bool bReturn = false;
                Client client = LookForClient(item.SvrIP);
                if (client != null)
                {
                    if (!dicPause.ContainsKey(client.SvrIP))
                    {
                        dicPause[client.SvrIP] = new Tuple<Client, List<Channel>>(client, new List<Channel>());
                    }
                    Channel chl = client.LookForChl(item.DevType, item.DevID, item.UnitID, item.ChlID);
                    if (chl != null)
                    {
                        bReturn = JudgeGetReservePause(chl);
                        if (bReturn)
                        {
                            dicPause[client.SvrIP].Item2.Add(chl);
                            if (!pipe.DicActionResultObject.ContainsKey(client.SvrIP))
                            {
                                pipe.DicActionResultObject[client.SvrIP] = new Dictionary<string, object>();
                            }
                            // The slot starts null; the loop after the wait reads whatever object
                            // has been put there.
                            pipe.DicActionResultObject[client.SvrIP][chl.devUidUnitChl_ID_ToString()] = null;
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.SvrIP, item.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.SvrIP));
                }
                packResp.ListChl.Add(new Tuple<Channel, bool, List<Tuple<string, string, string>>>(item, bReturn, new List<Tuple<string, string, string>>()));
            }

            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> item in dicPause)
            {
                if (item.Value.Item2.Count > 0)
                {
                    // Only in service mode is OnApiNetMsg attached here. That handler routes
                    // GetReservePauseResp replies to OnGetReservePauseResult.
                    if (bWinService)
                    {
                        item.Value.Item1.OnLineMsg -= new NetMsg(OnApiNetMsg);
                        item.Value.Item1.OnLineMsg += new NetMsg(OnApiNetMsg);
                    }
                    foreach (Channel chl in item.Value.Item2)
                    {
                        item.Value.Item1.SendGetReservePause(chl, pipe);
                    }
                }
            }

            // Blocks until pipe's wait ends; its length is decided inside ApiManagerBase.
            pipe.WaitActionResultObject();

            foreach (Tuple<Channel, bool, List<Tuple<string, string, string>>> item in packResp.ListChl)
            {
                // Only items accepted above are read. A slot still holding null, or anything that
                // is not a ReservePause, adds nothing.
                if (item.Item2 && pipe.DicActionResultObject.ContainsKey(item.Item1.SvrIP) && pipe.DicActionResultObject[item.Item1.SvrIP].ContainsKey(item.Item1.devUidUnitChl_ID_ToString()))
                {
                    ReservePause reservePause = pipe.DicActionResultObject[item.Item1.SvrIP][item.Item1.devUidUnitChl_ID_ToString()] as ReservePause;
                    if (reservePause != null)
                    {
                        foreach (var roc in reservePause.ListReserveStepOrCycle)
                        {
                            string cyc = roc.CycleIDStr;
                            // The fixed values the set and cancel paths write for "-1" are turned
                            // back into "-1". The timeout text stays empty when HaveTimeOut is
                            // false.
                            if (roc.CycleID == 0xFFFFFFFE)
                            {
                                cyc = "-1";
                            }
                            string step = roc.StepIDStr;
                            if (roc.StepID == 0xFFFE)
                            {
                                step = "-1";
                            }
                            string timeOut = string.Empty;
                            if(reservePause.HaveTimeOut)
                            {
                                timeOut = reservePause.TimeOut.ToString();
                            }
                            item.Item3.Add(new Tuple<string, string, string>(cyc, step, timeOut));
                        }
                    }
                }
            }

            return packResp.Encode();
        }

        /// <summary>
        /// A channel can be queried only if its device type is not below SELNEVEXMini and it
        /// reports a reserve pause. Work state and lock are not checked here.
        /// </summary>
        private bool JudgeGetReservePause(Channel chl)
        {
            if (chl.DevType < DevType.type.SELNEVEXMini)
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}设备类型低于BTS82,无预约暂停功能", chl.SvrIP, chl.ToString()));
                return false;
            }
            if (!chl.HaveReservePause)
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}设备无预约暂停", chl.SvrIP, chl.ToString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dispatches client events. Most failure events call ShowRespFailed, which reports false,
        /// and CommitModifyStepSuccess and CommitAddStepSuccess report true. Version, reset-step
        /// and reserve-pause replies have their own handlers, and other types are ignored.
        /// StartTestResp is also routed to ShowRespFailed, so it reports false.
        /// </summary>
        public void OnApiNetMsg(NetEvent e)
        {
            switch (e.MsgType)
            {
                case NetEvent.type.GetSvrVerResp:
                    OnGetSvrVersion(e);
                    break;
                case NetEvent.type.BarcodeSetDeviceFail:
                    ShowRespFailed(Common.Resource.Resource.failedSendBarcode, e);
                    break;
                case NetEvent.type.MapSetDeviceFail:
                    ShowRespFailed(Common.Resource.Resource.failedSendMap, e);
                    break;
                case NetEvent.type.DBCSetDeviceFail:
                    ShowRespFailed(Common.Resource.Resource.failedSendAux, e);
                    break;
                case NetEvent.type.StepSetDeviceFail:
                    ShowRespFailed(Common.Resource.Resource.failedSendStep, e);
                    break;
                case NetEvent.type.StartTestResp:
                    ShowRespFailed(Common.Resource.Resource.failedSendStart, e);
                    break;
                case NetEvent.type.OpMoveNdcFail:
                    ShowRespFailed(Common.Resource.Resource.failedMove, e);
                    break;
                case NetEvent.type.OpModifyTestIDFail:
                    ShowRespFailed(Common.Resource.Resource.failedModifyDevID, e);
                    break;
                case NetEvent.type.CommitModifyStepSuccess:
                    OnStartTestSuccess(e);
                    break;
                case NetEvent.type.CommitAddStepSuccess:
                    OnStartTestSuccess(e);
                    break;
                case NetEvent.type.SetParalDBFailed :
                    ShowRespFailed(Common.Resource.Resource.failedSetParal, e);
                    break;
                case NetEvent.type.ReservePauseFailed :
                    ShowRespFailed(Common.Resource.Resource.failedReservePause, e);
                    break;
                case NetEvent.type.SetTempMapFailed :
                    ShowRespFailed(Common.Resource.Resource.failedSetTempMap, e);
                    break;
                case NetEvent.type.SetChlInfoFailed :
                    ShowRespFailed(Common.Resource.Resource.failedSendChlInfo, e);
                    break;
                case NetEvent.type.StartConfirmTimeout :
                    ShowRespFailed(Common.Resource.Resource.failedStartConfirm, e);
                    break;
                case NetEvent.type.StartRemarkFailed :
                    ShowRespFailed(Common.Resource.Resource.failedSendStartRemark, e);
                    break;
                case NetEvent.type.GetReservePauseResp :
                    OnGetReservePauseResult(e);
                    break;
                // 出错
                case NetEvent.type.SetWaterMapFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendWaterMap, e);
                    break;
                case NetEvent.type.SetPressMapFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendPressureMap, e);
                    break;
                case NetEvent.type.SetHeightMapFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendHeightGaugeMap, e);
                    break;
                case NetEvent.type.TempBoxFailed:
                    ShowRespFailed(Common.Resource.Resource.failedTempBoxCtrl, e);
                    break;
                case NetEvent.type.WaterFailed:
                    ShowRespFailed(Common.Resource.Resource.failedWaterCtrl, e);
                    break;
                case NetEvent.type.PressFailed:
                    ShowRespFailed(Common.Resource.Resource.failedPressureCtrl, e);
                    break;
                case NetEvent.type.HisContinueFailed:
                    ShowRespFailed(Common.Resource.Resource.failedHisContinue, e);
                    break;
                case NetEvent.type.FileEncodeFailed:
                    ShowRespFailed(Common.Resource.Resource.encodeStepFailed, e);
                    break;
                case NetEvent.type.HisContinueErrServerTimeout:
                    ShowRespFailed(Common.Resource.Resource.HisContinueTimeout, e);
                    break;
                case NetEvent.type.ResetStepEvent:
                    OnResetStepResult(e);
                    break;
                default:
                    break;
            }
        }

        private void OnGetSvrVersion(NetEvent e)
        {
            Common.Version.ServerVersion ver = (Common.Version.ServerVersion)e.Msg2;
            string strKey = string.Format("{0}-{1}", e.SvrIP, 3306);
            if (ver >= Common.Version.ServerVersion._2_0_0_12)
            {
                MySqlHelper.DicCharSet[strKey] = "utf8";
            }
            else
            {
                MySqlHelper.DicCharSet[strKey] = "latin1";
            }
        }

        /// <summary>
        /// Reports a failed action to the ApiManagerBase carried in Msg4, passing Msg2 as the first
        /// argument. Events without an ApiManagerBase in Msg4 are ignored.
        /// </summary>
        private void ShowRespFailed(string strMsg, NetEvent e)
        {
            if (e.Msg4 is ApiManagerBase)
            {
                (e.Msg4 as ApiManagerBase).OnActionResult(e.Msg2, false);
            }
        }

        /// <summary>
        /// Same as ShowRespFailed, but reports success.
        /// </summary>
        private void OnStartTestSuccess(NetEvent e)
        {
            if (e.Msg4 is ApiManagerBase)
            {
                (e.Msg4 as ApiManagerBase).OnActionResult(e.Msg2, true);
            }
        }

        /// <summary>
        /// Only NetEventResetStep events are handled. Success comes from Client.ResultSuccess on
        /// the event's result code and is reported with server, device, unit and channel to the
        /// ApiManagerBase in msg.Parent.
        /// </summary>
        private void OnResetStepResult(NetEvent e)
        {
            NetEventResetStep msg = e as NetEventResetStep;
            if (msg == null)
            {
                return;
            }
            bool bResult = Client.ResultSuccess(e.Result);
            if (msg.Parent is ApiManagerBase)
            {
                (msg.Parent as ApiManagerBase).OnActionResult(e.SvrIP, e.DevTypee, e.DevID, e.UnitID, msg.ChlID, bResult);
            }
        }

        /// <summary>
        /// Decodes a reserve-pause reply from the response in Msg3, the client in e.Client and the
        /// channel given by resp.ChannelID narrowed to a byte; if any of them is missing, it
        /// returns silently. The buffer is decoded from index 0 into a ReservePause, which is
        /// passed with a one-channel list to the ApiManagerBase in Msg2.
        /// </summary>
        private void OnGetReservePauseResult(NetEvent e)
        {
            ProtocGetReserveStop82Resp resp = e.Msg3 as ProtocGetReserveStop82Resp;
            if (resp == null)
            {
                return;
            }
            Client client = e.Client as Client;
            if (client == null)
            {
                return;
            }
            var chl = client.LookForChl((DevType.type)e.DevType, e.DevID, e.UnitID, (int)(byte)resp.ChannelID);
            if (chl == null)
            {
                return;
            }
            List<Channel> lstChl = new List<Channel>();
            lstChl.Add(chl);
            ReservePause reservePause = new ReservePause();
            byte[] arrBuff = resp.ReserveStopBuf.ToByteArray();
            List<byte> listBuf = new List<byte>();
            listBuf.AddRange(arrBuff);
            int nIndex = 0;
            reservePause.Decode(listBuf, ref nIndex);
            if (e.Msg2 is ApiManagerBase)
            {
                (e.Msg2 as ApiManagerBase).OnActionResultObject(lstChl, reservePause);
            }
        }
    }
}
