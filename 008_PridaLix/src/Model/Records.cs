/*
 * Supplies constructors, encoding, sizing, cloning and bit helpers for the njob record classes,
 * which are partial classes whose fields are declared elsewhere. Most Encode, Decode,
 * getEncodeSize and clone methods hand the whole object to NbtCodec. TestInfo adds a 4-byte head
 * with a back-patched length, and StepLineTips writes its fixed 32-byte layout by hand.
 * Constructors allocate arrays at fixed sizes so the fields start non-null. StepInfoT and
 * ProfessialProtectParam pick fields by reflection, using field-name prefixes or field types, so
 * renaming or retyping a field changes what they touch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PridaLix
{
    // Encode/Decode of the njob records go through NbtCodec (fields in declaration order); the
    // sizes the callers compare come from the same codec.

    public partial class TestInfo
    {
        /// <summary>
        /// Each text field starts as a zero-filled array of a fixed length (64 or 256 bytes) rather
        /// than null.
        /// </summary>
        public TestInfo()
        {
            szBatch = new byte[64];
            szBatteryModel = new byte[64];
            szStepName = new byte[64];
            szCreator = new byte[64];
            szFileName = new byte[256];
            szDesc = new byte[256];
        }

        /// <summary>
        /// a 4-byte head (a type word, then the length of the whole block, which WriteTestInfo
        /// patches in after encoding) and the fields
        /// </summary>
        public int Encode(BinaryWriter w, ref string strError)
        {
            // The start position is kept for two reasons: to measure the block length, and to find
            // the placeholder length word again, which sits 2 bytes after the start.
            long nStart = w.BaseStream.Position;
            w.Write((ushort)0x0090);
            // The length is still unknown here, so a zero placeholder is written; it is
            // overwritten once the fields have been encoded.
            w.Write((ushort)0);
            NbtCodec.Encode(this, w);
            // The length counts the 4 head bytes as well. If the codec writes 600 bytes, nLen is
            // 604.
            int nLen = (int)(w.BaseStream.Position - nStart);
            long nEnd = w.BaseStream.Position;
            // Encode patches the length word itself by seeking back to it. The Seek offset is an
            // int, so the block must start below the 2 GB mark of the stream.
            w.Seek((int)nStart + 2, SeekOrigin.Begin);
            w.Write((ushort)nLen);
            // Returns to the end of the block so that later writes append after it instead of
            // overwriting the fields.
            w.Seek((int)nEnd, SeekOrigin.Begin);
            return nLen;
        }

        public int Decode(BinaryReader r, ref string strError)
        {
            // The type word is skipped without being checked; only the stored length is compared.
            long nStart = r.BaseStream.Position;
            r.ReadUInt16();
            ushort wLen = r.ReadUInt16();
            NbtCodec.Decode(this, r);
            int nLen = (int)(r.BaseStream.Position - nStart);
            // The comparison covers the 4 head bytes too, matching how Encode measures. A mismatch
            // leaves the fields already decoded and the stream positioned after them, then reports
            // 0.
            if (nLen != wLen)
            {
                strError = "TestInfo length " + wLen + " read as " + nLen;
                return 0;
            }
            return nLen;
        }

        /// <summary>the spec capacity and the material quality may not be negative</summary>
        public bool IsValid(ref string strError)
        {
            // Zero is accepted. A NaN value also passes, because both comparisons are false for
            // NaN.
            if (fSpecCap < 0 || fMaterialQuality < 0)
            {
                strError = multLangMng.GetLangStr(EnumLangID.BuildTest_GetStepInfoFail);
                return false;
            }
            return true;
        }
    }

    public partial class StepComAssistData
    {
        /// <summary>
        /// strError is never set by these one-line wrappers; the result is whatever NbtCodec
        /// returns.
        /// </summary>
        public int Encode(BinaryWriter w, ref string strError) { return NbtCodec.Encode(this, w); }
        public int Decode(BinaryReader r, ref string strError) { return NbtCodec.Decode(this, r); }
    }

    /// <summary>
    /// one 32-byte entry of the step table: step number, type, 2 pad bytes, the start and size
    /// of the step's block, its code entry, its assignment entry, two reserved words and the CRC
    /// of the block (the build patches the start in place, 4 bytes into the entry)
    /// </summary>
    public class StepLineTips
    {
        public byte btStepID;
        public byte btStepType;
        public uint dwStepStartPos;
        public uint dwStepSize;
        public uint dwStepCode;
        public uint dwAssignValue;
        public uint dwReserved;
        public uint dwReserved2;
        public uint dwCRC;

        /// <summary>
        /// The layout is two bytes, a 2-byte pad and seven uints: 1+1+2+7×4 = 32 bytes. The return
        /// value is that constant, not a measured length.
        /// </summary>
        public int Encode(BinaryWriter w, ref string strError)
        {
            w.Write(btStepID);
            w.Write(btStepType);
            w.Write((ushort)0);
            // dwStepStartPos sits 4 bytes into the entry, which is the offset that is patched in
            // place.
            w.Write(dwStepStartPos);
            w.Write(dwStepSize);
            w.Write(dwStepCode);
            w.Write(dwAssignValue);
            w.Write(dwReserved);
            w.Write(dwReserved2);
            w.Write(dwCRC);
            return 32;
        }

        public int Decode(BinaryReader r, ref string strError)
        {
            btStepID = r.ReadByte();
            btStepType = r.ReadByte();
            // The pad word is read and discarded; its value is not checked.
            r.ReadUInt16();
            dwStepStartPos = r.ReadUInt32();
            dwStepSize = r.ReadUInt32();
            dwStepCode = r.ReadUInt32();
            dwAssignValue = r.ReadUInt32();
            dwReserved = r.ReadUInt32();
            dwReserved2 = r.ReadUInt32();
            dwCRC = r.ReadUInt32();
            return 32;
        }
    }

    public partial class DBCFilePros
    {
        public DBCFilePros()
        {
            // The path starts as an empty array, so code reading it does not meet null.
            chDBCFilePath = new char[0];
        }
        public int Encode(BinaryWriter w, ref string strError) { return NbtCodec.Encode(this, w); }
        public int Decode(BinaryReader r, ref string strError) { return NbtCodec.Decode(this, r); }
    }

    public partial class SIMFile
    {
        public int Encode(BinaryWriter w, ref string strError) { return NbtCodec.Encode(this, w); }
        public int Decode(BinaryReader r, ref string strError) { return NbtCodec.Decode(this, r); }
    }

    public partial class RecordDetailStSave
    {
        public int Encode(BinaryWriter w, ref string strError) { return NbtCodec.Encode(this, w); }
        public int Decode(BinaryReader r, ref string strError) { return NbtCodec.Decode(this, r); }
        /// <summary>
        /// The size is computed by the same codec that encodes, so it agrees with the bytes Encode
        /// writes for this object.
        /// </summary>
        public uint getEncodeSize() { return (uint)NbtCodec.Size(this); }
    }

    public partial class NGParam
    {
        public int Encode(BinaryWriter w, ref string strError) { return NbtCodec.Encode(this, w); }
    }

    public partial class StopCondParamDemo
    {
        public int Encode(BinaryWriter w, ref string strError) { return NbtCodec.Encode(this, w); }
        /// <summary>
        /// eVer is not used: every version is decoded with the same field layout.
        /// </summary>
        public int Decode(BinaryReader r, EnumVerSWJ eVer, ref string strError) { return NbtCodec.Decode(this, r); }
        public uint getEncodeSize() { return (uint)NbtCodec.Size(this); }
    }

    public partial class WavyS_Excode
    {
        /// <summary>
        /// Three Wavy entries are created up front, so every slot holds an object.
        /// </summary>
        public WavyS_Excode()
        {
            mWavy = new Wavy[3];
            for (int i = 0; i < mWavy.Length; i++)
                mWavy[i] = new Wavy();
        }
        public int Encode(BinaryWriter w, ref string strError) { return NbtCodec.Encode(this, w); }
        public int Decode(BinaryReader r, ref string strError) { return NbtCodec.Decode(this, r); }
        public uint getEncodeSize() { return (uint)NbtCodec.Size(this); }
    }

    public partial class st_DCRPrm
    {
        public st_DCRPrm() { }
        /// <summary>
        /// The int argument is ignored; this gives the same object as the parameterless
        /// constructor.
        /// </summary>
        public st_DCRPrm(int n) { }
    }

    public partial class st_DCRPrm_ExCode
    {
        public st_DCRPrm_ExCode() { }
        public st_DCRPrm_ExCode(int n) { }
        /// <summary>nDevType is the device type (129: BTS9); the layout is the same for all</summary>
        public int Encode(int nDevType, BinaryWriter w, ref string strError) { return NbtCodec.Encode(this, w); }
        /// <summary>
        /// nDevType is not passed on, so all device types decode alike.
        /// </summary>
        public int Decode(int nDevType, BinaryReader r, ref string strError) { return NbtCodec.Decode(this, r); }
        public uint getEncodeSize() { return (uint)NbtCodec.Size(this); }
    }

    public partial class st_PulsePrm
    {
        /// <summary>
        /// The default capacity is 16 profiles.
        /// </summary>
        public st_PulsePrm() : this(16) { }
        /// <summary>
        /// Every slot gets its own PulseProfile. A negative nMaxPulse makes the array allocation
        /// throw.
        /// </summary>
        public st_PulsePrm(int nMaxPulse)
        {
            pulseProfile = new PulseProfile[nMaxPulse];
            for (int i = 0; i < nMaxPulse; i++)
                pulseProfile[i] = new PulseProfile();
        }
    }

    /// <summary>the pulse table as the device reads it: the profiles with their value IDs</summary>
    public partial class st_PulsePrmExCode
    {
        public uint dwPulseCount;
        public PulseProfile[] pulseProfile;

        public st_PulsePrmExCode() : this(16) { }
        public st_PulsePrmExCode(int nMaxPulse)
        {
            pulseProfile = new PulseProfile[nMaxPulse];
            for (int i = 0; i < nMaxPulse; i++)
                pulseProfile[i] = new PulseProfile();
        }

        public void PulseToExCode(st_PulsePrm stPulse, ref FConstVarS fConstVarS)
        {
            // The count is capped at this table's capacity. For example, a source count of 20 with
            // 16 slots gives dwPulseCount 16.
            dwPulseCount = Math.Min(stPulse.dwPulseCount, (uint)pulseProfile.Length);
            // The loop is also bounded by the source array. If the source says 10 but holds only 8
            // profiles, dwPulseCount stays 10 while only slots 0..7 are overwritten. Profiles are
            // copied into the existing objects, not replaced.
            for (int i = 0; i < dwPulseCount && i < stPulse.pulseProfile.Length; i++)
                NbtCodec.CopyTo(stPulse.pulseProfile[i], pulseProfile[i]);
        }

        public int Encode(BinaryWriter w) { return NbtCodec.Encode(this, w); }
        public int Decode(BinaryReader r) { return NbtCodec.Decode(this, r); }
        public uint getEncodeSize() { return (uint)NbtCodec.Size(this); }
    }

    public partial class StopCondParamDemoS
    {
        public StopCondParamDemoS()
        {
            // All 16 slots start null until conditions are stored in them.
            m_vcStopCondParamDemo = new StopCondParamDemo[StopCondParamS.MAX_STOP_COND];
        }
    }

    public partial class ExcuteCodeSDemoS
    {
        public ExcuteCodeSDemoS()
        {
            m_vcExcuteCodeSDemo = new ExcuteCodeS[StopCondParamS.MAX_STOP_COND];
        }
    }

    /// <summary>the stop conditions of a step, by slot; an empty slot is null</summary>
    public partial class StopCondParamS
    {
        /// <summary>
        /// This capacity also sizes the demo arrays of StopCondParamDemoS and ExcuteCodeSDemoS.
        /// </summary>
        public const int MAX_STOP_COND = 16;

        public StopCondParamS()
        {
            m_vcStopCondParam = new StopCondParam[MAX_STOP_COND];
        }

        /// <summary>puts the condition into the first empty slot from nIndex on</summary>
        public bool Add(StopCondParam stopCond, int nIndex)
        {
            // A negative nIndex is treated as 0, and an index past the end returns false at once.
            // For example, with slots 0..2 filled and nIndex 1, the condition lands in slot 3.
            // Occupied slots are never overwritten. Passing null returns true but leaves the slot
            // empty.
            for (int i = Math.Max(0, nIndex); i < m_vcStopCondParam.Length; i++)
            {
                if (m_vcStopCondParam[i] == null)
                {
                    m_vcStopCondParam[i] = stopCond;
                    return true;
                }
            }
            return false;
        }
    }

    public partial class StepInfoT
    {
        /// <summary>bit n set: control parameter n is in use</summary>
        public uint dwCtrlPrmBits;
        /// <summary>bit n set: stop condition slot n is in use</summary>
        public uint dwStopCondPrmBits;

        /// <summary>a protection or recording limit that is not set (ucDefaultStepStyleWindow.fDefaultValue)</summary>
        public const double NOT_SET = -99999d;

        /// <summary>a new step has no protection and no recording limit</summary>
        public StepInfoT()
        {
            btCycleStackID = new byte[4];
            vcSimFileName = new byte[256];
            // GetFields returns public fields. Only double fields whose names start with dPrt or
            // dRcr get NOT_SET, so a renamed limit field silently keeps 0 instead.
            foreach (System.Reflection.FieldInfo f in typeof(StepInfoT).GetFields())
            {
                if (f.FieldType == typeof(double) && (f.Name.StartsWith("dPrt") || f.Name.StartsWith("dRcr")))
                    f.SetValue(this, NOT_SET);
            }
        }

        /// <summary>
        /// The range check matters because C# masks a uint shift count to 5 bits: without it, 1u
        /// &lt;&lt; 32 equals 1u and bit 32 would read bit 0.
        /// </summary>
        public bool IsEnableCtrlPrmBit(int nBit) { return nBit >= 0 && nBit < 32 && (dwCtrlPrmBits & (1u << nBit)) != 0; }
        public void ClearCtrlPrmBit() { dwCtrlPrmBits = 0; }
        public void SetCtrlPrmBit(int nBit, bool bSet)
        {
            // Out-of-range bits are ignored rather than wrapping onto a low bit.
            if (nBit < 0 || nBit >= 32) return;
            if (bSet) dwCtrlPrmBits |= 1u << nBit; else dwCtrlPrmBits &= ~(1u << nBit);
        }
        public bool IsEnableStopCondPrmBit(int nBit) { return nBit >= 0 && nBit < 32 && (dwStopCondPrmBits & (1u << nBit)) != 0; }
        public void SetStopCondPrmBit(int nBit, bool bSet)
        {
            if (nBit < 0 || nBit >= 32) return;
            if (bSet) dwStopCondPrmBits |= 1u << nBit; else dwStopCondPrmBits &= ~(1u << nBit);
        }

        public void DeepCloneBySelf(ref StepInfoT dst)
        {
            // A null dst becomes a new StepInfoT, so its NOT_SET defaults exist before CopyTo
            // overwrites them. The caller receives the new instance through ref.
            if (dst == null) dst = new StepInfoT();
            NbtCodec.CopyTo(this, dst);
        }

        /// <summary>copies the protection limits (voltage, current, capacity, energy, temperature, recording) to dst</summary>
        public void CopyStepPrtParam(ref StepInfoT dst)
        {
            // Fields are selected by name prefix (boPrt, dPrt, dwPrt, boRcr, dRcr, dwRcr),
            // whatever their type. dst must not be null, because setting an instance field on null
            // throws. A reference-typed field with one of these prefixes would end up shared,
            // since SetValue copies the reference.
            foreach (System.Reflection.FieldInfo f in typeof(StepInfoT).GetFields())
            {
                if (f.Name.StartsWith("boPrt") || f.Name.StartsWith("dPrt") || f.Name.StartsWith("dwPrt")
                    || f.Name.StartsWith("boRcr") || f.Name.StartsWith("dRcr") || f.Name.StartsWith("dwRcr"))
                    f.SetValue(dst, f.GetValue(this));
            }
            // The professional parameters are copied into a fresh object, so dst does not share
            // this instance's mProfPrtParam. The object dst held before is replaced, not modified.
            ProfessialProtectParam prt = new ProfessialProtectParam();
            NbtCodec.CopyTo(mProfPrtParam, prt);
            dst.mProfPrtParam = prt;
        }

        /// <summary>
        /// the usual comparison of a stop condition: a charge step stops when voltage or
        /// capacity rises to the value and the current falls to it; a discharge step the other way
        /// round for voltage; time, cycle counts and the rest stop at "greater or equal"
        /// </summary>
        public EnumCndStep_Operator GetEndCondOperator(EnumStepType eStep, EnumUnitType eCond)
        {
            // Voltage depends on direction: a discharge cut-off at 2.5 V gives CMP_LESS_EQUEL
            // (stop at ≤ 2.5), while a charge to 4.2 V gives CMP_LARGE_EQUEL. Current and power
            // use ≤ for every step type, eUnit_None and eUnit_Invld give CMP_Invld, and every
            // other unit gives ≥.
            switch (eCond)
            {
                case EnumUnitType.eUnit_Volt:
                    return Misc.IsDChgStep(eStep) ? EnumCndStep_Operator.CMP_LESS_EQUEL : EnumCndStep_Operator.CMP_LARGE_EQUEL;
                case EnumUnitType.eUnit_Curr:
                case EnumUnitType.eUnit_Power:
                    return EnumCndStep_Operator.CMP_LESS_EQUEL;
                case EnumUnitType.eUnit_None:
                case EnumUnitType.eUnit_Invld:
                    return EnumCndStep_Operator.CMP_Invld;
                default:
                    return EnumCndStep_Operator.CMP_LARGE_EQUEL;
            }
        }
    }

    public partial class ProfessialProtectParam
    {
        /// <summary>each bias/speed table holds three values (lower, upper, bias), as WriteVoltageWavyProfParam reads them</summary>
        public ProfessialProtectParam()
        {
            // Every public double[] field, including any added later, gets three zeroed values.
            // Fields of other types are left untouched.
            foreach (System.Reflection.FieldInfo f in typeof(ProfessialProtectParam).GetFields())
            {
                if (f.FieldType == typeof(double[]))
                    f.SetValue(this, new double[3]);
            }
        }
    }

    public partial class ITEM_VALUE_SINGLE
    {
        public ITEM_VALUE_SINGLE() { }
        public ITEM_VALUE_SINGLE(int n) { }
        public void DeepCloneBySelf(ref ITEM_VALUE_SINGLE dst)
        {
            // An existing dst is filled in place; only a null dst is replaced by a new object.
            if (dst == null) dst = new ITEM_VALUE_SINGLE();
            NbtCodec.CopyTo(this, dst);
        }
    }

    public partial class CYCLE_LAYER_DATA
    {
        public CYCLE_LAYER_DATA() : this(0) { }
        public CYCLE_LAYER_DATA(int n)
        {
            // The cycle stack always has four entries, whatever n is.
            cycStack = new uint[4];
        }
    }

    public partial class VarIDRegID
    {
        public VarIDRegID() { }
        /// <summary>
        /// Only this constructor sets dwRegID to -1; the parameterless one leaves it 0.
        /// </summary>
        public VarIDRegID(int n) { dwRegID = -1; }
    }

    public partial class NGParameterSt
    {
        public NGParameterSt CopyClone() { return NbtCodec.Clone(this); }
    }

    public partial class SetSMBSt
    {
        /// <summary>
        /// CopyClone always returns a new object, while Clone(ref) reuses a non-null dst and fills
        /// it in place.
        /// </summary>
        public SetSMBSt CopyClone() { return NbtCodec.Clone(this); }
        public void Clone(ref SetSMBSt dst)
        {
            if (dst == null) dst = new SetSMBSt();
            NbtCodec.CopyTo(this, dst);
        }
    }

    public partial class RecordDataStS
    {
        /// <summary>
        /// The list must already exist; duplicates are not checked.
        /// </summary>
        public void AddRecordDataSt(RecordDataSt item) { m_vcRecordDataSt.Add(item); }
    }

    public partial class VirtualDBCSwitchVarS
    {
        /// <summary>
        /// The list must already exist; duplicates are not checked.
        /// </summary>
        public void AddOneVirSwitch(VirtualDBCSwitch sw) { m_vcVirtualDBCSwitchS.Add(sw); }
    }

    public partial class InterMediateVarS
    {
        public InterMediateVarS()
        {
            // The 64 slots match the 64 members of EnumeInterMediateVarType. They start null.
            m_vcInterMediateVars = new Var[64];
        }
    }

    public partial class StepInfoTS
    {
        public StepInfoTS() : this(0) { }
        /// <summary>
        /// n is ignored. The int overload casts to uint only to reach this constructor, so a
        /// negative count has no effect.
        /// </summary>
        public StepInfoTS(uint n)
        {
            chDBCFileFullPath = new char[0];
        }
        public StepInfoTS(int n) : this((uint)n) { }

        /// <summary>the whole step set (steps, variables, record/real-time fields, NG and SMB settings, DBC)</summary>
        public int Encode(BinaryWriter w, bool bResetStep, ref string strError)
        {
            // bResetStep is not used. Any exception from the codec becomes strError and a return
            // of 0, and bytes written before the failure stay in the stream.
            try
            {
                return NbtCodec.Encode(this, w);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return 0;
            }
        }

        public int Decode(BinaryReader r, ref string strError)
        {
            try
            {
                // On failure the object may be left partly filled with decoded values.
                return NbtCodec.Decode(this, r);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return 0;
            }
        }

        public void DeepCloneBySelf(ref StepInfoTS dst)
        {
            // A null dst is replaced by a new StepInfoTS; otherwise it is overwritten in place.
            if (dst == null) dst = new StepInfoTS(0);
            NbtCodec.CopyTo(this, dst);
        }
    }

    /// <summary>
    /// the .temp form of a step set: the steps with the parameter-name table they index, so a
    /// half-built step list can be stored before the build
    /// </summary>
    public partial class UnStepInfoTS
    {
        /// <summary>
        /// Each instance owns its own StepInfoTS, which TransToUnStepInfoTS fills by copying.
        /// </summary>
        public StepInfoTS m_StepInfoTS = new StepInfoTS(0);

        public UnStepInfoTS() : this(0) { }
        public UnStepInfoTS(int n)
        {
            chDBCFileFullPath = new char[0];
        }

        public void TransToUnStepInfoTS(StepInfoTS stepInfos)
        {
            NbtCodec.CopyTo(stepInfos, m_StepInfoTS);
            // The path array is cloned, so later edits to either path do not affect the other. A
            // null source path becomes empty.
            chDBCFileFullPath = stepInfos.chDBCFileFullPath == null ? new char[0] : (char[])stepInfos.chDBCFileFullPath.Clone();
            m_StDBCFilePros = NbtCodec.Clone(stepInfos.m_StDBCFilePros);
        }

        public void TransUnToStepInfoTS(ref StepInfoTS stepInfos)
        {
            // The copy runs in the other direction, into the caller's object. Here the path array
            // is assigned, not cloned, so both objects then share it.
            NbtCodec.CopyTo(m_StepInfoTS, stepInfos);
            stepInfos.chDBCFileFullPath = chDBCFileFullPath;
            // When no DBC properties are held, stepInfos keeps the value it has after the CopyTo.
            // Otherwise it takes this instance's object by reference.
            if (m_StDBCFilePros != null)
                stepInfos.m_StDBCFilePros = m_StDBCFilePros;
        }

        public int Encode(BinaryWriter w, ref string strError)
        {
            // Errors are reported the same way as in StepInfoTS: the message goes to strError and
            // 0 is returned.
            try { return NbtCodec.Encode(this, w); }
            catch (Exception ex) { strError = ex.Message; return 0; }
        }

        public int Decode(BinaryReader r, ref string strError)
        {
            try { return NbtCodec.Decode(this, r); }
            catch (Exception ex) { strError = ex.Message; return 0; }
        }
    }
}
