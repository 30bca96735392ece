/*
 * Provides the form's public accessors and its upgrade-task handling for a fixture-status grid.
 * The grid runs either on an AutoLine instance or, when _isAutoLinePlus is set, on an AutoLinePlus
 * instance backed by the ConfigVariable singleton. Upgrade windows hand their tasks to
 * OnAddUpgradeZwjTask or OnAddUpgradeXwjTask. These drop tasks that the line's duplicate check
 * rejects, then either queue a task unchanged or split it into one task per device or per fixture
 * index. The Add helpers then mark fixture readiness and append each task to the line's upgrade
 * list. The grid's paint and double-click handlers read that same list to draw status icons, open
 * the task viewer or raise SelectedDev.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Network;
using System.Net.NetworkInformation;
using Upgrade;
using System.Drawing;
using Regedit;
using AutoLineLogistics.Static;
using AutoLineProject;
using static Common.AutoLinePlusConfig;
using AutoLineLogistics.Offer.GetDevFixID;
using static Common.AutoLinePlusConfig.ConfigInterface;
using NwCaliUI;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// 点击夹具状态时引发
        /// </summary>
        public event EventHandler SelectedFix;
        /// <summary>
        /// Raised with a MiniCellEvent that carries the device number when a double-click in the
        /// grid does not open the upgrade viewer.
        /// </summary>
        public event EventHandler SelectedDev;
        /// <summary>
        /// Unlike Client and DeviceType, this accessor has no AutoLinePlus branch and returns
        /// _autoLine whatever the mode.
        /// </summary>
        public AutoLine.AutoLine AutoLinee
        {
            get { return _autoLine; }
        }

        /// <summary>
        /// 客户端连接
        /// </summary>
        public Network.Client Client
        {
            get
            {
                // The same mode flag picks the store in both getter and setter, so a value written
                // here is read back from the same owner.
                if (_isAutoLinePlus)
                {
                    return ConfigVariable.Instance.Client;
                }
                else
                {
                    return _autoLine.Client;
                }
            }
            set
            {
                if (_isAutoLinePlus)
                {
                    ConfigVariable.Instance.Client = value;
                }
                else
                {
                    _autoLine.Client = value;
                }
            }
        }

        /// <summary>
        /// 流水线参数
        /// </summary>
        public AutoLine.AutoLineSysConfig AutoLineConfig
        {
            // AutoLineConfig and ListFixStatus read straight from _autoLine, with no AutoLinePlus
            // branch.
            get { return _autoLine.Config; }
        }

        /// <summary>
        /// 夹具盒状态组
        /// </summary>
        public List<AutoLine.FixtureStatus> ListFixStatus
        {
            get { return _autoLine.ListFixStatus; }
        }

        /// <summary>
        /// 流水线设备类型
        /// </summary>
        public DevType.type DeviceType
        {
            // Split upgrade tasks below are created with this value, so it decides the device type
            // that every copied task carries.
            get
            {
                if (_isAutoLinePlus)
                {
                    return ConfigVariable.Instance.devType;
                }
                else
                {
                    return _autoLine.DeviceType;
                }
            }
        }

        /// <summary>
        /// 当前用户
        /// </summary>
        public string User
        {
            get { return _user; }
        }

        /// <summary>
        /// Write-only. The window is kept in _nwCaliUIWnd. If an AutoLine exists when the property
        /// is set, the window is also handed to it together with the _autoLine_ShowCaliUIWnd
        /// callback. Setting it before _autoLine exists stores it only locally.
        /// </summary>
        public NwCaliUI.NwCaliUI nwCaliUIWnd
        {
            set
            {
                _nwCaliUIWnd = value;
                // 自动线的校准任务用同一个校准窗口, 并由它显示窗口
                if (_autoLine != null)
                {
                    _autoLine.nwCaliUIWnd = value;
                    _autoLine.ShowCaliUIWnd = _autoLine_ShowCaliUIWnd;
                }
            }
        }

        /// <summary>
        /// 1个设备对应多个夹具时，添加整流程升级任务。
        /// </summary>
        /// <param name="zwjUp"></param>
        private void OneZwjSomeFixAddZwjUpdateAll(Upgrade.ZwjUpdateAll zwjUp)
        {
            if (_autoLine != null)
            {
                // Loops over the block of fixtures that the task's device owns on the AutoLine.
                for (int i = 0; i < _autoLine.Config.FixCountEachDev; i++)
                {
                    // Fixture IDs are 1-based, and each device owns a contiguous block. With
                    // FixCountEachDev 3, device 2 gets fixtures 4, 5 and 6. Only the first entry
                    // of ListUpgradeZwj is used, so every device in the task is treated as that
                    // one.
                    int fixID = ((zwjUp).ListUpgradeZwj[0].DevID - 1) * _autoLine.Config.FixCountEachDev + 1 + i;
                    // The readiness entry is false when IsValidFixID accepts the ID and true
                    // otherwise. Upgrade.FixID is overwritten on each pass, so it ends as the
                    // block's last fixture (6 in the example).
                    if (_autoLine.IsValidFixID(fixID))
                    {
                        (zwjUp).DicFixPrepared[fixID] = false;//有放置治具
                    }
                    else
                    {
                        (zwjUp).DicFixPrepared[fixID] = true;//空治具
                    }
                    (zwjUp).Upgrade.FixID = fixID;
                }

                // The task is appended once, after every fixture in the block has been marked.
                _autoLine.ListUpgrade.Add(zwjUp);
            }
            else
            {
                if (_autoLinePlus != null)
                {
                    // In AutoLinePlus mode the block comes from listFixDeviceMapping entries that
                    // match both DevID and device type. Each match is marked false, and FixID ends
                    // as the last match's fixture. With no match, the dictionary gets no entry and
                    // FixID keeps its earlier value.
                    foreach (var zwjup in from e in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                                          where e.DevID == zwjUp.ListUpgradeZwj[0].DevID
                                          && e.Type == zwjUp.DeviceType
                                          select e)
                    {
                        zwjUp.DicFixPrepared[zwjup.FixID] = false;
                        zwjUp.Upgrade.FixID = zwjup.FixID;
                    }
                }
                if (_autoLinePlus != null)
                {
                    _autoLinePlus._listUpgrade.Add(zwjUp);
                }
            }
        }

        /// <summary>
        /// 把整流程升级按夹具分到每个fix上
        /// </summary>
        /// <param name="zwjUp"></param>
        private void NoOneZwjSomeFixAddZwjUpdateAll(Upgrade.ZwjUpdateAll zwjUp)
        {
            if (_autoLine != null)
            {
                // Only the fixture already stored in Upgrade.FixID is marked, so callers must set
                // FixID before calling.
                if (_autoLine.IsValidFixID(zwjUp.Upgrade.FixID))
                {
                    zwjUp.DicFixPrepared[zwjUp.Upgrade.FixID] = false;//有放置治具
                }
                else
                {
                    zwjUp.DicFixPrepared[zwjUp.Upgrade.FixID] = true;//空治具
                }
                this._autoLine.ListUpgrade.Add(zwjUp);
            }
            else
            {
                if (_autoLinePlus != null)
                {
                    // AutoLinePlus mode skips the validity check and always marks the fixture
                    // false.
                    zwjUp.DicFixPrepared[zwjUp.Upgrade.FixID] = false;//有放置治具
                    this._autoLinePlus._listUpgrade.Add(zwjUp);
                }
            }
        }

        /// <summary>
        /// 是否1个设备对应多个夹具
        /// </summary>
        /// <returns></returns>
        private bool GetautolineisOneZwjSomeFix()
        {
            // Defaults to true when neither line exists. Both callers return right after reading
            // it in that case, so the default never picks a branch.
            bool autolineisOneZwjSomeFix = true;
            if (_autoLine != null)
            {
                autolineisOneZwjSomeFix = _autoLine.Config.OneZwjSomeFix;
            }
            else if (_autoLinePlus != null)
            {
                autolineisOneZwjSomeFix = ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix;
            }
            return autolineisOneZwjSomeFix;
        }

        /// <summary>
        /// 返回设备号,所在的fix的index,设备1，1>fix1 index0,设备1，2>fix1 index0
        /// 设备2，1>fix2  index1,设备2，2>fix2  index1
        /// </summary>
        /// <param name="devid"></param>
        private int GetFixIndexbydevid(int devid)
        {

            int fixindex = 0;
            if (_autoLine != null)
            {
                // Integer division groups consecutive devices. With DevCountEachFixture 2, devices
                // 1 and 2 map to index 0 and device 3 maps to index 1.
                fixindex = (devid - 1) / (_autoLine.Config.DevCountEachFixture);
            }
            else if (_autoLinePlus != null)
            {
                var fixdevlList = from e in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                                  where e.DevID == devid
                                  select e;
                // Only the first mapping entry for the device counts. A device with no entry falls
                // back to index 0, which is fixture 1.
                if (fixdevlList.Count() > 0)
                {
                    int fixid = fixdevlList.ToList()[0].FixID - 1;
                    fixindex = fixid;
                }
            }
            return fixindex;
        }

        /// <summary>
        /// 当整流程升级分配到任务时触发
        /// </summary>
        private void OnAddUpgradeZwjTask(Upgrade.ZwjUpdateAll zwjUp)
        {
            bool autolineisOneZwjSomeFix = GetautolineisOneZwjSomeFix();

            if (_autoLine == null && _autoLinePlus == null) return;

            // When the line's duplicate check returns false, the task is dropped without being
            // queued.
            if (_autoLine != null && !_autoLine.apUpgradeLogic.OnAddUpgradeZwjTask_Isrepeat(zwjUp, _autoLine.ListUpgrade)) return;

            if (_autoLinePlus != null && !_autoLinePlus.apUpgradeLogic.OnAddUpgradeZwjTask_Isrepeat(zwjUp, _autoLinePlus._listUpgrade))
                return;

            if (autolineisOneZwjSomeFix)
            {
                //判断每个zwj,要升级的设备号，如果设备号是同一个，那么只升级一个夹具
                //如果不是，生成同升级文件、不同设备号的升级任务。

                Dictionary<int, Device> dicdevexist = new Dictionary<int, Device>();
                // Keeps the first Device seen per DevID, so repeated entries for one device
                // collapse into a single key.
                foreach (var dev in zwjUp.ListUpgradeZwj)
                {
                    if (!dicdevexist.ContainsKey(dev.DevID))
                    {
                        dicdevexist[dev.DevID] = dev;
                    }
                }
                if (dicdevexist.Count == 1)
                {
                    // A task whose devices share one DevID is queued unchanged with its result
                    // handler attached, and no copy is made.
                    zwjUp.Upgrade.OnUpgradeResult += new UpgradeResultHandle(ZwjUp_OnUpgradeResult);
                    OneZwjSomeFixAddZwjUpdateAll(zwjUp);
                    return;
                }

                foreach (KeyValuePair<int, Device> dev in dicdevexist)
                {
                    List<ushort> ldev = new List<ushort>() { dev.Value.DevID };
                    // Each copy shares the source's file path, buffers, versions, target type and
                    // TFTP path. It is built with this form's Client and DeviceType, forced to
                    // type 全部 and has message boxes turned off.
                    var zwjupdate = new Upgrade.ZwjUpdateAll(this.Client, this.DeviceType, ldev)
                    {
                        StartMode = _sysConfig.sysSet.StartModee,
                        Upgrade = { NoMessageBox = true, SvrIP = this.Client.SvrIP, Typee = Upgrade.ZwjUpgrade.Type.全部 },
                        UpgradeFilePath = zwjUp.UpgradeFilePath,
                        UpgradeFile4SVer = zwjUp.UpgradeFile4SVer,
                        ZwjBuf = zwjUp.ZwjBuf,
                        BootBuf = zwjUp.BootBuf,
                        ZwjBinVer = zwjUp.ZwjBinVer,
                        Zwj4SBinVer = zwjUp.Zwj4SBinVer,
                        NewDevType = zwjUp.NewDevType,
                        TftpPath = zwjUp.TftpPath,
                    };
                    // Set to DevID + 1 here. OneZwjSomeFixAddZwjUpdateAll overwrites FixID with
                    // the device's fixture block or mapping whenever it finds one.
                    zwjupdate.Upgrade.FixID = dev.Key + 1;

                    zwjupdate.Upgrade.OnUpgradeResult += new UpgradeResultHandle(ZwjUp_OnUpgradeResult);
                    // Split copies get TransferStartUpFTP as their FTP start callback.
                    zwjupdate.Upgrade._StartUpFTP = TransferStartUpFTP;
                    OneZwjSomeFixAddZwjUpdateAll(zwjupdate);
                }
                // The source task is disposed after its devices have been spread over the copies,
                // so only the copies stay queued.
                zwjUp.Dispose();

            }
            else//这部分是添加了升级任务。
            {
                #region 分发治具升级数量

                int fixindex = 0;
                Dictionary<int, List<Device>> FixIndex_listDevice = new Dictionary<int, List<Device>>();
                foreach (Device dev in zwjUp.ListUpgradeZwj)
                {
                    // Groups devices by fixture index so that each fixture ends up with one task
                    // covering all of its devices.
                    fixindex = GetFixIndexbydevid(dev.DevID);

                    if (!FixIndex_listDevice.ContainsKey(fixindex))
                    {
                        FixIndex_listDevice[fixindex] = new List<Device>();
                    }
                    FixIndex_listDevice[fixindex].Add(dev);
                }
                if (FixIndex_listDevice.Count == 1)
                {
                    // With a single group, fixindex still holds that group's key from the last
                    // loop pass, so fixindex + 1 is its 1-based fixture. For example, devices 3
                    // and 4 with two devices per fixture both give index 1, which is fixture 2.
                    zwjUp.Upgrade.FixID = fixindex + 1;
                    zwjUp.Upgrade.OnUpgradeResult += new UpgradeResultHandle(ZwjUp_OnUpgradeResult);
                    NoOneZwjSomeFixAddZwjUpdateAll(zwjUp);
                    return;
                }

                //如果要升级的设备号被分到了不同的fixindex则单独建立任务单
                foreach (KeyValuePair<int, List<Device>> Fix_DevList in FixIndex_listDevice)
                {
                    List<ushort> listdevid = new List<ushort>();
                    foreach (Device dev in Fix_DevList.Value)
                    {
                        listdevid.Add(dev.DevID);
                    }
                    // Each per-fixture copy carries only that fixture's device IDs and inherits
                    // the source's files, buffers and versions.
                    var zwjupdate = new Upgrade.ZwjUpdateAll(this.Client, this.DeviceType, listdevid)
                    {
                        ZwjBuf = zwjUp.ZwjBuf,
                        BootBuf = zwjUp.BootBuf,
                        ZwjBinVer = zwjUp.ZwjBinVer,
                        Zwj4SBinVer = zwjUp.Zwj4SBinVer,
                        NewDevType = zwjUp.NewDevType,
                        TftpPath = zwjUp.TftpPath,
                        StartMode = _sysConfig.sysSet.StartModee,
                        Upgrade = { NoMessageBox = true, SvrIP = this.Client.SvrIP, Typee = Upgrade.ZwjUpgrade.Type.全部 },
                        UpgradeFilePath = zwjUp.UpgradeFilePath,
                        UpgradeFile4SVer = zwjUp.UpgradeFile4SVer,
                    };
                    // The key is the 0-based fixture index. FixID must be set before
                    // NoOneZwjSomeFixAddZwjUpdateAll, which reads it to mark readiness.
                    zwjupdate.Upgrade.FixID = Fix_DevList.Key + 1;
                    zwjupdate.Upgrade.OnUpgradeResult += new UpgradeResultHandle(ZwjUp_OnUpgradeResult);
                    zwjupdate.Upgrade._StartUpFTP = TransferStartUpFTP;

                    NoOneZwjSomeFixAddZwjUpdateAll(zwjupdate);

                }
                // Disposes the source task once its per-fixture copies have been queued.
                zwjUp.Dispose();
                #endregion
            }
        }

        /// <summary>
        /// Shared by full-flow and Xwj tasks. It logs success at Main level, or the error code at
        /// Error level, against the fixture that reported.
        /// </summary>
        private void ZwjUp_OnUpgradeResult(object sender, EventUpgradeResult e)
        {
            if (e.Success)
            {
                this.OutPut(e.FixID, Common.Resource.Resource.UpdateSucce, Common.Log.Leaver.Main);
            }
            else
            {
                this.OutPut(e.FixID, e.ErrCode, Common.Log.Leaver.Error);
            }
        }



        /// <summary>
        /// 1个设备对应多个夹具时，添加下位机升级任务。
        /// </summary>
        /// <param name="xwjUp"></param>
        /// <param name="devID"></param>
        private void OneZwjSomeFixAddXwjUpdateAll(Upgrade.XwjUpdateAll xwjUp, int devID)
        {
            if (_autoLine != null)
            {
                for (int i = 0; i < _autoLine.Config.FixCountEachDev; i++)
                {
                    // Uses the devID argument rather than a device from the task. With
                    // FixCountEachDev 2, device 3 gets fixtures 5 and 6, and FixID ends at 6.
                    int fixID = (devID - 1) * _autoLine.Config.FixCountEachDev + 1 + i;
                    if (_autoLine.IsValidFixID(fixID))
                    {
                        (xwjUp).DicFixPrepared[fixID] = false;//有放置治具
                    }
                    else
                    {
                        (xwjUp).DicFixPrepared[fixID] = true;//空治具
                    }
                    (xwjUp).Upgrade.FixID = fixID;
                }
                _autoLine.ListUpgrade.Add(xwjUp);
            }
            else
            {
                if (_autoLinePlus != null)
                {
                    var devids = from e in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                                 where e.DevID == devID
                                 select e;

                    foreach (var id in devids)
                    {
                        // In AutoLinePlus mode every mapped fixture of the device is marked true,
                        // whereas the full-flow helper marks false. Mapping here matches on DevID
                        // only, not on device type.
                        xwjUp.DicFixPrepared[id.FixID] = true;
                        xwjUp.Upgrade.FixID = id.FixID;
                    }

                }
                if (_autoLinePlus != null)
                {
                    _autoLinePlus._listUpgrade.Add(xwjUp);
                }
            }
        }

        /// <summary>
        /// 把下位机升级按夹具分到每个fix上
        /// </summary>
        /// <param name="xwjUp"></param>
        private void NoOneZwjSomeFixAddXwjUpdateAll(Upgrade.XwjUpdateAll xwjUp)
        {
            if (_autoLine != null)
            {
                if (_autoLine.IsValidFixID(xwjUp.Upgrade.FixID))
                {
                    xwjUp.DicFixPrepared[xwjUp.Upgrade.FixID] = false;//有放置治具
                }
                else
                {
                    xwjUp.DicFixPrepared[xwjUp.Upgrade.FixID] = true;//空治具
                }
                this._autoLine.ListUpgrade.Add(xwjUp);
            }
            else
            {
                if (_autoLinePlus != null)
                {
                    // Marked true without any validity check, and FixID must already be set by the
                    // caller.
                    xwjUp.DicFixPrepared[xwjUp.Upgrade.FixID] = true;
                    this._autoLinePlus._listUpgrade.Add(xwjUp);
                }
            }
        }

        /// <summary>
        /// 当整流程升级分配到任务时触发
        /// </summary>
        private void OnAddUpgradeXwjTask(Upgrade.XwjUpdateAll xwjUp)
        {
            // Emptiness is tested on ListUpgradeXwj, while the grouping below uses SelectedDevIDs.
            // An empty list shows the NoSelectzwj message instead of queuing anything.
            if (xwjUp.ListUpgradeXwj.Count > 0)
            {
                bool autolineisOneZwjSomeFix = GetautolineisOneZwjSomeFix();

                if (_autoLine == null && _autoLinePlus == null) return;

                // As with full-flow tasks, a false result from the line's duplicate check drops
                // the task.
                if (_autoLine != null && !_autoLine.apUpgradeLogic.OnAddUpgradeXwjTask_Isrepeat(xwjUp, _autoLine.ListUpgrade)) return;

                if (_autoLinePlus != null && !_autoLinePlus.apUpgradeLogic.OnAddUpgradeXwjTask_Isrepeat(xwjUp, _autoLinePlus._listUpgrade))
                    return;

                if (autolineisOneZwjSomeFix)
                {
                    //判断每个zwj,要升级的设备号，如果设备号是同一个，那么只升级一个夹具
                    //如果不是，生成同升级文件、不同设备号的升级任务。

                    List<ushort> ldevexist = new List<ushort>();
                    // Removes repeated device IDs while keeping first-seen order.
                    foreach (var dev in xwjUp.SelectedDevIDs)
                    {
                        if (!ldevexist.Contains(dev))
                        {
                            ldevexist.Add(dev);
                        }
                    }
                    if (ldevexist.Count == 1)
                    {
                        // A single device means no split: the task keeps its own rows and is
                        // queued against that device's fixtures.
                        xwjUp.Upgrade.OnUpgradeResult += new UpgradeResultHandle(ZwjUp_OnUpgradeResult);
                        OneZwjSomeFixAddXwjUpdateAll(xwjUp, ldevexist[0]);
                        return;
                    }

                    foreach (var dev in ldevexist)
                    {
                        var zwjupdate = new Upgrade.XwjUpdateAll(this.Client, this.DeviceType, new List<ushort> { dev })
                        {

                            StartMode = _sysConfig.sysSet.StartModee,
                            Upgrade = { NoMessageBox = true, Typee = Upgrade.XwjUpdate.Type.全部 },
                            SvrIP = this.Client.SvrIP,
                            UpgradeFilePath = xwjUp.UpgradeFilePath,
                        };
                        zwjupdate.Upgrade.OnUpgradeResult += new UpgradeResultHandle(ZwjUp_OnUpgradeResult);
                        // Each copy receives only the rows that the source holds for its device,
                        // looked up with DeviceType cast to byte.
                        zwjupdate.Upgrade.AddRows(xwjUp.Upgrade.LookForRow((byte)DeviceType, dev, true));
                        OneZwjSomeFixAddXwjUpdateAll(zwjupdate, dev);
                    }

                    // The source window is disposed once every device has its own queued copy.
                    xwjUp.Dispose();

                }
                else//这部分是添加了升级任务。
                {
                    #region 分发治具升级数量
                    //key=夹具索引，value=该夹具上要升级的设备号
                    Dictionary<int, List<ushort>> dic_fixindex_devidlist = new Dictionary<int, List<ushort>>();
                    int fixindex = 0;
                    foreach (ushort devnum in xwjUp.SelectedDevIDs)
                    {
                        fixindex = GetFixIndexbydevid(devnum);
                        if (!dic_fixindex_devidlist.ContainsKey(fixindex))
                        {
                            dic_fixindex_devidlist[fixindex] = new List<ushort>();
                        }
                        dic_fixindex_devidlist[fixindex].Add(devnum);
                    }

                    if (dic_fixindex_devidlist.Count == 1)
                    {
                        xwjUp.Upgrade.OnUpgradeResult += new UpgradeResultHandle(ZwjUp_OnUpgradeResult);
                        // As in the full-flow path, fixindex holds the only group's key after the
                        // loop, so fixindex + 1 is the fixture.
                        xwjUp.Upgrade.FixID = fixindex + 1;
                        NoOneZwjSomeFixAddXwjUpdateAll(xwjUp);
                        return;
                    }

                    //如果要升级的设备号被分到了不同的fixindex则单独建立任务单
                    foreach (KeyValuePair<int, List<ushort>> FixIndex_dic_ in dic_fixindex_devidlist)
                    {
                        // Built with an empty device list; each fixture's devices and their rows
                        // are added one by one below.
                        XwjUpdateAll zwjupdate = new Upgrade.XwjUpdateAll(this.Client, this.DeviceType, new List<ushort>())
                        {
                            StartMode = _sysConfig.sysSet.StartModee,
                            Upgrade = { NoMessageBox = true, Typee = Upgrade.XwjUpdate.Type.全部 },
                            SvrIP = this.Client.SvrIP,
                            UpgradeFilePath = xwjUp.UpgradeFilePath,
                        };
                        zwjupdate.Upgrade.FixID = FixIndex_dic_.Key + 1;
                        foreach (ushort dev in FixIndex_dic_.Value)
                        {
                            zwjupdate.Upgrade.ListDevID.Add(dev);
                            zwjupdate.Upgrade.AddRows(xwjUp.Upgrade.LookForRow((byte)DeviceType, dev, true));
                        }
                        NoOneZwjSomeFixAddXwjUpdateAll(zwjupdate);
                    }

                    xwjUp.Dispose();
                    #endregion

                }

            }
            else
            {
                MessageBox.Show(Common.Resource.Resource.NoSelectzwj);
            }
        }


        /// <summary>
        /// 对所选设备进行保留升级
        /// </summary>
        private void OnReserveUpgradeXwj_Click()
        {
            // The admin password check is skipped only when TestSimuIni reports client debug. A
            // failed check aborts before any window opens.
            if (!TestSimuIni.IsBTSClientDebug() && !UserLogin.CheckPwd(this.Client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.Admin)) return;             //验证权限

            List<ushort> lDevID = new List<ushort>();
            foreach (DataGridViewCell c in this.dataGridViewFixtureStatus.SelectedCells)
            {
                FixDataGridViewCol col = this.dataGridViewFixtureStatus.Columns[c.ColumnIndex] as FixDataGridViewCol;

                // Only cells in the fixture-barcode column count; other selected cells are
                // ignored.
                if (col != null && col.ColType == PlcStatus.type.FixtureBarCode)
                {
                    ushort devID = 0;
                    if (this.GetdecIDbycellRowIndex(c.RowIndex, ref devID) == true)
                    {
                        // A zero device ID is discarded. Duplicates arise when several selected
                        // cells resolve to one device, and only the first is kept.
                        if (devID > 0 && !lDevID.Contains(devID))
                        {
                            lDevID.Add(devID);
                        }
                    }
                }
            }
            // Opens a reserve-type (保留) Xwj upgrade window for the collected devices. The window
            // is shown modeless, and the tasks it produces arrive through Wnd_OnAddUpgreadTask.
            var xwjUp = new Upgrade.XwjUpdateAll(this.Client, this.DeviceType, lDevID)
            {
                StartMode = _sysConfig.sysSet.StartModee,
                Upgrade = { NoMessageBox = true, Typee = Upgrade.XwjUpdate.Type.保留 },
                SvrIP = this.Client.SvrIP,

            };
            xwjUp.OnAddTask += Wnd_OnAddUpgreadTask;
            xwjUp.Show();
        }

        /// <summary>
        /// 是查看#设备#升级 
        /// </summary>
        /// <param name="btCurrDevID"></param>
        private void ViewUpgrade(byte btCurrDevID = 0)
        {
            // The viewer is given the line's list object itself, not a copy. A btCurrDevID of 0 is
            // the default when no device is passed.
            List<Form> ListUpgrade = new List<Form>();
            if (_isAutoLinePlus)
            {
                ListUpgrade = _autoLinePlus._listUpgrade;
            }
            else
            {
                ListUpgrade = _autoLine.ListUpgrade;
            }

            var vs = new ViewUpdateList
            {
                CurrDevID = btCurrDevID,
                ListUpdate = ListUpgrade
            };
            vs.ShowDialog();
        }

        /// <summary>
        /// 双击单元格时，判断并触发ViewUpgrade或SelectedDev
        /// </summary>
        /// <param name="e"></param>
        private void ViewUpgradeWhenDoubleClice(DataGridViewCellEventArgs e)
        {
            int iSeletID = 0;
            // Here the list is copied with AddRange, so the search below runs over a snapshot.
            List<Form> ListUpgrade = new List<Form>();
            if (_isAutoLinePlus)
            {
                ListUpgrade.AddRange(_autoLinePlus._listUpgrade);
                // In AutoLinePlus mode the row maps to a device through DFPMore's lookup by grid
                // row index.
                iSeletID = DFPMore.GetFixDeviceMappingByDataGrid_nIndex(e.RowIndex).DevID;
            }
            else
            {
                ListUpgrade.AddRange(_autoLine.ListUpgrade);
                int iFixIndex = RowIndexToFixIndex(e.RowIndex);
                if (_autoLine.Config.OneZwjSomeFix)
                {
                    // Converts the fixture index to a 1-based device. With FixCountEachDev 3,
                    // fixture index 5 gives 5 / 3 + 1 = 2.
                    iSeletID = iFixIndex / _autoLine.Config.FixCountEachDev + 1;
                }
                else
                {
                    // Without shared fixtures, each row is taken as one device.
                    iSeletID = e.RowIndex + 1;
                }
            }

            #region 判断升级任务列表中是否有设备号中含有iSelectID
            bool isneedeview = false;

            // Both task kinds are checked because the list holds Forms of either type. The search
            // stops at the first task that names the device.
            foreach (Form upd in ListUpgrade)
            {
                if (upd is Upgrade.ZwjUpdateAll)
                {
                    foreach (Device dev in ((Upgrade.ZwjUpdateAll)upd).ListUpgradeZwj)
                    {
                        if (dev.DevID == iSeletID)
                        {
                            isneedeview = true;
                        }
                    }
                }
                else if (upd is Upgrade.XwjUpdateAll)
                {
                    foreach (var dev in (upd as Upgrade.XwjUpdateAll).SelectedDevIDs)
                    {
                        if (dev == iSeletID)
                        {
                            isneedeview = true;
                        }
                    }
                }
                if (isneedeview)
                {
                    break;
                }
            }
            #endregion

            if (isneedeview)
            {
                Rectangle columnRect = this.dataGridViewFixtureStatus.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // The icon hot zone is the leftmost 16 pixels of the clicked cell, at full cell
                // height.
                Rectangle iconRect = new Rectangle(columnRect.X, columnRect.Y, 16, columnRect.Height);

                Point p = Control.MousePosition;
                // The mouse position is read at handling time and converted to grid client
                // coordinates to compare with the cell rectangle.
                Point localPoint = dataGridViewFixtureStatus.PointToClient(p);
                if (iconRect.Contains(localPoint))
                {
                    // A hit on the icon opens the viewer filtered to this device; a click
                    // elsewhere in the cell selects the device instead.
                    this.ViewUpgrade((byte)iSeletID);
                }
                else
                {
                    SelectedDev(this, new MiniCellEvent(iSeletID));
                }
            }
            else
            {
                SelectedDev(this, new MiniCellEvent(iSeletID));
            }
        }

        /// <summary>
        /// 在任务列表中画出夹具和设备的升级状态
        /// </summary>
        /// <param name="e"></param>
        private void DrawUpgradeImage(DataGridViewRowPostPaintEventArgs e)
        {
            if (_autoLine == null && _autoLinePlus == null) return;

            int sleID = 0;
            List<Form> zwj = new List<Form>();
            if (_isAutoLinePlus)
            {
                zwj = _autoLinePlus._listUpgrade;
                // AutoLinePlus rows resolve their device through the same DFPMore lookup used for
                // double-clicks.
                sleID = DFPMore.GetFixDeviceMappingByDataGrid_nIndex(e.RowIndex).DevID;
            }
            else
            {
                zwj = _autoLine.ListUpgrade;
                sleID = e.RowIndex + 1;

                if (_autoLine.Config.OneZwjSomeFix)
                {
                    // Offsets the row by the fixtures of devices before StartDevID. For example,
                    // row 4 with StartDevID 2 and FixCountEachDev 3 gives 4 + 3 = 7, and 7 / 3 + 1
                    // = device 3.
                    int FixIndex = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
                    // Rows past the known fixture statuses draw nothing.
                    if (FixIndex >= _autoLine.ListFixStatus.Count) return;
                    sleID = (byte)(FixIndex / _autoLine.Config.FixCountEachDev + 1);
                }
            }

            // Flags accumulate over every task that names this device, so a device with several
            // tasks can set several flags.
            bool upgradezwjall = false, upgradezwjXwj = false, upgradezwjFailed = false
                , upgradezwjFinish = false;

            foreach (Form upd in zwj)
            {
                if (upd is Upgrade.ZwjUpdateAll)
                {
                    ZwjUpdateAll zwjallupd = (Upgrade.ZwjUpdateAll)upd;

                    foreach (Device dev in zwjallupd.ListUpgradeZwj)
                    {
                        if (dev.DevID == sleID)
                        {
                            //全部
                            if (zwjallupd.Upgrade.Typee == Upgrade.ZwjUpgrade.Type.全部)
                            {
                                upgradezwjall = true;
                            }
                            //升Xwj
                            else if (zwjallupd.Upgrade.Typee == Upgrade.ZwjUpgrade.Type.升XWJ)
                            {
                                upgradezwjXwj = true;
                            }
                            //单片机验证
                            else if (zwjallupd.Upgrade.Typee == Upgrade.ZwjUpgrade.Type.单片机验证)
                            {
                                upgradezwjFinish = true;
                            }

                            if (zwjallupd.Upgrade.IsFailed)
                            {
                                upgradezwjFailed = true;
                            }
                        }
                    }
                }
                else if (upd is Upgrade.XwjUpdateAll)
                {
                    Upgrade.XwjUpdateAll xwjupd = (Upgrade.XwjUpdateAll)upd;
                    foreach (ushort dev in xwjupd.SelectedDevIDs)
                    {
                        if (dev == sleID)
                        {
                            //全部
                            if (xwjupd.Upgrade.Typee == Upgrade.XwjUpdate.Type.全部)
                            {
                                upgradezwjall = true;
                            }
                            //升Xwj
                            else if (xwjupd.Upgrade.Typee == Upgrade.XwjUpdate.Type.升XWJ)
                            {
                                upgradezwjXwj = true;
                            }
                            //单片机验证
                            else if (xwjupd.Upgrade.Typee == Upgrade.XwjUpdate.Type.单片机验证)
                            {
                                upgradezwjFinish = true;
                            }
                            if (xwjupd.Upgrade.IsFailed)
                            {
                                upgradezwjFailed = true;
                            }
                        }
                    }
                }
            }

            Image image = null;
            // Priority is 升XWJ first, then 全部, then failure, then 单片机验证. A failed task shows the
            // failure icon only when no 升XWJ or 全部 task also names the device.
            if (upgradezwjXwj)
            {
                image = this.imageList1.Images["upgread"];
            }
            else if (upgradezwjall)
            {
                image = this.imageList1.Images["reserve"];
            }
            else if (upgradezwjFailed)
            {
                image = this.imageList1.Images["failed"];
            }
            else if (upgradezwjFinish)
            {
                image = this.imageList1.Images["finish"];
            }

            // The icon goes in the fixture-barcode column; with no flag set, the image stays null
            // and nothing is drawn.
            PlcStatusTypeImage(e, image, PlcStatus.type.FixtureBarCode);
        }


        /// <summary>
        /// 根据列的类型type来，画阿
        /// </summary>
        /// <param name="e"></param>
        private void PlcStatusTypeImage(DataGridViewRowPostPaintEventArgs e, Image image, PlcStatus.type t)
        {
            if (image == null) return;

            //根据类型查找相应的列
            FixDataGridViewCol findcol = null;
            int irow = -1;
            // Uses the first column whose ColType matches. irow holds that column's index, and no
            // match returns without drawing.
            foreach (var col in this.dataGridViewFixtureStatus.Columns)
            {
                if (col is FixDataGridViewCol && (col as FixDataGridViewCol).ColType == t)
                {
                    findcol = col as FixDataGridViewCol;
                    irow = (col as DataGridViewColumn).Index;
                    break;
                }
            }

            if (irow < 0) return;

            //找到类型对应的列的坐标
            int x = e.RowBounds.X + 2 + this.dataGridViewFixtureStatus.RowHeadersWidth;
            // x adds the widths of every column before the target to a start just after the row
            // header plus a 2-pixel inset. For example, header 40, preceding columns 60 and 80,
            // and RowBounds.X 0 give x = 182. Without merging, y is the row's middle minus 8.
            for (int i = 0; i < irow; i++)
            {
                x = x + this.dataGridViewFixtureStatus.Columns[i].Width;
            }
            //单格y坐标,默认是画在行的中间
            int y = e.RowBounds.Y + (e.RowBounds.Height) / 2 - 8;

            //如果要画的列被强制合并了，则根据情况画，可以画第一行，也可以画最后一行，还可以画中间行。
            //如果是多行多列，则这里应该取多列里的任何一列判断，
            if (this.dataGridViewFixtureStatus.MergeColumnNames.Contains(findcol.Name))
            {
                if (this.dataGridViewFixtureStatus.IsMargeRowCountPlus)
                {
                    Tuple<int, int> ownDisplayRowCount = new Tuple<int, int>(1, 1);
                    // GetGridMergeRule supplies a pair used here as (visible rows in the merged
                    // block, this row's 1-based position in it). A false result skips drawing.
                    if (!this.GetGridMergeRule(e.RowIndex, ref ownDisplayRowCount)) return;

                    int currentVisibleMargeRowCount = ownDisplayRowCount.Item1;
                    if (currentVisibleMargeRowCount > 1)
                    {
                        int mergerowframe = ownDisplayRowCount.Item2;
                        int one_row_hight = e.RowBounds.Height;
                        // Moves back to the block's top, then down half its visible height. With
                        // row height 20, position 2, 3 visible rows and RowBounds.Y 100, y = 100 −
                        // 20 + 30 − 8 = 102. A single visible row keeps the default y.
                        y = e.RowBounds.Y - one_row_hight * (mergerowframe - 1) + one_row_hight * currentVisibleMargeRowCount / 2 - 8;
                    }
                }
                else
                {
                    // Fixed-size groups start at multiples of MargeRowCount. For example,
                    // MargeRowCount 3 and row 4 give offset 1 and a group of rows 3 to 5.
                    int ksyu = (e.RowIndex) % dataGridViewFixtureStatus.MargeRowCount;//如果为零则是换行了，否则未换额
                    int currentVisibleMargeRowCount = 0;
                    for (int i = 0; i < dataGridViewFixtureStatus.MargeRowCount; i++)
                    {
                        // Hidden rows are excluded so that the icon centres on the visible part of
                        // the group.
                        if (dataGridViewFixtureStatus.Rows[e.RowIndex - ksyu + i].Visible)//统计合并行中可见的行
                        {
                            currentVisibleMargeRowCount++;
                        }
                    }

                    int one_row_hight = e.RowBounds.Height;
                    // With offset 1, three visible rows of height 20 and RowBounds.Y 100, y = 100
                    // − 20 + 30 − 8 = 102, the middle of the group.
                    y = e.RowBounds.Y - one_row_hight * ksyu + one_row_hight * currentVisibleMargeRowCount / 2 - 8;
                }
            }

            //被滚动的实践进行屏蔽
            if (y <= this.dataGridViewFixtureStatus.ColumnHeadersHeight)
            {
                // Icons whose computed top falls within the column-header band are skipped, so a
                // scrolled merged block does not paint over the header.
                return;
            }

            Rectangle rec = new Rectangle(x, y, 14, 14);

            // Draws the whole source image scaled into a 14 × 14 box at the computed point.
            e.Graphics.DrawImage(image, rec, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 在对应的设备上画出锁
        /// </summary>
        /// <param name="e"></param>
        private void DrawPlaceLockImage(DataGridViewRowPostPaintEventArgs e)
        {
            // Any exception is logged instead of leaving the paint handler.
            try
            {
                if (_autoLine == null && _autoLinePlus == null) return;

                // Lock icons are drawn only in AutoLine mode; AutoLinePlus rows get none.
                if (!_isAutoLinePlus)
                {
                    int fixindex = RowIndexToFixIndex(e.RowIndex);
                    if (fixindex >= this.ListFixStatus.Count) return;

                    // Any lock status other than None draws the storageLock icon in the
                    // storage-lock column.
                    if (this.ListFixStatus[fixindex].StorageLockStatus != AutoLine.AutoLine.eLockStatus.None)
                    {
                        Image image = null;
                        image = this.imageList1.Images["storageLock"];

                        PlcStatusTypeImage(e, image, PlcStatus.type.StorageLockStatu);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("DrawPlaceLockImage()" + ex.ToString());
            }
        }

    }
}
