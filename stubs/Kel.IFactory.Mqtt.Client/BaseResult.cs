// Stand-in for Kel.IFactory.Mqtt.Client.BaseResult (customer iFactory MQTT SDK): the reply of an iFactory request.
namespace Kel.IFactory.Mqtt.Client
{
    /// <summary>
    /// Reply of an iFactory request: code 0 means success, msg the server's text, data the payload
    /// (a JSON text or object).
    /// </summary>
    public class BaseResult
    {
        public int code { get; set; }

        public string msg { get; set; }

        public object data { get; set; }

        public bool IsSuccess
        {
            get { return code == 0; }
        }

        public override string ToString()
        {
            return string.Format("code:{0},msg:{1},data:{2}", code, msg, data);
        }
    }
}
