/*
 * Scheduling-parameter page with two parallel groups of properties, the Dpl names and the SQLDpl
 * names. A value that is not a string must parse as its property's type before the window accepts
 * the page.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 调度参数
    /// </summary>
    public class AutoLineConfigDplSql : AutoLineConfigFieldsPage
    {
        public AutoLineConfigDplSql()
            : base("调度参数",
                "DplIP",
                "DplPort",
                "DplDbName",
                "DplUserName",
                "DplPwd",
                "SQLDplIP",
                "nSQLDplPort",
                "SQLDplDbName",
                "SQLDplUserName",
                "SQLDplPwd")
        {
        }
    }
}
