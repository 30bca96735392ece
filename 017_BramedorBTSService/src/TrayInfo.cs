/*
 * A tray record that pairs a tray code with a dictionary from an Int32 key to a battery code
 * string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    [DataContract()]
    public class TrayInfo
    {
        /// <summary>
        /// 工装编码
        /// </summary>
        [DataMember()]
        public String TrayCode { get; set; }

        /// <summary>
        /// 电池信息
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, String> Batteries { get; set; }
    }
}
