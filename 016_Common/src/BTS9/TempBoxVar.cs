/*
 * Models the fields of temperature-box messages. TempBoxVar says how one field is sized, encoded
 * and scaled, and TempBoxSendReceiveSegment places a variable in a send or receive layout. A
 * segment keeps a variable reference that XmlSerializer does not write, so a persisted config
 * carries only the ID.
 */
using System.Xml.Serialization;
using static BTS9.TempBoxEnum;

namespace BTS9
{
    /// <summary>
    /// 温箱协议的一个变量(消息中的一个字段): 种类、长度、编码、换算(值 = 原始值 * K + B)、默认值、关联的温箱数据和温区
    /// </summary>
    public class TempBoxVar
    {
        public ushort VarID { get; set; }
        public string VarName { get; set; } = string.Empty;
        public TempBoxVarType VarType { get; set; }
        /// <summary>字节数</summary>
        public byte VarLen { get; set; }
        public TempBoxValueType ValueType { get; set; }
        /// <summary>变长变量(varint)的长度来源</summary>
        public TempBoxVarLenType LenType { get; set; }
        /// <summary>
        /// The default of 1, with BOffset at 0, leaves a raw value unchanged when no scaling is
        /// set: raw 25 gives 25 * 1 + 0 = 25.
        /// </summary>
        public float KFactor { get; set; } = 1;
        public float BOffset { get; set; }
        public string DefaultValue { get; set; } = string.Empty;
        public TempBoxVarBindType BindVarType { get; set; }
        /// <summary>温区号(0: 不分温区)</summary>
        public byte AreaID { get; set; }

        /// <summary>温区号(变量表的温区列; 同 AreaID)</summary>
        [XmlIgnore]
        public byte TempArea
        {
            get { return AreaID; }
            set { AreaID = value; }
        }

        public override string ToString()
        {
            return VarName;
        }
    }

    /// <summary>
    /// 消息收发格式的一段: 一个变量及其长度(0 时长度取 LenVarID 的变量值); 校验变量的校验范围为第 Bgn 到第 End 段
    /// </summary>
    public class TempBoxSendReceiveSegment
    {
        /// <summary>变量(存盘时只存 VarID, 读入后按 VarID 找回)</summary>
        [XmlIgnore]
        public TempBoxVar Var { get; set; }

        public ushort VarID
        {
            // While Var is set, its VarID wins, so a later change of ID on the variable also shows
            // in the segment. Before linking, such as right after deserialization, the stored
            // _varID is returned.
            get { return Var == null ? _varID : Var.VarID; }
            set { _varID = value; }
        }
        private ushort _varID;

        public ushort VarLen { get; set; }
        public ushort LenVarID { get; set; }
        public byte Bgn { get; set; }
        public byte End { get; set; }
    }
}
