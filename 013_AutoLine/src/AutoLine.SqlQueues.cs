/*
 * Queues SQL text in lists guarded by their own locks. The loop here drains lisPrtStatisticsSql
 * every 500 ms into a local batch. It then runs each statement in order on MySQL, at the server IP
 * of the online client.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Threading;

namespace AutoLine
{
    /// <summary>
    /// 后台写库队列: TSC 工步数据 (listStepVolSql, 写 DPL 库) 与不良日志统计 (lisPrtStatisticsSql, 写中位机库)
    /// </summary>
    public partial class AutoLine
    {
        private readonly object lockSaveStepVolSql = new object();
        private readonly List<string> listStepVolSql = new List<string>();

        private readonly object lockSavePrtStatistics = new object();
        private readonly List<string> lisPrtStatisticsSql = new List<string>();

        /// <summary>
        /// 不良日志统计写库线程: 每 500ms 取出队列中的语句, 在中位机数据库中按顺序执行
        /// </summary>
        private void RunThreadSaveStepVolTable()
        {
            List<string> listSql = new List<string>();
            while (true)
            {
                try
                {
                    lock (lockSavePrtStatistics)
                    {
                        // Copying and clearing inside the lock holds producers up only for the
                        // copy, not for the database calls.
                        listSql.AddRange(lisPrtStatisticsSql);
                        lisPrtStatisticsSql.Clear();
                    }
                    if (listSql.Count > 0)
                    {
                        string strIP = ((Network.OnLineEx)_client).SvrIP;
                        foreach (string strSql in listSql)
                        {
                            MySqlHelper.ExecuteNonQuery(strIP, strSql);
                        }
                        listSql.Clear();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure drops the rest of the batch, including statements after the one
                    // that failed; none are retried.
                    listSql.Clear();
                    LogFile.LogErr("RunThreadSaveStepVolTable()" + ex.ToString());
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// 不良日志所在记录的工步号 (NDC 当前记录)
        /// </summary>
        private int FilterCtrl(FixtureStatus fix, Common.Ndc.NdcFile ndc)
        {
            // Reads whichever record ndc is currently positioned on, so the caller must seek
            // first.
            return (int)ndc.StepID();
        }
    }
}
