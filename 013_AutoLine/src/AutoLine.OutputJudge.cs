/*
 * Checks the output-statistics rows after they are saved: it locks channels with too many recent
 * NG results and raises NG alarms through the WCS interface. Both checks count a row as OK only if
 * its result is in the list from GetOutputOkValues, so any other value, including unknown codes,
 * counts as NG. Statistics are kept in one table per month, named from the current month, so the
 * database counts cover only the running month. Errors are logged rather than passed to the
 * caller.
 */
extern alias MySqlData;
using System;
using System.Collections.Generic;
using System.Data;
using Common;
using Network;
using MySqlParameter = MySqlData::MySql.Data.MySqlClient.MySqlParameter;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 产线统计 (OutputStatistics_yyyyMM) 写入后的自动锁定与报警

        /// <summary>
        /// 合格的结果值, 规则同 TotalNGCountAutoLockChl
        /// </summary>
        private List<int> GetOutputOkValues()
        {
            List<int> listOk = new List<int>();
            // The list always holds one value. In WX modes it is the configured 良品 code when the
            // mode is 威旺交退IR, bIsBTSjudgeBar is set and a 良品 entry exists, and 0 otherwise; in
            // other modes it is TotalProductNumbel.
            if (SystemSet.IsWX(StartModee))
            {
                if (StartModee == SystemSet.StartMode.威旺交退IR && _config.bIsBTSjudgeBar
                    && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.良品))
                {
                    listOk.Add(_config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.良品]);
                }
                else
                {
                    listOk.Add(0);
                }
            }
            else
            {
                listOk.Add(_config.TotalProductNumbel);
            }
            return listOk;
        }

        /// <summary>
        /// 自动判断锁定 (AutoLock): 通道最近 NormalProductNumbel 个产品中 NG 达到 NgCount 个时锁定该通道
        /// </summary>
        // AutoLock/NgCount/NormalProductNumbel (NG产品个数 / 正常产品总数): "NgCount NG among the last
        // NormalProductNumbel products" of the channel, from the statistics rows SaveOutPut has just committed; the lock
        // is recorded the way FindTableTotalLockChl records it.
        private void autoJudLock(FixtureStatus fix)
        {
            // A zero or negative threshold disables the check.
            if (!_config.AutoLock || _config.NgCount <= 0 || _config.NormalProductNumbel <= 0)
            {
                return;
            }
            try
            {
                List<int> listOk = GetOutputOkValues();
                string strTable = "OutputStatistics" + DateTime.Now.ToString("_yyyyMM");
                string strSql = "select result from " + strTable
                    + " where dev_type = @devType and dev_id = @devId and unit_id = @unitId and chl_id = @chlId order by start_time desc limit @count";
                // Each channel of the fixture is judged on its own history.
                foreach (FixtureConfig item in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    ushort vDevID = GetZwjDevID(fix.FixtureID, item.DevID);
                    Channel chl = _client.LookForChl(DeviceType, vDevID, item.UnitID, item.ChlID);
                    // Channels that are not found or already locked are skipped, so a locked
                    // channel is not locked again.
                    if (chl == null || chl.Locked)
                    {
                        continue;
                    }
                    // Rows come newest first, at most NormalProductNumbel of them, and fewer rows
                    // are still judged. Example: NormalProductNumbel 10 and NgCount 3: three
                    // non-OK results among the last ten lock the channel.
                    DataView dv = QueryWithParams_M(_client.SvrIP, strSql,
                        new MySqlParameter("@devType", (byte)DeviceType), new MySqlParameter("@devId", vDevID),
                        new MySqlParameter("@unitId", item.UnitID), new MySqlParameter("@chlId", item.ChlID),
                        new MySqlParameter("@count", _config.NormalProductNumbel));
                    int nNg = 0;
                    for (int i = 0; i < dv.Count; i++)
                    {
                        if (!listOk.Contains(Sql.ParseInt32(dv, i, "result")))
                        {
                            nNg++;
                        }
                    }
                    if (nNg >= _config.NgCount)
                    {
                        // The reason text is saved with the lock record, shown as a tip and
                        // written to the action log together with the channel.
                        chl.ChlLockReason = string.Format(Common.Resource.Resource2.ngCount, nNg, _config.NgCount);
                        ChlLock.SaveLockCSV(_client, _client.SvrIP, DeviceType, vDevID, item.UnitID, (byte)item.ChlID, chl.ChlLockReason);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Command, chl.ChlLockReason);
                        LogAction.WriteLine(LogAction.LogType.ALL, "Auto", chl.ChlLockReason, new List<Channel>() { chl });
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("autoJudLock: " + ex.ToString());
            }
        }

        /// <summary>
        /// 自动报警 (威旺交退IR): 本次结果的 NG 数达到 NgCountAlarm (AutoAlarm), 或本月该夹具累计 NG 达到
        /// TotalNgCountAlarm (TotalAutoAlarm) 时向 WCS 报警
        /// </summary>
        // The alarm goes out like FindTableTotalLockChl's ("Z2" there),
        // with "Z1" for this batch and "Z3" for the month's total.
        private void AutoJudgeAlarm(FixtureStatus fix)
        {
            try
            {
                List<int> listOk = GetOutputOkValues();
                // The batch check uses the fixture's in-memory results; a null result list skips
                // only this check, and the monthly check still runs.
                if (_config.AutoAlarm && _config.NgCountAlarm > 0 && fix.Result != null)
                {
                    int nNg = 0;
                    foreach (int result in fix.Result)
                    {
                        if (!listOk.Contains(result))
                        {
                            nNg++;
                        }
                    }
                    if (nNg >= _config.NgCountAlarm)
                    {
                        SendNgAlarm(fix, "Z1", string.Format(Common.Resource.Resource2.ngCount, nNg, _config.NgCountAlarm));
                    }
                }
                if (_config.TotalAutoAlarm && _config.TotalNgCountAlarm > 0)
                {
                    string strTable = "OutputStatistics" + DateTime.Now.ToString("_yyyyMM");
                    // Every row of this fixture in the month counts, whatever the channel, and the
                    // total is recounted from the table on each call.
                    DataView dv = QueryWithParams_M(_client.SvrIP, "select result from " + strTable + " where fix_id = @fixId",
                        new MySqlParameter("@fixId", fix.FixtureID));
                    int nTotalNg = 0;
                    for (int i = 0; i < dv.Count; i++)
                    {
                        if (!listOk.Contains(Sql.ParseInt32(dv, i, "result")))
                        {
                            nTotalNg++;
                        }
                    }
                    if (nTotalNg >= _config.TotalNgCountAlarm)
                    {
                        SendNgAlarm(fix, "Z3", string.Format(Common.Resource.Resource2.ngCount, nTotalNg, _config.TotalNgCountAlarm));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AutoJudgeAlarm: " + ex.ToString());
            }
        }

        private void SendNgAlarm(FixtureStatus fix, string strCode, string strMsg)
        {
            // Without the WX interface no alarm is sent, but the tip is still shown.
            if (_WxInterfaceCall != null)
            {
                _WxInterfaceCall.fnAlarmValue(fix.FixtureID, strCode, strMsg);
            }
            SendTip(fix.FixtureID, Common.Log.Leaver.Command, strMsg);
        }
    }
}
