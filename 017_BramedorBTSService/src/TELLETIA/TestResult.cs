/*
 * Full TELLETIA test outcome for one cell: start and over times, schedule, test name, MiPackageNo,
 * test type, and channel results in an int-keyed dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.TELLETIA
{
    [DataContract]
    public class TestResult
    {
        [DataMember]
        public string Cell { get; set; }

        /// <summary>
        /// No IsRequired is set, so a missing StartTime or OverTime deserializes as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime StartTime { get; set; }

        [DataMember]
        public DateTime OverTime { get; set; }

        [DataMember]
        public string Schedule { get; set; }

        [DataMember]
        public string TestName { get; set; }

        [DataMember]
        public string MiPackageNo { get; set; }

        [DataMember]
        public string TestType { get; set; }

        /// <summary>
        /// A Dictionary holds one entry per key, so a channel number cannot appear twice; keys have
        /// no range check here.
        /// </summary>
        [DataMember]
        public Dictionary<int, ChannelResult> ChannelResult { get; set; }
    }
}
