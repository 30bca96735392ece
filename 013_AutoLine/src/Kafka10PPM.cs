/*
 * Wraps a kafka-net client that takes one role per instance: CreateConsumer or CreateProducer
 * succeeds once, and any later call to either fails. A producer instance sends through SendMsg to
 * the topic stored at creation, either as prebuilt text or as JSON-style text assembled from four
 * or six values. A consumer instance starts reading with StartGetMsg, which runs GetMsg on its own
 * thread over the Consume loop. ParseMsg uses no fields and turns received JSON text into a
 * dictionary.
 */
using KafkaNet;
using KafkaNet.Common;
using KafkaNet.Model;
using KafkaNet.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;

namespace AutoLine
{
    public class Kafka10PPM
    {
        private Consumer m_kafkaCon;
        private Producer m_kafkaPro;
        private Thread m_readMsgThread;

        /// <summary>
        /// 创建订阅者
        /// </summary>
        /// <param name="broker">节点地址</param>
        /// <param name="topic">话题订阅名称(查看kafka-topics -list表)</param>
        /// <returns>构建订阅者成功或失败</returns>
        public bool CreateConsumer(string broker, string topic)
        {
            // Both fields are checked, so an instance that already has a producer cannot also
            // become a consumer, and the reverse.
            if (m_kafkaCon != null || m_kafkaPro != null)
            {
                Common.LogFile.LogErr("Kafka接口:CreateConsumer失败：重复创建用途");
                return false;
            }

            m_broker = broker;
            m_topic = topic;

            // If new Uri throws on a malformed broker, m_broker and m_topic are already
            // overwritten but m_kafkaCon stays null, so a later create call can still succeed.
            var options = new KafkaOptions(new Uri(broker));
            var router = new BrokerRouter(options);
            m_kafkaCon = new Consumer(new ConsumerOptions(topic, router));
            return true;
        }

        /// <summary>
        /// 创建发布者
        /// </summary>
        /// <param name="broker">节点地址</param>
        /// <param name="topic">话题订阅名称(查看kafka-topics -list表)</param>
        /// <returns>构建发布者成功或失败</returns>
        public bool CreateProducer(string broker, string topic)
        {
            if (m_kafkaPro != null || m_kafkaCon != null)
            {
                Common.LogFile.LogErr("Kafka接口:CreateProducer失败：重复创建用途");
                return false;
            }

            m_broker = broker;
            m_topic = topic;

            var options = new KafkaOptions(new Uri(broker));
            var router = new BrokerRouter(options);
            m_kafkaPro = new Producer(router, 20, 1000);
            return true;
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="str">参数值</param>
        /// <param name="msgType">消息类型：1.日志或正常运转消息 2.告警消息 3.通道状态</param>
        /// <returns>是否发送成功</returns>
        public bool SendMsg(string[] str, int msgType)
        {
            bool bValid = false;

            string msgJson = string.Empty;

            // The message type chooses the shape: types 1 and 3 need exactly four values and type
            // 2 needs six; any other type or count leaves bValid false.
            if ((msgType == 1 || msgType == 3)
            && str.Length == 4)
            {
                msgJson = CreateLogOrRightJson(str);
                bValid = true;
            }
            else if (msgType == 2 && str.Length == 6)
            {
                msgJson = CreateErrJson(str);
                bValid = true;
            }

            if (!bValid || m_kafkaPro == null)
            {
                Common.LogFile.LogErr("Kafka接口:SendMsg失败：实参值错误或者kafka发布者未创建。");
                // Nothing is sent, so wrong arguments or a missing producer report false.
                return false;
            }
            // The message key is the current second as text, from 0 to 59, so keys repeat every
            // minute.
            var strTime = DateTime.Now.Second.ToString();

            var messages = new List<Message>()
            {
                new Message(msgJson, strTime)
            };

            /*发送消息*/
            m_kafkaPro.SendMessageAsync(m_topic, messages, codec: MessageCodec.CodecNone).Wait(10);

            // The wait on the send lasts at most ten milliseconds; the returned value comes from
            // the argument checks, not from a broker reply.
            return bValid;
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msgVal">消息内容</param>
        /// <returns>是否发送成功</returns>
        public bool SendMsg(string msgVal)
        {
            // Unlike the array overload, msgVal is sent as given, with no shape check; only a
            // missing producer makes this return false.
            if (m_kafkaPro == null)
            {
                Common.LogFile.LogErr("Kafka接口:SendMsg失败：实参值错误或者kafka发布者未创建。");
                return false;
            }

            var strTime = DateTime.Now.Second.ToString();

            var messages = new List<Message>()
            {
                new Message(msgVal, strTime)
            };

            /*发送消息*/
            m_kafkaPro.SendMessageAsync(m_topic, messages, codec: MessageCodec.CodecNone).Wait(10);

            return true;
        }

        /// <summary>
        /// 读取消息
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool StartGetMsg()
        {
            if (m_kafkaCon == null)
            {
                Common.LogFile.LogErr("Kafka接口:StartGetMsg失败：kafka消费者未被创建。");
                return false;
            }

            /*已启动就返回成功*/
            if (m_readMsgThread != null && m_readMsgThread.IsAlive) return true;

            // A thread is created only when none is alive, so repeated calls do not start extra
            // readers; the consumer is handed over as the thread argument.
            m_readMsgThread = new Thread(new ParameterizedThreadStart(GetMsg));
            m_readMsgThread.Start(m_kafkaCon);

            return true;
        }

        /// <summary>
        /// 读取消息
        /// </summary>
        /// <param name="consumer">订阅者实例</param>
        private void GetMsg(object consumer)
        {
            Common.BTS.RefreshLanguage(Common.BTS.Language, null, false);

            /*阻塞方式读取Kafka消息*/
            foreach (var message in (consumer as Consumer).Consume())
            {
                var msg = message.Value.ToUtf8String();
            }
        }

        /// <summary>
        /// Without "items", the whole text must be one JSON object, and its nested objects come
        /// back as Json.NET tokens rather than dictionaries. A null strMsg throws at Contains, and
        /// "items" text with no "]" throws at Substring because LastIndexOf returns -1.
        /// </summary>
        public Dictionary<string, object> ParseMsg(string strMsg)
        {
            /*比较容易产生错误的处理*/
            if (strMsg.Contains("\"items\":"))
            {
                // For text with "items", keeps only what lies between the first "[" and the last
                // "]", up to its last "}", and returns the first of the objects left. For
                // {"items":[{"a":1},{"a":2}]} this gives {"a":1}; no object left gives null.
                strMsg = strMsg.Substring(strMsg.IndexOf("[") + 1);
                strMsg = strMsg.Substring(0, strMsg.LastIndexOf("]"));
                strMsg = strMsg.Substring(0, strMsg.LastIndexOf("}") + 1);
                return JsonConvert.DeserializeObject<List<Dictionary<string, object>>>("[" + strMsg + "]").FirstOrDefault();
            }

            return JsonConvert.DeserializeObject<Dictionary<string, object>>(strMsg);
        }

        /*正常的日志按照json格式填写消息*/
        private string CreateLogOrRightJson(string[] str)
        {
            // For the values A, B, C, D this yields {
            // 'size':'A','resrce':'B','plcAddress':'C','plcValue':'D'}, with single quotes around
            // every name and value.
            return "{ 'size':'" + str[0] +
                "','resrce':'" + str[1] +
                "','plcAddress':'" + str[2] +
                "','plcValue':'" + str[3] + "'}";
        }

        /*异常的日志按照json格式填写消息*/
        private string CreateErrJson(string[] str)
        {
            // Positions 2 and 3 become the alert address and value, and 4 and 5 the normal ones;
            // for A to F the text ends 'plcAddress':'E','plcValue':'F'}.
            return "{ 'size':'" + str[0] +
                "','resrce':'" + str[1] +
                "','plcAddressAlert':'" + str[2] +
                "','plcValueAlert':'" + str[3] +
                "','plcAddress':'" + str[4] +
                "','plcValue':'" + str[5] + "'}";
        }

        /// <summary>
        /// Both are set by each create method; m_topic names the topic that every SendMsg call
        /// writes to.
        /// </summary>
        private string m_broker = string.Empty;
        private string m_topic = string.Empty;
    }
}
