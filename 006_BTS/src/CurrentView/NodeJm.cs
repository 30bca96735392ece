namespace BTS.CurrentView
{
    /// <summary>
    /// Tree node holding one report parameter, labelled with the text JMReportConfig.Text builds
    /// from it.
    /// </summary>
    class NodeJm : DevComponents.AdvTree.Node
    {
        public Common.JMReportConfig.JmReportParam T {get;private set;}
        public NodeJm(Common.JMReportConfig.JmReportParam t)
        {
            T = t;
        }
        public override string ToString()
        {
            return Common.JMReportConfig.Text(T);
        }
        /// <summary>
        /// The constructor leaves Text unset, so the shown label follows T only after this runs.
        /// </summary>
        public void Refresh()
        {
            Text = Common.JMReportConfig.Text(T);
        }
    }
}
