/*
 * Maps one-based fixture numbers to device numbers, floors, resource names and station names by
 * dividing by FixCountEachDev. It also keeps the per-fixture row of form_status_table, keyed by
 * MAC ID and floor, in step with the fixtures: timer passes copy the door instruction and smoke
 * values, and other calls update export counters, paths and results. Calibration requests are
 * polled from the action_req column, then executed as bed open or close commands and UDP packets.
 * The PLC press bits are mapped back into a floor state. NCWZLAutoline and QHAutoline use SQL
 * Server, and every other mode uses MySQL. ExecuteReqPress raises fix.SuctionNozzleWnd.IsPowerUp,
 * and UpdatePressState consumes it once the bed reads closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using System.Windows.Forms;

using static Common.Log;
using Common.Ndc;
using Common.DBF;
using Common;

using Interface;
using Interface.LeakRate;
using BTSDALib;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Net.Http;
using NPOI.HSSF.UserModel;
using Network;
using Common.Resource;

namespace AutoLine
{
    /// <summary>
    /// 自动化线的主类
    /// </summary>
    public partial class AutoLine
    {
        #region 获取资源
        /// <summary>
        /// N2专用：
        /// 通过夹具索引获取内核号、资源号、层号
        /// </summary>
        /// <param name="nFixIndex"></param>
        /// <param name="resource"></param>
        /// <param name="DevNo"></param>
        /// <param name="nFloorID"></param>
        public void GetN2ResourceDevIDFloorBynFixIndex(int nFixIndex, out string resource, out byte DevNo, out int nFloorID)
        {
            // nFixIndex is zero-based here, unlike the FixtureID-based helpers below, so nothing
            // is subtracted; with FixCountEachDev 4, index 5 gives device 5 / 4 + 1 = 2.
            DevNo = (byte)(nFixIndex / _config.FixCountEachDev + 1);
            // Stays "--" when the dictionary is null or has no entry for this device, so callers
            // always get a non-null string.
            resource = "--";
            if (_config.DictDevResource != null && _config.DictDevResource.ContainsKey(DevNo))
            {
                resource = _config.DictDevResource[DevNo];
            }
            // Floors run 1..FixCountEachDev; with FixCountEachDev 4, index 5 gives 5 % 4 + 1 = 2,
            // so it is floor 2 of device 2.
            nFloorID = nFixIndex % _config.FixCountEachDev + 1;
        }

        /// <summary>
        /// 寻找指定夹具号的内核MacIP号
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private string GetN2MacID(FixtureStatus fix)
        {
            // Uses the same device number as GetN2DevID and passes it to ComputerName.GetMacID
            // with true; the result is the mac_no value that every form_status_table statement in
            // this file filters on.
            return ComputerName.GetMacID((fix.FixtureID - 1) / _config.FixCountEachDev + 1, true);
        }

        /// <summary>
        /// N2自动线专用：
        /// 获取夹具对应的设备内核号
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private int GetN2DevID(FixtureStatus fix)
        {
            // FixtureID is one-based, hence the -1 before dividing: with FixCountEachDev 4,
            // fixtures 1 to 4 map to device 1 and fixture 5 maps to device 2.
            return (fix.FixtureID - 1) / _config.FixCountEachDev + 1;
        }


        /// <summary>
        /// 获取夹具在设备内的层号
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private int GetN2FloorID(FixtureStatus fix)
        {
            // Floor within the device, in 1..FixCountEachDev; with FixCountEachDev 4, fixture 6
            // gives (6 - 1) % 4 + 1 = 2.
            int nfloorID = (fix.FixtureID - 1) % _config.FixCountEachDev + 1;

            // In QHAutoDebug start mode, every fixture numbered above 22 is forced to floor 2.
            // Callers in this file that key database rows, PLC bit offsets or bed commands on
            // GetN2FloorID all see this override.
            if (this.StartModee == Common.SystemSet.StartMode.QHAutoDebug && fix.FixtureID > 22)
            {
                nfloorID = 2;
            }

            return nfloorID;
        }

        /// <summary>
        /// 获取Mes实际要上传层号
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <returns>Mes实际要上传层号</returns>
        public int GetMesWantLayerNumber(FixtureStatus fix)
        {
            int nFloorID = GetN2FloorID(fix);   //计算出设备内核层号
            int nDevID = GetN2DevID(fix);   //设备ID

            // In APBLAutoline, even-numbered devices report floors shifted past the odd device's
            // range. With FixCountEachDev 4, fixture 6 (device 2, floor 2) is reported as 6, while
            // fixture 2 (device 1, floor 2) stays 2. Other modes return the plain floor.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.APBLAutoline &&
                nDevID % 2 == 0)
            {
                nFloorID = nFloorID + _config.FixCountEachDev;
            }

            return nFloorID;
        }

        /// <summary>
        /// 根据设备ID获取设备来资源号;
        /// 如果未配置资源化配置，则来资源即为ID（本身);
        /// 如果配置了，直接取得ID对应字符串
        /// </summary>
        /// <param name="nDevID">设备ID</param>
        /// <param name="strResource">资源号</param>
        /// <returns>是否获取成功</returns>
        public bool GetResource_ToDevID(int nDevID, ref string strResource)
        {
            try
            {
                // With no mapping configured (null or empty dictionary), the device number itself
                // becomes the resource name, so device 3 yields "3" and the call succeeds.
                if (_config.DictDevResource == null || _config.DictDevResource.Count == 0)
                {
                    strResource = nDevID.ToString();
                    return true;
                }

                // Once a mapping exists, a device missing from it fails: false is returned and
                // strResource keeps whatever value the caller passed in.
                if(_config.DictDevResource.ContainsKey(nDevID))
                {
                    strResource = _config.DictDevResource[nDevID];    //获取资源号
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                // Exceptions are logged and reported as a false result instead of propagating.
                LogFile.LogErr("根据设备ID获取资源号时异常：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 根据夹具ID获取设备来资源号;
        /// 如果未配置资源化配置，则来资源即为ID（本身);
        /// 如果配置了，直接取得ID对应字符串
        /// </summary>
        /// <param name="nDevID">设备Id</param>
        /// <param name="strResource">获取资源名称</param>
        /// <returns>是否获取资源名称成功</returns>
        public bool GetResource_ToFixID(int FixID, ref string strResource, ref int nDevID)
        {
            try
            {
                // nDevID is written before the lookup, so the caller receives the device number
                // even when the resource lookup returns false. A FixCountEachDev of 0 throws
                // DivideByZeroException here, and the catch turns that into false.
                nDevID = (FixID - 1) / _config.FixCountEachDev + 1;
                return GetResource_ToDevID(nDevID, ref strResource);
            }
            catch (Exception e)
            {
                LogFile.LogErr("根据夹具号获取资源号时异常：" + e.Message);
                return false;
            }
        }


        /// <summary>
        /// 根据设备ID获取设备来资源号_AB;
        /// 如果未配置资源化配置，则来资源即为ID（本身);
        /// 如果配置了，直接取得ID对应字符串
        /// </summary>
        /// <param name="nDevID">设备ID</param>
        /// <param name="strResource">资源号</param>
        /// <returns>是否获取成功</returns>
        public bool GetResource_ABToDevID(int nDevID, ref string strResource)
        {
            try
            {
                // Unlike GetResource_ToDevID, only a null dictionary falls back to the device
                // number; an empty dictionary reaches ContainsKey and returns false.
                if (_config.DictDevResource == null)
                {
                    strResource = nDevID.ToString();
                    return true;
                }

                if (_config.DictDevResource.ContainsKey(nDevID))
                {
                    //装配机添加AB面
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.APBLAutoline)
                    {
                        // APBLAutoline appends a side letter by device parity. An entry "R" on
                        // device 3 gives "R-A", and the same entry on device 4 would give "R-B";
                        // this pairs with the even-device floor shift in GetMesWantLayerNumber.
                        strResource = _config.DictDevResource[nDevID] + "-" + (nDevID % 2 == 1 ? "A" : "B");
                        return true;
                    }
                    strResource = _config.DictDevResource[nDevID];    //获取资源号
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                LogFile.LogErr("根据设备ID获取资源号_AB时异常：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 根据夹具ID获取设备来资源号_AB;
        /// 如果未配置资源化配置，则来资源即为ID（本身);
        /// 如果配置了，直接取得ID对应字符串
        /// </summary>
        /// <param name="nDevID">设备ID</param>
        /// <param name="strResource">获取资源名称</param>
        /// <returns>是否获取资源名称成功</returns>
        public bool GetResource_ABToFixID(int FixID, ref string strResource, ref int nDevID)
        {
            try
            {
                // The device number is derived as in GetN2DevID and handed back through nDevID
                // whether or not the resource lookup succeeds.
                nDevID = (FixID - 1) / _config.FixCountEachDev + 1;
                return GetResource_ABToDevID(nDevID, ref strResource);
            }
            catch (Exception e)
            {
                LogFile.LogErr("根据夹具号获取资源号_AB时异常：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 根据设备ID获取设备来资源号_AB;
        /// 如果未配置资源化配置，则来资源即为ID（本身);
        /// 如果配置了，直接取得ID对应字符串
        /// </summary>
        /// <param name="nDevID">设备ID</param>
        /// <param name="strResource">资源号</param>
        /// <returns>是否获取成功</returns>
        public bool GetResource_AB_DevIdToDevID(int nDevID, ref string strResource)
        {
            // Builds a display label: the resource name, with an A/B suffix where applicable,
            // followed by an identifier in parentheses. A false from the inner lookup is passed
            // straight through and no suffix is added.
            if (GetResource_ABToDevID(nDevID, ref strResource))
            {
                // For L52, QH and C2 projects, the parenthesised part is the MAC ID from
                // ComputerName.GetMacID. Otherwise it is the bare device number, so resource "R"
                // on device 4 becomes "R(4)" when no A/B suffix applies.
                if (Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) || Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee) || 
                    Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
                {
                    strResource = $"{strResource}({ComputerName.GetMacID(nDevID, true)})";
                }
                else
                {
                    strResource = $"{strResource}({nDevID})";
                }
                return true;
            }

            return false;
        }
        #endregion

        #region 工位相关
        /// <summary>
        /// 根据设备ID获取设备工位
        /// </summary>
        /// <param name="nDevID">设备ID</param>
        /// <param name="nlayerID">层号</param>
        /// <param name="strStation">工位</param>
        /// <returns>是否获取工位名字成功</returns>
        public bool GetDevStation(int nDevID, int nlayerID, ref string strStation)
        {
            try
            {
                // A null station list counts as a failed lookup, and strStation is left unchanged.
                if (_config.listStationInfo == null)
                {
                    return false;
                }
                // Matches on both device and layer; if several StationInfo entries match, the
                // first one in list order wins.
                List<StationInfo> listStation = _config.listStationInfo.Where(f => f.devID == nDevID && f.layerID == nlayerID).ToList();
                if (listStation.Count > 0)
                {
                    strStation = listStation[0].strStation;   //获取工位名字
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                LogFile.LogErr("根据设备ID获取工位时异常：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 根据夹具ID获取设备工位
        /// </summary>
        /// <param name="FixID">夹具ID</param>
        /// <param name="strStation">工位</param>
        /// <param name="nDevID">设备ID</param>
        /// <param name="nFloorID">层号</param>
        /// <returns>是否获取工位名字成功</returns>
        public bool GetDevStationToFixID(int FixID, ref string strStation, ref int nDevID, ref int nFloorID)
        {
            try
            {
                // Device and floor are recomputed directly from FixID rather than through
                // GetN2FloorID, so the QHAutoDebug floor override does not apply to station
                // lookups. Both ref values are set before the lookup runs.
                nDevID = (FixID - 1) / _config.FixCountEachDev + 1;
                nFloorID = (FixID - 1) % _config.FixCountEachDev + 1;
                return GetDevStation(nDevID, nFloorID, ref strStation);
            }
            catch (Exception e)
            {
                LogFile.LogErr("根据夹具号获取工位时异常：" + e.Message);
                return false;
            }
        }

        #endregion

        #region 定时延报附加数据使用

        /// <summary>
        /// 定时将门指令状态更新到数据库
        /// </summary>
        private void OnTimerUpdateDoorInstruction()
        {
            // _isHasDoorInstruction is cleared below when the database reports an unknown column;
            // after that, each tick returns here at once.
            if (!_isHasDoorInstruction) 
                return;

            // Skips debug-mode fixtures, fixtures that are not online (IsFixOnLine takes the
            // zero-based index) and fixtures for which GetProgressCnd(fix, 1) returns null.
            foreach (FixtureStatus fix in _listFistureStatus)
            {
                if (fix.Modee == FixtureStatus.Mode.debug)
                    continue;
                if (!IsFixOnLine(fix.FixtureID - 1))
                    continue;
                ProgressCnd cnd = GetProgressCnd(fix, 1);
                if (cnd == null)
                    continue;

                // _dicN2DoorInstruction caches the last value written for each FixtureID. A row is
                // updated only the first time a fixture is seen or when its value changes, so a
                // steady value of 1 causes one write and then none.
                if (!_dicN2DoorInstruction.ContainsKey(fix.FixtureID)
                    || _dicN2DoorInstruction[fix.FixtureID] != cnd.nDoorInstruction)
                {
                    LogDplHit(fix.FixtureID, Leaver.SUN, string.Format(Resource1.AutoLineN21LogDPT2, cnd.nDoorInstruction));
                    // The row is located by the fixture's MAC ID and floor number, the same key
                    // that every statement in this file uses.
                    string strCmd = "update form_status_table set door_induction = " + cnd.nDoorInstruction.ToString()
                        + " where mac_no = '" + GetN2MacID(fix)
                        + "' and floor_no = " + GetN2FloorID(fix);
                    // NCWZLAutoline and QHAutoline go to SQL Server and every other mode goes to
                    // MySQL, with the same host, database and credentials from _config.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.NCWZLAutoline ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.QHAutoline)
                    {
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                        {
                            LogDplHit(fix.FixtureID, Leaver.PLUTO, string.Format(Resource1.AutoLineN21LogDPT1, strCmd));
                            if (MySqlHelper.ErrorCode.IndexOf("Unknown column") >= 0)
                            {
                                SendTip(0, Leaver.JUPITER, Resource.AutoLineN20Send17);
                                _isHasDoorInstruction = false;
                            }
                        }
                        else
                        {
                            // The cache is updated only after a successful write, so a failed
                            // update is attempted again on the next tick.
                            _dicN2DoorInstruction[fix.FixtureID] = cnd.nDoorInstruction;
                        }
                    }
                    else
                    {
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                        {
                            LogDplHit(fix.FixtureID, Leaver.PLUTO, string.Format(Resource1.AutoLineN21LogDPT1, strCmd));
                            // When the last error text contains "Unknown column", a tip is sent
                            // and the flag is cleared, so later ticks stop issuing this update
                            // rather than failing on every pass.
                            if (MySqlHelper.ErrorCode.IndexOf("Unknown column") >= 0)
                            {
                                SendTip(0, Leaver.JUPITER, Resource.AutoLineN20Send17);
                                _isHasDoorInstruction = false;
                            }
                        }
                        else
                        {
                            _dicN2DoorInstruction[fix.FixtureID] = cnd.nDoorInstruction;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 定时将针床烟雾状态更新到数据库
        /// </summary>
        private void OnTimerUpdateSmoke()
        {
            // Same change-detection scheme as OnTimerUpdateDoorInstruction, applied to cnd.nSmoke
            // and the needle_bed_smoke column, with its own cache _dicN2Smoke and flag
            // _isHasSmoke.
            if (!_isHasSmoke) 
                return;

            foreach (FixtureStatus fix in _listFistureStatus)
            {
                if (fix.Modee == FixtureStatus.Mode.debug)
                    continue;
                if (!IsFixOnLine(fix.FixtureID - 1))
                    continue;
                ProgressCnd cnd = GetProgressCnd(fix, 1);
                if (cnd == null)
                    continue;

                // A write happens only on the first sighting of a fixture or when its smoke value
                // differs from the cached one.
                if (!_dicN2Smoke.ContainsKey(fix.FixtureID) 
                    || _dicN2Smoke[fix.FixtureID] != cnd.nSmoke)
                {
                    LogDplHit(fix.FixtureID, Leaver.SUN, string.Format(Resource1.AutoLineN21LogDPT3, cnd.nSmoke));
                    string strCmd = "update form_status_table set needle_bed_smoke = " + cnd.nSmoke.ToString()
                        + " where mac_no = '" + GetN2MacID(fix)
                        + "' and floor_no = " + GetN2FloorID(fix);
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.NCWZLAutoline ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.QHAutoline)
                    {
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                        {
                            LogDplHit(fix.FixtureID, Leaver.PLUTO, string.Format(Resource1.AutoLineN21LogDPT1, strCmd));
                            if (MySqlHelper.ErrorCode.IndexOf("Unknown column") >= 0)
                            {
                                SendTip(0, Leaver.JUPITER, Resource.AutoLineN20Send18);
                                _isHasSmoke = false;
                            }
                        }
                        else
                        {
                            // The cache changes only on success, so failed writes are attempted
                            // again on the next tick.
                            _dicN2Smoke[fix.FixtureID] = cnd.nSmoke;
                        }
                    }
                    else
                    {
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                        {
                            LogDplHit(fix.FixtureID, Leaver.PLUTO, string.Format(Resource1.AutoLineN21LogDPT1, strCmd));
                            // An unknown needle_bed_smoke column sends a tip and clears
                            // _isHasSmoke, so the method returns at its top from then on.
                            if (MySqlHelper.ErrorCode.IndexOf("Unknown column") >= 0)
                            {
                                SendTip(0, Leaver.JUPITER, Resource.AutoLineN20Send18);
                                _isHasSmoke = false;
                            }
                        }
                        else
                        {
                            _dicN2Smoke[fix.FixtureID] = cnd.nSmoke;
                        }
                    }
                }
            }
        }
        #endregion

        #region 电化学接口
        /// <summary>
        /// 导出计数加1
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool UpdateN2ExportCount(FixtureStatus fix)
        {
            try
            {
                // Read-modify-write of the counter: the current export_count is read first, then
                // the incremented value is written back in a second statement.
                string strCmd = "select export_count from form_status_table where mac_no = '"
                    + GetN2MacID(fix)
                    + "' and floor_no = " + GetN2FloorID(fix);
                System.Data.DataView dv = null;

                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NCWZLAutoline ||
                    _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QHAutoline)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd);
                }
                else
                {
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd, false);
                }
                // No matching row means there is nothing to increment, so a tip carrying the query
                // text is sent and false is returned.
                if (dv.Count <= 0)
                {
                    SendTip(fix.FixtureID, Leaver.PLUTO, string.Format(Resource1.selectResultEmpty, strCmd));
                    return false;
                }
                // Only the first row is used; a stored 4 is written back as 5.
                int nCount = Common.Sql.ParseInt32(dv, 0, "export_count");

                strCmd = "update form_status_table set "
                    + " export_count = " + (nCount + 1).ToString()  //导出计数加1
                    + " where mac_no = '" + GetN2MacID(fix)
                    + "' and floor_no = " + GetN2FloorID(fix);

                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NCWZLAutoline ||
                    _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QHAutoline)
                {
                    // A return of -1 from ExecuteNonQuery is treated as a failed update and
                    // reported as false with a tip.
                    if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                    {
                        SendTip(fix.FixtureID, Leaver.PLUTO, Resource.AutoLineN20Send19);
                        return false;
                    }
                }
                else
                {
                    if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                    {
                        SendTip(fix.FixtureID, Leaver.PLUTO, Resource.AutoLineN20Send19);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                // Any exception from the read or the write is logged and reported as false.
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// 清空导出数据个数
        /// </summary>
        /// <param name="fix"></param>
        private void UpdateDPLmysqlClearExportNumber(FixtureStatus fix)
        {
            string strCmd;
            // Resets both the counter and the stored export path for this fixture's row. Failure
            // is only logged through LogDplHit, and the caller gets no result.
            strCmd = "UPDATE form_status_table SET export_count = 0,export_path = ''";
            strCmd += " where mac_no = '" + GetN2MacID(fix) + "' and floor_no = " + GetN2FloorID(fix);

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.NCWZLAutoline ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.QHAutoline)
            {
                if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                {
                    LogDplHit(fix.FixtureID, Leaver.PLUTO, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT4, strCmd));
                    return;
                }
            }
            else
            {
                if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                {
                    LogDplHit(fix.FixtureID, Leaver.PLUTO, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT4, strCmd));
                    return;
                }
            }
        }

        /// <summary>
        /// 更新数据库化工数据文件的路径
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool UpdateN2ExportFinish(FixtureStatus fix)
        {
            try
            {
                // Single quotes are doubled so the path survives as an SQL string literal, and
                // backslashes are doubled for MySQL only. For example, the path C:\a'b is written
                // as C:\\a''b for MySQL and C:\a''b for SQL Server.
                string strCmd = "update form_status_table set "
                    + "form_result = 1" //化成结果置1
                    + ",export_path = '" + ((_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NCWZLAutoline ||
                        _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QHAutoline)
                        ? fix.BaseDataPath : fix.BaseDataPath.Replace("\\", "\\\\")).Replace("'", "''")
                    + "' where mac_no = '" + GetN2MacID(fix)
                    + "' and floor_no = " + GetN2FloorID(fix);

                // The database is chosen the same way as the path quoting above: SQL Server for
                // NCWZLAutoline and QHAutoline, MySQL otherwise.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NCWZLAutoline ||
                    _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QHAutoline)
                {
                    if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                    {
                        // On failure, the message is stored in fix.Errorr and also sent as a tip,
                        // so the fixture carries the error; the catch block does the same for
                        // exceptions.
                        fix.Errorr = Resource.AutoLineN20Send20;
                        SendTip(fix.FixtureID, Leaver.PLUTO, fix.Errorr);
                        return false;
                    }
                }
                else
                {
                    if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                    {
                        fix.Errorr = Resource.AutoLineN20Send20;
                        SendTip(fix.FixtureID, Leaver.PLUTO, fix.Errorr);
                        return false;
                    }
                }
                // The success tip goes out only after the update returns something other than -1.
                SendTip(fix.FixtureID, Leaver.SUN, Resource.AutoLineN20Send21);
                return true;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                fix.Errorr = Resource.AutoLineN20Send20;
                SendTip(fix.FixtureID, Leaver.PLUTO, fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// 是否是进行插拔吸嘴校准
        /// </summary>
        /// <param name="fix"></param>
        /// <returns>是否需要进行插拔吸嘴效验</returns>
        private bool IsPlugSuctionNozzle(FixtureStatus fix)
        {
            // Returns false on every path except a matching tray type, including an empty result,
            // a malformed tray code and exceptions.
            bool isReuslt = false;
            try
            {
                string strCmd = "select tray_code from form_status_table where mac_no = '"
                    + GetN2MacID(fix)
                    + "' and floor_no = " + GetN2FloorID(fix);

                System.Data.DataView dv = null;
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NCWZLAutoline ||
                    _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QHAutoline)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd);
                }
                else
                {
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd, false);
                }
                // A null or empty result is logged and tipped, and it counts as no calibration.
                if (dv == null || dv.Count <= 0)
                {
                    LogFile.LogErr(string.Format("{0} 查询结果为空", strCmd));
                    SendTip(fix.FixtureID, Leaver.PLUTO, string.Format(Resource.AutoLineN20Send22));
                    return isReuslt;
                }
                string strTrayCoder = Common.Sql.ParseStr(dv, 0, "tray_code");
                //tray_code内容行子 ML-BX-20201205-L4-02恒温槽-X14-1MLYLP04
                if (string.IsNullOrWhiteSpace(strTrayCoder))
                {
                    // A blank tray_code means no calibration.
                    return isReuslt;
                }

                // The code is split on '-' and needs at least six parts. "A-CX-B-C-D-E" has six
                // parts with CX second, so it counts as calibration, while "A-BX-C" has only three
                // and returns false.
                var trayCodeArray = strTrayCoder.Split('-');
                if (trayCodeArray.Length < 6)
                {
                    return isReuslt;
                }
                string strType = trayCodeArray[1];
                // Only the second segment decides: BX or CX selects calibration, and any other
                // value falls through to false.
                if (strType == "BX" || strType == "CX")   //是插拔吸嘴 
                {
                    // The tray code is cached on the fixture and persisted with WriteIni only when
                    // it changes, under the key TrayCode followed by the FixtureID, such as
                    // TrayCode7 for fixture 7.
                    if (fix.TrayCode != strTrayCoder)
                    {
                        fix.TrayCode = strTrayCoder;

                        WriteIni(string.Format("TrayCode{0}", fix.FixtureID), strTrayCoder);
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                SendTip(fix.FixtureID, Leaver.PLUTO, string.Format(Resource1.AutoLineN21Send8, e.Message));
            }
            return isReuslt;
        }

        /// <summary>
        /// 执行数据库申请压紧或则开压紧
        /// </summary>
        /// <param name="fix"></param>
        private void ExecuteReqPress(FixtureStatus fix)
        {
            // Polls the action_req column for this fixture. This method has no try/catch, so
            // exceptions from the query or device lookup reach the caller.
            string strCmd = "select action_req from form_status_table where mac_no = '"
                + GetN2MacID(fix)
                + "' and floor_no = " + GetN2FloorID(fix);

            System.Data.DataView dv = null;
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NCWZLAutoline ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QHAutoline)
            {
                dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd);
            }
            else
            {
                dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd, false);
            }

            // A null or empty result is logged and tipped; no request is executed and the column
            // is not reset.
            if (dv == null || dv.Count <= 0)
            {
                LogFile.LogErr(string.Format("{0} 查询结果为空", strCmd));
                SendTip(fix.FixtureID, Leaver.PLUTO, string.Format(Resource.AutoLineN20Send23, new object[0]));
                return;
            }
            // The stored integer is cast to N2Define.action_req. Values other than open and close
            // reach the default branch and leave the column untouched, so they are read again on
            // the next poll.
            N2Define.action_req _nFixtureReq = (N2Define.action_req)Common.Sql.ParseInt32(dv, 0, "action_req");
            switch (_nFixtureReq)
            {
                case N2Define.action_req.open:
                    {
                        // The device number is computed as in GetN2DevID, narrowed to byte and
                        // then widened to ushort.
                        ushort nDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                        SendTip(fix.FixtureID, Leaver.SUN, Resource.AutoLineN20Send24);
                        // IsPowerUp marks a pending calibration step. UpdatePressState consumes it
                        // once the bed reports closed, sending the power-up packet at that point.
                        fix.SuctionNozzleWnd.IsPowerUp = true;
                        // JX modes address the bed by Get3PTTrayIndexInDev plus one, while APBL,
                        // QH, L52 and C2 projects use the floor number. Any other mode sends no
                        // bed command, but the request is still reset below.
                        if (StartModee == Common.SystemSet.StartMode.JXAutoline ||
                            StartModee == Common.SystemSet.StartMode.JXAutolineEx)
                        {
                            _client.SendBedOpenClose(DeviceType, nDevID, (byte)(Get3PTTrayIndexInDev(fix.FixtureID, nDevID) + 1), false);
                        }
                        else if (StartModee == Common.SystemSet.StartMode.APBLAutoline ||
                                Common.SystemSet.IsQHAutoProject(StartModee) ||
                                Common.SystemSet.IsL52AutoProject(StartModee) ||
                                Common.SystemSet.IsC2AutoProject(StartModee))
                        {
                            _client.SendBedOpenClose(DeviceType, nDevID, (byte)(GetN2FloorID(fix)), false);
                        }
                        //把标志位置0，避免8秒内再次申请开压紧
                        ResetReqPress(fix);
                    }
                    break;
                case N2Define.action_req.close:
                    {
                        SendTip(fix.FixtureID, Leaver.SUN, Resource.AutoLineN20Send25);
                        // The close request first sends a work-supply packet built with false over
                        // UDP to the device's IP, and then issues the bed command with true, where
                        // the open branch passes false.
                        int nDevID = GetN2DevID(fix);

                        // dev is found by device type and number; its IP is both the UDP
                        // destination and the key recorded in ZWJIPToFixSuctionNozzle.
                        Common.Device dev = _client.LookForDev(this.DeviceType, (byte)nDevID);
                        byte[] packetData = NegativePressCali.ToolingToElectricity.PackageDataWorkSupply(false, dev.IP, GetN2FloorID(fix),
                            nDevID, "插拔吸嘴校准", 0, 31);

                        // ZWJIPToFixSuctionNozzle maps a device IP to the fixture that last sent
                        // it a packet, replacing any earlier fixture on the same device.
                        ZWJIPToFixSuctionNozzle[dev.IP] = fix.FixtureID;
                        SendTip(fix.FixtureID, Leaver.SUN, Resource.AutoLineN20Send26);
                        SuctionNozzleUdpSend(packetData, dev.IP);
                        SendTip(fix.FixtureID, Leaver.SUN, Resource.AutoLineN20Send27);
                        if (StartModee == Common.SystemSet.StartMode.JXAutoline ||
                                StartModee == Common.SystemSet.StartMode.JXAutolineEx)
                        {
                            _client.SendBedOpenClose(DeviceType, (byte)nDevID, (byte)(Get3PTTrayIndexInDev(fix.FixtureID, nDevID) + 1), true);
                        }
                        else if (StartModee == Common.SystemSet.StartMode.APBLAutoline ||
                                Common.SystemSet.IsQHAutoProject(StartModee) ||
                                Common.SystemSet.IsL52AutoProject(StartModee) ||
                                Common.SystemSet.IsC2AutoProject(StartModee))
                        {
                            _client.SendBedOpenClose(DeviceType, (byte)nDevID, (byte)GetN2FloorID(fix), true);
                        }
                        //把标志位置0，避免8秒内再次申请关压紧
                        ResetReqPress(fix);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 状态位置0，避免8秒内重复申请
        /// </summary>
        /// <param name="fix"></param>
        private void ResetReqPress(FixtureStatus fix)
        {
            // Writes action_req back to N2Define.action_req.none, so the next ExecuteReqPress poll
            // finds no open or close request to repeat.
            string strCmd = "update form_status_table set "
                    + "action_req = " + ((int)N2Define.action_req.none).ToString()
                    + " where mac_no = '" + GetN2MacID(fix)
                    + "' and floor_no = " + GetN2FloorID(fix);

            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NCWZLAutoline ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QHAutoline)
            {
                if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                {
                    // Failure only produces a tip, and the request value stays in the table.
                    SendTip(fix.FixtureID, Leaver.PLUTO, Resource.AutoLineN20Send28);
                    return;
                }
            }
            else
            {
                if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strCmd) == -1)
                {
                    SendTip(fix.FixtureID, Leaver.PLUTO, Resource.AutoLineN20Send28);
                    return;
                }
            }
        }

        /// <summary>
        /// 更新压紧层状态
        /// </summary>
        private void UpdatePressState(FixtureStatus fix)
        {
            //判断压紧层是否已打开或则已关闭
            if (IsPressBedClosed(fix))					//压紧层已关闭
            {
                // When the flag set by the open request is still raised, the power-up packet
                // (built with true) is sent once and the flag is cleared, so later polls do not
                // resend it.
                if (fix.SuctionNozzleWnd.IsPowerUp)		//处于插拔吸嘴校准中
                {
                    int nDevID = GetN2DevID(fix);
                    Common.Device dev = _client.LookForDev(this.DeviceType, (byte)nDevID);
                    byte[] packetData = NegativePressCali.ToolingToElectricity.PackageDataWorkSupply(true, dev.IP, GetN2FloorID(fix),
                        nDevID, "插拔吸嘴校准", 0, 31);

                    ZWJIPToFixSuctionNozzle[dev.IP] = fix.FixtureID;
                    SendTip(fix.FixtureID, Leaver.SUN, Resource.AutoLineN20Send29);
                    SuctionNozzleUdpSend(packetData, dev.IP);
                    fix.SuctionNozzleWnd.IsPowerUp = false;
                }
                // press_close is written on every call while the bed reads closed, whether or not
                // a packet was sent.
                UpdateDplSqlFloorStatus(fix, N2Define.FloorState.press_close);
            }
            else if (IsPressBedOpened(fix))					//压紧层已打开
            {
                // Reached only when the open bit is set and the close bit is clear. When both or
                // neither bit is set, or the start mode is unsupported, no floor state is written.
                UpdateDplSqlFloorStatus(fix, N2Define.FloorState.press_open);
            }
        }

        /// <summary>
        /// 压紧层是否已关闭
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool IsPressBedClosed(FixtureStatus fix)
        {
            try
            {
                // Device number plus a zero-based floor offset. Floor 1 selects press_close_A
                // itself and floor 2 the next StatusType value, so each floor's bits are reached
                // by enum arithmetic.
                ushort nDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                int nFloorID = GetN2FloorID(fix) - 1;
                Common.Device dev = _client.LookForDev(this.DeviceType, nDevID);
                if (StartModee == Common.SystemSet.StartMode.APBLAutoline ||
                    Common.SystemSet.IsQHAutoProject(StartModee) ||
                    Common.SystemSet.IsL52AutoProject(StartModee) ||
                    Common.SystemSet.IsC2AutoProject(StartModee))
                {
                    // Closed means the close bit is set and the open bit is clear; a bed showing
                    // both bits or neither bit is not reported as closed.
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.press_close_A + nFloorID) &&
                        !dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.press_open_A + nFloorID))
                    {
                        return true;
                    }
                }
                else if (Common.SystemSet.IsLY3PtProj(this.StartModee))
                {
                    // IsLY3PtProj modes apply the same bit-pair test, and modes outside both
                    // branches always report false.
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.press_close_A + nFloorID) &&
                        !dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.press_open_A + nFloorID))
                    {
                        return true;
                    }
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged and treated as not closed.
                LogFile.LogErr(exp.ToString());
            }
            return false;
        }

        /// <summary>
        /// 压紧层是否已打开
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool IsPressBedOpened(FixtureStatus fix)
        {
            try
            {
                ushort nDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                int nFloorID = GetN2FloorID(fix) - 1;
                Common.Device dev = _client.LookForDev(this.DeviceType, nDevID);
                if (StartModee == Common.SystemSet.StartMode.APBLAutoline ||
                    Common.SystemSet.IsQHAutoProject(StartModee) ||
                    Common.SystemSet.IsL52AutoProject(StartModee) ||
                    Common.SystemSet.IsC2AutoProject(StartModee))
                {
                    // Mirror of IsPressBedClosed: the open bit is set and the close bit is clear.
                    if (!dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.press_close_A + nFloorID) &&
                        dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.press_open_A + nFloorID))
                    {
                        return true;
                    }
                }
                else if (Common.SystemSet.IsLY3PtProj(this.StartModee))
                {
                    if (!dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.press_close_A + nFloorID) &&
                    dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.press_open_A + nFloorID))
                    {
                        return true;
                    }
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged and read as not open, so UpdatePressState then writes no
                // state.
                LogFile.LogErr(exp.ToString());
            }
            return false;
        }


        /// <summary>
        /// 备份热台温度气压
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool BackUpN2TemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Both files are created before the try so that the finally block can close them on
            // every exit, including the early false returns.
            DbfFile dbfFile = new DbfFile(System.Text.Encoding.Default);
            NdcFile ndcFile = new NdcFile();
            try
            {
                // The DBF is opened with FileMode.Create under DefaultFormPath followed by the
                // formation name.
                string strDbfPath = DefaultFormPath + fix.FormationName + @"\HotTrayTempPressureTable.DBF";
                dbfFile.Open(strDbfPath, FileMode.Create);
                // There are three columns, TEMP, PRESSURE and STIME; record indexes 0, 1 and 2
                // below fill them in that order.
                dbfFile.Header.AddColumn(new DbfColumn("TEMP", DbfColumn.DbfColumnType.Character, 11, 2));
                dbfFile.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Character, 21, 3));
                dbfFile.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.DateTime, 30, 0));
                DbfRecord Rd = new DbfRecord(dbfFile.Header);
                Rd.AllowDecimalTruncate = true;
                // The DataGridView serves only as an in-memory table with six columns. Only cells
                // 0 to 2 are ever filled, so only those reach the record.
                System.Windows.Forms.DataGridView dgvTesting = new System.Windows.Forms.DataGridView();
                dgvTesting.ColumnCount = 6;
                // Channel 0's NDC file is tried first.
                int i = 0;
                Common.LogFile.LogHit(string.Format("导出夹具{0}通道{1}的温度测试数据", fix.FixtureID, i));
                if (fix.DicMainNdcPath.ContainsKey(i))
                {
                    ndcFile.FilePathMain = fix.DicMainNdcPath[i];
                }
                BTSData.AddMoveNdcFile(
                    LookForChl(fix.FixtureID, ListFixtureConfig[i], false),
                    ndcFile,
                    null,
                    true
                  );
                // If channel 0 cannot be opened or has no data, the channels are scanned from
                // index 0 up to FloorCountEachFix * FloorChlCount - 1, stopping at the first one
                // with data. With one floor of 24 channels, indexes 0 to 23 are tried.
                if (!ndcFile.OpenFile(true, false) || ndcFile.DataCount(0, 0) == 0)
                {

                    int iJudgeChls = 0;
                    for (int j = i; j <= _config.FloorCountEachFix * _config.FloorChlCount - 1; j++)
                    {
                        if (fix.DicMainNdcPath.ContainsKey(j))
                        {
                            ndcFile.FilePathMain = fix.DicMainNdcPath[j];
                        }
                        BTSData.AddMoveNdcFile(
                LookForChl(fix.FixtureID, ListFixtureConfig[j], false),
                ndcFile,
                null,
                true
            );
                        if (ndcFile.OpenFile(true, false) && ndcFile.DataCount(0, 0) > 0)
                        {
                            break;
                        }
                        iJudgeChls++;
                    }
                    // iJudgeChls reaches the channel total only when the loop ends without a
                    // break, meaning no channel had data, and the backup then fails with a tip.
                    if (iJudgeChls == _config.FloorCountEachFix * _config.FloorChlCount)
                    {
                        SendTip(fix.FixtureID, Leaver.PLUTO, string.Format(Resource.AutoLineN20Send30));
                        return false;
                    }
                }
                    // Rows come from whichever channel file is open now: channel 0, or the first
                    // channel found with data.
                    int nLines = (int)ndcFile.DataCount(0, 0);
                    if (nLines > dgvTesting.RowCount)
                    {
                        dgvTesting.RowCount = nLines;
                    }
                    for (uint nLine = 0; nLine < ndcFile.DataCount(0, 0); nLine++)
                    {
                        // Seek(1, ...) comes before reading temperature and pressure, and Seek(0,
                        // ...) before reading the time string; both receive the line as nLine + 1.
                        ndcFile.Seek(1, nLine + 1);
                        // A line that fails IsOK gets a tip and is skipped, leaving its grid cells
                        // null.
                        if (!ndcFile.IsOK())
                        {
                            SendTip(fix.FixtureID, Leaver.PLUTO, Resource.AutoLineN20Send31);
                            continue;
                        }
                        dgvTesting.Rows[(int)(nLine)].Cells[0].Value = SysUnit.ToDisplayTempStr(
                            ndcFile.Temp().ToString()
                            , false
                            );
                        // CCap is truncated to int and converted to display pressure units.
                        // fix.Press is overwritten on every line, so it ends up holding the last
                        // line's pressure.
                        int nPress = (int)ndcFile.CCap();
                        double Press = SysUnit.ToDisplayValue(
                            nPress,
                            Unit.type.PRESS
                            );
                        dgvTesting.Rows[(int)(nLine)].Cells[1].Value = Press;
                        fix.Press = string.Format("{0}", Press);
                        ndcFile.Seek(0, nLine + 1);
                        dgvTesting.Rows[(int)(nLine)].Cells[2].Value = ndcFile.ATimeStr(false);
                    }
                // Each grid row is written as one DBF record, and null cells are not assigned into
                // it.
                for (int nRow = 0; nRow < dgvTesting.RowCount; nRow++)
                {
                    for (int nCol = 0; nCol < dgvTesting.ColumnCount; nCol++)
                    {
                        if (dgvTesting.Rows[nRow].Cells[nCol].Value != null)
                        {
                            Rd[nCol] = dgvTesting.Rows[nRow].Cells[nCol].Value.ToString();
                        }
                    }
                    dbfFile.Write(Rd, true);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                SendTip(fix.FixtureID, Leaver.PLUTO, string.Format(Resource1.AutoLineN21Send9, exp.Message));
                return false;
            }
            finally
            {
                dbfFile.Close();
                ndcFile.CloseFile();
            }
            return true;
        }
        #endregion  电化学接口
    }
}
