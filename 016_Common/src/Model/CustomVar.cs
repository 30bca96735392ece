/*
 * Describes a custom variable read from virtual auxiliary channel data at a given position, along
 * with the global signal numbers of its group. GetValue needs the caller's virtual aux list, and
 * SetListSignalGlobal unpacks the group's signal numbers from raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class CustomVar
    {
        public uint AuxID;
        public string Name;
        public uint DataPos;
        public string Unit;
        /// <summary>
        /// 自定义变量的值: 同号虚拟辅助通道数据里 DataPos 起的 32 位, 按 IEEE float 解读(同通道视图的显示); 没有该通道时为空
        /// </summary>
        public string GetValue(List<VirtualAuxChl> listVirtualAuxChl)
        {
            // The first virtual aux channel with a matching AuxID is used. A null list is treated
            // like no match.
            VirtualAuxChl vaux = listVirtualAuxChl == null ? null : listVirtualAuxChl.Find(p => p.AuxID == AuxID);
            if (vaux == null) return string.Empty;
            int raw = DBC.GetRawValue(vaux.ListData, (int)DataPos, (int)XClass.DataType.LENGTH_FLOAT);
            // The raw int's bits are reinterpreted, not converted: raw 0x3F800000 reads as 1.
            // GetBytes and ToSingle use the same machine byte order, so the round trip keeps the
            // bits. The text uses the current culture.
            return BitConverter.ToSingle(BitConverter.GetBytes(raw), 0).ToString();
        }
        public byte CusType;
        public uint GlobalVar;
        /// <summary>
        /// 组内信号的全局变量号: 每个4字节, 低字节在前(与 DBCEncodePlus.EncodeCustomVar 相对).
        /// 数据为空或长度不是4的倍数时返回false, ListSignalGlobal 不变
        /// </summary>
        public bool SetListSignalGlobal(byte[] btSignalGlobal)
        {
            // Rejected input leaves the existing list untouched.
            if (btSignalGlobal == null || btSignalGlobal.Length == 0 || btSignalGlobal.Length % 4 != 0)
                return false;
            List<uint> list = new List<uint>();
            for (int i = 0; i < btSignalGlobal.Length; i += 4)
                list.Add(BitConverter.ToUInt32(btSignalGlobal, i));
            // A new list replaces the old one, so earlier references to ListSignalGlobal keep the
            // previous values.
            ListSignalGlobal = list;
            return true;
        }
        public DbcJoin JoinInfo;
        /// <summary>自定义变量的全名(信号全名表里的名字)</summary>
        public string GetIfStr()
        {
            return Name;
        }
        public List<uint> ListSignalGlobal = new List<uint>();
        /// <summary>组内信号的全名</summary>
        public List<string> ListSignalStr = new List<string>();
    }
}
