/*
 * Reads battery-test records for one channel from a database reached through MySqlHelper.Execute,
 * where a channel is identified by server address, device type, device id, unit id and channel id.
 * It returns test ids, step lists, step modification rounds, creator, batch number, step file
 * name, remarks, battery mass, barcode and start and end times. Most methods follow the same path:
 * they return an empty result for types where DevType.Is9S holds, and turn a test id of 0 into the
 * current one through GetCurrTestID. They then compare the server version from GetSvrVersion with
 * V_08_00_00_H. At or above it, history lives in tables named with a suffix from LookForTableName,
 * and an empty suffix gives an empty result; below it, fixed tables such as test_note, h_test or
 * barcode_current are read. Overloads that take a Channel only forward its fields, and text
 * columns pass through Utf8ToUnicode.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 通道接口
    /// </summary>
    public partial class MySql
    {
        #region 获取工步内容

        #region 获取当前测试ID
        static void LogErrDevType()
        {
        }

        /// <summary>
        /// Returns the test_id of the newest row in the test table for this device, unit and
        /// channel, by sorting descending and keeping one row. Types where Is9S holds get 0. Row 0
        /// is parsed without checking the row count, so a channel with no tests yields whatever
        /// Sql.ParseUInt32 gives for a missing row. Many methods below call this to turn a test id
        /// of 0 into the current test.
        /// </summary>
        public static uint GetCurrTestID(string strSvrIP, byte btDevType, int nDevID, int btUnitID, int nChlID)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return 0;
            }

            uint nTestID = 0;
            // The device uid from ValueValidate.MakeDevUid (type plus id) is the key shared by
            // every query in this class; unit_id and chl_id narrow it to one channel.
            string SelectCommand = "select test_id from test where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID).ToString()
                + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " order by test_id desc limit 1";
            DataView dvTestID = MySqlHelper.Execute(strSvrIP, SelectCommand);

            nTestID = Sql.ParseUInt32(dvTestID, 0, "test_id");

            return nTestID;
        }

        /// <summary>
        /// Channel overload; it forwards SvrIP, DevType, DevID, UnitID and ChlID unchanged.
        /// </summary>
        public static uint GetCurrTestID(Channel chl)
        {
            return GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
        }

        // 获取外网通讯机大于整个服务器内此仪器最大的测试ID
        public static uint GetMaxTestID(string strSvrIP, DevType.type devType, ushort sDevID)
        {
            if (DevType.Is9S(devType))
            {
                LogErrDevType();
                return 0;
            }

            // Looks across the whole device, with no unit or channel filter, and takes the larger
            // of max(test_id) from test and from test_table. For example, 120 in test and 135 in
            // test_table returns 135.
            uint nTestID = 0;
            string strCmd = "select max(test_id) as id from test where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, sDevID).ToString();
            DataView dv = MySqlHelper.Execute(strSvrIP, strCmd);

            // If no row comes back, the value for this table stays 0, so the Math.Max below still
            // gives the other table's maximum.
            if (dv.Count > 0)
            {
                nTestID = Sql.ParseUInt32(dv, 0, "id");
            }

            // The second query repeats the first against test_table, reusing the same DataView
            // variable.
            uint nTestID1 = 0;
            strCmd = "select max(test_id) as id from test_table where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, sDevID).ToString();
            dv = MySqlHelper.Execute(strSvrIP, strCmd);

            if (dv.Count > 0)
            {
                nTestID1 = Sql.ParseUInt32(dv, 0, "id");
            }

            return Math.Max(nTestID, nTestID1);
        }
        #endregion

        #region 获取全部工步

        /// <summary>
        /// Reads the steps of the test recorded on the channel object (chl.TestID).
        /// </summary>
        public static List<SqlStep> GetStepInfo(Channel chl)
        {
            return GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
        }
        /// <summary>
        /// Same as above, but the caller picks the test id; 0 selects the current step table.
        /// </summary>
        public static List<SqlStep> GetStepInfo(Channel chl, uint nTestID)
        {
            return GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }

        /// <summary>
        /// 取出全部工步信息
        /// </summary>
        /// <param name="nTestID">指定测试ID，为0为当前工步（通常为0）</param>
        /// <returns></returns>
        public static List<SqlStep> GetStepInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return new List<SqlStep>();
            }

            // Plus types go to GetStepInfo85. It reads other tables and fills only StepData, so
            // StepType, StepID and BitMap stay unset for them.
            if (DevType.IsPlus(btDevType))
            {
                return GetStepInfo85(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
            }

            List<SqlStep> lstStep = new List<SqlStep>();

            // Table choice: with test id 0 the current table bts613_step is read. For a past test,
            // servers at or above V_08_00_00_H use h_bts613_step plus the suffix from
            // LookForTableName, and older servers use the single h_bts613_step table. For example,
            // id 0 builds "select * from  bts613_step  where dev_uid = ..." with no test_id
            // clause.
            string SelectCommand = "select * from ";
            if (nTestID == 0)
            {
                SelectCommand += " bts613_step ";
            }
            else
            {
                Version.ServerVersion sver = MySql.GetSvrVersion(strSvrIP);
                if (sver >= Version.ServerVersion.V_08_00_00_H)
                {
                    string strD = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, btUnitID, nChlID, nTestID);
                    // An empty or whitespace suffix means no history table was found. An empty
                    // list is returned instead of querying a bare table name.
                    if (string.IsNullOrWhiteSpace(strD))
                    {
                        return lstStep;
                    }

                    SelectCommand += " h_bts613_step" + strD + " ";
                }
                else
                {
                    SelectCommand += " h_bts613_step ";
                }
            }
            SelectCommand += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
                + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString();
            // The test_id filter is added only when reading history; the current table is filtered
            // by device, unit and channel alone.
            if (nTestID != 0)
            {
                SelectCommand += " and test_id = " + nTestID.ToString();
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);
            // Each row becomes one SqlStep, in the order the database returns the rows, since the
            // query has no order by. Binary columns become strings through StrChg.ByteToStr(...,
            // true), and a null column leaves that field unset.
            for (int i = 0; i < dv.Count; i++)
            {
                SqlStep Step = new SqlStep();

                Step.StepType = Sql.ParseByte(dv, i, "step_type");
                Step.StepID = Sql.ParseUInt16(dv, i, "step_id");

                byte[] bBit = Sql.ParseBytes(dv, i, "bitmap_data");
                if (bBit != null)
                {
                    Step.BitMap = StrChg.ByteToStr(bBit, true);
                }
                byte[] bData = Sql.ParseBytes(dv, i, "step_data");
                if (bData != null)
                {
                    Step.StepData = StrChg.ByteToStr(bData, true);
                }

                lstStep.Add(Step);
            }

            return lstStep;
        }

        #region Plus系列获取工步
        /// <summary>
        /// Steps for Plus types. The latest modification in bts_step_modify85 is preferred, and the
        /// original rows in h_bts85_step plus suffix are the fallback. Neither query filters by
        /// unit_id, and only StepData is filled on each SqlStep.
        /// </summary>
        private static List<SqlStep> GetStepInfo85(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            List<SqlStep> lstStep = new List<SqlStep>();

            // Both tables are filtered by test_id, so 0 must first become the current test id. The
            // unit id is passed on only for this lookup.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
            }

            // Sorting by modify_index descending with limit 1 keeps at most one row: the one with
            // the highest modify_index for this device, channel and test.
            string strCmd = "select * from bts_step_modify85 where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID)
                + " and chl_id = " + nChlID + " and test_id = " + nTestID + " order by modify_index desc limit 1";
            DataView dv = MySqlHelper.Execute(strSvrIP, strCmd);

            // With no modification row, the original steps are read from the per-test history
            // table. If no suffix is found, the result is an empty list.
            if (dv.Count <= 0) // 没有调整工步，去拿最原始的
            {
                string strD = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strD))
                {
                    return lstStep;
                }

                // The original-step query filters only by dev_uid and test_id, not by chl_id or
                // unit_id.
                strCmd = "select * from h_bts85_step" + strD;
                strCmd += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
                + " and test_id = " + nTestID;
                dv = MySqlHelper.Execute(strSvrIP, strCmd);
            }

            for (int i = 0; i < dv.Count; i++)
            {
                SqlStep Step = new SqlStep();

                byte[] bData = Sql.ParseBytes(dv, i, "step_data");
                if (bData != null)
                {
                    Step.StepData = StrChg.ByteToStr(bData, true);
                }

                lstStep.Add(Step);
            }

            return lstStep;
        }
        #endregion

        /// <summary>
        /// 取出全部工步调整信息，不取bitmap数据
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="nTestID"></param>
        /// <param name="nModifyIndex">0获取原始工步</param>
        /// <returns></returns>
        public static List<SqlStep> GetModifyStepInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex)
        {
            // Reads one modification round. Is9S types get an empty list, and Plus types go to
            // GetModifyStepInfo85 below.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return new List<SqlStep>();
            }

            if (DevType.IsPlus(btDevType))
            {
                return GetModifyStepInfo85(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
            }

            List<SqlStep> lstStep = new List<SqlStep>();

            // Rows must match device, unit, channel, test and the exact modify_index. Any index
            // with no stored rows gives an empty list.
            string SelectCommand = "select * from bts_step_modify ";
            SelectCommand += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString()
                + " and modify_index = " + nModifyIndex.ToString();

            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);
            // Each row fills StepType, StepID and StepData. bitmap_data is parsed here too when
            // the column is not null, in the same way as GetStepInfo.
            for (int i = 0; i < dv.Count; i++)
            {
                SqlStep Step = new SqlStep();

                Step.StepType = Sql.ParseByte(dv, i, "step_type");
                Step.StepID = Sql.ParseUInt16(dv, i, "step_id");
                byte[] bBit = Sql.ParseBytes(dv, i, "bitmap_data");
                if (bBit != null)
                {
                    Step.BitMap = StrChg.ByteToStr(bBit, true);
                }
                byte[] bData = Sql.ParseBytes(dv, i, "step_data");
                if (bData != null)
                {
                    Step.StepData = StrChg.ByteToStr(bData, true);
                }
                lstStep.Add(Step);
            }
            return lstStep;
        }

        #region Plus 取出全部工步调整信息
        /// <summary>
        /// 取出全部工步调整信息，不取bitmap数据
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="nTestID"></param>
        /// <param name="nModifyIndex">=0是原始工步，>0调整过后的工步</param>
        /// <returns></returns>
        public static List<SqlStep> GetModifyStepInfo85(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex)
        {
            List<SqlStep> lstStep = new List<SqlStep>();

            string SelectCommand = "";

            // An index of 0 or below reads the original steps from h_bts85_step plus suffix,
            // filtered only by dev_uid and test_id. A positive index reads the rows of
            // bts_step_modify85 with that exact modify_index and channel. For example, -1 and 0
            // both give the originals, and 2 gives rows stored with modify_index 2.
            if (nModifyIndex <= 0)
            {
                string strD = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strD))
                {
                    return lstStep;
                }

                SelectCommand = "select * from h_bts85_step" + strD;
                SelectCommand += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
                    + " and test_id = " + nTestID;
            }
            else
            {
                SelectCommand = "select * from bts_step_modify85 ";
                SelectCommand += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
                 + " and chl_id = " + nChlID + " and test_id = " + nTestID + " and modify_index = " + nModifyIndex;
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);
            // Only StepData is filled, matching GetStepInfo85, so callers that handle both paths
            // must not rely on StepType or StepID for Plus types.
            for (int i = 0; i < dv.Count; i++)
            {
                SqlStep Step = new SqlStep();

                byte[] bData = Sql.ParseBytes(dv, i, "step_data");
                if (bData != null)
                {
                    Step.StepData = StrChg.ByteToStr(bData, true);
                }

                lstStep.Add(Step);
            }
            return lstStep;
        }
        #endregion
        #endregion

        #region 获取基本信息，如创建者，送检单号，备注，工步文件名
        /// <summary>
        /// Reads the creator of the test recorded on the channel object.
        /// </summary>
        public static string GetCreator(Channel chl)
        {
            return GetCreator(chl, chl.TestID);
        }

        public static string GetCreator(Channel chl, uint nTestID)
        {
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return string.Empty;
            }

            string strCreator = string.Empty;
            // A test id of 0 is turned into the current test through the Channel overload of
            // GetCurrTestID before any table is chosen.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(chl);
            }

            Version.ServerVersion svrVer = MySql.GetSvrVersion(chl.SvrIP);
            string SelectCommand;

            // Newer servers read row 0 of the per-test h_test table with no ordering. Older
            // servers read test_note, where one test can have several rows.
            if (svrVer >= Version.ServerVersion.V_08_00_00_H)
            {
                string strD = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(strD))
                {
                    return strCreator;
                }

                SelectCommand = "select * from h_test" + strD + " where  dev_uid = " + chl.DevUid.ToString() + " and unit_id = " + chl.UnitID.ToString()
                    + " and chl_id = " + chl.ChlID.ToString() + " and test_id = " + nTestID;
            }
            else
            {
                // Sorting by pair_id descending with limit 1 picks the newest note row of the
                // test.
                SelectCommand = "select * from test_note where dev_uid = " + chl.DevUid.ToString() + " and unit_id = " + chl.UnitID.ToString()
                    + " and chl_id = " + chl.ChlID.ToString() + " and test_id = " + nTestID + " order by pair_id desc limit 1";
            }

            DataView dv = MySqlHelper.Execute(chl.SvrIP, SelectCommand);
            if (dv != null && dv.Count > 0)
            {
                strCreator = Sql.ParseStr(dv, 0, "creator");
                // The creator is converted only on servers older than V_08_00_00_H; on newer ones
                // Utf8ToUnicode returns it unchanged.
                strCreator = Utf8ToUnicode(strCreator, svrVer);
            }

            return strCreator;
        }

        /// <summary>
        /// Reads the batch number of the test recorded on the channel object.
        /// </summary>
        public static string GetSn(Channel chl)
        {
            return GetSn(chl, chl.TestID);
        }

        /// <summary>
        /// Follows the same order as GetCreator: Is9S check, test id 0 resolved, table chosen by
        /// server version, row 0 read. Only batch_no is selected.
        /// </summary>
        public static string GetSn(Channel chl, uint nTestID)
        {
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return string.Empty;
            }

            string strSn = string.Empty;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(chl);
            }

            Version.ServerVersion svrVer = MySql.GetSvrVersion(chl.SvrIP);
            string SelectCommand;

            if (svrVer >= Version.ServerVersion.V_08_00_00_H)
            {
                string strD = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(strD))
                {
                    return strSn;
                }

                SelectCommand = "select batch_no from h_test" + strD + " where dev_uid = " + chl.DevUid.ToString() + " and unit_id = " + chl.UnitID.ToString()
                    + " and chl_id = " + chl.ChlID.ToString() + " and test_id = " + nTestID;
            }
            else
            {
                SelectCommand = "select ";
                // On older servers the column name depends on device type. Enum values at or above
                // BTS_5H200A read batch_no, and lower ones read testBatch_no. The alias makes both
                // read through the same name below.
                if (chl.DevType >= DevType.type.BTS_5H200A)
                {
                    SelectCommand += " batch_no ";
                }
                else
                {
                    SelectCommand += " testBatch_no as batch_no ";
                }
                SelectCommand += " from test_note where dev_uid = " + chl.DevUid.ToString() + " and unit_id = " + chl.UnitID.ToString()
                    + " and chl_id = " + chl.ChlID.ToString() + " and test_id = " + nTestID + " order by pair_id desc limit 1";
            }

            DataView dv = MySqlHelper.Execute(chl.SvrIP, SelectCommand);
            if (dv != null && dv.Count > 0)
            {
                strSn = Utf8ToUnicode(Sql.ParseStr(dv, 0, "batch_no"), svrVer);
            }

            return strSn;
        }

        /// <summary>
        /// Takes an explicit test id, where 0 means the current test. It returns an empty string
        /// when Is9S holds, when no table is found or when no row exists.
        /// </summary>
        public static string GetStepFileName(Channel chl, uint nTestID)
        {
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return string.Empty;
            }

            string strStepFileName = string.Empty;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(chl);
            }

            Version.ServerVersion svrVer = MySql.GetSvrVersion(chl.SvrIP);
            string SelectCommand;

            if (svrVer >= Version.ServerVersion.V_08_00_00_H)
            {
                string strD = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(strD))
                {
                    return strStepFileName;
                }

                SelectCommand = "select step_name from h_test" + strD + " where dev_uid = " + chl.DevUid.ToString() + " and unit_id = " + chl.UnitID.ToString()
                    + " and chl_id = " + chl.ChlID.ToString() + " and test_id = " + nTestID;
            }
            else
            {
                SelectCommand = "select step_name from test_note where dev_uid = " + chl.DevUid.ToString() + " and unit_id = " + chl.UnitID.ToString()
                    + " and chl_id = " + chl.ChlID.ToString() + " and test_id = " + nTestID + " order by pair_id desc limit 1";
            }

            DataView dv = MySqlHelper.Execute(chl.SvrIP, SelectCommand);
            if (dv != null && dv.Count > 0)
            {
                strStepFileName = Sql.ParseStr(dv, 0, "step_name");
                // File names that contain ".xml", in any case (for example "Plan.XML"), go through
                // Utf8ToUnicode, which converts them only on older servers. All other names are
                // decoded with StrChg.GbkToUnicode on every server version.
                if (strStepFileName.ToLower().IndexOf(".xml") >= 0)
                {
                    strStepFileName = Utf8ToUnicode(strStepFileName, svrVer);
                }
                else
                {
                    strStepFileName = StrChg.GbkToUnicode(strStepFileName);
                }
            }

            return strStepFileName;
        }

        /// <summary>
        /// The default modify index -1 means the newest note on older servers, and the original
        /// h_test row on V_08_00_00_H or later.
        /// </summary>
        public static Step GetStepChlInfo(Channel chl, int nModifyIndex = -1)
        {
            return GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, nModifyIndex);
        }

        /// <summary>
        /// Builds a Step summary of start step id, creator, batch number, battery mass, remark and
        /// step file name. Is9S types get null, while the other early exits return an empty Step.
        /// </summary>
        public static Step GetStepChlInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return null;
            }

            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, (int)sDevID, btUnitID, nChlID);
            }

            Version.ServerVersion svrVer = MySql.GetSvrVersion(strSvrIP);

            // Every server at or above V_08_00_00_H takes the per-test table path in
            // GetStepChlInfoPlus, whatever the device type.
            if (svrVer >= Version.ServerVersion.V_08_00_00_H)
            {
                return GetStepChlInfoPlus(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex, svrVer);
            }

            Step stepInfo = new Step();
            // On older servers nTestID is 0 here only when GetCurrTestID returned 0. In that case
            // the start step is read from test with no test_id filter; otherwise it comes from
            // h_test for that test.
            string SelectCommand = "select step_id from ";
            if (nTestID == 0)
            {
                SelectCommand += " test ";
            }
            else
            {
                SelectCommand += " h_test ";
            }

            SelectCommand += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() + " and unit_id = " + btUnitID.ToString()
              + " and chl_id = " + nChlID.ToString();
            if (nTestID != 0)
            {
                SelectCommand += " and test_id = " + nTestID.ToString();
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);

            // Only row 0 is read, and it is read before any row-count check.
            stepInfo.StartStepID = (int)Sql.ParseByte(dv, 0, "step_id");

            // Notes are sorted by pair_id ascending, so row i holds the (i+1)th note of the test;
            // the modify index below counts from 1 along this order.
            SelectCommand = "select creator,batch_no,battery_mass,info,step_name from test_note where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID.ToString()
                + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID + " order by pair_id asc";
            dv = MySqlHelper.Execute(strSvrIP, SelectCommand);
            int nn = dv.Count;
            if (nn <= 0)
            {
                return stepInfo;
            }

            int index = nn - 1;
            // A modify index from 1 to nn-1 selects row index-1, and anything else selects the
            // last row. For example, with 3 notes, index 2 picks row 1, while index 3, 0 or -1
            // picks row 2, the newest.
            if (nModifyIndex > 0 && nModifyIndex < nn)
            {
                index = nModifyIndex - 1;
            }

            string strTemp = Sql.ParseStr(dv, index, "creator");
            stepInfo.Creator = Utf8ToUnicode(strTemp, svrVer);
            stepInfo.SN = Utf8ToUnicode(Sql.ParseStr(dv, index, "batch_no"), svrVer);
            stepInfo.BatteryMass = Sql.ParseStr(dv, index, "battery_mass");
            strTemp = Sql.ParseStr(dv, index, "info");
            stepInfo.Remark = Utf8ToUnicode(strTemp, svrVer);
            string strPath = Sql.ParseStr(dv, index, "step_name");
            // Uses the same rule as GetStepFileName: names containing ".xml" go through
            // Utf8ToUnicode, and all others are decoded as GBK.
            if (strPath.ToLower().IndexOf(".xml") >= 0)
            {
                stepInfo.StepFileName = Utf8ToUnicode(strPath, svrVer);
            }
            else
            {
                stepInfo.StepFileName = StrChg.GbkToUnicode(strPath);
            }

            return stepInfo;
        }

        /// <summary>
        /// Called only from GetStepChlInfo when the server is V_08_00_00_H or later. A modify index
        /// of 0 or above reads test_modify with that exact modify_index. A negative index reads the
        /// per-test h_test table, and returns an empty Step if no suffix is found.
        /// </summary>
        private static Step GetStepChlInfoPlus(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex
            , Version.ServerVersion svrVer)
        {
            Step stepInfo = new Step();
            string strCurr = "";
            if (nModifyIndex >= 0)
            {
                strCurr = "test_modify";
            }
            else
            {
                strCurr = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strCurr))
                {
                    return stepInfo;
                }
                strCurr = "h_test" + strCurr;
            }

            string SelectCommand = "select * from " + strCurr + " where  dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() + " and unit_id = " + btUnitID.ToString()
                + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID;
            if (nModifyIndex >= 0)
            {
                SelectCommand += " and modify_index = " + nModifyIndex.ToString();
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);
            // With no matching row, the Step is returned with all its fields at their defaults.
            if (dv.Count <= 0)
            {
                return stepInfo;
            }

            // Only row 0 is used. step_id is parsed as UInt16 here, but as a byte on the older
            // path.
            stepInfo.StartStepID = Sql.ParseUInt16(dv, 0, "step_id");

            string strTemp = Sql.ParseStr(dv, 0, "creator");

            stepInfo.Creator = Utf8ToUnicode(strTemp, svrVer);
            stepInfo.SN = Utf8ToUnicode(Sql.ParseStr(dv, 0, "batch_no"), svrVer);
            stepInfo.BatteryMass = Sql.ParseStr(dv, 0, "battery_mass");
            strTemp = Sql.ParseStr(dv, 0, "info");
            stepInfo.Remark = Utf8ToUnicode(strTemp, svrVer);

            string str = Sql.ParseStr(dv, 0, "step_name");
            // There is no .xml/GBK branch here. Since this method only runs on V_08_00_00_H or
            // later, Utf8ToUnicode returns every text field unchanged.
            stepInfo.StepFileName = Utf8ToUnicode(str, svrVer);

            return stepInfo;
        }

        /// <summary>
        /// Converts with StrChg.Utf8ToUnicode only for servers older than V_08_00_00_H and returns
        /// the string as is otherwise. Every text column read in this class passes through here, so
        /// callers need not compare versions themselves.
        /// </summary>
        public static string Utf8ToUnicode(string str, Version.ServerVersion svrVer)
        {
            if (svrVer >= Version.ServerVersion.V_08_00_00_H)
            {
                return str;
            }
            return StrChg.Utf8ToUnicode(str);
        }

        /// <summary>
        /// Drops the bool result. A missing remark and an empty one both come back as an empty
        /// string.
        /// </summary>
        public static string GetRemark(Channel chl, uint nTestID)
        {
            string strTestName = "";
            MySql.GetRemark(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, out strTestName);
            return strTestName;
        }

        /// <summary>
        /// 获取测试备注
        /// </summary>
        /// <param name="nTestID">从本次测试开始直到下一次测试时止。</param>
        /// <returns></returns>
        public static bool GetRemark(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID, out string strTestName)
        {
            // Is9S types set the out value to empty and return false before any query runs.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                strTestName = string.Empty;
                return false;
            }

            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, nDevID, nUnitID, nChlID);
            }
            strTestName = string.Empty;

            Version.ServerVersion svrVer = MySql.GetSvrVersion(strSvrIP);

            // Older servers read test_note. Newer ones read h_test plus the suffix from
            // LookForTableName and return false when no suffix is found.
            string strCurr = "test_note";
            if (svrVer >= Version.ServerVersion.V_08_00_00_H)
            {
                strCurr = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strCurr))
                {
                    return false;
                }
                strCurr = "h_test" + strCurr;
            }

            string SelectCommand = "select * from " + strCurr + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID).ToString()
               + " and unit_id = " + nUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID;

            // Only the older table can hold several rows per test, so only that query sorts by
            // pair_id to take the newest one.
            if (svrVer < Version.ServerVersion.V_08_00_00_H)
            {
                SelectCommand += " order by pair_id desc limit 1";
            }

            // Returns true whenever a row exists, even when its info column is empty.
            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);
            if (dv != null && dv.Count > 0)
            {
                // The info column is converted for older servers, like the other text fields
                // here.
                strTestName = Utf8ToUnicode(Sql.ParseStr(dv, 0, "info"), svrVer);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the remark column for the test recorded on the channel object, dropping the bool
        /// result.
        /// </summary>
        public static string GetOutRemark(Channel chl)
        {
            string strTestName = "";
            MySql.GetOutRemark(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, out strTestName);
            return strTestName;
        }

        /// <summary>
        /// 获取测试备注
        /// </summary>
        /// <param name="nTestID">从本次测试开始直到下一次测试时止。</param>
        /// <returns></returns>
        public static bool GetOutRemark(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID, out string strTestName)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                strTestName = string.Empty;
                return false;
            }

            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, nDevID, nUnitID, nChlID);
            }
            strTestName = string.Empty;

            Version.ServerVersion svrVer = MySql.GetSvrVersion(strSvrIP);

            // Same structure as GetRemark, but older servers read the remark table and the column
            // read is remark instead of info.
            string strCurr = "remark";
            if (svrVer >= Version.ServerVersion.V_08_00_00_H)
            {
                strCurr = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strCurr))
                {
                    return false;
                }
                strCurr = "h_test" + strCurr;
            }

            string SelectCommand = "select * from " + strCurr + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID).ToString()
               + " and unit_id = " + nUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID;

            if (svrVer < Version.ServerVersion.V_08_00_00_H)
            {
                SelectCommand += " order by pair_id desc limit 1";
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);
            if (dv != null && dv.Count > 0)
            {
                // The remark column is converted for older servers, like info in GetRemark.
                strTestName = Utf8ToUnicode(Sql.ParseStr(dv, 0, "remark"), svrVer);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Channel overload with an explicit test id; the wider integer casts match the parameter
        /// types of the next overload.
        /// </summary>
        public static double GetBatteryMass(Channel chl, uint nTestID)
        {
            return GetBatteryMass(chl.SvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
        }

        /// <summary>
        /// Returns 0 when Is9S holds, when no history table is found or when no row exists. Unlike
        /// the methods above, a test id of 0 is not turned into the current test, so it is queried
        /// as test_id = 0.
        /// </summary>
        public static double GetBatteryMass(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            if (DevType.Is9S(devType))
            {
                LogErrDevType();
                return 0d;
            }

            Version.ServerVersion svrVer = MySql.GetSvrVersion(strSvrIP);

            string strCurr = "test_note";
            if (svrVer >= Version.ServerVersion.V_08_00_00_H)
            {
                strCurr = LookForTableName(strSvrIP, devType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strCurr))
                {
                    return 0d;
                }
                strCurr = "h_test" + strCurr;
            }

            string SelectCommand = "select * from " + strCurr + " where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID).ToString() + " and unit_id = " + nUnitID.ToString()
                + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID;

            if (svrVer < Version.ServerVersion.V_08_00_00_H)
            {
                // Sorting by pair_id descending, without a limit, puts the newest note in row 0,
                // which is the only row read.
                SelectCommand += " order by pair_id desc";
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);
            if (dv != null && dv.Count > 0)
            {
                // The stored mass is passed to SystemUnit.ToBaseValue with the Kg unit index
                // before it is returned.
                return SystemUnit.ToBaseValue(Sql.ParseDouble(dv, 0, "battery_mass"), (int)Unit.UnitIndex.Kg);
            }

            return 0d;
        }
        #endregion

        #region 获取条码
        /// <summary>
        /// Reads the barcode of a given test; 0 selects the newest test on the channel.
        /// </summary>
        public static string GetBarcode(Channel chl, uint nTestID)
        {
            return GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }
        /// <summary>
        /// Reads the barcode of the test recorded on the channel object.
        /// </summary>
        public static string GetBarcode(Channel chl)
        {
            return GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
        }

        // 修改了容量，所以获取老条码，使用函数校正了，后续其他软件请检查是否使用
        public static string GetBarcode(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID = 0)
        {
            // Is9S types get an empty string before the server version is read.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return "";
            }

            // The table depends on both server version and test id. On V_08_00_00_H or later, id 0
            // reads test and other ids read h_test plus suffix. On older servers, id 0 reads
            // barcode_current and other ids read barcode_history.
            string SelectCommand = "select battery_code from ";

            Version.ServerVersion svrVer = MySql.GetSvrVersion(strSvrIP);

            if (svrVer >= Version.ServerVersion.V_08_00_00_H)
            {
                if (nTestID == 0)
                {
                    SelectCommand += " test ";
                }
                else
                {
                    string strCurr = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(strCurr))
                    {
                        return string.Empty;
                    }
                    SelectCommand += " h_test" + strCurr + " ";
                }
            }
            else
            {
                if (nTestID == 0)
                {
                    SelectCommand += " barcode_current ";
                }
                else
                {
                    SelectCommand += " barcode_history ";
                }
            }

            SelectCommand += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID).ToString()
                + " and unit_id = " + nUnitID.ToString() + " and chl_id = " + nChlID.ToString();
            // A given test id filters to that test. Id 0 instead sorts by test_id descending and
            // keeps one row, which gives the newest test's barcode.
            if (nTestID != 0)
            {
                SelectCommand += " and test_id = " + nTestID.ToString();
            }
            else
            {
                SelectCommand += " order by test_id desc limit 1";
            }

            string strBarcode = string.Empty;
            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);

            // Row 0 is parsed without a row-count check, and the value is passed through
            // StrChg.ChangeBarcode before it is returned.
            strBarcode = Sql.ParseStr(dv, 0, "battery_code");
            strBarcode = StrChg.ChangeBarcode(strBarcode);
            strBarcode = StrChg.ChangeBarcode(strBarcode);

            return strBarcode;
        }
        #endregion

        #region 获取开始时间，结束时间
        /// <summary>
        /// 获取当前测试被的开始时间，结束时间
        /// </summary>
        public static string GetStartTime(Channel chl, uint nTestID = 0)
        {
            // Forwards the channel's fields with bShowMs left false, so the result has seconds
            // precision.
            return GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }

        public static string GetStartTime(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, bool bShowMs = false)
        {
            DateTime tm = GetStartDateTime(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
            // GetStartDateTime returns DateTime.MinValue or default(DateTime) on its early exits,
            // and both fall in year 1. Any year-1 value, including what is parsed from a missing
            // row, gives an empty string instead of a formatted date.
            if (tm == DateTime.MinValue || tm.Year == 1)
            {
                return string.Empty;
            }

            // bShowMs adds a ".fff" milliseconds part to the same date and time layout.
            if (bShowMs)
            {
                return tm.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            else
            {
                return tm.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Returns the start_time of one test. Id 0 reads the newest row of test, older servers
        /// read h_test for a given id, and newer servers read h_test plus suffix.
        /// </summary>
        public static DateTime GetStartDateTime(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return DateTime.MinValue;
            }

            string SelectCommand = "select start_time from ";
            if (nTestID == 0)
            {
                SelectCommand += " test ";
            }
            else
            {
                // The server version is read only for a past test, because the current table test
                // has the same name on every version.
                Version.ServerVersion svrVer = MySql.GetSvrVersion(strSvrIP);
                if (svrVer < Version.ServerVersion.V_08_00_00_H)
                {
                    SelectCommand += " h_test ";
                }
                else
                {
                    string strD = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, btUnitID, nChlID, nTestID);
                    // With no suffix found, default(DateTime) is returned, which is the same value
                    // as DateTime.MinValue.
                    if (string.IsNullOrWhiteSpace(strD))
                    {
                        return default(DateTime);
                    }

                    SelectCommand += " h_test" + strD + " ";
                }
            }

            SelectCommand += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() + " and unit_id = " + btUnitID.ToString()
                + " and chl_id = " + nChlID.ToString();
            if (nTestID != 0)
            {
                SelectCommand += " and test_id = " + nTestID.ToString();
            }
            else
            {
                // For the current test, the row with the highest test_id on the channel is kept,
                // which matches GetCurrTestID.
                SelectCommand += " order by test_id desc limit 1";
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);

            // Row 0 is parsed without a row-count check, so an empty result yields whatever
            // Sql.ParseDateTime returns for a missing row.
            DateTime tm = Sql.ParseDateTime(dv, 0, "start_time");
            return tm;
        }

        /// <summary>
        /// Forwards the channel's fields with bShowMs left false.
        /// </summary>
        public static string GetEndTime(Channel chl, uint nTestID = 0)
        {
            return GetEndTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }

        public static string GetEndTime(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, bool bShowMs = false)
        {
            string strTime = string.Empty;
            DateTime tm = GetEndDateTime(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
            // Only years from 1970 on are formatted, and any earlier year, such as year 1 from
            // DateTime.MinValue, gives an empty string. This test rejects more values than the
            // year-1 test in GetStartTime.
            if (tm.Year >= 1970)
            {
                if (bShowMs)
                {
                    strTime = tm.ToString("yyyy-MM-dd HH:mm:ss.fff");
                }
                else
                {
                    strTime = tm.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }

            return strTime;
        }

        /// <summary>
        /// Mirrors GetStartDateTime step for step but reads end_time. Its bShowMs parameter does
        /// not change the returned DateTime.
        /// </summary>
        public static DateTime GetEndDateTime(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, bool bShowMs = false)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return DateTime.MinValue;
            }

            string SelectCommand = "select end_time from ";
            if (nTestID == 0)
            {
                SelectCommand += " test ";
            }
            else
            {
                Version.ServerVersion svrVer = MySql.GetSvrVersion(strSvrIP);
                if (svrVer < Version.ServerVersion.V_08_00_00_H)
                {
                    SelectCommand += " h_test ";
                }
                else
                {
                    string strD = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(strD))
                    {
                        return default(DateTime);
                    }

                    SelectCommand += " h_test" + strD + " ";
                }
            }

            SelectCommand += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() + " and unit_id = " + btUnitID.ToString()
                + " and chl_id = " + nChlID.ToString();
            if (nTestID != 0)
            {
                SelectCommand += " and test_id = " + nTestID.ToString();
            }
            else
            {
                // With test id 0, the newest test on the channel is chosen by test_id descending
                // with limit 1.
                SelectCommand += " order by test_id desc limit 1";
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, SelectCommand);

            // Row 0 is parsed without a row-count check, the same as for start_time.
            DateTime tm = Sql.ParseDateTime(dv, 0, "end_time");
            return tm;
        }
        #endregion

        #endregion
    }
}
