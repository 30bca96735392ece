/*
 * Gathers the members the line UI calls directly: cooling-fixture temperature and pressure, fire
 * cylinder and valve state, the per-fixture maintenance log, the leak-rate and calibration
 * windows, order and formation-name persistence, EVMEVIA check-code validation and FTS tool
 * requests. Maintenance records live in a MySQL table on the client's server, which is created
 * when needed, and the maintained channel list is kept in the run ini. Fixtures are mapped to
 * devices the same way throughout, by grouping them by FixCountEachDev. Cooling temperatures fall
 * back to 0 when the client, config or channel is missing or offline.
 */
extern alias MySqlData;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Network;
using static Common.Log;
using static Common.SysSet;

namespace AutoLine
{
    /// <summary>
    /// FormOrCap 的取值 (与 fix.FormOrCap 比较): 1 化成 (IC), 2 分容 (AG); AutoLine.SqlExport 按 1 读 IC 列、按 2 读 AG 列
    /// </summary>
    public enum FixMode
    {
        Formation = 1,
        EmTest = 2,
    }

    /// <summary>
    /// 拉线界面 (MiniCell) 直接调用的成员: 冷压/冷却温度, 消防气罐, 库位维护, 漏率窗口, FTS 工装申请, 工单与化成名
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 升级任务列表 (ListUpgrade) 的规则
        /// </summary>
        public Upgrade.UpgradeLogic apUpgradeLogic { get; } = new Upgrade.UpgradeLogic();

        #region 冷却

        /// <summary>
        /// 冷却夹具 (排在普通夹具之后, 同 PlcMiniCellCoolIndex) 的夹具号
        /// </summary>
        // The 6.1 line has one cooling fixture, numbered right after the test fixtures
        private int CoolFixID6_1
        {
            // E.g. with TotalFixCount 24, the cooling fixture is 25.
            get { return _config.TotalFixCount + 1; }
        }

        /// <summary>
        /// 6.1 线冷压压力原值 (千分之一), 与 GetPress6_1 取法相同
        /// </summary>
        public int GetCurrCoolPress6_1()
        {
            // Uses the same pressure read as the test fixtures, pointed at the cooling fixture.
            return GetPress6_1(CoolFixID6_1);
        }

        /// <summary>
        /// 6.1 线冷却夹具温度 (℃): 冷却夹具第一个通道的辅助温度
        /// </summary>
        public double GetCurrCoolTemp6_1()
        {
            // Reads the first configured channel of the cooling fixture.
            return GetCoolAuxTemp(CoolFixID6_1, 0);
        }

        /// <summary>
        /// 冷却夹具第 nFloorIndex 层 (从 0 起, 即界面行号) 的温度 (℃); 读不到时为 0
        /// </summary>
        public double GetFloorCoolTempPlcMiniCell(int nFloorIndex)
        {
            // The floor index is used as the index into the cooling fixture's channel config, so
            // floor 2 reads the third configured channel.
            return GetCoolAuxTemp(CoolFixID6_1, nFloorIndex);
        }

        /// <summary>
        /// 夹具第 nIndex 个配置通道的第一个辅助通道温度 (Temp 单位 0.1℃, 同 AutoLine.TempPressSTF)
        /// </summary>
        private double GetCoolAuxTemp(int nFixID, int nIndex)
        {
            if (_client == null || nIndex < 0)
            {
                return 0;
            }
            // GetChlConfig is indexed from 0, hence nFixID - 1.
            List<FixtureConfig> lscFixCfg = _config.GetChlConfig(nFixID - 1);
            if (lscFixCfg == null || nIndex >= lscFixCfg.Count)
            {
                return 0;
            }
            Channel chl = LookForChl(nFixID, lscFixCfg[nIndex], false);
            // A missing, offline or aux-offline channel returns 0, which callers can't tell apart
            // from a real 0 ℃ reading.
            if (chl == null || !chl.IsOnline || !chl.IsAuxOnline || chl.ListAuxChl.Count <= 0)
            {
                return 0;
            }
            // E.g. Temp 253 gives 25.3 ℃.
            return chl.ListAuxChl[0].Temp / 10.0;
        }

        #endregion

        #region 消防

        /// <summary>
        /// 消防气罐压力 (FireAirPressure 读命令 0x05 的回复 ListCylinderPressure)
        /// </summary>
        public List<int> ListFireAlarmCylinderPressure { get; set; } = new List<int>();

        /// <summary>
        /// 消防阀状态, 每个夹具两字节 (FireAirPressure 读命令 0x03 的回复 ListFireValveStatus)
        /// </summary>
        public List<byte[]> ListFireValveStatus { get; set; } = new List<byte[]>();

        #endregion

        #region 库位维护

        /// <summary>
        /// 维护记录表: 一次维护一行, maintainStatus "0" 维护中, "1" 已结束
        /// </summary>
        // Table and columns named after CellMaintain's fields; MiniCell.RealTimeCsvAndCellStatusMenu treats a status other than "1" as still open
        private const string CellMaintainTable = "cell_maintain";

        /// <summary>
        /// Maps a fixture to its device's MES resource name, falling back to the fixture number as
        /// text.
        /// </summary>
        private string MaintainResource(FixtureStatus fix)
        {
            // E.g. with FixCountEachDev 8, fixtures 1-8 are device 1 and fixture 10 is (9 / 8) + 1
            // = 2; Math.Max keeps a setting of 0 from dividing by zero.
            byte devID = (byte)(((fix.FixtureID - 1) / Math.Max(1, _config.FixCountEachDev)) + 1);
            string strResource;
            if (_config.DictDevResource != null && _config.DictDevResource.TryGetValue(devID, out strResource))
            {
                return strResource;
            }
            return string.Format("{0}", fix.FixtureID);
        }

        /// <summary>
        /// Runs a parameterized statement against the maintenance table on the client's server;
        /// with no client it returns an empty view, so readers see no record.
        /// </summary>
        private System.Data.DataView MaintainSql(string strSql, params MySqlData::MySql.Data.MySqlClient.MySqlParameter[] parameters)
        {
            if (_client == null)
            {
                return new System.Data.DataView();
            }
            // Creating the table if needed before every statement lets the first insert or query
            // on a new server succeed.
            MySqlHelper.ExecuteNonQuery(_client.SvrIP, "CREATE TABLE IF NOT EXISTS " + CellMaintainTable
                + " (id INT AUTO_INCREMENT PRIMARY KEY, fix_id INT, timestamp VARCHAR(32), site VARCHAR(64), resource VARCHAR(64),"
                + " maintainStatus VARCHAR(8), maintainStrTime VARCHAR(32), maintainEndTime VARCHAR(32), maintainer VARCHAR(64),"
                + " measures VARCHAR(255), reason VARCHAR(255), user VARCHAR(64))");
            return QueryWithParams_M(_client.SvrIP, strSql, parameters);
        }

        /// <summary>
        /// 夹具最近一条维护记录; 没有时各字段为空
        /// </summary>
        public CellMaintain GetMaintainInfoFromSql(FixtureStatus fix)
        {
            // Starts empty, so a missing row and a failed query both return a record with blank
            // fields.
            CellMaintain cm = new CellMaintain();
            try
            {
                // The highest id is the latest record, whether open or closed.
                System.Data.DataView dv = MaintainSql("SELECT * FROM " + CellMaintainTable + " WHERE fix_id = @fix_id ORDER BY id DESC LIMIT 1",
                    new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@fix_id", fix.FixtureID));
                // Only the first row is read, and its columns fill the record by name.
                if (dv.Count > 0)
                {
                    cm.timestamp = Sql.ParseStr(dv, 0, "timestamp");
                    cm.site = Sql.ParseStr(dv, 0, "site");
                    cm.resource = Sql.ParseStr(dv, 0, "resource");
                    cm.maintainStatus = Sql.ParseStr(dv, 0, "maintainStatus");
                    cm.maintainStrTime = Sql.ParseStr(dv, 0, "maintainStrTime");
                    cm.maintainEndTime = Sql.ParseStr(dv, 0, "maintainEndTime");
                    cm.maintainer = Sql.ParseStr(dv, 0, "maintainer");
                    cm.measures = Sql.ParseStr(dv, 0, "measures");
                    cm.reason = Sql.ParseStr(dv, 0, "reason");
                    cm.user = Sql.ParseStr(dv, 0, "user");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetMaintainInfoFromSql()" + ex.ToString());
            }
            return cm;
        }

        /// <summary>
        /// 投入维护: 记一条维护中的记录 (原因 strReason, 当前用户)
        /// </summary>
        public void SendCellMaintainMessage(FixtureStatus fix, string strReason)
        {
            // One timestamp serves as both the record time and the maintenance start time.
            string strNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Inserts with status '0' (open); the site column is filled from TomHttpBase and the
            // resource from MaintainResource.
            MaintainSql("INSERT INTO " + CellMaintainTable
                + " (fix_id, timestamp, site, resource, maintainStatus, maintainStrTime, reason, user)"
                + " VALUES (@fix_id, @ts, @site, @res, '0', @ts, @reason, @user)",
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@fix_id", fix.FixtureID),
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@ts", strNow),
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@site", _config.TomHttpBase ?? string.Empty),
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@res", MaintainResource(fix)),
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@reason", strReason ?? string.Empty),
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@user", _client.UserInfo.UserStr));
            // The tip shows the Maintain status text followed by the reason.
            SendTip(fix.FixtureID, Leaver.Warning, string.Format("{0}: {1}", FixtureStatus.Text(FixtureStatus.CellStatus.Maintain), strReason));
        }

        /// <summary>
        /// 维护结束: 关闭夹具未结束的维护记录, 记维护人与措施
        /// </summary>
        public void SendCellMaintainOkMessage(FixtureStatus fix, string strMaintainer, string strMeasures)
        {
            // Closes every open row of the fixture, not only the latest, so rows left open by
            // repeated starts are all ended.
            MaintainSql("UPDATE " + CellMaintainTable + " SET maintainStatus = '1', maintainEndTime = @ts, maintainer = @maintainer, measures = @measures"
                + " WHERE fix_id = @fix_id AND maintainStatus <> '1'",
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@fix_id", fix.FixtureID),
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@ts", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@maintainer", strMaintainer ?? string.Empty),
                new MySqlData::MySql.Data.MySqlClient.MySqlParameter("@measures", strMeasures ?? string.Empty));
            // The maintained channel list is cleared and the empty list is saved to the ini, so
            // the fixture comes back with no channels held out.
            fix.ListMaintainChl = new List<string>();
            SetListMaintainChlValue(fix);
            SendTip(fix.FixtureID, Leaver.Info, string.Format("{0}: {1} {2}", FixtureStatus.Text(FixtureStatus.CellStatus.Run), strMaintainer, strMeasures));
        }

        /// <summary>
        /// 保存维护通道 (fix.ListMaintainChl, "DevUid-UnitID-ChlID") 到运行 ini
        /// </summary>
        public void SetListMaintainChlValue(FixtureStatus fix)
        {
            // Keys are MaintainChl_{fixture}; channels are joined by commas, e.g. "3-1-12,3-1-13",
            // and a null list writes an empty value.
            WriteIni(string.Format("MaintainChl_{0}", fix.FixtureID), string.Join(",", fix.ListMaintainChl ?? new List<string>()));
        }

        /// <summary>
        /// 维护通道可恢复运行: 每个维护通道都在夹具通道中且在线
        /// </summary>
        // Checks the maintained channels before they return to Run (MiniCell.RealTimeCsvAndCellStatusMenu aborts when false)
        public bool JudgeMaintainChlToRun(FixtureStatus fix)
        {
            // Each stored key is matched against the fixture's channels in the same
            // "DevUid-UnitID-ChlID" format; an empty list passes.
            List<Channel> listChl = GetFixChl(fix);
            foreach (string strKey in fix.ListMaintainChl)
            {
                Channel chl = listChl.Find(p => string.Format("{0}-{1}-{2}", p.DevUid, p.UnitID, p.ChlID).Equals(strKey));
                if (chl == null || !chl.IsOnline)
                {
                    SendTip(fix.FixtureID, Leaver.Warning, string.Format("{0} offline", strKey));
                    // Stops at the first missing or offline channel and reports only that one.
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 窗口

        /// <summary>
        /// 建立夹具的测堵、测漏窗口 (第一次打开时)
        /// </summary>
        public void InitBlackLeak(FixtureStatus fix)
        {
            // Same fixture-to-device grouping as MaintainResource.
            ushort devID = (ushort)(((fix.FixtureID - 1) / Math.Max(1, _config.FixCountEachDev)) + 1);
            int nFixIndexInDev = GetFixIndexinDev(fix.FixtureID, devID);
            // Each window is created only once per fixture and kept on the fixture for later
            // openings.
            if (fix.BlockUpWnd == null)
            {
                // BlockUp is passed where a LeakRate is expected, so it derives from LeakRate and
                // shares the same setup.
                fix.BlockUpWnd = new Interface.LeakRate.BlockUp(StartModee);
                InitLeakRateWnd(fix.BlockUpWnd, fix, devID, nFixIndexInDev);
            }
            if (fix.LeakRateWnd == null)
            {
                fix.LeakRateWnd = new Interface.LeakRate.LeakRate(StartModee);
                InitLeakRateWnd(fix.LeakRateWnd, fix, devID, nFixIndexInDev);
            }
        }

        private void InitLeakRateWnd(Interface.LeakRate.LeakRate wnd, FixtureStatus fix, ushort devID, int nFixIndexInDev)
        {
            wnd.FixID = fix.FixtureID;
            wnd.devID = devID;
            wnd.fixIndexInDev = nFixIndexInDev;
            wnd.curClient = _client;
            wnd.sysConfig = _sysConfig;
            // Window tips are forwarded to the fixture's tip log, as warning or info depending on
            // tip.IsWarning.
            wnd.actTip += (sender, tip) => SendTip(fix.FixtureID, tip.IsWarning ? Leaver.Warning : Leaver.Info, tip.Msg);
        }

        /// <summary>
        /// 显示校正窗口 (界面线程调用)
        /// </summary>
        public void ShowCaliWin()
        {
            // The window must already exist; a missing or disposed one only raises a tip.
            if (_nwCaliUIWnd == null || _nwCaliUIWnd.IsDisposed)
            {
                SendTip(0, Leaver.Warning, "calibration window not created");
                return;
            }
            if (!_nwCaliUIWnd.Visible)
            {
                _nwCaliUIWnd.Show();
            }
            // A minimized form stays minimized when shown, so its state is set to Normal before
            // Activate brings it forward.
            if (_nwCaliUIWnd.WindowState == FormWindowState.Minimized)
            {
                _nwCaliUIWnd.WindowState = FormWindowState.Normal;
            }
            _nwCaliUIWnd.Activate();
        }

        /// <summary>
        /// 设备离线报警: 记报警 (界面随后弹出离线报警框)
        /// </summary>
        // The alarm goes to the line's tip log at error level
        public void RunDevOfflineAlarm()
        {
            SendTip(0, Leaver.Error, string.Format("{0} {1}", Common.Resource.Resource.device, "offline"));
        }

        #endregion

        #region 工单, 化成名, 校验码

        /// <summary>
        /// ZENNOREX: 记录夹具的工单号 (运行 ini "OrderNum{夹具号}", 同 XASFCheckOrderNum 读取的键)
        /// </summary>
        public void ZENNOREXInputOrderNum(int nFixID, string strOrderNum)
        {
            // The ini gets the trimmed order number, while the tip shows it as entered.
            WriteIni(string.Format("OrderNum{0}", nFixID), (strOrderNum ?? string.Empty).Trim());
            SendTip(nFixID, Leaver.Info, string.Format("{0}: {1}", Common.Resource.Resource.workTicket, strOrderNum));
        }

        /// <summary>
        /// 新建测试名: 保存新的化成/分容、复测、类型名、实验设置, 清掉旧化成名, 下次启动重新取名
        /// </summary>
        // The start path reads FormationName{id} from the ini when the name is empty (AutoLine.SendStartStep)
        public void ResetFormationName(FixtureStatus fix)
        {
            // Clearing the in-memory name and both ini names makes the next start fetch a new
            // formation name instead of reusing the old one.
            fix.FormationName = string.Empty;
            WriteIni(string.Format("FormationName{0}", fix.FixtureID), string.Empty);
            WriteIni(string.Format("StartedSuccessFormName{0}", fix.FixtureID), string.Empty);
            // The remaining keys save the new test settings so they survive a restart.
            WriteIni(string.Format("FormOrCap{0}", fix.FixtureID), fix.FormOrCap.ToString());
            WriteIni(string.Format("Retest{0}", fix.FixtureID), fix.Retest ? "Yes" : "No");
            WriteIni(string.Format("FormOrCapTypeName{0}", fix.FixtureID), fix.FormOrCapTypeName);
            WriteIni(string.Format("IsExperiment{0}", fix.FixtureID), fix.IsExperiment ? "1" : "0");
        }

        /// <summary>
        /// EVMEVIA (zenvator): 夹具所在设备号, 按每台设备的夹具数分组 (同 SetListMaintainMessageHttp)
        /// </summary>
        public int EVMEVIA_CalcDevIdByFix(int nFixID)
        {
            // E.g. with FixCountEachDev 6, fixture 7 is (6 / 6) + 1 = 2.
            return ((nFixID - 1) / Math.Max(1, _config.FixCountEachDev)) + 1;
        }

        /// <summary>
        /// EVMEVIA 校验: 工号、校验码不能为空, 托盘码须与夹具当前托盘码相同 (夹具有托盘码时)
        /// </summary>
        // The dialog's fields are checked against what the line knows of the fixture
        public bool EVMEVIA_JudgeCheckCode(int nDevID, int nFixID, string strUser, string strCheckCode, string strTrayCode)
        {
            if (string.IsNullOrWhiteSpace(strUser) || string.IsNullOrWhiteSpace(strCheckCode))
            {
                return false;
            }
            // The fixture must exist and belong to the stated device; e.g. with 8 fixtures per
            // device, fixture 10 with nDevID 1 is rejected.
            if (nFixID < 1 || nFixID > _listFistureStatus.Count || EVMEVIA_CalcDevIdByFix(nFixID) != nDevID)
            {
                return false;
            }
            FixtureStatus fix = _listFistureStatus[nFixID - 1];
            // A fixture without a tray code accepts any tray; otherwise the codes must match
            // exactly, case included.
            if (!string.IsNullOrWhiteSpace(fix.TrayCode) && !string.Equals(fix.TrayCode, strTrayCode))
            {
                SendTip(nFixID, Leaver.Warning, string.Format("{0} != {1}", strTrayCode, fix.TrayCode));
                return false;
            }
            // Accepted checks are written to the hit log with all the dialog values.
            LogFile.LogHit(string.Format("夹具{0} 设备{1} 工号{2} 校验码{3} 托盘{4}", nFixID, nDevID, strUser, strCheckCode, strTrayCode));
            return true;
        }

        #endregion

        #region FTS

        /// <summary>
        /// FTS 库位的层号 (左库位)
        /// </summary>
        public int GetFTSFloorID(int nFixID)
        {
            FTSLocationList locatList;
            // An invalid location gives layer 0.
            if (!CheckFTSLocatParam(nFixID, out locatList))
            {
                return 0;
            }
            return locatList.locLeft.layer;
        }

        /// <summary>
        /// 按库位向 FTS 申请工装 (toolType: "power" 校准工装, "pressure" 负压工装)
        /// </summary>
        // Same REST path as getTrayInfoByLocation, service applyToolsByLocation, with the tool type added
        public bool FTSApplyToolsByLocation(FixtureStatus fix, string toolType)
        {
            FTSLocationList locatList;
            string serviceName;
            // The location, the server settings and the service name must all check out before any
            // request is made.
            if (!CheckFTSLocatParam(fix.FixtureID, out locatList) || !CheckFTSServerParam() || !CheckFTSServiceName(3, out serviceName))
            {
                return false;
            }
            string url = string.Format("http://{0}/{1}/restful/v{2}/{3}/applyToolsByLocation", Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            // Parameters come from the left location, and the string ends with a trailing "&".
            string strParam = string.Format("systemCode={0}&houseCode={1}&row={2}&column={3}&layer={4}&toolType={5}&",
                Config.FTSSystemCode, Config.FTSHouseCode, locatList.locLeft.row, locatList.locLeft.column, locatList.locLeft.layer, toolType);
            string strResponse = string.Empty;
            try
            {
                HttpCtrl http = new HttpCtrl();
                http.DestIPAddr = url;
                // A non-positive FTS timeout falls back to 50000.
                http.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;
                // A failed HTTP call is reported as failed with the URL and returns false.
                if (!http.GetFromFTS(strParam, ref strResponse))
                {
                    SendTip(fix.FixtureID, Leaver.Warning, string.Format("{0} {1}", url, Common.Resource.Resource.failed));
                    return false;
                }
                FTSLocatRet ret = Newtonsoft.Json.JsonConvert.DeserializeObject<FTSLocatRet>(strResponse);
                // Only statusCode 0 counts as success; a response that deserializes to null is
                // shown raw in the tip.
                bool bOK = ret != null && ret.statusCode == 0;
                SendTip(fix.FixtureID, Leaver.Info, string.Format("{0} {1} {2}", url, bOK ? Common.Resource.Resource.success : Common.Resource.Resource.failed, ret == null ? strResponse : ret.statusMessage));
                return bOK;
            }
            catch (Exception ex)
            {
                // Exceptions, such as an unparsable response, are logged with the request
                // parameters and the raw response, and the call returns false.
                LogFile.LogErr(string.Format("FTSApplyToolsByLocation {0} {1} {2}", strParam, strResponse, ex));
                return false;
            }
        }

        #endregion
    }
}
