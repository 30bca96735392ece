/*
 * Draws one small channel cell of the channel view panel: a background chosen by start mode, the
 * status, lock and selection overlays, then the main value rows and, below them, the auxiliary
 * rows. OnPaint skips cells that lie wholly outside the panel, and DrawValue draws the main rows
 * before picking one auxiliary drawer by device type (Plus, 9S or any other). Main rows move down
 * through NextMainRect. Auxiliary rows share one rectangle passed by reference, so each drawn row
 * pushes the next one down by one aux row height. After the auxiliary rows, CellHeightChanged
 * compares the cell's spare height with the row count from AuxRows and makes the panel lay out
 * every cell again when they differ, so AuxRows must count rows the same way the drawers skip
 * them. Painting errors are logged and not rethrown.
 */
using Common;
using Common.Ndc;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using GARRAVEX.Net;
using Common.Resource;

namespace BTS.ChlView
{
    /// <summary>
    /// 通道界面小格子小图标
    /// </summary>
    public class BatteryCellSmall : BatteryCellBase
    {      
        /// <summary>
        /// 构造函数
        /// </summary>
        public BatteryCellSmall(PanelChlView demo, SysConfigParam systemConfig, Channel channelItem, IClient client) : base(demo, systemConfig, channelItem, client)
        {
        }

        /// <summary>
        /// 绘制格子
        /// </summary>
        public override void OnPaint(Graphics g)
        {
            // All drawing runs inside one try block, so an exception in any step ends this cell's
            // drawing at that point and is logged instead of escaping the paint call.
            try
            {
                // _rect is the whole cell and _rectMain its main-value area; both are mapped
                // through the panel's GetCellClientRectangle into the coordinates that drawing and
                // the visibility test below use.
                Rectangle rect = _panelChlView.GetCellClientRectangle(_rect);
                Rectangle rtMain = _panelChlView.GetCellClientRectangle(_rectMain);

                // The panel's own client rectangle is the visible area that the cell is tested
                // against.
                Rectangle panelClient = _panelChlView.ClientRectangle;
                // A cell is culled only when it lies completely past one edge. For example, with
                // the panel bottom at 600 and rect.Top at 650 nothing is drawn. The strict
                // comparisons mean a cell that just touches an edge is still drawn.
                if (rect.Left > panelClient.Right || rect.Top > panelClient.Bottom || rect.Bottom < panelClient.Top || rect.Right < panelClient.Left)
                {
                    return;
                }

                // The background routine is chosen by start mode: KB new-cell standard and Pief112
                // have their own, and every other mode uses the default. The same value 4 goes to
                // each routine and to DrawBattery3DLine below.
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.KBNewCellStandard)
                {
                    KBDrawBatteryBackground(g, rect, 4);
                }
                else if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.Pief112Machine)
                {
                    Pief112DrawBatteryBackground(g, rect, 4);
                }
                else
                {
                    DrawBatteryBackground(g, rect, 4);
                }

                // The auxiliary split line is drawn along the bottom of the main-value area. It is
                // drawn only when auxiliary data is shown.
                DrawAuxSplitLine(g, rtMain);

                //绘制状态闪烁框
                DrawStatusFlash(g);

                // Row starts at 1 and is passed by reference through the forbid, language, lock
                // and reserve-pause drawers in this order, so each may change the row the next one
                // gets. Reordering these calls changes where they draw. DrawChlNGFlash takes no
                // row.
                int Row = 1;
                DrawForbit(g, ref Row);
                DrawLanguageFlash(g, ref Row);
                DrawChlLockFlash(g, ref Row);
                DrawChlNGFlash(g, false);
                // The overlays above are painted before DrawValue, so the value text lands on top
                // of backgrounds, borders and the lock pattern.
                DrawReservePauseFlash(g, ref Row);
                //绘制主要值底3d线
                DrawBattery3DLine(g, rect, 4);
                //绘制选择中粗框
                DrawSelectedBolder(g, rect);

                //绘制锁背景灰色点状内容
                DrawLockBackgroundPattern(g, rect, true);


                //值
                DrawValue(g, rect);
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log file, and the cell may be left partly
                // drawn for this paint.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 绘制辅助分隔线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rtMain"></param>
        private void DrawAuxSplitLine(Graphics g, Rectangle rtMain)
        {
            // Without auxiliary display there is nothing below the main area to separate, so no
            // line is drawn.
            if (!IsShowAux)
            {
                return;
            }
            // The pen is created for each call and disposed by the using block.
            using (Pen pen = new Pen(this._panelChlView._color3DShadow, 1.0f))
            {
                // The line runs along the bottom edge of the main area and is inset by BlankWidth
                // + 1 pixels at each end. With a main area from x=0 to x=100 and BlankWidth 4, it
                // goes from x=5 to x=95.
                g.DrawLine(pen, rtMain.Left + this._panelChlView.BlankWidth + 1, rtMain.Bottom, rtMain.Right - this._panelChlView.BlankWidth - 1, rtMain.Bottom);
            }
        }

      

        /// <summary>
        /// 值
        /// </summary>
        private void DrawValue(Graphics g, Rectangle rect)
        {
            //绘制主要数据
            DrawMain(g, rect);

            //绘制辅助数据
            if (Common.DevType.IsPlus(ChlItem.DevType))
            {
                // The Plus test comes first, so a device type that passes both IsPlus and Is9S
                // takes the Plus path.
                DrawAuxPlus(g, rect);
            }
            else if (Common.DevType.Is9S(ChlItem.DevType))
            {
                // 9S devices draw their auxiliary rows from the channel's real-time parameter
                // table instead of the auxiliary channel list.
                DrawAux9(g, rect);
            }
            else
            {
                // Every other device type draws auxiliary rows from the channel's auxiliary
                // channel list, decoding packed fields by channel type.
                DrawAux(g, rect);
            }
        }

        /// <summary>
        /// 绘制主要数据
        /// </summary>
        private void DrawMain(Graphics g, Rectangle rect)
        {
            // Index 0 selects the channel's own colour. The same brush is used for the step ID and
            // every main value row.
            SolidBrush brush = _panelChlView.GetBrush(_channel, 0);
            // rtID starts as the channel-number row, BlackHeight below the cell top and one value
            // row high.
            Rectangle rtID = new Rectangle(rect.X, rect.Y + _panelChlView.BlackHeight, rect.Width, _panelChlView.CellValueHeight);
            // The step-ID row sits BulgeHeight + 5 pixels lower than the channel-number row.
            Rectangle rtStepID = new Rectangle(rect.X, rect.Y + _panelChlView.BlackHeight + _panelChlView.BulgeHeight + 5, rect.Width, _panelChlView.CellValueHeight);
            // GetChlRtParam9 runs before any value row is drawn.
            GetChlRtParam9();

            // listType is the configured set of small-cell display types after RemoveInvalidType.
            // The KB branch below may add entries to this returned list.
            List<ChlViewDisplay.type> listType = RemoveInvalidType(_systemConfig.ListSmallChlViewDisplay);

            //通道编号
            rtID.Inflate(-_panelChlView.BlankWidth, 0);
            DrawChlID(g, rtID);

            //工步编号
            rtStepID.Inflate(-1, 0);
            // The step-ID row is narrowed by one pixel on each side.
            DrawCycleStepID(g, rtStepID, brush);

            // From here rtID is reused as the cursor for the value rows. Only the width is reset,
            // so X keeps the BlankWidth shift from the Inflate above.
            rtID.Width = rect.Width;
            bool isHourType = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time) == Unit.UnitIndex.hhmmss;
            // length is the pixel width of a zero time string in the current time format at
            // value-row height. Time is used as the widest value to line the column up on.
            int length = ValueValidate.GetLength(SystemUnit.SetTimeDispaly(0, isHourType, true), _panelChlView.CellValueHeight);
            // When the cell is wider than that text, the row loses half the spare width. For
            // example, a width of 120 and a length of 80 gives 120 - 40/2 = 100. Values are
            // right-aligned with the far string format, so their right edge sits roughly in the
            // middle of the spare space.
            if (length < rtID.Width)
            {
                rtID.Width -= (rtID.Width - length) / 2;
            }
            // The first value row's Y is taken from the bottom of status flash rectangle 0 minus
            // two thirds of a value row. The integer division happens first: a height of 20 gives
            // 20/3*2 = 12. Each row below calls NextMainRect before drawing, so the first value
            // appears one step below this Y.
            rtID.Y = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(0)).Bottom - _panelChlView.CellValueHeight / 3 * 2;

            //主数据
            //电压
            if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.KBNewCellStandard
                && _panelChlView.AutoLineConfig.KbTeststart
                && this._panelChlView.NodeType == NodeEx.type.fixture)
            {
                // Supercap is added when missing, so it is always in the list for this branch even
                // when the configured display list leaves it out.
                if (!listType.Contains(ChlViewDisplay.type.Supercap))
                {
                    listType.Add(ChlViewDisplay.type.Supercap);
                }
                // DCR joins the list only when DcrSelecUseing is enabled in the auto-line
                // super-cap settings.
                if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing)
                {
                    if (!listType.Contains(ChlViewDisplay.type.DCR))
                    {
                        listType.Add(ChlViewDisplay.type.DCR);
                    }
                }
                // result is filled through the reference argument. When Getchlresult returns
                // false, no rows are drawn for this branch.
                SysSet.UploadData result = new SysSet.UploadData();
                if (Getchlresult(ref result))
                {
                    if (listType.Contains(ChlViewDisplay.type.Supercap))
                    {
                        // The cursor moves two row steps before the capacitance, so the value sits
                        // two rows below the previous position.
                        for (int i = 0; i < 2; ++i)
                        {
                            NextMainRect(ref rtID);
                        }
                        // The capacitance row shows either the value or the text "fail", depending
                        // on the result's capacitance type.
                        DrawSupcap(g, rtID, brush, result);
                    }
                    if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing)
                    {
                        if (listType.Contains(ChlViewDisplay.type.DCR))
                        {
                            // The DCR row also moves two row steps below the capacitance row.
                            for (int i = 0; i < 2; ++i)
                            {
                                NextMainRect(ref rtID);
                            }
                            // This overload reads the resistance from the upload result, not from
                            // the channel's DcrInfo.
                            DrawDcr(g, rtID, brush, result);
                        }
                    }
                }
            }
            else
            {
                // Each configured type takes one row in the fixed order written below, whatever
                // the order of the configuration list. A type that is not configured leaves no
                // gap.
                if (listType.Contains(ChlViewDisplay.type.Volt))
                {
                    // Voltage is drawn without scaling or unit text.
                    NextMainRect(ref rtID);
                    DrawVolt(g, rtID, brush);
                }

                //电流
                if (listType.Contains(ChlViewDisplay.type.Curr))
                {
                    // Current is divided by a scale derived from the current range and device type
                    // before it is formatted.
                    NextMainRect(ref rtID);
                    DrawCurr(g, rtID, brush);
                }

                //容量
                if (listType.Contains(ChlViewDisplay.type.Cap))
                {
                    // Capacity shows 0 while the channel is idle.
                    NextMainRect(ref rtID);
                    DrawCap(g, rtID, brush);
                }

                //累计容量
                if (listType.Contains(ChlViewDisplay.type.TotalCap))
                {
                    // Accumulated capacity has no idle check and keeps showing its value while
                    // idle.
                    NextMainRect(ref rtID);
                    DrawTotalCap(g, rtID, brush);
                }

                //一致性
                if (listType.Contains(ChlViewDisplay.type.CapRate))
                {
                    // The consistency value is 0 while idle and otherwise comes from GetCapRate.
                    NextMainRect(ref rtID);
                    DrawCapRate(g, rtID, brush);
                }

                //能量
                if (!SystemSet.IsALDETOR(_systemConfig.sysSet.StartModee))
                {
                    if (listType.Contains(ChlViewDisplay.type.Eng))
                    {
                        NextMainRect(ref rtID);
                        DrawEng(g, rtID, brush);
                    }
                }

                //累计能量
                if (listType.Contains(ChlViewDisplay.type.TotalEng))
                {
                    // Accumulated energy, like accumulated capacity, is shown whatever the work
                    // type.
                    NextMainRect(ref rtID);
                    DrawTotalEng(g, rtID, brush);
                }

                //工步时间
                if (listType.Contains(ChlViewDisplay.type.StepTime))
                {
                    // The step-time row formats the channel's TestTime value as time, or zero
                    // while idle.
                    NextMainRect(ref rtID);
                    DrawStepTime(g, rtID, brush);
                }

                //累计时间
                if (listType.Contains(ChlViewDisplay.type.TestTime))
                {
                    // The accumulated-time row uses TotalTime, or the 9S measured value on 9S
                    // devices.
                    NextMainRect(ref rtID);
                    DrawTotalTime(g, rtID, brush);
                }//内外供电

                // The supply row shows the open or close text from bit 0 of the channel's IR word.
                if (listType.Contains(ChlViewDisplay.type.OpenClose))
                {
                    NextMainRect(ref rtID);
                    DrawModeOpenClose(g, rtID, brush);
                }
                //极性
                if (listType.Contains(ChlViewDisplay.type.Polar))
                {
                    // The polarity row shows the positive or negative text from bit 4 of the IR
                    // word.
                    NextMainRect(ref rtID);
                    DrawPolarStatus(g, rtID, brush);
                }

                // In ANIndependence mode a DCR row is added whenever DcrInfo is present, whether
                // or not DCR is configured. The null check is needed because that DrawDcr overload
                // reads DcrInfo.Dcr directly.
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.ANIndependence
                    && _channel.DcrInfo != null)
                {
                    NextMainRect(ref rtID);
                    DrawDcr(g, rtID, brush);
                }

                // TestMaster_Balance7_200YA mode adds the same DcrInfo-based DCR row under the
                // same null check.
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.TestMaster_Balance7_200YA
                    && _channel.DcrInfo != null)
                {
                    NextMainRect(ref rtID);
                    DrawDcr(g, rtID, brush);
                }
            }
        }


       
        /// <summary>
        /// 绘制电压
        /// </summary>
        private void DrawVolt(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // A scale of 1 leaves the voltage as it is. DrawSingleValue does not divide the U unit
            // type in any case.
            double dScale = 1;
            DrawSingleValue(g, rect, brush, _channel.Volt, Unit.type.U, false, 0, dScale);
        }


        /// <summary>
        /// 绘制电流
        /// </summary>
        private void DrawCurr(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // The current scale depends on the present current range and the device type. For
            // example, a reading of 5000 with a scale of 1000 displays as 5.
            double dScale = Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
            DrawSingleValue(g, rect, brush, _channel.Curr, Unit.type.I, false, 0, dScale);
        }

        /// <summary>
        /// 绘制容量
        /// </summary>
        private void DrawCap(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // Capacity uses the same range-based scale as current, which DrawSingleValue divides
            // out for the C unit type.
            double dScale = Unit.GetCurrScale((float)GetCurrRange(), this._channel.DevType);
            // Idle channels draw a literal 0 instead of the stored capacity.
            if (_channel.WorkTypee == WorkType.type.Idle)
            {
                DrawSingleValue(g, rect, brush, 0, Unit.type.C, false, 0, dScale);
            }
            else
            {
                double dValue = _channel.Cap;
                //9通道实测数据
                if (Common.DevType.Is9S(_channel.DevType))
                {
                    // 9S devices replace the channel's Cap with GetChlCap9.
                    dValue = GetChlCap9();
                }

                DrawSingleValue(g, rect, brush, dValue, Unit.type.C, false, 0, dScale);
            }
        }

        /// <summary>
        /// 绘制累计容量
        /// </summary>
        private void DrawTotalCap(Graphics g, Rectangle rect, SolidBrush brush)
        {
            double dScale = Unit.GetCurrScale((float)GetCurrRange(), this._channel.DevType);
            DrawSingleValue(g, rect, brush, _channel.TotalCap, Unit.type.C, false, 0, dScale);
        }

        /// <summary>
        /// 绘制能量
        /// </summary>
        private void DrawEng(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // Energy is divided by the current-range scale for the E unit type, the same as
            // capacity.
            double dScale = Unit.GetCurrScale((float)GetCurrRange(), this._channel.DevType);
            // Energy shows 0 only while the channel is idle, the same as capacity.
            if (_channel.WorkTypee == WorkType.type.Idle)
            {
                DrawSingleValue(g, rect, brush, 0, Unit.type.E, false, 0, dScale);
            }
            else
            {
                double dValue = _channel.Eng;
                //9通道实测数据
                if (Common.DevType.Is9S(_channel.DevType))
                {
                    // 9S devices replace the channel's Eng with GetChlEng9.
                    dValue = GetChlEng9();
                }

                DrawSingleValue(g, rect, brush, dValue, Unit.type.E, false, 0, dScale);
            }
        }

        /// <summary>
        /// 绘制一致性
        /// </summary>
        private void DrawCapRate(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // The scale is passed through, but DrawSingleValue applies it only to I, C, E and
            // ConstantPower, so the consistency value is shown as given.
            double dScale = Unit.GetCurrScale((float)GetCurrRange(), this._channel.DevType);
            if (_channel.WorkTypee == WorkType.type.Idle)
            {
                DrawSingleValue(g, rect, brush, 0, Unit.type.CapRate, false, 0, dScale);
            }
            else
            {
                // GetCapRate supplies the consistency value only while the channel is not idle.
                DrawSingleValue(g, rect, brush, GetCapRate(), Unit.type.CapRate, false, 0, dScale);
            }
        }

        /// <summary>
        /// 绘制累计能量
        /// </summary>
        private void DrawTotalEng(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // Accumulated energy is scaled like energy and has no idle check.
            double dScale = Unit.GetCurrScale((float)GetCurrRange(), this._channel.DevType);
            DrawSingleValue(g, rect, brush, _channel.TotalEng, Unit.type.E, false, 0, dScale);
        }

        /// <summary>
        /// 绘制超级电容容量
        /// </summary>
        private void DrawSupcap(Graphics g, Rectangle rect, SolidBrush brush, SysSet.UploadData result)
        {
            // The capacitance is formatted to three decimals with the current culture's number
            // format.
            string text = result.capacitance.ToString("f3");
            // Only a captype of 1 shows the number. Any other value draws the text "fail".
            if (result.captype == 1)
            {
                // The text is right-aligned in the row with the panel's far string format.
                g.DrawString(text, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
            }
            else
            {
                g.DrawString("fail", _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
            }
        }

        /// <summary>
        /// 绘制上传结果中的直流内阻
        /// </summary>
        private void DrawDcr(Graphics g, Rectangle rect, SolidBrush brush, SysSet.UploadData result)
        {
            // Only a restype of 1 shows the resistance. Any other value draws "fail".
            if (result.restype == 1)
            {
                // The resistance is formatted to three decimals.
                string text = result.resistance.ToString("f3");
                g.DrawString(text, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
            }
            else
            {
                g.DrawString("fail", _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
            }
        }

        /// <summary>
        /// 绘制直流内阻
        /// </summary>
        private void DrawDcr(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // DcrInfo.Dcr is drawn with the default scale of 1. A decimal count of 0 makes
            // DrawSingleValue use the configured decimals for DCR. Callers must make sure DcrInfo
            // is not null.
            DrawSingleValue(g, rect, brush, _channel.DcrInfo.Dcr, Unit.type.DCR, false, 0);
        }

        /// <summary>
        /// 绘制工步时间
        /// </summary>
        private void DrawStepTime(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // The time text is built by the system unit settings, so its layout follows the
            // configured time unit.
            string text = string.Empty;
            if (_channel.WorkTypee == WorkType.type.Idle)
            {
                // While idle, the string "0" is formatted as a time value instead of the channel's
                // counter.
                text = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time);
            }
            else
            {
                // TestTime is converted to double for formatting in the configured time unit.
                text = _systemConfig.SysUnit.ToDisplayValueStr((double)_channel.TestTime, Unit.type.Time);
            }
            
            g.DrawString(text, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        /// <summary>
        /// 绘制累计时间
        /// </summary>
        private void DrawTotalTime(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // The accumulated-time row follows the same idle rule as step time.
            string text = string.Empty;
            if (_channel.WorkTypee == WorkType.type.Idle)
            {
                text = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time);
            }
            else
            {
                // TotalTime is cast to ulong first so that the 9S substitute below, which returns
                // ulong, can replace it.
                ulong ulValue = (ulong)_channel.TotalTime;
                //9通道实测数据
                if (Common.DevType.Is9S(_channel.DevType))
                {
                    // 9S devices use the measured total time from GetChlTotalTime9.
                    ulValue = GetChlTotalTime9();
                }

                text = _systemConfig.SysUnit.ToDisplayValueStr((double)ulValue, Unit.type.Time);
            }
            
            g.DrawString(text, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }
        /// <summary>
        /// 绘制内外供电
        /// </summary>
        private void DrawModeOpenClose(Graphics g, Rectangle rect, SolidBrush brush)
        {
            string text;
            // Only bit 0 of IR is tested: clear shows the close text and set shows the open text,
            // both from the resource strings.
            if ((_channel.IR & 0x00000001) == 0)
            {
                text = Resource.close;
            }
            else
            {
                text = Resource.Open;
            }
            g.DrawString(text, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }
        /// <summary>
        /// 绘制正负极
        /// </summary>
        private void DrawPolarStatus(Graphics g, Rectangle rect, SolidBrush brush)
        {
            string text;
            // Only bit 4 (0x10) of IR is tested: clear shows positive and set shows negative.
            if ((_channel.IR & 0x00000010) == 0)
            {
                text = Resource.positive;
            }
            else
            {
                text = Resource.negative;
            }
            g.DrawString(text, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }
        /// <summary>
        /// 绘制单个数据
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="brush"></param>
        /// <param name="dValue"></param>
        /// <param name="unitType"></param>
        /// <param name="dScale"></param>
        /// <param name="nRadio"></param>
        /// <param name="bUnit"></param>
        private void DrawSingleValue(Graphics g, Rectangle rect, SolidBrush brush, double dValue, Unit.type unitType, bool bUnit, int nRadio, double dScale = 1)
        {
            // Current, capacity, energy and constant power are divided by dScale. Every other unit
            // type is drawn unscaled. A dScale of 0 would give a double infinity or NaN instead of
            // an exception.
            switch (unitType)
            {
                case Unit.type.I:
                case Unit.type.C:
                case Unit.type.E:
                case Unit.type.ConstantPower:
                    dValue /= dScale;
                    break;
                default:
                    break;
            }

            // A decimal count of 0 means: use the configured decimals for this unit type and the
            // present current range. Every call in this file passes 0.
            if (nRadio == 0)
            {
                nRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
            }

            // Formatting goes through the system unit settings with the current range, so the
            // displayed unit and precision follow the configuration.
            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, nRadio);

            // Main values pass false and show the bare number. Auxiliary rows pass true and get
            // the unit text appended.
            if (bUnit)
            {
                strValue = strValue + _systemConfig.SysUnit.GetUnitStr(unitType);
            }

            // Every value row is drawn in the panel's cell font, right-aligned with the far
            // format.
            g.DrawString(strValue, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        /// <summary>
        /// 返回辅助数据行数
        /// </summary>
        /// <returns></returns>
        public int AuxRows()
        {
            // nRowCount must match the number of rows the auxiliary drawers actually place,
            // because CellHeightChanged compares against it.
            int nAuxCount = 0;
            int nRowCount = 0;
            // Each auxiliary channel adds the row count from the base AuxRows overload, which
            // takes the small-cell hidden-parameter list.
            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                // This mirrors the per-channel hide checks in the drawers.
                nRowCount += AuxRows(ChlItem, aux, _systemConfig.ListHideSmallAuxParam);
                nAuxCount++;
                // Plus devices are capped by MaxAuxCountInSmallPlus and others by
                // MaxAuxCountInSmall. The cap is tested after counting, so a cap of 0 or less
                // still counts the first channel, the same as the drawers.
                if (Common.DevType.IsPlus(ChlItem.DevType))
                {
                    if (nAuxCount >= _systemConfig.MaxAuxCountInSmallPlus)
                    {
                        break;
                    }
                }
                else if (nAuxCount >= _systemConfig.MaxAuxCountInSmall)
                {
                    break;
                }
            }

            // On 9S devices with a parameter table, every entry adds one row. DrawAux9 likewise
            // moves down one row for every entry, even types it does not draw.
            if (Common.DevType.Is9S(ChlItem.DevType) && ChlItem.ChlRtParam9 != null)
            {
                nRowCount += ChlItem.ChlRtParam9.GetAllAuxType().Count;
            }

            // DBC rows are counted against the small-cell hidden list.
            nRowCount += DBCAuxRows(ChlItem.ListDbc, ChlItem.CusVarGroup, _systemConfig.ListHideSmallAuxParam);
            // Smbus rows are counted against the large-cell hidden list, matching the Smbus filter
            // in DrawAuxDBC.
            nRowCount += SmbusAuxRows(ChlItem.Smbus, _systemConfig.ListHideLargeAuxParam);

            return nRowCount;
        }  

        /// <summary>
        /// 下一辅助行
        /// </summary>
        /// <param name="rect"></param>
        protected void NextAuxRect(ref Rectangle rect)
        {
            // Only Y moves, by one auxiliary row height. X and width carry over to the next row.
            rect.Y += _panelChlView.CellValueAuxHeight;
        }

        /// <summary>
        /// 绘制并联机型
        /// </summary>
        private void DrawAuxPlus(Graphics g, Rectangle rect)
        {
            // Nothing is drawn when auxiliary display is off, and the height check below is
            // skipped as well.
            if (!IsShowAux)
            {
                return;
            }
            // Auxiliary rows start half an auxiliary row below the main area. The offset is
            // _rectMain.Height added to the mapped cell top.
            Rectangle rtAux = new Rectangle(rect.X, rect.Y + _rectMain.Height+_panelChlView.CellValueAuxHeight/2, rect.Width, _panelChlView.CellValueAuxHeight);
            bool isHourType = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time) == Unit.UnitIndex.hhmmss;
            // The width is trimmed the same way as the main value column, so the auxiliary values
            // line up under it.
            int length = ValueValidate.GetLength(SystemUnit.SetTimeDispaly(0, isHourType, true), _panelChlView.CellValueHeight);
            if (length < rtAux.Width)
            {
                rtAux.Width -= (rtAux.Width - length) / 2;
            }
            int nAuxCount = 0;
            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                #region 辅助通道
                // Auxiliary channel types numbered 1100 and above are skipped when their last
                // receive time is 2 seconds or more behind the channel's. For example, a channel
                // at 10:00:05 and an aux at 10:00:03 is skipped. A skipped channel does not count
                // toward the cap, because continue comes before the increment.
                if ((int)aux.ChlType >= 1100)
                {
                    if ((ChlItem.DtRecTime - aux.DtRecTime).TotalSeconds >= 2 )//TMEP_MCU模块超时恢复自检
                    {
                        continue;
                    }
                }
                // The brush is chosen per auxiliary channel through its AuxID.
                SolidBrush brush = _panelChlView.GetBrush(_channel, aux.AuxID);

                //电压
                string key = string.Format("{0}{1}", ChlType.Text(aux.ChlType), aux.PlusAuxMap);
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    Unit.type unitType = ChlType.UnitType(aux.ChlType);
                    // The raw value is converted to base units from the Plus default unit index
                    // for its unit type.
                    Unit.UnitIndex index = Unit.GetPlusDefaultIndex(unitType);                   
                    double dValue1 = SystemUnit.ToBaseValue(aux.Value, index);
                    int nRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
                    // The configured decimal count is capped at 4 for Plus auxiliary values.
                    if (nRadio > 4)
                    {
                        nRadio = 4;
                    }
                    string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue1, unitType, GetCurrRange(), false, nRadio);
                    // The unit text is appended directly, so this path does not go through
                    // DrawSingleValue.
                    strValue = strValue + _systemConfig.SysUnit.GetUnitStr(unitType);
                    g.DrawString(strValue, _panelChlView.CellFont, brush, rtAux, _panelChlView._stringFormatFar);
                    NextAuxRect(ref rtAux);
                }
                #endregion
                // A channel counts toward the cap even when its row is hidden.
                nAuxCount++;
                if (nAuxCount >= _systemConfig.MaxAuxCountInSmallPlus)
                {
                    break;
                }
            }

            // The height check runs before the DBC rows. DrawAuxDBC checks again after a fresh
            // decode.
            CellHeightChanged(rect);

            //绘制DBC辅助
            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                SolidBrush brush = _panelChlView.GetDBCBrush(_channel, 0);
                DrawAuxDBC(brush, g, rect, ref rtAux);
            }
        }

        /// <summary>
        /// 绘制9S辅助
        /// </summary>
        private void DrawAux9(Graphics g, Rectangle rect)
        {
            // This path also returns early when auxiliary display is hidden.
            if (!IsShowAux)
            {
                return;
            }
            // The layout and width trimming are the same as in the other auxiliary drawers.
            Rectangle rtAux = new Rectangle(rect.X, rect.Y + _rectMain.Height+_panelChlView.CellValueAuxHeight/2, rect.Width, _panelChlView.CellValueAuxHeight);
            bool isHourType = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time) == Unit.UnitIndex.hhmmss;
            int length = ValueValidate.GetLength(SystemUnit.SetTimeDispaly(0, isHourType, true), _panelChlView.CellValueHeight);
            if (length < rtAux.Width)
            {
                rtAux.Width -= (rtAux.Width - length) / 2;
            }
            // Without a parameter table the list stays empty, and no rows are drawn.
            List<Tuple<string, RtParam>> listTuple = new List<Tuple<string, RtParam>>();
            if (ChlItem.ChlRtParam9 != null)
            {
                listTuple = ChlItem.ChlRtParam9.GetAllAuxType();
            }

            int Count = listTuple.Count;
            for (int i = 0; i < Count; i++)
            {
                Tuple<string, RtParam> tuple = listTuple[i];
                // Every 9S auxiliary row uses the channel's index-0 brush.
                SolidBrush brush = _panelChlView.GetBrush(_channel, 0);
                // Only temperature and voltage entries are drawn, each read as a float from
                // ListRtValue9 with its unit appended.
                switch (tuple.Item2.VarBuildInType)
                {
                    case VarBuildIn.Type.BUILD_T://温度
                        {
                            DrawSingleValue(g, rtAux, brush, ChlItem.ChlRtParam9.GetValueFloatBase(_channel.ListRtValue9, tuple.Item2), Unit.type.T, true, 0);
                        }
                        break;
                    case VarBuildIn.Type.BUILD_V://电压
                        {
                            DrawSingleValue(g, rtAux, brush, ChlItem.ChlRtParam9.GetValueFloatBase(_channel.ListRtValue9, tuple.Item2), Unit.type.U, true, 0);
                        }
                        break;
                    default:
                        break;
                }
                // The row moves for every entry, including types that draw nothing, which keeps
                // the count equal to the one used in AuxRows.
                NextAuxRect(ref rtAux);
            }

            CellHeightChanged(rect);
        }

        /// <summary>
        /// 绘制辅助
        /// </summary>
        private void DrawAux(Graphics g, Rectangle rect)
        {
            if (!IsShowAux)
            {
                return;
            }
            // Auxiliary rows begin half an auxiliary row below the main area.
            Rectangle rtAux = new Rectangle(rect.X, rect.Y + _rectMain.Height + _panelChlView.CellValueAuxHeight/2, rect.Width, _panelChlView.CellValueAuxHeight);
            bool isHourType = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time) == Unit.UnitIndex.hhmmss;
            int length = ValueValidate.GetLength(SystemUnit.SetTimeDispaly(0, isHourType, true), _panelChlView.CellValueHeight);
            if (length < rtAux.Width)
            {
                rtAux.Width -= (rtAux.Width - length) / 2;
            }
            int nAuxCount = 0;
            // One auxiliary channel can match several type sets below, and each matching block
            // draws its own rows in this order.
            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                SolidBrush brush = _panelChlView.GetBrush(_channel, aux.AuxID);

                //辅助电压
                if (ChlType.VoltAuxType.Contains(aux.ChlType))
                {
                    // The keys combine a letter prefix with AuxID, so each channel's voltage,
                    // current, temperature and so on can be hidden on its own.
                    string key = string.Format("V{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawAuxVolt(g, rtAux, brush, aux);
                        NextAuxRect(ref rtAux);
                    }
                }

                //辅助电流
                if (ChlType.CurrAuxType.Contains(aux.ChlType))
                {
                    string key = string.Format("I{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawAuxCurr(g, rtAux, brush, aux);
                        NextAuxRect(ref rtAux);
                    }
                }

                //辅助温度
                if (ChlType.TempAuxType.Contains(aux.ChlType))
                {
                    string key = string.Format("T{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawAuxTemp(g, rtAux, brush, aux);
                        NextAuxRect(ref rtAux);
                    }
                }

                //夹具温度
                if (ChlType.FixTempAuxType.Contains(aux.ChlType))
                {
                    // FT1 and FT2 are fixed keys, so hiding one affects every fixture-temperature
                    // and fire-temperature channel together.
                    string key = "FT1";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawAuxFixTemp1(g, rtAux, brush, aux);
                        // The row moves even if DrawAuxFixTemp1 drew nothing because the type is
                        // not FixTemp, which leaves a blank row.
                        NextAuxRect(ref rtAux);
                    }
                    key = "FT2";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawAuxFixTemp2(g, rtAux, brush, aux);
                        NextAuxRect(ref rtAux);
                    }
                }

                //气压
                if (ChlType.AirPressureAuxType.Contains(aux.ChlType))
                {
                    string key = string.Format("P{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawAuxAirPressure(g, rtAux, brush, aux);
                        NextAuxRect(ref rtAux);
                    }
                }

                //压力
                if (ChlType.PressureAuxType.Contains(aux.ChlType))
                {
                    // Pressure rows use the FP prefix with AuxID.
                    string key = string.Format("FP{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        if (aux.ChlType == ChlType.type.AirPressure)
                        {
                            // For AirPressure, CCap is cast to int and divided by the integer
                            // 1000, dropping the fraction: 101325 gives 101.
                            DrawAuxPressure(g, rtAux, brush, (int)aux.CCap / 1000);
                        }
                        else
                        {
                            // Other pressure types draw CEng cast to int.
                            DrawAuxPressure(g, rtAux, brush, (int)aux.CEng);
                        }
                        NextAuxRect(ref rtAux);
                    }
                }

                //消防温度
                if (ChlType.FireTemAuxType.Contains(aux.ChlType))
                {
                    string key = "FT1";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        // The low 32 bits of CEng are read as a signed int, so 0xFFFFFFFF shows
                        // -1.
                        DrawSingleValue(g, rtAux, brush, (int)(uint)aux.CEng, Unit.type.T, true, 0);
                        NextAuxRect(ref rtAux);
                    }
                    key = "FT2";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        // The high 32 bits of CEng give the second fire temperature.
                        DrawSingleValue(g, rtAux, brush, (int)(uint)(aux.CEng >> 32), Unit.type.T, true, 0);
                        NextAuxRect(ref rtAux);
                    }
                }

                //四温度两压力
                if (aux.ChlType == ChlType.type.TempPressure)
                {
                    // TempPressure packs six signed 32-bit values: T11 and T12 are the low and
                    // high halves of CCap, T21 and T22 of DCap, and P1 and P2 of CEng.
                    string key = "T11";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawSingleValue(g, rtAux, brush, (int)(aux.CCap & 0xFFFFFFFF), Unit.type.T, true, 0);
                        NextAuxRect(ref rtAux);
                    }
                    key = "T12";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawSingleValue(g, rtAux, brush, (int)(aux.CCap >> 32), Unit.type.T, true, 0);
                        NextAuxRect(ref rtAux);
                    }
                    key = "T21";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawSingleValue(g, rtAux, brush, (int)(aux.DCap & 0xFFFFFFFF), Unit.type.T, true, 0);
                        NextAuxRect(ref rtAux);
                    }
                    key = "T22";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawSingleValue(g, rtAux, brush, (int)(aux.DCap >> 32), Unit.type.T, true, 0);
                        NextAuxRect(ref rtAux);
                    }
                    key = "P1";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawAuxPressure(g, rtAux, brush, (int)(aux.CEng & 0xFFFFFFFF));
                        NextAuxRect(ref rtAux);
                    }
                    key = "P2";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawAuxPressure(g, rtAux, brush, (int)(aux.CEng >> 32));
                        NextAuxRect(ref rtAux);
                    }
                }

                if (aux.ChlType == ChlType.type.T8F2)
                {
                    DrawAuxT8F2(aux, brush, g, ref rtAux);
                }

                if (aux.ChlType == ChlType.type.Custom)
                {
                    DrawAuxCustom(aux, brush, g, ref rtAux);
                }

                //十二温度两压力
                if (aux.ChlType == ChlType.type.T12P2)
                {
                    // T12P2 packs twelve signed 16-bit temperatures, four per word: CCap holds
                    // 1–4, DCap 5–8 and CEng 9–12.
                    string key = string.Empty;
                    for (int nIndex = 1; nIndex <= 12; nIndex++)
                    {
                        ulong ulData = aux.CCap;
                        if (nIndex > 8)
                        {
                            ulData = aux.CEng;
                        }
                        else if (nIndex > 4)
                        {
                            ulData = aux.DCap;
                        }
                        key = string.Format("T{0}", nIndex);
                        if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                        {
                            // The shift is (nIndex-1)%4*16. For nIndex 6 this reads DCap bits
                            // 16–31, and a field of 0xFFF6 shows -10 after the cast to short.
                            DrawSingleValue(g, rtAux, brush, (short)((ulData >> ((nIndex - 1) % 4 * 16)) & 0xFFFF), Unit.type.T, true, 0);
                            NextAuxRect(ref rtAux);
                        }
                    }
                    key = "P1";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        // The two pressures are the low and high 32-bit halves of DEng.
                        DrawAuxPressure(g, rtAux, brush, (int)(aux.DEng & 0xFFFFFFFF));
                        NextAuxRect(ref rtAux);
                    }
                    key = "P2";
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                    {
                        DrawAuxPressure(g, rtAux, brush, (int)((aux.DEng >> 32) & 0xFFFFFFFF));
                        NextAuxRect(ref rtAux);
                    }
                }

                // The cap is tested after the channel is drawn, so a cap of 0 or less still draws
                // the first channel.
                nAuxCount++;
                if (nAuxCount >= _systemConfig.MaxAuxCountInSmall)
                {
                    break;
                }
            }

            // The height check runs before the DBC rows are appended.
            CellHeightChanged(rect);

            //绘制DBC辅助
            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                SolidBrush brush = _panelChlView.GetDBCBrush(_channel, 0);
                DrawAuxDBC(brush, g, rect, ref rtAux);
            }
        }

        /// <summary>
        /// 绘制8温度2压力辅助
        /// </summary>
        private void DrawAuxT8F2(AuxChl aux, SolidBrush brush, Graphics g, ref Rectangle rtAux)
        {
            // 10PPM logistics modes show only two temperatures: TL from CCap bits 0–15 and TU from
            // CCap bits 32–47.
            if (SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
            {
                string key = "TL";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    // Each 16-bit field is cast to short, so it is read as a signed temperature.
                    DrawSingleValue(g, rtAux, brush, (short)(aux.CCap & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "TU";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.CCap >> 32) & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
            }
            else if (SystemSet.IsM2(_systemConfig.sysSet.StartModee)
                || _systemConfig.sysSet.StartModee == SystemSet.StartMode.M2Standard
                || _systemConfig.sysSet.StartModee == SystemSet.StartMode.M2Logistics)
            {
                string key = "T1";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)(aux.CCap & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "T2";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)(aux.DCap & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "P";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawAuxPressure(g, rtAux, brush, (int)(aux.CEng & 0xFFFFFFFF));
                    NextAuxRect(ref rtAux);
                }
            }
            else
            {
                // The default layout reads four 16-bit temperatures from CCap at shifts 0, 16, 32
                // and 48 (L1, R1, U1, D1), then the same from DCap (L2, R2, U2, D2), then two
                // pressures from the halves of CEng.
                string key = "TL1";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)(aux.CCap & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "TR1";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.CCap >> 16) & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "TU1";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.CCap >> 32) & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "TD1";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.CCap >> 48) & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "TL2";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)(aux.DCap & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "TR2";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.DCap >> 16) & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "TU2";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.DCap >> 32) & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "TD2";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.DCap >> 48) & 0xFFFF), Unit.type.T, true, 0);
                    NextAuxRect(ref rtAux);
                }
                key = "P1";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawAuxPressure(g, rtAux, brush, (int)(aux.CEng & 0xFFFFFFFF));
                    NextAuxRect(ref rtAux);
                }
                key = "P2";
                if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
                {
                    DrawAuxPressure(g, rtAux, brush, (int)((aux.CEng >> 32) & 0xFFFFFFFF));
                    NextAuxRect(ref rtAux);
                }
            }
        }

        /// <summary>
        /// 绘制自定义辅助
        /// </summary>
        private void DrawAuxCustom(AuxChl aux, SolidBrush brush, Graphics g, ref Rectangle rtAux)
        {
            // A type value of 0 ends the list, and later entries are not drawn. Each type is read
            // with the data value at the same index, so the data list must be at least as long up
            // to that point.
            for (int i = 0; i < aux.ListCustomDataType.Count; i++)
            {
                if (aux.ListCustomDataType[i] == 0)
                {
                    break;
                }
                // Custom IDs run from 1, matching the list position plus one.
                DrawSingleCustomValue(aux.ListCustomData[i], (DataFlag.Custom)aux.ListCustomDataType[i], aux.AuxID, i + 1, ref rtAux, brush, g);
            }
            // The second loop does the same for double-valued entries, stopping at the first type
            // of 0.
            for (int i = 0; i < aux.ListCustomDDataType.Count; i++)
            {
                if (aux.ListCustomDDataType[i] == 0)
                {
                    break;
                }
                // IDs for double entries start at 13, after the first twelve custom IDs.
                DrawSingleCustomDValue(aux.ListCustomDData[i], (DataFlag.CustomDUnit)aux.ListCustomDDataType[i], aux.AuxID, i + 1 + 12, ref rtAux, brush, g);
            }
        }

        /// <summary>
        /// 绘制单个自定义数据
        /// </summary>
        private void DrawSingleCustomValue(short sValue, DataFlag.Custom t, int nAuxID, int nCustomID, ref Rectangle rtAux, SolidBrush brush, Graphics g)
        {
            // The hide key is built from the custom type, the AuxID and the custom ID.
            string key = DataFlag.Text(t, nAuxID, (NdcDefine.NDC_DATA_TYPE)nCustomID);
            // A blank key draws nothing and takes no row.
            if (string.IsNullOrWhiteSpace(key))
            {
                return;
            }
            if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
            {
                double dValue = sValue;
                // Pressure and humidity are read as unsigned, so a stored -1 displays as 65535.
                // Every other type stays signed.
                if (t == DataFlag.Custom.P || t == DataFlag.Custom.Humidity)
                {
                    dValue = (ushort)sValue;
                }
                Unit.type unitType = DataFlag.GetUnitType(t);
                DrawSingleValue(g, rtAux, brush, dValue, unitType, true, 0);
                NextAuxRect(ref rtAux);
            }
        }

        /// <summary>
        /// 绘制单个自定义双精度数据
        /// </summary>
        private void DrawSingleCustomDValue(double dValue, DataFlag.CustomDUnit t, int nAuxID, int nTypeID, ref Rectangle rtAux, SolidBrush brush, Graphics g)
        {
            // Only unit codes 1 to 11 are drawn. Anything else is skipped without taking a row.
            if ((int)t <= 0 || (int)t >= 12)
            {
                return;
            }
            string key = DataFlag.Text(t, nAuxID, (NdcDefine.NDC_DATA_TYPE)nTypeID);
            if (!_systemConfig.ListHideSmallAuxParam.Contains(key))
            {
                // The value is multiplied by the scale of the entry's unit before the unit type's
                // formatting is applied.
                dValue *= Unit.GetScale(DataFlag.GetUnit(t));
                Unit.type unitType = DataFlag.GetUnitType(t);
                DrawSingleValue(g, rtAux, brush, dValue, unitType, true, 0);
                NextAuxRect(ref rtAux);
            }
        }

        /// <summary>
        /// 绘制辅助电压
        /// </summary>
        private void DrawAuxVolt(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            double dScale = 1;
            // Auxiliary voltage is shown unscaled, with its unit.
            DrawSingleValue(g, rect, brush, aux.VoltF, Unit.type.U, true, 0, dScale);
        }

        /// <summary>
        /// 绘制辅助电流
        /// </summary>
        private void DrawAuxCurr(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            // The scale comes from the auxiliary channel's own CurrStepRange. DrawSingleValue
            // still takes the decimal count from the main channel's current range.
            double dScale = Unit.GetCurrScale((float)aux.CurrStepRange, _channel.DevType);
            DrawSingleValue(g, rect, brush, aux.CurrF, Unit.type.I, true, 0, dScale);
        }

        /// <summary>
        /// 绘制辅助温度
        /// </summary>
        private void DrawAuxTemp(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            DrawSingleValue(g, rect, brush, aux.Temp, Unit.type.T, true, 0);
        }

        /// <summary>
        /// 绘制辅助压强
        /// </summary>
        private void DrawAuxAirPressure(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            double dValue = 0;
            // AirPressure reads CCap and FixTemp reads DCap, each as an int divided by 1000 with
            // the fraction kept: 101325 gives 101.325. Any other type draws 0.
            if (aux.ChlType == ChlType.type.AirPressure)
            {
                dValue = (int)aux.CCap / 1000d;
            }
            else if (aux.ChlType == ChlType.type.FixTemp)
            {
                dValue = (int)aux.DCap / 1000d;
            }
            DrawSingleValue(g, rect, brush, dValue, Unit.type.P, true, 0);
        }


        /// <summary>
        /// 绘制辅助通道1
        /// </summary>
        private void DrawAuxFixTemp1(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            // Only FixTemp channels draw this value, the low 16 bits of CCap as a signed short.
            // The caller moves the row either way.
            if (aux.ChlType == ChlType.type.FixTemp)
            {
                DrawSingleValue(g, rect, brush, (short)aux.CCap, Unit.type.T, true, 0);
            }
        }

        /// <summary>
        /// 绘制辅助通道2
        /// </summary>
        private void DrawAuxFixTemp2(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            // The second fixture temperature is the low 16 bits of DEng, read signed.
            if (aux.ChlType == ChlType.type.FixTemp)
            {
                DrawSingleValue(g, rect, brush, (short)aux.DEng, Unit.type.T, true, 0);
            }
        }

        /// <summary>
        /// 绘制辅助压力
        /// </summary>
        private void DrawAuxPressure(Graphics g, Rectangle rect, SolidBrush brush, double dValue)
        {
            // Pressure values are drawn with the pressure unit appended.
            DrawSingleValue(g, rect, brush, dValue, Unit.type.Pressure, true, 0);
        }

        /// <summary>
        /// 绘制辅助DBC
        /// </summary>
        /// <param name="brush">画刷</param>
        /// <param name="g"></param>
        /// <param name="rect">主要或辅助矩形区域</param>
        /// <param name="rtAux"></param>
        private void DrawAuxDBC(SolidBrush brush, Graphics g, Rectangle rect, ref Rectangle rtAux)
        {
            // While bRequery is set, a changed test ID or a true result from QueryDecodeDbcSmbus
            // makes this call fetch DBC and Smbus data again.
            if (_channel.bRequery)
            {
                if (_channel.bTestIDChange || Grouping.QueryDecodeDbcSmbus(_channel.ListDbc, _channel.Smbus) == true)
                {
                    // The request passes the server IP, device address and test ID together with
                    // the channel's DBC, Smbus and custom-variable objects. The cell height is
                    // checked again because the row count can change.
                    DBCDecode.GetChlDBCdata(CurrentClient.SvrIP, (byte)_channel.DevType, _channel.DevID, _channel.UnitID, _channel.ChlID, _channel.ListDbc, _channel.Smbus, _channel.CusVarGroup, _channel.TestID);
                    CellHeightChanged(rect);
                }
                //DBC和Smbus数据获取成功，则设置为false
                if (Grouping.QueryDecodeDbcSmbus(_channel.ListDbc, _channel.Smbus) == false)
                {
                    _channel.bRequery = false;
                }
            }
            //dbc解析
            foreach (Common.DBC dbc in _channel.ListDbc)
            {
                foreach (DBCMessage msg in dbc.messages)
                {
                    #region  dbc
                    foreach (DBCSignal Sig in msg.vSignals)
                    {
                        // A signal takes a row only when a virtual auxiliary channel with its
                        // AuxID exists.
                        VirtualAuxChl vaux = _channel.ListVirtualAuxChl.Find(p => p.AuxID == Sig.AuxID);
                        if (vaux == null) continue;//不存在虚拟辅助通道则继续

                        //对主通道的数据和只能写的不做解析和显示
                        if (Sig.CtrlType == Common.DBC.CtrlSignalType.M || Sig.ReadWrite == Common.DBC.ReadWrite.W) continue;

                        //_systemConfig.AuxDBCShowCommentInLarge 优先显示信号注释值
                        string strKey = Sig.strName;
                        // With AuxDBCShowCommentInLarge on and a non-empty comment, the comment is
                        // used as the hide key. Otherwise the signal name is used.
                        if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(Sig.strComment))
                        {
                            strKey = Sig.strComment;
                        }
                        if (_systemConfig.ListHideSmallAuxParam.Contains(strKey)) continue;

                        if (Sig.AuxID != vaux.AuxID) continue;
                        // The raw value is cut from the virtual channel's data at DataPos for the
                        // signal length. Factor, offset, sign, type and format then turn it into
                        // the value. Both are stored back on the signal object.
                        Sig.nRawValue = Common.DBC.GetRawValue(vaux.ListData, (int)(Sig.DataPos), (int)(Sig.GetLength()));
                        Sig.dValue = Common.DBC.GetValue(Sig.nRawValue, Sig.dFactor, Sig.dOffset, Sig.IsSigned, (int)(Sig.iLength), Sig.DataType, Sig.DataFormat);
                        // The value uses the default double-to-string conversion followed by the
                        // unit, with no fixed decimals.
                        string strText = Sig.dValue + Sig.Unit;
                        DrawSingleDBCAux(g, rtAux, brush, strText);
                        NextAuxRect(ref rtAux);
                    }
                    #endregion
                }
            }


            #region Smbus
            foreach (Chip chip in _channel.Smbus.listChip)
            {
                foreach (Register reg in chip.listReg)
                {
                    foreach (BitRegister bit in reg.listBit)
                    {
                        VirtualAuxChl vaux = _channel.ListVirtualAuxChl.Find(p => p.AuxID == bit.AuxID);
                        if (vaux == null) continue; //不存在虚拟辅助通道则继续，
                        // Smbus bits with format 10 are skipped and take no row.
                        if (bit.nFormat == 10) continue;
                        //_systemConfig.AuxDBCShowCommentInLarge 优先显示信号注释值
                        string strKey = bit.Name;
                        if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(bit.Comment))
                        {
                            strKey = bit.Comment;
                        }
                        // Smbus bits are filtered with the large-cell hidden list, the same list
                        // AuxRows uses for Smbus.
                        if (_systemConfig.ListHideLargeAuxParam.Contains(strKey)) continue;
                        if (bit.AuxID != vaux.AuxID) continue;

                        // The Smbus raw value is read the same way as a DBC signal, then converted
                        // with the bit's format, length, factor and offset.
                        int iValue = Common.DBC.GetRawValue(vaux.ListData, (int)bit.DataPos, (int)bit.Length);
                        double dValue = Common.DBC.GetValue(iValue, bit.nFormat, (int)(bit.Length), bit.dFactor, bit.dOffset);
                        string strText = dValue + bit.Unit;
                        DrawSingleDBCAux(g, rtAux, brush, strText);
                        NextAuxRect(ref rtAux);
                    }
                }
            }
            #endregion

            #region Custom
            foreach (var item in _channel.CusVarGroup.ListCusGroup)
            {
                VirtualAuxChl vaux = _channel.ListVirtualAuxChl.Find(p => p.AuxID == item.AuxID);
                if (vaux == null) continue; //不存在虚拟辅助通道则继续，

                // Custom variables are hidden by their name in the small-cell list.
                if (!_systemConfig.ListHideSmallAuxParam.Contains(item.Name))
                {
                    if (item.AuxID != vaux.AuxID) continue;
                    // Four float-sized bytes are read and their bit pattern is reinterpreted as a
                    // float, so 0x3F800000 shows as 1.
                    int iValue = Common.DBC.GetRawValue(vaux.ListData, (int)item.DataPos, (int)XClass.DataType.LENGTH_FLOAT);
                    float fValue = BitConverter.ToSingle(BitConverter.GetBytes(iValue), 0);
                    string strText = fValue + item.Unit;
                    DrawSingleDBCAux(g, rtAux, brush, strText);
                    NextAuxRect(ref rtAux);
                }
            }
            #endregion
        }

        /// <summary>
        /// 单行绘制DBC类型辅助
        /// </summary>
        private void DrawSingleDBCAux(Graphics g, Rectangle rect, SolidBrush brush, string strValue)
        {
            // DBC-family rows are drawn as ready-made text, right-aligned in the cell font.
            g.DrawString(strValue, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        /// <summary>
        /// 改变小格子高度时，所有格子重新排版
        /// </summary>
        /// <param name="rect">格子绘制矩形</param>
        private void CellHeightChanged(Rectangle rect)
        {
            //需要显示辅助，辅助行数发生变化时，改变格子高度，重新排版
            if (_isShowAux && (rect.Height - _rectMain.Height) != (AuxRows() + 1) * _panelChlView.CellValueAuxHeight)
            {
                // The cell's height below the main area must equal AuxRows()+1 auxiliary rows. For
                // example, with a cell height of 200, a main height of 120 and a row height of 16,
                // the 80 spare pixels fit 4 rows. A fifth row gives 96 ≠ 80, and the panel lays
                // out all cells again.
                _panelChlView.ResetAllCellRect();
            }
        }
    }
}
