/*
 * Converts an editor-side step list into its execution form, one StepInfoExcute per StepInfoT and
 * in the same order. Each step's control values become pairs of slot ID and variable ID,
 * custom-variable expressions are compiled into execute codes, and stop conditions are turned into
 * condition records. Named parameters are resolved by index through mainForm.m_vcParamNameS, and
 * literal values are turned into IDs through mainForm's constant pools, which every step shares.
 * Any compile error or stop-condition type mismatch shows a message box and returns false at once,
 * leaving the steps already appended in stepInfoExcutes. The auto-update custom variables are
 * compiled on the first step that is neither stop nor pause, and that same list is then attached
 * to all later such steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Returns true only when every step converts. bUpdateID decides only whether the resolved
        /// variable IDs for the control, voltage and param1 fields are written back into st; the
        /// init and ending step IDs are written into st whatever bUpdateID says. Steps are appended
        /// to stepInfoExcutes and it is never cleared here, so the caller decides whether it starts
        /// empty.
        /// </summary>
        private bool TransStepTToExcute(ref StepInfoTS stepInfoTs, ref StepInfoExcuteS stepInfoExcutes, bool bUpdateID)
        {
            int iStepNum = stepInfoTs.m_vcStep.Count();
            // Fields flagged by a boCtl...ValType flag hold an index into this list rather than a
            // literal value. An index at or beyond the list's count is taken as a variable ID that
            // is already resolved.
            List<ParamName> PrmNameArray = mainForm.m_vcParamNameS;
            // This list is built at most once per call and handed to every step that is neither
            // stop nor pause. HasConverConstomVarValue records that it has been filled, so later
            // steps skip the rebuild.
            ExcuteCodeSList ConstomCodeSList = new ExcuteCodeSList();
            bool HasConverConstomVarValue = false;

            for (int i = 0; i < iStepNum; i++)
            {
                // VarID and tagValueType are scratch values reset for each step. Every section
                // below assigns VarID before storing it in an entry, so no section reads a value
                // left over from another.
                uint VarID = 0;
                TagValueType tagValueType = TagValueType.eValue_u8;
                StepInfoT st = stepInfoTs.m_vcStep[i];
                StepInfoExcute ste = new StepInfoExcute();
                // The step ID is copied as is, and the type is narrowed to a byte; all later
                // branching compares against that byte, not against st.btStepType.
                ste.dwStepID = st.dwStepID;
                ste.btStepType = (byte)st.btStepType;

                // 步次控制参数
                if (st.boCtlParamValType)
                {
                    // The cast to int is used only after the ulong comparison passes. Comparing as
                    // ulong keeps a dwCtlParam above int's range from being read as a negative
                    // index.
                    int index = (int)st.dwCtlParam;
                    if ((ulong)st.dwCtlParam < (ulong)PrmNameArray.Count())
                    {
                        VarID = gGetVarIDByParamName(PrmNameArray[index]);
                        // The written-back value is the variable's own ID, taken before any float
                        // transform below, so st then holds an ID rather than an index.
                        if (bUpdateID)
                        {
                            st.dwCtlParam = VarID;
                        }
                        tagValueType = gGetVarDataTypeByParamName(PrmNameArray[index]);
                        // If the named variable is not float, the entry points at the ID of a
                        // float-typed virtual transform of it instead. For example, an integer
                        // variable yields the transform's ID here, while st keeps the original
                        // variable's ID.
                        if (tagValueType != TagValueType.eValue_float)
                        {
                            VarID = gGetVirTransVarIDByParamName(PrmNameArray[index], TagValueType.eValue_float);
                        }
                    }
                    else
                    {
                        // An out-of-range value is used directly as a variable ID. Trace.Assert
                        // reports it, but the conversion carries on with the raw value.
                        VarID = st.dwCtlParam;
                        Trace.Assert(false, "出现变量ID");
                    }
                    IDRefValueID cctrl = new IDRefValueID();
                    // The slot depends on the step type, and for the four current types also on
                    // control bits 5 and 6, tested in that order. For example, a stChgCurrVolt
                    // step with both bits set gets 0x06000001, because bit 5 is tested first; with
                    // neither bit set it gets 0x06000000.
                    if (ste.btStepType == (byte)EnumStepType.stChgCurr || ste.btStepType == (byte)EnumStepType.stDChgCurr || ste.btStepType == (byte)EnumStepType.stChgCurrVolt || ste.btStepType == (byte)EnumStepType.stDChgCurrVolt)
                    {
                        if (st.IsEnableCtrlPrmBit(5))
                        {
                            cctrl.dwValID = 0x06000001;
                        }
                        else if (st.IsEnableCtrlPrmBit(6))
                        {
                            cctrl.dwValID = 0x06000002;
                        }
                        else
                        {
                            cctrl.dwValID = 0x06000000;
                        }
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stChgRes || ste.btStepType == (byte)EnumStepType.stDChgRes)
                    {
                        cctrl.dwValID = 0x06000005;
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stChgVolt || ste.btStepType == (byte)EnumStepType.stDChgVolt)
                    {
                        cctrl.dwValID = 0x06000003;
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stChgPower || ste.btStepType == (byte)EnumStepType.stDChgPower)
                    {
                        // The power types and the power-with-voltage types share slot 0x06000004
                        // for the control parameter.
                        cctrl.dwValID = 0x06000004;
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stChgPowerVolt || ste.btStepType == (byte)EnumStepType.stDChgPowerVolt)
                    {
                        cctrl.dwValID = 0x06000004;
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stConstom)
                    {

                        // For stConstom the bits are tested in the order 8, 5, 6, 1, 7, and the
                        // first set bit picks the slot. For example, bits 6 and 1 both set give
                        // 0x06000002.
                        if (st.IsEnableCtrlPrmBit(8))
                        {
                            cctrl.dwValID = 0x06000000;
                        }
                        else if (st.IsEnableCtrlPrmBit(5))
                        {
                            cctrl.dwValID = 0x06000001;
                        }
                        else if (st.IsEnableCtrlPrmBit(6))
                        {
                            cctrl.dwValID = 0x06000002;
                        }
                        else if (st.IsEnableCtrlPrmBit(1))
                        {
                            cctrl.dwValID = 0x06000003;
                        }
                        else if (st.IsEnableCtrlPrmBit(7))
                        {
                            cctrl.dwValID = 0x06000004;
                        }
                    }
                    else
                    {
                        // Every step type not listed above, stCycle included, uses 0x06000000 on
                        // this variable path.
                        cctrl.dwValID = 0x06000000;
                    }

                    // Entries are appended, so their order in m_hIDRefValueIDs follows the order
                    // of the sections in this loop: control, voltage, param1, default maximum,
                    // cycle layer, current range, then whatever TransStepTPrtParam adds.
                    cctrl.dwValueID = VarID;
                    ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                }
                else if (st.dCtlParamValue != 0)
                {
                    // This path is reached only when the value is not a variable and is nonzero; a
                    // literal 0 adds no entry at all. A nonzero value is looked up in a constant
                    // pool, and the returned ID is stored, with the same slot choice as the
                    // variable path.
                    IDRefValueID cctrl = new IDRefValueID();
                    if (ste.btStepType == (byte)EnumStepType.stChgCurr || ste.btStepType == (byte)EnumStepType.stDChgCurr || ste.btStepType == (byte)EnumStepType.stChgCurrVolt || ste.btStepType == (byte)EnumStepType.stDChgCurrVolt)
                    {
                        if (st.IsEnableCtrlPrmBit(5))
                        {
                            cctrl.dwValID = 0x06000001;
                        }
                        else if (st.IsEnableCtrlPrmBit(6))
                        {
                            cctrl.dwValID = 0x06000002;
                        }
                        else
                        {
                            cctrl.dwValID = 0x06000000;
                        }
                        // The double is narrowed to float before the lookup, so the constant used
                        // is the float rounding of the step value, for example 2.5 becomes 2.5f.
                        VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlParamValue);
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stChgRes || ste.btStepType == (byte)EnumStepType.stDChgRes)
                    {
                        cctrl.dwValID = 0x06000005;
                        VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlParamValue);
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stChgVolt || ste.btStepType == (byte)EnumStepType.stDChgVolt)
                    {
                        cctrl.dwValID = 0x06000003;
                        VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlParamValue);
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stChgPower || ste.btStepType == (byte)EnumStepType.stDChgPower)
                    {
                        cctrl.dwValID = 0x06000004;
                        VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlParamValue);
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stChgPowerVolt || ste.btStepType == (byte)EnumStepType.stDChgPowerVolt)
                    {
                        cctrl.dwValID = 0x06000004;
                        VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlParamValue);
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stConstom)
                    {

                        // Same bit order as the variable path (8, 5, 6, 1, 7). When none of these
                        // bits is set, this literal path falls back to 0x06000000.
                        if (st.IsEnableCtrlPrmBit(8))
                        {
                            cctrl.dwValID = 0x06000000;
                        }
                        else if (st.IsEnableCtrlPrmBit(5))
                        {
                            cctrl.dwValID = 0x06000001;
                        }
                        else if (st.IsEnableCtrlPrmBit(6))
                        {
                            cctrl.dwValID = 0x06000002;
                        }
                        else if (st.IsEnableCtrlPrmBit(1))
                        {
                            cctrl.dwValID = 0x06000003;
                        }
                        else if (st.IsEnableCtrlPrmBit(7))
                        {
                            cctrl.dwValID = 0x06000004;
                        }
                        else
                        {
                            cctrl.dwValID = 0x06000000;
                        }
                        VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlParamValue);
                    }
                    else if (ste.btStepType == (byte)EnumStepType.stCycle)
                    {
                        // Cycle steps use their own slot and the u32 pool. The cast to uint drops
                        // the fraction, so a value of 3.7 stores the constant 3.
                        cctrl.dwValID = 0x06000008;
                        VarID = mainForm.m_U32ConstVarS.gGetIDByValue((uint)st.dCtlParamValue);
                    }
                    else
                    {
                        cctrl.dwValID = 0x06000000;
                        VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlParamValue);
                    }
                    cctrl.dwValueID = VarID;
                    ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                }

                // 步次控制参数电压
                if (st.boCtlVoltValType)
                {
                    // tagValueType is reset so the type found for the control parameter does not
                    // carry into this section.
                    tagValueType = TagValueType.eValue_u8;
                    int index = (int)st.dwCtlVolt;
                    if ((ulong)st.dwCtlVolt < (ulong)PrmNameArray.Count())
                    {
                        VarID = gGetVarIDByParamName(PrmNameArray[index]);
                        if (bUpdateID)
                        {
                            st.dwCtlVolt = VarID;
                        }
                        tagValueType = gGetVarDataTypeByParamName(PrmNameArray[index]);
                        // Cycle steps need a u32 source and every other type needs a float one. A
                        // variable of any other type is swapped for a virtual transform of the
                        // required type; for example, a float variable on a cycle step yields the
                        // u32 transform's ID.
                        if (ste.btStepType != (Byte)EnumStepType.stCycle)
                        {
                            if (tagValueType != TagValueType.eValue_float)
                            {
                                VarID = gGetVirTransVarIDByParamName(PrmNameArray[index], TagValueType.eValue_float);
                            }
                        }
                        else//循环步次执行次数的变量类型为u32
                        {
                            if (tagValueType != TagValueType.eValue_u32)
                            {
                                VarID = gGetVirTransVarIDByParamName(PrmNameArray[index], TagValueType.eValue_u32);
                            }
                        }

                    }
                    else
                    {
                        VarID = st.dwCtlVolt;
                        Trace.Assert(false, "出现变量ID");
                    }
                    // Only the four voltage-bearing current and power types, stCycle and stConstom
                    // add an entry. For any other type the field is still resolved, and written
                    // back under bUpdateID, but nothing is appended.
                    if (ste.btStepType == (Byte)EnumStepType.stChgCurrVolt || ste.btStepType == (Byte)EnumStepType.stDChgCurrVolt || ste.btStepType == (Byte)EnumStepType.stChgPowerVolt || ste.btStepType == (Byte)EnumStepType.stDChgPowerVolt)
                    {
                        IDRefValueID cctrl = new IDRefValueID();
                        cctrl.dwValueID = VarID;
                        cctrl.dwValID = 0x06000003;
                        ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                    }
                    else if (ste.btStepType == (Byte)EnumStepType.stCycle)
                    {
                        IDRefValueID cctrl = new IDRefValueID();
                        cctrl.dwValueID = VarID;
                        cctrl.dwValID = 0x06000009;
                        ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                    }
                    else if (ste.btStepType == (Byte)EnumStepType.stConstom)
                    {
                        IDRefValueID cctrl = new IDRefValueID();
                        cctrl.dwValueID = VarID;
                        cctrl.dwValID = 0x06000003;
                        ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                    }


                }
                else if (st.dCtlVoltValue != 0)
                {
                    // Same type filter as the variable path; a zero literal adds nothing, and
                    // other step types ignore the value.
                    if (ste.btStepType == (Byte)EnumStepType.stChgCurrVolt || ste.btStepType == (Byte)EnumStepType.stDChgCurrVolt || ste.btStepType == (Byte)EnumStepType.stChgPowerVolt || ste.btStepType == (Byte)EnumStepType.stDChgPowerVolt)
                    {
                        IDRefValueID cctrl = new IDRefValueID();
                        cctrl.dwValID = 0x06000003;
                        VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlVoltValue);
                        cctrl.dwValueID = VarID;
                        ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                    }
                    else if (ste.btStepType == (Byte)EnumStepType.stCycle)
                    {
                        IDRefValueID cctrl = new IDRefValueID();
                        cctrl.dwValID = 0x06000009;
                        // The u32 lookup truncates, so a literal 5.9 becomes 5.
                        VarID = mainForm.m_U32ConstVarS.gGetIDByValue((uint)st.dCtlVoltValue);
                        cctrl.dwValueID = VarID;
                        ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                    }
                    else if (ste.btStepType == (Byte)EnumStepType.stConstom)
                    {
                        IDRefValueID cctrl = new IDRefValueID();
                        VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlVoltValue);
                        cctrl.dwValueID = VarID;
                        cctrl.dwValID = 0x06000003;
                        ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                    }
                }

                // 步次控制参数1
                if (st.boCtlParam1ValType)
                {
                    // Param1 always fills slot 0x06000004 whatever the step type, with the same
                    // index check, write-back and float-transform rule as the control parameter.
                    tagValueType = TagValueType.eValue_u8;
                    int index = (int)st.dwCtlParam1;
                    if ((ulong)st.dwCtlParam1 < (ulong)PrmNameArray.Count())
                    {
                        VarID = gGetVarIDByParamName(PrmNameArray[index]);
                        if (bUpdateID)
                        {
                            st.dwCtlParam1 = VarID;
                        }
                        tagValueType = gGetVarDataTypeByParamName(PrmNameArray[index]);
                        if (tagValueType != TagValueType.eValue_float)
                        {
                            VarID = gGetVirTransVarIDByParamName(PrmNameArray[index], TagValueType.eValue_float);
                        }
                    }
                    else
                    {
                        VarID = st.dwCtlParam1;
                        Trace.Assert(false, "出现变量ID");
                    }
                    IDRefValueID cctrl = new IDRefValueID();
                    cctrl.dwValID = 0x06000004;
                    cctrl.dwValueID = VarID;
                    ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                }
                else if (st.dCtlParam1Value != 0)
                {
                    // A nonzero literal param1 is narrowed to float and stored through the float
                    // pool; zero adds nothing.
                    VarID = mainForm.m_FConstVarS.gGetIDByValue((float)st.dCtlParam1Value);
                    IDRefValueID cctrl = new IDRefValueID();
                    cctrl.dwValID = 0x06000004;
                    cctrl.dwValueID = VarID;
                    ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                }

                //充电步次默认最大充电电压
                if (ste.btStepType == (Byte)EnumStepType.stChgCurr || ste.btStepType == (Byte)EnumStepType.stChgPower || ste.btStepType == (Byte)EnumStepType.stChgRes)
                {
                    // The test-level fChgMaxValue takes priority over the fStepChgMaxVolt member,
                    // and neither adds an entry unless it is positive. For example, fChgMaxValue 0
                    // with fStepChgMaxVolt 4.2 stores the constant 4.2 under 0x06000003.
                    if (stepInfoTs.m_DBTestInfoExpand.fChgMaxValue > 0)
                    {
                        IDRefValueID cctrl = new IDRefValueID();
                        cctrl.dwValID = 0x06000003;
                        VarID = mainForm.m_FConstVarS.gGetIDByValue(stepInfoTs.m_DBTestInfoExpand.fChgMaxValue);
                        cctrl.dwValueID = VarID;
                        ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                    }
                    else if (fStepChgMaxVolt > 0)
                    {
                        IDRefValueID cctrl = new IDRefValueID();
                        cctrl.dwValID = 0x06000003;
                        VarID = mainForm.m_FConstVarS.gGetIDByValue(fStepChgMaxVolt);
                        cctrl.dwValueID = VarID;
                        ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cctrl);
                    }
                }

                // 步次循环层数
                uint btCycleLayer = 0;
                // This entry is added for every step, even when the converted layer is 0, because
                // the u32 pool is always asked for an ID.
                btCycleLayer = ConvertByteCycle(st.btCycleStackID);
                IDRefValueID cyc = new IDRefValueID();
                VarID = mainForm.m_U32ConstVarS.gGetIDByValue(btCycleLayer);
                cyc.dwValueID = VarID;
                cyc.dwValID = 0x0600000A;
                ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cyc);

                // 步次电流范围
                VarID = mainForm.m_U32ConstVarS.gGetIDByValue(st.dwStepCurrMode);
                // The current-range mode is also stored for every step, through the u32 pool,
                // under 0x06000007.
                IDRefValueID cyRange = new IDRefValueID();
                cyRange.dwValID = 0x06000007;
                cyRange.dwValueID = VarID;
                ste.m_hIDRefValueIDs.m_vcIDRefValueID.Add(cyRange);

                // Runs after the cycle-layer and current-range entries are appended, so anything
                // it adds comes after them.
                TransStepTPrtParam(ref st, ref ste);

                // 步次初始化条件
                if (st.boInitStep)
                {
                    // An index within range is replaced by the variable's ID. VarID is uint, so
                    // the test against 0 only catches a lookup that gave 0, and that case switches
                    // the init step off. An out-of-range dwInitStepID is kept and treated as an ID
                    // below.
                    int index = (int)st.dwInitStepID;
                    if ((ulong)st.dwInitStepID < (ulong)PrmNameArray.Count())
                    {
                        VarID = gGetVarIDByParamName(PrmNameArray[index]);
                        if (VarID <= 0)
                        {
                            st.boInitStep = false;
                            st.dwInitStepID = 0;
                        }
                        else
                        {
                            st.dwInitStepID = VarID;
                        }
                    }
                }

                // The flag is tested again because the block above may have cleared it.
                if (st.boInitStep)
                {
                    ConstomVar newConstomVar = null;
                    ExcuteCodeS ConstomCodeS = new ExcuteCodeS();
                    ExcuteCodeS ConstomChgCodeS = new ExcuteCodeS();
                    ReversePolish calcPolish = new ReversePolish();
                    PtrVarS PtrVars = mainForm.m_PtrVarS;
                    FConstVarS FConstVars = mainForm.m_FConstVarS;
                    IntConstVarS IntConstVars = mainForm.m_IntConstVarS;
                    U32ConstVarS U32ConstVars = mainForm.m_U32ConstVarS;
                    MsgSubPackTS BusSubPackTS = mainForm.m_BusSubPackTS;
                    ConstomVarS AddConstomVarS = mainForm.m_AddConstomVarS;
                    InterMediateVarS InterMediateVars = mainForm.m_InterMediateVarS;

                    // Only IDs whose top byte is 0x04 are looked up as custom variables. For
                    // example, 0x04000012 masks to 0x04000000 and is looked up, while 0x01000012
                    // leaves newConstomVar null, which turns the init step off below.
                    uint nVarSrcType = st.dwInitStepID;
                    nVarSrcType &= 0xFF000000;
                    if (0x04000000 == nVarSrcType)
                    {
                        newConstomVar = AddConstomVarS.gGetConstomVarByID(st.dwInitStepID);
                    }

                    string strFunctionName = "";
                    string strFunctionExpress = "";
                    string errMsg = "";
                    if (newConstomVar != null)
                    {
                        // Names and expressions are stored as char arrays; trimming '\0' removes
                        // NUL padding from both ends before the length checks.
                        strFunctionName = new string(newConstomVar.m_vcchName);
                        strFunctionName = strFunctionName.Trim('\0');
                        strFunctionExpress = new string(newConstomVar.m_vcchExpStr);
                        strFunctionExpress = strFunctionExpress.Trim('\0');
                    }

                    // A missing variable, empty name or empty expression disables the init step in
                    // st, and the step goes on without init codes instead of failing.
                    if (strFunctionName.Length == 0 || strFunctionExpress.Length == 0)
                    {
                        st.boInitStep = false;
                        st.dwInitStepID = 0;
                    }
                    else
                    {
                        if (newConstomVar.m_btVarSrc == (byte)EnumConstomType.eConstomType_ConstomerVar || newConstomVar.m_btVarSrc == (byte)EnumConstomType.eConstomType_ConstomerTransVir)
                        {
                            // Variable-type entries compile as one assignment; for example, name
                            // V1 with expression I*2 compiles the text V1=I*2.
                            strFunctionExpress = strFunctionName + "=" + strFunctionExpress;
                            ConstomChgCodeS.m_vcExcuteCodes.Clear();
                            byte iDef = 0;
                            // iDef is 7 for float-valued variables and 0 otherwise, and it goes in
                            // as the first argument of ExplainPoloshUseID. Function-type entries
                            // always pass 0.
                            if (newConstomVar.m_btValueType == TagValueType.eValue_float)
                            {
                                iDef = 7;
                            }
                            // A failed compile shows the returned message and aborts the whole
                            // conversion. Earlier steps stay in stepInfoExcutes, and the current
                            // step is not added.
                            if (!calcPolish.ExplainPoloshUseID(iDef, ref strFunctionExpress,
                                                ref AddConstomVarS, ref PtrVars, ref InterMediateVars,
                                                ref FConstVars, ref IntConstVars, ref U32ConstVars, ref ConstomChgCodeS, ref BusSubPackTS, ref errMsg))
                            {
                                System.Windows.Forms.MessageBox.Show(errMsg);
                                return false;
                            }
                            // CancelExcuteStatus runs on the freshly compiled codes before they
                            // are copied. ConstomChgCodeS was cleared before the compile, so only
                            // this compile's codes are copied.
                            calcPolish.CancelExcuteStatus(ConstomChgCodeS.m_vcExcuteCodes.Count, ref InterMediateVars, ref ConstomChgCodeS);
                            for (int k = 0; k < ConstomChgCodeS.m_vcExcuteCodes.Count; k++)
                            {
                                ExcuteCode exCode = new ExcuteCode();
                                exCode = ConstomChgCodeS.m_vcExcuteCodes[k];
                                ConstomCodeS.m_vcExcuteCodes.Add(exCode);
                            }
                        }
                        else if (newConstomVar.m_btVarSrc == (byte)EnumConstomType.eConstomType_ConstomerFun)
                        {
                            string arrStrFunction = "";
                            // Function-type entries hold several statements separated by ';', and
                            // each is compiled on its own, with all their codes concatenated in
                            // order. For example, a=1;b=2;\0 splits into a=1, b=2 and a piece of
                            // only '\0', which trims to empty and is skipped.
                            string[] arrFunctionExpress = strFunctionExpress.Split(new string[] { ";" },
                                                        StringSplitOptions.RemoveEmptyEntries);

                            for (int k = 0; k < arrFunctionExpress.Count(); k++)
                            {
                                arrStrFunction = arrFunctionExpress[k];
                                arrStrFunction = arrStrFunction.Trim('\0');
                                if (arrStrFunction.Length == 0)
                                {
                                    continue;
                                }

                                ConstomChgCodeS.m_vcExcuteCodes.Clear();
                                if (!calcPolish.ExplainPoloshUseID(0, ref arrStrFunction,
                                                ref AddConstomVarS, ref PtrVars, ref InterMediateVars,
                                                ref FConstVars, ref IntConstVars, ref U32ConstVars, ref ConstomChgCodeS, ref BusSubPackTS, ref errMsg))
                                {
                                    System.Windows.Forms.MessageBox.Show(errMsg);
                                    return false;
                                }
                                calcPolish.CancelExcuteStatus(ConstomChgCodeS.m_vcExcuteCodes.Count, ref InterMediateVars, ref ConstomChgCodeS);
                                for (int kt = 0; kt < ConstomChgCodeS.m_vcExcuteCodes.Count; kt++)
                                {
                                    ExcuteCode exCode = new ExcuteCode();
                                    exCode = ConstomChgCodeS.m_vcExcuteCodes[kt];
                                    ConstomCodeS.m_vcExcuteCodes.Add(exCode);
                                }
                            }
                        }

                        // An entry whose m_btVarSrc matches neither branch compiles nothing, so
                        // the step gets an empty code set.
                        ste.m_hExcuteSInitStep = ConstomCodeS;
                    }
                }

                // 步次结束条件
                if (st.boEndingStep)
                {
                    // The resolved ID is written into st whatever bUpdateID says, and without the
                    // zero check the init step uses. An out-of-range value is left unchanged.
                    int index = (int)st.dwEndingStepID;
                    if ((ulong)st.dwEndingStepID < (ulong)PrmNameArray.Count())
                    {
                        VarID = gGetVarIDByParamName(PrmNameArray[index]);
                        st.dwEndingStepID = VarID;
                    }
                }

                // Stop and pause steps get no auto-update code list.
                if (ste.btStepType != (byte)EnumStepType.stStop && ste.btStepType != (byte)EnumStepType.stPause)
                {
                    // The list is filled only once per call, by the first step that reaches here;
                    // every later step reuses it.
                    if (HasConverConstomVarValue == false)
                    {
                        ConstomCodeSList.m_vcExcuteCodeSList.Clear();
                        for (int j = 0; j < mainForm.m_AddConstomVarS.m_vcConstomVar.Count; j++)
                        {
                            // Only variable-type entries are considered, and of those only the
                            // ones marked defined and set to update automatically. Each one that
                            // compiles adds its own ExcuteCodeS, in m_vcConstomVar order.
                            if (mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btVarSrc == (byte)EnumConstomType.eConstomType_ConstomerVar ||
                                mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btVarSrc == (byte)EnumConstomType.eConstomType_ConstomerTransVir)
                            {
                                if (mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btDefineStatus == (byte)EnumVarDefineType.eVarDefineStatus_HasDefine &&
                                    mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btUpdateTime == (byte)EnumVarUpdateTime.eVarUpdateTime_Auto)
                                {
                                    string errMsg = "";

                                    PtrVarS PtrVars = mainForm.m_PtrVarS;
                                    FConstVarS FConstVars = mainForm.m_FConstVarS;
                                    IntConstVarS IntConstVars = mainForm.m_IntConstVarS;
                                    U32ConstVarS U32ConstVars = mainForm.m_U32ConstVarS;
                                    ExcuteCodeS initVarCodeS = new ExcuteCodeS();
                                    ReversePolish calcPolish = new ReversePolish();
                                    MsgSubPackTS BusSubPackTS = mainForm.m_BusSubPackTS;
                                    ConstomVarS AddConstomVarS = mainForm.m_AddConstomVarS;
                                    InterMediateVarS InterMediateVars = mainForm.m_InterMediateVarS;

                                    string strFunctionName = new string(mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_vcchName);
                                    string strFunctionExpress = new string(mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_vcchExpStr);
                                    byte iDef = 0;
                                    if (mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btValueType == TagValueType.eValue_float)
                                    {
                                        iDef = 7;
                                    }
                                    strFunctionExpress = strFunctionExpress.Trim('\0');
                                    // An entry with an empty expression is skipped rather than
                                    // treated as an error.
                                    if (strFunctionExpress.Length == 0)
                                    {
                                        continue;
                                    }
                                    strFunctionExpress = strFunctionName + "=" + strFunctionExpress;
                                    initVarCodeS.m_vcExcuteCodes.Clear();
                                    // As for the init step, any compile failure shows its message
                                    // and aborts the whole conversion.
                                    if (!calcPolish.ExplainPoloshUseID(iDef, ref strFunctionExpress,
                                                                       ref AddConstomVarS, ref PtrVars, ref InterMediateVars,
                                                                       ref FConstVars, ref IntConstVars, ref U32ConstVars, ref initVarCodeS, ref BusSubPackTS, ref errMsg))
                                    {
                                        System.Windows.Forms.MessageBox.Show(errMsg);
                                        return false;
                                    }
                                    calcPolish.CancelExcuteStatus(initVarCodeS.m_vcExcuteCodes.Count, ref InterMediateVars, ref initVarCodeS);
                                    ConstomCodeSList.m_vcExcuteCodeSList.Add(initVarCodeS);
                                }
                            }
                        }
                        // Set even when no variable qualified, so an empty list is attached and
                        // never rebuilt during this call.
                        HasConverConstomVarValue = true;
                    }
                    ste.m_hExcuteCodesSList = ConstomCodeSList;
                }

                // 步次结束条件
                for (int t = 0; t < st.m_vcStopParamS.m_vcStopCondParam.Length; t++)
                {
                    // A slot is processed only when it is present and its enable bit t is set.
                    // Skipped slots leave m_vcExcuteCodeSDemo[t] and m_vcStopCondParamDemo[t] as
                    // they were.
                    if ((st.m_vcStopParamS.m_vcStopCondParam[t] != null)
                        && st.IsEnableStopCondPrmBit(t)
                        )
                    {
                        ExcuteCodeS calcParamCodeS = new ExcuteCodeS();
                        StopCondParamDemo StopCondDemo = new StopCondParamDemo();
                        // Stop and stConditionAdd steps still store a record for each enabled
                        // slot, but with a default StopCondParamDemo and an empty code set.
                        if (ste.btStepType != (byte)EnumStepType.stStop && ste.btStepType != (byte)EnumStepType.stConditionAdd)
                        {
                            uint nLeftSrcId = 0;
                            uint nRightValID = 0;
                            uint uStopCond = 0;
                            TagValueType leftTagValueType = TagValueType.eValue_u8;
                            TagValueType rightTagValueType = TagValueType.eValue_u8;
                            uStopCond = st.m_vcStopParamS.m_vcStopCondParam[t].endCond;
                            // When endCond is 0x30, the left-hand source comes from
                            // endCondOtherID, resolved through the parameter list when it is an
                            // index and used raw otherwise.
                            if ((0x30) == (uStopCond))
                            {
                                uint nSrcVarID = 0;
                                int index = (int)st.m_vcStopParamS.m_vcStopCondParam[t].endCondOtherID;
                                if (index < PrmNameArray.Count())
                                {
                                    nSrcVarID = gGetVarIDByParamName(PrmNameArray[index]);
                                }
                                else
                                {
                                    nSrcVarID = st.m_vcStopParamS.m_vcStopCondParam[t].endCondOtherID;
                                }
                                nLeftSrcId = nSrcVarID;
                                StopCondDemo.nSrcID = nSrcVarID;
                            }
                            else if ((0x32) == (uStopCond))
                            {
                                // Values 1 to 4 shift down by one and any other value is used as
                                // is. For example, 3 gives 0x01400039 and 0 gives 0x01400037.
                                // nLeftSrcId stays 0 on this branch, so the type check below reads
                                // type bits of 0 for the left side.
                                uint findLoopLayerFlag = st.dwCndLoopLayer;
                                if (findLoopLayerFlag > 0 && findLoopLayerFlag <= 4) findLoopLayerFlag -= 1;
                                StopCondDemo.nSrcID = 0x01400037 + findLoopLayerFlag;
                            }
                            else
                            {
                                // Any other endCond is mapped to a system ID from its unit type
                                // and operator, and that ID also becomes the left side for the
                                // type check.
                                StopCondDemo.nSrcID = gGetStepStopArgSysID((EnumUnitType)uStopCond, st.m_vcStopParamS.m_vcStopCondParam[t].endCondOp);
                                nLeftSrcId = StopCondDemo.nSrcID;
                            }
                            StopCondDemo.eOperator = (byte)st.m_vcStopParamS.m_vcStopCondParam[t].endCondOp;
                            // The right-hand side is either a parameter, resolved like the left,
                            // or a literal turned into a constant ID below.
                            if (st.m_vcStopParamS.m_vcStopCondParam[t].m_bEndCondValueType)
                            {
                                uint nSrcVarID = 0;
                                int index = (int)st.m_vcStopParamS.m_vcStopCondParam[t].endCondValID;
                                if (index < PrmNameArray.Count())
                                {
                                    nSrcVarID = gGetVarIDByParamName(PrmNameArray[index]);
                                }
                                else
                                {
                                    nSrcVarID = st.m_vcStopParamS.m_vcStopCondParam[t].endCondValID;
                                }
                                nRightValID = nSrcVarID;
                                StopCondDemo.nDstID = nSrcVarID;
                            }
                            else
                            {
                                uint nCurrVarID = 0;
                                if (uStopCond == 3)
                                {
                                    // endCond 3 splits the literal into nSec (quotient by 1000000)
                                    // and nUSec (remainder times 1000). For example, 2500000 gives
                                    // nSec 2 and nUSec 500000000, stored as a pair through the u32
                                    // pair pool.
                                    uint nSec = (uint)((ulong)st.m_vcStopParamS.m_vcStopCondParam[t].endCondValue / 1000000);
                                    uint nUSec = (uint)((ulong)st.m_vcStopParamS.m_vcStopCondParam[t].endCondValue % 1000000 * 1000);
                                    nCurrVarID = mainForm.m_U32U32ConstVarS.gGetIDByValue(nSec, nUSec);
                                }
                                else
                                {
                                    // Other literals try the float pool, then the u64 pool with
                                    // the fraction dropped, then the double pool. The IDs are
                                    // uint, so the check against 0 means only a returned 0 moves
                                    // on to the next pool.
                                    double varTranValue = st.m_vcStopParamS.m_vcStopCondParam[t].endCondValue;
                                    nCurrVarID = mainForm.m_FConstVarS.gGetIDByValue((float)varTranValue);
                                    if (nCurrVarID <= 0)
                                    {
                                        nCurrVarID = mainForm.m_U64ConstVarS.gGetIDByValue((ulong)varTranValue);
                                        if (nCurrVarID <= 0)
                                        {
                                            nCurrVarID = mainForm.m_DConstVarS.gGetIDByValue(varTranValue);
                                        }
                                    }
                                }
                                StopCondDemo.nDstID = nCurrVarID;
                                nRightValID = nCurrVarID;
                            }
                            // Bits 20 to 23 of an ID hold its value type. For example, 0x01A00005
                            // masked with 0x00F00000 gives 0x00A00000, and shifting right by 20
                            // gives 0xA.
                            leftTagValueType = (TagValueType)(byte)((nLeftSrcId & 0x00F00000) >> 20);
                            rightTagValueType = (TagValueType)(byte)((nRightValID & 0x00F00000) >> 20);
                            // Different types are allowed, except that a u32u32 or u64 side needs
                            // a float or double on the other side. For example, u64 against float
                            // passes and u64 against u32 fails; two other differing types, such as
                            // u8 and float, pass without a check.
                            if (leftTagValueType != rightTagValueType)
                            {
                                if (leftTagValueType == TagValueType.eValue_u32u32
                                    || leftTagValueType == TagValueType.eValue_u64
                                    )
                                {
                                    if (rightTagValueType != TagValueType.eValue_float
                                        && rightTagValueType != TagValueType.eValue_double
                                        )
                                    {
                                        // The message joins three language strings around the step
                                        // number i + 1, so the first step is reported as 1.
                                        System.Windows.Forms.MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Sec)
                                            + (i + 1).ToString() + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                            + multLangMng.GetLangStr(EnumLangID.BuildTest_StopCondVarDataTypeError)
                                            );
                                        return false;
                                    }

                                }

                                if (rightTagValueType == TagValueType.eValue_u32u32
                                    || rightTagValueType == TagValueType.eValue_u64
                                    )
                                {
                                    if (leftTagValueType != TagValueType.eValue_float
                                        && leftTagValueType != TagValueType.eValue_double
                                        )
                                    {
                                        System.Windows.Forms.MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Sec)
                                            + (i + 1).ToString() + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                            + multLangMng.GetLangStr(EnumLangID.BuildTest_StopCondVarDataTypeError)
                                            );
                                        return false;
                                    }
                                }
                            }

                            // The jump type is narrowed to a byte and the jump number to a ushort,
                            // so values above those ranges wrap.
                            StopCondDemo.eActType = (byte)st.m_vcStopParamS.m_vcStopCondParam[t].dwJumpType;
                            StopCondDemo.eActPara = (ushort)st.m_vcStopParamS.m_vcStopCondParam[t].dwJumpNo;

                            // Each slot honours at most one action, tested in the order
                            // call-parameter, SetSMB, SetBusEx; nActPrm 1 marks that the chosen
                            // action passed its checks.
                            if (st.m_vcStopParamS.m_vcStopCondParam[t].m_bCallPrm)
                            {
                                ConstomVar newConstomVar = null;
                                ExcuteCodeS ConstomCodeS = new ExcuteCodeS();
                                ReversePolish calcPolish = new ReversePolish();
                                PtrVarS PtrVars = mainForm.m_PtrVarS;
                                FConstVarS FConstVars = mainForm.m_FConstVarS;
                                IntConstVarS IntConstVars = mainForm.m_IntConstVarS;
                                U32ConstVarS U32ConstVars = mainForm.m_U32ConstVarS;
                                MsgSubPackTS BusSubPackTS = mainForm.m_BusSubPackTS;
                                ConstomVarS AddConstomVarS = mainForm.m_AddConstomVarS;
                                InterMediateVarS InterMediateVars = mainForm.m_InterMediateVarS;

                                int index = (int)st.m_vcStopParamS.m_vcStopCondParam[t].dwCallPrm;
                                // An index within the list is resolved by the parameter's name. A
                                // raw value is accepted only when its top byte is 0x04 and is then
                                // looked up by ID; any other raw value aborts the conversion with
                                // a message.
                                if (index < PrmNameArray.Count())
                                {
                                    newConstomVar = AddConstomVarS.gGetConstomVarByName(PrmNameArray[index].strName);
                                }
                                else
                                {
                                    uint nVarSrcType = (uint)st.m_vcStopParamS.m_vcStopCondParam[t].dwCallPrm;
                                    nVarSrcType &= 0xFF000000;
                                    if (0x04000000 == nVarSrcType)
                                    {
                                        newConstomVar = AddConstomVarS.gGetConstomVarByID(st.m_vcStopParamS.m_vcStopCondParam[t].dwCallPrm);
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Sec)
                                            + (i + 1).ToString() + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                            + multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError)
                                            );
                                        return false;
                                    }
                                }

                                string strFunctionName = "";
                                string strFunctionExpress = "";
                                string errMsg = "";
                                if (newConstomVar != null)
                                {
                                    strFunctionName = new string(newConstomVar.m_vcchName);
                                    strFunctionName = strFunctionName.Trim('\0');
                                    strFunctionExpress = new string(newConstomVar.m_vcchExpStr);
                                    strFunctionExpress = strFunctionExpress.Trim('\0');
                                }

                                // The call parameter is cleared in st and nActPrm set to 0, but
                                // the condition itself is still stored for this slot.
                                if (strFunctionName.Length == 0 || strFunctionExpress.Length == 0)
                                {
                                    st.m_vcStopParamS.m_vcStopCondParam[t].m_bCallPrm = false;
                                    st.m_vcStopParamS.m_vcStopCondParam[t].dwCallPrm = 0;
                                    StopCondDemo.nActPrm = 0;
                                }
                                else
                                {
                                    bool bCallPrmValid = true;
                                    if (newConstomVar.m_btVarSrc == (byte)EnumConstomType.eConstomType_ConstomerVar || newConstomVar.m_btVarSrc == (byte)EnumConstomType.eConstomType_ConstomerTransVir)
                                    {
                                        // Compiled like the init step: an assignment of the
                                        // expression to the name, with iDef 7 for float-valued
                                        // variables.
                                        strFunctionExpress = strFunctionName + "=" + strFunctionExpress;
                                        ConstomCodeS.m_vcExcuteCodes.Clear();
                                        byte iDef = 0;
                                        if (newConstomVar.m_btValueType == TagValueType.eValue_float)
                                        {
                                            iDef = 7;
                                        }
                                        if (!calcPolish.ExplainPoloshUseID(iDef, ref strFunctionExpress,
                                                            ref AddConstomVarS, ref PtrVars, ref InterMediateVars,
                                                            ref FConstVars, ref IntConstVars, ref U32ConstVars, ref ConstomCodeS, ref BusSubPackTS, ref errMsg))
                                        {
                                            System.Windows.Forms.MessageBox.Show(errMsg);
                                            return false;
                                        }
                                        calcPolish.CancelExcuteStatus(ConstomCodeS.m_vcExcuteCodes.Count, ref InterMediateVars, ref ConstomCodeS);
                                        // The codes go into calcParamCodeS, which is stored for
                                        // slot t below together with the condition record.
                                        for (int k = 0; k < ConstomCodeS.m_vcExcuteCodes.Count; k++)
                                        {
                                            ExcuteCode exCode = new ExcuteCode();
                                            exCode = ConstomCodeS.m_vcExcuteCodes[k];
                                            calcParamCodeS.m_vcExcuteCodes.Add(exCode);
                                        }
                                    }
                                    else if (newConstomVar.m_btVarSrc == (byte)EnumConstomType.eConstomType_ConstomerFun)
                                    {
                                        string arrStrFunction = "";
                                        string[] arrFunctionExpress = strFunctionExpress.Split(new string[] { ";" },
                                                                    StringSplitOptions.RemoveEmptyEntries);

                                        for (int k = 0; k < arrFunctionExpress.Count(); k++)
                                        {
                                            arrStrFunction = arrFunctionExpress[k];
                                            arrStrFunction = arrStrFunction.Trim('\0');
                                            // Unlike the init step, a statement that trims to
                                            // empty here clears the call parameter, sets nActPrm
                                            // to 0 and stops compiling the rest of the statements.
                                            if (arrStrFunction.Length == 0)
                                            {
                                                st.m_vcStopParamS.m_vcStopCondParam[t].m_bCallPrm = false;
                                                st.m_vcStopParamS.m_vcStopCondParam[t].dwCallPrm = 0;
                                                StopCondDemo.nActPrm = 0;
                                                bCallPrmValid = false;
                                                break;
                                            }

                                            ConstomCodeS.m_vcExcuteCodes.Clear();
                                            if (!calcPolish.ExplainPoloshUseID(0, ref arrStrFunction,
                                                            ref AddConstomVarS, ref PtrVars, ref InterMediateVars,
                                                            ref FConstVars, ref IntConstVars, ref U32ConstVars, ref ConstomCodeS, ref BusSubPackTS, ref errMsg))
                                            {
                                                System.Windows.Forms.MessageBox.Show(errMsg);
                                                return false;
                                            }
                                            calcPolish.CancelExcuteStatus(ConstomCodeS.m_vcExcuteCodes.Count, ref InterMediateVars, ref ConstomCodeS);
                                            for (int kt = 0; kt < ConstomCodeS.m_vcExcuteCodes.Count; kt++)
                                            {
                                                ExcuteCode exCode = new ExcuteCode();
                                                exCode = ConstomCodeS.m_vcExcuteCodes[kt];
                                                calcParamCodeS.m_vcExcuteCodes.Add(exCode);
                                            }
                                        }
                                    }
                                    // nActPrm becomes 1 only if no empty statement turned the call
                                    // parameter off.
                                    if (bCallPrmValid)
                                    {
                                        StopCondDemo.nActPrm = 1;
                                    }
                                }
                            }
                            else if (st.m_vcStopParamS.m_vcStopCondParam[t].m_bSetSMB)
                            {
                                SetSMBStS setSMBsts = mainForm.m_SetSMBsts;
                                int index = (int)st.m_vcStopParamS.m_vcStopCondParam[t].dwSetSMBID;
                                // The SetSMB index must be below the count of m_vcSetSMBStS;
                                // otherwise nActPrm keeps the default from the new
                                // StopCondParamDemo.
                                if (st.m_vcStopParamS.m_vcStopCondParam[t].m_bSetSMB && (setSMBsts.m_vcSetSMBStS.Count() > index))
                                {
                                    StopCondDemo.nActPrm = 1;
                                }
                            }

                            else if (st.m_vcStopParamS.m_vcStopCondParam[t].m_bSetBusEx)
                            {
                                // Only these two bus IDs mark the action valid; any other ID
                                // leaves nActPrm at its default.
                                if ((0x20800001 == st.m_vcStopParamS.m_vcStopCondParam[t].dwSetBusExID) ||
                                    (0x20800000 == st.m_vcStopParamS.m_vcStopCondParam[t].dwSetBusExID))
                                {
                                    StopCondDemo.nActPrm = 1;
                                }
                            }
                            else
                            {
                                StopCondDemo.nActPrm = 0;
                            }
                        }

                        // Cycle steps always get a zero delay, set both in the stored record and
                        // in the source step.
                        if (ste.btStepType == (byte)EnumStepType.stCycle)
                        {
                            StopCondDemo.nDelayTime = 0;
                            st.m_vcStopParamS.m_vcStopCondParam[t].nDelayTime = 0;
                        }

                        // Both arrays are written by index t, so they must be at least as long as
                        // m_vcStopCondParam.
                        ste.m_hExcuteCodesStopCondDemo.m_vcExcuteCodeSDemo[t] = calcParamCodeS;
                        ste.m_hStopCondParamsDemo.m_vcStopCondParamDemo[t] = StopCondDemo;
                    }
                }

                // A step is appended only after all its sections succeed, so a failed step never
                // appears in stepInfoExcutes.
                stepInfoExcutes.m_vcStep.Add(ste);
            }
            // Reached only when every step converted without an error.
            return true;
        }
    }
}
