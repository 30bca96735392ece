/*
 * Compiles one assignment statement at a time from infix text into execution codes. SplitAssign
 * separates the target, Tokenize and ToPolish bring the right side into reverse-polish tokens, and
 * ExplainPoloshUseID walks them with a stack of variable and constant IDs, emitting one code per
 * operator or function call. ExplainVarToList runs the same parsing only to check names and fill
 * the constant pools, and it also puts float 0 in the pool, which the sign operator later looks up
 * by value. Every operator or call result takes an intermediate variable whose status is set to 1,
 * and these stay taken until CancelExcuteStatus frees all of them, so it must run between
 * statements. Names resolve first in the variable table, then among the bus signals, then among
 * the intermediate variables.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace PridaLix
{
    /// <summary>
    /// 逆波兰表达式: turns a user expression ("V1=fVoltage*2+Max(a,b)") into execution codes. The
    /// infix text is brought to reverse-polish order (shunting yard), then each operator becomes a
    /// binary assignment into a free intermediate variable, each function call a function code,
    /// and "name=" a final assignment. Names are the variables of the variable table (built-in and
    /// user), the picked bus signals and the intermediate variables; numbers are constants of the
    /// constant pools, which ExplainVarToList collects before the pools are numbered.
    /// </summary>
    public class ReversePolish
    {
        /// <summary>
        /// Func is never produced by the regex; Tokenize sets it afterwards on a Name that is
        /// directly followed by "(".
        /// </summary>
        private enum TokKind { Number, Name, Op, LParen, RParen, Comma, Func }

        private class Token
        {
            public TokKind Kind;
            public string Text;
            /// <summary>
            /// Set by ToPolish only on Func tokens, when their closing ")" is reached; it is 0 for
            /// "f()" and otherwise the number of commas at the call's level plus one.
            /// </summary>
            public int ArgCount;
        }

        /// <summary>
        /// Covers the binary operators and "~"; the sign "neg" has no entry because
        /// ExplainPoloshUseID builds it as 0 minus the operand with eOPID_Sub.
        /// </summary>
        private static readonly Dictionary<string, EnumOperatorID> m_dictOp = new Dictionary<string, EnumOperatorID>
        {
            { "+", EnumOperatorID.eOPID_Add }, { "-", EnumOperatorID.eOPID_Sub }, { "*", EnumOperatorID.eOPID_Ride },
            { "/", EnumOperatorID.eOPID_Divi }, { "==", EnumOperatorID.eOPID_EqEq }, { "!=", EnumOperatorID.eOPID_Neq },
            { ">", EnumOperatorID.eOPID_Gre }, { ">=", EnumOperatorID.eOPID_Gre_Eq }, { "<", EnumOperatorID.eOPID_Less },
            { "<=", EnumOperatorID.eOPID_Less_Eq }, { "&", EnumOperatorID.eOPID_AndBw }, { "|", EnumOperatorID.eOPID_OrBw },
            { "^", EnumOperatorID.eOPID_XORBw }, { "~", EnumOperatorID.eOPID_NotBw },
        };

        /// <summary>
        /// A higher number binds tighter, and comparisons bind tighter than the bitwise operators,
        /// so "a&gt;b&amp;c&gt;d" becomes a b &gt; c d &gt; &amp;, i.e. (a&gt;b)&amp;(c&gt;d). Any
        /// text not listed gets -1, but only Op tokens are ever compared.
        /// </summary>
        private static int Precedence(string op)
        {
            switch (op)
            {
                case "~": case "neg": return 7;
                case "*": case "/": return 6;
                case "+": case "-": return 5;
                case ">": case ">=": case "<": case "<=": return 4;
                case "==": case "!=": return 3;
                case "&": return 2;
                case "^": return 1;
                case "|": return 0;
                default: return -1;
            }
        }

        /// <summary>
        /// Only "~" and the sign "neg" (renamed from "-" by Tokenize) take a single operand.
        /// </summary>
        private static bool IsUnary(string op) { return op == "~" || op == "neg"; }

        /// <summary>
        /// Group 1 is an unsigned number ("12", "1.", ".5"). Group 2 is a name starting with a
        /// letter, '_' or a CJK character, which may then also contain digits, '.' and '?'. Group 3
        /// is an operator, with the two-character forms listed first so "&gt;=" is not read as
        /// "&gt;" then "=". A lone "=" matches nothing.
        /// </summary>
        private static readonly Regex m_rexToken = new Regex(
            @"\s*(?:(\d+\.\d*|\.\d+|\d+)|([A-Za-z_\u4e00-\u9fa5][A-Za-z0-9_\.\?\u4e00-\u9fa5]*)|(==|!=|>=|<=|[-+*/()<>,&|^~]))");

        /// <summary>splits an expression into tokens; false on a character that is no token</summary>
        private static bool Tokenize(string strExpr, List<Token> tokens, ref string strError)
        {
            int nPos = 0;
            // Only leading and trailing NULs go; a NUL inside the text is neither whitespace nor a
            // token and fails below.
            string str = strExpr.Trim('\0');
            while (nPos < str.Length)
            {
                // Skipping blanks here keeps the expected match start at nPos.
                if (char.IsWhiteSpace(str[nPos])) { nPos++; continue; }
                Match m = m_rexToken.Match(str, nPos);
                // Match searches forward from nPos, so a success at a later index still means the
                // text at nPos is no token; e.g. "a#b" fails with the rest "#b".
                if (!m.Success || m.Index != nPos)
                {
                    strError = "Expression error at \"" + str.Substring(nPos) + "\"";
                    return false;
                }
                Token t = new Token();
                if (m.Groups[1].Success) { t.Kind = TokKind.Number; t.Text = m.Groups[1].Value; }
                else if (m.Groups[2].Success) { t.Kind = TokKind.Name; t.Text = m.Groups[2].Value; }
                else
                {
                    t.Text = m.Groups[3].Value;
                    t.Kind = t.Text == "(" ? TokKind.LParen : t.Text == ")" ? TokKind.RParen : t.Text == "," ? TokKind.Comma : TokKind.Op;
                }
                tokens.Add(t);
                nPos = m.Index + m.Length;
            }
            // a name before "(" is a function; a "-" where no operand can stand is a sign
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Kind == TokKind.Name && i + 1 < tokens.Count && tokens[i + 1].Kind == TokKind.LParen)
                    tokens[i].Kind = TokKind.Func;
                // Examples: "-a", "2*-3", "(-x)" and "Max(-1,2)" all get "neg", while "a-b" and
                // "(a)-b" keep a binary minus because a Name or ")" precedes it.
                if (tokens[i].Kind == TokKind.Op && tokens[i].Text == "-"
                    && (i == 0 || tokens[i - 1].Kind == TokKind.Op || tokens[i - 1].Kind == TokKind.LParen || tokens[i - 1].Kind == TokKind.Comma))
                    tokens[i].Text = "neg";
            }
            return true;
        }

        /// <summary>infix tokens to reverse-polish order; a function token carries its argument count</summary>
        private static bool ToPolish(List<Token> tokens, List<Token> output, ref string strError)
        {
            // ops holds operators, "(" and pending function tokens; argCounts holds, for each open
            // call, the commas seen so far at its level.
            Stack<Token> ops = new Stack<Token>();
            Stack<int> argCounts = new Stack<int>();
            for (int i = 0; i < tokens.Count; i++)
            {
                Token t = tokens[i];
                switch (t.Kind)
                {
                    case TokKind.Number:
                    case TokKind.Name:
                        output.Add(t);
                        break;
                    case TokKind.Func:
                        ops.Push(t);
                        argCounts.Push(0);
                        break;
                    case TokKind.Comma:
                        // A comma closes one argument, so that argument's operators are moved to
                        // the output before the count grows.
                        while (ops.Count > 0 && ops.Peek().Kind != TokKind.LParen)
                            output.Add(ops.Pop());
                        // A comma with no open call, as in "a,b", is an error.
                        if (argCounts.Count == 0) { strError = "',' outside a function call"; return false; }
                        argCounts.Push(argCounts.Pop() + 1);
                        break;
                    case TokKind.Op:
                        // Operators are left-associative: a new operator first moves out stacked
                        // ones of equal or higher precedence, so "a-b-c" gives a b - c -, i.e.
                        // (a-b)-c. A prefix operator moves nothing, so "a*-b" gives a b neg *, and
                        // "-a*b" gives a neg b *.
                        while (ops.Count > 0 && ops.Peek().Kind == TokKind.Op && !IsUnary(t.Text)
                               && Precedence(ops.Peek().Text) >= Precedence(t.Text))
                            output.Add(ops.Pop());
                        ops.Push(t);
                        break;
                    case TokKind.LParen:
                        ops.Push(t);
                        break;
                    case TokKind.RParen:
                        while (ops.Count > 0 && ops.Peek().Kind != TokKind.LParen)
                            output.Add(ops.Pop());
                        if (ops.Count == 0) { strError = "')' without '('"; return false; }
                        ops.Pop();
                        // When a Func lies under the "(" just removed, that bracket closed a call,
                        // and the function goes to the output after its arguments.
                        if (ops.Count > 0 && ops.Peek().Kind == TokKind.Func)
                        {
                            Token f = ops.Pop();
                            int nArgs = argCounts.Pop();
                            // "f()" counts as 0 arguments; otherwise the count is commas+1, so
                            // "Max(a,b)" gives a b Max with ArgCount 2.
                            bool bEmpty = i > 0 && tokens[i - 1].Kind == TokKind.LParen;
                            f.ArgCount = bEmpty ? 0 : nArgs + 1;
                            output.Add(f);
                        }
                        break;
                }
            }
            // Leftover operators leave in stack order; a "(" still open here has no matching ")".
            while (ops.Count > 0)
            {
                Token t = ops.Pop();
                if (t.Kind == TokKind.LParen) { strError = "'(' without ')'"; return false; }
                output.Add(t);
            }
            return true;
        }

        /// <summary>splits "name=expr" (a single '=', not part of ==, !=, &gt;=, &lt;=)</summary>
        private static void SplitAssign(string strExpr, out string strLeft, out string strRight)
        {
            // When there is no assigning '=', the target is null and the whole text is the right
            // side, which ExplainPoloshUseID compiles without a final Assign code.
            strLeft = null;
            strRight = strExpr;
            for (int i = 0; i < strExpr.Length; i++)
            {
                if (strExpr[i] != '=') continue;
                // A '=' after '=', '!', '<' or '>' is the second character of a comparison.
                bool bPrev = i > 0 && "=!<>".IndexOf(strExpr[i - 1]) >= 0;
                bool bNext = i + 1 < strExpr.Length && strExpr[i + 1] == '=';
                if (!bPrev && !bNext)
                {
                    strLeft = strExpr.Substring(0, i).Trim();
                    strRight = strExpr.Substring(i + 1);
                    return;
                }
                // This skips the second '=' of "==" so it is not taken as an assignment. Examples:
                // "V1=a==b" splits into "V1" and "a==b", while "a>=b" leaves the target null.
                if (bNext) i++;
            }
        }

        /// <summary>
        /// "IF" matches in any letter case and gives 0x0A000001. Other known names give 0x0A000000
        /// plus their user-function value, e.g. eFun_Max (2) gives 0x0A000002. A result of 0 marks
        /// an unknown function.
        /// </summary>
        private static uint FunctionID(string strName)
        {
            if (string.Compare(strName, "IF", true) == 0)
                return (uint)PostFlagEnum.eFunIF;
            EnumConstomFun e = Misc.StrToEnumConstomFun(strName);
            return e == EnumConstomFun.eFun_Invld ? 0 : 0x0A000000u | (uint)e;
        }

        /// <summary>
        /// A null table is skipped rather than searched.
        /// </summary>
        private static bool IsKnownName(string strName, ConstomVarS vars, InterMediateVarS inter, MsgSubPackTAddS bus)
        {
            if (vars != null && vars.gGetConstomVarByName(strName) != null) return true;
            if (bus != null && bus.gGetMsgSubPackTByName(strName) != null) return true;
            if (inter != null && inter.m_vcInterMediateVars.Any(v => v != null && CharsExt.Str(v.m_vcchName) == strName)) return true;
            return false;
        }

        /// <summary>
        /// checks that every name of the expression is a known variable, signal or function and
        /// collects its numbers into the constant pools (float always; whole numbers also as
        /// int, and as u32 when not negative)
        /// </summary>
        public bool ExplainVarToList(ref string strExpr, ref ConstomVarS vars, ref PtrVarS ptrVars, ref InterMediateVarS inter,
            ref FConstVarS fConstVarS, ref IntConstVarS intConstVarS, ref U32ConstVarS u32ConstVarS, ref MsgSubPackTAddS bus, ref string strError)
        {
            string strLeft, strRight;
            SplitAssign(strExpr, out strLeft, out strRight);
            // The target is checked before the right side, and only when a single '=' was found.
            if (strLeft != null && !IsKnownName(strLeft, vars, inter, bus))
            {
                strError = multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + strLeft;
                return false;
            }
            List<Token> tokens = new List<Token>();
            if (!Tokenize(strRight, tokens, ref strError))
                return false;
            List<Token> polish = new List<Token>();
            // Bracket and comma errors are reported here, before any name is checked or constant
            // collected.
            if (!ToPolish(tokens, polish, ref strError))
                return false;
            // Float 0 is always collected because the sign operator compiles to 0 - x, and
            // ExplainPoloshUseID fetches that constant's ID by value.
            fConstVarS.AddFConstVarID(0f);
            foreach (Token t in tokens)
            {
                if (t.Kind == TokKind.Name && !IsKnownName(t.Text, vars, inter, bus))
                {
                    strError = multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + t.Text;
                    return false;
                }
                if (t.Kind == TokKind.Func && FunctionID(t.Text) == 0)
                {
                    strError = multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + t.Text + "()";
                    return false;
                }
                if (t.Kind == TokKind.Number)
                {
                    // Number tokens never carry a sign, since the minus is its own token, so d is
                    // never negative and the (uint) cast keeps the value.
                    double d = double.Parse(t.Text, CultureInfo.InvariantCulture);
                    fConstVarS.AddFConstVarID((float)d);
                    // Only whole numbers up to int.MaxValue also enter the int and u32 pools: "3"
                    // goes to the float, int and u32 pools, while "2.5" or "3000000000" go to the
                    // float pool only.
                    if (!t.Text.Contains(".") && d <= int.MaxValue)
                    {
                        intConstVarS.AddIntConstVarID((int)d);
                        u32ConstVarS.AddU32ConstVarID((uint)d);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// An ID of 0 from the bus counts as not found, and the search moves on; a final result of
        /// 0 means the name is unknown.
        /// </summary>
        private static uint NameID(string strName, ConstomVarS vars, InterMediateVarS inter, MsgSubPackTS bus)
        {
            ConstomVar v = vars == null ? null : vars.gGetConstomVarByName(strName);
            if (v != null) return v.m_dwVarID;
            if (bus != null)
            {
                uint dwID = bus.gGetIDByName(strName);
                if (dwID != 0) return dwID;
            }
            if (inter != null)
            {
                Var iv = inter.m_vcInterMediateVars.FirstOrDefault(x => x != null && CharsExt.Str(x.m_vcchName) == strName);
                if (iv != null) return iv.m_dwVarID;
            }
            return 0;
        }

        /// <summary>
        /// Hands out the first free intermediate variable and marks it taken, returning 0 when none
        /// is free. Nothing frees one during a statement, so a statement needs one free variable
        /// per operator and function call.
        /// </summary>
        private static uint TakeInterMediate(InterMediateVarS inter)
        {
            foreach (Var v in inter.m_vcInterMediateVars)
            {
                if (v != null && v.m_btStatus == 0)
                {
                    v.m_btStatus = 1;
                    return v.m_dwVarID;
                }
            }
            return 0;
        }

        /// <summary>
        /// compiles one statement into codes (appended to codes); iDef 7 takes whole numbers as
        /// float constants, otherwise as int constants where the pool has them
        /// </summary>
        public bool ExplainPoloshUseID(byte iDef, ref string strExpr, ref ConstomVarS vars, ref PtrVarS ptrVars, ref InterMediateVarS inter,
            ref FConstVarS fConstVarS, ref IntConstVarS intConstVarS, ref U32ConstVarS u32ConstVarS, ref ExcuteCodeS codes,
            ref MsgSubPackTS bus, ref string strError)
        {
            string strLeft, strRight;
            SplitAssign(strExpr, out strLeft, out strRight);
            List<Token> tokens = new List<Token>();
            if (!Tokenize(strRight, tokens, ref strError))
                return false;
            List<Token> polish = new List<Token>();
            if (!ToPolish(tokens, polish, ref strError))
                return false;

            // Holds the IDs of operands not yet consumed: variables, constants and the
            // intermediate results of earlier codes.
            Stack<uint> stack = new Stack<uint>();
            foreach (Token t in polish)
            {
                switch (t.Kind)
                {
                    case TokKind.Number:
                        {
                            // a constant the pools have not collected yet is collected here; its ID
                            // is known once the build numbers the pools (0 before that, as in a
                            // check of the expression alone)
                            double d = double.Parse(t.Text, CultureInfo.InvariantCulture);
                            uint dwID = 0;
                            // With iDef 7 every number becomes a float constant. Otherwise a whole
                            // number is tried in the int pool first and falls back to the float
                            // pool when that yields 0.
                            if (iDef != 7 && !t.Text.Contains("."))
                                dwID = intConstVarS.AddIntConstVarID((int)d);
                            if (dwID == 0)
                                dwID = fConstVarS.AddFConstVarID((float)d);
                            stack.Push(dwID);
                        }
                        break;
                    case TokKind.Name:
                        {
                            uint dwID = NameID(t.Text, vars, inter, bus);
                            if (dwID == 0)
                            {
                                strError = multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + t.Text;
                                return false;
                            }
                            stack.Push(dwID);
                        }
                        break;
                    case TokKind.Op:
                        {
                            ExcuteCode code = new ExcuteCode();
                            if (IsUnary(t.Text))
                            {
                                if (stack.Count < 1) { strError = "Missing operand of " + t.Text; return false; }
                                uint dwSrc = stack.Pop();
                                // "~" becomes a one-operand code. The sign becomes a binary code 0
                                // - x using the float constant 0, so "-a" compiles to I = 0 - a.
                                code.btExcuteCodeType = t.Text == "~" ? EnumExcuteCodeType.eExcu_OneAssign : EnumExcuteCodeType.eExcu_BinaryAssign;
                                if (t.Text == "~")
                                {
                                    code.m_hAssignDemo.dwSrcVar1ID = dwSrc;
                                    code.m_hAssignDemo.dwOptID = (uint)EnumOperatorID.eOPID_NotBw;
                                }
                                else
                                {
                                    code.m_hAssignDemo.dwSrcVar1ID = fConstVarS.gGetIDByValue(0f);
                                    code.m_hAssignDemo.dwSrcVar2ID = dwSrc;
                                    code.m_hAssignDemo.dwOptID = (uint)EnumOperatorID.eOPID_Sub;
                                }
                            }
                            else
                            {
                                if (stack.Count < 2) { strError = "Missing operand of " + t.Text; return false; }
                                // The right operand is popped first: for a b - the top is b, so
                                // Src1 = a and Src2 = b, keeping subtraction and division in
                                // written order.
                                uint dwSrc2 = stack.Pop();
                                uint dwSrc1 = stack.Pop();
                                code.btExcuteCodeType = EnumExcuteCodeType.eExcu_BinaryAssign;
                                code.m_hAssignDemo.dwSrcVar1ID = dwSrc1;
                                code.m_hAssignDemo.dwSrcVar2ID = dwSrc2;
                                code.m_hAssignDemo.dwOptID = (uint)m_dictOp[t.Text];
                            }
                            // The result lands in a fresh intermediate variable and is pushed as
                            // an operand for later codes. For "V1=a-b*2" the polish a b 2 * -
                            // gives I0 = b*2 and I1 = a-I0, then the final V1 = I1: three codes
                            // and two intermediate variables.
                            uint dwDst = TakeInterMediate(inter);
                            if (dwDst == 0) { strError = "Expression too long: no free intermediate variable"; return false; }
                            code.m_hAssignDemo.dwDstVarID = dwDst;
                            codes.m_vcExcuteCodes.Add(code);
                            stack.Push(dwDst);
                        }
                        break;
                    case TokKind.Func:
                        {
                            uint dwFunID = FunctionID(t.Text);
                            if (dwFunID == 0) { strError = multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + t.Text + "()"; return false; }
                            // At most 16 arguments fit the parameter array, and the stack must
                            // already hold all of them.
                            if (stack.Count < t.ArgCount || t.ArgCount > 16) { strError = "Wrong argument count of " + t.Text; return false; }
                            FunctionDemo fun = new FunctionDemo();
                            fun.dwFunNameID = dwFunID;
                            fun.dwParamCounts = (uint)t.ArgCount;
                            fun.mFunParam.m_vcFuncParam = new uint[16];
                            // Slots are filled from the last argument back, so slot 0 holds the
                            // call's first argument; slots above the count stay 0.
                            for (int i = t.ArgCount - 1; i >= 0; i--)
                                fun.mFunParam.m_vcFuncParam[i] = stack.Pop();
                            uint dwDst = TakeInterMediate(inter);
                            if (dwDst == 0) { strError = "Expression too long: no free intermediate variable"; return false; }
                            fun.dwDstVarID = dwDst;
                            ExcuteCode code = new ExcuteCode();
                            code.btExcuteCodeType = EnumExcuteCodeType.eExcu_Function;
                            code.m_hFunDemo = fun;
                            code.m_hAssignDemo.dwDstVarID = dwDst;
                            codes.m_vcExcuteCodes.Add(code);
                            stack.Push(dwDst);
                        }
                        break;
                }
            }
            // A well-formed expression leaves exactly one ID. Empty text leaves none and "a b"
            // leaves two, and both are rejected here.
            if (stack.Count != 1)
            {
                strError = "Expression error: " + strRight.Trim();
                return false;
            }
            // Without a target no Assign code is added. The value stays in the last intermediate
            // variable, or is just a variable or constant ID when there was no operator.
            if (strLeft != null)
            {
                uint dwDst = NameID(strLeft, vars, inter, bus);
                if (dwDst == 0)
                {
                    strError = multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + strLeft;
                    return false;
                }
                ExcuteCode code = new ExcuteCode();
                code.btExcuteCodeType = EnumExcuteCodeType.eExcu_Assign;
                code.m_hAssignDemo.dwDstVarID = dwDst;
                code.m_hAssignDemo.dwSrcVar1ID = stack.Pop();
                codes.m_vcExcuteCodes.Add(code);
            }
            return true;
        }

        /// <summary>after a statement: its intermediate variables are free again</summary>
        public void CancelExcuteStatus(int nCodeCount, ref InterMediateVarS inter, ref ExcuteCodeS codes)
        {
            // This frees every intermediate variable, not only those the last statement took.
            // Calling it after each statement's codes are appended gives the next statement the
            // full set again.
            foreach (Var v in inter.m_vcInterMediateVars)
                if (v != null) v.m_btStatus = 0;
        }
    }
}
