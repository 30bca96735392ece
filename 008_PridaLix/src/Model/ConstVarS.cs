/*
 * Typed pools of constant values for the build. Each subclass fixes the value type, the number of
 * words one constant takes, and which SysVar field gets the value, while the base class collects,
 * numbers and looks up values. Values are collected first. Then each pool's Set method is called
 * with the same running address so that the pools lie one after another, and only after that do
 * lookups return non-zero IDs. A Set method renumbers from scratch, so calling it again from
 * another address changes every ID in that pool.
 */
using System;
using System.Collections.Generic;

namespace PridaLix
{
    /// <summary>
    /// Constant pools of the build. Add*ConstVarID collects a value once; Set*ConstVarID numbers
    /// the collected values from the running word address dwGlIDIn (one word for 32-bit values,
    /// two for 64-bit) and hands them to the constant section as SysVar entries; gGetIDByValue
    /// gives the ID of a collected value: 0x0C in bits 24..31, the value type in bits 20..23,
    /// the word address below. A value that was never collected has ID 0.
    /// </summary>
    public abstract class ConstVarPool<T>
    {
        /// <summary>
        /// m_vcValue keeps first-seen order, which decides the addresses; m_dictID stays empty
        /// until SetIDs runs.
        /// </summary>
        protected readonly List<T> m_vcValue = new List<T>();
        protected readonly Dictionary<T, uint> m_dictID = new Dictionary<T, uint>();

        protected abstract TagValueType ValueType { get; }
        protected abstract uint WordCount { get; }
        protected abstract void Fill(SysVar sysVar, T value);

        public int Count { get { return m_vcValue.Count; } }

        /// <summary>collects the value; gives its ID when the pool is already numbered, else 0</summary>
        protected uint AddValue(T value)
        {
            if (!m_vcValue.Contains(value))
                m_vcValue.Add(value);
            // A value added after numbering gets 0 until SetIDs runs again.
            return GetID(value);
        }

        protected uint GetID(T value)
        {
            uint dwID;
            return m_dictID.TryGetValue(value, out dwID) ? dwID : 0;
        }

        protected void SetIDs(ref uint dwGlIDIn, ref List<SysVar> vcSysVar)
        {
            // Old IDs are dropped first, so the current list is numbered from the given address.
            m_dictID.Clear();
            foreach (T value in m_vcValue)
            {
                // Only the low 20 bits of the address are kept. Address 0x10 gives 0x0C000000 |
                // type<<20 | 0x10, and address 0x100010 gives the same low part.
                uint dwID = 0x0C000000u | ((uint)ValueType << 20) | (dwGlIDIn & 0x000FFFFF);
                m_dictID[value] = dwID;
                SysVar sysVar = new SysVar();
                sysVar.m_dwVarID = dwID;
                sysVar.mVarType = ValueType;
                Fill(sysVar, value);
                vcSysVar.Add(sysVar);
                // Starting at 0 with three floats and then two doubles, the floats get addresses
                // 0, 1 and 2 and the doubles 3 and 5, leaving dwGlIDIn at 7.
                dwGlIDIn += WordCount;
            }
        }

        /// <summary>
        /// After Clear every lookup returns 0 until values are collected and numbered again.
        /// </summary>
        public void Clear()
        {
            m_vcValue.Clear();
            m_dictID.Clear();
        }
    }

    /// <summary>
    /// Float pool: one word per value, stored in m_fValue.
    /// </summary>
    public class FConstVarS : ConstVarPool<float>
    {
        protected override TagValueType ValueType { get { return TagValueType.eValue_float; } }
        protected override uint WordCount { get { return 1; } }
        protected override void Fill(SysVar sysVar, float value) { sysVar.m_fValue = value; }
        public uint AddFConstVarID(float fValue) { return AddValue(fValue); }
        public uint gGetIDByValue(float fValue) { return GetID(fValue); }
        public void SetFloatConstVarID(ref uint dwGlIDIn, ref List<SysVar> vcSysVar) { SetIDs(ref dwGlIDIn, ref vcSysVar); }
    }

    /// <summary>
    /// Kept apart from the uint pool, so int -1 and uint 0xFFFFFFFF are separate entries with their
    /// own IDs.
    /// </summary>
    public class IntConstVarS : ConstVarPool<int>
    {
        protected override TagValueType ValueType { get { return TagValueType.eValue_s32; } }
        protected override uint WordCount { get { return 1; } }
        protected override void Fill(SysVar sysVar, int value) { sysVar.m_nValue = value; }
        public uint AddIntConstVarID(int nValue) { return AddValue(nValue); }
        public uint gGetIDByValue(int nValue) { return GetID(nValue); }
        public void SetIntConstVarID(ref uint dwGlIDIn, ref List<SysVar> vcSysVar) { SetIDs(ref dwGlIDIn, ref vcSysVar); }
    }

    public class U32ConstVarS : ConstVarPool<uint>
    {
        protected override TagValueType ValueType { get { return TagValueType.eValue_u32; } }
        protected override uint WordCount { get { return 1; } }
        protected override void Fill(SysVar sysVar, uint value) { sysVar.m_uValue = value; }
        public uint AddU32ConstVarID(uint dwValue) { return AddValue(dwValue); }
        public uint gGetIDByValue(uint dwValue) { return GetID(dwValue); }
        public void SetU32ConstVarID(ref uint dwGlIDIn, ref List<SysVar> vcSysVar) { SetIDs(ref dwGlIDIn, ref vcSysVar); }
    }

    /// <summary>
    /// Unsigned 64-bit pool: two words per value, stored in m_u64Value.
    /// </summary>
    public class U64ConstVarS : ConstVarPool<ulong>
    {
        protected override TagValueType ValueType { get { return TagValueType.eValue_u64; } }
        protected override uint WordCount { get { return 2; } }
        protected override void Fill(SysVar sysVar, ulong value) { sysVar.m_u64Value = value; }
        public uint AddI64ConstVarID(ulong u64Value) { return AddValue(u64Value); }
        public uint gGetIDByValue(ulong u64Value) { return GetID(u64Value); }
        public void SetU64ConstVarID(ref uint dwGlIDIn, ref List<SysVar> vcSysVar) { SetIDs(ref dwGlIDIn, ref vcSysVar); }
    }

    /// <summary>
    /// Double pool: two words per value, stored in m_dValue.
    /// </summary>
    public class DConstVarS : ConstVarPool<double>
    {
        protected override TagValueType ValueType { get { return TagValueType.eValue_double; } }
        protected override uint WordCount { get { return 2; } }
        protected override void Fill(SysVar sysVar, double value) { sysVar.m_dValue = value; }
        public uint AddDConstVarID(double dValue) { return AddValue(dValue); }
        public uint gGetIDByValue(double dValue) { return GetID(dValue); }
        public void SetDConstVarID(ref uint dwGlIDIn, ref List<SysVar> vcSysVar) { SetIDs(ref dwGlIDIn, ref vcSysVar); }
    }

    /// <summary>a time as whole seconds and nanoseconds (or any whole/fraction pair)</summary>
    public class U32U32ConstVarS : ConstVarPool<ulong>
    {
        protected override TagValueType ValueType { get { return TagValueType.eValue_u32u32; } }
        protected override uint WordCount { get { return 2; } }
        protected override void Fill(SysVar sysVar, ulong value)
        {
            // The whole part is in the high 32 bits and the fraction in the low 32. (5, 250) is
            // packed as 0x00000005000000FA and unpacked back to 5 and 250.
            sysVar.m_U32U32S = (uint)(value >> 32);
            sysVar.m_U32U32NS = (uint)value;
        }
        public uint AddU32U32ConstVarID(uint dwWhole, uint dwFraction) { return AddValue(((ulong)dwWhole << 32) | dwFraction); }
        public uint gGetIDByValue(uint dwWhole, uint dwFraction) { return GetID(((ulong)dwWhole << 32) | dwFraction); }
        public void SetU32U32ConstVarID(ref uint dwGlIDIn, ref List<SysVar> vcSysVar) { SetIDs(ref dwGlIDIn, ref vcSysVar); }
    }

    /// <summary>one constant of the constant section</summary>
    public partial class SysVar
    {
        /// <summary>
        /// ID in the form built by SetIDs. Fill sets only the field for mVarType, and the other
        /// value fields stay zero.
        /// </summary>
        public uint m_dwVarID;
        public TagValueType mVarType;
        public uint m_uValue;
        public int m_nValue;
        public float m_fValue;
        public double m_dValue;
        public ulong m_u64Value;
        public uint m_U32U32S;
        public uint m_U32U32NS;
    }
}
