/*
 * Holds one step-check error and formats it for display, with or without a leading step reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepErr
    {
        public string StepID;
        public StepType.type StepType;
        public string Error;
        public StepErr() { }
        /// <summary>
        /// 检查限制项的错误: bWhole 为整体条件(不属某一步, StepID 为空), 否则 stepID/stepType 指出出错的工步;
        /// 文字为限制项的显示文本(callers: new StepErr(true, SysStepLimit.type.ERR_AdapterNotSupport))
        /// </summary>
        public StepErr(bool bWhole, SysStepLimit.type limitType, string stepID = default(string), int stepType = default(int))
        {
            // For whole-program errors any stepID is dropped, so ToString prints only the text.
            // stepType arrives as an int and is cast to StepType.type.
            StepID = bWhole ? string.Empty : stepID;
            StepType = (StepType.type)stepType;
            Error = SysStepLimit.Text(limitType);
        }

        /// <summary>一条工步检查错误: stepID 为空时是整体条件的错误</summary>
        public StepErr(string stepID, StepType.type stepType, string error)
        {
            StepID = stepID;
            StepType = stepType;
            Error = error;
        }

        public override string ToString()
        {
            // An empty or blank StepID prints just Error. Otherwise the step ID and the type text
            // come first, as in "3(<type text>): <error>".
            return string.IsNullOrWhiteSpace(StepID) ? Error : string.Format("{0}({1}): {2}", StepID, Common.StepType.Text(StepType), Error);
        }
    }
}
