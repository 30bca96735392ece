// Stand-in for Kel.IFactory.Mqtt.Client.MqttIFactory (customer iFactory MQTT SDK): the iFactory client.
namespace Kel.IFactory.Mqtt.Client
{
    /// <summary>
    /// iFactory client for one device group. There is no iFactory broker here: Connect leaves the
    /// client unconnected, and every request answers with a failure result, as when no server
    /// can be reached.
    /// </summary>
    public class MqttIFactory
    {
        // code of a request that could not be sent because the client is not connected
        private const int NotConnectedCode = -1;

        public MqttIFactory(string connectText)
        {
            ConnectText = connectText;
        }

        public string ConnectText { get; private set; }

        /// <summary>Resource region (topic part) that the next requests go to.</summary>
        public string ResourceRegionText { get; set; }

        public bool IsConnect { get; private set; }

        public void Connect()
        {
            IsConnect = false;
        }

        public BaseResult MqttIFactoryTscGet(string json, bool wait, out RequestResultPair pair)
        {
            return Send(json, out pair);
        }

        public BaseResult MqttIFactoryIsGroupByILV(string json, bool wait, out RequestResultPair pair)
        {
            return Send(json, out pair);
        }

        public BaseResult MqttIFactoryTscGetSchedultPath(string json, string method, bool wait, out RequestResultPair pair)
        {
            return Send(json, out pair);
        }

        public BaseResult MqttIFactoryUploadStartWithDBF(string json, bool wait, out RequestResultPair pair)
        {
            return Send(json, out pair);
        }

        public BaseResult MqttIFactoryStfUploadStartWithDBF(string json, bool wait, out RequestResultPair pair)
        {
            return Send(json, out pair);
        }

        public BaseResult MqttIFactoryUploadWithDBF(string json, bool wait, out RequestResultPair pair)
        {
            return Send(json, out pair);
        }

        public BaseResult MqttIFactoryStfUploadWithDBF(string json, bool wait, out RequestResultPair pair)
        {
            return Send(json, out pair);
        }

        public BaseResult MqttIFactoryTscGetResult(string json, bool wait, out RequestResultPair pair)
        {
            return Send(json, out pair);
        }

        public BaseResult MqttIFactoryStfGetResult(string json, bool wait, out RequestResultPair pair)
        {
            return Send(json, out pair);
        }

        public BaseResult MqttIFactoryTscPressTemp(string json)
        {
            RequestResultPair pair;
            return Send(json, out pair);
        }

        private BaseResult Send(string json, out RequestResultPair pair)
        {
            BaseResult result = new BaseResult();
            if (!IsConnect)
            {
                result.code = NotConnectedCode;
                result.msg = string.Format("iFactory not connected ({0})", ConnectText);
            }
            pair = new RequestResultPair();
            return result;
        }
    }
}
