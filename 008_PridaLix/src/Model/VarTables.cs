/*
 * Provides lookup and layout helpers for the step builder's variable and bus-signal tables.
 * SetVarID numbers user variables and functions from a word counter passed by reference.
 * WriteCustomVarInitValue writes their start values in the same list order. Bus signals start as
 * MsgPackS messages parsed from a .dbc file, convert between MsgSubPack and MsgSubPackT records,
 * and are grouped per message in MsgSubPackTAddS. TransSubMsgToSubPackTSNew then gives each signal
 * a word address from a counter. VarIDRefRegS records which register holds a variable and with
 * what value type while a step is turned into instructions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PridaLix
{
    internal static class CharsExt
    {
        public static string Str(char[] ch)
        {
            // Null gives the empty string; NUL characters are trimmed before whitespace, so
            // "Ab\0\0" and " Ab " both compare equal to "Ab".
            return ch == null ? "" : new string(ch).Trim('\0').Trim();
        }

        /// <summary>words one value of the type takes in the image</summary>
        public static uint Words(TagValueType eType)
        {
            // Rounds the byte size up to whole 4-byte words: 1 byte gives 1, 8 bytes give 2, 10
            // bytes give 3.
            return (uint)((Misc.gGetVarSizeByValueType(eType) + 3) / 4);
        }
    }

    /// <summary>
    /// 变量表: the built-in (certain) variables, the user variables and the user functions.
    /// User entries get their IDs from SetVarID: 0x04 in bits 24..31, the value type in bits
    /// 20..23 and the running word address below.
    /// </summary>
    public partial class ConstomVarS
    {
        public ConstomVar gGetConstomVarByID(uint dwVarID)
        {
            // Null list entries are skipped, and null comes back when no entry has the ID.
            return m_vcConstomVar.FirstOrDefault(v => v != null && v.m_dwVarID == dwVarID);
        }

        public ConstomVar gGetConstomVarByName(string strName)
        {
            string str = (strName ?? "").Trim('\0').Trim();
            // Both sides go through the same NUL and space trimming and compare case-sensitively;
            // when two entries share a name the first one wins.
            return m_vcConstomVar.FirstOrDefault(v => v != null && CharsExt.Str(v.m_vcchName) == str);
        }

        public uint gGetVarID(string strName)
        {
            ConstomVar v = gGetConstomVarByName(strName);
            // 0 means the name is unknown; it also comes back for an entry that SetVarID has not
            // numbered yet.
            return v == null ? 0 : v.m_dwVarID;
        }

        public bool gGetVarDataType(string strName, ref TagValueType eType)
        {
            ConstomVar v = gGetConstomVarByName(strName);
            // On an unknown name eType keeps the value the caller passed in and false comes back.
            if (v == null)
                return false;
            eType = v.m_btValueType;
            return true;
        }

        private static bool IsUserEntry(ConstomVar v)
        {
            // The entries SetVarID numbers: user variables, user functions and
            // eConstomType_ConstomerTransVir entries, plus reset-deleted entries only while their
            // ID is still 0.
            return v.m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar || v.m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun
                || v.m_btVarSrc == EnumConstomType.eConstomType_ConstomerTransVir
                || (v.m_btVarSrc == EnumConstomType.eConstomType_ConstomerResetDel && v.m_dwVarID == 0);
        }

        /// <summary>numbers the user variables and functions; a reset keeps the IDs they have</summary>
        public void SetVarID(ref uint dwGlbalIDNoMemIn, bool bResetStep)
        {
            // The counter is a word address, and each numbered entry takes as many words as its
            // type needs, so the next entry starts right after it. Example: counter 0x100 and an
            // 8-byte type put 0x100 into the ID and leave the counter at 0x102.
            foreach (ConstomVar v in m_vcConstomVar)
            {
                if (v == null || !IsUserEntry(v))
                    continue;
                // On a reset pass an entry that already has an ID keeps it and does not advance
                // the counter, so only new entries take fresh addresses.
                if (bResetStep && v.m_dwVarID != 0)
                    continue;
                // Only the low 20 bits of the counter fit into the ID, so an address of 0x100005
                // is stored as 0x00005.
                v.m_dwVarID = 0x04000000u | ((uint)v.m_btValueType << 20) | (dwGlbalIDNoMemIn & 0x000FFFFF);
                dwGlbalIDNoMemIn += CharsExt.Words(v.m_btValueType);
            }
        }

        /// <summary>
        /// writes the start values of the user variables in list order, each in the size of its
        /// type, and advances dwGlbalID by the words written
        /// </summary>
        public int WriteCustomVarInitValue(ref uint dwGlbalID, ref BinaryWriter w, bool bResetStep, ref string strError)
        {
            // The length is measured from the stream position, so the words added to dwGlbalID
            // count exactly the bytes this call wrote.
            long nStart = w.BaseStream.Position;
            foreach (ConstomVar v in m_vcConstomVar)
            {
                // Only user variables have start values; functions and the other entry kinds take
                // no space here.
                if (v == null || v.m_btVarSrc != EnumConstomType.eConstomType_ConstomerVar)
                    continue;
                switch (v.m_btValueType)
                {
                    // 8- and 16-bit values are padded with zero bytes to a full word so the value
                    // after them stays 4-byte aligned.
                    case TagValueType.eValue_u8: w.Write((byte)v.m_dValue); w.Write(new byte[3]); break;
                    case TagValueType.eValue_u16: w.Write((ushort)v.m_dValue); w.Write(new byte[2]); break;
                    case TagValueType.eValue_s16: w.Write((short)v.m_dValue); w.Write(new byte[2]); break;
                    case TagValueType.eValue_u32: case TagValueType.eValue_U: w.Write((uint)v.m_dValue); break;
                    case TagValueType.eValue_s32: case TagValueType.eValue_I: w.Write((int)v.m_dValue); break;
                    case TagValueType.eValue_u64: w.Write((ulong)v.m_dValue); break;
                    case TagValueType.eValue_double: case TagValueType.eValue_D: w.Write(v.m_dValue); break;
                    // Two words: the whole part, then the fraction in billionths; 12.25 writes 12
                    // and 250000000.
                    case TagValueType.eValue_u32u32:
                        w.Write((uint)v.m_dValue);
                        w.Write((uint)((v.m_dValue - Math.Floor(v.m_dValue)) * 1000000000.0));
                        break;
                    case TagValueType.eValue_sz16: case TagValueType.eValue_sz32: case TagValueType.eValue_sz64:
                        {
                            // Text kinds take the fixed size of their type and use the start text
                            // m_vcchExpStr, not m_dValue. That text is encoded with
                            // Encoding.Default, cut off when too long and zero-padded when short.
                            byte[] buf = new byte[Misc.gGetVarSizeByValueType(v.m_btValueType)];
                            byte[] txt = Encoding.Default.GetBytes(CharsExt.Str(v.m_vcchExpStr));
                            Array.Copy(txt, buf, Math.Min(txt.Length, buf.Length));
                            w.Write(buf);
                        }
                        break;
                    // Every other type is written as a 4-byte float.
                    default: w.Write((float)v.m_dValue); break;
                }
            }
            // Bytes written divided by 4 gives the words used; one u8 and one double write 4 + 8 =
            // 12 bytes and advance dwGlbalID by 3.
            int nLen = (int)(w.BaseStream.Position - nStart);
            dwGlbalID += (uint)(nLen / 4);
            return nLen;
        }
    }

    /// <summary>which register holds which variable while the instructions of a step are made</summary>
    public partial class VarIDRefRegS
    {
        public VarIDRegID GetVarIDRegIDByID(uint dwVarID)
        {
            // First entry for the ID, or null; nothing stops the list from holding several entries
            // for one ID.
            return m_vcIDRefReg.FirstOrDefault(r => r.dwVarID == dwVarID);
        }

        public void AddIDRefReg(VarIDRegID reg)
        {
            m_vcIDRefReg.Add(reg);
        }

        /// <summary>the register holding the variable, -1 when none does</summary>
        public int GetIDRefRegIndex(uint dwVarID)
        {
            VarIDRegID r = GetVarIDRegIDByID(dwVarID);
            return r == null ? -1 : r.dwRegID;
        }

        /// <summary>the value type the register holds; without an entry the type in the ID</summary>
        public TagValueType GetIDRefValueTypeByID(uint dwVarID)
        {
            VarIDRegID r = GetVarIDRegIDByID(dwVarID);
            // The type sits in bits 20..23 of the ID: 0x04312345 gives type value 3.
            return r == null ? (TagValueType)((dwVarID & 0x00F00000) >> 20) : r.btvalType;
        }

        public void SetIDRefValueTypeByID(uint dwVarID, TagValueType eType)
        {
            // Every entry with the ID is updated; when there is none nothing is recorded.
            foreach (VarIDRegID r in m_vcIDRefReg)
                if (r.dwVarID == dwVarID) r.btvalType = eType;
        }

        public void RemoveAtIDRef(uint dwVarID)
        {
            // Removes all entries for the ID, duplicates included.
            m_vcIDRefReg.RemoveAll(r => r.dwVarID == dwVarID);
        }
    }

    /// <summary>one message of the step's bus signals (the signals of one CAN ID)</summary>
    public partial class MsgSubPackTS
    {
        public uint gGetIDByName(string strName)
        {
            string str = (strName ?? "").Trim();
            // The trimmed name is compared to each signal's NUL-trimmed name; 0 comes back when
            // none matches.
            MsgSubPackT t = m_vcMsgSubPackT.FirstOrDefault(s => CharsExt.Str(s.m_vcchName) == str);
            return t == null ? 0 : t.m_dwVarID;
        }
    }

    public partial class MsgSubPackT
    {
        public MsgSubPackT()
        {
            // Name arrays start empty and the write buffers zeroed at 16 and 64 bytes, so the
            // Clone calls in MsgSubPack find no null arrays.
            m_vcchName = new char[0];
            m_vcchMsgName = new char[0];
            m_vcchUnitName = new char[0];
            m_vcchUniqueName = new char[0];
            m_vcSwitchName = new char[0];
            m_vcbtMsgWrite = new byte[16];
            m_vcbtFullMsgWrite = new byte[64];
        }

        public void Copy(MsgSubPackT src)
        {
            // Copies the fields of src into this object through NbtCodec.
            NbtCodec.CopyTo(src, this);
        }

        public int Encode(BinaryWriter w, byte btTrafMode, EnumVerSWJ eVer, ref string strError, bool bForName)
        {
            // Serialization goes through NbtCodec, and its byte count is returned.
            return NbtCodec.Encode(this, w);
        }

        public int Decode(BinaryReader r, TagBusType btTrafMode, EnumVerSWJ eVer, ref string strError, bool bForName)
        {
            return NbtCodec.Decode(this, r);
        }
    }

    /// <summary>the bus signals the user picked for the step file, by message</summary>
    public partial class MsgSubPackTAddS
    {
        public IEnumerable<MsgSubPackT> AllSignals()
        {
            // Walks the messages in list order and each message's signals in order, lazily, so the
            // lookups below stop at the first hit.
            foreach (MsgSubPackTS ts in m_vcMsgSubPackTAdds)
                foreach (MsgSubPackT t in ts.m_vcMsgSubPackT)
                    yield return t;
        }

        public MsgSubPackT gGetMsgSubPackTByID(uint dwVarID)
        {
            return AllSignals().FirstOrDefault(t => t.m_dwVarID == dwVarID);
        }

        public MsgSubPackT gGetMsgSubPackTByName(string strName)
        {
            string str = (strName ?? "").Trim();
            // A signal matches by its plain name or by its unique name, which LoadFromDBCFile
            // builds as message name, dot, signal name. When two messages hold the same plain
            // name, the first message wins.
            return AllSignals().FirstOrDefault(t => CharsExt.Str(t.m_vcchName) == str || CharsExt.Str(t.m_vcchUniqueName) == str);
        }

        /// <summary>a scaled signal is a float; an unscaled one its raw unsigned width</summary>
        public TagValueType gGetMsgDataTypeByName(string strName)
        {
            MsgSubPackT t = gGetMsgSubPackTByName(strName);
            // An unknown name also gives float.
            if (t == null || t.m_dFactor != 1.0 || t.m_dOffset != 0.0)
                return TagValueType.eValue_float;
            return t.m_dwBisData > 32 ? TagValueType.eValue_u64 : TagValueType.eValue_u32;
        }

        public void AddOneSubPackT(MsgSubPackT subPackT, TagBusType btMode)
        {
            // Signals are grouped by message ID, and a new ID opens a new group at the end of the
            // list.
            MsgSubPackTS ts = m_vcMsgSubPackTAdds.FirstOrDefault(m => m.m_dwMsgID == subPackT.m_dwMsgID);
            if (ts == null)
            {
                ts = new MsgSubPackTS();
                ts.m_dwMsgID = subPackT.m_dwMsgID;
                m_vcMsgSubPackTAdds.Add(ts);
            }
            // A signal of the same name in that message is replaced, and the new one goes to the
            // end of its group.
            ts.m_vcMsgSubPackT.RemoveAll(t => CharsExt.Str(t.m_vcchName) == CharsExt.Str(subPackT.m_vcchName));
            ts.m_vcMsgSubPackT.Add(subPackT);
        }

        public void CopyDeep(ref MsgSubPackTAddS dst)
        {
            // A null target is created first so NbtCodec has an object to fill.
            if (dst == null) dst = new MsgSubPackTAddS();
            NbtCodec.CopyTo(this, dst);
        }

        /// <summary>
        /// lays the picked signals out as the build's bus variables: each gets the ID 0x0B in
        /// bits 24..31, float in bits 20..23 and the running word address; the virtual switches
        /// follow as u32 values
        /// </summary>
        public void TransSubMsgToSubPackTSNew(ref MsgSubPackTS busSubPackTS, VirtualDBCSwitchVarS dBCVirSwitch, ref uint dwGlbalIDNoMemIn, TagBusType btMode)
        {
            if (busSubPackTS == null) busSubPackTS = new MsgSubPackTS();
            // The output list is cleared first, so a second call does not append the signals
            // twice.
            busSubPackTS.m_vcMsgSubPackT.Clear();
            // The picked signal objects themselves get the new IDs, and both lists share them.
            // Each signal takes one word: counter 0x200 with three signals gives 0x200 to 0x202,
            // and the first virtual switch then gets 0x203.
            foreach (MsgSubPackT t in AllSignals())
            {
                t.m_dwVarID = 0x0B000000u | ((uint)TagValueType.eValue_float << 20) | (dwGlbalIDNoMemIn & 0x000FFFFF);
                dwGlbalIDNoMemIn++;
                busSubPackTS.m_vcMsgSubPackT.Add(t);
            }
            if (dBCVirSwitch != null)
            {
                foreach (VirtualDBCSwitch sw in dBCVirSwitch.m_vcVirtualDBCSwitchS)
                {
                    // A switch keeps its ID in m_uValue and is typed u32.
                    sw.m_uValue = 0x0B000000u | ((uint)TagValueType.eValue_u32 << 20) | (dwGlbalIDNoMemIn & 0x000FFFFF);
                    sw.mVarType = TagValueType.eValue_u32;
                    dwGlbalIDNoMemIn++;
                }
            }
        }
    }

    /// <summary>one signal of a .dbc message as the DBC manager shows it</summary>
    public partial class MsgSubPack
    {
        public MsgSubPack()
        {
            m_vcchMsgName = new char[0];
            m_vcchName = new char[0];
            m_vcchUnitName = new char[0];
            m_vcchUniqueName = new char[0];
            m_vcSwitchName = new char[0];
            // The write buffer starts as the 4 zero bytes of int 0 and the factor as 1.0, so a new
            // signal is unscaled.
            m_vcbtWriteMsg = BitConverter.GetBytes(0);
            m_vcbtFullMsgWrite = new byte[64];
            m_dFactor = 1.0;
        }

        public void Copy(MsgSubPack src)
        {
            NbtCodec.CopyTo(src, this);
        }

        /// <summary>the same signal: same message ID, name, start bit and length</summary>
        public bool bIsSame(MsgSubPack other)
        {
            // Names compare after trimming; unit, factor and the remaining fields play no part.
            return other != null && m_dwMsgID == other.m_dwMsgID && CharsExt.Str(m_vcchName) == CharsExt.Str(other.m_vcchName)
                && m_dwStartBit == other.m_dwStartBit && m_dwBisCount == other.m_dwBisCount;
        }

        public void TransSubPackToPackT(ref MsgSubPackT t, TagBusType btMode)
        {
            // Arrays are cloned so the two records do not share buffers; the source arrays must
            // not be null.
            if (t == null) t = new MsgSubPackT();
            t.m_dwMsgID = m_dwMsgID;
            t.m_vcchName = (char[])m_vcchName.Clone();
            t.m_vcchMsgName = (char[])m_vcchMsgName.Clone();
            t.m_vcchUnitName = (char[])m_vcchUnitName.Clone();
            t.m_vcchUniqueName = (char[])m_vcchUniqueName.Clone();
            t.m_vcSwitchName = (char[])m_vcSwitchName.Clone();
            t.m_dFactor = m_dFactor;
            t.m_dOffset = m_dOffset;
            t.m_dMax = m_dMax;
            t.m_dMin = m_dMin;
            t.m_bIsSwitch = m_bIsSwitch;
            t.m_dwMultiPlexValue = m_dwMultiPlexValue;
            t.m_btShowType = m_btShowType;
            // The DBC value type travels in the reserved byte and the address in m_dwTrigerID;
            // ResverSubPackTToPack reads them back from the same places.
            t.m_btReserved = (byte)m_btDataType;
            // start bit in the low 16 bits, length above, byte order and address in the top byte
            t.m_dwBisData = (m_dwStartBit & 0xFFFF) | ((m_dwBisCount & 0xFF) << 16) | ((uint)m_btDataMode << 24);
            t.m_dwTrigerID = m_btAddress;
            t.m_vcbtMsgWrite = (byte[])m_vcbtWriteMsg.Clone();
            t.m_vcbtFullMsgWrite = (byte[])m_vcbtFullMsgWrite.Clone();
        }

        public void ResverSubPackTToPack(MsgSubPackT t, TagBusType btMode)
        {
            m_dwMsgID = t.m_dwMsgID;
            m_vcchName = (char[])t.m_vcchName.Clone();
            m_vcchMsgName = (char[])t.m_vcchMsgName.Clone();
            m_vcchUnitName = (char[])t.m_vcchUnitName.Clone();
            m_vcchUniqueName = (char[])t.m_vcchUniqueName.Clone();
            m_vcSwitchName = (char[])t.m_vcSwitchName.Clone();
            m_dFactor = t.m_dFactor;
            m_dOffset = t.m_dOffset;
            m_dMax = t.m_dMax;
            m_dMin = t.m_dMin;
            m_bIsSwitch = t.m_bIsSwitch;
            m_dwMultiPlexValue = t.m_dwMultiPlexValue;
            m_btShowType = t.m_btShowType;
            m_btDataType = (DBCValueType)t.m_btReserved;
            // Undoes the packing: 0x0108000C gives start bit 12, length 8 and mode 1.
            m_dwStartBit = t.m_dwBisData & 0xFFFF;
            m_dwBisCount = (t.m_dwBisData >> 16) & 0xFF;
            m_btDataMode = (byte)(t.m_dwBisData >> 24);
            // The byte count rounds the length up: 12 bits give 2 bytes.
            m_btMsgByteCount = (byte)((m_dwBisCount + 7) / 8);
            m_btAddress = (byte)t.m_dwTrigerID;
            m_vcbtWriteMsg = (byte[])t.m_vcbtMsgWrite.Clone();
            m_vcbtFullMsgWrite = (byte[])t.m_vcbtFullMsgWrite.Clone();
            // Each record read back this way is marked as watched.
            m_bWatch = true;
        }
    }

    /// <summary>the messages of a .dbc file</summary>
    public partial class MsgPackS
    {
        public void AddOneSubPack(MsgSubPack sub)
        {
            // A signal of an unknown message opens a new message named after the signal's message
            // name, with 8 data bytes.
            MsgPack pack = m_vcMsgPack.FirstOrDefault(p => p.m_dwMsgID == sub.m_dwMsgID);
            if (pack == null)
            {
                pack = new MsgPack();
                pack.m_dwMsgID = sub.m_dwMsgID;
                pack.m_vcchName = (char[])sub.m_vcchMsgName.Clone();
                pack.m_btDataByte = 8;
                m_vcMsgPack.Add(pack);
            }
            pack.m_vcMsgSubPack.Add(sub);
        }

        /// <summary>
        /// Matches BO_ &lt;id&gt; &lt;name&gt;: &lt;byte count&gt; &lt;sender&gt;.
        /// </summary>
        private static readonly Regex m_rexBO = new Regex(@"^BO_\s+(\d+)\s+(\w+)\s*:\s*(\d+)\s*(\w*)");
        /// <summary>
        /// Matches SG_ &lt;name&gt; [M|m&lt;n&gt;] :
        /// &lt;start&gt;|&lt;length&gt;@&lt;order&gt;&lt;sign&gt; (&lt;factor&gt;,&lt;offset&gt;)
        /// [&lt;min&gt;|&lt;max&gt;] "&lt;unit&gt;"; receivers after the unit are not read.
        /// </summary>
        private static readonly Regex m_rexSG = new Regex(
            @"^SG_\s+(\w+)\s*(M|m\d+)?\s*:\s*(\d+)\|(\d+)@([01])([+-])\s*\(\s*([-+0-9.eE]+)\s*,\s*([-+0-9.eE]+)\s*\)\s*\[\s*([-+0-9.eE]+)\s*\|\s*([-+0-9.eE]+)\s*\]\s*""([^""]*)""");

        /// <summary>
        /// reads the messages (BO_) and signals (SG_) of a .dbc file: start bit, length, byte
        /// order (1 Intel, 0 Motorola), sign, factor, offset, range and unit. A multiplexed signal
        /// (m&lt;n&gt;) keeps its multiplexer value. False when the file holds no message.
        /// </summary>
        public bool LoadFromDBCFile(ref string strFile)
        {
            if (!File.Exists(strFile))
                return false;
            // Earlier messages and attributes are dropped first, even when the file turns out to
            // hold no message.
            m_vcMsgPack.Clear();
            m_vcAttributePack.Clear();
            MsgPack current = null;
            foreach (string strRaw in File.ReadAllLines(strFile, Encoding.Default))
            {
                // Lines are trimmed, so indented SG_ lines match; every other kind of line is
                // skipped.
                string strLine = strRaw.Trim();
                Match m = m_rexBO.Match(strLine);
                if (m.Success)
                {
                    current = new MsgPack();
                    // Bit 31 marks an extended ID in .dbc files and is masked off: 2364540158
                    // (0x8CF004FE) becomes 0x0CF004FE.
                    current.m_dwMsgID = (uint)(ulong.Parse(m.Groups[1].Value) & 0x1FFFFFFF);
                    current.m_vcchName = m.Groups[2].Value.ToCharArray();
                    current.m_btDataByte = (byte)int.Parse(m.Groups[3].Value);
                    m_vcMsgPack.Add(current);
                    continue;
                }
                m = m_rexSG.Match(strLine);
                // A signal attaches to the most recent BO_ line; signal lines before the first
                // message are dropped.
                if (m.Success && current != null)
                {
                    MsgSubPack sub = new MsgSubPack();
                    sub.m_dwMsgID = current.m_dwMsgID;
                    sub.m_vcchMsgName = (char[])current.m_vcchName.Clone();
                    sub.m_vcchName = m.Groups[1].Value.ToCharArray();
                    sub.m_vcchUniqueName = (new string(current.m_vcchName) + "." + m.Groups[1].Value).ToCharArray();
                    string strMux = m.Groups[2].Value;
                    // M marks the multiplexer signal itself; m<n> marks a multiplexed signal and
                    // stores n.
                    if (strMux == "M")
                        sub.m_bHasSwitch = true;
                    else if (strMux.StartsWith("m"))
                    {
                        sub.m_bIsSwitch = true;
                        sub.m_dwMultiPlexValue = uint.Parse(strMux.Substring(1));
                    }
                    sub.m_dwStartBit = uint.Parse(m.Groups[3].Value);
                    sub.m_dwBisCount = uint.Parse(m.Groups[4].Value);
                    sub.m_btMsgByteCount = current.m_btDataByte;
                    // The stored order is the inverse of the file's: @1 becomes 0 and @0 becomes
                    // 1.
                    sub.m_btDataMode = (byte)(m.Groups[5].Value == "1" ? 0 : 1);
                    sub.m_btDataType = m.Groups[6].Value == "-" ? DBCValueType.eDBCValType_Signed : DBCValueType.eDBCValType_UnSigned;
                    // Numbers parse with the invariant culture, so "0.1" reads the same under any
                    // system locale. Text the pattern accepts but double.Parse rejects, such as
                    // "1.2.3", throws out of the method.
                    sub.m_dFactor = double.Parse(m.Groups[7].Value, CultureInfo.InvariantCulture);
                    sub.m_dOffset = double.Parse(m.Groups[8].Value, CultureInfo.InvariantCulture);
                    sub.m_dMin = double.Parse(m.Groups[9].Value, CultureInfo.InvariantCulture);
                    sub.m_dMax = double.Parse(m.Groups[10].Value, CultureInfo.InvariantCulture);
                    sub.m_vcchUnitName = m.Groups[11].Value.ToCharArray();
                    current.m_vcMsgSubPack.Add(sub);
                }
            }
            return m_vcMsgPack.Count > 0;
        }
    }

    public partial class MsgPack
    {
        public MsgPack()
        {
            m_vcchName = new char[0];
        }
    }

    public partial class ConstomVar
    {
        public ConstomVar()
        {
            m_vcchName = new char[0];
            m_vcchComment = new char[0];
            m_vcchExpStr = new char[0];
            m_vcchUnit = new char[0];
        }
    }

    /// <summary>the ranges of a unit: voltage and charge/discharge current full scale</summary>
    public partial class RangeInfo
    {
        public float fMaxVolt;
        public float fMaxCCurr;

        public float GetMaxVoltRange() { return fMaxVolt; }
        public float GetMaxCCurrRange() { return fMaxCCurr; }
    }
}
