/*
 * Second MES page with twelve more names. The config object is static and shared, so a value
 * written by this page's GetConfig is already visible to every other page.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// MES2
    /// </summary>
    public class AutoLineConfigMes2 : AutoLineConfigFieldsPage
    {
        public AutoLineConfigMes2()
            : base("MES2",
                "MesUser2",
                "MesOperation2",
                "MesOperation3",
                "bMesOperation3",
                "MesDcGroup",
                "MesDcGroup2",
                "MesDcGroupVers",
                "MesOperVersion",
                "MesControlSysID",
                "MesAtivityID",
                "MesFailedNC",
                "MesOverStationMode")
        {
        }
    }
}
