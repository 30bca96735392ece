// Stand-in for Kel.IFactory.Mqtt.Client.RequestResultPair (customer iFactory MQTT SDK): a request and its reply.
namespace Kel.IFactory.Mqtt.Client
{
    /// <summary>
    /// A request and the reply to it (no member is read by the callers).
    /// </summary>
    public class RequestResultPair
    {
    }
}
