/*
 * Text helpers for expression strings: one strips angle brackets, parentheses and spaces, and
 * three count how often a marker occurs. The counters choose the marker from a check type: "FUN",
 * or a DllAddress prefix joined to a single-cell, message or signal head. They then search the
 * remaining text over and over, cutting it after each hit. The overload with a ref argument also
 * reports where the last hit was.
 */
using System;

namespace PridaLix
{
    public class PublicClass
    {

        /// <summary>
        /// 删除正则表达式StringDelimiter四周的符号和所有空格
        /// </summary>
        static public string RemoveEmpStrDelimiter(string str)
        {
            // These characters are removed anywhere in the string, not only around a delimiter:
            // "<(a b)>" becomes "ab", while '/' and tabs are kept.
            string str_Return;

            //删除正则表达式StringDelimiter的四周除'/'外的所有符号
            str_Return = str.Replace("<", "");
            str_Return = str_Return.Replace(">", "");
            str_Return = str_Return.Replace("(", "");
            str_Return = str_Return.Replace(")", "");
            str_Return = str_Return.Replace(" ", "");

            //由于前面已经删除开始和结束字符，因此去掉起始索引位为0个符号的字符
            str_Return = str_Return.Replace(" ", "");

            return str_Return;
        }



        /// <summary>
        /// 比较表达式是否含有 FUN  操作符等。
        /// </summary>
        /// <param name="_iCheckType">
        /// 表达式检测类型
        /// 0, // 检测 FUN 类型
        /// 1,// 检测 单元格选择操作符类型
        /// 2 // 检测 MSG
        /// 3 // 检测 SIGNAL
        /// </param>
        public static int CountExpSpecialSomSomChar(string sSubExp, ref int _lastRetionPos, int _iCheckType)
        {
            // _lastRetionPos moves by the same amount that sSubString is cut, so it tracks the
            // offset of sSubString within sSubExp, added to its starting value.
            int iCount = 0;
            string sSubString = sSubExp;
            while (true)
            {
                int iPos = 0;
                switch (_iCheckType)
                {
                    case 0:
                        {
                            iPos = sSubString.IndexOf("FUN");
                        }
                        break;
                    case 1:
                        {
                            // Case 1 uses sFldAddrDllSignAddress as its prefix, while cases 2 and
                            // 3 use strFldDllSignAddress.
                            iPos = sSubString.IndexOf(DllAddress.sFldAddrDllSignAddress + DllAddress.sFldOp_SingleCell_Head);
                        }
                        break;
                    case 2:
                        {
                            iPos = sSubString.IndexOf(DllAddress.strFldDllSignAddress + DllAddress.sFldVarMsgHead);
                        }
                        break;
                    case 3:
                        {
                            iPos = sSubString.IndexOf(DllAddress.strFldDllSignAddress + DllAddress.sFldVarSignalHead);
                        }
                        break;
                    default:
                        {

                        }
                        break;
                }



                if (iPos >= 0)
                {
                    // The search resumes two characters past the start of each hit. Trace with
                    // "FUN" on "aFUNbFUN" and a start of 0: the hit at 1 gives position 3 and text
                    // "NbFUN"; the hit at 2 gives position 7 and text "N"; no further hit, so the
                    // method returns 2 and leaves _lastRetionPos at 7, two past the last match's
                    // index 5.
                    _lastRetionPos = _lastRetionPos + iPos + 2;
                    sSubString = sSubString.Substring(iPos + 2);
                    iCount++;
                }
                else
                {
                    return iCount;
                }
            }
        }


        /// <summary>
        /// 比较表达式是否含有 FUN  操作符等。
        /// </summary>
        /// <param name="_iCheckType">
        /// 表达式检测类型
        /// 0, // 检测 FUN 类型
        /// 1,// 检测 单元格选择操作符类型
        /// 2 // 检测 MSG
        /// 3 // 检测 SIGNAL
        /// </param>
        public static int CountExpSpecialSomSomChar(string sSubExp, int _iCheckType)
        {
            // Same search as the ref overload, except that the text is cut one character past each
            // hit and no position is reported.
            int iCount = 0;
            string sSubString = sSubExp;
            while (true)
            {
                int iPos = 0;
                switch (_iCheckType)
                {
                    case 0:
                        {
                            iPos = sSubString.IndexOf("FUN");
                        }
                        break;
                    case 1:
                        {
                            iPos = sSubString.IndexOf(DllAddress.sFldAddrDllSignAddress+ DllAddress.sFldOp_SingleCell_Head);
                        }
                        break;
                    case 2:
                        {
                            iPos = sSubString.IndexOf(DllAddress.strFldDllSignAddress+DllAddress.sFldVarMsgHead);
                        }
                        break;
                    case 3:
                        {
                            iPos = sSubString.IndexOf(DllAddress.strFldDllSignAddress + DllAddress.sFldVarSignalHead);
                        }
                        break;
                    default:
                        {
                            
                        }
                        break;
                }


                

                if (iPos >= 0)
                {
                    // Advancing by one character means a marker that overlaps itself is counted at
                    // each start, so a marker "aa" in "aaa" counts twice. "FUN" cannot overlap
                    // itself, so "FUNFUN" counts 2.
                    sSubString = sSubString.Substring(iPos + 1);
                    iCount++;
                }
                else
                {
                    return iCount;
                }
            }
        }


        /// <summary>
        /// 比较表达式是否含有 FUN  操作符等。
        /// </summary>
        /// <param name="_iCheckType">
        /// 表达式检测类型
        /// 0, // 检测 FUN 类型
        /// 1,// 检测 单元格选择操作符类型
        /// </param>
        public static int FindExpSpecialSomSomChar(string sSubExp, int _iCheckType)
        {
            // Returns a count, computed as in the two-argument CountExpSpecialSomSomChar, except
            // that only check types 0 and 1 have a marker here.
            int iCount = 0;
            string sSubString = sSubExp;
            while (true)
            {
                int iPos = 0;
                switch (_iCheckType)
                {
                    case 0:
                        {
                            iPos = sSubString.IndexOf("FUN");
                        }
                        break;
                    case 1:
                        {
                            iPos = sSubString.IndexOf(DllAddress.sFldAddrDllSignAddress + DllAddress.sFldOp_SingleCell_Head);
                        }
                        break;
                    default:
                        {

                        }
                        break;
                }




                if (iPos >= 0)
                {
                    sSubString = sSubString.Substring(iPos + 1);
                    iCount++;
                }
                else
                {
                    return iCount;
                }
            }
        }
    }
}
