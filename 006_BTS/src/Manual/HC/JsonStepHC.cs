/*
 * Converts a step process sent as JSON into the program's Step object and gathers, for each load,
 * a list of error items for whatever could not be mapped. Load deserializes the text into the
 * nested Tag classes. LoadJsonStepForHC then fills the process-level protection limits through
 * GlobalProt and turns each JSON step into a StepItem through LoadRealStep, which hands its parts
 * to LoadStepPara, LoadStepVariable and LoadConditionPara. Values that are expressions rather than
 * numbers are rewritten by GetExpresstionString and GetExpresstionStringByGlobal into formulas
 * over built-in measurement names and user-variable keys. The process name, error list,
 * variable-name table and variable counter are instance fields that each Load resets or refills,
 * so loads on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Common;
using Common.Resource;

using Newtonsoft.Json;

namespace BTS.Manual.HC
{
    /// <summary>
    /// Besides the parsing methods, it nests the enums that give HC's numeric codes and the classes
    /// that Newtonsoft.Json fills from the text, so the JSON field names are the property names
    /// declared below.
    /// </summary>
    public class JsonStepHC
    {
        //全局配置保护类型
        public enum GlobalProtectType:int
        {
            /// <summary>
            /// GlobalProt parses the globalConfigType text as a byte and casts it to this enum, so
            /// only the texts "1" to "4" select a branch; any other number falls to the default and
            /// is reported as undefined.
            /// </summary>
            VoltProt    =1,          //电压保护值，有此配置工步必须显示配置
            CurrProt    =2,          //电流保护值，有此配置工步必须显示配置
            TempProt    =3,          //温度保护值 有此配置工步必须显示配置
            CapProt     =4          //容量保护值 有此配置工步必须显示配置
        } 

        //工步操作类型
        public enum StepNameType:int
        {
            /// <summary>
            /// These are HC's step codes as they arrive in TagstepInfoList.stepType; StepTypeChange
            /// maps each one onto the program's StepType.type, and a code not listed here becomes
            /// 0.
            /// </summary>
            rest       = 1,         //静置
            cc_chg     = 2,         //恒流充
            cv_chg     = 3,         //恒压充
            cc_dchg    = 4,         //恒流放
            cv_dchg    = 5,         //恒压放
            cp_chg     = 6,         //恒功率充    
            cp_dchg    = 7,         //恒功率放
            cycle      = 8,         //跳循环
            pause      = 9,         //暂停
            end        = 10,        //结束
            cccv_chg   = 11,        //恒流恒压充
            cccv_dchg  = 12,        //恒流恒压放
            cpcv_chg   = 13,        //恒功率恒压充
            cpcv_dchg  = 14,        //恒功率恒压放
            sim        = 15         //梯形波 
        }

        //比较方式
        public enum CompareType:int
        {
            /// <summary>
            /// Codes read from TagstopConditionList.compare; CompareTypeChange turns each one into
            /// a CompareBase.compareType, and a byte not listed here becomes Unknow.
            /// </summary>
            CMP_OP_LE = 0,		//小于或等于
            CMP_OP_GE = 1,		//大于或等于
            CMP_OP_LT = 2,		//小于
            CMP_OP_GT = 3,		//大于
            CMP_OP_EQ = 4,		//等于
            CMP_OP_NEQ = 5		//不等于
        }

        //步名支持的值类型枚举
        public enum VariableType:int
        {
            volt = 1,		        //电压
            curr = 2,		        //电流
            eng = 3,		        //能量
            eng_chg = 4,	        //充能量
            eng_dchg = 5,	        //放能量
            cap = 6,		        //容量
            cap_chg = 7,	        //充容量
            cap_dchg = 8,	        //放容量
            time = 9,		        //时间
            power = 10,		        //功率
            resist = 11,	        //电阻
            step_time = 12,	        //工步时间
            chlid = 13,		        //监控通道号
            workseq=14,             //workseq

            step_cap_chg  =15,      //工步充容量
            step_cap_dchg =16,      //工步放容量 
            step_eng_chg  =17,      //工步充能量
            step_eng_dchg =18,      //工步放能量

            volt_cell_max =28,      //电压最大值
            volt_cell_min =29       //电压最小值
            
        }

        //单位定义                
        //@"unit"：
        //AH：AH
        //MAH：mAH 
        //H：H
        //MIN：MIN
        //S：S
        //V：V
        //MV：mV
        //A：A
        //MA：mA
        //W：W
        //WH：Wh
        //KW：KW
        //KWH：kWh

        #region Load Json Step

        string _processName = string.Empty;//工序号
        /// <summary>
        /// Errors for the current load; Load replaces it with a fresh list on each call and hands
        /// that same list to the reply, so later loads do not change a reply returned earlier.
        /// </summary>
        List<ErrorInfoListItem> _listerrorInfoListItem = new List<ErrorInfoListItem>();//错误信息集合
        /// <summary>
        /// Maps each step-variable name to the user value slot it was given; LoadStepVariable fills
        /// it, and expression conversion reads it, so only variables registered before an
        /// expression is parsed can be named in it.
        /// </summary>
        Dictionary<string, Expression.ValueType> _dicNameToVarible = new Dictionary<string, Expression.ValueType>();//全局变量记录

        /// <summary>
        /// Next position in Expression.AllUsers to hand out; LoadStepVariable post-increments it
        /// and only Load resets it to 0, so the N-th variable registered in a load takes
        /// AllUsers[N-1].
        /// </summary>
        int _iInedx = 0;


        /// <summary>
        /// Turns one JSON text into a Step and reports problems through errorInfo_HCJson. Callers
        /// learn of trouble from msg, which is set only when deserialization yields null, and from
        /// the error list; congfig.sysSet is used only in the final merge after parsing.
        /// </summary>
        public Step Load(string strJsonStep, out ErrorInfo_HCJson errorInfo_HCJson, SysConfigParam congfig)
        {
            Step step = new Step();
            step.Scale = 10f;   //存放数据的密集度，越低越密集

            string strMsg = string.Empty;
            // The counter and the name table are reset before anything is parsed, so slots and
            // names from a previous Load cannot leak into this one.
            _iInedx = 0;
            _dicNameToVarible.Clear();
            HC_JsonStep hC_JsonStep = new HC_JsonStep();

            errorInfo_HCJson = new ErrorInfo_HCJson();
            // No later code in this class changes the code, so it reads 200 even when the error
            // list is not empty.
            errorInfo_HCJson.code = 200;

            _listerrorInfoListItem = new List<ErrorInfoListItem>();

            ErrorData errorData = new ErrorData();

            // A null result takes the early return below; text that is not valid JSON makes the
            // deserializer throw, and Load has no handler around this call.
            hC_JsonStep = JsonConvert.DeserializeObject<HC_JsonStep>(strJsonStep);

            if (hC_JsonStep == null)
            {
                // Only this path sets msg; after a successful parse it stays null.
                strMsg = string.Format("Json工步转换失败!");
   
                errorInfo_HCJson.msg = strMsg;

                // The list is still empty here, because no helper has run yet.
                errorData.errorInfoList = _listerrorInfoListItem;
                errorInfo_HCJson.data = errorData;

                Common.LogFile.LogErr(strMsg);

                // The Step returned on this path has Scale set but no steps, no process name and
                // no merged protections.
                return step;
            }
  
                     //开始赋值
            LoadJsonStepForHC(hC_JsonStep, step);

                    
            // The list now holds every error item the helpers added while parsing; exceptions
            // caught inside the helpers are only logged and do not appear in it.
            errorData.errorInfoList = _listerrorInfoListItem;
            errorInfo_HCJson.data = errorData;

            // _processName is set inside LoadJsonStepForHC, so this assignment must stay after
            // that call.
            step.StepFileName = _processName;
            
            // Both merges run after LoadJsonStepForHC has filled WholePrt and ListStep, and in
            // this order: the process-level merge with the system settings first, then the
            // per-step global merge.
            step.MergeWholePrt(congfig.sysSet, false);

            step.MergeStepGlobalPrt();

            return step;
        }
   
        /// <summary>
        /// Process-level protections are loaded before the steps, and each stage catches its own
        /// exceptions, so a failure while reading the global config still lets the steps load; this
        /// outer catch only sees failures outside those stages.
        /// </summary>
        public void LoadJsonStepForHC(HC_JsonStep hC_JsonStep,Step step)
        {
            try
            {
                step.Remark = hC_JsonStep.remark;
                // Set before any helper runs, because every error item copies this value into
                // processNumber.
                _processName = hC_JsonStep.processNumber;
                              
                LoadGlobalConfig(hC_JsonStep.globalConfigList, step);

                LoadRealStep(hC_JsonStep.stepInfoList, step);
               
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());                
            }
        }

        /// <summary>
        /// 加载工艺级保护参数
        /// </summary>
        /// <param name="listGlobalConfig">工艺级保护参数</param>
        /// <param name="step">当前工步文件</param>
        public void LoadGlobalConfig(List<TagGlobalConfig> listGlobalConfig,Step step)
        {
            // A fresh StepPrtItem replaces any earlier WholePrt before the loop, so only this
            // JSON's entries end up in it; a null globalConfigList throws on the foreach, the
            // catch logs it, and the empty item stays in place.
            try
            {
                //step其他参数生成
                step.WholePrt = new StepPrtItem();
                foreach (TagGlobalConfig globalConfig in listGlobalConfig)
                {
                   // Entries are applied in list order and all write into the same StepPrtItem, so
                   // a later entry of the same type can overwrite limits an earlier one set.
                   GlobalProt( globalConfig, 
                               step.WholePrt
                             ); 
                }
                

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());               
            }
        }

        /// <summary>
        /// 加载工艺级变量参数
        /// </summary>
        /// <param name="listGlobalConfig">工艺级变量参数</param>
        /// <param name="step">当前工步文件</param>
        public void LoadGlobalVariables(List<TagGlobalConfig> listGlobalConfig,Step step)
        { 
          
        }

        /// <summary>
        /// 生成工步全局保护参数
        /// </summary>
        /// <param name="GlobalConfig">工艺级保护参数</param>
        /// <param name="StepGlobalPrt">全局保护索引表</param>
        private void GlobalProt(TagGlobalConfig GlobalConfig,StepPrtItem StepGlobalPrt)
        {
            // Maps one process-level entry onto the high and low limits in StepGlobalPrt,
            // converting each value by its paired unit through SystemUnit.ToBaseValueStr; problems
            // are logged and added to the error list, and any exception is only logged.
            try
            {
                // 其中configMaxValue和configMaxUnit配对使用，其中configMinValue和configMinUnit配对使用，configMaxValue和configMinValue都是和globalConfigType保持一致的类型

                byte bytetryparse = 0;

                // A failed parse is reported here but does not return: bytetryparse stays 0, the
                // cast below matches no member, and the default branch adds a second error. For
                // example "abc", or "300", which is beyond byte range, each yields two error
                // items.
                if (!Byte.TryParse(GlobalConfig.globalConfigType, out bytetryparse))
                {
                    string str = string.Format("全局保护参数类型globalConfigType:{0} 转换错误",GlobalConfig.globalConfigType);

                    LogFile.LogErr(str);

                    ErrorInfoListItem error = new ErrorInfoListItem();
                    error.processNumber = _processName;
                    error.message = str;
                    _listerrorInfoListItem.Add(error);
                }

                GlobalProtectType globalProtectType = (GlobalProtectType)bytetryparse;//全局保护类型

                string Maxjs_unit = string.Empty;
                string Minjs_unit = string.Empty;

                // Units are compared upper-case, so "mv" and "MV" match alike; a blank unit leaves
                // the empty string, which matches no case, so that limit stays unset without any
                // error.
                if (!string.IsNullOrWhiteSpace(GlobalConfig.configMaxUnit))
                {
                    Maxjs_unit = GlobalConfig.configMaxUnit.ToUpperInvariant();                
                }

                if (!string.IsNullOrWhiteSpace(GlobalConfig.configMinUnit))
                {
                    Minjs_unit = GlobalConfig.configMinUnit.ToUpperInvariant(); 
                }
                // Within each type, a unit other than the two listed also leaves the limit unset
                // without a message; only an unknown type is reported.
                switch (globalProtectType)
                {
                    case GlobalProtectType.VoltProt:  //V
                        // Example: configMaxValue "4.25" with configMaxUnit "v" takes this branch
                        // and stores ToBaseValueStr("4.25", V) in prtVoltH; with "mV" the same
                        // text is converted as millivolts instead.
                        if (Maxjs_unit == "V")
                        {
                            StepGlobalPrt.prtVoltH = SystemUnit.ToBaseValueStr(GlobalConfig.configMaxValue,SystemUnit.UnitIndex.V);
                        }
                        else if(Maxjs_unit == "MV")
                        {
                            StepGlobalPrt.prtVoltH = SystemUnit.ToBaseValueStr(GlobalConfig.configMaxValue, SystemUnit.UnitIndex.mV);
                        }

                        if (Minjs_unit == "V")
                        {
                            StepGlobalPrt.prtVoltL = SystemUnit.ToBaseValueStr(GlobalConfig.configMinValue, SystemUnit.UnitIndex.V);
                        }
                        else if (Minjs_unit == "MV")
                        {
                            StepGlobalPrt.prtVoltL = SystemUnit.ToBaseValueStr(GlobalConfig.configMinValue, SystemUnit.UnitIndex.mV);
                        }

                        break;
                    case GlobalProtectType.CurrProt:  //A
                        if (Maxjs_unit == "A")
                        {
                            StepGlobalPrt.prtCurrH = SystemUnit.ToBaseValueStr(GlobalConfig.configMaxValue, SystemUnit.UnitIndex.CurrAmpere);
                        }
                        else if (Maxjs_unit == "MA")
                        {
                            StepGlobalPrt.prtCurrH = SystemUnit.ToBaseValueStr(GlobalConfig.configMaxValue, SystemUnit.UnitIndex.CurrmA);
                        }

                        if (Minjs_unit == "A")
                        {
                            StepGlobalPrt.prtCurrL = SystemUnit.ToBaseValueStr(GlobalConfig.configMinValue, SystemUnit.UnitIndex.CurrAmpere);
                        }
                        else if (Minjs_unit == "MA")
                        {
                            StepGlobalPrt.prtCurrL = SystemUnit.ToBaseValueStr(GlobalConfig.configMinValue, SystemUnit.UnitIndex.CurrmA);
                        }

                        break;
                    case GlobalProtectType.TempProt:  //℃
                        // Temperature ignores configMaxUnit and configMinUnit and always converts
                        // both values with AuxTemp, so both limits are written whatever units the
                        // entry gives.
                        StepGlobalPrt.auxPrtTempH = SystemUnit.ToBaseValueStr(GlobalConfig.configMaxValue,SystemUnit.UnitIndex.AuxTemp);
                        
                        StepGlobalPrt.auxPrtTempL = SystemUnit.ToBaseValueStr(GlobalConfig.configMinValue, SystemUnit.UnitIndex.AuxTemp);
                        

                        break;
                    case GlobalProtectType.CapProt:   //AH\mAH
                        if (Maxjs_unit == "AH")
                        {
                            // Capacity accepts only "AH" and "MAH"; Wh-type units, which appear
                            // elsewhere in this class, set nothing here.
                            StepGlobalPrt.prtCapH = SystemUnit.ToBaseValueStr(GlobalConfig.configMaxValue, SystemUnit.UnitIndex.CapAH);
                        }
                        else if (Maxjs_unit == "MAH")
                        {
                            StepGlobalPrt.prtCapH = SystemUnit.ToBaseValueStr(GlobalConfig.configMaxValue, SystemUnit.UnitIndex.CapmAH);
                        }

                        if (Minjs_unit == "AH")
                        {
                            StepGlobalPrt.prtCapL = SystemUnit.ToBaseValueStr(GlobalConfig.configMinValue, SystemUnit.UnitIndex.CapAH);
                        }
                        else if (Minjs_unit == "MAH")
                        {
                            StepGlobalPrt.prtCapL = SystemUnit.ToBaseValueStr(GlobalConfig.configMinValue, SystemUnit.UnitIndex.CapmAH);
                        }

                        break;
                    // Reached for numbers other than 1 to 4, including the 0 left by a failed
                    // parse above; such an entry changes nothing in StepGlobalPrt.
                    default:
                        string str = string.Format("全局保护参数类型globalConfigType:{0} 未定义", GlobalConfig.globalConfigType);

                        LogFile.LogErr(str);

                        ErrorInfoListItem error = new ErrorInfoListItem();
                        error.processNumber = _processName;
                        error.message = str;

                        _listerrorInfoListItem.Add(error);
                        break;
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 生成真实工步数据
        /// </summary>
        /// <param name="listRealStep">真实工步列表</param>
        /// <param name="step">当前工步文件</param>
        public void LoadRealStep(List<TagstepInfoList> listRealStep,Step step)
        {
            // Builds one StepItem per JSON step in list order, appends it to step.ListStep, and
            // then makes sure the list ends with an end step. An exception stops the loop but
            // keeps the steps already appended; an empty list makes Last() throw
            // InvalidOperationException, which the catch logs, so no end step is added.
            try
            {
                foreach(TagstepInfoList tagstepInfoList in listRealStep)
	            {                    
                    // HC codes become StepType.type values; an unknown code maps to 0, and the
                    // step is still created with that value.
                    byte stepType = StepTypeChange(tagstepInfoList.stepType);

                    StepItem stepItem = new StepItem((StepType.type)stepType);
                    // StepID is taken straight from orderNum and is not renumbered, so gaps or
                    // repeats in the JSON stay as given.
                    stepItem.StepID = tagstepInfoList.orderNum;
                    stepItem.StepTypee = (StepType.type)stepType; 

                    // Every rest step gets a 1 s PresetReserveTimePause before its own parameters
                    // are read.
                    if (stepItem.StepTypee == StepType.type.rest)
                    {
                        stepItem.Prt.PresetReserveTimePause = SystemUnit.ToBaseValueStr(1, SystemUnit.UnitIndex.s);
                    }
                   
                    // The order matters: parameters first, then the step variable, then stop
                    // conditions. Each expression condition is named with the current
                    // ListCondition count, and stop conditions can refer to the variable
                    // registered just before them. A null paramList is skipped.
                    if (tagstepInfoList.paramList != null )
                    {
                      LoadStepPara(tagstepInfoList.paramList, stepItem);
                    }

                    // A variable is registered only when both its name and its formula are
                    // non-blank; if only one of them is given, it is skipped without an error.
                    if (!string.IsNullOrWhiteSpace(tagstepInfoList.variableQuantity) && !string.IsNullOrWhiteSpace(tagstepInfoList.variableQuantityDesc))
                    {
                        LoadStepVariable(tagstepInfoList.variableQuantity, tagstepInfoList.variableQuantityDesc, stepItem);
                    }

                        
                    // Pause steps never read stop conditions, even when the JSON lists some.
                    if (tagstepInfoList.stopConditionList != null && stepItem.StepTypee != StepType.type.pause)
                    {
                        LoadConditionPara(tagstepInfoList.stopConditionList,stepItem);
                    }                    
                    
                    // sampleRate is always treated as seconds, for every step type.
                    stepItem.Prt.recordTime = SystemUnit.ToBaseValueStr(tagstepInfoList.sampleRate, SystemUnit.UnitIndex.s);//采样时间

                    step.ListStep.Add(stepItem);
                }

                // The check looks at the JSON's last entry, mapped again by StepTypeChange, rather
                // than at the last StepItem in step.ListStep.
                TagstepInfoList tagstepInfoListEnd = listRealStep.Last();
                byte TagstepTypeEnd = StepTypeChange(tagstepInfoListEnd.stepType);

                // Example: if the last entry has orderNum 7 and type cc_dchg, an extra step with
                // StepID 8 and StepTypee end is appended; if the last entry already has type 10,
                // nothing is added.
                if (TagstepTypeEnd != (byte)StepType.type.end)
                {
                    StepItem stepItem = new StepItem((StepType.type)TagstepTypeEnd);
                    stepItem.StepID = tagstepInfoListEnd.orderNum + 1;
                    stepItem.StepTypee = StepType.type.end;

                    step.ListStep.Add(stepItem);
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());                
            }

        }

        /// <summary>
        /// Applies a step's paramList. A blank unit means a cycle start step or a sim file path,
        /// depending on the step type; a unit with a numeric value sets a current, voltage or power
        /// limit; a unit with a non-numeric value becomes a protect condition built from an
        /// expression. Any exception ends the loop and is only logged.
        /// </summary>
        private void LoadStepPara(List<TagparamList> liststepPara,StepItem stepItem)
        {
            try
            {
                foreach (TagparamList stepPara in liststepPara)
                {
                    double doublestepPara = 0;
                    // With a blank unit, step types other than cycle and simStep ignore the entry
                    // without an error.
                    if (string.IsNullOrWhiteSpace(stepPara.unit) )
                    {
                        if (stepItem.StepTypee == StepType.type.cycle)
                        {
                          int cnt = 0;
                          // The value is only checked to be an int; startStepID keeps the original
                          // text, for example "3", not the parsed number.
                          if (int.TryParse(stepPara.value, out cnt))
                          {

                            stepItem.Limit.startStepID = stepPara.value;
                            
                          }
                          else
                          {
                            string str = string.Format("第{0}工步{1} paramList参数值value:{2} 转换出错;\n",
                                    stepItem.StepID,
                                    StepType.Text(stepItem.StepTypee),
                                    stepPara.value                                      
                                    );

                            LogFile.LogErr(str);

                            ErrorInfoListItem error = new ErrorInfoListItem();

                            error.processNumber = _processName;
                            error.message = str;
                            error.stepOrderNum = stepItem.StepID.ToString();
                            error.stepType = StepType.Text(stepItem.StepTypee);

                            _listerrorInfoListItem.Add(error);
                          }
                        }
                        else if (stepItem.StepTypee == StepType.type.simStep)
                        {
                            string tempPath = stepPara.value;
                            string ret = string.Empty;

                            // A missing file is reported with Resource.simFileNotExist and leaves
                            // Limit.simStep as it was; for an existing file, any non-blank string
                            // returned by LoadSimFile is treated as an error message.
                            if (File.Exists(tempPath))
                            {
                                SimStepParam sim = new SimStepParam();

                                // Fixed CSV layout: time in column 0, value in column 1, reading
                                // from row 1 up to a very large end row with a multiplier of 1;
                                // ListSimData is cleared before LoadSimFile runs.
                                sim.SimPath = tempPath;//csv文件的路径  
                                sim.EndRow = 100000000;
                                sim.TimeCol = 0;
                                sim.ValueCol = 1;
                                sim.SimMult = 1;
                                sim.StartRow = 1;
                                sim.ListSimData.Clear();
                                sim.ResourceTypee = SimStepParam.ResourceType.PlottingExist;

                                // Assigned before loading, so LoadSimFile works on the object the
                                // step holds.
                                stepItem.Limit.simStep = sim;

                                ret = SimFile.LoadSimFile(stepItem.Limit.simStep);

                            }
                            else
                            {
                                ret = Resource.simFileNotExist;
                            }

                            if (!string.IsNullOrWhiteSpace(ret))
                            {
                                LogFile.LogErr(ret);

                                ErrorInfoListItem error = new ErrorInfoListItem();

                                error.processNumber = _processName;
                                error.message = ret;
                                error.stepOrderNum = stepItem.StepID.ToString();
                                error.stepType = StepType.Text(stepItem.StepTypee);

                                _listerrorInfoListItem.Add(error);
                              }

                            
                        }
                             
                    }
                    else
                    {
                        // Units are compared upper-case; whether the value text parses as a number
                        // decides between the numeric branch and the expression branch below.
                        string limitFiled = stepPara.unit.ToUpperInvariant();

                        // A numeric value accepts only current, voltage and power units here; any
                        // other unit, such as "S", is reported as undefined and is not turned into
                        // a condition.
                        if (double.TryParse(stepPara.value, out doublestepPara))
                        {
                            switch (limitFiled)
                            { 
                                case "A":
                                    // The original value text is passed on, not the parsed double;
                                    // the double only proves that the text is numeric.
                                    stepItem.Limit.limitCurr    = SystemUnit.ToBaseValueStr(stepPara.value,  SystemUnit.UnitIndex.CurrAmpere);//允许最大电流
                                    break;
                                case "MA":
                                    stepItem.Limit.limitCurr    = SystemUnit.ToBaseValueStr(stepPara.value, SystemUnit.UnitIndex.CurrmA);//允许最大电流
                                    break;
                                case "V":
                                    stepItem.Limit.limitVolt    = SystemUnit.ToBaseValueStr(stepPara.value, SystemUnit.UnitIndex.V);//允许最大电压
                                    break;
                                case "MV":
                                    stepItem.Limit.limitVolt    = SystemUnit.ToBaseValueStr(stepPara.value, SystemUnit.UnitIndex.mV);//允许最大电压
                                    break;
                                case "W":
                                    stepItem.Limit.limitPow     = SystemUnit.ToBaseValueStr(stepPara.value,  SystemUnit.UnitIndex.PowW);//功率
                                    break;
                                case "KW":
                                    stepItem.Limit.limitPow     = SystemUnit.ToBaseValueStr(stepPara.value,  SystemUnit.UnitIndex.PowKW);//功率
                                    break;
                                default:
                                    {
                                        string str = string.Format("第{0}工步{1} paramList参数值unit:{2} 未定义",
                                                     stepItem.StepID,
                                                     StepType.Text(stepItem.StepTypee),
                                                     stepPara.unit);

                                        LogFile.LogErr(str);

                                        ErrorInfoListItem error = new ErrorInfoListItem();

                                        error.processNumber = _processName;
                                        error.message = str;
                                        error.stepOrderNum = stepItem.StepID.ToString();
                                        error.stepType = StepType.Text(stepItem.StepTypee);

                                        _listerrorInfoListItem.Add(error);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            //变换保护表索引
                            ConditionStep cnd = new ConditionStep();
                            // Parameter expressions always become Protect conditions with a NORMAL
                            // jump and a Less comparison, unlike stop conditions, which take their
                            // comparison from the JSON and their jump from their place in a group.
                            cnd.JumpLine = ConditionStep.jumpType.NORMAL;

                            cnd.CompareType = CompareBase.compareType.Less;

                            cnd.ConditionType = ConditionStep.type.Protect;//保护类型
                            string limitFiledvalue = string.Empty;

                            // This is the count before the condition is added, so it makes the
                            // expression name unique within the step, for example "U0" and then
                            // "I1".
                            int globalIndex = stepItem.Limit.ListCondition.Count;

                            // Reduces the unit to the field token that ParaValueToExpression
                            // understands; units of one kind share a token, so "MA" and "A" both
                            // give "I".
                            switch (limitFiled)
                            {
                                case "A":
                                case "MA":
                                    limitFiledvalue = "I";                                    
                                    break;
                                case "V":
                                case "MV":
                                    limitFiledvalue = "U";                                    
                                    break;
                                case "H":
                                case "MIN":
                                case "S":
                                    limitFiledvalue = "STEP_TIME";                                    
                                    break;
                                case "MAH":
                                case "AH":
                                    limitFiledvalue = "AH";
                                    break;
                                case "WH":
                                case "KWH":
                                    limitFiledvalue = "WH";
                                    break;
                                case "W":
                                case "KW":
                                    limitFiledvalue = "W";
                                    break;
                                default:
                                    {
                                        //同时加入到消息列表
                                        string str = string.Format("第{0}工步{1} paramList参数值unit:{2} 未定义",
                                                    stepItem.StepID,
                                                    StepType.Text(stepItem.StepTypee),
                                                    stepPara.unit);

                                        LogFile.LogErr(str);

                                        ErrorInfoListItem error = new ErrorInfoListItem();

                                        error.processNumber = _processName;
                                        error.message = str;
                                        error.stepOrderNum = stepItem.StepID.ToString();
                                        error.stepType = StepType.Text(stepItem.StepTypee);

                                        _listerrorInfoListItem.Add(error);
                                    }
                                    break;
                                
                            }

                            // Example: unit "V", value "var1*0.9" and no earlier conditions give
                            // ExpressionName "U0" and the Expression "Voltage-(" followed by the
                            // key of var1 and "*0.9)". A value naming a variable not yet
                            // registered throws and ends this step's parameter loop.
                            SetCndFromVarible(cnd, stepPara.value, limitFiledvalue + globalIndex.ToString(), limitFiledvalue,stepItem);

                            stepItem.Limit.ListCondition.Add(cnd);


                            LogFile.LogHit(string.Format("Expression:{0},GlobleVarUserID:{1}", cnd.ExpressionName, cnd.GlobleVarUserID));
                            
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        // 变量参数
        // 其中variableQuantity和variableQuantityDesc配对
        // variableQuantity : 变量名
        // variableQuantityDesc : 计算式，用+-*/()连接，中间值取自预置变量

        //变量参数 工步变量的计算必须使用工步预置变量；
        private void LoadStepVariable(string variableQuantity ,string variableQuantityDesc, StepItem stepItem)
        {
            // Registers one step variable: the name gets the next user slot from
            // Expression.AllUsers, and a Variable condition stores the formula converted for this
            // step's type. Stop conditions of this step and expressions of later steps can then
            // name the variable.
            try
            {
                int stepid = stepItem.StepID;

                string varName = variableQuantity;
                // _iInedx advances before Add, so if Add throws on a duplicate name, the slot is
                // used up and no condition is added; the catch logs the ArgumentException.
                Expression.ValueType valueType = Expression.AllUsers[_iInedx++];
            
                _dicNameToVarible.Add(varName, valueType);

                ConditionStep cnd = new ConditionStep();
                cnd.ConditionType = ConditionStep.type.Variable;
                

                LogFile.LogHit("VarParaName:" + varName+",VarParaValue:"+variableQuantityDesc);

                cnd.GlobleType = ConditionStep.SetType.用户定义;

                cnd.GlobleVarUserID = valueType;

                cnd.ExpressionName = varName;

                // The formula goes through the step-aware conversion, so "AH*2" becomes
                // "ChargeAh*2" in a cc_chg step and "DischargeAh*2" in a cc_dchg step.
                cnd.Expression = GetExpresstionString(variableQuantityDesc, stepItem);

                // Added after the parameter conditions and before the stop conditions, which
                // raises the index numbers that later stop conditions use in their names.
                stepItem.Limit.ListCondition.Add(cnd);       

               LogFile.LogHit(string.Format("GlobleVarUserID:{0},ExpressionName:{1},Expression:{2}", cnd.GlobleVarUserID,cnd.ExpressionName,cnd.Expression));                
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());  
            }
            
        }

        // 工步停止条件列表，可引用全局变量
        // 其中compare和compareDesc配对，其中value和unit配对
        // compare : 比较方式
        //   - CMP_OP_LE : 小于或等于
        //   - CMP_OP_GE : 大于或等于
        //   - CMP_OP_LT : 小于
        //   - CMP_OP_GT : 大于
        //   - CMP_OP_EQ : 等于
        //   - CMP_OP_NEQ : 不等于  
        // value :  数值或变量表达式
        // unit : 单位
        private void LoadConditionPara(List<List<TagstopConditionList>> listlistConditionPara,StepItem stepItem)
        {
           // Each inner list is one group of stop entries. Blank units set a cycle count on cycle
           // steps; numeric values set the step's cutoff or limit fields directly; other values
           // become Protect conditions compared with the operator given in the JSON. An exception
           // ends the loop over all remaining groups and is only logged.
           try
           {
                foreach (List<TagstopConditionList> listConditionPara in listlistConditionPara)
                {
                    for (int i = 0; i < listConditionPara.Count; i++)
                    {

                        double doubleConditionPara = 0;
                        TagstopConditionList stopConditionList = listConditionPara[i];
                        string strFiled = string.Empty;

                        // With a blank unit only a cycle step uses the entry; every blank-unit
                        // entry ends here through continue.
                        if (string.IsNullOrWhiteSpace(stopConditionList.unit))
                        {
                            if (stepItem.StepTypee == StepType.type.cycle)
                            {
                                int cnt=0;
                                if (int.TryParse(stopConditionList.value, out cnt))
                                {

                                    // cycleCount keeps the text, for example "5", after it has
                                    // been checked as an int.
                                    stepItem.Limit.cycleCount = stopConditionList.value;
                                    
                                }
                                else
                                {
                                    string str = string.Format("第{0}工步stopConditionList参数值value:{1}转换出错",
                                        stepItem.StepID,
                                        stopConditionList.value);

                                    LogFile.LogErr(str);

                                    ErrorInfoListItem error = new ErrorInfoListItem();

                                    error.processNumber = _processName;
                                    error.message = str;
                                    error.stepOrderNum = stepItem.StepID.ToString();
                                    error.stepType = StepType.Text(stepItem.StepTypee);

                                    _listerrorInfoListItem.Add(error);
                                }

                            }
                            continue;
                        }
                        else
                        {
                            //止条件字段
                            strFiled = stopConditionList.unit.ToUpperInvariant();

                            //判断是否转换出double类型数据
                            if (double.TryParse(stopConditionList.value, out doubleConditionPara))
                            {
                                // Each unit maps to one field, so when a step has two numeric
                                // entries of the same kind, the later value stays, across all
                                // groups.
                                switch (strFiled)
                                {
                                    case "A":
                                        stepItem.Limit.cutoffCurr = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.CurrAmpere);//电流截止
                                        break;
                                    case "MA":
                                        stepItem.Limit.cutoffCurr = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.CurrmA);//电流截止
                                        break;
                                    case "V":
                                        stepItem.Limit.cutoffVolt = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.V);//电压截止
                                        break;
                                    case "MV":
                                        stepItem.Limit.cutoffVolt = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.mV);//电压截止
                                        break;
                                    case "W":
                                        // Power stop values are written to limitPow, the same
                                        // field that a numeric W or KW parameter sets in
                                        // LoadStepPara; stop conditions run after parameters, so
                                        // this value wins.
                                        stepItem.Limit.limitPow = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.PowW);//功率终止
                                        break;
                                    case "KW":
                                        stepItem.Limit.limitPow = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.PowKW);//功率终止
                                        break;
                                    case "H":
                                        stepItem.Limit.limitTime = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.h);//时间终止
                                        break;
                                    case "MIN":
                                        stepItem.Limit.limitTime = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.m);//时间终止
                                        break;
                                    case "S":
                                        stepItem.Limit.limitTime = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.s);//时间终止
                                        break;
                                    case "MAH":
                                        stepItem.Limit.limitCap = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.CapmAH);//容量终止
                                        break;
                                    case "AH":
                                        stepItem.Limit.limitCap = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.CapAH);//容量终止
                                        break;
                                    case "WH":
                                        stepItem.Limit.limitEng = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.EngWh);//能量终止
                                        break;
                                    case "KWH":
                                        stepItem.Limit.limitEng = SystemUnit.ToBaseValueStr(stopConditionList.value, SystemUnit.UnitIndex.EngKWh);//能量终止
                                        break;
                                    default:
                                        string str = string.Format("第{0}工步stopConditionList参数值value:{1}转换出错",
                                                    stepItem.StepID,
                                                    stopConditionList.value);

                                        LogFile.LogErr(str);

                                        ErrorInfoListItem error = new ErrorInfoListItem();

                                        error.processNumber = _processName;
                                        error.message = str;
                                        error.stepOrderNum = stepItem.StepID.ToString();
                                        error.stepType = StepType.Text(stepItem.StepTypee);

                                        _listerrorInfoListItem.Add(error);

                                        break;
                                }
                                // Numeric entries never create a condition, whatever unit they
                                // carry.
                                continue;
                            }
                        }

                        ConditionStep cnd = new ConditionStep();

                        cnd.JumpLine = ConditionStep.jumpType.NEXT;


                        if (i == listConditionPara.Count - 1)
                        {
                            cnd.JumpLine = ConditionStep.jumpType.NORMAL;
                        }

                        // An unlisted compare byte maps to Unknow, and the condition is still
                        // added.
                        cnd.CompareType = CompareTypeChange(stopConditionList.compare);     //比较方式

                        cnd.ConditionType = ConditionStep.type.Protect;
                        string limitFiled = string.Empty;

                        // Counted before the add, so it equals this condition's own index and
                        // continues after the parameter and variable conditions: after two
                        // parameter conditions and a variable, the first stop condition with unit
                        // "V" is named "U3".
                        int globalIndex = stepItem.Limit.ListCondition.Count;

                        switch (strFiled)
                        {
                            case "A":
                            case "MA":
                                limitFiled = "I";                                
                                break;
                            case "V":
                            case "MV":
                                limitFiled = "U";                                
                                break;
                            case "H":
                            case "MIN":
                            case "S":
                                limitFiled = "STEP_TIME";                                
                                break;
                            case "MAH":
                            case "AH":
                                limitFiled = "AH";
                                break;
                            case "WH":
                            case "KWH":
                                limitFiled = "WH";
                                break;
                            case "W":
                            case "KW":
                                limitFiled = "W";
                                break;
                            default:
                                {
                                    string str = string.Format("第{0}工步stopConditionList参数值value:{1}转换出错",
                                    stepItem.StepID,
                                    stopConditionList.value);

                                    LogFile.LogErr(str);

                                    ErrorInfoListItem error = new ErrorInfoListItem();

                                    error.processNumber = _processName;
                                    error.message = str;
                                    error.stepOrderNum = stepItem.StepID.ToString();
                                    error.stepType = StepType.Text(stepItem.StepTypee);

                                    _listerrorInfoListItem.Add(error);
                                }
                                break;
                        }

                        // Same shape as a parameter condition: the field token minus the converted
                        // value, named by token and index; a value naming an unknown variable
                        // throws and ends the loop over all remaining groups.
                        SetCndFromVarible(cnd, stopConditionList.value, limitFiled + globalIndex.ToString(), limitFiled, stepItem);

                        stepItem.Limit.ListCondition.Add(cnd);
                    }
                }
           }
           catch (Exception ex)
           {
                Common.LogFile.LogErr(ex.ToString());  
           }

        }

        //Global 全局变量名
        private void SetCndFromVarible( ConditionStep cnd, string strSetValue, string strParaName,string strParaValue, StepItem stepItem)
        {
            // The set value is converted with only numbers and variable names allowed, while
            // strParaValue, the field token, goes through the step-aware conversion. For example,
            // token "I" in a cc_dchg step with value "x+1" gives "0-Current-(" followed by the key
            // of x and "+1)".
            string strParaValueTemp = GetExpresstionStringByGlobal(strSetValue); //变量参数取值
           
            cnd.ExpressionName = strParaName;
            // Value is 0 because the target is already folded into Expression as field minus
            // target.
            cnd.Value = 0;
            string strValue = GetExpresstionString(strParaValue, stepItem) + "-(" + strParaValueTemp + ")";
            cnd.Expression = strValue;  //将变量数值加入
        }

        //用于全局变量之间赋值
        private string GetExpresstionStringByGlobal(string paraValue)
        {
            //分隔符
            char[] FilterChar = new char[6] { '+', '-', '*', '/', '(', ')' };
            // Splits on the six operators and rebuilds the text with each operand replaced,
            // putting the operators back between the pieces in their original order. Numbers and
            // empty pieces pass through unchanged; any other piece must be a registered variable
            // name, written exactly as registered.
            string[] arrStrPara = paraValue.Split(FilterChar);

            List<char> arrChar = new List<char>();
            int i = 0;
            int j = 0;

            // Example: "a+(b*2)" splits into "a", "", "b", "2" and ""; this loop walks the
            // original text with i and collects '+', '(', '*' and ')'.
            foreach (string strPara in arrStrPara)
            {
                // There is one operator fewer than there are pieces, so the loop stops after
                // Count-1 pieces.
                if (arrStrPara.Count() - 2 < j)
                    break;

                // An empty piece means an operator sits right at position i, as between "+" and
                // "(" in "a+(b*2)".
                if (string.IsNullOrWhiteSpace(strPara))
                {
                    arrChar.Add(paraValue[i++]);
                }
                else
                {
                    int ilenth = strPara.Count();
                    i = i + ilenth;
                    arrChar.Add(paraValue[i++]);
                }
                j++;
            }

            string strExpresstion = "";

            j = 0;
            for (int iCount = 0; iCount < arrStrPara.Count(); iCount++)
            {
                double dataPara = 0;
                // Each pass appends the piece and then the next operator; for the example above
                // the output is key(a)+(key(b)*2), and the final empty piece adds nothing.
                if (string.IsNullOrWhiteSpace(arrStrPara[iCount]) || double.TryParse(arrStrPara[iCount], out dataPara))
                {
                    strExpresstion = strExpresstion + arrStrPara[iCount];
                }
                else
                {
                    // A missing name is logged, and then the indexer below throws
                    // KeyNotFoundException, which the caller's catch handles.
                    if(! _dicNameToVarible.ContainsKey(arrStrPara[iCount]))
                        LogFile.LogErr(string.Format("工步变量中出现无法识别的参数类型{0};\n", arrStrPara[iCount]));

                    Expression.ValueType valueType = _dicNameToVarible[arrStrPara[iCount]];
                    // Variables are written as their Expression.Key, not under the name used in
                    // the JSON.
                    strExpresstion = strExpresstion + Expression.Key(valueType);
                }

                if (j < arrChar.Count)
                {
                    strExpresstion = strExpresstion + arrChar[j++];
                }


            }

            return strExpresstion;
        }

        //设置变量和系数
        private string GetExpresstionString(string paraValue, StepItem stepItem)
        {
            //分隔符
            char[] FilterChar = new char[6] { '+', '-', '*', '/', '(', ')' };
            // Same split and rebuild as GetExpresstionStringByGlobal, but non-numeric pieces go
            // through ParaValueToExpression, so both built-in names and variable names resolve,
            // and the step type can change the result.
            string[] arrStrPara = paraValue.Split(FilterChar);

            List<char> arrChar = new List<char>();
            int i = 0;
            int j = 0;

            foreach (string strPara in arrStrPara)
            {
                if (arrStrPara.Count() - 2 < j)
                    break;

                if (string.IsNullOrWhiteSpace(strPara))
                {
                    arrChar.Add(paraValue[i++]);
                }
                else
                {
                    int ilenth = strPara.Count();
                    i = i + ilenth;
                    arrChar.Add(paraValue[i++]);
                }
                j++;
            }

            string strExpresstion = "";

            j = 0;
            for (int iCount = 0; iCount < arrStrPara.Count(); iCount++)
            {
                double dataPara = 0;
                // double.TryParse keeps numeric operands such as "0.9" exactly as written.
                if (string.IsNullOrWhiteSpace(arrStrPara[iCount]) || double.TryParse(arrStrPara[iCount], out dataPara))
                {
                    strExpresstion = strExpresstion + arrStrPara[iCount];
                }
                else
                {
                    strExpresstion = strExpresstion + ParaValueToExpression(arrStrPara[iCount], stepItem);
                }

                if (j < arrChar.Count)
                {
                    strExpresstion = strExpresstion + arrChar[j++];
                }


            }

            return strExpresstion;

        }

        //变量名转换为表达式中的变量
        private string ParaValueToExpression(string str, StepItem stepItem)
        {
            // Built-in names are matched case-insensitively and take precedence over variables;
            // only when none matches is the original text looked up in the variable table, where
            // case matters. So a variable named "u" would read as Voltage.
            string strPara = str.ToUpperInvariant();

            string strScal = string.Empty;            
            // A null stepItem skips every step-dependent choice: current stays positive, and AH
            // and WH give the plain Ah and Wh.
            if (stepItem != null)
            {
                //放电类工步电流取负值
                if (stepItem.StepTypee == StepType.type.cv_dchg ||
                    stepItem.StepTypee == StepType.type.cc_dchg ||
                    stepItem.StepTypee == StepType.type.cp_dchg ||
                    stepItem.StepTypee == StepType.type.cpcv_dchg ||
                    stepItem.StepTypee == StepType.type.cccv_dchg)
                    strScal = "0-";
            }

            switch (strPara)
            {
                case "STEP_TIME":
                    return "StepTime";
                case "T":
                    return "TestTime";

		        case "U":
                    return "Voltage";
		        case "I":
                    // Discharge steps negate current as "0-Current"; power, "Voltage*Current",
                    // gets no such prefix.
                    return strScal + "Current";

		        case "AH":
                    // Example: "ah" gives DischargeAh in a cccv_dchg step, ChargeAh in a cc_chg
                    // step, and plain Ah in a rest step, which is in neither list.
                    if (stepItem != null)
                    {
                       //放电类工步取放电容量，充电类工步取充电容量
                        if (stepItem.StepTypee == StepType.type.cv_dchg ||
                            stepItem.StepTypee == StepType.type.cc_dchg ||
                            stepItem.StepTypee == StepType.type.sim_dchg ||
                            stepItem.StepTypee == StepType.type.cp_dchg ||
                            stepItem.StepTypee == StepType.type.cprest ||
                            stepItem.StepTypee == StepType.type.cpcv_dchg ||
                            stepItem.StepTypee == StepType.type.cccv_dchg)
                        {
                            return "DischargeAh";
                        }
                        else if (stepItem.StepTypee == StepType.type.cc_chg ||
                                 stepItem.StepTypee == StepType.type.sim_chg ||
                                 stepItem.StepTypee == StepType.type.cv_chg ||
                                 stepItem.StepTypee == StepType.type.crest ||
                                 stepItem.StepTypee == StepType.type.cp_chg ||
                                 stepItem.StepTypee == StepType.type.cpcv_chg ||
                                 stepItem.StepTypee == StepType.type.cccv_chg)
                        {
                            return "ChargeAh";
                        }
                    }
                    return "Ah";

		        case "WH":
                    if (stepItem != null)
                    {
                        if (stepItem.StepTypee == StepType.type.sim_dchg ||
                            stepItem.StepTypee == StepType.type.cv_dchg ||
                            stepItem.StepTypee == StepType.type.cc_dchg ||
                            stepItem.StepTypee == StepType.type.cp_dchg ||
                            stepItem.StepTypee == StepType.type.cprest ||
                            stepItem.StepTypee == StepType.type.cpcv_dchg ||
                            stepItem.StepTypee == StepType.type.cccv_dchg)
                        {
                            return "DischargeWh";
                        }
                        else if (stepItem.StepTypee == StepType.type.sim_chg ||
                                 stepItem.StepTypee == StepType.type.cc_chg ||
                                 stepItem.StepTypee == StepType.type.cv_chg ||
                                 stepItem.StepTypee == StepType.type.crest ||
                                 stepItem.StepTypee == StepType.type.cp_chg ||
                                 stepItem.StepTypee == StepType.type.cpcv_chg ||
                                 stepItem.StepTypee == StepType.type.cccv_chg)
                        {
                            return "ChargeWh";
                        }
                    }
                    return "Wh";


		        case "W":
                    return "Voltage*Current";
		        // Explicit charge and discharge names give the same expression names as the
		        // step-aware AH and WH cases, whatever the step type.
		        case "CHG_AH":
                    return "ChargeAh";

                case "STEP_CAH":
                    return "ChargeAh";

		        case "AHD":
                    return "DischargeAh";
                case "STEP_DAH":
                    return "DischargeAh";

		        case "CHG_WH":
                    return "ChargeWh";
		        case "STEP_CWH":
                    return "ChargeWh";

		        case "WHD":
                    return "DischargeWh";
		        case "STEP_DWH":
                    return "DischargeWh";

                case "MAXV":
                    return "VolMax";

                case "MINV":
                    return "VolMin";

            }

            // Unknown names are logged first; the indexer then throws KeyNotFoundException, as in
            // GetExpresstionStringByGlobal.
            if (!_dicNameToVarible.ContainsKey(str))
                LogFile.LogErr(string.Format("工步变量中出现无法识别的参数类型{0};\n", str));

            return Expression.Key(_dicNameToVarible[str]);      

        }

        /// <summary>
        /// Maps an HC variable token, matched exactly and case-sensitively, to an
        /// Expression.ValueType; any token not listed returns Any instead of failing.
        /// </summary>
        public Expression.ValueType VariableTypeChange(string VariableType)
        {
            switch (VariableType)
            { 
                case "U":
                    return Expression.ValueType.VOL;
                case "I":
                    return Expression.ValueType.CUR;
                case "WH":
                    return Expression.ValueType.ENER;
                case "CHG_WH":
                    return Expression.ValueType.CHARGEENER;
                case "WHD":
                    return Expression.ValueType.DISCHARGEENER;
                case "AH":
                    return Expression.ValueType.CAP;
                case "CHG_AH":
                    return Expression.ValueType.CHARGECAP;
                case "AHD":
                    return Expression.ValueType.DISCHARGECAP;
                case "T":
                    return Expression.ValueType.TestTime;
                case "W":
                    return Expression.ValueType.POWER;
                case "R":
                    return Expression.ValueType.POWER;
                case "STEP_TIME":
                    return Expression.ValueType.TIME;
                case "M_CHNNEL":
                    return Expression.ValueType.POWER;
                case "WORKWEQ":
                    return Expression.ValueType.POWER;
                case "STEP_CAH":
                    return Expression.ValueType.CHARGECAP;
                case "STEP_DAH":
                    return Expression.ValueType.DISCHARGECAP;
                case "STEP_CWH":
                    return Expression.ValueType.CHARGEENER;
                case "STEP_DWH":
                    return Expression.ValueType.DISCHARGEENER;
                case "MAXV":
                    return Expression.ValueType.MAXVOL;
                case "MINV":
                    return Expression.ValueType.MINVOL;
                    
                default:
                    return Expression.ValueType.Any;
            }

        }

        /// <summary>
        /// Gives the type-name text for the same kind of tokens; unlike VariableTypeChange it has
        /// no entry for R, M_CHNNEL or WORKWEQ, and an unknown token is logged and returns an empty
        /// string.
        /// </summary>
        public string VariableTypeChangeString(string VariableType)
        {
            switch (VariableType)
            {
                case "U":
                    return "VOL";
                case "I":
                    return "CUR";
                case "WH":
                    return "ENER";
                case "CHG_WH":
                    return "CHARGEENER";
                case "WHD":
                    return "DISCHARGEENER";
                case "AH":
                    return "CAP";
                case "CHG_AH":
                    return "CHARGECAP";
                case "AHD":
                    return "DISCHARGECAP";
                case "T":
                    return "TestTime";
                case "W":
                    return "POWER";
                case "STEP_TIME":
                    return "TIME";
                case "STEP_CAH":
                    return "CHARGECAP";
                case "STEP_DAH":
                    return "DISCHARGECAP";
                case "STEP_CWH":
                    return "CHARGEENER";
                case "STEP_DWH":
                    return "DISCHARGEENER";
                case "MAXV":
                    return "MAXVOL";
                case "MINV":
                    return "MINVOL";
               
                default:
                    LogFile.LogErr(string.Format("无法转换的变量类型variableQuantityDesc:{0};\n", VariableType));
                    return "";
            }
     
        }
        #endregion

        #region 自定义数据类型变换系列

        /// <summary>
        /// HC步名字节类型变换成自身类型
        /// </summary>
        /// <param name="btStepType"></param>
        /// <returns></returns>
        public byte StepTypeChange(byte btStepType)
        {
            // The byte is cast to StepNameType and mapped member by member; HC's sim code maps to
            // the program's simStep, and any byte outside 1 to 15 returns 0.
            switch ((StepNameType)btStepType)
            {
                case StepNameType.rest:
                    return (byte)(StepType.type.rest); ;//静置
                case StepNameType.cc_chg:
                    return (byte)(StepType.type.cc_chg); ; //恒流充
                case StepNameType.cv_chg:
                    return (byte)(StepType.type.cv_chg); ; //恒压充
                case StepNameType.cc_dchg:
                    return (byte)(StepType.type.cc_dchg); ; //恒流放
                case StepNameType.cv_dchg:
                    return (byte)(StepType.type.cv_dchg); ; //恒压放
                case StepNameType.cp_chg:
                    return (byte)(StepType.type.cp_chg); ; //恒功率充    
                case StepNameType.cp_dchg:
                    return (byte)(StepType.type.cp_dchg); ; //恒功率放
                case StepNameType.cycle:
                    return (byte)(StepType.type.cycle); ; //跳循环
                case StepNameType.pause:
                    return (byte)(StepType.type.pause); ; //暂停
                case StepNameType.end:
                    return (byte)(StepType.type.end); ; //结束
                case StepNameType.cccv_chg:
                    return (byte)(StepType.type.cccv_chg); ; //恒流恒压充
                case StepNameType.cccv_dchg:
                    return (byte)(StepType.type.cccv_dchg); ; //恒流恒压放
                case StepNameType.cpcv_chg:
                    return (byte)(StepType.type.cpcv_chg); ; //恒功率恒压充
                case StepNameType.cpcv_dchg:
                    return (byte)(StepType.type.cpcv_dchg); ; //恒功率恒压放
                case StepNameType.sim:
                    return (byte)(StepType.type.simStep); ; //梯形波 
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 比较方式变化
        /// </summary>
        /// <param name="btCompareType"></param>
        /// <returns></returns>
        public CompareBase.compareType CompareTypeChange(byte btCompareType)
        {
            // Maps each of HC's six compare codes 0 to 5 to the program's compareType; for example
            // 1, CMP_OP_GE, becomes GreaterOrEqual.
            switch ((CompareType)btCompareType)
            {
                case CompareType.CMP_OP_LE:
                    return CompareBase.compareType.LessThanOrEqual;                    
                case CompareType.CMP_OP_GE:
                    return CompareBase.compareType.GreaterOrEqual;
                case CompareType.CMP_OP_LT:
                    return CompareBase.compareType.Less;
                case CompareType.CMP_OP_GT:
                    return CompareBase.compareType.Greater;
                case CompareType.CMP_OP_EQ:
                    return CompareBase.compareType.Equa;
                case CompareType.CMP_OP_NEQ:
                    return CompareBase.compareType.NotEqu;
                default:
                    return CompareBase.compareType.Unknow;
            }

            
        }

        #endregion        

        #region Json Step 数据类型


        /// <summary>
        /// process include all attribute
        /// </summary>
        public class HC_JsonStep
        {
            /// <summary>
            /// general Attribute
            /// </summary>
            public TagGeneralAttribute generalAttribute { get; set; }

            /// <summary>
            /// remark stored in the file head
            /// </summary>
            public string remark { get; set; }

            /// <summary>
            /// process number
            /// </summary>
            public string processNumber { get; set; }

            /// <summary>
            /// processConfig Information
            /// </summary>
            public List<TagGlobalConfig> globalConfigList { get; set; }

            /// <summary>
            /// globalVariablesList
            /// </summary>
            public List<TagGlobalVariables> globalVariablesList { get; set; }

            /// <summary>
            /// all business materials process
            /// </summary>
            public List<TagstepInfoList> stepInfoList { get; set; }
        }

        /// <summary>
        /// Header attributes filled by Newtonsoft.Json from the generalAttribute object; every
        /// field is kept as text.
        /// </summary>
        public class TagGeneralAttribute
        {
            /// <summary>
            /// version no
            /// </summary>
            public string version { get; set; }

            /// <summary>
            /// process name
            /// </summary>
            public string spiName { get; set; }

            /// <summary>
            /// supplier id
            /// </summary>
            public string supplierId { get; set; }

            /// <summary>
            /// supplier name
            /// </summary>
            public string supplierName { get; set; }

            /// <summary>
            /// spicreator
            /// </summary>
            public string spiCreator { get; set; }


        }

        /// <summary>
        /// One process-level protection entry, read by GlobalProt. The type arrives as text and is
        /// parsed as a byte there; each value is paired with its own unit, and both limits are in
        /// the kind of quantity the type selects.
        /// </summary>
        public class TagGlobalConfig
        {
            /// <summary>
            /// global type
            /// </summary>
            public string globalConfigType { get; set; }


            /// <summary>
            /// global type desc
            /// </summary>
            public string globalConfigTypeDesp { get; set; }


            /// <summary>
            /// maximum value
            /// </summary>
            public string configMaxValue { get; set; }

            /// <summary>
            ///  maximum value unit
            /// </summary>
            public string configMaxUnit { get; set; }

            /// <summary>
            /// minimum value
            /// </summary>
            public string configMinValue { get; set; }

            /// <summary>
            ///  minimum value unit
            /// </summary>
            public string configMinUnit { get; set; }

        }

        /// <summary>
        /// 
        /// </summary>
        public class TagGlobalVariables
        {
            /// <summary>
            /// variableQuantity
            /// </summary>
            public string variableQuantity { get; set; }

            /// <summary>
            /// user defined
            /// </summary>
            public string value { get; set; }

            /// <summary>
            /// unit
            /// </summary>
            public string unit { get; set; }


        }

        /// <summary>
        /// 
        /// </summary>
        public class TagstepInfoList
        {

            /// <summary>
            /// 工步号
            /// </summary>
            public byte orderNum { get; set; }

            /// <summary>
            /// type of process
            /// </summary>
            public byte stepType { get; set; }//StepType

            /// <summary>
            /// desc of process
            /// </summary>
            public string stepDesc { get; set; }

            /// <summary>
            /// sample rate
            /// </summary>
            public string sampleRate { get; set; }

            /// <summary>
            /// temperature
            /// </summary>
            public string temperature { get; set; }

            /// <summary>
            /// remark of process
            /// </summary>
            public string remark { get; set; }

            /// <summary>
            /// 变量名
            /// </summary>
            public string variableQuantity { get; set; }

            /// <summary>
            /// 变量值
            /// </summary>
            public string variableQuantityDesc { get; set; }

            /// <summary>
            /// paramlist
            /// </summary>
            public List<TagparamList> paramList { get; set; }

            /// <summary>
            /// stopConditlist
            /// </summary>
            public List<List<TagstopConditionList>> stopConditionList { get; set; }

        }

        /// <summary>
        /// 
        /// </summary>
        public class TagparamList
        {
            /// <summary>
            /// 参数值
            /// </summary>
            public string value { get; set; }

            /// <summary>
            /// 单位
            /// </summary>
            public string unit { get; set; }
        }

        /// <summary>
        /// 
        /// </summary>
        public class TagstopConditionList
        {
            /// <summary>
            /// compare
            /// compare : 比较方式
            ///- CMP_OP_LE : 小于或等于
            ///- CMP_OP_GE : 大于或等于
            ///- CMP_OP_LT : 小于
            ///- CMP_OP_GT : 大于
            ///- CMP_OP_EQ : 等于
            ///- CMP_OP_NEQ : 不等于 
            /// </summary>
            public byte compare { get; set; }

            /// <summary>
            /// compareDesc
            /// </summary>
            public string compareDesc { get; set; }

            /// <summary>
            /// value
            /// value :  数值或变量表达式
            /// </summary>
            public string value { get; set; }

            /// <summary>
            /// unit
            /// </summary>
            public string unit { get; set; }
        }
        #endregion

        #region Answer Data

        /// <summary>
        /// 错误信息总结构体
        /// </summary>
        public class ErrorInfo_HCJson
        {
            /// <summary>
            /// Hc返回结果代码
            /// </summary>
            public int code { get; set; }

            /// <summary>
            /// Hc执行状态        
            /// </summary>
            public string msg { get; set; }

            /// <summary>
            /// Hc执行结果        
            /// </summary>
            public ErrorData data { get; set; }
        }

        /// <summary>
        /// 错误信息 结构体
        /// </summary>
        public class ErrorData
        {
            /// <summary>
            /// Holds the list that Load places here; GlobalProt and the step loaders add to it, and
            /// it is empty, not null, when nothing failed or when deserialization returned null.
            /// </summary>
            public List<ErrorInfoListItem> errorInfoList { get; set; }
        }

        /// <summary>
        /// msgInfo:{	        
        /// processNumber  : item.工序号
        /// stepOrderNum   : item.工步号
        /// message :        item.消息
        /// 其中[processNumber,stepOrderNum,Message] 都是string类型
        /// }
        /// </summary>
        public class ErrorInfoListItem
        {
            /// <summary>
            /// 工序号
            /// </summary>
            public string processNumber { get; set; }

            /// <summary>
            /// 步类型
            /// </summary>
            public string stepType { get; set; }

            /// <summary>
            /// 工步号
            /// </summary>
            public string stepOrderNum { get; set; }

            /// <summary>
            /// 异常信息描述
            /// </summary>
            public string message { get; set; }
        }

        #endregion
    }
}
