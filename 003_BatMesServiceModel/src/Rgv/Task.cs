/*
 * Data contract for one Rgv task: an ID, an RgvTaskAction, a source and a destination Address, and
 * a tray code.
 */
using BatMes.Enums;
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace BatMes.Service.Model.Rgv
{
    /// <summary>
    /// Inside this namespace the name Task means this class rather than
    /// System.Threading.Tasks.Task, so code that imports both must qualify it.
    /// </summary>
    [DataContract]
    public class Task
    {
        [DataMember]
        public int TaskID { get; set; }
        /// <summary>
        /// 任务动作
        /// </summary>
        [DataMember]
        public RgvTaskAction Action { get; set; }
        /// <summary>
        /// 起始地址
        /// </summary>
        [DataMember]
        public Address FromAddress { get; set; }
        /// <summary>
        /// 目的地址
        /// </summary>
        [DataMember]
        public Address ToAddress { get; set; }
        [DataMember]
        public string TrayCode { get; set; }
        
    }
}
