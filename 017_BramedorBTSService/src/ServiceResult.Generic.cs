/*
 * Extends the base service result with a typed Data payload.
 */
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    [DataContract()]
    public class ServiceResult<T> : ServiceResult
    {
        [DataMember()]
        public T Data { get; set; }
    }
}
