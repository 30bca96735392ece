/*
 * Declares the fixture-disable group, giving AutoLineConfigFieldsPage a heading plus the
 * fixture-disable and temperature-detection shield switch names.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 夹具禁用
    /// </summary>
    public class AutoLineFixtureDisable : AutoLineConfigFieldsPage
    {
        public AutoLineFixtureDisable()
            : base("夹具禁用",
                "IsFixDisable",
                "IsTempDetectShield")
        {
        }
    }
}
