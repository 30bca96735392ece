// Stand-in for Kel.IFactory.Mqtt.Client.MqttJsonHelper (customer iFactory MQTT SDK): JSON helpers for iFactory requests and replies.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Kel.IFactory.Mqtt.Client
{
    public static class MqttJsonHelper
    {
        /// <summary>
        /// Text of field <paramref name="field"/> inside the reply's field <paramref name="dataField"/>
        /// (e.g. data.Result); empty when the reply, the data or the field is missing.
        /// </summary>
        public static string MqttGetFieldContent(BaseResult result, string dataField, string field)
        {
            JObject data = GetData(result, dataField) as JObject;
            if (data == null || data[field] == null)
            {
                return string.Empty;
            }
            return data[field].ToString();
        }

        /// <summary>
        /// For a reply whose data is a list of objects, maps each object's <paramref name="keyField"/>
        /// to its <paramref name="valueField"/> (first occurrence wins).
        /// </summary>
        public static Dictionary<string, string> MqttGetDataFieldContents(BaseResult result, string keyField, string valueField)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            JArray items = GetData(result, "data") as JArray;
            if (items == null)
            {
                return dict;
            }
            foreach (JToken item in items)
            {
                JObject obj = item as JObject;
                if (obj == null || obj[keyField] == null)
                {
                    continue;
                }
                string key = obj[keyField].ToString();
                if (!dict.ContainsKey(key))
                {
                    dict.Add(key, obj[valueField] == null ? string.Empty : obj[valueField].ToString());
                }
            }
            return dict;
        }

        /// <summary>
        /// Request body asking the results of the given cells: [{"CellName":..,"TestType":..}, ...].
        /// </summary>
        public static string MqttGetJsonParameterByBarcode(List<string> listBarcode, string testType)
        {
            JArray items = new JArray();
            foreach (string barcode in listBarcode)
            {
                items.Add(new JObject { { "CellName", barcode }, { "TestType", testType } });
            }
            return items.ToString(Formatting.None);
        }

        private static JToken GetData(BaseResult result, string dataField)
        {
            if (result == null)
            {
                return null;
            }
            JObject reply = JObject.FromObject(result);
            JToken data = reply[dataField];
            if (data != null && data.Type == JTokenType.String)
            {
                string text = data.ToString();
                if (string.IsNullOrWhiteSpace(text))
                {
                    return null;
                }
                try
                {
                    data = JToken.Parse(text);
                }
                catch (JsonReaderException)
                {
                    return null;
                }
            }
            return data;
        }
    }
}
