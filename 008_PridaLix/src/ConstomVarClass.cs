/*
 * Prepares user-written custom expressions and checks the names of custom variables.
 * GetConVarFunExp first escapes each '#'. It then wraps every built-in function name it finds (the
 * keys of SysFun2IhtAll) in marker strings from RegularClass, and then every operator (the values
 * of SysOp2HtAdd). Both passes go through WrapLongestFirst, so overlapping names are matched
 * whole. One CheckConstomVarLegal overload turns a grid row, column and group into a single-cell
 * range and asks CNCDProBarWinClass whether the name is unique there. The other overload accepts
 * only ASCII letters, digits and underscores, rejects reserved names and reports each outcome in a
 * MessageBox.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>
    /// All members are static, and the public Hashtables are shared by every caller; the class
    /// holds no per-instance state.
    /// </summary>
    public class ConstomVarClass
    {
     #region *****系统操作符
        /// <summary>
        /// Maps each operator to a parenthesized group, with a backslash placed before '/', '(',
        /// ')', '%', '|', '!' and '?:'; for example "/" maps to (\/) and "||" maps to (\|\|).
        /// </summary>
        public static Hashtable SysOp2IhtAll = new Hashtable()
                                       {
                                           {"+" , "(" + "+" + ")"},
                                           {"-" , "(" + "-" + ")"},
                                           {"*" , "(" + "*" + ")"},
                                           {"/" , "(" + "\\" + "/" + ")"},
                                           {"(" , "(" + "\\" + "(" + ")"},
                                           {")" , "(" + "\\" + ")" + ")"},
                                           {"%" , "(" + "\\" + "%" + ")"},
                                           {">>"  , "(" + ">>" + ")"},
                                           {"&"  , "(" + "&" + ")"},
                                           {"|"  , "(" + "\\" + "|" + ")"},
                                           {"~"  , "(" + "~" + ")"},
                                           {"!"  , "(" + "\\" + "!" + ")"},
                                           {"=="  , "(" + "==" + ")"},
                                           {">"  , "(" + ">" + ")"},
                                           {">="  , "(" + ">" + "=" + ")"},
                                           {"<"  , "(" + "<" + ")"},
                                           {"<="  , "(" + "<" + "=" + ")"},
                                           {"&&"  , "(" + "&&" + ")"},
                                           {"||" , "(" + "\\" + "|" + "\\" + "|" + ")"},
                                           {"?:"  , "(" + "\\" + "?:" + ")"}
                                       };

        /// <summary>
        /// Some keys overlap ('&gt;' inside '&gt;=', '&amp;' inside '&amp;&amp;'), and Hashtable
        /// enumeration order is not defined, so GetConVarFunExp wraps them in one pass, longest first.
        /// </summary>
        public static Hashtable SysOp2HtAdd = new Hashtable
                            { {"+" , "+"},
                            {"-" , "-"},
                            {"*" , "*"},
                            {"/" , "/"},
                            {"%" , "%"},
                            {">>"  , ">>"},
                            {"<<"  , "<<"},
                            {"&"  , "&"},
                            {"|"  , "|"},
                            {"~"  , "~"},
                            {"!"  , "!"},
                            {"=="  , "=="},
                            {">"  , ">"},
                            {">="  , ">="},
                            {"<"  , "<"},
                            {"<="  , "<="},
                            {"&&"  , "&&"},
                            {"||" , "||"},
            };

        /// <summary>
        /// Maps each operator with one space on its left or its right to the bare operator, listing
        /// the two sides as separate keys, so both " &gt;=" and "&gt;= " map to "&gt;="; a space on
        /// both sides is matched by neither key alone.
        /// </summary>
        public static Hashtable SysOp2Htdel = new Hashtable
                            { {"+ " , "+"},
                            {" +" , "+"},
                            {"- " , "-"},
                            {" -" , "-"},
                            {"* " , "*"},
                            {" *" , "*"},
                            {"/ " , "/"},
                            {" /" , "/"},
                            {"% " , "%"},
                            {" %" , "%"},
                            {">> "  , ">>"},
                            {" >>"  , ">>"},
                            {"<< "  , "<<"},
                            {" <<"  , "<<"},
                            {"& "  , "&"},
                            {" &"  , "&"},
                            {"| "  , "|"},
                            {" |"  , "|"},
                            {"~ "  , "~"},
                            {" ~"  , "~"},
                            {"! "  , "!"},
                            {" !"  , "!"},
                            {"== "  , "=="},
                            {" =="  , "=="},
                            {"> "  , ">"},
                            {" >"  , ">"},
                            {">= "  , ">="},
                            {" >="  , ">="},
                            {"< "  , "<"},
                            {" <"  , "<"},
                            {"<= "  , "<="},
                            {" <="  , "<="},
                            {"&& "  , "&&"},
                            {" &&"  , "&&"},
                            {"|| " , "||"},
                            {" ||" , "||"},
            };
        #endregion

        #region *****系统函数

        /// <summary>
        /// GetConVarFunExp reads only the keys; each value is just the name in parentheses. Keys
        /// are case-sensitive, so "max" is not a key, and the "vStep" names keep their lower-case
        /// first letter.
        /// </summary>
        public static Hashtable SysFun2IhtAll = new Hashtable()
                                       {
                                           {"MAX" , "(" + "MAX" + ")"},
                                           {"MIN" , "(" + "MIN" + ")"},
                                           {"MODMAX" , "(" + "MODMAX" + ")"},
                                           {"MODMIN" , "(" + "MODMIN" + ")"},
                                           {"SUM" , "(" + "SUM" + ")"},
                                           {"ACC" , "(" + "ACC" + ")"},
                                           {"LAST" , "(" + "LAST" + ")"},
                                           {"NUM" , "(" + "NUM" + ")"},
                                           {"MEAN" , "(" + "MEAN" + ")"},
                                           {"ABS" , "(" + "ABS" + ")"},
                                           {"DELTA" , "(" + "DELTA" + ")"},
                                           {"DELTANEG" , "(" + "DELTANEG" + ")"},
                                           {"DELTAPOS" , "(" + "DELTAPOS" + ")"},
                                           {"STEP" , "(" + "STEP" + ")"},
                                           {"vStepAccCap" , "(" + "vStepAccCap" + ")"},
                                           {"vStepAccEnergy" , "(" + "vStepAccEnergy" + ")"},
                                           {"vStepAccRunTime" , "(" + "vStepAccRunTime" + ")"},
                                           {"vStepRunTime" , "(" + "vStepRunTime" + ")"},
                                           {"vStepId" , "(" + "vStepId" + ")"},
                                           {"vStepCurrent" , "(" + "vStepCurrent" + ")"},
                                           {"vStepClock" , "(" + "vStepClock" + ")"},
                                           {"vStepClockEnergy" , "(" + "vStepClockEnergy" + ")"},
                                           {"vStepClockRunTime" , "(" + "vStepClockRunTime" + ")"},
                                           {"SYSPOW" , "(" + "SYSPOW" + ")"},
                                           {"SYSSQRT" , "(" + "SYSSQRT" + ")"},
                                           {"ACOS" , "(" + "ACOS" + ")"},
                                           {"ASIN" , "(" + "ASIN" + ")"},
                                           {"ATAN" , "(" + "ATAN" + ")"},
                                           {"COS" , "(" + "COS" + ")"},
                                           {"SIN",   "(" + "SIN" + ")"},
                                           {"TAN",   "(" + "TAN" + ")"},
                                           {"EXP"  , "(" + "EXP" + ")"},
                                           {"LOG" , "(" + "LOG" + ")"},
                                           {"LOG10" , "(" + "LOG10" + ")"},
                                           {"ROUND" , "(" + "ROUND" + ")"},
                                           {"FLOOR" , "(" + "FLOOR" + ")"},
                                           {"CEILING" , "(" + "CEILING" + ")"},
                                           {"vStepAveCurEnergy" , "(" + "vStepAveCurEnergy" + ")"},
                                       };
        #endregion

        /// <summary>
        /// Wraps every occurrence of any name in _names using _wrap, in a single Regex.Replace pass
        /// over the original text, so text inserted by _wrap is never scanned again.
        /// </summary>
        private static string WrapLongestFirst(string _text, List<string> _names, MatchEvaluator _wrap)
        {
            // An empty list would give an empty pattern, which matches at every position and would
            // insert the wrapper between all characters.
            if (0 == _names.Count)
            {
                return _text;
            }
            // Regex alternation takes the first alternative that matches at a position, so sorting
            // longest first lets ">=" win over ">". With [">", ">="] the pattern becomes ">=|>",
            // and "a>=b" yields one match, ">=". The sort reorders the caller's list in place.
            _names.Sort((a, b) => b.Length.CompareTo(a.Length));
            // Escaping makes '|', '*', '+' and similar characters literal rather than regex
            // syntax, so they cannot break the '|' joins between names.
            List<string> escaped = _names.ConvertAll(n => Regex.Escape(n));
            return Regex.Replace(_text, string.Join("|", escaped.ToArray()), _wrap);
        }

        /// <summary>
        /// 自定义函数的表达式合法化
        /// </summary>
        public static string GetConVarFunExp(string _funExp)
        {
            string sbTemp = _funExp;

            // Every '#' gets a preceding backslash, so "a#b" becomes "a\#b". This runs before both
            // wrapping passes, and a '#' that already has a backslash before it gets a second one.
            sbTemp = sbTemp.Replace("#", "\\#");
            //线性函数增参
            List<string> funNames = new List<string>();
            // Only function names that occur somewhere in the text are collected, so the pattern
            // holds just the names present in the expression.
            foreach (DictionaryEntry de in ConstomVarClass.SysFun2IhtAll)
            {
                // Entries with a null value are skipped; every entry in the table as initialized
                // has a value.
                if (null == de.Value)
                {
                    continue;
                }
                // A plain, case-sensitive substring match with no word boundaries, so "MAX" also
                // matches inside a name like "MAXV"; a longer name such as "MODMAX" is taken whole.
                if (sbTemp.IndexOf(de.Key.ToString()) >= 0)
                {
                    // "MAX(a,b)" becomes UnknownFunNameHead + "MAX" + UnknownFunNameTail +
                    // "(a,b)". All names are wrapped in one pass over the original text.
                    funNames.Add(de.Key.ToString());
                }
            }
            // RegularClass.UnknownFunNameHead and UnknownFunNameTail are placed around each match.
            // The operator pass below then scans this rewritten text, including the inserted
            // markers.
            sbTemp = WrapLongestFirst(sbTemp, funNames, m => RegularClass.UnknownFunNameHead + m.Value + RegularClass.UnknownFunNameTail);

            //非线性操作符增参
            List<string> opNames = new List<string>();
            // Unlike the function pass, every operator is collected whether or not it occurs in
            // the text. The longest-first sort then keeps ">>", "<<", "==", ">=", "<=", "&&" and
            // "||" from being split into single characters.
            foreach (DictionaryEntry de in ConstomVarClass.SysOp2HtAdd)
            {
                if (null == de.Value)
                {
                    continue;
                }
                opNames.Add(de.Value.ToString());
            }
            // Example: "a>=b" becomes "a" + Op_DIV_Head + ">=" + Op_DIV_Tail + "b". Because "!="
            // is not in the table, "a!=b" wraps only "!" and leaves "=" bare; "-" is wrapped
            // whether it is unary or binary.
            sbTemp = WrapLongestFirst(sbTemp, opNames, m => RegularClass.Op_DIV_Head + m.Value + RegularClass.Op_DIV_Tail);

            return sbTemp;
        }


        //用于检测 自定义取值变量的唯一性
        /*
　　函数名	：  CheckConstomVarLegal
　　功能	：  检测是否有已经存在的自定义变量
　　参数	：  string _stringValue   //每一个单元格或RichBox的值
　　            int _iRow    //行号 
　　            int _iCol    //列号
　　            int _iGroup    //当前组   
　　返回	：  string 
　　修改时间:   2016年02月18日
　　*/
        public static string CheckConstomVarLegal(string _stringValue, int _iRow, int _iCol, int _iGroup)
        {
            // Describes a one-cell range whose start and end are the same row and column.
            CNCDataClass.VarRowAndColmn _stRowCol;
            _stRowCol.RowStart = 0;
            _stRowCol.ColumnStart = 0;
            _stRowCol.RowEnd = 0;
            _stRowCol.ColumnEnd = 0;

            int iListSeqTemp;
            int iCTemp;
            // The grid column is stored one higher, so column 0 becomes 1.
            iCTemp = _iCol+1;
            // Rows of later groups are offset by whole group lengths: with LenList 100, group 2
            // and row 5 give row 205.
            int iGroupTemp = _iGroup * CNCDataClass.sttSystem.LenList;

            iListSeqTemp = _iRow + iGroupTemp;

            _stRowCol.RowStart = iListSeqTemp;
            _stRowCol.ColumnStart = iCTemp;
            _stRowCol.RowEnd = iListSeqTemp;
            _stRowCol.ColumnEnd = iCTemp;

            string ConVarStringWord;
            ConVarStringWord = _stringValue;

            // ChkUserConVarUnique receives a copy of the text by ref, and anything it writes back
            // is discarded. The method returns "" when the check fails, or the unchanged
            // _stringValue otherwise.
            if (false == CNCDProBarWinClass.ChkUserConVarUnique(_stRowCol, ref ConVarStringWord))
            {
                return "";
            }

            return _stringValue;
        }



        //检测变量合法性
        /*
　　函数名	：  CheckConstomVarLegal
　　功能	：  检查用户输入的变量名称是否合法
　　参数	：  string _sStringValue   //每一个单元格或RichBox的值
　　            string _sCurKeyWord    //当前输入的词汇  
            string[] _msglist        //程序内带有的关键词 
            (string[] keywords = {"end", "do", "for", "while", "if", "void", "int", "double", "class", "case"};)
　　返回	：  bool 
　　修改时间:   2016年02月18日
　　说明	：  功能可用于 自定义函数的名称，也可用于自定义变量的名称
　　*/
        public static bool CheckConstomVarLegal(string _sStringValue,  ref string _sCurKeyWord, string[] _msglist)
        {
            // Both flags start true. bIskeyWord becomes false when the name matches a reserved
            // word, and bIsLawWord becomes false at the first disallowed character.
            bool bIskeyWord = true;
            bool bIsLawWord = true;

            // This trimmed, lower-case copy is used for the empty test, the reserved-word
            // comparison, the messages and the final output; the character scan below reads the
            // original text.
            string sValue = _sStringValue.Trim().ToLower();;
            int iStrLen = sValue.Length;
            // Blank or whitespace-only input is accepted with a pass message and leaves
            // _sCurKeyWord unchanged.
            if (0 >= iStrLen)
            {
                MessageBox.Show( "已通过\r\n" + "Empty! 空", "自定义变量检查");
                return true;
            }

            // Only the exact untrimmed text "NULL" or "null" is also treated as empty; "Null" goes
            // through the full check instead.
            if (_sStringValue.Equals("NULL") || _sStringValue.Equals("null"))
            {
                MessageBox.Show( "已通过\r\n" + "Empty! 空", "自定义变量检查");
                return true;
            }

            int j = 0;
            for (int i = 0; i < iStrLen; i++)
            {
                char c = _sStringValue[i];
                int iAscII = 0;
                byte[] ba = Encoding.ASCII.GetBytes(c.ToString());  //byte数据为[67]67：大写的C; 
                //[99] 99为小写的 c  

                if (ba.Length != 1) // 过滤中文
                    continue;

                // With the single byte in ba, the loop leaves iAscII equal to that byte's code.
                j = 0;
                foreach (byte b in ba)
                {
                    iAscII = b;
                    j++;
                    if (0 == j)
                    {
                        break;
                    }
                }

                // Digits (48 to 57) and '_' (95) are accepted along with letters, in any position,
                // so "1a_b" passes this scan. Any other ASCII code, such as '-' (45) or a space
                // (32), stops the scan.
                if (((iAscII >= 48) && (iAscII<=57))
                        || ((iAscII >= 65) && (iAscII <= 90))     // 大写字母  
                        || ((iAscII >= 97) && (iAscII <= 122))    // 小写字母  
                        || (iAscII == '_'))    
                    {
                        // Accepted characters are appended to whatever _sCurKeyWord already held.
                        // If the name is rejected, the caller is left with that partial text.
                        _sCurKeyWord += _sStringValue[i];
                    }
                    else
                    {
                        bIsLawWord = false;
                        break;
                    }
            }

            if (!bIsLawWord)
            {
                MessageBox.Show( sValue + "\r\n参数命名不符合规范！", "自定义变量检查");
                return false;
            }

            // CompareTo is a culture-sensitive comparison where 0 means equal. Because sValue is
            // lower case, "For" matches a list entry "for", while an entry written in upper case
            // does not match.
            foreach (string _CurKeyWord in _msglist)
            {
                if (0 == _CurKeyWord.CompareTo(sValue))
                {
                    bIskeyWord = false;
                    break;
                }
            }

            if (!bIskeyWord)
            {
                MessageBox.Show(sValue + "\r\n系统保留变量！内部公式名称\r\n", "自定义变量检查");
                return false;
            }

            // On success, _sCurKeyWord is replaced by the trimmed lower-case name, which discards
            // the characters appended during the scan.
            _sCurKeyWord = sValue;
            return true;
        }

    }
}
