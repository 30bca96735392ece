/*
 * Speaks MQTT 3.1.1 over a raw TcpClient, building and parsing the packets by hand. Connect starts
 * one background thread that opens the socket, sends CONNECT and re-sends each stored
 * subscription. That thread then polls for incoming packets and sends PINGREQ when idle; only
 * PUBLISH packets reach callers, through MqttSubscriptionEvent. Writes from caller threads and the
 * background thread share one stream and are serialized in TrySend. Any read or write failure goes
 * through Close, which clears _connected and raises MqttClientConnectionChanged. The loop then
 * reconnects, or with EnableAutoReconnect off it stops after the next failed attempt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Common
{
    /// <summary>
    /// MQTT 3.1.1 客户端 (TCP): 连接/断开, 发布, 订阅; 收到的订阅消息和连接变化以事件通知.
    /// EnableAutoReconnect 时断线后每 5 秒重连, 重连后重新订阅已加的主题
    /// </summary>
    public class MQTTHelper
    {
        /// <summary>
        /// Sent in CONNECT as the keep-alive; Run pings after half of it (30 s) passes with no
        /// send.
        /// </summary>
        private const int KeepAliveSeconds = 60;
        private readonly string _ip;
        private readonly int _port;
        private readonly string _clientId;
        private readonly string _userName;
        private readonly string _password;
        private readonly bool _persistentSession;
        /// <summary>
        /// Guards writes to _stream so that packets from different threads never interleave on the
        /// wire.
        /// </summary>
        private readonly object _sendLock = new object();
        /// <summary>
        /// Topics kept across reconnects, and Open re-sends each one; it is locked on itself
        /// because AddSubscription runs on caller threads while Open reads it on the background
        /// thread.
        /// </summary>
        private readonly List<string> _subscriptions = new List<string>();
        private TcpClient _tcp;
        private NetworkStream _stream;
        private Thread _thread;
        /// <summary>
        /// Volatile because these flags are written on one thread and read on another; _running
        /// ends the Run loop and _connected gates sending.
        /// </summary>
        private volatile bool _running;
        private volatile bool _connected;
        private ushort _packetId;
        private DateTime _lastSend = DateTime.Now;

        public event EventHandler<MqttConnectionEventArgs> MqttClientConnectionChanged;
        public event EventHandler<MqttSubscriptionEventArgs> MqttSubscriptionEvent;

        public bool EnableAutoReconnect { get; set; }

        public bool IsConnected { get { return _connected; } }

        // persistentSession keeps the session (clean session when false; the only caller passes false).
        public MQTTHelper(string ip, int port, string clientId, string userName, string password, bool persistentSession)
        {
            _ip = ip;
            _port = port;
            _clientId = clientId ?? string.Empty;
            _userName = userName;
            _password = password;
            _persistentSession = persistentSession;
        }

        /// <summary>开始连接 (后台线程连接、收消息、保活)</summary>
        public void Connect()
        {
            // A second Connect while the loop is alive is ignored, so only one reader thread runs
            // at a time.
            if (_running)
            {
                return;
            }
            _running = true;
            _thread = new Thread(Run) { IsBackground = true, Name = "MQTTHelper" };
            _thread.Start();
        }

        /// <summary>断开并停止重连</summary>
        public void Disconnect()
        {
            _running = false;
            if (_connected)
            {
                // 0xE0 0x00 is the two-byte MQTT DISCONNECT packet.
                TrySend(new byte[] { 0xE0, 0x00 });
            }
            Close();
        }

        /// <summary>发布消息 (qos 0 或 1); 未连接时返回 false</summary>
        public bool SendMeesage(string strTopic, string strMessage, MqttSendMode mode, bool bRetain, int nQos)
        {
            if (!_connected)
            {
                return false;
            }
            // Any QoS above zero is sent as QoS 1, so QoS 2 is not sent.
            int qos = nQos > 0 ? 1 : 0;
            List<byte> body = new List<byte>();
            AddString(body, strTopic);
            if (qos > 0)
            {
                // The packet id goes between topic and payload only for QoS 1; a true result means
                // only that the bytes were written.
                AddUShort(body, NextPacketId());
            }
            body.AddRange(Encoding.UTF8.GetBytes(strMessage ?? string.Empty));
            // Fixed header: 0x30 is PUBLISH, bits 1-2 are QoS and bit 0 is retain; e.g. QoS 1 with
            // retain gives 0x30|0x02|0x01 = 0x33.
            return TrySend(Packet((byte)(0x30 | (qos << 1) | (bRetain ? 1 : 0)), body));
        }

        /// <summary>订阅主题 (qos 1); 连接后 (和每次重连后) 生效</summary>
        public void AddSubscription(string strTopic)
        {
            lock (_subscriptions)
            {
                // Duplicates are ignored; the topic is stored even while offline, so Open
                // subscribes to it on the next connect.
                if (!_subscriptions.Contains(strTopic))
                {
                    _subscriptions.Add(strTopic);
                }
            }
            if (_connected)
            {
                Subscribe(strTopic);
            }
        }

        private void Subscribe(string strTopic)
        {
            List<byte> body = new List<byte>();
            // SUBSCRIBE body: packet id, then one topic filter followed by its requested QoS byte
            // (1).
            AddUShort(body, NextPacketId());
            AddString(body, strTopic);
            body.Add(1);
            // 0x82 is SUBSCRIBE with the reserved flag bits 0010 that MQTT 3.1.1 requires.
            TrySend(Packet(0x82, body));
        }

        private void Run()
        {
            while (_running)
            {
                try
                {
                    // Opens only when not connected; a failed Open with auto-reconnect off ends
                    // the loop and leaves _running false, so Connect can start it again.
                    if (!_connected && !Open())
                    {
                        if (!EnableAutoReconnect)
                        {
                            _running = false;
                            break;
                        }
                        Thread.Sleep(5000);
                        continue;
                    }
                    // Non-blocking check that lets the loop ping and notice _running going false;
                    // it sleeps 50 ms when nothing is waiting.
                    if (_tcp.Available == 0)
                    {
                        if ((DateTime.Now - _lastSend).TotalSeconds >= KeepAliveSeconds / 2)
                        {
                            TrySend(new byte[] { 0xC0, 0x00 });
                        }
                        Thread.Sleep(50);
                        continue;
                    }
                    byte header;
                    // Reads one whole packet; SUBACK, PUBACK, PINGRESP and other types are read
                    // and dropped, and only type 3 (PUBLISH) is handled.
                    byte[] body = ReadPacket(out header);
                    if ((header >> 4) == 3)
                    {
                        OnPublish(header, body);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("MQTTHelper: " + ex.Message);
                    // Any failure, including a socket closed by the broker, drops the connection;
                    // the next pass reopens it or stops.
                    Close();
                }
            }
        }

        private bool Open()
        {
            try
            {
                _tcp = new TcpClient();
                _tcp.Connect(_ip, _port);
                _stream = _tcp.GetStream();
                List<byte> body = new List<byte>();
                AddString(body, "MQTT");
                // Variable header: protocol name "MQTT" and level 4, which is MQTT 3.1.1.
                body.Add(4);
                // 0x02 is the clean-session flag; 0x80 and 0x40 mark user name and password, and a
                // password is sent only together with a user name.
                byte flags = (byte)(_persistentSession ? 0 : 0x02);
                if (!string.IsNullOrEmpty(_userName))
                {
                    flags |= 0x80;
                    if (_password != null)
                    {
                        flags |= 0x40;
                    }
                }
                body.Add(flags);
                AddUShort(body, KeepAliveSeconds);
                AddString(body, _clientId);
                if ((flags & 0x80) != 0)
                {
                    AddString(body, _userName);
                }
                if ((flags & 0x40) != 0)
                {
                    AddString(body, _password);
                }
                byte[] packet = Packet(0x10, body);
                _stream.Write(packet, 0, packet.Length);
                byte header;
                byte[] ack = ReadPacket(out header);
                // Expects CONNACK (0x20) whose second byte, the return code, is 0 (accepted);
                // otherwise that code is logged, or -1 if it is missing.
                if (header != 0x20 || ack.Length < 2 || ack[1] != 0)
                {
                    LogFile.LogErr(string.Format("MQTTHelper: {0}:{1} 拒绝连接 ({2})", _ip, _port, ack.Length > 1 ? ack[1] : -1));
                    Close();
                    return false;
                }
                _lastSend = DateTime.Now;
                _connected = true;
                RaiseConnectionChanged(true);
                string[] topics;
                // Topics are copied under the lock and subscribed outside it, so a slow send never
                // blocks AddSubscription.
                lock (_subscriptions)
                {
                    topics = _subscriptions.ToArray();
                }
                foreach (string topic in topics)
                {
                    Subscribe(topic);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MQTTHelper: 连接{0}:{1}失败 {2}", _ip, _port, ex.Message));
                Close();
                return false;
            }
        }

        private void OnPublish(byte header, byte[] body)
        {
            int pos = 0;
            // The topic length is a big-endian 16-bit prefix; e.g. bytes 0x00 0x05 give a 5-byte
            // topic.
            int nTopic = (body[pos] << 8) | body[pos + 1];
            pos += 2;
            string strTopic = Encoding.UTF8.GetString(body, pos, nTopic);
            pos += nTopic;
            // QoS sits in bits 1-2 of the fixed header; only QoS 1 and QoS 2 messages carry a
            // packet id after the topic.
            int qos = (header >> 1) & 0x03;
            if (qos > 0)
            {
                // 回 PUBACK (qos 1) / PUBREC (qos 2)
                TrySend(new byte[] { (byte)(qos == 1 ? 0x40 : 0x50), 0x02, body[pos], body[pos + 1] });
                pos += 2;
            }
            // The rest of the body is the payload, decoded as UTF-8; the handler runs on the
            // MQTTHelper thread.
            string strMessage = Encoding.UTF8.GetString(body, pos, body.Length - pos);
            EventHandler<MqttSubscriptionEventArgs> handler = MqttSubscriptionEvent;
            if (handler != null)
            {
                handler(this, new MqttSubscriptionEventArgs(strTopic, strMessage));
            }
        }

        private byte[] ReadPacket(out byte header)
        {
            // A fixed header byte is followed by the remaining length, 7 bits per byte, low group
            // first, with the high bit meaning more bytes follow; e.g. 0xC8 0x01 gives 72 + 1*128
            // = 200.
            header = ReadByte();
            int length = 0;
            int multiplier = 1;
            byte b;
            do
            {
                b = ReadByte();
                length += (b & 0x7F) * multiplier;
                multiplier *= 128;
            }
            while ((b & 0x80) != 0);
            byte[] body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = _stream.Read(body, read, length - read);
                if (n <= 0)
                {
                    throw new IOException("connection closed");
                }
                read += n;
            }
            return body;
        }

        private byte ReadByte()
        {
            int b = _stream.ReadByte();
            if (b < 0)
            {
                throw new IOException("connection closed");
            }
            return (byte)b;
        }

        private bool TrySend(byte[] packet)
        {
            try
            {
                lock (_sendLock)
                {
                    // The same lock covers every packet, so a PINGREQ from Run never splits a
                    // caller's PUBLISH.
                    _stream.Write(packet, 0, packet.Length);
                    _lastSend = DateTime.Now;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MQTTHelper: 发送失败 " + ex.Message);
                Close();
                return false;
            }
        }

        private void Close()
        {
            // The event fires only on a change from connected to closed; Close calls after the
            // first do not raise it again.
            bool bWasConnected = _connected;
            _connected = false;
            try
            {
                if (_tcp != null)
                {
                    _tcp.Close();
                }
            }
            catch (Exception)
            {
            }
            if (bWasConnected)
            {
                RaiseConnectionChanged(false);
            }
        }

        private void RaiseConnectionChanged(bool bConnected)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot cause a null call.
            EventHandler<MqttConnectionEventArgs> handler = MqttClientConnectionChanged;
            if (handler != null)
            {
                handler(this, new MqttConnectionEventArgs(bConnected));
            }
        }

        private ushort NextPacketId()
        {
            // Cycles through 1..65535 and skips 0, which MQTT does not allow as a packet id: 65535
            // % 65535 + 1 = 1.
            _packetId = (ushort)(_packetId % 65535 + 1);
            return _packetId;
        }

        private static byte[] Packet(byte header, List<byte> body)
        {
            // Encodes the remaining length 7 bits at a time, low group first; e.g. a 200-byte body
            // gives 0xC8 (72 with the continuation bit) and then 0x01.
            List<byte> packet = new List<byte> { header };
            int length = body.Count;
            do
            {
                byte b = (byte)(length % 128);
                length /= 128;
                if (length > 0)
                {
                    b |= 0x80;
                }
                packet.Add(b);
            }
            while (length > 0);
            packet.AddRange(body);
            return packet.ToArray();
        }

        private static void AddString(List<byte> body, string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            AddUShort(body, bytes.Length);
            body.AddRange(bytes);
        }

        private static void AddUShort(List<byte> body, int value)
        {
            body.Add((byte)(value >> 8));
            body.Add((byte)(value & 0xFF));
        }
    }
}
