/*
 * One sampled data point within a step: current, voltage, capacity, energy, temperature and
 * pressure as decimals, plus a DateTime STime and a decimal DTime.
 */
using System;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.TELLETIA
{
    [DataContract]
    public class SampleResult
    {
        /// <summary>
        /// No data member sets Order, so DataContractSerializer writes them alphabetically, from
        /// Capacity first to Voltage last, not in declaration order.
        /// </summary>
        [DataMember]
        public decimal Current { get; set; }

        [DataMember]
        public decimal Voltage { get; set; }

        [DataMember]
        public decimal Capacity { get; set; }

        [DataMember]
        public decimal Energy { get; set; }

        [DataMember]
        public DateTime STime { get; set; }

        [DataMember]
        public decimal DTime { get; set; }

        [DataMember]
        public decimal Temp { get; set; }

        [DataMember]
        public decimal Pressure { get; set; }
    }
}
