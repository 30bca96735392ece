/*
 * Sends string messages to Kafka by writing Produce requests directly over TCP. SendMeesage takes
 * the first broker from the URL and opens a new connection for each message. It builds the request
 * with BuildProduce and reads the first partition's error code with ReadProduceError, returning
 * true only for code 0. AddSendMessage queues (topic, message) pairs and starts a background
 * thread that drains the queue through SendMeesage one item at a time, stopping when the queue is
 * empty. The queue and the thread reference are guarded by _lock, and all wire integers are
 * big-endian.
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
    /// Kafka 生产者: SendMeesage 立即发送, AddSendMessage 放入队列由后台线程发送.
    /// 发送走 Kafka 的 Produce 请求(版本0, 分区0), 发到 url 中的第一个 broker(host:port)
    /// </summary>
    public partial class KafkaHelper
    {
        /// <summary>
        /// Comma- or semicolon-separated host:port list; only the first entry is used.
        /// </summary>
        private readonly string _url;
        private readonly bool _isProducer;
        /// <summary>
        /// Pending (topic, message) pairs in arrival order, shared by AddSendMessage and SendThread
        /// under _lock.
        /// </summary>
        private readonly Queue<KeyValuePair<string, string>> _queue = new Queue<KeyValuePair<string, string>>();
        private readonly object _lock = new object();
        private Thread _sendThread;
        /// <summary>
        /// Incremented atomically per request so each Produce request carries a distinct
        /// correlation id, even when sends run on several threads.
        /// </summary>
        private int _correlationId;

        public KafkaHelper()
            : this(string.Empty, true, false, false)
        {
        }

        /// <param name="url">broker 列表, 逗号分隔的 host:port</param>
        /// <param name="isProducer">作为生产者(发送消息)</param>
        /// <param name="isConsumer">作为消费者(本程序不收消息)</param>
        /// <param name="isLog">记录每条消息</param>
        public KafkaHelper(string url, bool isProducer, bool isConsumer, bool isLog)
        {
            _url = url ?? string.Empty;
            _isProducer = isProducer;
            IsLog = isLog;
        }

        public bool IsLog { get; set; }

        /// <summary>
        /// 放入发送队列
        /// </summary>
        public void AddSendMessage(string topic, string message)
        {
            AddSendMessage(topic, new List<string> { message });
        }

        /// <summary>
        /// 一批消息放入发送队列
        /// </summary>
        public void AddSendMessage(string topic, List<string> messages)
        {
            if (!_isProducer || messages == null)
            {
                return;
            }
            lock (_lock)
            {
                foreach (string msg in messages)
                {
                    _queue.Enqueue(new KeyValuePair<string, string>(topic, msg));
                }
                // A sender is started only when none is alive; a running sender re-checks the
                // queue after each send, so it also picks up the items just added.
                if (_sendThread == null || !_sendThread.IsAlive)
                {
                    _sendThread = new Thread(SendThread);
                    // As a background thread it does not keep the process alive, and items still
                    // queued at exit are not sent.
                    _sendThread.IsBackground = true;
                    _sendThread.Start();
                }
            }
        }

        private void SendThread()
        {
            while (true)
            {
                KeyValuePair<string, string> item;
                lock (_lock)
                {
                    if (_queue.Count == 0)
                    {
                        // The thread ends once the queue is empty, and a later AddSendMessage
                        // starts a new one.
                        return;
                    }
                    item = _queue.Dequeue();
                }
                // Sent outside the lock so callers can keep queuing during the network round trip;
                // a failed send is logged inside SendMeesage and the item is dropped.
                SendMeesage(item.Key, item.Value);
            }
        }

        /// <summary>
        /// 立即发送一条消息, 返回 broker 是否确认
        /// </summary>
        public bool SendMeesage(string topic, string message)
        {
            if (!_isProducer)
            {
                return false;
            }
            string[] brokers = _url.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            string broker = brokers.Length > 0 ? brokers[0].Trim() : string.Empty;
            // The last colon separates the port: url "a:9092,b:9093" gives host "a" and port 9092.
            // pos <= 0 rejects entries with no colon or an empty host, including the empty url of
            // the parameterless constructor.
            int pos = broker.LastIndexOf(':');
            int port;
            if (pos <= 0 || !int.TryParse(broker.Substring(pos + 1), out port))
            {
                LogFile.LogErr(string.Format("Kafka 地址无效: {0}", _url));
                return false;
            }
            try
            {
                // The request is built before connecting, and a null message is sent as an empty
                // value.
                byte[] request = BuildProduce(topic, Encoding.UTF8.GetBytes(message ?? string.Empty), Interlocked.Increment(ref _correlationId));
                using (TcpClient client = new TcpClient())
                {
                    client.SendTimeout = 5000;
                    client.ReceiveTimeout = 5000;
                    client.Connect(broker.Substring(0, pos), port);
                    NetworkStream stream = client.GetStream();
                    stream.Write(request, 0, request.Length);
                    // This blocks until the broker answers or the 5-second receive timeout throws;
                    // timeouts, connect errors and short reads all land in the catch and return
                    // false.
                    short err = ReadProduceError(stream);
                    if (IsLog)
                    {
                        LogFile.LogHit(string.Format("Kafka {0} 发送: {1}, 结果 {2}", topic, message, err));
                    }
                    if (PrintMsg)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Kafka {0} 发送: {1}, 结果 {2}", topic, message, err));
                    }
                    return err == 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Kafka 发送到 {0} ({1}) 失败: {2}", _url, topic, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Produce 请求(api 0, 版本 0): acks=1, 分区 0, 一条无键消息
        /// </summary>
        private static byte[] BuildProduce(string topic, byte[] value, int correlationId)
        {
            // Innermost layer, the message itself: magic and attributes 0, a null key (length -1),
            // then the length-prefixed value.
            MemoryStream msg = new MemoryStream();
            msg.WriteByte(0); // magic
            msg.WriteByte(0); // attributes
            WriteInt32(msg, -1); // key = null
            WriteInt32(msg, value.Length);
            msg.Write(value, 0, value.Length);
            byte[] body = msg.ToArray();

            // A message set with one entry: offset 0, then the entry size, then a CRC over the
            // body, then the body. The size counts 4 CRC bytes plus the body, so a 5-byte value
            // gives a 15-byte body and a size of 19.
            MemoryStream set = new MemoryStream();
            WriteInt64(set, 0); // offset
            WriteInt32(set, body.Length + 4);
            // The unsigned CRC is cast to int to keep its bit pattern for WriteInt32.
            WriteInt32(set, (int)Crc32(body));
            set.Write(body, 0, body.Length);
            byte[] messageSet = set.ToArray();

            // Header (api key, version, correlation id, client id "BTS"), then acks=1, a 5000 ms
            // broker timeout, and exactly one topic with partition 0 carrying the message set.
            MemoryStream req = new MemoryStream();
            WriteInt16(req, 0); // api_key Produce
            WriteInt16(req, 0); // api_version
            WriteInt32(req, correlationId);
            WriteString(req, "BTS");
            WriteInt16(req, 1); // acks
            WriteInt32(req, 5000); // timeout
            WriteInt32(req, 1); // topics
            WriteString(req, topic);
            WriteInt32(req, 1); // partitions
            WriteInt32(req, 0); // partition
            WriteInt32(req, messageSet.Length);
            req.Write(messageSet, 0, messageSet.Length);
            byte[] payload = req.ToArray();

            // The whole request is prefixed with its own length, which tells the broker where it
            // ends on the stream.
            MemoryStream all = new MemoryStream();
            WriteInt32(all, payload.Length);
            all.Write(payload, 0, payload.Length);
            return all.ToArray();
        }

        /// <summary>
        /// 读 Produce 回应, 取第一个分区的错误码
        /// </summary>
        private static short ReadProduceError(Stream stream)
        {
            // The response also starts with its length, and exactly that many bytes are read
            // before parsing.
            int size = ReadInt32(ReadFull(stream, 4), 0);
            byte[] resp = ReadFull(stream, size);
            // Skips the correlation id, topic count, first topic's length-prefixed name, partition
            // count and partition id, then reads the 2-byte error code. For topic "abc" the name
            // length sits at offset 8 and the error code at 21; further topics or partitions are
            // ignored.
            int p = 4; // correlation_id
            p += 4; // topics count
            short topicLen = (short)((resp[p] << 8) | resp[p + 1]);
            p += 2 + topicLen;
            p += 4; // partitions count
            p += 4; // partition
            return (short)((resp[p] << 8) | resp[p + 1]);
        }

        private static byte[] ReadFull(Stream stream, int len)
        {
            byte[] buf = new byte[len];
            int read = 0;
            while (read < len)
            {
                // Stream.Read may return fewer bytes than asked, so the loop runs until len bytes
                // arrive; 0 means the peer closed and becomes an IOException.
                int n = stream.Read(buf, read, len - read);
                if (n <= 0)
                {
                    throw new IOException("Kafka 连接已关闭");
                }
                read += n;
            }
            return buf;
        }

        private static int ReadInt32(byte[] buf, int p)
        {
            // Big-endian, matching the Write helpers.
            return (buf[p] << 24) | (buf[p + 1] << 16) | (buf[p + 2] << 8) | buf[p + 3];
        }

        private static void WriteInt16(Stream s, short v)
        {
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        private static void WriteInt32(Stream s, int v)
        {
            s.WriteByte((byte)(v >> 24));
            s.WriteByte((byte)(v >> 16));
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        private static void WriteInt64(Stream s, long v)
        {
            WriteInt32(s, (int)(v >> 32));
            WriteInt32(s, (int)v);
        }

        private static void WriteString(Stream s, string v)
        {
            byte[] b = Encoding.UTF8.GetBytes(v ?? string.Empty);
            // The 2-byte prefix is the UTF-8 byte count, not the character count, and null is
            // written as an empty string.
            WriteInt16(s, (short)b.Length);
            s.Write(b, 0, b.Length);
        }

        private static uint Crc32(byte[] data)
        {
            // Standard CRC-32, computed bit by bit without a table: reflected polynomial
            // 0xEDB88320, start value all ones, final complement.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}
