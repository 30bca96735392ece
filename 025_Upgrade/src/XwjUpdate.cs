/*
 * Holds the data and state of one batch upgrade of lower boards. It builds one row per board and
 * channel type from a device's channels and its reported board info, tracks each row's status,
 * detects the end of a round and reports results. Files go out one device at a time through
 * StartOneZwj, and statuses are set through SetStatus. CheckFinish ends the round once no checked,
 * non-repeated row is waiting or sending. Every change raises OnRefresh so the window can redraw.
 */
namespace Upgrade
{
    using Common;
    using Network;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// 下位机批量升级的数据与流程：升级列表(每块下位机一行)、状态、发送升级文件与结果。
    /// 界面(IXwjUpgrade)负责选择、启动下一块及显示
    /// </summary>
    public class XwjUpdate
    {
        /// <summary>
        /// 升级方式；reserveWait 及以后为已预约(关闭窗口只隐藏)，之前的会在窗口加载时列出设备
        /// </summary>
        public enum Type
        {
            undefine,
            normal,
            reserve,
            全部,
            保留,
            升XWJ,
            单片机验证,
            ListenUpgradeReadly,
            reserveWait,
            reserveRunning,
            reserveFinish,
        }

        /// <summary>
        /// Optional; prompts are skipped when it is null.
        /// </summary>
        private readonly IXwjUpgrade _wnd;
        private readonly List<UpdateXwjStatus> _listXwjInfo = new List<UpdateXwjStatus>();
        private readonly object _lock = new object();

        public event EventHandler OnRefresh;

        public event UpgradeResultHandle OnUpgradeResult;

        public XwjUpdate(Client client, DevType.type devType, List<ushort> listDevID, IXwjUpgrade wnd)
        {
            Client = client;
            CurrDevType = devType;
            // A null device list becomes an empty one, so later code can enumerate it without
            // checks.
            ListDevID = listDevID ?? new List<ushort>();
            _wnd = wnd;
            // A new task always starts as normal. Besides the setter, only CheckFinish changes it,
            // moving reserveRunning to reserveFinish.
            Typee = Type.normal;
        }

        public Client Client { get; private set; }

        public DevType.type CurrDevType { get; private set; }

        public List<ushort> ListDevID { get; private set; }

        public List<UpdateXwjStatus> ListXwjInfo { get { return _listXwjInfo; } }

        public Type Typee { get; set; }

        /// <summary>自动线调用时不弹出提示</summary>
        public bool NoMessageBox { get; set; }

        /// <summary>操作员(记操作日志)</summary>
        public string User { get; set; } = string.Empty;

        /// <summary>自动线上升级所在的夹具号(结果里带回)</summary>
        public int FixID { get; set; }

        /// <summary>
        /// Set from outside through the public setter. CheckFinish clears it when the round ends,
        /// and CheckFinish does nothing unless it is true and IsUpdateFinished is false.
        /// </summary>
        public bool IsRunningUpdate { get; set; }

        public bool IsUpdateFinished { get; private set; }

        /// <summary>结束时有下位机升级失败</summary>
        public bool IsFailed { get; private set; }

        /// <summary>与已选下位机 GUID 重复的行，按设备("类型-设备号")存放，不发送</summary>
        public Dictionary<string, List<UpdateXwjStatus>> DicRepeatGuidXwj { get; } = new Dictionary<string, List<UpdateXwjStatus>>();

        /// <summary>
        /// Key for grouping rows by device, using the numeric enum value rather than its name. For
        /// example, a type whose value is 2 and device 15 give "2-15".
        /// </summary>
        private static string DevKey(DevType.type devType, ushort devID)
        {
            return string.Format("{0}-{1}", (int)devType, devID);
        }

        private void Refresh()
        {
            OnRefresh?.Invoke(this, EventArgs.Empty);
        }

        #region 列表
        /// <summary>
        /// A row whose device type, device number, board number and channel type all match an
        /// existing row is skipped, so calling the Add methods twice does not duplicate rows. Index
        /// is the 1-based position at the time of insertion.
        /// </summary>
        private void AddRow(Device dev, int xwjID, ChlType.type chlType)
        {
            lock (_lock)
            {
                if (_listXwjInfo.Any(p => p.DevType == dev.DevType && p.DevID == dev.DevID && p.XwjID == xwjID && p.ChlType == chlType))
                {
                    return;
                }
                UpdateXwjStatus row = new UpdateXwjStatus
                {
                    Index = _listXwjInfo.Count + 1,
                    DevType = dev.DevType,
                    DevID = dev.DevID,
                    XwjID = xwjID,
                    ChlType = chlType,
                };
                Device.XwjInfo info;
                // Version and GUID come from the board info the device reported under the same
                // 1-based board number; without that info they stay empty.
                if (dev.DicXwjInfo.TryGetValue(xwjID, out info) && info != null)
                {
                    row.OldVer = info.Ver ?? string.Empty;
                    row.GUID = info.Guid ?? string.Empty;
                }
                _listXwjInfo.Add(row);
            }
        }

        /// <summary>83 及以后的设备：按通道所在的下位机列出，每块下位机每种通道类型一行</summary>
        public void AddXwj83(Device dev)
        {
            foreach (Channel chl in Client.LookForChls(dev.DevType, dev.DevID))
            {
                // Channels number boards from 0, while rows number them from 1, hence the +1: a
                // channel on board 0 lands in a row for board 1.
                AddRow(dev, chl.XwjID + 1, chl.ChlType);
            }
            Refresh();
        }

        /// <summary>Plus 设备：主通道所在的下位机之外，设备报告了信息的下位机也列出</summary>
        public void AddPlusXwj(Device dev)
        {
            List<Channel> listChl = Client.LookForChls(dev.DevType, dev.DevID);
            foreach (Channel chl in listChl)
            {
                AddRow(dev, chl.XwjID + 1, chl.ChlType);
            }
            // Board numbers in DicXwjInfo are already 1-based, as the comparison with XwjID + 1
            // shows. Boards with no channel are listed in ascending order with channel type
            // Unknow.
            foreach (int xwjID in dev.DicXwjInfo.Keys.OrderBy(p => p))
            {
                if (!listChl.Any(p => p.XwjID + 1 == xwjID))
                {
                    AddRow(dev, xwjID, ChlType.type.Unknow);
                }
            }
            Refresh();
        }

        /// <summary>把(另一个升级任务的)行加到列表末尾，已有的(同设备、下位机、通道类型)不重复加</summary>
        public void AddRows(List<UpdateXwjStatus> rows)
        {
            lock (_lock)
            {
                foreach (UpdateXwjStatus row in rows)
                {
                    if (_listXwjInfo.Any(p => p.DevType == row.DevType && p.DevID == row.DevID && p.XwjID == row.XwjID && p.ChlType == row.ChlType))
                    {
                        continue;
                    }
                    // The incoming row object itself is renumbered and added. It is therefore
                    // shared with the list it came from, and its Index there changes too.
                    row.Index = _listXwjInfo.Count + 1;
                    _listXwjInfo.Add(row);
                }
            }
            Refresh();
        }

        /// <summary>设备的行；bCheck 时只取勾选的</summary>
        public List<UpdateXwjStatus> LookForRow(byte devType, ushort devID, bool bCheck)
        {
            lock (_lock)
            {
                // Returns a new list copied under the lock; with bCheck false it returns every row
                // of the device.
                return _listXwjInfo.Where(p => (byte)p.DevType == devType && p.DevID == devID && (!bCheck || p.IsCheck)).ToList();
            }
        }

        /// <summary>设备在本轮升级中的行(勾选且已发送，含本轮失败的)；bSending 为假时取设备全部勾选的行</summary>
        public List<UpdateXwjStatus> LookForUpgradeRow(byte devType, ushort devID, bool bSending)
        {
            // With bSending true, Failed is kept alongside SendFile and RestartZwj, so rows that
            // failed during this round stay in the result.
            return LookForRow(devType, devID, true).Where(p => !bSending
                || p.UpdateStatus == UpdateXwjStatus.type.SendFile
                || p.UpdateStatus == UpdateXwjStatus.type.RestartZwj
                || p.UpdateStatus == UpdateXwjStatus.type.Failed).ToList();
        }

        /// <summary>每块下位机取一行(同一块板的多种通道类型算一块)，按下位机号排序</summary>
        public List<UpdateXwjStatus> Distinct(List<UpdateXwjStatus> ls)
        {
            // Keeps the first row of each board in list order. For example, two rows for board 2
            // (two channel types) and one row for board 1 give two rows: board 1, then board 2.
            return ls.GroupBy(p => p.XwjID).Select(g => g.First()).OrderBy(p => p.XwjID).ToList();
        }

        public List<UpdateXwjStatus> GetSelectRows()
        {
            lock (_lock)
            {
                return _listXwjInfo.Where(p => p.IsCheck).ToList();
            }
        }

        /// <summary>按设备分组，保持列表顺序</summary>
        public Dictionary<string, List<UpdateXwjStatus>> SplitRowsByDev(List<UpdateXwjStatus> list)
        {
            Dictionary<string, List<UpdateXwjStatus>> dic = new Dictionary<string, List<UpdateXwjStatus>>();
            foreach (UpdateXwjStatus row in list)
            {
                string key = DevKey(row.DevType, row.DevID);
                if (!dic.ContainsKey(key))
                {
                    dic[key] = new List<UpdateXwjStatus>();
                }
                dic[key].Add(row);
            }
            return dic;
        }
        #endregion

        #region 状态
        public void SetStatus(UpdateXwjStatus row, UpdateXwjStatus.type t, string strTip)
        {
            row.UpdateStatus = t;
            row.ToolTip = strTip ?? string.Empty;
            Refresh();
        }

        /// <summary>设备有下位机正在发送文件或等待重启</summary>
        public bool IsUpgrading(List<UpdateXwjStatus> list)
        {
            return list.Any(p => p.UpdateStatus == UpdateXwjStatus.type.SendFile || p.UpdateStatus == UpdateXwjStatus.type.RestartZwj);
        }

        /// <summary>正在升级的设备数</summary>
        public int GetSendFileCount()
        {
            // Counts devices, not boards: a device with three boards sending counts once.
            return SplitRowsByDev(GetSelectRows()).Count(p => IsUpgrading(p.Value));
        }

        public bool HasWaitUpgradeXwj(byte devType, ushort devID)
        {
            // Rows with a repeated GUID never count as waiting.
            return LookForRow(devType, devID, true).Any(p => p.UpdateStatus == UpdateXwjStatus.type.Wait && !IsRepeat(p));
        }

        public void SetRepeatGuidXwj(DevType.type devType, ushort devID, UpdateXwjStatus row)
        {
            string key = DevKey(devType, devID);
            if (!DicRepeatGuidXwj.ContainsKey(key))
            {
                DicRepeatGuidXwj[key] = new List<UpdateXwjStatus>();
            }
            DicRepeatGuidXwj[key].Add(row);
            // A non-empty GuidToolTip marks the row's GUID cell in red. Adding the same row twice
            // lists it twice.
            row.GuidToolTip = string.Format("GUID {0}", row.GUID);
        }

        public bool IsRepeat(UpdateXwjStatus row)
        {
            List<UpdateXwjStatus> list;
            // Matches by reference in the device's list, so a different row object with equal
            // fields is not a repeat.
            return DicRepeatGuidXwj.TryGetValue(DevKey(row.DevType, row.DevID), out list) && list.Contains(row);
        }

        /// <summary>
        /// 勾选的行都不再等待或发送时本轮结束：预约升级转为完成，成功时报告结果(失败在发生时已报告)
        /// </summary>
        public void CheckFinish()
        {
            // Guards against running before the upgrade has started and against reporting the same
            // round twice.
            if (!IsRunningUpdate || IsUpdateFinished)
            {
                return;
            }
            // Rows with a repeated GUID are excluded, so their Wait status cannot hold the round
            // open.
            List<UpdateXwjStatus> list = GetSelectRows().Where(p => !IsRepeat(p)).ToList();
            if (list.Any(p => p.UpdateStatus == UpdateXwjStatus.type.Wait
                || p.UpdateStatus == UpdateXwjStatus.type.SendFile
                || p.UpdateStatus == UpdateXwjStatus.type.RestartZwj))
            {
                return;
            }
            // Both flags change together, so from here on both CheckFinish and
            // UpgradeLogic.IsRunning see the task as done.
            IsUpdateFinished = true;
            IsRunningUpdate = false;
            IsFailed = list.Any(p => p.UpdateStatus == UpdateXwjStatus.type.Failed);
            if (Typee == Type.reserveRunning)
            {
                Typee = Type.reserveFinish;
            }
            // Only success is reported here; a failed round sends no result from this method.
            if (!IsFailed)
            {
                SendUpgradeResult(true, string.Empty);
            }
            if (!NoMessageBox)
            {
                _wnd?.ShowTip(Common.Resource.Resource.tip,
                    IsFailed ? Common.Resource.Resource.upgradeFailed : Common.Resource.Resource.upgradeFinish, 3000, IsFailed);
            }
            LogFile.LogHit(string.Format("下位机升级结束:{0}", IsFailed ? "有失败" : "成功"));
            Refresh();
        }

        public void SendUpgradeResult(bool bSuccess, string strErr)
        {
            if (!bSuccess)
            {
                LogFile.LogErr(strErr);
            }
            // FixID goes into every result, and a null error text becomes empty.
            OnUpgradeResult?.Invoke(this, new EventUpgradeResult { Success = bSuccess, ErrCode = strErr ?? string.Empty, FixID = FixID });
        }
        #endregion

        #region 发送
        /// <summary>读升级文件；读不出或为空时提示并返回 null</summary>
        public byte[] LoadXwjFile(ChlType.type chlType, string strPath)
        {
            try
            {
                // An empty file is treated like a read error: both fall through to the same prompt
                // and return null.
                byte[] buf = File.ReadAllBytes(strPath);
                if (buf.Length > 0)
                {
                    LogFile.LogHit(string.Format("加载下位机({0})升级文件{1},{2}字节", Common.ChlType.Text(chlType), strPath, buf.Length));
                    return buf;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _wnd?.ShowTip(Common.Resource.Resource.error, string.Format(Common.Resource.Resource1.loadFileFailed, strPath), 3000, true);
            return null;
        }

        /// <summary>
        /// 向一台设备发送升级文件：ledState 为下位机位图(第 N 块为第 (N-1)/8 字节的第 (N-1)%8 位)
        /// </summary>
        public void StartOneZwj(byte[] buf, List<byte> ledState, List<UpdateXwjStatus> rows, DevType.type devType, ushort devID, ChlType.type chlType)
        {
            foreach (UpdateXwjStatus row in rows)
            {
                row.Progress = 0;
            }
            LogFile.LogHit(string.Format("{0}-{1}发送下位机升级文件:{2}", devType, devID, string.Join(",", rows.Select(p => p.XwjID))));
            // One call sends the file to every board marked in ledState. For example, boards 1 and
            // 10 set bit 0 of byte 0 and bit 1 of byte 1. Row statuses are not changed here.
            Client.SendUpdateXwj((byte)devType, devID, ledState, buf, chlType);
            Refresh();
        }
        #endregion

        #region 排序
        /// <summary>
        /// Reorders the shared list in place under the lock. OrderBy is stable, so rows with equal
        /// keys keep their relative order. Index is not renumbered, so OrderByIndex restores the
        /// insertion order.
        /// </summary>
        private void Order<T>(Func<UpdateXwjStatus, T> key)
        {
            lock (_lock)
            {
                List<UpdateXwjStatus> list = _listXwjInfo.OrderBy(key).ToList();
                _listXwjInfo.Clear();
                _listXwjInfo.AddRange(list);
            }
        }

        public void OrderByIndex() { Order(p => p.Index); }
        /// <summary>
        /// Sorting by !IsCheck puts checked rows first, since false sorts before true.
        /// </summary>
        public void OrderByChecked() { Order(p => !p.IsCheck); }
        public void OrderByDevType() { Order(p => p.DevType); }
        public void OrderByDevID() { Order(p => p.DevID); }
        public void OrderByXwjID() { Order(p => p.XwjID); }
        /// <summary>
        /// Channel type sorts by its display text, not its enum value.
        /// </summary>
        public void OrderByChlType() { Order(p => p.ChlTypeStr); }
        public void OrderByGuid() { Order(p => p.GUID); }
        public void OrderByOldVer() { Order(p => p.OldVer); }
        public void OrderByNewVer() { Order(p => p.NewVer); }
        /// <summary>
        /// Status sorts by enum order: Undefine, Wait, SendFile, RestartZwj, Failed, Finish,
        /// ChlRunning.
        /// </summary>
        public void OrderByStatus() { Order(p => p.UpdateStatus); }
        #endregion
    }
}
