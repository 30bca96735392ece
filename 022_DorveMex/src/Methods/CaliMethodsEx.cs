/*
 * Builds and maintains a WinForms TreeView of calibration hardware and looks up multimeter serial
 * numbers and asset records in the background. UpdateTree, UpdateTreeForAclass and
 * OnFirstTimeSearchDev rebuild the tree from the shared client list and CaliSystemConfig.
 * OnSearchDev and SearchMultiMeter patch it as devices come and go. Node creation goes through
 * FindNode so a device IP, box ID or channel ID already in the tree is reused rather than
 * duplicated. Two background threads run in order: GetMultSerialNum fills the static
 * _dicMeterSerialNumber, and GetMutiAssetByMes waits for it to finish before querying the asset
 * service and handing the results to _caliOnline's callback. Connection times are written to an
 * ini file each time a tool box or multimeter node is added.
 */
using Common;
using Common.Cail;
using Common.FunctionalFormula;
using Common.Resource;
using Modbus.Device;
using Network;
using Newtonsoft.Json;
using DorveMex.BLL;
using DorveMex.UserInterface;
using DorveMex.UserInterface.上位机校准平台.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Common.Cali;

namespace DorveMex.Methods
{
    public partial class CaliMethodsEx
    {
        /// <summary>
        /// 客户端选择
        /// </summary>
        public class ClientSelect
        {
            /// <summary>
            /// 根据服务器IP地址获取客户端信息
            /// </summary>
            /// <param name="listClient"></param>
            /// <param name="strSvrIP"></param>
            /// <returns></returns>
            public static Client GetClient(List<Client> listClient, string strSvrIP)
            {
                // Matches on the server IP string exactly. If several clients share the IP, the
                // first one in list order wins. No match throws a plain Exception whose text comes
                // from the NotFoundServer resource.
                var listFindClient = listClient.Where(f => f.SvrIP == strSvrIP);
                if (listFindClient.Count() > 0)
                    return listFindClient.ToList()[0];
                else
                    throw new Exception(string.Format(Resource1.NotFoundServer,strSvrIP));
            }
        }
        /// <summary>
        /// 树结构刷新
        /// </summary>
        public class UpdateTreeViewBox
        {
            #region 变量定义
            /// <summary>
            /// 客户端列表
            /// </summary>
            private List<Client> _listClient;
            /// <summary>
            /// 设备树
            /// </summary>
            private TreeView _tvBox;
            /// <summary>
            /// 校准配置
            /// </summary>
            private CaliSystemConfig _configCali;
            /// <summary>
            /// 联机管理
            /// </summary>
            private CaliOnline _caliOnline;
            /// <summary>
            /// 是否所有万用表都获取到序列号
            /// </summary>
            private bool _isMultSerialNum = false;
            /// <summary>
            /// 读取万用表序列号线程
            /// </summary>
            private Thread _threadGetMultSerial = null;
            /// <summary>
            /// 读取万用表序列号线程
            /// </summary>
            private Thread _threadGetMutiAssetByMes = null;


            /// <summary>
            /// 下位机实体
            /// </summary>
            public CaliRTData_Upload _caliRTData_Upload;
            /// <summary>
            /// 万用表上传实体
            /// </summary>
            public CaliKBValue_Upload _caliKBValue_Upload;
            /// <summary>
            /// 保存工装modbus通讯的tcpclient，删除对应的node需对应关闭
            /// </summary>
            private List<TcpClient> _listmodbus = new List<TcpClient>();
            #endregion
            /// <summary>
            /// Exposes the TCP clients opened for the directly connected tool boxes. Assigning
            /// replaces the whole list, so ClearModbusTcpConnection will then close only the
            /// clients in the new list.
            /// </summary>
            public List<TcpClient> Listmodbus
            {
                get { return _listmodbus; }
                set { _listmodbus = value; }
            }
            #region 构造函数
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="caliClient"></param>
            /// <param name="bShowXwj"></param>
            public UpdateTreeViewBox(List<Client> listClient, TreeView tvBox, CaliSystemConfig nwcaliConfig, CaliOnline caliOnline = null)
            {
                // caliOnline may be null, but OnFirstTimeSearchDev, OnSearchDev, SearchMultiMeter
                // and GetMutiMeterAssetInfo all dereference it, so callers of those methods must
                // pass one.
                this._configCali = nwcaliConfig;
                this._listClient = listClient;
                this._tvBox = tvBox;
                this._caliOnline = caliOnline;
            }
            #endregion

            #region 函数定义
            /// <summary>
            /// 刷新树结构
            /// </summary>
            public void UpdateTree()
            {
                // Clears every node and closes the previous tool Modbus connections first, so the
                // rebuild below starts from an empty tree and reopens each connection itself.
                this._tvBox.Nodes.Clear();                
                ClearModbusTcpConnection();
                foreach (var client in this._listClient)
                {
                    List<Device> listDev = client.LookForAllDev();
                    if (listDev == null)
                    {
                        // A client that returns no device list ends the whole rebuild here, not
                        // just this client's part of it.
                        return;
                    }
                    foreach (var dev in listDev)
                    {
                        // Loopback, blank and offline devices get no node.
                        if (dev.IP == "127.0.0.1" || string.IsNullOrWhiteSpace(dev.IP) || !dev.IsOnline)
                        {
                            continue;
                        }
                        // When bOnlySpeciZwjIP is set, only device IPs listed in listZwjIP are
                        // shown.
                        if (this._configCali.bOnlySpeciZwjIP && !_configCali.listZwjIP.Contains(dev.IP))
                        {
                            continue;
                        }
                        TreeNode devNode = this.AddZWJDeviceNode(dev);
                        foreach (var box in client.LookForBox(dev.DevType, dev.DevID))
                        {
                            if (box.boxType != CailEnum.BoxType.OTHER)
                            {
                                TreeNode boxNode = this.AddXWJBoxIDNode(devNode, box);
                                // Adds one channel node per logical channel index; for example,
                                // LogicChannelNum = 8 adds channels for indexes 0 through 7.
                                for (int i = 0; i < box.LogicChannelNum; i++)
                                {
                                    CaliChannel caliChl = client.GetCailChannel(box, i);
                                    this.AddXWJChlNode(boxNode, caliChl);
                                }
                                // For an OKIGBT box, stores the current Unix-millisecond time
                                // under ToolConnTime. Each later box overwrites the value, so the
                                // ini holds only the most recent connection time.
                                if (box.boxType == CailEnum.BoxType.OKIGBT)
                                {
                                    long iStartConnTime = ConvertDateTimeToUTC(DateTime.Now);
                                    string strStartConnTime = iStartConnTime.ToString();
                                    LogNC.LogHit(string.Format("工装{0}上线时间:{1}", box.xwjID, strStartConnTime));
                                    WriteIni_AssetCode("ToolConnTime", strStartConnTime);
                                }
                            }
                        }
                    }
                }
                // 通过tcp/ip 连接ok气缸
                foreach (string strip in _configCali.listOKIGBT_ToolIp)
                {
                    ModbusIpMaster master = null;
                    try
                    {
                        TcpClient client = new TcpClient(strip, 502);
                        // The client is recorded before any register reads. A connection that
                        // fails partway can therefore still be closed by ClearModbusTcpConnection.
                        _listmodbus.Add(client);
                        master = ModbusIpMaster.CreateIp(client);
                        Device device = new Device();
                        device.IP = strip;
                        TreeNode node = new DevNode(device);
                        node.Text = node.ToString();
                        CailBox box = new CailBox(DevType.type.NWOTCPOKIGBT, 1, 1, device);
                        box._boxType = CailEnum.BoxType.OKIGBT;
                        box.RangeType = CailEnum.eToolRangeType.OK_IGBT_200VAH;
                        box.ModbusMaster = master;
                        // Reads two input registers starting at 30000 and keeps only the first as
                        // the software version. It then reads one holding register at 40004 and
                        // converts it to base amperes as the split-flow value.
                        ushort[] strtemp = master.ReadInputRegisters(30000, 2);
                        box.SoftVer = strtemp[0];
                        strtemp = master.ReadHoldingRegisters(40004, 1);
                        box.SplitFlow = SystemUnit.ToBaseValue(strtemp[0], Unit.UnitIndex.UnitAmpere);
                        double CCRange = SystemUnit.ToBaseValue(50, Unit.UnitIndex.UnitAmpereHour);
                        double CVRange = SystemUnit.ToBaseValue(120f, Unit.UnitIndex.UnitVoltage_mc);
                        // Both range dictionaries get a single entry under key 0: the 50 A·h
                        // current range and the 120 voltage range, each converted to base units.
                        box.CCRangeHigh.Add(0, CCRange);
                        box.CVRangeHigh.Add(0, CVRange);
                        TreeNode boxNode = new BoxNode(box);
                        boxNode.Text = boxNode.Text;
                        node.Nodes.Add(boxNode);
                        // The node is added to the tree only after all reads succeed. Any
                        // exception in this block is caught and discarded, so an unreachable tool
                        // IP simply leaves no node.
                        _tvBox.Nodes.Add(node);
                        long iStartConnTime = ConvertDateTimeToUTC(DateTime.Now);
                        string strStartConnTime = iStartConnTime.ToString();
                        LogNC.LogHit(string.Format("工装{0}上线时间:{1}", box.xwjID, strStartConnTime));
                        WriteIni_AssetCode("ToolConnTime", strStartConnTime);
                    }
                    catch (Exception ex)
                    {

                    }
                }
                //控温仪spmodbus
                {
                    TreeNode TemperatureInstrumentNode = new TemperatureInstrumentNode();
                    TemperatureInstrumentNode.Text = TemperatureInstrumentNode.ToString();
                    // The temperature instrument root is added only when at least one temperature
                    // IP is configured. The multimeter root below is always added, even with no
                    // IPs.
                    if (_configCali.listOKTempIP.Count != 0)
                        _tvBox.Nodes.Add(TemperatureInstrumentNode);
                    foreach (string strIp in _configCali.listOKTempIP)
                    {
                        TreeNode tempNode = new ConTempIPNode(strIp);
                        tempNode.Text = tempNode.ToString();
                        TemperatureInstrumentNode.Nodes.Add(tempNode);
                    }
                }
                //万用表
                {
                    TreeNode mNode = new DirectlyConnectMultNode();
                    mNode.Text = mNode.ToString();
                    _tvBox.Nodes.Add(mNode);
                    foreach (string strIp in _configCali.listOKMultIP)
                    {
                        TreeNode tempNode = new ConMultIPNode(strIp);
                        tempNode.Text = tempNode.ToString();
                        mNode.Nodes.Add(tempNode);
                        long iStartConnTime = ConvertDateTimeToUTC(DateTime.Now);
                        string strStartConnTime = iStartConnTime.ToString();
                        LogNC.LogHit(string.Format("万用表{0}上线时间:{1}", strIp, strStartConnTime));
                        WriteIni_AssetCode("MutiConnTime", strStartConnTime);
                    }
                }

                // Ammeter nodes exist only in the CabExport and FuelCellExport calibration modes.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CabExport || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.FuelCellExport)
                {
                    TreeNode DLBNode = new DLBSerialPortNode();
                    DLBNode.Text = DLBNode.ToString();
                    _tvBox.Nodes.Add(DLBNode);
                    foreach (string strDLB in _configCali.listOKDLBSerialPorts)
                    {
                        TreeNode tempNode = new ConDLBNode(strDLB);
                        tempNode.Text = tempNode.ToString();
                        DLBNode.Nodes.Add(tempNode);
                    }
                }
                this._tvBox.Update();
                this._tvBox.ExpandAll();
            }

            // 断开推拉杆的modbus连接
            public void ClearModbusTcpConnection()
            {
                // Closes every stored client but does not remove any from the list.
                foreach (TcpClient client in _listmodbus)
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
            }
            public static long ConvertDateTimeToUTC(DateTime time)
            {
                // Subtracts the Unix epoch, converted to local time, from the given local time.
                // The result is the number of milliseconds since the epoch. For example, in UTC+8
                // the epoch becomes 1970-01-01 08:00 local, so a local time of 08:00:01 on that
                // day yields 1000.
                long utcTime = Convert.ToInt64((time - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0))).TotalMilliseconds);
                return utcTime;
            }
            /// <summary>
            /// 写ini文件
            /// </summary>
            /// <param name="strKey"></param>
            /// <param name="strValue"></param>
            public void WriteIni_AssetCode(string strKey, string strValue)
            {
                // Writes to CaliAssetCode.ini in the configuration directory, under section BTS.
                // Each call overwrites the previous value for the key.
                string strIniPath = BTS.ConfigDir() + "\\CaliAssetCode.ini";
                IniFile.Write(strIniPath, "BTS", strKey, strValue);
            }

            /// <summary>
            /// 用于A级评审 工装连接后恒流头按照A级进行显示和计算
            /// </summary>
            public void UpdateTreeForAclass()
            {
                // Unlike UpdateTree, this leaves the Modbus connections open and does not skip
                // offline devices.
                this._tvBox.Nodes.Clear();

                foreach (var client in this._listClient)
                {
                    List<Device> listDev = client.LookForAllDev();
                    if (listDev == null)
                    {
                        return;
                    }

                    foreach (var dev in listDev)
                    {
                        if (dev.IP == "127.0.0.1" || string.IsNullOrWhiteSpace(dev.IP))
                        {
                            continue;
                        }
                        if (this._configCali.bOnlySpeciZwjIP && !_configCali.listZwjIP.Contains(dev.IP))
                        {
                            continue;
                        }
                        TreeNode devNode = this.AddZWJDeviceNode(dev);
                        foreach (var box in client.LookForBox(dev.DevType, dev.DevID))
                        {
                            // Excludes OTHER, RIGHT and OKIGBT boxes, so only the remaining box
                            // types contribute channel nodes.
                            if (box.boxType != CailEnum.BoxType.OTHER && box.boxType != CailEnum.BoxType.RIGHT && box.boxType != CailEnum.BoxType.OKIGBT)
                            {
                                TreeNode boxNode = this.AddXWJBoxIDNode(devNode, box);
                                for (int i = 0; i < box.LogicChannelNum; i++)
                                {
                                    CaliChannel caliChl = client.GetCailChannel(box, i);
                                    this.AddXWJChlNode(boxNode, caliChl);
                                }
                            }
                        }
                    }
                }

                // Iterates over a copy because removing nodes from a collection while enumerating
                // it would throw. A device whose boxes were all filtered out keeps no node.
                foreach (TreeNode node in _tvBox.Nodes.Cast<TreeNode>().ToList())
                {
                    if (node != null && node.Nodes.Count == 0)
                    {
                        _tvBox.Nodes.Remove(node);
                    }
                }
                this._tvBox.Update();
                this._tvBox.ExpandAll();
            }

            /// <summary>
            /// 刷新树节点显示
            /// </summary>
            public void tvBoxUpdate()
            {
                UpdateTostring(this._tvBox.Nodes);
            }
            /// <summary>
            /// 刷新节点tostring
            /// </summary>
            /// <param name="Nodes"></param>
            private void UpdateTostring(TreeNodeCollection Nodes)
            {
                // Walks the tree depth-first so every node's Text is re-read from its ToString.
                // This picks up state changes in the objects behind the nodes without rebuilding
                // the tree.
                foreach (TreeNode node in Nodes)
                {
                    node.Text = node.ToString();
                    if (node.Nodes.Count > 0)//包含子节点
                    {
                        UpdateTostring(node.Nodes);//递归自身
                    }
                }
            }
            /// <summary>
            /// 增加设备节点
            /// </summary>
            /// <param name="dev"></param>
            /// <returns></returns>
            private TreeNode AddZWJDeviceNode(Device dev)
            {
                // Device nodes are keyed by IP in their Name. A second client reporting the same
                // IP therefore reuses the existing node and adds its boxes under it.
                TreeNodeCollection Nodes = this._tvBox.Nodes;
                string strName = dev.IP;
                TreeNode devNode = this.FindNode(Nodes, strName);
                if (devNode == null)
                {
                    devNode = new DevNode(dev);
                    devNode.Name = strName;
                    Nodes.Add(devNode);
                }
                // Text is refreshed even for a reused node, so its display reflects the latest
                // device state.
                devNode.Text = devNode.ToString();

                return devNode;
            }

            /// <summary>
            /// 增加工装boxid节点
            /// </summary>
            /// <param name="zwjNode"></param>
            /// <param name="box"></param>
            /// <returns></returns>
            private TreeNode AddXWJBoxIDNode(TreeNode zwjNode, CailBox box)
            {
                TreeNodeCollection Nodes = zwjNode.Nodes;
                // Box nodes are keyed by box ID within their device node. IDs only need to be
                // unique under one device.
                string strName = box.xwjID.ToString();
                TreeNode boxNode = this.FindNode(Nodes, strName);
                if (boxNode == null)
                {
                    boxNode = new BoxNode(box);
                    boxNode.Name = strName;
                    Nodes.Add(boxNode);
                }
                boxNode.Text = boxNode.ToString();

                return boxNode;
            }

            /// <summary>
            /// 增加工装通道节点
            /// </summary>
            /// <param name="boxNode"></param>
            /// <param name="caliChl"></param>
            private void AddXWJChlNode(TreeNode boxNode, CaliChannel caliChl)
            {
                TreeNodeCollection Nodes = boxNode.Nodes;
                string strName = caliChl.ChlID.ToString();
                TreeNode chlNode = this.FindNode(Nodes, strName);
                if (chlNode == null)
                {
                    chlNode = new CaliChlNode(caliChl);
                    chlNode.Name = strName;
                    Nodes.Add(chlNode);
                }
                chlNode.Text = chlNode.ToString();
                // In produce mode, CAIL boxes and all their channels start checked. Nodes are
                // never unchecked here, so this only sets the check state, never clears it.
                if (_configCali.IsProduceMode && caliChl.Box.boxType == CailEnum.BoxType.CAIL)
                {
                    boxNode.Checked = true;
                    chlNode.Checked = true;
                }
            }
            /// <summary>
            /// 刷新设备节点（查找节点名称是否存在，如不存在，则进行创建）
            /// </summary>
            /// <param name="Nodes"></param>
            /// <param name="strName"></param>
            /// <returns></returns>
            private TreeNode FindNode(TreeNodeCollection Nodes, string strName)
            {
                try
                {
                    // Blank names never match, so callers create a new node instead.
                    if (string.IsNullOrWhiteSpace(strName))
                    {
                        return null;
                    }
                    // Searches only the given collection, not deeper levels. Callers pass the
                    // level they are working on.
                    foreach (TreeNode node in Nodes)
                    {
                        if (node.Name == strName)
                        {
                            return node;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogNC.LogErr("FindNode Exception:" + ex.ToString());
                }
                return null;
            }

            #region 联机管理调用-根据配置中设定IP地址增加设备节点
            /// <summary>
            /// 主界面第一次加载时，查询设备连线状态
            /// </summary>
            public void OnFirstTimeSearchDev()
            {
                LogNC.LogHit(Resource.PingMultimeterIP);
                // Cleared before pinging, so the multimeter node built below lists only IPs added
                // to listOKMultIP after this point.
                _configCali.listOKMultIP.Clear();
                foreach (string strIp in _configCali.listMultIP)
                {
                    _caliOnline.IsPingIpOK(strIp, CaliOnline.ExternalInstrumentType.multimeter);
                }
                Thread.Sleep(100);
                {
                    TreeNode mNode = new DirectlyConnectMultNode();
                    mNode.Text = mNode.ToString();
                    // Tree changes are passed through CrossThreadAccess with the tree control,
                    // because this method makes blocking network calls and its tree edits go
                    // through the control's own thread.
                    CrossThreadAccess.ControlInvoke(_tvBox, () =>
                    {
                        this._tvBox.Nodes.Add(mNode);
                        UpdateMultiMeterNode(mNode);
                        mNode.Checked = true;
                        mNode.Expand();
                        _tvBox.Update();
                    });
                }
                // 查找400W
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CabExport || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.FuelCellExport)
                {
                    // The list is rebuilt on each call and ends up with at most one entry: the TCP
                    // address or the serial port of the ammeter, added only if the connection test
                    // succeeds.
                    _configCali.listOKDLBSerialPorts.Clear();
                    if (_configCali.IsTCPConnect_DLB)
                    {
                        LogNC.LogHit("Ping 电流表IP");
                        AmperMeterTCPHelper helper = new AmperMeterTCPHelper(_configCali);
                        if (!helper.Connect())
                        {
                            LogNC.LogErr(string.Format(Resource1.AmmeterConnectFailed, _configCali.IPAddr_DLB));
                        }
                        else
                        {
                            _configCali.listOKDLBSerialPorts.Add(_configCali.IPAddr_DLB);
                        }
                        // The helper is stopped whether or not Connect succeeded; it is used here
                        // only as a connection test.
                        helper.Stop();
                    }
                    else
                    {
                        LogNC.LogHit(Resource.ConnectAmeterSerialPort);
                        AmperemeterConnect ameter = new AmperemeterConnect(_configCali, "", "");
                        if (!ameter.Connect())
                        {
                            LogNC.LogErr(Resource.AmeterSerialConnectFailed);
                        }
                        else
                        {
                            _configCali.listOKDLBSerialPorts.Add(_configCali.SerialPort_DLB);
                        }
                        ameter.Stop();
                    }

                    TreeNode DLBNode = new DLBSerialPortNode();
                    DLBNode.Text = DLBNode.ToString();

                    // The ammeter root node is added even when the connection failed, so the tree
                    // shows it with no children.
                    CrossThreadAccess.ControlInvoke(_tvBox, () =>
                        {
                            _tvBox.Nodes.Add(DLBNode);

                            foreach (string strDLB in _configCali.listOKDLBSerialPorts)
                            {
                                TreeNode tempNode = new ConDLBNode(strDLB);
                                tempNode.Text = tempNode.ToString();
                                DLBNode.Nodes.Add(tempNode);
                            }
                            DLBNode.Checked = true;
                            DLBNode.Expand();
                            _tvBox.Update();
                        });
                }
                //找万用表 用于UI展示
                if (_threadGetMultSerial == null || !_threadGetMultSerial.IsAlive)
                {
                    _threadGetMultSerial = new Thread(GetMultSerialNum);
                    _threadGetMultSerial.IsBackground = true;
                    _threadGetMultSerial.Start();
                }
                // The asset thread is started alongside the serial thread but polls until the
                // serial thread has ended before querying. It needs the serial numbers that thread
                // collects.
                if (_threadGetMutiAssetByMes == null || !_threadGetMutiAssetByMes.IsAlive)
                {
                    _threadGetMutiAssetByMes = new Thread(GetMutiAssetByMes);
                    _threadGetMutiAssetByMes.IsBackground = true;
                    _threadGetMutiAssetByMes.Start();
                }
                //找工装BOX  
                foreach (Client client in _listClient)
                {
                    List<Device> listDev = client.LookForAllDev();
                    LogNC.LogHit(Resource.QueryAllDevicesOnlineStart);
                    if (listDev == null)
                    {
                        continue;
                    }
                    // Called for each client with a non-null device list, before that client's
                    // devices are scanned.
                    client.RemoveCaliBoxChlInfo();
                    foreach (Device dev in listDev)
                    {
                        if (dev.IP == "127.0.0.1" || string.IsNullOrWhiteSpace(dev.IP))
                        {
                            continue;
                        }
                        if (!dev.IsOnline)
                        {
                            continue;
                        }
                        if (this._configCali.bOnlySpeciZwjIP && !_configCali.listZwjIP.Contains(dev.IP))
                        {
                            continue;
                        }
                        TreeNodeCollection Nodes = this._tvBox.Nodes;
                        string strName = dev.IP;
                        // Only devices with no node yet go through Online_Dev. Devices already
                        // shown are left as they are.
                        TreeNode devNode = this.FindNode(Nodes, strName);
                        if (devNode == null)
                        {
                            //1、设置版号，只检查一次；
                            _caliOnline.Online_Dev(dev);
                            //2、树节点更新
                            CrossThreadAccess.ControlBeginInvoke(_tvBox, () =>
                            {
                               
                                OnUpdateTreeZWJNode(dev);
                            });
                        }
                    }
                    _caliOnline.LogHit(Resource.CheckAllDevicesOnline + " " + client.SvrIP);
                }


            }

            /// <summary>
            /// 搜索设备节点调用委托事件
            /// </summary>
            /// <param name="dev"></param>
            public void OnSearchDev(Device dev)
            {
                //备注：此函数多线程时，写FindNode和AddNode的地方应放在Invoke中，否则容易出现界面卡死或BUG
                if (dev.IP == "127.0.0.1")
                {
                    return;
                }
                if (this._configCali.bOnlySpeciZwjIP && !_configCali.listZwjIP.Contains(dev.IP))
                {
                    return;
                }
                // Online devices not yet in the tree are added. Any other change to an online
                // device leaves the tree unchanged. Offline devices are removed whether or not
                // they were shown.
                if (dev.IsOnline)
                {
                    TreeNodeCollection Nodes = this._tvBox.Nodes;
                    string strName = dev.IP;
                    TreeNode devNode = this.FindNode(Nodes, strName);
                    if (devNode == null)
                    {
                        _caliOnline.Online_Dev(dev);
                        CrossThreadAccess.ControlBeginInvoke(_tvBox, () =>
                        {
                            OnUpdateTreeZWJNode(dev);
                        });
                    }
                }
                else
                {
                    CrossThreadAccess.ControlInvoke(_tvBox, () =>{ RemoveZWJDeviceNode(dev); });
                }
            }
            /// <summary>
            /// 更新树节点（发现设备）
            /// </summary>
            /// <param name="o"></param>
            public void OnUpdateTreeZWJNode(Device dev)
            {
                //1、创建节点
                //2、检查子节点
                //3、预处理下级模块：工装（子节点：通道）

                TreeNode devNode = this.AddZWJDeviceNode(dev);
                // Every client is asked for the device's boxes, so boxes reported by several
                // clients end up under one device node.
                foreach (Client client in _listClient)
                {
                    foreach (var box in client.LookForBox(dev.DevType, dev.DevID))
                    {

                        if (box.boxType != CailEnum.BoxType.OTHER)
                        {
                            TreeNode boxNode = this.AddXWJBoxIDNode(devNode, box);
                            for (int i = 0; i < box.LogicChannelNum; i++)
                            {
                                CaliChannel caliChl = client.GetCailChannel(box, i);
                                this.AddXWJChlNode(boxNode, caliChl);
                                boxNode.Expand();
                            }
                            // 存储ok气缸接通工装的时间
                            if(box.boxType == CailEnum.BoxType.OKIGBT)
                            {
                                // OKIGBT boxes found this way start unchecked, and their
                                // connection time is written to the ini.
                                boxNode.Checked = false;
                                string strStartConnTime = ConvertDateTimeToUTC(DateTime.Now).ToString();
                                LogNC.LogHit(string.Format("工装{0}上线时间:{1}", box.xwjID, strStartConnTime));
                                WriteIni_AssetCode("ToolConnTime", strStartConnTime);
                            }
                        }
                    }
                    // Runs once per client, leaving the device node unchecked and expanded.
                    devNode.Checked = false;
                    devNode.Expand();
                }
                _tvBox.Update();
            }
            public void RemoveZWJDeviceNode(Device dev)
            {
                TreeNodeCollection Nodes = this._tvBox.Nodes;
                
                foreach (TreeNode tn in Nodes)
                {
                    // Matches by device ID rather than IP, and only among top-level nodes.
                    DevNode tempNode = tn as DevNode;
                    if (tempNode != null && tempNode.dev.DevID == dev.DevID)
                    {
                        Nodes.Remove(tn);
                        // The break stops after the first match. Continuing to enumerate after
                        // removing from the collection would throw.
                        break;

                    }
                }
                this._tvBox.Update();
            }
            /// <summary>
            /// 查找万用表节点（如不存在，则创建）
            /// </summary>
            /// <param name="strName"></param>
            /// <returns></returns>
            private TreeNode FindMultiMeterNode()
            {
                TreeNode mNode = null;
                TreeNodeCollection Nodes = this._tvBox.Nodes;
                // The node is found only if a top-level node's Text exactly equals the localized
                // multimeter label plus " IP". Otherwise null is returned and the caller creates a
                // new node.
                string strName = Resource.Multimeter + " IP";
                foreach (TreeNode node in Nodes)
                {
                    if (node.Text == strName)
                    {
                        mNode = node;
                        return mNode;
                    }
                }
                return mNode;
            }

            /// <summary>
            /// 更新万用表列表
            /// </summary>
            /// <param name="mNode"></param>
            public void UpdateMultiMeterNode(TreeNode mNode)
            {
                // Adds one checked child per reachable IP. The ini keeps the time written for the
                // last IP in the list.
                foreach (string strIp in _configCali.listOKMultIP)
                {
                    TreeNode tempNode = new ConMultIPNode(strIp);
                    tempNode.Text = tempNode.ToString();
                    mNode.Nodes.Add(tempNode);
                    tempNode.Checked = true;
                    long iStartConnTime = ConvertDateTimeToUTC(DateTime.Now);
                    string strStartConnTime = iStartConnTime.ToString();
                    LogNC.LogHit(string.Format("万用表{0}上线时间:{1}", strIp, strStartConnTime));
                    WriteIni_AssetCode("MutiConnTime", strStartConnTime);
                }
            }

            /// <summary>
            /// 搜索万用表
            /// </summary>
            public void SearchMultiMeter()
            {
                LogNC.LogHit(Resource.PingMultimeterIP);
                // Same ping sequence as OnFirstTimeSearchDev, but it reuses an existing multimeter
                // node instead of adding another.
                _configCali.listOKMultIP.Clear();
                foreach (string strIp in _configCali.listMultIP)
                {
                    _caliOnline.IsPingIpOK(strIp, CaliOnline.ExternalInstrumentType.multimeter);
                }
                Thread.Sleep(100);

                CrossThreadAccess.ControlInvoke(_tvBox, () =>
                {
                    TreeNode mNode = FindMultiMeterNode();
                    if (mNode == null)
                    {
                        mNode = new DirectlyConnectMultNode();
                        mNode.Text = mNode.ToString();
                        this._tvBox.Nodes.Add(mNode);
                        UpdateMultiMeterNode(mNode);
                        mNode.Checked = true;
                        mNode.Expand();
                    }
                    else
                    {
                        // Existing children are cleared before re-adding, so repeated searches do
                        // not duplicate IP nodes.
                        mNode.Nodes.Clear();
                        UpdateMultiMeterNode(mNode);
                        mNode.Checked = true;
                        mNode.Expand();
                    }

                    _tvBox.Update();
                });
                //找万用表 用于UI展示
                if (_threadGetMultSerial == null || !_threadGetMultSerial.IsAlive)
                {
                    _threadGetMultSerial = new Thread(GetMultSerialNum);
                    _threadGetMultSerial.IsBackground = true;
                    _threadGetMultSerial.Start();
                }
                if (_threadGetMutiAssetByMes == null || !_threadGetMutiAssetByMes.IsAlive)
                {
                    _threadGetMutiAssetByMes = new Thread(GetMutiAssetByMes);
                    _threadGetMutiAssetByMes.IsBackground = true;
                    _threadGetMutiAssetByMes.Start();
                }

            }

            #region 获取万用表序列号和资产编号
            /// <summary>
            /// 获取万用表序列号
            /// </summary>
            public void GetMultSerialNum()
            {
                try
                {
                    BTS.RefreshLanguage(_configCali.Language, null, true);
                    while (true)
                    {
                        // The flag is reset on each pass and cleared by any IP whose serial comes
                        // back blank. It stays true only when every IP succeeded, when the list is
                        // empty, or when the configured meter type matches neither branch.
                        _isMultSerialNum = true;
                        if (_configCali.Multimetertype == MultimeterDefine.Multimetertype.keysight)
                        {
                            foreach (var ip in _configCali.listOKMultIP)
                            {
                                string strSerialNumber = GetSerialNumberFromNet(ip);
                                if (!string.IsNullOrWhiteSpace(strSerialNumber))
                                {
                                    // Results are stored by IP in the static dictionary,
                                    // overwriting any earlier value for that IP. IPs that fail
                                    // keep whatever value they had before.
                                    _dicMeterSerialNumber[ip] = strSerialNumber;
                                }
                                else
                                {
                                    _isMultSerialNum = false;
                                }
                            }
                        }
                        else if (_configCali.Multimetertype == MultimeterDefine.Multimetertype.fluke)
                        {
                            //fluke序列号获取方式
                            foreach (var strMeterIP in _configCali.listOKMultIP)
                            {
                                string strSerialNumber = GetSerialNumberFromNet2(strMeterIP);
                                if (!string.IsNullOrWhiteSpace(strSerialNumber))
                                {
                                    _dicMeterSerialNumber[strMeterIP] = strSerialNumber;
                                }
                                else
                                {
                                    _isMultSerialNum = false;
                                }
                            }
                        }
                        // Once every serial is known, the thread aborts itself. The resulting
                        // ThreadAbortException is caught below and ends the method.
                        if (_isMultSerialNum)
                        {
                            _threadGetMultSerial.Abort();
                            break;
                        }
                        // Otherwise it retries all IPs once per second until a pass fully
                        // succeeds.
                        Thread.Sleep(1000);
                    }
                }
                catch (ThreadAbortException ex)
                {
                }
                catch (Exception ex)
                {
                    LogNC.LogErr(string.Format("GetMultSerialNum_thread: {0}", ex.ToString()));
                }
            }

            /// <summary>
            /// 通过获取网页内容获取万用表序列号
            /// </summary>
            /// <param name="strMultIP"></param>
            /// <returns></returns>
            public string GetSerialNumberFromNet(string strMultIP)
            {
                try
                {
                    // Fetches the meter's root page and takes the 10 characters starting at the
                    // first occurrence of the literal marker "MY". If nothing is found, it tries a
                    // second page. Any exception is logged and returns an empty string, which the
                    // caller counts as a failure.
                    string strurl = string.Format("http://{0}", strMultIP);
                    string p23 = string.Empty;
                    WebRequest request = WebRequest.Create(strurl);
                    WebResponse response = request.GetResponse();
                    System.IO.Stream stream = response.GetResponseStream();
                    System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
                    string html = sr.ReadToEnd();
                    if (html.IndexOf("MY") != -1)
                    {
                        p23 = html.Substring(html.IndexOf("MY"), 10);
                    }
                    if (string.IsNullOrWhiteSpace(p23))
                    {
                        request = WebRequest.Create(string.Format("http://{0}/home.asp", strMultIP));
                        response = request.GetResponse();
                        stream = response.GetResponseStream();
                        sr = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
                        html = sr.ReadToEnd();
                        if (html.IndexOf("MY") != -1)
                        {
                            p23 = html.Substring(html.IndexOf("MY"), 10);
                        }
                    }
                    sr.Close();
                    stream.Close();
                    response.Close();

                    LogNC.LogHit(string.Format("万用表IP:{0} 获取到的万用表序列号为:{1}", strMultIP, p23));
                    return p23;
                }
                catch (Exception ex)
                {
                    LogNC.LogErr(ex.ToString());
                    return "";
                }
            }
            /// <summary>
            /// Same extraction as GetSerialNumberFromNet; only the fallback page path differs. It
            /// is used for the other configured meter type.
            /// </summary>
            public string GetSerialNumberFromNet2(string strMultIP)
            {
                try
                {
                    string strurl = string.Format("http://{0}", strMultIP);
                    string p23 = string.Empty;
                    WebRequest request = WebRequest.Create(strurl);
                    WebResponse response = request.GetResponse();
                    System.IO.Stream stream = response.GetResponseStream();
                    System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
                    string html = sr.ReadToEnd();
                    if (html.IndexOf("MY") != -1)
                    {
                        p23 = html.Substring(html.IndexOf("MY"), 10);
                    }
                    if (string.IsNullOrWhiteSpace(p23))
                    {
                        request = WebRequest.Create(string.Format("http://{0}/dynamicWebFile/home.php", strMultIP));
                        response = request.GetResponse();
                        stream = response.GetResponseStream();
                        sr = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
                        html = sr.ReadToEnd();
                        if (html.IndexOf("MY") != -1)
                        {
                            p23 = html.Substring(html.IndexOf("MY"), 10);
                        }
                    }
                    sr.Close();
                    stream.Close();
                    response.Close();
                    LogNC.LogHit(string.Format("万用表IP:{0} 获取到的万用表序列号为:{1}", strMultIP, p23));
                    return p23;
                }
                catch (Exception ex)
                {
                    LogNC.LogErr(ex.ToString());
                    return "";
                }
            }
            /// <summary>
            /// 获取万用表资产编号
            /// </summary>
            private void GetMutiAssetByMes()
            {
                try
                {
                    BTS.RefreshLanguage(_configCali.Language, null, true);
                    while (true)
                    {
                        // Does nothing until the serial thread has ended or was never started.
                        // Lookups therefore use the completed serial dictionary.
                        if (_threadGetMultSerial == null || !_threadGetMultSerial.IsAlive)
                        {
                            Dictionary<string, AssetsDetailModel> dicMutiMeterAssetInfo = new Dictionary<string, AssetsDetailModel>();
                            // A false result comes only from an exception, such as a network
                            // error. The loop then retries after one second.
                            if (GetMutiMeterAssetByMes_Upload(ref dicMutiMeterAssetInfo))
                            {
                                GetMutiMeterAssetInfo(dicMutiMeterAssetInfo);
                                // On success the callback is invoked once and the thread ends by
                                // aborting itself. The abort is caught by the handler below.
                                _threadGetMutiAssetByMes.Abort();
                                break;
                            }
                        }
                        Thread.Sleep(1000);
                    }
                }
                catch (ThreadAbortException ex)
                {
                }
                catch (Exception ex)
                {
                    LogNC.LogErr(ex.ToString());
                }
            }

            private void GetMutiMeterAssetInfo(Dictionary<string, AssetsDetailModel> dicMutiMeterAssetInfo)
            {
                // The null-conditional call makes this a no-op when no handler is attached to
                // _caliOnline.
                _caliOnline.actdicMutiMeterAssetInfo?.Invoke(dicMutiMeterAssetInfo);
            }
            /// <summary>
            /// 上传接口：从BI系统获取万用表资产信息
            /// </summary>
            private bool GetMutiMeterAssetByMes_Upload(ref Dictionary<string, AssetsDetailModel> dicMutiMeterAssetInfo)
            {
                try
                {
                    string m_Url = "https://api.assets.example/v3.49.1/AssetsErp/GetAssetsDetail";

                    // One token is generated per call and sent with every request in the loop.
                    string strToken = Encryption.GenerateToken();
                    //获取序列号
                    string strMeterSerialNumber = string.Empty;
                    foreach (var ipaddr in _configCali.listOKMultIP)
                    {
                        strMeterSerialNumber = string.Empty;
                        // Serial numbers are looked up by IP. IPs without a stored serial are
                        // logged and skipped, not queried.
                        if (_dicMeterSerialNumber.ContainsKey(ipaddr))
                        {
                            strMeterSerialNumber = _dicMeterSerialNumber[ipaddr];
                        }
                        uint iType = 2;//序列号
                        if (string.IsNullOrWhiteSpace(strMeterSerialNumber))
                        {
                            LogNC.LogErr(string.Format("获取万用表资产编号失败:获取的万用表{0} 序列号为空", ipaddr));
                            continue;
                        }
                        LogNC.LogHit(string.Format("从BI系统获取万用表资产信息接口:{0}上传参数:type:{1},value:{2}", m_Url, iType, strMeterSerialNumber));
                        // The lookup type is fixed at 2, meaning a serial number per the comment
                        // above, and sent as GET query parameters with the serial as the value.
                        string postData = string.Format("type={0}&value={1}", iType, strMeterSerialNumber);

                        HttpWebRequest requestHttpWeb = (HttpWebRequest)WebRequest.Create(m_Url + "?" + postData);
                        requestHttpWeb.Method = "GET";
                        requestHttpWeb.Headers["EncryToken"] = strToken;

                        HttpWebResponse responseHttpWeb = (HttpWebResponse)requestHttpWeb.GetResponse();
                        string strRtn = new System.IO.StreamReader(responseHttpWeb.GetResponseStream(), System.Text.Encoding.UTF8).ReadToEnd();
                        // The response body is deserialized as JSON. Only a non-null response with
                        // Success set adds an entry.
                        GetAssetsByMesReq req = JsonConvert.DeserializeObject<GetAssetsByMesReq>(strRtn);
                        if (req != null)
                        {
                            if (req.Success)
                            {
                                AssetsDetailModel assetsInfo = req.Data;
                                // Results are keyed by serial number, not IP. Two IPs reporting
                                // the same serial share one entry, and the later response wins.
                                dicMutiMeterAssetInfo[strMeterSerialNumber] = assetsInfo;
                                LogNC.LogHit(string.Format("万用表{0} 资产信息:{1}", strMeterSerialNumber, strRtn));
                                if (!string.IsNullOrWhiteSpace(assetsInfo.AssetsNo))
                                {
                                    LogNC.LogHit(string.Format("万用表{0} 资产编号为:{1}", strMeterSerialNumber, assetsInfo.AssetsNo));
                                }
                                else
                                {
                                    LogNC.LogHit(string.Format("万用表资产编号为:null"));
                                }
                            }
                            else
                            {
                                LogNC.LogErr(string.Format("从BI系统获取万用表资产信息失败,返回码:{0},返回信息:{1}\n接口地址:{2}", req.ErrorCode, req.ErrorMessage, m_Url));
                            }
                        }
                        else
                        {
                            LogNC.LogErr(string.Format("从BI系统获取万用表资产编号失败,返回码:{0},BI系统网络错误\n接口地址:{1}", responseHttpWeb.StatusCode, m_Url));
                        }
                    }
                    // Returns true once the loop finishes, even if some meters were skipped or the
                    // service reported failure for them. Only an exception makes the caller retry.
                    return true;
                }
                catch (Exception ex)
                {
                    LogNC.LogErr(ex.ToString());
                    return false;
                }
            }
            #endregion
            #endregion
            /// <summary>
            /// Static, so every UpdateTreeViewBox instance shares the same IP-to-serial map.
            /// Entries are added or overwritten but never removed here.
            /// </summary>
            public static Dictionary<string, string> _dicMeterSerialNumber = new Dictionary<string, string>();
        }
        #endregion
    }
}
