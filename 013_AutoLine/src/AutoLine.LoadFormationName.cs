/*
 * Guarantees a non-blank formation name on the fixture, taking the in-memory one first and the INI
 * one second, and otherwise reports failure.
 */
using Common;
using static Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 导出前取夹具的化成名: 内存中没有时读 ini FormationName{夹具号} (启动时 StartInfoWriteIni 写入); 都没有则失败
        /// </summary>
        private bool LoadFormationName(FixtureStatus fix)
        {
            if (string.IsNullOrWhiteSpace(fix.FormationName))
            {
                fix.FormationName = ReadIniStr(string.Format("FormationName{0}", fix.FixtureID), string.Empty);
            }
            // Reached with a blank name when the INI key is also missing or blank; the error stays
            // on the fixture.
            if (string.IsNullOrWhiteSpace(fix.FormationName))
            {
                fix.Errorr = string.Format("Fixture {0}: formation name not found", fix.FixtureID);
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                return false;
            }
            return true;
        }
    }
}
