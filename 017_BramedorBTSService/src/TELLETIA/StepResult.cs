/*
 * Result of one test step: its StepNo, CyclicTime and Status text, and a list of SampleResult
 * points kept in the order sent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.TELLETIA
{
    [DataContract]
    public class StepResult
    {
        [DataMember]
        public int StepNo { get; set; }

        [DataMember]
        public int CyclicTime { get; set; }

        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// The property has the same name as its element type; inside List&lt;&gt;, C# still
        /// resolves SampleResult to the type.
        /// </summary>
        [DataMember]
        public List<SampleResult> SampleResult { get; set; }
    }
}
