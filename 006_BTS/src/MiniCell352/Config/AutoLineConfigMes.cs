/*
 * MES page. SetConfig rereads every row from the shared config on each call and enables or
 * disables all rows together according to EnableEdit.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// MES
    /// </summary>
    public class AutoLineConfigMes : AutoLineConfigFieldsPage
    {
        public AutoLineConfigMes()
            : base("MES",
                "IsUploadMes",
                "MesType",
                "MesURL",
                "MesAddress",
                "MesUser",
                "MesPasswd",
                "MesSite",
                "MesResource",
                "MesOperation",
                "MesTimeout",
                "MesRetryTimes",
                "MesLogPath")
        {
        }
    }
}
