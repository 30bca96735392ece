/*
 * Fills in the display values and cell styles of a virtual-mode fixture grid when the line runs
 * with the OneZwjSomeFix setting. The value-needed handler splits rows into regular fixture rows,
 * from zero up to TotalFixCount, and cool-press rows after them. It finds the PLC status to read,
 * then passes the cell to one helper per column type. Most helpers read one bit or value and pick
 * a text plus a normal or warning style. They then replace that style with the offline style when
 * the row is not online. Helpers treat nCoolID above zero as a cool row and anything else as a
 * fixture row.
 */
using System.Windows.Forms;
using Common;
using Common.Resource;
using AutoLine;
using BTSDALib;
using CommonCtrl;
using CommonCtrlEx;

namespace BTS.MiniCell352
{
    public partial class MiniCell : System.Windows.Forms.Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Fills e.Value for one cell, and through the helpers its style. With TotalFixCount 16 and
        /// CoolFixCount 2, rows 0-15 are fixtures, rows 16-17 are cool stations, and row 18 or
        /// later returns with nothing set.
        /// </summary>
        private void dataGridViewFixtureView_PIEF_2_6_MESValueNeeded(System.Windows.Forms.DataGridViewCell cell, FixDataGridViewCol col, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Without the OneZwjSomeFix setting this handler sets nothing, so e.Value stays as the
            // grid supplied it.
            if(!_autoLine.Config.OneZwjSomeFix) return;
            if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount) return;


            if (e.RowIndex < _autoLine.Config.TotalFixCount)
            {
                // The row index is also the index into ListFixStatus, so that list must hold at
                // least TotalFixCount entries in row order.
                AutoLine.FixtureStatus fix = ListFixStatus[e.RowIndex];
                Common.Device dev = null;
                Common.Device.PlcStatus plc = null;
                // Each device owns FixCountEachDev consecutive rows, so the one-based device ID is
                // row / FixCountEachDev + 1. With 8 per device, row 9 gives 9 / 8 + 1 = 2. The
                // byte cast keeps only the low eight bits, and a FixCountEachDev of zero throws
                // DivideByZeroException.
                ushort devID = (byte)(e.RowIndex / _autoLine.Config.FixCountEachDev + 1);
                // The device is looked up only while the client is connected. Otherwise dev and
                // plc stay null, and the helpers that need plc leave the value unset and keep the
                // offline style.
                if (this.Client != null && this.Client.Connected)
                    dev = this.Client.LookForDev(DeviceType, devID);
                if (dev != null)
                    plc = dev.PlcStatuss;

                // Fixture rows pass their FixtureStatus and nCoolID 0, so every helper takes its
                // fixture path. Column types not listed reach default and leave e.Value unset.
                switch (col.ColType)
                {
                    // The ID column shows the owning device's ID, not the fixture's.
                    case PlcStatus.type.ID: e.Value = devID; break;             //设备ID
                    // The Number column shows the one-based row position.
                    case PlcStatus.type.Number: e.Value = (e.RowIndex + 1); break;                   //夹具名称
                    case PlcStatus.type.ConnectSatatus: OnConnectStatus(cell, e); break;
                    case PlcStatus.type.LineMode: OnPIEF_2_6_MESLineMode(plc, cell, fix, e, 0); break;   //工装状态
                    case PlcStatus.type.LineStatus: OnPIEF_2_6_MESLineStatus(plc, cell, fix, e, 0); break;                 //进度状态
                    case PlcStatus.type.OpenOrClose: OnPIEF_2_6_MESOpenOrClose(plc, cell, fix, e,0); break;               //夹具开关
                    case PlcStatus.type.HaveMaterial: OnPIEF_2_6_MESHaveMaterial(plc, cell, fix, e,0); break;             //夹具有料
                    case PlcStatus.type.Req: OnPIEF_2_6_MESReq(plc, cell, fix, e,0); break;                               //夹具请求
                    case PlcStatus.type.Move1: OnPIEF_2_6_MESMove1(plc, cell, fix, e,0); break;                           //请求入位
                    case PlcStatus.type.Move2: OnPIEF_2_6_MESMove2(plc, cell, fix, e,0); break;                           //请求出位
                    case PlcStatus.type.FormStatus: OnPIEF_2_6_MESFormStatus(plc, cell, fix, e,0); break;                 ////夹具化成状态
                    case PlcStatus.type.BarcodeComeFrom: OnPIEF_2_6_MESBarcodeComeFrom(plc, cell, fix, e,0); break;       //化成时判断：来自前几位     
                    case PlcStatus.type.FormOrCap: OnPIEF_2_6_MESFormOrCap(plc, cell, fix, e,0); break;                   //夹具化成容量
                    case PlcStatus.type.PreFinish: OnPIEF112CoolSource(plc, cell, fix, e,0); break;                      //预完成
                    case PlcStatus.type.TestPress6_1: On6_1TestPress(plc, cell, fix, e,0); break;                        //测试气压
                    case PlcStatus.type.Press6_1Stop: On6_1Finish(plc, cell, fix, e,0); break;                    //是否完成
                    case PlcStatus.type.Press6_1Check: On6_1Press(plc, cell, fix, e,0); break;                           //负压检测
                    case PlcStatus.type.PreChl5VErr: OnPIEF_2_6_MES5VErr(plc, cell, fix, e, 0); break;

                    case PlcStatus.type.PressErr: OnPIEF_2_6_MESPressErr(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.PerFinish: On6_1PerFinish(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.AutoMode: OnPIEF_2_6_MESAuto(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.Shield: OnPIEF_2_6_MESShield(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.EmerStop: OnPIEF_2_6_MESEmeStop(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.BarcodeBind: OnPIEF_2_6_MESBarcodeBind(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.TempHeatStop: OnPIEF_2_6_MESTempHeatStop(plc, cell, fix, e, 0); break;             //恒温箱报警显示
                    case PlcStatus.type.Req1: OnPIEF_2_6_MESReq1(plc, cell, fix, e, 0); break;
                    // Req2 uses the same helper as Req, so both columns show the Req bit.
                    case PlcStatus.type.Req2: OnPIEF_2_6_MESReq(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.Polarity: OnPIEF_2_6_MESPolarity(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.CheckStart: OnPIEF_2_6_MESCheckStart(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.CheckRuning: OnPIEF_2_6_MESCheckRuning(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.CheckResult: OnPIEF_2_6_MESCheckResult(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.ReqPause: OnPIEF_2_6_MESReqPause(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.BindFinish: OnPIEF_2_6_MESBindFinish(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.PauseFinish: OnPIEF_2_6_MESPauseFinish(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.PolarityErr: OnPIEF_2_6_MESPolarityErr(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.OnOffTest: OnPIEF_2_6_MESOnOffTest(plc, cell, fix, e, 0); break;
                    case PlcStatus.type.AirPress: OnPIEF_2_6_MESAirPress(plc, cell, fix, e,0); break;
                    default: break;
                }
            }
            else
            {
                // Cool rows have no FixtureStatus and no owning device. plc comes from the first
                // device, searched in ID order from 1 to TotalDevCount, that is found and online.
                // If none is online, plc stays null.
                Common.Device dev = null;
                Common.Device.PlcStatus plc = null;
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {
                    dev = _autoLine.Client.LookForDev(this.DeviceType, (ushort)(byte)(i + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        plc = dev.PlcStatuss;
                        break;
                    }
                }

                // The cool index is one-based. With TotalFixCount 16, row 16 gives 16 - 16 + 1 = 1
                // and row 17 gives 2.
                int nFixID = e.RowIndex - _autoLine.Config.TotalFixCount + 1;

                // Cool rows pass fix as null. Columns such as LineMode, OpenOrClose and Move1 get
                // nFixID, so their helpers take the cool path. 5VErr, PressErr, PerFinish,
                // AutoMode, CheckResult, TempHeatStop, Polarity, CheckStart and CheckRuning get 0
                // instead.
                switch (col.ColType)
                {
                    // The name is the ColdPress resource text followed by the cool index, so cool
                    // index 2 appends "2".
                    case PlcStatus.type.Number: e.Value = (Common.Resource.Resource.ColdPress + nFixID.ToString()); break;         //夹具名称
                    // Cool rows belong to no single device, so the ID column is blank.
                    case PlcStatus.type.ID: e.Value = ""; break;             //设备ID
                    // The connection status is judged from the plc chosen above, which may be
                    // null.
                    case PlcStatus.type.ConnectSatatus: OnCoolPLC112ConnectStatus(plc, cell, e); break;
                    case PlcStatus.type.LineMode: OnPIEF_2_6_MESLineMode(plc, cell, null, e, nFixID); break;             //工装状态
                    case PlcStatus.type.LineStatus: OnPIEF_2_6_MESLineStatus(plc, cell, null, e, nFixID); break;           //进度状态
                    case PlcStatus.type.OpenOrClose: OnPIEF_2_6_MESOpenOrClose(plc, cell, null, e, nFixID); break;         //夹具开关
                    case PlcStatus.type.HaveMaterial: OnPIEF_2_6_MESHaveMaterial(plc, cell, null, e, nFixID); break;//夹具有料
                    case PlcStatus.type.Req: OnPIEF_2_6_MESReq(plc, cell, null, e, nFixID); break;                         //夹具请求
                    case PlcStatus.type.Move1: OnPIEF_2_6_MESMove1(plc, cell, null, e, nFixID); break;                     //请求入位
                    case PlcStatus.type.Move2: OnPIEF_2_6_MESMove2(plc, cell, null, e, nFixID); break;                     //请求出位
                    case PlcStatus.type.FormStatus: OnPIEF_2_6_MESFormStatus(plc, cell, null, e, nFixID); break;           //夹具化成状态
                    case PlcStatus.type.BarcodeComeFrom: OnPIEF_2_6_MESBarcodeComeFrom(plc, cell, null, e, nFixID); break; //化成时判断：来自前几位
                    case PlcStatus.type.Shield: OnPIEF_2_6_MESShield(plc, cell, null, e, nFixID); break;
                    case PlcStatus.type.FormOrCap: OnPIEF_2_6_MESFormOrCap(plc, cell, null, e, nFixID); break;             //夹具化成容量
                    case PlcStatus.type.PreFinish: OnPIEF112CoolSource(plc, cell, null, e, nFixID); break;                 //预完成
                    case PlcStatus.type.TestPress6_1: On6_1TestPress(plc, cell, null, e, nFixID); break;				    //测试气压
                    case PlcStatus.type.Press6_1Stop: On6_1Finish(plc, cell, null, e, nFixID); break;                //是否完成
                    case PlcStatus.type.Press6_1Check: On6_1Press(plc, cell, null, e, nFixID); break;			        //负压检测
                    case PlcStatus.type.PreChl5VErr: OnPIEF_2_6_MES5VErr(plc, cell, null, e, 0); break;
                    case PlcStatus.type.PressErr: OnPIEF_2_6_MESPressErr(plc, cell, null, e, 0); break;
                    case PlcStatus.type.PerFinish: On6_1PerFinish(plc, cell, null, e, 0); break;
                    case PlcStatus.type.AutoMode: OnPIEF_2_6_MESAuto(plc, cell, null, e, 0); break;
                    case PlcStatus.type.CheckResult: OnPIEF_2_6_MESCheckResult(plc, cell, null, e, 0); break;
                    case PlcStatus.type.Req1: OnPIEF_2_6_MESReq1(plc, cell, null, e, nFixID); break;
                    case PlcStatus.type.Req2: OnPIEF_2_6_MESReq(plc, cell, null, e, nFixID); break;
                    case PlcStatus.type.TempHeatStop: OnPIEF_2_6_MESTempHeatStop(plc, cell, null, e, 0); break;
                    case PlcStatus.type.Polarity: OnPIEF_2_6_MESPolarity(plc, cell, null, e, 0); break;
                    case PlcStatus.type.CheckStart: OnPIEF_2_6_MESCheckStart(plc, cell, null, e, 0); break;
                    case PlcStatus.type.CheckRuning: OnPIEF_2_6_MESCheckRuning(plc, cell, null, e, 0); break;
                    default: break;
                }
            }
        }

        #region 数据处理辅助函数

        /// <summary>
        /// Turns a grid-wide fixture index into the slot index used with a device's PLC status.
        /// With no plc the index comes back unchanged.
        /// </summary>
        private int GetFixinDev(int nFixID, Common.Device.PlcStatus plc = null)
        {
            if (plc == null) return nFixID;
            // In PIEOneZwj start mode each device numbers its fixtures from zero, so with 8 per
            // device index 10 maps to 10 % 8 = 2. Every other mode keeps the grid-wide index.
            if(_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.PIEOneZwj)
                return nFixID % _autoLine.Config.FixCountEachDev;
            return nFixID;
        }

        /// <summary>
        /// Decides whether a row is drawn online. A missing or disconnected client makes every row
        /// offline. Fixture rows defer to _autoLine.IsFixOnLine with the row index.
        /// </summary>
        private bool IsPIEF_2_6_MESFixOnLine(int nFixIndex, int nCoolID)
        {
            if (this.Client == null || !this.Client.Connected) return false;//连接状态
            // A cool row is judged only by the first device found online. Later devices are never
            // checked, even if the first has the wrong PLC type.
            if (nCoolID > 0)
            {
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {
                    Common.Device dev = this.Client.LookForDev(this.DeviceType, (ushort)(byte)(i + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        // That device must be one of six PLC types: EngSysG, EngSysY, EngSysW,
                        // EngSysWW, OneG or OneY. Any other type makes the cool row offline;
                        // otherwise the PLC status's own IsOnline decides.
                        if (dev.PlcTypee != Common.Device.PlcType.EngSysG &&
                            dev.PlcTypee != Common.Device.PlcType.EngSysY &&
                            dev.PlcTypee != Common.Device.PlcType.EngSysW && dev.PlcTypee != Common.Device.PlcType.EngSysWW &&
                            dev.PlcTypee != Common.Device.PlcType.OneG && dev.PlcTypee != Common.Device.PlcType.OneY)
                            return false;
                        return dev.PlcStatuss.IsOnline();
                    }
                }
                // If no device is online at all, the cool row also counts as offline.
                return false;
            }
            return _autoLine.IsFixOnLine(nFixIndex);
        }

        /// <summary>
        /// Shows the fixture's mode text, in warning style whenever the mode is not RUNNING. Cool
        /// rows show "--". fix is read only on the fixture path, so cool rows may pass null.
        /// </summary>
        private void OnPIEF_2_6_MESLineMode(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // The style starts normal because the value comes from FixtureStatus, not plc, so a
            // null plc does not blank the cell. The offline check at the end still overrides it.
            System.Windows.Forms.DataGridViewCellStyle style = _styleNormal;
            if (nCoolID > 0)
            {
                e.Value = "--";
            }
            else
            {
                if (fix.Modee != AutoLine.FixtureStatus.Mode.RUNNING) style = _styleWarning;	//非生产状态
                if (nCoolID > 0)
                    e.Value = "--";
                else
                    e.Value = AutoLine.FixtureStatus.Text(fix.Modee);
            }
            //状态处理
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Shows the progress text followed by GetUpgradeTip. WAITING is checked first, so a
        /// waiting fixture gets warning style and no tooltip even if Errorr is set.
        /// </summary>
        private void OnPIEF_2_6_MESLineStatus(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleNormal;
            string sErrorTip = string.Empty;
            if (nCoolID > 0)
            {
                e.Value = "--";
            }
            else
            {
                string strTemp = (AutoLine.FixtureStatus.Text(fix.Progres));
                strTemp += GetUpgradeTip(fix);
                e.Value = strTemp;
                // Progress and error text come from FixtureStatus, so this column also fills when
                // plc is null.
                if (fix.Progres == AutoLine.FixtureStatus.Status.WAITING)  //等待进度
                {
                    style = _styleWarning;
                }
                else if (!string.IsNullOrWhiteSpace(fix.Errorr) && nCoolID <= 0)
                {
                    // A non-blank error gives warning style and becomes the cell's tooltip.
                    style = _styleWarning;
                    sErrorTip = fix.Errorr;
                }
            }

            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            // The tooltip is written on every call, so it goes back to empty once the error clears
            // or the fixture is waiting.
            cell.ToolTipText = sErrorTip;
            cell.Style = style;
        }
        private void OnPIEF_2_6_MESOpenOrClose(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // The style starts offline, so a null plc leaves the cell offline with e.Value unset.
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Cool stations take PLC slots after all regular fixtures. With TotalFixCount 16,
                // cool index 1 reads slot 16 + 1 - 1 = 16 and cool index 2 reads slot 17.
                int nInDev = _autoLine.Config.TotalFixCount + nCoolID - 1;
                // Fixture rows replace the cool slot with the device-local index from GetFixinDev.
                if (nCoolID <= 0)
                {
                    nInDev = GetFixinDev(e.RowIndex, plc);
                }
                // A set Close_Open bit shows as clamped in normal style. A clear bit shows as
                // released in warning style.
                if (plc.GetPlcStatus(Common.Device.PlcStatus.type.Close_Open, nInDev))	//0:夹紧 1:松开
                {
                    e.Value = Common.Resource.Resource.Clamp; //夹紧
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.FRelease; //松开
                    style = _styleWarning;
                }
            }

            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnPIEF_2_6_MESHaveMaterial(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nInDev = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    nInDev = GetFixinDev(e.RowIndex, plc);
                }
                // Same slot addressing as OpenOrClose on the Stream bit. A set bit shows Materials
                // in normal style; a clear bit shows NoMaterial as a warning.
                if (plc.GetPlcStatus(Common.Device.PlcStatus.type.Stream, nInDev))	//0:有料 1:没料
                {
                    e.Value = (Common.Resource.Resource.Materials);
                    style = _styleNormal;
                }
                else
                {
                    e.Value = (Common.Resource.Resource.NoMaterial);
                    style = _styleWarning;
                }
            }

            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Cool rows show "--" in normal style, which the offline check can still override. Fixture
        /// rows read the Req bit at the device-local index, and a pending request is the warning
        /// case.
        /// </summary>
        private void OnPIEF_2_6_MESReq(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                    style = _styleNormal;
                }
                else
                {
                    if (plc.GetPlcStatus(Common.Device.PlcStatus.type.Req, GetFixinDev(e.RowIndex, plc)))	//0:未请求 1:有请求
                    {
                        e.Value = (Common.Resource.Resource.HaveRequest);
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = (Common.Resource.Resource.NoRequest);
                        style = _styleNormal;
                    }
                }
            }

            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Works like OnPIEF_2_6_MESReq but reads the request through plc.GetReq1.
        /// </summary>
        private void OnPIEF_2_6_MESReq1(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                    style = _styleNormal;
                }
                else
                {
                    if (plc.GetReq1(GetFixinDev(e.RowIndex, plc)))	//0:未请求 1:有请求
                    {
                        e.Value = (Common.Resource.Resource.HaveRequest);
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = (Common.Resource.Resource.NoRequest);
                        style = _styleNormal;
                    }
                }
            }

            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Uses the OpenOrClose slot addressing, so cool rows read a real Move1 bit here instead of
        /// "--". A set bit shows HaveRequest as a warning.
        /// </summary>
        private void OnPIEF_2_6_MESMove1(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nInDev = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    nInDev = GetFixinDev(e.RowIndex, plc);
                }
                if (plc.GetPlcStatus(Common.Device.PlcStatus.type.Move1, nInDev))
                {
                    e.Value = (Common.Resource.Resource.HaveRequest);
                    style = _styleWarning;

                }
                else
                {
                    e.Value = (Common.Resource.Resource.NoRequest);
                    style = _styleNormal;
                }
            }

            //状态处理
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Works like Move1, on the Move2 bit and with the same cool-slot addressing.
        /// </summary>
        private void OnPIEF_2_6_MESMove2(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nInDev = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    nInDev = GetFixinDev(e.RowIndex, plc);
                }
                if (plc.GetPlcStatus(Common.Device.PlcStatus.type.Move2, nInDev))
                {
                    e.Value = (Common.Resource.Resource.HaveRequest);
                    style = _styleWarning;
                }
                else
                {
                    e.Value = (Common.Resource.Resource.NoRequest);
                    style = _styleNormal;
                }
            }

            //状态处理
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the fixture is busy or finished. The CapStop bit alone decides: set means
        /// busy with warning style, clear means finish with normal style. The branches only choose
        /// whether busy reads as capacity or formation.
        /// </summary>
        private void OnPIEF_2_6_MESFormStatus(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                    style = _styleNormal;
                }
                else
                {
                    // With IsFixFormOrCap set, the fixture's type comes from DicFixFormOrCap keyed
                    // by FixtureID. Otherwise plc.GetIcOrAg decides, and true means capacity.
                    if (_autoLine.Config.IsFixFormOrCap)
                    {
                        if (_autoLine.Config.DicFixFormOrCap[fix.FixtureID] == AutoLine.AutoLine.FORM_TYPE.CapType)
                        {
                            if (plc.GetPlcStatus(Common.Device.PlcStatus.type.CapStop, GetFixinDev(e.RowIndex, plc))) //0:未化成 1:化成中
                            {
                                e.Value = (Common.Resource.Resource.BeingCap);
                                style = _styleWarning;
                            }
                            else
                            {
                                e.Value = (Common.Resource.Resource.finish);
                                style = _styleNormal;
                            }
                        }
                        else
                        {
                            if (plc.GetPlcStatus(Common.Device.PlcStatus.type.CapStop, GetFixinDev(e.RowIndex, plc))) //0:未化成 1:化成中
                            {
                                e.Value = (Common.Resource.Resource.BeingFormation);
                                style = _styleWarning;
                            }
                            else
                            {
                                e.Value = (Common.Resource.Resource.finish);
                                style = _styleNormal;
                            }
                        }

                    }
                    else
                    {
                        // Here the capacity-or-formation choice is read live from the PLC slot,
                        // not from configuration.
                        if (plc.GetIcOrAg(GetFixinDev(e.RowIndex, plc)))
                        {
                            if (plc.GetPlcStatus(Common.Device.PlcStatus.type.CapStop, GetFixinDev(e.RowIndex, plc))) //0:未化成 1:化成中
                            {
                                e.Value = (Common.Resource.Resource.BeingCap);
                                style = _styleWarning;
                            }
                            else
                            {
                                e.Value = (Common.Resource.Resource.finish);
                                style = _styleNormal;
                            }

                        }
                        else
                        {
                            if (plc.GetPlcStatus(Common.Device.PlcStatus.type.CapStop, GetFixinDev(e.RowIndex, plc))) //0:未化成 1:化成中
                            {
                                e.Value = (Common.Resource.Resource.BeingFormation);
                                style = _styleWarning;
                            }
                            else
                            {
                                e.Value = (Common.Resource.Resource.finish);
                                style = _styleNormal;
                            }
                        }
                    }
                }
            }

            //状态处理
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// The style turns normal as soon as plc exists. Fixture rows show the barcode index of the
        /// slot derived from FixtureID - 1, not from the row index. For example, FixtureID 10 with
        /// 8 per device in PIEOneZwj mode reads slot 9 % 8 = 1.
        /// </summary>
        private void OnPIEF_2_6_MESBarcodeComeFrom(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                style = _styleNormal;
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    //夹具条码信息
                    e.Value = string.Format("{0}", plc.GetBarcodeIndex(GetFixinDev(fix.FixtureID - 1, plc)));
                }
            }

            //状态处理
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Labels the fixture as formation or capacity from the same sources as
        /// OnPIEF_2_6_MESFormStatus. With IsFixFormOrCap, any configured type other than FormType
        /// counts as capacity. Otherwise GetIcOrAg true means capacity.
        /// </summary>
        private void OnPIEF_2_6_MESFormOrCap(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                style = _styleNormal;
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    if (_autoLine.Config.IsFixFormOrCap)
                    {
                        if (_autoLine.Config.DicFixFormOrCap[fix.FixtureID] == AutoLine.AutoLine.FORM_TYPE.FormType)
                            e.Value = (Common.Resource.Resource.formation);
                        else
                            e.Value = (Common.Resource.Resource.cap);
                    }
                    else
                    {
                        if (plc.GetIcOrAg(GetFixinDev(e.RowIndex, plc)))
                            e.Value = (Common.Resource.Resource.cap);
                        else
                            e.Value = (Common.Resource.Resource.formation);
                    }
                }
            }

            //状态处理
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }


        /// <summary>
        /// Reads the pre-finish signal through GetPreFinish, and an active signal is the warning
        /// case. Cool rows show "--" but keep the offline style set at the start, because that
        /// branch assigns no style.
        /// </summary>
        private void OnPIEF_2_6_MESPerFinish(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    if (plc.GetPreFinish(GetFixinDev(e.RowIndex, plc)))	//0:完成信号无效 1:完成信号有效
                    {
                        e.Value = (Common.Resource.Resource.HaveSignal);
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = (Common.Resource.Resource.NoSignal);
                        style = _styleNormal;
                    }
                }
            }

            //状态处理
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Takes the test pressure from _autoLine rather than plc, so a value shows even when plc
        /// is null. The raw reading is divided by 1000.0 before formatting, so 1250 becomes 1.25.
        /// </summary>
        private void OnPIEF_2_6_MESTestPress(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleNormal;
            double fTestPress = 0;
            if (nCoolID > 0)
            {
                // Cool rows use the current cool pressure, which does not depend on the cool
                // index.
                fTestPress = _autoLine.GetCurrCoolPress6_1() / 1000.0;
            }
            else
            {
                // Fixture rows look up the pressure by FixtureID, so fix must not be null on this
                // path.
                fTestPress = _autoLine.GetPress6_1(fix.FixtureID) / 1000.0;
            }
            e.Value = GetDisplayPressStr(fTestPress);

            //状态处理
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Shows Abnormal as a warning when GetPreChl5VErr is set for the device-local slot, and
        /// Normal otherwise. Cool rows show "--" and keep the offline starting style.
        /// </summary>
        private void OnPIEF_2_6_MES5VErr(Common.Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            System.Windows.Forms.DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    if (plc.GetPreChl5VErr(GetFixinDev(e.RowIndex, plc)))
                    {
                        e.Value = Common.Resource.Resource.Abnormal;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.Normal;
                        style = _styleNormal;
                    }
                }
            }

            //状态处理
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID)) style = _styleOffline;
            // The online state for this column comes from Is6_1FixOnLine rather than
            // IsPIEF_2_6_MESFixOnLine.
            cell.Style = style;
        }

        #endregion
    }
}
