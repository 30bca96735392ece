/*
 * Handles temperature-box control for 9-series servers. All four public senders funnel through
 * SendTempBox, which wraps the payload in a PacketTempBox, logs it and sends it. Incoming frames
 * pass through OnRespEx. A temperature-box info notification is decoded, its JSON body is turned
 * into controllers, and each area's channel keys are resolved into Channel objects. The result is
 * swapped in under _lockTempBox and then PRO.TEMPBOXAREA_NOTIFY is sent up. Readers get a copy of
 * the list, so they never see a half-replaced list, but the controller objects inside are shared
 * with the stored list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BTS9;
using Common;
using Newtonsoft.Json;

namespace Network
{
    /// <summary>
    /// 9系列界面认的协议消息名
    /// </summary>
    public static class PRO
    {
        /// <summary>温箱信息通知(温区及其绑定的通道已更新)</summary>
        public const NetEvent.type TEMPBOXAREA_NOTIFY = NetEvent.type.TempBoxAreaNotify;
    }

    /// <summary>
    /// 9系列温箱控制器: 服务器通知的控制器/温箱/温区信息, 及下发的温箱命令(帧见 PacketTempBox)
    /// </summary>
    public partial class Client9
    {
        /// <summary>
        /// Guards only the list reference swap and the copy taken for readers; the controllers and
        /// areas inside are not locked.
        /// </summary>
        private readonly object _lockTempBox = new object();
        private List<TempBoxController> _listTempBoxController = new List<TempBoxController>();

        /// <summary>服务器最近一次通知的温箱控制器</summary>
        public List<TempBoxController> ListTempBoxController
        {
            get
            {
                lock (_lockTempBox)
                {
                    // Shallow copy: callers can add or remove items without touching the stored
                    // list, but the TempBoxController items are the same instances.
                    return new List<TempBoxController>(_listTempBoxController);
                }
            }
        }

        /// <summary>所有控制器的所有温区</summary>
        public List<TempBoxArea> LookForAllTempBoxArea()
        {
            // Flattens controller, then box, then area from a single snapshot taken through
            // ListTempBoxController.
            return ListTempBoxController.SelectMany(c => c.ListTempBox).SelectMany(b => b.ListTempBoxArea).ToList();
        }

        /// <summary>设温区的手动温度(℃)和湿度(%)</summary>
        public void SendSetTempBoxCmd(uint ctrlNuid, byte tempBoxIndex, byte areaID, float temperature, float humidity)
        {
            List<byte> data = new List<byte>();
            // Payload is temperature followed by humidity, each written by Packet.EncodeValue in
            // that order.
            Packet.EncodeValue(data, temperature);
            Packet.EncodeValue(data, humidity);
            SendTempBox(PacketTempBox.CMD_SET_TEMPBOX_PARAM, ctrlNuid, tempBoxIndex, areaID, data.ToArray(),
                string.Format("设置温箱{0:X8}-{1}-{2}温度{3}湿度{4}", ctrlNuid, tempBoxIndex, areaID, temperature, humidity));
        }

        /// <summary>把温箱协议配置(XML)下发给控制器的第 tempBoxIndex 个温箱</summary>
        public void SendSetTempBoxProtocal(uint ctrlNuid, byte tempBoxIndex, TempBoxConfig config)
        {
            // The config is turned into XML text and sent as UTF-8 bytes; the area ID is left at
            // 0.
            byte[] xml = Encoding.UTF8.GetBytes(XmlTempBox.GetTempBoxConfigXmlStr(config));
            SendTempBox(PacketTempBox.CMD_SET_TEMPBOX_PROTOCAL, ctrlNuid, tempBoxIndex, 0, xml,
                string.Format("下发温箱{0:X8}-{1}协议{2}", ctrlNuid, tempBoxIndex, config.ConfigName));
        }

        /// <summary>改控制器名称</summary>
        public void SendSetTempBoxCtrlName(uint ctrlNuid, string name)
        {
            // A null name is sent as an empty payload; box index and area are 0 because the
            // command addresses the whole controller.
            SendTempBox(PacketTempBox.CMD_SET_TEMPBOX_CTRL_NAME, ctrlNuid, 0, 0, Encoding.UTF8.GetBytes(name ?? string.Empty),
                string.Format("温箱控制器{0:X8}改名为{1}", ctrlNuid, name));
        }

        /// <summary>控制器操作(如 1 运行, 2 停止), 按 msgMode 用途的消息发给温箱</summary>
        public void SendTempBoxOperationCmd(uint ctrlNuid, byte operation, byte param, TempBoxEnum.TempBoxMsgMode msgMode)
        {
            // Three-byte payload: operation, then param, then msgMode cast to byte.
            SendTempBox(PacketTempBox.CMD_TEMPBOX_OPERATION, ctrlNuid, 0, 0, new byte[] { operation, param, (byte)msgMode },
                string.Format("温箱控制器{0:X8}操作{1}参数{2}({3})", ctrlNuid, operation, param, msgMode));
        }

        private void SendTempBox(ushort cmd, uint ctrlNuid, byte tempBoxIndex, byte areaID, byte[] data, string log)
        {
            PacketTempBox packet = new PacketTempBox(cmd) { CtrlNuid = ctrlNuid, TempBoxIndex = tempBoxIndex, AreaID = areaID, Data = data };
            // The log line is written before the send, so it appears even if the send does not go
            // through.
            LogHit(log);
            SendCmd(packet);
        }

        /// <summary>
        /// Only NOTIFY_TEMPBOX_INFO is handled here; every other command goes on to Client's
        /// handler.
        /// </summary>
        protected override void OnRespEx(ushort sCmd, List<byte> listRecBuf)
        {
            if (sCmd == PacketTempBox.NOTIFY_TEMPBOX_INFO)
            {
                OnTempBoxInfo(listRecBuf);
                return;
            }
            base.OnRespEx(sCmd, listRecBuf);
        }

        /// <summary>温箱信息通知: 换掉控制器列表, 按 "Nuid-单元-通道" 找到各温区绑定的通道, 告诉界面</summary>
        private void OnTempBoxInfo(List<byte> listRecBuf)
        {
            PacketTempBox packet = new PacketTempBox();
            // A negative Decode result means the frame did not parse; the stored list stays
            // unchanged and no notification is sent.
            if (packet.Decode(listRecBuf.ToArray()) < 0)
            {
                LogErr("温箱信息通知解析失败");
                return;
            }
            // Data is UTF-8 JSON holding a list of controllers; a null result becomes an empty
            // list, so such a notification clears all controllers.
            List<TempBoxController> listController = JsonConvert.DeserializeObject<List<TempBoxController>>(Encoding.UTF8.GetString(packet.Data))
                ?? new List<TempBoxController>();
            foreach (TempBoxArea area in listController.SelectMany(c => c.ListTempBox).SelectMany(b => b.ListTempBoxArea))
            {
                // BindChannels is rebuilt from BindChlKeys on every notification, dropping any
                // earlier bindings.
                area.BindChannels = new List<Channel>();
                foreach (string key in area.BindChlKeys)
                {
                    // Keys are decimal Nuid-unit-channel, for example "305419896-2-5" gives nuid
                    // 305419896, unit 2 and channel 5. Keys that do not split into three numeric
                    // parts, or whose channel is not found, are skipped without a log.
                    string[] parts = key.Split('-');
                    uint nuid;
                    int unit, chl;
                    if (parts.Length == 3 && uint.TryParse(parts[0], out nuid) && int.TryParse(parts[1], out unit) && int.TryParse(parts[2], out chl))
                    {
                        Channel ch = LookForChl(nuid, unit, chl);
                        if (ch != null)
                        {
                            area.BindChannels.Add(ch);
                        }
                    }
                }
            }
            // The new list replaces the old one whole, and only after all bindings are resolved,
            // so readers see either the old list or the fully bound new one.
            lock (_lockTempBox)
            {
                _listTempBoxController = listController;
            }
            // Sent after the swap, so the UI reading ListTempBoxController already gets the new
            // list.
            SendMsgToParent(PRO.TEMPBOXAREA_NOTIFY);
        }
    }
}
