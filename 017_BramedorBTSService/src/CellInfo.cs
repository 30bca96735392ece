/*
 * A data contract that carries one cell's temperature as a decimal. It is marked for both binary
 * and DataContract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    [Serializable]
    [DataContract]
    public class CellInfo
    {
        /// <summary>
        /// 温度
        /// </summary>
        [DataMember()]
        public Decimal Temp { get; set; }
    }
}
