namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 新能中德DCIR: DCIR 结果解析并写入 SqlServer
        /// </summary>
        private bool ZENVAREN_DCIRAnalyticThrowSqlserver(FixtureStatus fix)
        {
            // XNZD (新能中德) is this mode's customer: its DCIR analysis and SqlServer upload (XNZD_DCIRAnalyticThrowSqlserver, AutoLine.SortingAndXNZDDcir) is otherwise never called
            return XNZD_DCIRAnalyticThrowSqlserver(fix);
        }
    }
}
