using System;
using System.Data;
using Common;
using MySqlParameter = MySql.Data.MySqlClient.MySqlParameter;

namespace BTSDALib
{
    /// <summary>
    /// 通道测试数据文件(ndc)的位置: 服务器数据库 test / h_test&lt;后缀&gt; 表的 ndc_path
    /// </summary>
    internal static class NdcSource
    {
        /// <summary>
        /// 通道某次测试的数据文件路径; nTestID 为0时取当前测试. 查不到时返回空串并给出原因
        /// </summary>
        public static string GetNdcPath(Channel chl, ref uint nTestID, out string strErr)
        {
            strErr = string.Empty;
            if (nTestID == 0)
            {
                nTestID = Common.MySql.GetCurrTestID(chl);
            }
            if (nTestID == 0)
            {
                strErr = string.Format("{0} 没有测试数据", chl);
                return string.Empty;
            }
            MySqlParameter[] param =
            {
                new MySqlParameter("@uid", ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)),
                new MySqlParameter("@unit", (int)chl.UnitID),
                new MySqlParameter("@chl", chl.ChlID),
                new MySqlParameter("@test", nTestID),
            };
            const string where = " where dev_uid = @uid and unit_id = @unit and chl_id = @chl and test_id = @test limit 1";
            string strPath = Query(chl.SvrIP, "select ndc_path from test" + where, param);
            if (string.IsNullOrWhiteSpace(strPath))
            {
                // 结束的测试在 h_test 或带后缀的历史表里
                string strSuffix = Common.MySql.LookForTableName(chl.SvrIP, chl, nTestID) ?? string.Empty;
                strPath = Query(chl.SvrIP, "select ndc_path from h_test" + strSuffix + where, param);
            }
            if (string.IsNullOrWhiteSpace(strPath))
            {
                strErr = string.Format("{0} 测试{1}的数据文件未找到", chl, nTestID);
            }
            return strPath ?? string.Empty;
        }

        private static string Query(string strSvrIP, string strSql, MySqlParameter[] param)
        {
            DataSet ds = MySqlHelper.GetDataSet(strSvrIP, strSql, true, param);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return string.Empty;
            }
            object o = ds.Tables[0].Rows[0]["ndc_path"];
            return o == null || o == DBNull.Value ? string.Empty : o.ToString();
        }
    }
}
