/*
 * Handles alarm reset and channel paralleling for the client: each Send method builds a request
 * for one device, and the matching OnResp method decodes the reply and updates the shared Channel
 * objects. Alarm reads are stored with SaveCmd together with the flags the reply handler needs,
 * and OnRespGetAlarm gets them back through SendNextCmd before it sends a set request built from
 * the reply. Parallel groups live on each Channel as a main channel holding a ParallChls list,
 * with every subordinate pointing back through ParallMainChl. The get, set and delete handlers
 * rewrite those links and then raise UpdateParall so listeners can refresh. Plus device types
 * either return early or go through OnSetParalDBPlus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using BTSCS;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
#region 声光报警
        /// <summary>
        /// Plus types return at once. Otherwise the request is not sent here: it is stored with
        /// SaveCmd under its device type and id. IsClearAllAlarm and ListChl ride on the command so
        /// that OnRespGetAlarm can later choose which alarm channels to free.
        /// </summary>
        public void SendGetAlarm(DevType.type devType, ushort sDevID, bool bClearAllDevAlarm, List<Channel> listChl)
        {
            if (DevType.IsPlus(devType)) return;

            LogHit(string.Format("获取声光报警{0}-{1}", devType, sDevID));

            CmdGetAlarm cmd = new CmdGetAlarm(this);

            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;
            cmd.IsClearAllAlarm = bClearAllDevAlarm;
            cmd.ListChl = listChl;
            SaveCmd(devType, sDevID, cmd);
        }

        /// <summary>
        /// Sends the set packet at once with SendCmd. The list holds AlarmChl entries that the
        /// caller has already released.
        /// </summary>
        private void SendSetAlarm(DevType.type devType, ushort sDevID, List<AlarmChl> listAlarmChl)
        {
            LogHit(string.Format("设置声光报警{0}-{1}", devType, sDevID));

            PacketSetAlarm cmd = new PacketSetAlarm();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            cmd.ListChl = listAlarmChl;

            SendCmd(cmd);
        }

        /// <summary>
        /// A negative Decode result means a failed unpack: it is logged and nothing else happens.
        /// The stored command is found through SendNextCmd by device and GetAlarm type, and the
        /// alarm logic runs only when that command is a CmdGetAlarm.
        /// </summary>
        private void OnRespGetAlarm(List<byte> data)
        {
            // 解包
            PacketGetAlarmResp resp = new PacketGetAlarmResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取声光报警回应解包失败"));
                return;
            }

            // 参数命令
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetAlarm);
            if (cmd is CmdGetAlarm)
            {
                CmdGetAlarm getcmd = (CmdGetAlarm)cmd;
                // 清除所有设备下的声光报警
                if (getcmd.IsClearAllAlarm)
                {
                    foreach (AlarmChl item in resp.ListChl)
                    {
                        item.FreeAlarm(); // 释放报警
                    }

                    // An empty reply list sends no set request.
                    if (resp.ListChl.Count > 0)
                    {
                        SendSetAlarm((DevType.type)resp.DevType, resp.DevID, resp.ListChl);   // 发送设置，并立即刷新界面
                    }
                }
                else
                {
                    // Only channels on the replying device are checked, and getcmd.ListChl must be
                    // non-null on this path. For example, if the request listed channels 1-2 and
                    // 1-3 and the reply holds only 1-2, one entry is freed and sent. When several
                    // reply entries share a unit and channel, only the first is used.
                    List<AlarmChl> listAlarmChl = new List<AlarmChl>();
                    foreach (Channel chl in getcmd.ListChl)
                    {
                        if ((byte)chl.DevType == resp.DevType && chl.DevID == resp.DevID)
                        {
                            List<AlarmChl> alarmChl = resp.ListChl.Where(table => table.UnitID == chl.UnitID && table.ChlID == chl.ChlID).ToList();
                            if (alarmChl != null && alarmChl.Count > 0)
                            {
                                alarmChl[0].FreeAlarm();    // 释放报警

                                listAlarmChl.Add(alarmChl[0]);  // 加入设置列表
                            }
                        }
                    }
                    if (listAlarmChl.Count > 0)
                    {
                        SendSetAlarm((DevType.type)resp.DevType, resp.DevID, listAlarmChl);   // 发送设置，并立即刷新界面
                    }
                }
            }
        }

        /// <summary>
        /// The reply is only decoded. A failure is logged and the result is not used further.
        /// </summary>
        private void OnRespSetAlarm(List<byte> data)
        {
            PacketSetAlarmResp resp = new PacketSetAlarmResp();

            // 解包
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置声光报警回应解包失败"));
                return;
            }
        }
        #endregion

#region 并联

        /// <summary>
        /// Sends straight away without storing a command. Plus types are skipped.
        /// </summary>
        private void SendGetParal(byte btDevType, ushort sDevID)
        {
            if (DevType.IsPlus(btDevType)) return;

            PacketGetParal cmd = new PacketGetParal();
            cmd.DevType = btDevType;
            cmd.DevID = sDevID;

            SendCmd(cmd);
        }

        /// <summary>
        /// Rebuilds the parallel links from the device's reply. An empty list returns before any
        /// listener is notified.
        /// </summary>
        private void OnRespGetParal(List<byte> data)
        {
            // 解包
            PacketGetParalResp resp = new PacketGetParalResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取并联回应解包失败"));
                return;
            }

            if (resp.ListParalChl.Count <= 0) return;

            // 按map分组
            foreach (var map in resp.ListParalChl.GroupBy(table => table.InsetTime).Select(newtable => newtable))
            {
                // Entries with the same InsetTime form one group. GroupBy keeps the reply order,
                // so the first entry of each group is its main channel. A group with a single
                // entry is ignored. For example, A and B at time t1 plus C at t2 gives main A with
                // subordinate B, and C is left unchanged.
                List<PacketGetParalResp.ParalUnitChl> listUnitChl = map.ToList();
                if (listUnitChl.Count > 1) // 主为列表中第一个
                {
                    Channel mainChl = null;
                    for (int i = 0; i < listUnitChl.Count; i++)
                    {
                        if (i == 0)
                        {
                            // If the main channel cannot be found, the break skips the whole
                            // group. When it is found, its old subordinates are unlinked first so
                            // that stale links do not survive the rebuild.
                            mainChl = LookForChl((DevType.type)resp.DevType, resp.DevID, listUnitChl[i].UnitID, listUnitChl[i].ChlID);
                            if (mainChl == null) break;
                            foreach (Channel chl in mainChl.ParallChls)
                            {
                                chl.ParallMainChl = null;   // 清空副通道的主通道信息
                            }
                            mainChl.ParallChls.Clear(); // 清空副通道
                        }
                        else
                        {
                            // Subordinates that are not found locally are skipped, and the rest of
                            // the group is still linked.
                            Channel subChl = LookForChl((DevType.type)resp.DevType, resp.DevID, listUnitChl[i].UnitID, listUnitChl[i].ChlID);
                            if (subChl != null)
                            {
                                subChl.ParallMainChl = mainChl;
                                mainChl.ParallChls.Add(subChl);  // 为主通道加入副通道
                            }
                        }
                    }
                }
            }

            SendMsgToParent(null, resp, NetEvent.type.UpdateParall, null, null, null, null, null);
        }

        /// <summary>
        /// At least two channels are needed. The first is the main channel, and its device type and
        /// id are used for the whole packet. Every channel, the main one included, goes into
        /// ListParalChl. A Plus device type is handed to OnSetParalDBPlus with true.
        /// </summary>
        public void SendSetParalDB(List<Channel> listChl)
        {
            if (listChl.Count <= 1) return;

            // 发送到plus类型中位机
            if(DevType.IsPlus(listChl[0].DevType))
            {
                OnSetParalDBPlus(listChl,true);
                return;
            }

            string str = string.Empty;
            PacketSetParalDB cmd = new PacketSetParalDB();
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = listChl[0].DevID;
            cmd.ParalMainUnit = listChl[0].UnitID;
            cmd.ParalMainChl = (byte)listChl[0].ChlID;
            foreach (Channel chl in listChl)
            {
                UnitChl unitChl = new UnitChl();
                unitChl.UnitID = chl.UnitID;
                unitChl.ChlID = (byte)chl.ChlID;
                str += string.Format("{0}-{1} ", chl.UnitID, chl.ChlID);
                cmd.ListParalChl.Add(unitChl);
            }

            LogHit(string.Format("{0}-{1}发送设置并联：{2}", listChl[0].DevType, cmd.DevID, str));
            SendCmd(cmd);
        }

        /// <summary>
        /// Replies with fewer than two entries are dropped without notice. The first entry is
        /// treated as the main channel.
        /// </summary>
        private void OnRespSetParalDB(List<byte> data)
        {
            // 解包
            PacketSetParalDBResp resp = new PacketSetParalDBResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置并联到数据库回应解包失败"));
                return;
            }
            if (resp.ListParalChl.Count <= 1) return;

            string str = string.Empty;
            Channel mainChl = null;
            List<UnitChl> listUnitChl = resp.ListParalChl; // 主为列表第一个
            for (int i = 0; i < listUnitChl.Count; i++)
            {
                if (i == 0)
                {
                    // If the main channel is missing, the loop stops before its text is added to
                    // the log string, so the log shows no channels.
                    mainChl = LookForChl((DevType.type)resp.DevType, resp.DevID, listUnitChl[i].UnitID, listUnitChl[i].ChlID);
                    if (mainChl == null) break;
                }
                else
                {
                    Channel subChl = LookForChl((DevType.type)resp.DevType, resp.DevID, listUnitChl[i].UnitID, listUnitChl[i].ChlID);
                    if (subChl != null)
                    {
                        // Found subordinates are appended to the main channel's ParallChls. Unlike
                        // OnRespGetParal, the list is not cleared first.
                        subChl.ParallMainChl = mainChl;
                        mainChl.ParallChls.Add(subChl);  // 为主通道加入副通道
                    }
                }
                str += string.Format("{0}-{1} ", listUnitChl[i].UnitID, listUnitChl[i].ChlID);
            }

            LogHit(string.Format("{0}-{1}发送设置并联回应,result:{2},chl：{3}", (DevType.type)resp.DevType, resp.DevID, resp.Result, str));

            SendMsgToParent(null, resp, NetEvent.type.UpdateParall, null, null, null, null, null);  // 通知界面更新
            // The second event carries the result together with the main channel's unit and
            // channel id. Index 0 always exists because at least two entries were required.
            SendMsgToParent(null, resp, NetEvent.type.SetParalToDb, (uint)resp.Result
                    , (int)listUnitChl[0].UnitID, (int)listUnitChl[0].ChlID
                    , null, null);// 通知界面并联设置结果
        }

        /// <summary>
        /// Does nothing for a null channel or one with no subordinates, so it must be called on a
        /// main channel. The packet lists the main channel first and then each subordinate. Plus
        /// types go to OnSetParalDBPlus with false and only the main channel.
        /// </summary>
        public void SendDelParalDB(Channel chl)
        {
            if (chl == null || chl.ParallChls.Count <= 0) return;

            if (DevType.IsPlus(chl.DevType))
            {
                List<Channel> listParalChl = new List<Channel>() { chl };
                OnSetParalDBPlus(listParalChl, false);
                return;
            }

            string str = string.Format("{0}-{1} ", chl.UnitID, chl.ChlID);
            PacketDelParal cmd = new PacketDelParal();
            cmd.DevType = (byte)chl.DevType;
            cmd.DevID = chl.DevID;
            UnitChl unitMain = new UnitChl();
            unitMain.UnitID = chl.UnitID;
            unitMain.ChlID = (byte)chl.ChlID;
            cmd.ListParalChl.Add(unitMain);
            foreach (Channel paralChl in chl.ParallChls)
            {
                UnitChl unitChl = new UnitChl();
                unitChl.UnitID = paralChl.UnitID;
                unitChl.ChlID = (byte)paralChl.ChlID;
                cmd.ListParalChl.Add(unitChl);
                str += string.Format("{0}-{1} ", paralChl.UnitID, paralChl.ChlID);
            }

            LogHit(string.Format("{0}-{1}发送删除并联：{2}", chl.DevType, cmd.DevID, str));
            SendCmd(cmd);
        }

        /// <summary>
        /// Every returned channel found locally is fully unlinked: its subordinates lose their
        /// back-reference, its list is emptied and its own main link is cleared. This works whether
        /// the entry is a main or a subordinate channel.
        /// </summary>
        private void OnRespDelParalDB(List<byte> data)
        {
            // 解包
            PacketDelParalResp resp = new PacketDelParalResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除并联回应解包失败"));
                return;
            }

            string str = string.Empty;
            foreach (UnitChl unitChl in resp.ListParalChl)
            {
                Channel chl = LookForChl((DevType.type)resp.DevType, resp.DevID, unitChl.UnitID, unitChl.ChlID);
                if (chl != null)
                {
                    foreach (Channel subChl in chl.ParallChls)
                    {
                        subChl.ParallMainChl = null;   // 清空副通道的主通道信息
                    }
                    chl.ParallChls.Clear(); // 清空副通道
                    chl.ParallMainChl = null;
                }
                str += string.Format("{0}-{1} ", unitChl.UnitID, unitChl.ChlID);
            }

            LogHit(string.Format("{0}-{1}发送删除并联回应,result:{2},chl：{3}", (DevType.type)resp.DevType, resp.DevID, resp.Result, str));

            SendMsgToParent(null, resp, NetEvent.type.UpdateParall, null, null, null, null, null);  // 通知界面更新
            // With an empty reply list the unit and channel arguments are null.
            SendMsgToParent(null, resp, NetEvent.type.DelParalToDb, (uint)resp.Result
                , resp.ListParalChl.Count > 0 ? (int?)resp.ListParalChl[0].UnitID : null
                , resp.ListParalChl.Count > 0 ? (int?)resp.ListParalChl[0].ChlID : null
                , null, null);// 通知界面并联设置结果
        }

#endregion
    }
}
