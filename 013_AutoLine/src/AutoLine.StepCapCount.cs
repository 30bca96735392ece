extern alias MySqlData;
using System;
using System.Data;
using Common;
using Network;
using MySqlParameter = MySqlData::MySql.Data.MySqlClient.MySqlParameter;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 通道 (夹具内通道号 fix_chl_id) 在表 strTable 中的最大测试次数 test_count; 查不到为 0
        /// </summary>
        // QueryStepCap compares this with nTestCount like the cached dicMaxCount: it is the same
        // value (the channel's highest test_count) read from the table when the cache does not hold it.
        private int GetTsetCountLock(FixtureStatus fix, int chl, string strTable)
        {
            try
            {
                string strSql = string.Format("select max(test_count) as test_count from `{0}` where fix_chl_id = @chl", strTable.Replace("`", ""));
                DataView dv = QueryWithParams_M(((OnLineEx)_client).SvrIP, strSql, new MySqlParameter("@chl", chl));
                if (dv.Count == 0 || dv[0]["test_count"] == DBNull.Value)
                {
                    return 0;
                }
                return Convert.ToInt32(dv[0]["test_count"]);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("夹具{0} GetTsetCountLock: {1}", fix.FixtureID, ex));
                return 0;
            }
        }
    }
}
