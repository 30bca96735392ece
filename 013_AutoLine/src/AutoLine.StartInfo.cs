/*
 * Records a fixture's start details in the run ini, with each key suffixed by the fixture ID.
 */
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 启动成功后记录启动信息到运行 ini (按夹具号): 化成名 (重复启动提示、冷却数据、空名时回读),
        /// 是否复测 ("Yes"/"No"), 当前工序文件路径; 重启后由各流程读回
        /// </summary>
        private void StartInfoWriteIni(FixtureStatus fix)
        {
            // The formation name is stored under three keys; fixture 3, for example, writes
            // FormationName3, StartedSuccessFormName3 and LastFormationName3.
            WriteIni(string.Format("FormationName{0}", fix.FixtureID), fix.FormationName);
            WriteIni(string.Format("StartedSuccessFormName{0}", fix.FixtureID), fix.FormationName);
            WriteIni(string.Format("LastFormationName{0}", fix.FixtureID), fix.FormationName);
            // Retest is stored as the text Yes or No.
            WriteIni(string.Format("Retest{0}", fix.FixtureID), fix.Retest ? "Yes" : "No");
            WriteIni(string.Format("CurrentUseProcedurePath{0}", fix.FixtureID), fix.CurrentUseProcedurePath);
        }
    }
}
