extern alias MySqlData;
using Common;
using static Common.Log;
using Interface.LeakRate;
using System;
using System.Collections.Generic;
using MySqlParameter = MySqlData::MySql.Data.MySqlClient.MySqlParameter;

namespace AutoLine
{
    /// <summary>
    /// N2 校准状态回写 DPL 的 cali_status_newtable (与 GetAutoCaliFromSql 读的同一张表)
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 写校准状态到 cali_status_newtable (按 mac_no/floor_no)
        /// </summary>
        // cali_status holds the N2CaliStatus value (Start 0, Success 1, 除湿完成 2), cali_result the error code,
        // cali_path the export path
        private bool UpdateN2CaliStatusSql(FixtureStatus fix, N2Define.N2CaliStatus status, int nResult, string strCaliPath)
        {
            try
            {
                string strSql = "update cali_status_newtable set cali_status = @status, cali_result = @result, cali_path = @path where mac_no = @mac and floor_no = @floor";
                MySqlHelper.GetDataSetPort(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd,
                    string.IsNullOrWhiteSpace(_config.DplPort) ? "3306" : _config.DplPort, strSql, "",
                    new MySqlParameter("@status", (int)status), new MySqlParameter("@result", nResult),
                    new MySqlParameter("@path", strCaliPath ?? string.Empty), new MySqlParameter("@mac", GetN2MacID(fix)),
                    new MySqlParameter("@floor", GetN2FloorID(fix)));
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 旧校准 (经管道): 设置正在校准的夹具 (caliPipe.CaliingFixId) 的校准状态;
        /// 成功/结束时记下导出路径和错误, 转入校准完成
        /// </summary>
        // The pipe's finish (CalibrationN2.SetCaliPipeFinish) ends the Caliing progress; RunProCaliFinish handles CaliFinish next
        public void SetCaliStatus(N2Define.N2CaliStatus status, int nResult = 0, string strCaliPath = "", string strMsg = "")
        {
            if (caliPipe == null || caliPipe.CaliingFixId < 1 || caliPipe.CaliingFixId > _listFistureStatus.Count)
            {
                return;
            }
            FixtureStatus fix = _listFistureStatus[caliPipe.CaliingFixId - 1];
            UpdateN2CaliStatusSql(fix, status, nResult, strCaliPath);
            if (status == N2Define.N2CaliStatus.Start)
            {
                return;
            }
            fix.CaliExportFilePath = strCaliPath ?? string.Empty;
            fix.CaliRunning = false;
            if (nResult != 0)
            {
                fix.Errorr = strMsg;
                SendTip(fix.FixtureID, Leaver.E, strMsg);
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.Success, strMsg);
            }
            SaveProgress(fix, FixtureStatus.Progress.CaliFinish, true);
        }

        /// <summary>
        /// 新校准 (NwCaliUI): 设置夹具的校准状态; 进度由调用方转换
        /// </summary>
        public void SetCaliStatus_New(int nFixID, N2Define.N2CaliStatus status, Common.Cail.CailEnum.autolineCaliCode caliCode = 0, string strCaliPath = "")
        {
            if (nFixID < 1 || nFixID > _listFistureStatus.Count)
            {
                return;
            }
            FixtureStatus fix = _listFistureStatus[nFixID - 1];
            UpdateN2CaliStatusSql(fix, status, (int)caliCode, strCaliPath);
            if (status != N2Define.N2CaliStatus.Start)
            {
                fix.CaliExportFilePath = strCaliPath ?? string.Empty;
                fix.CaliRunning = false;
            }
        }

        /// <summary>
        /// 托盘号和流程类型 (是否复测: "NO"/"YES")
        /// </summary>
        // Both values come from the DPL form_status_table (GetN2TrayIdAndFlowType); without a DPL
        // configured, the tray code kept in ini TrayCode{n} and Retest{n} (AutoLine.CompleteTest reads it with "No") are used
        public bool GetTrayIdAndFlowType(FixtureStatus fix, ref string strTrayId, ref string strFlowType)
        {
            if (!string.IsNullOrWhiteSpace(_config.DplIP))
            {
                return GetN2TrayIdAndFlowType(fix, ref strTrayId, ref strFlowType);
            }
            strTrayId = ReadIniStr(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode ?? string.Empty);
            strFlowType = ReadIniStr(string.Format("Retest{0}", fix.FixtureID), "No");
            return !string.IsNullOrWhiteSpace(strTrayId);
        }
    }
}
