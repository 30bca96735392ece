/*
 * Turns a list of text lines, each a numbered test step written like '(1) 恒流充电 1mA 截止电压4.2V', into
 * a Common.Step holding one StepItem per usable line, and collects messages keyed by line.
 * PriralorTxtToStep drives each line: AnalyzeStepIDFromText reads the leading number,
 * PriralorTxtGetStepType matches type keywords, and AnalyzeStepItem cuts off the number and hands
 * the rest to AnalyzeStepParam. That method splits the text into tokens, AnalyzeValueAndUnit and
 * GetUnitIndex read a number and unit from each, and SetStepParam decides whether the value is a
 * limit or a cutoff before storing it on the item's Limit, gated by CanStepTypeSetParam. The only
 * shared state is two read-only character arrays, and most methods catch and log their own
 * exceptions, reporting problems through out parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Resource = Common.Resource;
using UnitIndex = Common.Unit.UnitIndex;

namespace Steps
{
    /// <summary>
    /// Holds no instance state; every member is static, so the parsing rules below apply the same
    /// way to every call.
    /// </summary>
    public class TxtStepConverter
    {
        /// <summary>
        /// 根据txt规定
        /// (1) 恒流充电;3600uA;截止电压4.2V
        /// 例如：(1)恒流充电 大于1mA 截止电压4.25V
        /// (1)恒流充电，1mA-10mA，截止工作电流10uA，或截止电压4.25V
        /// (1)恒流充电,1mA,10mA ,截止工作电流10uA，或电压4.25V
        /// (1) 恒流充电 大于1mA 至10mA 截止工作电流10uA 或电压上限4.25V 或时间大于等于60min 或时间小于等于120秒 或工位温度20℃-26℃
        /// </summary>
        /// <param name="strLines"></param>
        /// <param name="success"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public static Common.Step PriralorTxtToStep(List<string> strLines, out bool success, out Dictionary<int,List<string>> errMsg)
        {
            // Row messages are keyed by the 1-based position of the line in strLines (i + 1), with
            // blank lines still counted, so keys line up with the source text; key 0 is kept for
            // the whole-document message added after the loop.
            success = false;
            errMsg = new Dictionary<int, List<string>>();
            // An exception escaping any line is logged and makes the method return null,
            // discarding the items already collected and leaving errMsg with only the messages
            // gathered so far.
            try
            {
                Common.Step step = new Common.Step();
                for (int i = 0; i < strLines.Count; i++)
                {
                    string strRow = strLines[i];
                    // Trimming first matters: AnalyzeStepIDFromText only skips an opening
                    // parenthesis at index 0, so a leading space would make the step number
                    // unreadable.
                    strRow = strRow.Trim();//去除头尾空格
                    if (string.IsNullOrWhiteSpace(strRow))
                    {
                        continue;
                    }
                    //先判断并获取工步序号
                    int intStepID = -1;
                    bool bStepIDSuccess = false;
                    string strErr;
                    int iStepIndex;
                    // The number is parsed here only to reject the row early with its message;
                    // AnalyzeStepItem parses it again and is what stores it on the item.
                    intStepID = AnalyzeStepIDFromText(strRow, out bStepIDSuccess, out strErr, out iStepIndex);
                    if (!bStepIDSuccess)
                    {
                        AddMsg(errMsg, i + 1, strErr);
                        continue;
                    }
                 

                    //判断工步类型
                    StepType.type stepType = PriralorTxtGetStepType(strRow);
                    // Keywords are matched against the whole trimmed row, so a type word anywhere
                    // on the line, even after the values, decides the type; a row with none is
                    // reported and dropped.
                    if (stepType == StepType.type.Null)
                    {
                        //没识别出工步类型
                        string txt = Resource.Resource.noValidInformationRecognized;
                        AddMsg(errMsg, i + 1, txt);
                        continue;
                    }


                    StepItem stepItem = new StepItem();
                    // The type must be set before AnalyzeStepItem runs, because AnalyzeStepParam
                    // compares type tokens with it and SetStepParam checks every value against it
                    // through CanStepTypeSetParam.
                    stepItem.StepTypee = stepType;

               
                    List<string> msgList = new List<string>();
                    bool isValid = AnalyzeStepItem(stepItem, strRow, out msgList);
                    // Messages are recorded whether or not the item is valid, so one row can both
                    // produce a step and carry warnings, such as a repeated value or one the step
                    // type cannot take.
                    AddMsg(errMsg, i + 1, msgList);
                    // Validity depends on the step number and on AnalyzeStepParam finishing
                    // without an exception; an item whose values were all rejected is still added.
                    if (isValid)
                    {
                        step.ListStep.Add(stepItem);
                    }

                }
                if (step.ListStep == null || step.ListStep.Count == 0)
                {
                    // Key 0 cannot collide with a row, since row keys start at 1.
                    AddMsg(errMsg, 0,Resource.Resource.noValidStepRecognized );
                    
                }

                // The step is returned even when rows failed, so callers must read errMsg to learn
                // which lines were dropped or only partly read.
                return step;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

     

        /// <summary>
        /// 根据txt读取文档判断工步类型
        /// </summary>
        /// <param name="strRow"></param>
        /// <returns></returns>
        public static StepType.type PriralorTxtGetStepType(string strRow)
        {
            // The tests are substring checks taken in order, so the order settles overlaps: the
            // 恒流恒压 forms come before the plain 恒压 forms because '恒流恒压充电' also contains '恒压充电', and
            // likewise 'CCCVCHG' contains 'CVCHG'. Null means no keyword matched.
            StepType.type stepType = StepType.type.Null;
            try
            {
        
                // English codes are compared after ToUpper, so 'cc_chg' and 'CC_CHG' match alike;
                // the Chinese keywords are matched as written.
                if (strRow.Contains("恒流充电") || strRow.ToUpper().Contains("CCCHG") || strRow.ToUpper().Contains("CC_CHG"))
                {
                    stepType = StepType.type.CC;
                }
                else if (strRow.Contains("恒流放电") || strRow.ToUpper().Contains("CCDCHG") || strRow.ToUpper().Contains("CC_DCHG"))
                {
                    stepType = StepType.type.CCDisCharge;
                }
                else if ( strRow.Contains("恒流恒压充电")|| strRow.ToUpper().Contains("CCCVCHG") || strRow.ToUpper().Contains("CCCV_CHG"))
                {
                    stepType = StepType.type.CCCVCharge;
                }
                else if (strRow.Contains("恒流恒压放电") || strRow.ToUpper().Contains("CCCVDCHG") || strRow.ToUpper().Contains("CCCV_DCHG"))
                {
                    stepType = StepType.type.CCCVDischarge;
                }
                else if (strRow.Contains("恒压充电") || strRow.ToUpper().Contains("CVCHG") || strRow.ToUpper().Contains("CV_CHG"))
                {
                    stepType = StepType.type.CV;
                }
                else if (strRow.Contains("恒压放电") || strRow.ToUpper().Contains("CVDCHG") || strRow.ToUpper().Contains("CV_DCHG"))
                {
                    stepType = StepType.type.CVDischarge;
                }
                else if (strRow.Contains("恒流恒压") || strRow.ToUpper().Contains("CCCV"))
                {
                    // Reached only when 恒流恒压 or CCCV appears without any of the charge or
                    // discharge codes above, as in 'CCCV 1mA'.
                    stepType = StepType.type.CCCVDischarge; //恒流恒压默认返回放电
                }else if(strRow.Contains("恒流")|| strRow.ToUpper().Contains("CC"))
                {
                    // Because this is a bare substring test, any row containing 'cc' in any case
                    // that missed the tests above ends here, before the power, resistance, rest
                    // and pause tests are reached.
                    stepType = StepType.type.CC;  //充电在前，所以恒流默认返回充电
                }
                else if (strRow.Contains("恒功率充电") || strRow.ToUpper().Contains("CPCHG") || strRow.ToUpper().Contains("CP_CHG"))
                {
                    stepType = StepType.type.CPCHG;
                }
                else if(strRow.Contains("恒功率放电") || strRow.ToUpper().Contains("CPDCHG") || strRow.ToUpper().Contains("CP_DCHG"))
                {
                    stepType = StepType.type.CP;
                }
                else if (strRow.Contains("恒阻放电") || strRow.ToUpper().Contains("CRDCHG") || strRow.ToUpper().Contains("CR_DCHG"))
                {
                    stepType = StepType.type.CR;
                }
                else if (strRow.Contains("搁置") || strRow.ToUpper().Contains("REST"))
                {
                    stepType = StepType.type.Rest;
                }
                else if (strRow.Contains("暂停") || strRow.ToUpper().Contains("PAUSE"))
                {
                    stepType = StepType.type.Pause;
                }

                return stepType;
            }
            catch (Exception ex)
            {
                // A null row throws on Contains; the error is logged and Null returned, which
                // callers treat as an unrecognised type.
                LogFile.LogErr(ex.ToString());
                return stepType;
            }
        }

        /// <summary>
        /// 根据txt规定
        /// (1) 恒流充电;3600uA;截止电压4.2V
        /// 例如：(1)恒流充电 大于1mA 截止电压4.25V
        /// (1)恒流充电，1mA-10mA，截止工作电流10uA，或截止电压4.25V
        /// (1)恒流充电,1mA,10mA ,截止工作电流10uA，或电压4.25V
        /// (1) 恒流充电 大于1mA 至10mA 截止工作电流10uA 或电压上限4.25V 或时间大于等于60min 或时间小于等于120秒 或工位温度20℃-26℃
        /// </summary>
        /// <param name="strRow"></param>
        /// <param name="stepItem"></param>
        /// <param name="msgList"></param>
        public static bool AnalyzeStepItem(StepItem stepItem, string strRow,out List<string> msgList)
        {
            // Returns false only when the step number cannot be read or AnalyzeStepParam throws;
            // problems with single values come back in msgList without making the item invalid.
            msgList = new List<string>();
            try
            {
                //先判断并获取工步序号
                int stepID = -1;
                bool success0 = false;
                string strErr;
                int iStepIndex;
                // Parsed again because this method can be called on its own; the same iStepIndex
                // is then used to cut the number off the row.
                stepID = AnalyzeStepIDFromText(strRow, out success0, out strErr, out iStepIndex);
                if(!string.IsNullOrWhiteSpace(strErr))
                {
                    msgList.Add(strErr);
                }
                if (success0)
                {
                    stepItem.StepID = stepID; //记录工步序号
                }
                else
                {
                    return false;
                }
                //去处已经解析的部分
                if (strRow.Length > iStepIndex && iStepIndex>=0)
                {
                    // iStepIndex is the index just past the closing parenthesis, e.g. 3 for
                    // '(1)恒流充电 1mA', leaving '恒流充电 1mA'. It is -1 when the row ended before any
                    // ')', and equals the length when ')' is the last character; both keep the
                    // whole row.
                    strRow = strRow.Substring(iStepIndex);
                }
                // Trailing semicolons are dropped here; the step-type word stays in the text and
                // is recognised as a token by AnalyzeStepParam.
                strRow = strRow.Trim().TrimStart(' ').TrimEnd(';', '；',' '); //去处头尾的空格，分号
                bool success;
                List<string> msgParamList;
                AnalyzeStepParam(strRow, stepItem, out success, out msgParamList);
                // msgParamList is never null here, because AnalyzeStepParam creates it before
                // doing anything else.
                if(msgParamList.Any())
                {
                    msgList.AddRange(msgParamList);
                }
                if (!success)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // The exception text is also handed back as a message, so the caller's row shows
                // why it was dropped.
                msgList.Add(ex.ToString());
                return false;
            }
        }
        

        /// <summary>
        /// Separators for parameter tokens. '-' splits a range such as '1mA-10mA' into two values
        /// and '或' splits alternatives, so values joined by these characters are read separately;
        /// '/' is split on here, so it never reaches _unitSpecialCharArry through AnalyzeStepParam.
        /// </summary>
        private static readonly char[] _splitCharArry = new char[] { '-','/',' ',',','，', '或', ';', '；' };
        /// <summary>
        /// Non-letter characters that AnalyzeValueAndUnit collects as unit text, so units such as
        /// '℃' or 'Ω' survive; a second '.' in a token lands here as unit text instead of extending
        /// the number.
        /// </summary>
        private static readonly char[] _unitSpecialCharArry = new char[] { '℃', '℉','Ω','μ','/','^','%','.',':'};

        /// <summary>
        /// 解析文本中的工步序号
        /// </summary>
        /// <param name="strRow"></param>
        /// <param name="success"></param>
        /// <param name="stepIDendIndex"></param>
        /// <returns></returns>
        public static int  AnalyzeStepIDFromText(string strRow,out bool success,out string msg,out int stepIDendIndex)
        {
            // Accepts an optional '(' or '（' at index 0, then digits, then ')' or '）'; any other
            // character before the closing parenthesis fails the parse. Example: '(12)恒流充电'
            // returns 12 with stepIDendIndex 4, '( 1)' fails on the space, and '()' fails because
            // an empty string does not parse. Failure returns 0 with msg set.
            success = false;
            msg = null;
            stepIDendIndex = -1;
            int intStepID = 0;
            try
            {
                string strStepID = string.Empty;
                bool bEnd = false;
                // The loop stops at the first closing parenthesis, so nothing after it is looked
                // at here.
                for (int i = 0; i < strRow.Length; i++)
                {
                    if (char.IsDigit(strRow[i]) && !bEnd)
                    {
                        strStepID += strRow[i];
                    }
                    else if (i == 0 && (strRow[i] == '(' || strRow[i] == '（'))
                    {
                        continue;
                    }
                    else if (strRow[i]==')'|| strRow[i] == '）')
                    {
                       
                        bEnd = true;
                        stepIDendIndex = i + 1;
                        break;
                    }
                    else
                    {
                        msg = Resource.Resource.noStepIDRecognized;
                        return intStepID;
                    }
                }
                // Also reached when the row ends before a closing parenthesis, so '12' or '(12'
                // succeed with stepIDendIndex still -1; digit runs beyond the int range fail
                // TryParse and are reported as an unreadable number.
                if (int.TryParse(strStepID, out intStepID))
                {
                    success = true;
                    return intStepID;
                }
                else
                {
                    msg = Resource.Resource.noStepIDRecognized;
                    return intStepID;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // The exception text takes the place of the resource message, and success stays
                // false.
                msg = ex.ToString();
                return intStepID;
            }
        }

        /// <summary>
        /// 解析工步参数
        /// </summary>
        /// <param name="strRowStepParam"></param>
        /// <param name="stepItem"></param>
        /// <param name="success"></param>
        public static void AnalyzeStepParam(string strRowStepParam,StepItem stepItem,out bool success,out List<string> msgList)
        {
            // Each token is either a type word, a bare '截止', or a value with a unit; unreadable
            // tokens only add messages and are skipped, so success is true whenever the loop
            // completes.
            success = false;
            msgList = new List<string>();
            //解析工步类型后无参数
            if ( stepItem.StepTypee == StepType.type.Pause)
            {
                success = true;
                return;
            }

            // Example: '恒流充电 大于1mA 至10mA 截止电压4.25V' splits into '恒流充电', '大于1mA', '至10mA' and
            // '截止电压4.25V'.
            string[] strArry = strRowStepParam.Split(_splitCharArry, StringSplitOptions.RemoveEmptyEntries);
            bool bhaveStepType = false;
            foreach (var item in strArry)
            {
                string strTxt = item.Trim().TrimStart(' ').TrimEnd(' ');
                //优先判断充电方式是否存在参数
                StepType.type stepTypee;
                // Any token that PriralorTxtGetStepType matches, including any token containing
                // 'cc' or 'rest' in any case, is taken as a type word and never read for a value.
                stepTypee = PriralorTxtGetStepType(strTxt); //字段有工步类型，解析则会优先解析工步类型
                if (stepTypee != StepType.type.Null)
                {
                    bhaveStepType = true;
                    // A different type only adds a warning; the item keeps the type taken from the
                    // whole row.
                    if (stepTypee != stepItem.StepTypee)
                    {
                        msgList.Add(string.Format(Resource.Resource2.unMathStepType, StepType.Text( stepItem.StepTypee), StepType.Text(stepTypee)));
                    }

                    continue;
                }
                else if (strTxt.StartsWith("截止") && !strTxt.Any(char.IsDigit))
                {
                    //截止参数
                }
                else
                {
                   
                    // A bare '截止' token is dropped by the branch above and the cutoff flag is
                    // worked out per token, so '截止 4.2V' split by the space reads 4.2V without the
                    // flag; SetStepParam may still make it a cutoff from the step type.
                    double? paramNum;
                    UnitIndex unitIndex;
                    bool bCutoff;
                    string msg;
                    AnalyzeValueAndUnit(strTxt, out paramNum, out unitIndex, out bCutoff,out msg);
                    if (!string.IsNullOrWhiteSpace(msg))
                        msgList.Add(msg);
                    // A token lacking either number or unit is skipped; its message was already
                    // recorded above.
                    if (paramNum == null || unitIndex == UnitIndex.Null)
                    {
                        ///没得到有用信息就不管，继续
                        continue;
                    }

                    // 设置工步参数
                    SetStepParam(stepItem, paramNum.Value, unitIndex, bCutoff, bhaveStepType,out msg);
                    // A refusal from SetStepParam, such as a duplicate or a value the step type
                    // cannot take, leaves the item unchanged and is only reported.
                    if (!string.IsNullOrWhiteSpace(msg))
                        msgList.Add(msg);
                }
            }
            success = true;
        }
        
        /// <summary>
        /// 文本分析数值和单位
        /// </summary>
        /// <param name="strtxt"></param>
        /// <param name="paramNum"></param>
        /// <param name="unitIndex"></param>
        /// <param name="bCutoff"></param>
        public static void AnalyzeValueAndUnit(string strtxt,out double? paramNum,out UnitIndex unitIndex,out bool bCutoff,out string msg)
        {
            // Reads the first run of digits, with at most one '.', as the number and gathers
            // letters and _unitSpecialCharArry characters as the unit, ending the unit at the
            // first digit after it. Example: '截止电压4.25V' gives 4.25, V and bCutoff true;
            // '大于1mA至10mA' gives 1 and mA, and the second value is ignored.
            msg = string.Empty;
            paramNum = null;
            unitIndex = UnitIndex.Null;
            bCutoff = false;
            try
            {
                strtxt = strtxt.Trim().TrimStart(' ').TrimEnd(' ', '；', ';');
                string strNum = string.Empty; //用于记录数值
                string strUnit = string.Empty; //用于记录单位字段
                bool isDetectionUnit = false;
                bool bEnd = false;
                // '截止' anywhere in the token sets the flag, even after the value, as in '4.2V截止'.
                if(strtxt.Contains("截止"))
                {
                    bCutoff = true;
                }
                for (int i = 0; i < strtxt.Length; i++)
                {
                    // Digits met after unit text has begun only set bEnd; they never join strNum,
                    // so the number always comes from before the unit.
                    if (char.IsDigit(strtxt[i])|| (strtxt[i]=='.' && !strNum.Contains('.')))
                    {
                        if (!isDetectionUnit)
                        {
                            strNum += strtxt[i];
                        }
                        else
                        {
                            bEnd = true; //遇到数据说明已经出现单位 。 wh不估计这种情况 mws
                        }
                    }
                    else if (char.IsLower(strtxt[i]) || char.IsUpper(strtxt[i])|| _unitSpecialCharArry.Contains(strtxt[i]))
                    {
                        // Chinese characters are neither upper nor lower case, so words such as 电压
                        // or 大于 are passed over rather than added to the unit.
                        if(!bEnd) strUnit += strtxt[i];
                        isDetectionUnit = true;
                    }
                }
                if(!string.IsNullOrWhiteSpace(strNum))
                {
                    double d;
                    // Fails for a lone '.', e.g. the token '.V', which is reported and leaves
                    // paramNum null and unitIndex Null.
                    if(!double.TryParse(strNum,out d))
                    {
                        msg= Resource.Resource.analyzeStepParamValueErr;
                        return;
                    }
                    paramNum = d;
                }
                
                if (!string.IsNullOrWhiteSpace(strUnit))
                {
                    unitIndex = GetUnitIndex(strUnit);
                }
                // Only one message comes out per token: a missing unit is reported first, and a
                // missing number only when a unit was found.
                if (unitIndex == UnitIndex.Null)
                {
                    msg= Resource.Resource.noRecognizedStepParamType;
                    return;
                }
                if(paramNum==null)
                {
                    msg= Resource.Resource.noRecognizedStepParamValue;
                }
            }
            catch (Exception ex)
            {
                // An exception leaves the outputs at their defaults with no message, so the caller
                // just skips the token.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取单位的索引
        /// </summary>
        /// <param name="strUnit"></param>
        /// <returns></returns>
        public static UnitIndex GetUnitIndex(string strUnit)
        {
            // Substring tests on the lower-cased text run in a fixed order so the longer unit
            // wins: 'mAh' hits 'mah' before 'ma' or 'ah', 'mAs' hits 'mas' before 'ma', and 'kWh'
            // hits 'kwh' before 'kw' or 'w'. Unmatched text, such as 's' or 'h', gives Null.
            UnitIndex unitIndex = UnitIndex.Null;
            try
            {
                strUnit = strUnit.Trim().TrimStart(' ').TrimStart(' ');
                // The Ω literals below are lower-cased too so they compare against the lowered
                // input, and 'c' is tested by equality, so only a bare 'C', as in '0.5C', becomes
                // a rate.
                string _s = strUnit.ToLower();

                if (_s.Contains("mah")) unitIndex = UnitIndex.Mah;
                else if (_s.Contains("kah")) unitIndex = UnitIndex.KAh;
                else if (_s.Contains("uah")) unitIndex = UnitIndex.UAh;
                else if (_s.Contains("ah")) unitIndex = UnitIndex.Ah;
                else if (_s.Contains("mas")) unitIndex = UnitIndex.Mas;

                else if (_s.Contains("ka")) unitIndex = UnitIndex.KA;
                else if (_s.Contains("ma")) unitIndex = UnitIndex.MA;
                else if (_s.Contains("ua") || _s.Contains("μa") || _s.Contains("µa")) unitIndex = UnitIndex.UA; // μA μA

                else if (_s.Contains("kv")) unitIndex = UnitIndex.KV;
                else if (_s.Contains("mv")) unitIndex = UnitIndex.MV;

                else if (_s.Contains("kwh")) unitIndex = UnitIndex.KWh;
                else if (_s.Contains("mwh")) unitIndex = UnitIndex.MWh;
                else if (_s.Contains("uwh")) unitIndex = UnitIndex.UWh;
                else if (_s.Contains("mws")) unitIndex = UnitIndex.Mws;
                else if (_s.Contains("wh")) unitIndex = UnitIndex.Wh;

                else if (_s.Contains("kw")) unitIndex = UnitIndex.KW;
                else if (_s.Contains("mw")) unitIndex = UnitIndex.MW;
                else if (_s.Contains("w")) unitIndex = UnitIndex.W;

                else if (_s.Contains("kΩ".ToLower())) unitIndex = UnitIndex.KR;
                else if (_s.Contains("mΩ".ToLower())) unitIndex = UnitIndex.MR; // mΩ mΩ
                else if (_s.Contains("Ω".ToLower())) unitIndex = UnitIndex.R; // Ω Ω

                else if (_s.Contains("℃")) unitIndex = UnitIndex.C;//℃ ℃
                else if (_s.Contains("℉")) unitIndex = UnitIndex.F;//℉ ℃

                else if (_s.Contains("min")) unitIndex = UnitIndex.Min;
                else if (_s.Contains("a")) unitIndex = UnitIndex.A;
                else if (_s.Contains("v")) unitIndex = UnitIndex.V;
                else if(_s.Equals("c")) unitIndex = UnitIndex.CRate;
            

                return unitIndex;
            }
            catch (Exception ex)
            {
                // A null unit throws on Trim; the error is logged and Null returned.
                LogFile.LogErr(ex.ToString());
                return unitIndex;
            }
        }

        /// <summary>
        /// 设置工步参数
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="value"></param>
        /// <param name="unitIndex"></param>
        /// <param name="bAnalyzeAsCutoff"></param>
        /// <param name="bAfteraStepType"></param>
        public static void SetStepParam(StepItem stepItem,double value,UnitIndex unitIndex,bool bAnalyzeAsCutoff, bool bAfteraStepType,out string msg)
        {
            // Decides whether a current, rate or voltage value is a limit or a cutoff, then stores
            // it once on stepItem.Limit as the string from SystemUnit.ToBaseValueStr; a field
            // already filled keeps its first value and the repeat is reported in msg.
            msg = string.Empty;
            try
            {
                // Categories other than current, rate, voltage, power, R, capacity and time pass
                // CanStepTypeSetParam and match no storing branch below, so their values are
                // dropped without a message.
                Unit.type unit = Unit.GetUnitType(unitIndex);
                //判断工步类型可以设置该参数
                bool bIsSetCutoff = bAnalyzeAsCutoff;
                // Without '截止', the first accepted current, rate or voltage becomes the limit and
                // a later one the cutoff, and a value the type cannot take as a limit is tried as
                // a cutoff. Example on a CC step: '1mA' becomes limitCurr, while '4.2V', not
                // allowed as a CC limit, becomes cutoffVolt.
                if (!bAnalyzeAsCutoff)
                {
                    //对电流、电压、温度做特殊判断
                    if (unit == Unit.type.Current)
                    {
                        string strErr;
                        if (CanStepTypeSetParam(stepItem.StepTypee, unit, false, out strErr))
                        {
                            if(!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                            {
                                //恒流型工步且限制电流已经设置
                                bIsSetCutoff = true;                               
                            }
                        }
                        else
                        {
                            bIsSetCutoff = true;//如果设置电流参数为能设置，则设为截止
                        }
                    }else if (unit == Unit.type.Rate )
                    {
                        string strErr;
                        if (CanStepTypeSetParam(stepItem.StepTypee, unit, false, out strErr))
                        {
                            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitRate))
                            {
                                //恒流型工步且限制电流已经设置
                                bIsSetCutoff = true;
                            }
                        }
                        else
                        {
                            bIsSetCutoff = true;//如果设置电流参数为能设置，则设为截止
                        }
                    }
                    else if (unit == Unit.type.Voltage)
                    {
                        string strErr;
                        if (CanStepTypeSetParam(stepItem.StepTypee, unit,false, out strErr))
                        {
                            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
                            {
                                //恒压型工步限制电压已经设置
                                bIsSetCutoff = true;
                            }
                        }
                        else
                        {
                            bIsSetCutoff = true;
                        }
                    }
                    else if (unit == Unit.type.Power)
                    {
                        // These categories have only limit fields. When '截止' was written this
                        // block is skipped and the flag stays set, but CanStepTypeSetParam ignores
                        // it for them and the value still goes to the limit field.
                        bIsSetCutoff = false;
                    }
                    else if (unit == Unit.type.R)
                    {
                        bIsSetCutoff = false;
                    }
                    else if (unit == Unit.type.Capacity)
                    {
                        bIsSetCutoff = false;
                    }
                    else if (unit == Unit.type.Time)
                    {
                        bIsSetCutoff = false;
                    }
                }
                string strErr1;
                // The check is repeated with the final flag. Example on a CCCVCharge step '1mA
                // 4.2V 10uA': 1mA becomes limitCurr, 4.2V limitVolt, and 10uA, with limitCurr
                // already set, becomes cutoffCurr, which CCCVCharge allows; on a CC step that
                // second current is refused here.
                if (!CanStepTypeSetParam(stepItem.StepTypee, unit, bIsSetCutoff, out strErr1))
                {
                    msg = strErr1;
                    return;
                }
                //识别数值为何种单位
                if (unit == Unit.type.Current)
                {
                    if (bIsSetCutoff)
                    {
                        // A field counts as unset while its string is null or whitespace; that is
                        // the only duplicate test.
                        if (string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
                        {
                            stepItem.Limit.cutoffCurr = SystemUnit.ToBaseValueStr(value, unitIndex);
                            LogFile.LogDebug(string.Format("工步 {0} 设置截止电流{1}{2}", stepItem, value, Unit.GetUnit(unitIndex)));
                        }
                        else
                        {
                            //重复设置截止
                            msg = string.Format(Resource.Resource1.analyzeRepeatCutoffParam, Unit.Text(unit));
                            return;

                        }
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                        {
                            stepItem.Limit.limitCurr = SystemUnit.ToBaseValueStr(value, unitIndex);
                            LogFile.LogDebug(string.Format("工步{0} 设置限制电流{1}{2}", stepItem, value, Unit.GetUnit(unitIndex)));
                        }
                        else
                        {
                            //重复设置限制参数
                            msg= string.Format(Resource.Resource1.analyzeRepeatLimitParam, Unit.Text(unit));
                            return;
                        }
                    }
                }
                else if (unit == Unit.type.Rate)
                {
                    if (bIsSetCutoff)
                    {
                        if (string.IsNullOrWhiteSpace(stepItem.Limit.cutoffRate))
                        {
                            stepItem.Limit.cutoffRate = SystemUnit.ToBaseValueStr(value, unitIndex);
                            LogFile.LogDebug(string.Format("工步{0} 设置截止倍率{1}{2}",stepItem, value, Unit.GetUnit(unitIndex)));
                        }
                        else
                        {
                            //重复设置截止
                            msg= string.Format(Resource.Resource1.analyzeRepeatCutoffParam, Unit.Text(unit));
                            return;

                        }

                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(stepItem.Limit.limitRate))
                        {
                            stepItem.Limit.limitRate = SystemUnit.ToBaseValueStr(value, unitIndex);
                            LogFile.LogDebug(string.Format("工步{0} 设置限制倍率{1}{2}",stepItem, value, Unit.GetUnit(unitIndex)));
                        }
                        else
                        {
                            //重复设置限制参数
                            msg= string.Format(Resource.Resource1.analyzeRepeatLimitParam, Unit.Text(unit));
                            return;
                        }
                    }

                }
                else if (unit == Unit.type.Voltage)
                {
                    if (bIsSetCutoff)
                    {
                        if (string.IsNullOrWhiteSpace(stepItem.Limit.cutoffVolt))
                        {
                            //通道和话机都使用mV作一唯单位
                            stepItem.Limit.cutoffVolt = SystemUnit.ToBaseValueStr(value, unitIndex);
                            LogFile.LogDebug(string.Format("工步{0} 设置截止电压{1}{2}",stepItem, value, Unit.GetUnit(unitIndex)));
                        }
                        else
                        {
                            //重复设置电压
                            msg= string.Format(Resource.Resource1.analyzeRepeatCutoffParam, Unit.Text(unit));
                            return;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
                        {
                            //通道和话机都使用mV作一唯单位
                            stepItem.Limit.limitVolt =SystemUnit.ToBaseValueStr(value, unitIndex); 
                            LogFile.LogDebug(string.Format("工步{0} 设置限制电压{1}{2}",stepItem, value, Unit.GetUnit(unitIndex)));
                        }
                        else
                        {
                            //重复设置电压
                            msg= string.Format(Resource.Resource1.analyzeRepeatLimitParam, Unit.Text(unit));
                            return;
                        }
                    }

                }
                else if (unit == Unit.type.Power)
                {
                    if (string.IsNullOrWhiteSpace(stepItem.Limit.limitPow))
                    {
                        stepItem.Limit.limitPow = SystemUnit.ToBaseValueStr(value, unitIndex); 
                        LogFile.LogDebug(string.Format("工步{0} 设置限制功率{1}{2}",stepItem, value, Unit.GetUnit(unitIndex)));
                    }
                    else
                    {
                        //重复设置限制参数
                        msg=string.Format(Resource.Resource1.analyzeRepeatLimitParam, Unit.Text(unit));
                        return;
                    }
                }
                else if (unit == Unit.type.R)
                {
                    if (string.IsNullOrWhiteSpace(stepItem.Limit.limitIr))
                    {
                        //通道和话机都使用mr作一唯单位
                        stepItem.Limit.limitIr = SystemUnit.ToBaseValueStr(value, unitIndex);
                        LogFile.LogDebug(string.Format("工步{0} 设置限制内阻{1}{2}",stepItem, value, Unit.GetUnit(unitIndex)));
                    }
                    else
                    {
                        //重复设置限制参数
                        msg=string.Format(Resource.Resource1.analyzeRepeatLimitParam, Unit.Text(unit));
                        return;
                    }
                }
                else if (unit == Unit.type.Capacity)
                {
                    if (string.IsNullOrWhiteSpace(stepItem.Limit.limitCap))
                    {
                        //通道和话机都使用mAh作一唯单位
                        stepItem.Limit.limitCap = SystemUnit.ToBaseValueStr(value, unitIndex);
                        LogFile.LogDebug(string.Format("工步{0} 设置限制容量{1}{2}",stepItem, value, Unit.GetUnit(unitIndex)));
                    }
                    else
                    {
                        //重复设置限制参数
                         msg=string.Format(Resource.Resource1.analyzeRepeatLimitParam, Unit.Text(unit));
                        return;
                    }
                }
                else if (unit == Unit.type.Time)
                {
                    if (string.IsNullOrWhiteSpace(stepItem.Limit.limitTime))
                    {
                        //通道和话机都使用sec作一唯单位
                        stepItem.Limit.limitTime = SystemUnit.ToBaseValueStr(value, unitIndex);
                        LogFile.LogDebug(string.Format("工步{0} 设置限制时间{1}{2}",stepItem, value, Unit.GetUnit(unitIndex)));
                    }
                    else
                    {
                        //重复设置限制参数
                         msg=string.Format(Resource.Resource1.analyzeRepeatLimitParam, Unit.Text(unit));
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception is logged only; msg stays empty, so AnalyzeStepParam records
                // nothing for the value.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 判断该工步类型能否设置某参数
        /// </summary>
        /// <returns></returns>
        private static bool CanStepTypeSetParam(StepType.type stepType, Unit.type unit, bool bIsSetCutoff,out string msg)
        {
            // Current or rate as a limit: CC, CCDisCharge, CV, CVDischarge, both CCCV types and
            // HBDischarge; as a cutoff: CV, CVDischarge, CPCHG, CP, both CCCV types, HBDischarge
            // and CR. Voltage as a limit: CV, CVDischarge, both CCCV types and HBDischarge; as a
            // cutoff: CC, CCDisCharge, CPCHG, CP and CR.
            msg = string.Empty;
            if ((unit==Unit.type.Current||unit==Unit.type.Rate))
            {
                
                if (!bIsSetCutoff)
                {
                    if(stepType != StepType.type.CC &&
                        stepType != StepType.type.CCDisCharge &&
                        stepType != StepType.type.CV &&
                        stepType != StepType.type.CVDischarge &&
                        stepType != StepType.type.CCCVCharge &&
                        stepType != StepType.type.CCCVDischarge &&
                        stepType != StepType.type.HBDischarge
                        )
                    {
                        msg= string.Format(Resource.Resource2.stepTypeCanNotSetLimitParam, StepType.Text(stepType), Unit.Text(unit));
                        return false;
                    }
                }
                else
                {
                    if (stepType == StepType.type.CV ||
                        stepType == StepType.type.CVDischarge)
                    {
                        //恒压型工步
                    }
                    else if (stepType != StepType.type.CPCHG &&
                       stepType != StepType.type.CP &&
                       stepType != StepType.type.CCCVCharge &&
                       stepType != StepType.type.CCCVDischarge &&
                       stepType != StepType.type.HBDischarge &&
                       stepType !=StepType.type.CR
                       )
                    {
                        msg= string.Format(Resource.Resource2.stepTypeCanNotSetCutoffParam, StepType.Text(stepType), Unit.Text(unit));
                        return false;
                    }
                }
            }
            else if (unit == Unit.type.Voltage)
            {
                if(!bIsSetCutoff)
                {
                    if (stepType == StepType.type.CV ||
                        stepType == StepType.type.CVDischarge)
                    {
                        //恒压型工步
                    }
                    else if (stepType == StepType.type.CCCVCharge ||
                        stepType == StepType.type.CCCVDischarge)
                    {
                        //恒流恒压
                    }
                    else if (stepType == StepType.type.HBDischarge)
                    {
                    }
                    else
                    {
                        msg=string.Format(Resource.Resource2.stepTypeCanNotSetLimitParam, StepType.Text(stepType), Unit.Text(unit));
                        return false;
                    }
                }
                else
                {
                    if (stepType == StepType.type.CC ||
                        stepType == StepType.type.CCDisCharge ||
                        stepType == StepType.type.CPCHG ||
                        stepType == StepType.type.CP ||
                        stepType == StepType.type.CR
                        )
                    {
                        //恒流、恒功率、恒阻型工步可设置截止电压
                    }
                    else
                    {
                        msg=string.Format(Resource.Resource2.stepTypeCanNotSetCutoffParam,StepType.Text(stepType), Unit.Text(unit));
                        return false;
                    }
                }
                
            }
            else if (unit == Unit.type.Power)
            {
                // From here the cutoff flag is not consulted: power is allowed only for CPCHG and
                // CP, resistance only for CR.
                if (stepType !=StepType.type.CPCHG &&
                        stepType !=StepType.type.CP
                        )
                {
                    msg=string.Format(Resource.Resource2.stepTypeCanNotSetLimitParam,StepType.Text(stepType), Unit.Text(unit));
                    return false;
                }
            }
            else if (unit == Unit.type.R)
            {
                if (stepType !=StepType.type.CR
                        )
                {
                    msg = string.Format(Resource.Resource2.stepTypeCanNotSetLimitParam, StepType.Text(stepType), Unit.Text(unit));
                    return false;
                }
            }
            else if (unit == Unit.type.Capacity)
            {
                //保存参数只包含限制参数
                if (stepType !=StepType.type.CC &&
                        stepType !=StepType.type.CCDisCharge &&
                        stepType !=StepType.type.CV &&
                        stepType !=StepType.type.CVDischarge &&
                        stepType !=StepType.type.CCCVCharge &&
                        stepType !=StepType.type.CCCVDischarge &&
                        stepType !=StepType.type.constantResistanceDisCharge_Capacity &&
                        stepType !=StepType.type.constantResistanceDisCharge_Voltage &&
                        stepType !=StepType.type.HBDischarge &&
                        stepType !=StepType.type.CR
                        )
                {
                    msg=string.Format(Resource.Resource2.stepTypeCanNotSetLimitParam, StepType.Text(stepType) ,Unit.Text(unit));
                    return false;
                }
            }
            else if (unit == Unit.type.Time)
            {
                // Time takes the capacity list plus Rest, so among the categories tested here a
                // rest step accepts only time values.
                if (stepType !=StepType.type.CC &&
                        stepType !=StepType.type.CCDisCharge &&
                        stepType !=StepType.type.CV &&
                        stepType !=StepType.type.CVDischarge &&
                        stepType !=StepType.type.CCCVCharge &&
                        stepType !=StepType.type.CCCVDischarge &&
                        stepType !=StepType.type.constantResistanceDisCharge_Capacity &&
                        stepType !=StepType.type.constantResistanceDisCharge_Voltage &&
                        stepType !=StepType.type.HBDischarge &&
                        stepType !=StepType.type.CR &&
                        stepType !=StepType.type.Rest
                        )
                {
                    msg=string.Format(Resource.Resource2.stepTypeCanNotSetLimitParam, StepType.Text(stepType), Unit.Text(unit));
                    return false;
                }
            }

            // Categories not tested above are allowed for every step type.
            return true;
        }
        
        
        /// <summary>
        /// 向dicDetailMsg列表中添加信息
        /// </summary>
        /// <param name="dicMsg"></param>
        /// <param name="row"></param>
        /// <param name="msg"></param>
        private static void AddMsg(Dictionary<int, List<string>> dicMsg, int row, List<string> msg)
        {
            // Nothing is added for an empty list, so AddMsg creates a row key only when that row
            // has at least one message.
            if (msg == null || msg.Count == 0)
            {
                return;
            }
            // Lists are created on first use and then appended to, so messages for one row from
            // several calls stay in call order.
            if (!dicMsg.ContainsKey(row))
            {
                dicMsg[row] = new List<string>();
            }
            if (msg.Any())
                dicMsg[row].AddRange(msg);
        }
        /// <summary>
        /// 向dicDetailMsg列表中添加信息
        /// </summary>
        /// <param name="dicMsg"></param>
        /// <param name="row"></param>
        /// <param name="msg"></param>
        private static void AddMsg(Dictionary<int, List<string>> dicMsg, int row, string msg)
        {
            // Null or whitespace messages are ignored, keeping rows without real content out of
            // the dictionary.
            if (string.IsNullOrWhiteSpace(msg))
            {
                return;
            }
            if (!dicMsg.ContainsKey(row))
            {
                dicMsg[row] = new List<string>();
            }
            if (msg.Any())
                dicMsg[row].Add(msg);
        }
    }
}
