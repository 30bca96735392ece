/*
 * Decodes a downloaded condition file as a TProtoExpressionLimit message and copies its expression
 * code and name into the given ConditionStep. If parsing throws, the error is logged and the
 * condition keeps its old values.
 */
using System;
using System.Collections.Generic;
using Common;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 工步设置条件的GUID文件(.step)：内容为表达式消息 TProtoExpressionLimit(表达式代码、表达式名)，
    /// 与工步下发时表达式使用的同一个消息
    /// </summary>
    public static class ExpressionStepFile
    {
        /// <summary>
        /// 把下载到的文件内容解到条件的表达式中；内容无法解析时记录错误，条件不变
        /// </summary>
        public static void Decode(ConditionStep cnd, List<byte> listBuf)
        {
            try
            {
                TProtoExpressionLimit exp = TProtoExpressionLimit.ParseFrom(listBuf.ToArray());
                // Each field is copied only when the message carries it, so a file holding just
                // the code leaves the condition's existing name untouched.
                if (exp.HasExpCode)
                {
                    cnd.Expression = exp.ExpCode;
                }
                if (exp.HasExpCodeName)
                {
                    cnd.ExpressionName = exp.ExpCodeName;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ExpressionStepFile.Decode:{0}", ex.Message));
            }
        }
    }
}
