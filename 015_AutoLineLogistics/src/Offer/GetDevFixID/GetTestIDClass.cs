/*
 * Looks up the latest test ID for a fixture channel in the server's MySQL database, matching
 * device UID, unit, channel and the fixture's formation name as test_name. The channel is resolved
 * through GetChannel. A missing channel, no matching row or any exception all yield 0.
 */
extern alias MySqlData;
using System;
using System.Data;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using MySqlParameter = MySqlData::MySql.Data.MySqlClient.MySqlParameter;

namespace AutoLineLogistics.Offer.GetDevFixID
{
    /// <summary>
    /// 查通道本次测试 (化成名 = fix.FormationName) 的测试编号
    /// </summary>
    public static class GetTestIDClass
    {
        /// <summary>
        /// 通道在本化成名下最近一次测试的编号; 找不到通道或测试时为 0.
        /// 服务器版本 &gt;= 2048 时在含此化成名的 h_test 分表中查, 否则查 test_note.
        /// </summary>
        public static uint GetTestID(FixStatusPlus fix, FixtureConfig item)
        {
            Channel chl = GetChannel.LookForChl(fix, item);
            if (chl == null)
            {
                return 0;
            }
            try
            {
                string strIP = chl.SvrIP;
                // The dev_uid column is matched against a value built from the configured device
                // type and the channel's device ID.
                uint nDevUid = ValueValidate.MakeDevUid((byte)ConfigVariable.Instance.devType, (int)chl.DevID);
                string strWhere = " where dev_uid = @dev_uid and unit_id = @unit_id and chl_id = @chl_id and test_name = @test_name ORDER BY test_id DESC limit 1";
                // 每次查询新建参数对象
                Func<string, DataView> query = strSql =>
                {
                    // A null formation name is sent as an empty string, so it only matches rows
                    // whose test_name is empty.
                    DataSet ds = MySqlHelper.GetDataSet(strIP, strSql, false, new MySqlParameter("@dev_uid", nDevUid), new MySqlParameter("@unit_id", chl.UnitID),
                        new MySqlParameter("@chl_id", chl.ChlID), new MySqlParameter("@test_name", fix.FormationName ?? string.Empty));
                    return ds == null || ds.Tables.Count == 0 ? new DataView() : ds.Tables[0].DefaultView;
                };
                if ((int)ConfigVariable.Instance.Client.SvrVersion >= 2048)
                {
                    // Each table-name suffix is appended to h_test, and tables are tried in the
                    // order returned. The first nonzero test_id wins, so "latest" holds only
                    // within the table where it is found.
                    foreach (string strTable in MySql.GetAllTableName(strIP))
                    {
                        uint nTestID = Sql.ParseUInt32(query("select test_id from h_test" + strTable + strWhere), 0, "test_id");
                        if (nTestID != 0)
                        {
                            return nTestID;
                        }
                    }
                    return 0;
                }
                return Sql.ParseUInt32(query("select test_id from test_note" + strWhere), 0, "test_id");
            }
            catch (Exception ex)
            {
                // Errors are logged and turned into 0, which callers treat the same as having no
                // test.
                LogFile.LogErr("GetTestID: " + ex.Message);
                return 0;
            }
        }
    }
}
