/*
 * Supplies cell text and styles for the MiniCell form's virtual-mode grids from PLC and channel
 * status. A family of per-column handlers each reads one entry of a Plc10PPM's ListCoolStatus and
 * turns one status bit or measured value into display text from the shared resources. Each handler
 * then picks a normal or warning style, and switches to the offline style whenever
 * Is10PPMCoolFixOnLine reports the fixture unreachable. Two dispatchers serve the 6_1 layout: one
 * fills the floor-temperature grid by unpacking four 16-bit fields from an auxiliary channel's
 * capacity word, and the other routes each fixture-view cell by column type to the On6_1 handlers,
 * treating rows past the regular fixtures as cold-press rows. Both dispatchers do nothing unless
 * the OneZwjSomeFix configuration flag is set.
 */
using System;
using System.Windows.Forms;
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
using Common;
using static Common.AutoLinePlusConfig;
using Plc10PPM = Common.Device.Plc10PPM;
using System.Collections.Generic;

namespace BTS.MiniCell352
{
	/// <summary>
	/// MiniCell 控件
	/// </summary>
	public partial class MiniCell:System.Windows.Forms.Form,ILogInfo
	{
        #region Refresh Cool
        //冷压有料
        private void On10PPMCoolHaveMaterial(Plc10PPM plc,DataGridViewCell cell,int nCoolFixIndex,DataGridViewCellValueEventArgs e)
        {
            // Guard used by every handler below: with no PLC, or an index at or past the end of
            // ListCoolStatus, the method returns before assigning e.Value or cell.Style, so the
            // cell keeps whatever value and style the grid already had.
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

			// The offline style is only a starting value here; both status branches replace it,
			// and the online check at the end may put it back.
			DataGridViewCellStyle style = _styleOffline;
            //状态刷新  
			if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.HaveMaterial))
			{
				// A set HaveMaterial bit is the normal case, while an empty fixture is styled as a
				// warning.
				e.Value = Common.Resource.Resource.Materials;//有料
				style = _styleNormal;
			}
			else
			{
				e.Value = Common.Resource.Resource.NoMaterial;//无料
				style = _styleWarning;
			} 			

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex) )
			{
				// The online check runs last so it overrides the style chosen from the status bit
				// but leaves the text as computed; an unreachable fixture still shows the text for
				// its last known bit in the offline style.
				style = _styleOffline;
			}
            //设置样式
			cell.Style = style;			
        }

        //冷压请求状态
        private void On10PPMCoolReq(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

			DataGridViewCellStyle style = _styleOffline;
			
            //状态刷新            
			if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.Require))
			{
				// Polarity is the reverse of the material column: an active request is the warning
				// case and no request is normal.
				e.Value = Common.Resource.Resource.HaveRequest;//有请求
				style = _styleWarning;
			}
			else
			{
				e.Value = Common.Resource.Resource.NoRequest;//无请求
				style = _styleNormal;
			}

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
			{
				style = _styleOffline;
			}
            //设置样式
			cell.Style = style;
        }

        //冷压移动1状态状态
        private void On10PPMCoolMove1(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

			DataGridViewCellStyle style = _styleOffline;
            //状态刷新
			if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.Move1))
			{
				// Move1 uses the same transport texts as the Move2 handler further down; only the
				// bit tested differs.
				e.Value = Common.Resource.Resource.HaveTransplan; //有搬运
				style = _styleWarning;
			}
			else
			{
				e.Value = Common.Resource.Resource.NoTransplan; //无搬运
				style = _styleNormal;
			}

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex) )
			{
				style = _styleOffline;
			}
            //设置样式
			cell.Style = style;
        }

        //冷压自动模式状态
        private void On10PPMCoolAuto(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

			DataGridViewCellStyle style = _styleOffline;
            //状态刷新
			if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.Auto))
			{
				// Automatic mode is normal and manual mode is a warning, so a fixture switched to
				// manual stands out.
				e.Value = Common.Resource.Resource.Automatic;//自动
				style = _styleNormal;
			}
			else
			{
				e.Value = Common.Resource.Resource.Manual;//手动
				style = _styleWarning;
			}

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
			{
				style = _styleOffline;
			}
            //设置样式
			cell.Style = style;
        }

        //冷压屏蔽状态
        private void On10PPMCoolShield(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

			DataGridViewCellStyle style = _styleOffline;
            //状态刷新
			if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.Shield))
			{
				// A shielded fixture is flagged as a warning; the unshielded text is paired with
				// the normal style.
				e.Value = Common.Resource.Resource.Shield;//屏蔽
				style = _styleWarning;
			}
			else
			{
				e.Value = Common.Resource.Resource.Unshielded;//正常 
				style = _styleNormal;
			}

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
			{
				style = _styleOffline;
			}
            //设置样式
			cell.Style = style;
        }

        //冷压治具温度超出设定范围状态
        private void On10PPMCoolFixTemp(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = _styleOffline;
            // The status word is read once because both configuration branches below test the same
            // WithinScope bit.
            int status = plc.ListCoolStatus[nCoolFixIndex].Status;
            //状态刷新
            if (!_autoLine.Config.IsTempOutofRangeSet1)//超温时，DO1为1
            {
                if (Plc10PPM.GetPlcStatus(status, Plc10PPM.type.WithinScope))
                {
                    e.Value = Common.Resource.Resource.OutsideScope;//范围外
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.WithinScope;//范围内
                    style = _styleNormal;
                }
            }
            else//超温时，DO1为0
            {
                // Same bit, opposite meaning: here a set bit is taken as within range.
                if (Plc10PPM.GetPlcStatus(status, Plc10PPM.type.WithinScope))
                {
                    e.Value = Common.Resource.Resource.WithinScope;//范围内
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.OutsideScope;//范围外
                    style = _styleWarning;
                }
            }

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            //设置样式
            cell.Style = style;
        }

        //冷压治具状态
        private void On10PPMCoolFormStatus(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = _styleOffline;
            //状态刷新
            if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.FormStatus))
            {
                // A set FormStatus bit means the fixture is still testing, styled as a warning; a
                // clear bit shows finished in normal style.
                e.Value = Common.Resource.Resource.Testing; //测试中
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.finish;//完成
                style = _styleNormal;
            }

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压移动2状态状态
        private void On10PPMCoolMove2(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = _styleOffline;
            //状态刷新
            if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.Move2))
            {
                // Identical text and style mapping to Move1, but reading the Move2 bit.
                e.Value = Common.Resource.Resource.HaveTransplan;//有搬运
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoTransplan; //无搬运
                style = _styleNormal;
            }

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压压入标志状态
        private void On10PPMCoolPress(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = _styleOffline;
            //状态刷新
            if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.PressFlag))
            {
                // A set press flag shows Have in warning style; a clear flag shows Nix in normal
                // style.
                e.Value = Common.Resource.Resource.Have;//有
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.Nix; //无
                style = _styleNormal;
            }

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压完成状态
        private void On10PPMCoolFinish(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = _styleOffline;
            //状态刷新
            if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.CompleteStatus))
            {
                // A set CompleteStatus bit shows the finished text with the warning style, which
                // is the reverse pairing of On10PPMCoolFormStatus, where finished is normal.
                e.Value = Common.Resource.Resource.finish;//完成
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.Unfinished;//未完成
                style = _styleNormal;
            }

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压使能信号
        private void On10PPMCoolAllNG(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = _styleOffline;
            //状态刷新
            if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.Enable))
            {
                // The bit tested here is Plc10PPM.type.Enable; when set the cell shows HaveSignal
                // in warning style.
                e.Value = Common.Resource.Resource.HaveSignal;//有信号
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoSignal;//无信号
                style = _styleNormal;
            }

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压设定压力值
        private void On10PPMCoolSetPress(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // The pressure setpoint is formatted by GetDisplayPressStr, the same formatter used
            // for the live pressure in the next handler.
            double press = plc.ListCoolStatus[nCoolFixIndex].PressSet;
            e.Value = GetDisplayPressStr(press);

            // Numeric columns have no status bit to judge, so they start from the normal style and
            // only the online check can change it.
            DataGridViewCellStyle style = _styleNormal;
            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压压力实时值
        private void On10PPMCoolTestPress(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // Live pressure comes from the Press field of the same status entry, formatted like
            // the setpoint.
            double press = plc.ListCoolStatus[nCoolFixIndex].Press;
            e.Value = GetDisplayPressStr(press);

            DataGridViewCellStyle style = _styleNormal;
            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }
        
        //冷压冒烟信号
        private void On10PPMCoolSmoke(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = _styleOffline;
            //状态刷新
            if(Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status,Plc10PPM.type.SmokeSign))
            {
                // The smoke bit uses the same signal texts as the enable column, with a present
                // signal styled as a warning.
                e.Value = Common.Resource.Resource.HaveSignal;//有信号
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoSignal;//无信号
                style = _styleNormal;
            }

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压目前治具位置
        private void On10PPMCoolLoction(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // Both location outcomes use the normal style; the location bit only selects the text,
            // so this column changes style only through the online check.
            DataGridViewCellStyle style = _styleOffline;
            //状态刷新
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.CurrentFixtureLocation))
            {
                e.Value = Common.Resource.Resource.BeSegment;//前端
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.FroSegment; //后端
                style = _styleNormal;
            }

            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压入管温度实时值
        private void On10PPMCoolTempIn(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // The temperature is converted to the configured display unit by
            // SysUnit.ToDisplayTempStr with its flag set to true, then the unit label for
            // Common.Unit.type.Temp is appended; the floor-temperature grid below calls the same
            // converter with false and appends no unit.
            double tempIn = plc.ListCoolStatus[nCoolFixIndex].TempIn;
            string strTemp = _sysConfig.SysUnit.ToDisplayTempStr(tempIn.ToString(), true);
            strTemp += _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Temp);
            e.Value = strTemp;
            

            DataGridViewCellStyle style = _styleNormal;
            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压出管温度实时值1
        private void On10PPMCoolTempOut1(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // Same conversion and unit suffix as the inlet temperature, applied to the TempOut1
            // field.
            double tempOut = plc.ListCoolStatus[nCoolFixIndex].TempOut1;
            string strTemp = _sysConfig.SysUnit.ToDisplayTempStr(tempOut.ToString(), true);
            strTemp += _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Temp);
            e.Value = strTemp;

            DataGridViewCellStyle style = _styleNormal;
            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压出管温度实时值2
        private void On10PPMCoolTempOut2(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // Same conversion again, for the TempOut2 field.
            double tempOut = plc.ListCoolStatus[nCoolFixIndex].TempOut2;
            string strTemp = _sysConfig.SysUnit.ToDisplayTempStr(tempOut.ToString(), true);
            strTemp += _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Temp);
            e.Value = strTemp;

            DataGridViewCellStyle style = _styleNormal;
            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        //冷压治具来源
        private void On10PPMCoolComeFrom(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // ComeFrom is shown as a raw number after the cast to ushort, with no lookup of a
            // name.
            ushort comeFromID = (ushort)plc.ListCoolStatus[nCoolFixIndex].ComeFrom;
            e.Value = comeFromID;

            DataGridViewCellStyle style = _styleNormal;
            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }
        #endregion

        #region Refresh Plc
        //冷压盘来源状态
        private void On10PPMPutTrayStatus(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // Shows the same ComeFrom number as On10PPMCoolComeFrom, with the same normal/offline
            // styling.
            ushort comeFromID = (ushort)plc.ListCoolStatus[nCoolFixIndex].ComeFrom;
            e.Value = comeFromID;

            DataGridViewCellStyle style = _styleNormal;
            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }
        #endregion

        #region ShowTrayCode
        //冷压codeCB_1
        private void On10PPMShowTrayCode(Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // The text is always the fixed string "--" and is not read from the status entry; the
            // guard above must still pass, and only the style reflects whether the fixture is
            // online.
            e.Value = "--";

            DataGridViewCellStyle style = _styleNormal;
            //在线检测
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            //设置样式
            cell.Style = style;
        }

        #endregion

        #region Check OnLine
        //判断冷却治具是否在线 
        // plc : 连上的冷压PLC
        // nCoolFixIndex  : 治具号(0~15)
        private bool Is10PPMCoolFixOnLine(Plc10PPM plc,int nCoolFixIndex)
        {
            //检测PLC
            bool bOnLine = true;
            // The check is layered: the form's Client connection comes first, then the PLC object,
            // its own IsOnline result, and last the length of ListCoolStatus. Any failing step
            // makes the result false, and the later steps are not evaluated once one has failed.
            if (Client == null || !Client.Connected)
                bOnLine = false;

            if (bOnLine)
            {
                // These steps are inside the connection check so a disconnected client
                // short-circuits everything, including the PLC's own IsOnline call.
                if (plc == null)
                    bOnLine = false;
                else if (!plc.IsOnline())
                    bOnLine = false;
                else if(plc.ListCoolStatus.Count < nCoolFixIndex)
                    bOnLine = false;                
            }


            return bOnLine;
        }
        #endregion
        #region 6_1 Layout

        /// <summary>
        /// Virtual-mode value provider for the floor-temperature grid: rows are floors of a fixture
        /// and each column after colFloorID is a fixture. It sets only e.Value, never a style, and
        /// leaves the cell without a value whenever configuration, connection, channel lookup or
        /// auxiliary data are missing.
        /// </summary>
        private void dataGridViewFloorTemp_10PPMValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // Nothing is shown unless the OneZwjSomeFix layout is configured.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.ColumnIndex == colFloorID.Index)
            {
                // The floor column shows a 1-based number, so row 0 displays 1; this works even
                // without a connection.
                e.Value = e.RowIndex + 1;
                return;
            }
            else
            {
                // Every other column needs live channel data, so a missing or disconnected Client
                // leaves those cells empty.
                if (Client == null || !Client.Connected)
                    return;
                
                int columnIndex = e.ColumnIndex;
                // Column 0 is the floor column, so columnIndex is the 1-based fixture number and
                // columnIndex - 1 is the fixture index used below; columns beyond TotalFixCount
                // get no value.
                if (columnIndex > _autoLine.Config.TotalFixCount)
                    return;
                else
                {
                    //找到对应的channel
                    List<FixtureConfig> _Fixtures = _autoLine.Config.GetChlConfig(columnIndex - 1);
                    // Devices are numbered from 1 and each owns FixCountEachDev consecutive
                    // fixtures. Example: with FixCountEachDev = 4, column 6 gives (6 - 1) / 4 + 1
                    // = 2, so the fifth fixture belongs to device 2.
                    ushort devID = (ushort)((columnIndex - 1) / _autoLine.Config.FixCountEachDev + 1);
                    int currentFloor = e.RowIndex;
                    // The row whose index equals FloorCountEachFix is one extra row past the last
                    // floor; it reads the channel of the last floor (RowIndex - 1) but shows that
                    // channel's DCap word instead of CCap.
                    if (e.RowIndex == _autoLine.Config.FloorCountEachFix)   // 不足一个治具的数据
                    {
                        currentFloor = e.RowIndex - 1;
                    }
                    // Rows outside the channel list configured for this fixture are skipped, which
                    // also covers a fixture with fewer floors configured than the grid has rows.
                    if (currentFloor < 0 || currentFloor >= _Fixtures.Count)
                        return;
                    // The channel is found by device type, the computed device id, and the unit
                    // and channel ids stored in this floor's FixtureConfig.
                    Channel chl = _autoLine.Client.LookForChl(DeviceType, devID, _Fixtures[currentFloor].UnitID, _Fixtures[currentFloor].ChlID);
                    if (chl == null || !chl.IsOnline)
                        return;
                    // Only the first auxiliary channel is read, so a channel with no auxiliary
                    // entries shows nothing.
                    if (chl.ListAuxChl.Count <= 0)
                        return;
                    if (e.RowIndex == _autoLine.Config.FloorCountEachFix)   // 不足一个治具的数据
                    {
                        //for cooling
                        double tmpMin = (short)(chl.ListAuxChl[0].DCap & 0xffff);
                        // DCap is split into four 16-bit fields at shifts 0, 16, 32 and 48, taken
                        // in that order as min, max, avg and point-number values. Each field is
                        // cast to short, so it is read as signed: a field of 0xFF38 becomes -200
                        // before conversion.
                        double tmpMax = (short)((chl.ListAuxChl[0].DCap >> 16) & 0xffff);
                        double tmpAvg = (short)((chl.ListAuxChl[0].DCap >> 32) & 0xffff);
                        double tmpPointNum = (short)((chl.ListAuxChl[0].DCap >> 48) & 0xffff);
                        string strMin = _sysConfig.SysUnit.ToDisplayTempStr(tmpMin.ToString(), false);
                        string strMax = _sysConfig.SysUnit.ToDisplayTempStr(tmpMax.ToString(), false);
                        string strAvg = _sysConfig.SysUnit.ToDisplayTempStr(tmpAvg.ToString(), false);
                        // The fourth field is passed through the temperature conversion just like
                        // the other three.
                        string strPointNum = _sysConfig.SysUnit.ToDisplayTempStr(tmpPointNum.ToString(), false);
                        // The cell text joins the four converted fields with hyphens in min, max,
                        // avg, point-number order.
                        e.Value = string.Format("{0}-{1}-{2}-{3}", strMin, strMax, strAvg, strPointNum);
                    }
                    else
                    {
                        //for cooling
                        double tmpMin = (short)(chl.ListAuxChl[0].CCap & 0xffff);
                        // Ordinary floor rows unpack CCap with exactly the same shifts, sign
                        // handling and formatting as the extra row does with DCap.
                        double tmpMax = (short)((chl.ListAuxChl[0].CCap >> 16) & 0xffff);
                        double tmpAvg = (short)((chl.ListAuxChl[0].CCap >> 32) & 0xffff);
                        double tmpPointNum = (short)((chl.ListAuxChl[0].CCap >> 48) & 0xffff);
                        string strMin = _sysConfig.SysUnit.ToDisplayTempStr(tmpMin.ToString(), false);
                        string strMax = _sysConfig.SysUnit.ToDisplayTempStr(tmpMax.ToString(), false);
                        string strAvg = _sysConfig.SysUnit.ToDisplayTempStr(tmpAvg.ToString(), false);
                        string strPointNum = _sysConfig.SysUnit.ToDisplayTempStr(tmpPointNum.ToString(), false);
                        e.Value = string.Format("{0}-{1}-{2}-{3}", strMin, strMax, strAvg, strPointNum);
                    }
                }
            }
        }
        //重新计算dataGridViewFixtureView_6_1的内容
        private void dataGridViewFixtureView_6_1ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Like the floor grid, this fixture view is filled only in the OneZwjSomeFix layout.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            // Rows are TotalFixCount regular fixtures followed by CoolFixCount cold-press rows;
            // any row past both gets no value. Example: 16 fixtures and 2 cold-press rows give
            // regular rows 0-15 and cold-press rows 16-17.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount) return;
            int index = e.RowIndex;
            if (index >= _autoLine.Config.TotalFixCount)//冷压区域
            {
                Device dev = null;
                Device.PlcStatus plcStatus = null;
                // Cold-press rows are not tied to one device: the loop takes the PlcStatuss of the
                // first online device in id order 1..TotalDevCount, and if none is online
                // plcStatus stays null and is handed on as null.
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {

                    dev = _autoLine.Client.LookForDev(DeviceType, (byte)(i + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        plcStatus = dev.PlcStatuss;
                        break;
                    }
                }
                // Cold-press floors are numbered from 1: with TotalFixCount = 16, row 16 is floor
                // 1 and row 17 is floor 2.
                int currentCoolFloor = e.RowIndex - _autoLine.Config.TotalFixCount + 1;
                switch (col.ColType)
                {
                    case PlcStatus.type.NUMBER:
                        // Cold-press rows have no device number, so the NUMBER column is blank.
                        e.Value = "";
                        break;
                    case PlcStatus.type.LEVEL:
                        // The level column shows the ColdPress resource text with the floor number
                        // appended, so floor 2 ends in 2.
                        e.Value = Common.Resource.Resource.ColdPress + currentCoolFloor;
                        break;
                    case PlcStatus.type.ConnectStatus: //连接状态
                        // Connection state for cold-press rows has its own handler, separate from
                        // OnConnectStatus used for regular rows.
                        On6_1ConnectStatusCool(cell, e);
                        break;
                    case PlcStatus.type.LineLockStatus: //运行模式
                        // Cold-press rows pass a null FixtureStatus and the 1-based cold floor,
                        // whereas regular rows below pass their FixtureStatus and floor 0; the
                        // same On6_1 handlers serve both regions.
                        On6_1LineMode(plcStatus, cell, null,e, currentCoolFloor);
                        break;
                    case PlcStatus.type.SelfCheckStatus: //自检状态
                        On6_1LineStatus(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    // This switch has no LibraryStatus case, so that column gets no value on
                    // cold-press rows.
                    case PlcStatus.type.LedStatus:
                        On6_1OpenOrClose(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.HaveMaterial: //有料
                        On6_1HaveMaterial(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.Require: //请求呼叫
                        On6_1Req(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.Move1:            //搬运
                        On6_1Move1(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.Move2:            //搬运
                        On6_1Move2(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.FormStatus: //治具状态
                        On6_1FormStatus(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.Auto: //自动模式
                        On6_1Auto(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.comeFrom: //拼盘来源                    
                        On6_1coolComeFrom(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.BarcodeComeFrom://条码枪来源                 
                        On6_1BarcodeComeFrom(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.Shield:
                        On6_1Shield(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.TempStatus: //夹具温度
                        On6_1FixTemp(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.PressFlag: //压入标志             
                        On6_1Press(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.CompleteStatus: //完成状态
                        On6_1Finish(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.HaveMaterial2: //有料
                        On6_1HaveMaterial2(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.Move1_2: //搬运
                        On6_1Move1_2(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.FormOrCap: //治具到位                 
                        On6_1FormOrCap(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.Move2_2:            //搬运
                        On6_1Move2_2(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.AllNG: //夹具NG标志
                        On6_1AllNG(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.barcodeInavlid: //条码枪数据无效标志
                        On6_1BarcodeInavlid(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.persionFinish: //个体完成状态
                        On6_1PerFinish(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.TestPress://实时压力
                        On6_1TestPress(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                    case PlcStatus.type.TrayCode:  //拼盘码
                        On6_1TrayCode(plcStatus, cell, null, e, currentCoolFloor);
                        break;
                }
            }
            else//普通夹具区域
            {
                // Regular rows map one-to-one to ListFixStatus entries by row index.
                FixtureStatus fixStatus = ListFixStatus[index];
                Device dev = null;
                Device.PlcStatus plcStatus = null;
                // Same device numbering as the floor grid: row 9 with FixCountEachDev = 4 gives 9
                // / 4 + 1 = 3.
                ushort devID = (ushort)(index / _autoLine.Config.FixCountEachDev + 1);
                // Without a connected Client, dev and plcStatus stay null and the handlers below
                // are still called with them.
                if (Client != null && Client.Connected)
                {
                    dev = Client.LookForDev(DeviceType, devID);
                }
                if (dev != null)
                    plcStatus = dev.PlcStatuss;

                // SetCellStatus runs on every cell request for the row, before the column switch,
                // with dev possibly null.
                _autoLine.SetCellStatus(fixStatus, dev);
                switch (col.ColType)
                {
                    case PlcStatus.type.NUMBER:
                        // The NUMBER column shows the computed device id, not a fixture number.
                        e.Value = devID;
                        break;
                    case PlcStatus.type.LEVEL:
                        // LEVEL shows the 1-based fixture index, so row 0 displays 1.
                        e.Value = index + 1;
                        break;
                    case PlcStatus.type.ConnectStatus: //连接状态
                        OnConnectStatus(cell, e);
                        break;
                    case PlcStatus.type.LineLockStatus: //运行模式
                        On6_1LineMode(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.SelfCheckStatus: //自检状态
                        On6_1LineStatus(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.LedStatus:
                        On6_1OpenOrClose(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.LibraryStatus:

                        // LibraryStatus is handled only for regular rows and is drawn from the
                        // FixtureStatus alone, without the PLC status.
                        OnLibraryState(cell, fixStatus, e);
                        break;
                    case PlcStatus.type.HaveMaterial: //有料
                        On6_1HaveMaterial(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.Require: //请求呼叫
                        On6_1Req(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.Move1:            //搬运
                        On6_1Move1(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.Move2:            //搬运
                        On6_1Move2(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.FormStatus: //治具状态
                        On6_1FormStatus(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.Auto: //自动模式
                        On6_1Auto(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.comeFrom: //治具来源
                        // Regular rows reuse On6_1coolComeFrom for the source column, passing
                        // their FixtureStatus and floor 0.
                        On6_1coolComeFrom(plcStatus, cell, fixStatus, e, 0);
                        break;

                    case PlcStatus.type.BarcodeComeFrom://条码枪来源                 
                        On6_1BarcodeComeFrom(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.Shield:
                        On6_1Shield(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.TempStatus:       //夹具温度
                        On6_1FixTemp(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.PressFlag:       //压入标志
                        On6_1Press(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.CompleteStatus: //完成状态
                        On6_1Finish(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.HaveMaterial2: //有料
                        On6_1HaveMaterial2(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.Move1_2: //搬运
                        On6_1Move1_2(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.FormOrCap: //治具到位                 
                        On6_1FormOrCap(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.Move2_2: //搬运
                        On6_1Move2_2(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.AllNG: //夹具NG标志
                        On6_1AllNG(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.barcodeInavlid: //条码枪数据无效标志
                        On6_1BarcodeInavlid(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.persionFinish: //个体完成状态
                        On6_1PerFinish(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.TestPress://实时压力
                        On6_1TestPress(plcStatus, cell, fixStatus, e, 0);
                        break;
                    case PlcStatus.type.TrayCode:  //拼盘码
                        On6_1TrayCode(plcStatus, cell, fixStatus, e, 0);
                        break;
                }
            }
        }

        #endregion
    }	
}
