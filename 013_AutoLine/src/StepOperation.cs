/*
 * Loads a step file through XmlStep and returns how many steps it holds.
 */
using System;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 工步文件操作
    /// </summary>
    public static class StepOperation
    {
        /// <summary>
        /// 工步文件中的工步数; 文件读不出时抛出异常 (调用方捕获后提示 GetStepNumbelError)
        /// </summary>
        public static int GetStepNumbel(string strStepFile)
        {
            // A null result counts as failure, and the exception message is whatever
            // XmlStep.ErrCode holds at that moment.
            Step step = XmlStep.LoadStepFile(strStepFile);
            if (step == null)
            {
                throw new Exception(XmlStep.ErrCode);
            }
            // A file that loads but has no steps returns 0 rather than throwing.
            return step.ListStep.Count;
        }
    }
}
