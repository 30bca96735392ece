/*
 * Adapts Client to 9-series servers, where each device is one module identified by a Nuid computed
 * from its device type and ID. Lookups by Nuid scan every device, computing and comparing each
 * device's Nuid. Commands take 9-series inputs such as Step9, AuxChlMap and Nuids, and translate
 * them into the Client calls or protobuf packets the base class sends. Outgoing events pass
 * through ToParentMsg, which renames message types for the 9-series UI. It also refreshes the
 * module record on device and channel updates, and stamps the Nuid and module type onto the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Common;

namespace Network
{
    /// <summary>
    /// 9系列服务器的客户端：帧与协议同 Client(两端都是我们的)，
    /// 这里只有 9 系列界面用到的部分：模块(Nuid)、辅助通道映射、按 Step9 启动/重置工步，
    /// 以及把消息改成 9 系列界面(MainFrame.Client_OnLineMsg)认的类型。
    /// 9 系列里一台设备即一个中位机模块，其 Nuid 取设备 Uid(ValueValidate.MakeDevUid)。
    /// </summary>
    public partial class Client9 : Client
    {
        /// <summary>
        /// 9系列服务器标记：加在服务器 IP 后面(键、列表、树节点文字)，Filter9sSvrIP 去掉它
        /// </summary>
        public const string EndTag9s = "(9s)";

        /// <summary>上传数据文件等待的最长时间(毫秒)</summary>
        private const int CheckUploadDFTimeout = 10000;

        /// <summary>
        /// strIP 为 "IP" 或 "IP:端口"；bStart 为 true 时立即开始连接
        /// </summary>
        public Client9(string strIP, object parent, bool bStart = true)
            : base(strIP, parent, Common.Version.ClientVersion.V513, bStart)
        {
        }

        /// <summary>
        /// 去掉 9 系列标记，得到服务器 IP
        /// </summary>
        public static string Filter9sSvrIP(string strSvrIP)
        {
            // Null or empty input comes back unchanged. Otherwise every occurrence of the tag is
            // removed and surrounding whitespace trimmed, so "host (9s)" gives "host".
            if (string.IsNullOrEmpty(strSvrIP))
            {
                return strSvrIP;
            }
            return strSvrIP.Replace(EndTag9s, string.Empty).Trim();
        }

        #region 模块与通道
        /// <summary>
        /// 设备(即其中位机模块)的 Nuid
        /// </summary>
        private static uint NuidOf(DevType.type devType, ushort sDevID)
        {
            // Derived on every call from the type byte and device ID; nothing caches it, so the
            // same pair always yields the same Nuid.
            return ValueValidate.MakeDevUid((byte)devType, sDevID);
        }

        /// <summary>
        /// Nuid 所在的设备，没有时为 null
        /// </summary>
        private Device LookForDevByNuid(uint nNuid)
        {
            // Linear scan over LookForAllDev; the first device whose computed Nuid matches is
            // returned, or null if none does.
            return LookForAllDev().FirstOrDefault(dev => NuidOf(dev.DevType, dev.DevID) == nNuid);
        }

        /// <summary>
        /// 设备的模块信息，并让它的通道指向该模块(Zwj、ZwjNuid)
        /// </summary>
        private void UpdateZwj(Device dev)
        {
            // Finds or creates the ZwjItem with this Nuid in dev.ListZwj, so repeated calls reuse
            // one entry instead of adding duplicates.
            uint nuid = NuidOf(dev.DevType, dev.DevID);
            ZwjItem zwj = dev.ListZwj.FirstOrDefault(item => item.Nuid == nuid);
            if (zwj == null)
            {
                zwj = new ZwjItem();
                zwj.Nuid = nuid;
                dev.ListZwj.Add(zwj);
            }
            // These fields are overwritten from the device on each call, so the module's IP,
            // serial and online state follow the latest device status.
            zwj.DevType = dev.DevType;
            zwj.ZwjIP = dev.IP;
            zwj.ZwjSn = dev.ZwjGuid;
            zwj.IsOnline = dev.IsOnline;
            dev.ZwjNuid = nuid;
            dev.Zwj = zwj;
            // Every channel of the device gets the same ZwjItem reference, so later updates to
            // that item are seen through the channels.
            foreach (Channel chl in LookForChls(dev.DevType, dev.DevID))
            {
                chl.ZwjNuid = nuid;
                chl.Zwj = zwj;
            }
        }

        /// <summary>
        /// 模块 Nuid 上的通道(单元号、通道号)，没有时为 null
        /// </summary>
        public Channel LookForChl(uint nNuid, int nUnitID, int nChlID)
        {
            // Resolves the Nuid to a device, then delegates to Client's lookup by type, ID, unit
            // and channel; an unknown Nuid gives null.
            Device dev = LookForDevByNuid(nNuid);
            if (dev == null)
            {
                return null;
            }
            return LookForChl(dev.DevType, dev.DevID, nUnitID, nChlID);
        }

        /// <summary>
        /// 模块 Nuid 的辅助通道(按辅助通道自身的单元号、通道号，每单元 8 个)，
        /// AuxMapUnitID/AuxMapChlID 为它映射到的主通道，AuxIndex/Index 为它在主通道同类辅助通道中的序号(从1开始)
        /// </summary>
        public List<Channel> LookForAuxChls(uint nNuid)
        {
            // Returns an empty list, never null, when the Nuid is unknown.
            List<Channel> listAuxChl = new List<Channel>();
            Device dev = LookForDevByNuid(nNuid);
            if (dev == null)
            {
                return listAuxChl;
            }
            foreach (Channel main in LookForChls(dev.DevType, dev.DevID))
            {
                foreach (AuxChl aux in main.ListAuxChl)
                {
                    // Builds new Channel objects on each call; changes made to them do not reach
                    // the underlying AuxChl entries.
                    Channel chl = new Channel();
                    chl.SvrIP = SvrIP;
                    chl.DevType = aux.DevType;
                    chl.DevID = aux.DevID;
                    // RealChlID is 0-based with 8 channels per unit: for example, RealChlID 10
                    // gives unit 10/8+1 = 2 and channel 10%8+1 = 3.
                    chl.UnitID = (byte)(aux.RealChlID / 8 + 1);
                    chl.ChlID = aux.RealChlID % 8 + 1;
                    chl.RealChlID = aux.RealChlID;
                    chl.ChlType = aux.ChlType;
                    chl.IsOnline = aux.IsXwjOnline;
                    chl.ZwjNuid = nNuid;
                    chl.Zwj = main.Zwj;
                    // Points back to the main channel whose ListAuxChl holds this aux entry.
                    chl.AuxMapUnitID = main.UnitID;
                    chl.AuxMapChlID = main.ChlID;
                    // AuxIndex and Index both take PlusAuxMap.
                    chl.AuxIndex = aux.PlusAuxMap;
                    chl.Index = aux.PlusAuxMap;
                    listAuxChl.Add(chl);
                }
            }
            return listAuxChl;
        }

        /// <summary>
        /// 模块上按实际通道号(从0开始)找辅助通道
        /// </summary>
        private AuxChl LookForAuxByReal(Device dev, int nRealChlID)
        {
            // Searches the aux entries under every main channel of the device and returns the
            // first with the given 0-based RealChlID, or null.
            return LookForChls(dev.DevType, dev.DevID).SelectMany(chl => chl.ListAuxChl)
                .FirstOrDefault(aux => aux.RealChlID == nRealChlID);
        }
        #endregion

        #region 命令
        /// <summary>
        /// 9系列工步转为 Client 下发的工步
        /// </summary>
        private static Step ToStep(Step9 step9)
        {
            Step step = new Step();
            // Each conversion gets a new GUID, so two calls with the same Step9 produce distinct
            // steps.
            step.GUID = Guid.NewGuid();
            // OfType keeps only the items that are StepItem, dropping any other type and any null.
            step.ListStep = step9.ListStep.OfType<StepItem>().ToList();
            step.StartStepID = step9.StartStepID;
            step.BatteryMass = step9.BatteryMass;
            step.SN = step9.SN;
            step.TestName = step9.TestName;
            step.Creator = step9.Creator;
            step.StepFileName = step9.StepName;
            step.BackupParam = step9.BackupParam;
            return step;
        }

        /// <summary>
        /// 按 9 系列工步启动通道
        /// </summary>
        public void StartTest(Step9 step9, List<Channel> listChl)
        {
            // A null step, or a null or empty channel list, does nothing: nothing is logged and
            // nothing is sent.
            if (step9 == null || listChl == null || listChl.Count == 0)
            {
                return;
            }
            LogHit(string.Format("9系列启动{0}个通道, 工步{1}", listChl.Count, step9.TestName));
            // All channels go out in one SendStartStep call with one converted Step.
            SendStartStep(listChl, ToStep(step9), null);
        }

        /// <summary>
        /// 按 9 系列工步重置各通道的工步
        /// </summary>
        public void StartRestStep(Step9 step9, List<Channel> listChl)
        {
            // Unlike StartTest, an empty list passes this check, but the loop then sends nothing.
            if (step9 == null || listChl == null)
            {
                return;
            }
            // One converted Step, and so one GUID, is shared by every channel's reset.
            Step step = ToStep(step9);
            foreach (Channel chl in listChl)
            {
                SendResetStep(chl, step, null);
            }
        }

        /// <summary>
        /// 迁移测试：9 系列的辅助通道随映射走，不单独迁移
        /// </summary>
        public void SendMoveChl(Channel chlMoveFrom, Channel chlMoveTo)
        {
            SendMoveChl(chlMoveFrom, chlMoveTo, false);
        }

        /// <summary>
        /// 选中设备：bAll 时选中本服务器全部设备，否则选中设备号为 sDevID 的设备
        /// </summary>
        public void SendSelectDev(bool bAll, ushort sDevID)
        {
            // With bAll every device is selected, one call each; otherwise every device with that
            // DevID is selected, which can be several when their types differ.
            foreach (Device dev in LookForAllDev().Where(dev => bAll || dev.DevID == sDevID))
            {
                SendSelectDev(dev.DevType, dev.DevID);
            }
        }

        /// <summary>
        /// 解除通道的禁用(保护、停止、完成)状态：不强制的清除标记
        /// </summary>
        public void SendSetChlDisable(List<Channel> listChl)
        {
            SendResetChlStatus(listChl, false);
        }

        /// <summary>
        /// 设置辅助通道映射，同一模块的映射一次下发(设置映射 plus 协议，非全量)；
        /// BtAuxChlIndex_Main 为 0 的项表示该辅助通道不映射(主通道号 0)
        /// </summary>
        public void SendSetAuxChlMap(List<AuxChlMap> listMap)
        {
            // A null list is ignored; an empty list produces no packets.
            if (listMap == null)
            {
                return;
            }
            // One packet per module: maps are grouped by main Nuid. An unknown Nuid is logged and
            // its maps dropped, while other modules are still sent.
            foreach (IGrouping<uint, AuxChlMap> group in listMap.GroupBy(map => map.MidNuid_Main))
            {
                Device dev = LookForDevByNuid(group.Key);
                if (dev == null)
                {
                    LogErr(string.Format("设置辅助通道映射: 模块{0:X8}不存在", group.Key));
                    continue;
                }
                SELNEVEX.TPacketSetAuxMap.Builder packet = SELNEVEX.TPacketSetAuxMap.CreateBuilder();
                packet.IsTotalMap = 0;
                // Within a module, maps are grouped by main channel number (unit-1)*8+physical, so
                // unit 2, physical 3 gives 11. Every map whose BtAuxChlIndex_Main is 0 falls into
                // group 0 whatever its unit.
                foreach (IGrouping<uint, AuxChlMap> main in group.GroupBy(map => map.BtAuxChlIndex_Main == 0 ? 0u
                    : (uint)((map.BtunitID_Main - 1) * 8 + map.BtPhyChlID_Main)))
                {
                    SELNEVEX.TAuxChlMap.Builder auxMap = SELNEVEX.TAuxChlMap.CreateBuilder();
                    auxMap.MainChlID = main.Key;
                    foreach (AuxChlMap map in main)
                    {
                        // Aux unit and physical number become a 0-based real channel: unit 1,
                        // physical 1 gives 0, unit 2, physical 3 gives 10. The ID sent is that
                        // value plus 1.
                        int nReal = (map.UnitID_Aux - 1) * 8 + map.BtPhyChlID_Aux - 1;
                        AuxChl aux = LookForAuxByReal(dev, nReal);
                        SELNEVEX.TAuxChl.Builder auxChl = SELNEVEX.TAuxChl.CreateBuilder();
                        auxChl.AuxChlID = (uint)(nReal + 1);
                        // If the aux channel is not found locally, DataType and TypeID are left
                        // unset and only the ID and index are sent.
                        if (aux != null)
                        {
                            // The protocol data type is the local ChlType value minus 100.
                            auxChl.DataType = (SELNEVEX.TDataType)((int)aux.ChlType - 100);
                            auxChl.TypeID = aux.TypeID;
                        }
                        // TypeIndex carries BtAuxChlIndex_Main, so the entries in main group 0 are
                        // sent with index 0.
                        auxChl.TypeIndex = (uint)map.BtAuxChlIndex_Main;
                        auxMap.AuxChlList.Add(auxChl.Build());
                    }
                    packet.AuxMapSetList.Add(auxMap.Build());
                }
                // Each packet gets a fresh GUID.
                packet.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
                SendSetMapPlus(dev.DevType, dev.DevID, packet.Build());
            }
        }

        /// <summary>
        /// 等本服务器的通道上传完数据文件；超时(仍有通道在上传)时为 true
        /// </summary>
        public Task<bool> AsyncCheckChlUploadDF()
        {
            // Runs on a thread-pool thread and polls ListAllChl every 200 ms. It returns false as
            // soon as no channel is uploading, including at once if none is, and true if some
            // channel is still uploading after CheckUploadDFTimeout.
            return Task.Run(() =>
            {
                DateTime dtEnd = DateTime.Now.AddMilliseconds(CheckUploadDFTimeout);
                while (ListAllChl.Any(chl => chl.IsUploadingDF))
                {
                    if (DateTime.Now > dtEnd)
                    {
                        LogHit("等待通道上传数据文件超时");
                        return true;
                    }
                    Thread.Sleep(200);
                }
                return false;
            });
        }
        #endregion

        #region 消息
        /// <summary>
        /// 9 系列界面的消息类型：服务器上下线、设备状态(Msg1 为设备)、通道列表(Msg1 为设备)、
        /// 启动与工步下发的结果；并填上模块 Nuid 和中位机类型
        /// </summary>
        protected override NetEvent ToParentMsg(NetEvent ev)
        {
            // The device is looked up once per event; events with DevType 0 carry none.
            Device dev = ev.DevType == 0 ? null : LookForDev(ev.DevTypee, ev.DevID);
            switch (ev.MsgType)
            {
                case NetEvent.type.SvrOnline:
                    ev.MsgType = NetEvent.type.OnSvrOnline;
                    break;
                case NetEvent.type.SvrOffline:
                    ev.MsgType = NetEvent.type.OnSvrOffline;
                    break;
                // Only when the device is found is the module record refreshed and the type
                // renamed; otherwise the event keeps its original type and Msg1.
                case NetEvent.type.UpdateDevStatus:
                    if (dev != null)
                    {
                        UpdateZwj(dev);
                        ev.MsgType = NetEvent.type.RespUpdateDev;
                        ev.Msg1 = dev;
                    }
                    break;
                case NetEvent.type.UpdateChlMap:
                    if (dev != null)
                    {
                        UpdateZwj(dev);
                        ev.MsgType = NetEvent.type.RespGetChlList;
                        ev.Msg1 = dev;
                    }
                    break;
                // Start success and start failure both become RespStart, so MsgType alone no
                // longer separates them.
                case NetEvent.type.SendStartSuccess:
                case NetEvent.type.SendStart_Failed:
                    ev.MsgType = NetEvent.type.RespStart;
                    break;
                // Only step failure is renamed; any type not listed here passes through unchanged.
                case NetEvent.type.SendStep_Failed:
                    ev.MsgType = NetEvent.type.RespSetStep;
                    break;
            }
            // Any event whose device was found gets Nuid and MidType, including events that were
            // not renamed.
            if (dev != null)
            {
                ev.Nuid = NuidOf(dev.DevType, dev.DevID);
                ev.MidType = (byte)dev.DevType;
            }
            return ev;
        }
        #endregion
    }
}
