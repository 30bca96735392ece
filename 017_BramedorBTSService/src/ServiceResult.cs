/*
 * The base reply shape for service calls: a ResultCode status plus a message string.
 */
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    [DataContract()]
    public class ServiceResult
    {
        [DataMember()]
        public ResultCode Code { get; set; }

        [DataMember()]
        public string Message { get; set; }
    }
}
