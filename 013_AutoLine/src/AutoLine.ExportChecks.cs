/*
 * Decides whether a fixture's data may be exported. Each check returns false on failure, and most
 * failures also send a tip for the fixture and store the message in fix.Errorr. CheckFormationName
 * and CheckFinsh both use EliminationNoStartChl to separate started channels from ones to skip.
 * CheckFinsh then requires each started channel's upload to be complete.
 * CheckSingleFixAllChlWriteTestNote asks the server's finish table about every started channel.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Resource;
using static Common.Log;

namespace AutoLine
{
    /// <summary>
    /// 导出/上传前的检查: 化成名、完成标志、数据上传完成; 夹具的化成/分容类型
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 夹具当前是否化成流程 (FormOrCap 即 FORM_TYPE)
        /// </summary>
        private bool IsFormation(FixtureStatus fix)
        {
            // FormOrCap is cast straight to FORM_TYPE, so any value other than FORM counts as not
            // formation.
            return (FORM_TYPE)fix.FormOrCap == FORM_TYPE.FORM;
        }

        /// <summary>
        /// 配置中夹具的通道与数据库中的测试是否对得上: 化成名不能为空, 且至少一个配置通道在此化成名下测试过.
        /// 对不上时不导出, 防止重名文件覆盖.
        /// </summary>
        private bool CheckFormationName(FixtureStatus fix)
        {
            // A whitespace-only name counts as empty. This check runs first, so no channel lookups
            // happen without a name.
            if (string.IsNullOrWhiteSpace(fix.FormationName))
            {
                fix.Errorr = Resource.exportFormNameEmpty;
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
            // FixtureID is 1-based and the config list index is 0-based, so fixture 1 reads entry
            // 0. One started channel is enough to return true, and the rest are not looked at.
            foreach (FixtureConfig item in GetlistFixtureConfig(fix.FixtureID - 1))
            {
                if (EliminationNoStartChl(fix, item))
                {
                    return true;
                }
            }
            // Reached when the config list is empty or none of its channels started under this
            // formation name.
            fix.Errorr = Resource.TestNameDifferentNotExport;
            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
            return false;
        }

        /// <summary>
        /// 检查通道完成: 剔除未启动通道后, 每个通道的数据都已上传完成 (CheckSingleChlDataUpload).
        /// 调试模式下未完成的通道只提示, 不阻止; 全部通道都未启动时不算完成.
        /// </summary>
        private bool CheckFinsh(FixtureStatus fix, List<FixtureConfig> listFix)
        {
            string strLogFinishChl = "";
            try
            {
                // Counts channels skipped as not started; it is compared with the list size after
                // the loop.
                int nSkip = 0;
                foreach (FixtureConfig item in listFix)
                {
                    if (!EliminationNoStartChl(fix, item))
                    {
                        nSkip++;
                        continue;
                    }
                    // strLogFinishChl is passed by ref, so it collects text across all channels
                    // and is logged once after the loop.
                    if (!CheckSingleChlDataUpload(fix, item, ref strLogFinishChl))
                    {
                        // In debug mode an unfinished channel is passed over. For example, with 8
                        // started channels and 2 not yet uploaded, debug still returns true, but
                        // normal mode returns false at the first one.
                        if (fix.Modee == FixtureStatus.Mode.debug)
                        {
                            continue;
                        }
                        return false;
                    }
                }
                // With 8 configured channels and none started, nSkip is 8, equal to Count, so the
                // result is false with an info tip. An empty list also gives 0 == 0 and returns
                // false here.
                if (nSkip == listFix.Count)
                {
                    SendTip(fix.FixtureID, Leaver.Info, Resource.ExaminationRevealedThatAllChannelsHadNoCompletionFlagTheServerMayBeExportedUnfinishedWaitingToRetry);
                    return false;
                }
                if (!string.IsNullOrWhiteSpace(strLogFinishChl))
                {
                    LogFile.LogHit(string.Format(Resource2.ExportM2AU2Send1, fix.FixtureID, strLogFinishChl));
                }
                return true;
            }
            catch (Exception e)
            {
                // The tip carries only the exception message, and the full trace goes to the error
                // log.
                fix.Errorr = string.Format(Resource1.Export1Send5, e.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 一台设备带多个夹具时: 夹具每个已启动通道的本次测试都已在中位机写入结束标志 (bts_dfdata_finish)
        /// </summary>
        private bool CheckSingleFixAllChlWriteTestNote(FixtureStatus fix, List<FixtureConfig> listFix)
        {
            foreach (FixtureConfig item in listFix)
            {
                if (!EliminationNoStartChl(fix, item))
                {
                    continue;
                }
                Channel chl = LookForChl(fix.FixtureID, item, false);
                // A null channel gives test ID 0. Because || short-circuits, chl's fields are
                // never read when nTestID is 0.
                uint nTestID = chl == null ? 0 : GetTestID(fix, item);
                // One started channel without a finish record fails the whole fixture. Channels
                // that did not start are skipped, so a fixture with none started passes.
                if (nTestID == 0 || !MySql.CheckFinishTable(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, chl.UnitID, chl.ChlID, nTestID))
                {
                    LogFile.LogHit(string.Format("夹具{0}通道{1}未写入结束标志", fix.FixtureID, item.Remark));
                    return false;
                }
            }
            return true;
        }
    }
}
