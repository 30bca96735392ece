/*
 * Data contract that locates a box by PdNo and by row, column and layer. It also carries the box's
 * device type, status, fire-lock and disabled flags, and a tray code. Task uses it for both its
 * source and its destination.
 */
using BatMes.Enums;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Rgv
{
    [DataContract]
    public class Address
    {
        /// <summary>
        /// 箱子码
        /// </summary>
        [DataMember]
        public string PdNo { get; set; }
        /// <summary>
        /// 行
        /// </summary>
        [DataMember]
        public int Row { get; set; }
        /// <summary>
        /// 列
        /// </summary>
        [DataMember]
        public int Col { get; set; }
        /// <summary>
        /// 层
        /// </summary>
        [DataMember]
        public int Layer { get; set; }
        [DataMember]
        public DeviceType DeviceType { get; set; }
        /// <summary>
        /// 箱子的状态
        /// </summary>
        [DataMember]
        public PdNoStatus Status { get; set; }
        /// <summary>
        /// Both flags read as false when they are absent, because false is the default for bool.
        /// </summary>
        [DataMember]
        public bool IsLockFire { get; set; }
        [DataMember]
        public bool IsDisable { get; set; }

        /// <summary>
        /// This tray code is separate from PdNo, which holds the box code.
        /// </summary>
        [DataMember]
        public string TrayCode { get; set; }
    }
}
