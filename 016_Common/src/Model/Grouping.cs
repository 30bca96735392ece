/*
 * Counts, names and resolves the signals that custom variables use. GetAllIfStr fixes the global
 * variable numbering: DBC signals by DBC, message and signal, then SMBUS bit registers by chip and
 * register, then this group's custom variables. GetAllSignalAndVarCount adds each DBC's and the
 * SMBUS's own counts to the custom variable count. SetJoinSignalInfo searches that same name space
 * and copies the decoding fields of the first match. SetSignalListCustomVar records on each DBC
 * signal the names of the custom variables that list it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Grouping
    {
        /// <summary>全部 DBC 信号个数</summary>
        public static int GetAllDbcSignalCount(List<DBC> listDbc)
        {
            // A null list gives 0, and an empty list also sums to 0. Each DBC supplies its own
            // count through GetAllCount.
            return listDbc == null ? 0 : listDbc.Sum(d => d.GetAllCount());
        }

        /// <summary>DBC 信号、SMBUS 信号与自定义变量的总数</summary>
        public static int GetAllSignalAndVarCount(List<DBC> listDbc, SMBUS smbus, Grouping group)
        {
            // Each null part adds 0. For example, two DBCs counting 10 and 5, no SMBUS and 3
            // custom variables give 18.
            return GetAllDbcSignalCount(listDbc) + (smbus == null ? 0 : smbus.GetAllCount()) + (group == null ? 0 : group.ListCusGroup.Count);
        }
        /// <summary>
        /// The order of these custom variables fixes the last global variable numbers in
        /// GetAllIfStr and the order in which their names are added to signals.
        /// </summary>
        public List<CustomVar> ListCusGroup = new List<CustomVar>();

        /// <summary>
        /// 是否还要(从数据库)解包 DBC/SMBUS: 两者都还没有内容时为true
        /// </summary>
        public static bool QueryDecodeDbcSmbus(List<DBC> listDbc, SMBUS smbus)
        {
            // The method returns false as soon as either side has content, so one loaded DBC with
            // no SMBUS gives false. A SMBUS whose chip list is null counts as empty.
            bool bNoDbc = listDbc == null || listDbc.Count == 0;
            bool bNoSmbus = smbus == null || smbus.listChip == null || smbus.listChip.Count == 0;
            return bNoDbc && bNoSmbus;
        }

        /// <summary>SMBUS 位寄存器的信号全名</summary>
        public static string GetIfStr(BitRegister bit)
        {
            // The name is the formatted DBC.Type.SMBUS value, an underscore, and then the bit
            // name. bit must not be null because its Name is read directly.
            return string.Format("{0}_{1}", DBC.Type.SMBUS, bit.Name);
        }

        /// <summary>
        /// 全部信号全名, 位置即全局变量号: 各 DBC 的信号(按 DBC、报文、信号的顺序), SMBUS 位寄存器, 再是 group 的自定义变量
        /// </summary>
        public static List<string> GetAllIfStr(List<DBC> listDbc, SMBUS smbus, Grouping group)
        {
            // A name's index in this list is its global variable number, so changing any loop
            // order here renumbers every later entry.
            List<string> list = new List<string>();
            if (listDbc != null)
            {
                foreach (DBC dbc in listDbc)
                {
                    // The prefix is computed once per DBC and shared by the full names of all its
                    // signals.
                    string prefix = dbc.GetPrefix();
                    foreach (DBCMessage msg in dbc.messages)
                        foreach (DBCSignal sig in msg.vSignals)
                            list.Add(sig.GetIfStr(prefix));
                }
            }
            // When smbus is given, its listChip must not be null, because it is enumerated
            // directly.
            if (smbus != null)
            {
                foreach (Chip chip in smbus.listChip)
                    foreach (Register reg in chip.listReg)
                        foreach (BitRegister bit in reg.listBit)
                            list.Add(GetIfStr(bit));
            }
            // Custom variables come last, so their numbers start right after the last SMBUS bit.
            if (group != null)
            {
                foreach (CustomVar cusVar in group.ListCusGroup)
                    list.Add(cusVar.GetIfStr());
            }
            return list;
        }

        /// <summary>
        /// 拼接变量引用的信号: 按信号全名在 DBC 信号、SMBUS 位寄存器里找, 把解析所需的信息(数据位置、长度、系数等)写入 joinSignal; 找不到时 joinSignal 不变
        /// </summary>
        public void SetJoinSignalInfo(string strIfName, List<DBC> listDbc, SMBUS smbus, DBCSignal joinSignal)
        {
            // An empty name or a null target returns at once and changes nothing.
            if (string.IsNullOrEmpty(strIfName) || joinSignal == null)
                return;
            if (listDbc != null)
            {
                foreach (DBC dbc in listDbc)
                {
                    string prefix = dbc.GetPrefix();
                    foreach (DBCMessage msg in dbc.messages)
                    {
                        // DBCs, messages and signals are searched in list order and the first
                        // match wins, so when names are duplicated the earliest signal is copied.
                        DBCSignal sig = msg.vSignals.Find(p => p.GetIfStr(prefix) == strIfName);
                        if (sig != null)
                        {
                            // joinSignal's own ListCustomVar is not touched, and the copy ends the
                            // search by returning.
                            joinSignal.strName = sig.strName;
                            joinSignal.strComment = sig.strComment;
                            joinSignal.Unit = sig.Unit;
                            joinSignal.AuxID = sig.AuxID;
                            joinSignal.DataPos = sig.DataPos;
                            joinSignal.iStartBit = sig.iStartBit;
                            joinSignal.iLength = sig.iLength;
                            joinSignal.dFactor = sig.dFactor;
                            joinSignal.dOffset = sig.dOffset;
                            joinSignal.IsSigned = sig.IsSigned;
                            joinSignal.DataType = sig.DataType;
                            joinSignal.DataFormat = sig.DataFormat;
                            joinSignal.GlobalVariable = sig.GlobalVariable;
                            return;
                        }
                    }
                }
            }
            // The SMBUS is searched only when no DBC signal matched, since a DBC match returns
            // early.
            if (smbus != null)
            {
                foreach (Chip chip in smbus.listChip)
                    foreach (Register reg in chip.listReg)
                        foreach (BitRegister bit in reg.listBit)
                        {
                            if (GetIfStr(bit) == strIfName)
                            {
                                // No start bit, sign, data type or global variable is copied from
                                // an SMBUS bit, so those fields in joinSignal keep their earlier
                                // values. The numeric bit fields are cast to the signal's uint and
                                // byte types.
                                joinSignal.strName = bit.Name;
                                joinSignal.strComment = bit.Comment;
                                joinSignal.Unit = bit.Unit;
                                joinSignal.AuxID = (uint)bit.AuxID;
                                joinSignal.DataPos = (uint)bit.DataPos;
                                joinSignal.iLength = (uint)bit.Length;
                                joinSignal.dFactor = bit.dFactor;
                                joinSignal.dOffset = bit.dOffset;
                                joinSignal.DataFormat = (byte)bit.nFormat;
                                return;
                            }
                        }
            }
        }

        /// <summary>
        /// 记下每个 DBC 信号被哪些自定义变量引用(DBCSignal.ListCustomVar), 按各组 ListSignalStr 里的信号全名对应;
        /// bClear 时先清掉原来的记录. SMBUS 位寄存器不记
        /// </summary>
        public void SetSignalListCustomVar(List<DBC> listDbc, SMBUS smbus, bool bClear)
        {
            // A null DBC list leaves every signal unchanged, even when bClear is set.
            if (listDbc == null)
                return;
            foreach (DBC dbc in listDbc)
            {
                string prefix = dbc.GetPrefix();
                foreach (DBCMessage msg in dbc.messages)
                {
                    foreach (DBCSignal sig in msg.vSignals)
                    {
                        // Each signal is cleared just before it is refilled. With bClear false,
                        // names from earlier calls stay and new ones are appended.
                        if (bClear)
                            sig.ListCustomVar.Clear();
                        string strIfName = sig.GetIfStr(prefix);
                        foreach (CustomVar cusVar in ListCusGroup)
                        {
                            // Each name is added to a signal at most once. Because the check is on
                            // Name, two custom variables that share a name are recorded only once.
                            if (cusVar.ListSignalStr.Contains(strIfName) && !sig.ListCustomVar.Contains(cusVar.Name))
                                sig.ListCustomVar.Add(cusVar.Name);
                        }
                    }
                }
            }
        }
    }
}
