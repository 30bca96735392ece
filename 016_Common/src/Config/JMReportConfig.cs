/*
 * Names the columns of the JM cycle report and turns each one into its header text, with the unit
 * in brackets for measured values.
 */
namespace Common
{
    /// <summary>
    /// JM报表的列(每个循环一行): 报表设置树的节点(BTS.CurrentView.NodeJm)各显示一列
    /// </summary>
    public static class JMReportConfig
    {
        public enum JmReportParam
        {
            Cycle,
            ChgCap,
            DChgCap,
            ChgEng,
            DChgEng,
            ChgTime,
            DChgTime,
            ChgEndVolt,
            DChgEndVolt,
            Efficiency,
        }

        /// <summary>
        /// 显示文本(与JM报表的表头相同)
        /// </summary>
        public static string Text(JmReportParam t)
        {
            // Example: ChgCap gives ChgCap(Ah). Cycle has no case and falls to the default, which
            // gives just Cycle.
            switch (t)
            {
                case JmReportParam.ChgCap: return "ChgCap(Ah)";
                case JmReportParam.DChgCap: return "DChgCap(Ah)";
                case JmReportParam.ChgEng: return "ChgEng(Wh)";
                case JmReportParam.DChgEng: return "DChgEng(Wh)";
                case JmReportParam.ChgTime: return "ChgTime(s)";
                case JmReportParam.DChgTime: return "DChgTime(s)";
                case JmReportParam.ChgEndVolt: return "ChgEndVolt(V)";
                case JmReportParam.DChgEndVolt: return "DChgEndVolt(V)";
                case JmReportParam.Efficiency: return "Efficiency(%)";
                // Any value without a case, including a cast integer outside the enum, prints as
                // its name or number.
                default: return t.ToString();
            }
        }
    }
}
