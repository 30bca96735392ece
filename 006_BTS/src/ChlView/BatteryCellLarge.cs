/*
 * Paints one large channel cell: background, lock and flash overlays, a column of main value rows,
 * and an auxiliary section of sensor and bus values below them. OnPaint skips cells outside the
 * visible area, draws the background and overlays, then calls DrawValue, which runs DrawMain and
 * then one auxiliary painter chosen by device type. DrawMain recomputes _ValueWidth and _UnitWidth
 * on each paint, and every row painter uses them to right-align values and place unit labels, so
 * rows must be drawn after DrawMain has set them. Auxiliary painters advance a shared rectangle
 * and slot counter through NextAuxRect in two columns, and CellHeightChanged compares the height
 * used with AuxRows() to ask the panel for a new layout. End time and start date are fetched from
 * the database or a local data file and cached in fields; DrawMain's running path and OnStartTest
 * clear those caches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Network;
namespace BTS.ChlView
{
    /// <summary>
    /// Large-size cell drawn by the channel panel; it holds only layout widths and cached test
    /// times, and all channel, panel and configuration state comes from the base class.
    /// </summary>
    public class BatteryCellLarge : BatteryCellBase
    {
        /// <summary>
        /// Pixel width of the value column, recomputed at the start of every DrawMain from the
        /// rendered width of a zero time reading plus 2; each row painter right-aligns its value
        /// inside it.
        /// </summary>
        private int _ValueWidth;
        /// <summary>
        /// Pixel width kept for unit labels: the widest configured unit plus 4, reduced by DrawMain
        /// when the row is too narrow for value and unit together.
        /// </summary>
        private int _UnitWidth;
        /// <summary>
        /// True once GetEndTime has stored a result, even an empty one, so later paints reuse
        /// _endTime instead of querying; DrawMain clears it whenever the channel is drawn with the
        /// running layout.
        /// </summary>
        private bool _haveEndTime;
        /// <summary>
        /// True once GetStartDate has stored a result; OnStartTest clears it so a new test's start
        /// date is read again.
        /// </summary>
        private bool _haveStartDate;
        /// <summary>
        /// Formatted end time of the latest test; FreeTime parses it back to a DateTime, and an
        /// empty value makes FreeTime return 0.
        /// </summary>
        private string _endTime = string.Empty;
        /// <summary>
        /// Start date of the latest test as yyyy-MM-dd, or empty when no test row was found.
        /// </summary>
        private string _startDate = string.Empty;

        /// <summary>
        /// All state is set up by the base class; this class adds no constructor work.
        /// </summary>
        public BatteryCellLarge(PanelChlView demo, SysConfigParam systemConfig, Channel channelItem, IClient client)
            : base(demo, systemConfig, channelItem, client)
        { }

        /// <summary>
        /// Paint entry point for the cell. Background comes first, then overlays, and value text
        /// last so it sits on top; any exception is logged and dropped so that a single failing
        /// cell does not stop the rest of the panel from painting.
        /// </summary>
        public override void OnPaint(Graphics g)
        {
            try
            {
                // _rect is the whole cell and _rectMain its main value area; the panel maps both
                // into client coordinates before anything is drawn.
                Rectangle rectangle = _panelChlView.GetCellClientRectangle(_rect);
                Rectangle rectangle2 = _panelChlView.GetCellClientRectangle(_rectMain);
                Rectangle clientRectangle = _panelChlView.ClientRectangle;
                // Culling: return when the cell lies entirely outside the client area. Example: a
                // cell whose left edge is 900 on a client area whose right edge is 800 draws
                // nothing.
                if (rectangle.Left > clientRectangle.Right || rectangle.Top > clientRectangle.Bottom || rectangle.Bottom < clientRectangle.Top || rectangle.Right < clientRectangle.Left)
                {
                    return;
                }
                // Two start modes select their own background painters and every other mode uses
                // the default one; the 3 passed here is also passed to DrawBattery3DLine below.
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.KB)
                {
                    KBDrawBatteryBackground(g, rectangle, 3);
                }
                else if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.Pief112)
                {
                    Pief112DrawBatteryBackground(g, rectangle, 3);
                }
                else
                {
                    DrawBatteryBackground(g, rectangle, 3);
                }
                DrawLock(g);
                DrawAuxSplitLine(g, rectangle2);
                DrawStatusFlash(g);
                // The index starts at 1 and is passed by reference through the flash painters, so
                // each painter sees any change an earlier one made to it.
                int index = 1;
                DrawForbit(g, ref index);
                DrawLanguageFlash(g, ref index);
                DrawChlLockFlash(g, ref index);
                DrawChlNGFlash(g, true);
                DrawReservePauseFlash(g, ref index);
                DrawAuxBitmap(g, rectangle2);
                DrawBattery3DLine(g, rectangle, 3);
                DrawSelectedBolder(g, rectangle);
                DrawLockBackgroundPattern(g, rectangle, false);
                // Values are drawn last so they cover the background, flashes and lock pattern.
                DrawValue(g, rectangle);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Counts the auxiliary rows the large cell needs. Value slots sit two per row, so slots
        /// are summed first, then rounded up to even and halved; DBC, custom-variable and SMBus
        /// entries take one full row each and are added after halving. Example: 3 slots become 4
        /// and then 2 rows, plus 1 DBC row gives 3. CellHeightChanged compares this count with the
        /// space actually used.
        /// </summary>
        public int AuxRows()
        {
            int rows = 0;
            foreach (AuxChl auxChl in ChlItem.ListAuxChl)
            {
                rows += AuxRows(ChlItem, auxChl, _systemConfig.ListHideLargeAuxParam);
                // For 4S normal devices the running total is padded to even after each aux
                // channel, so the next channel's slots start on a fresh row. Example: a channel
                // with 3 slots brings the total to 4; a following channel with 1 slot brings it to
                // 5, padded to 6.
                if (DevType.Is4SNormal(ChlItem.DevType) && rows % 2 != 0)
                {
                    rows++;
                }
            }
            // 9S devices find their auxiliary channels through the client, filtered to those
            // mapped to this channel's ID; this mirrors the lookup in DrawAux9, so the count
            // matches what that method draws.
            if (DevType.Is9S(ChlItem.DevType))
            {
                uint zwjNuid = ChlItem.ZwjNuid;
                List<Channel> listAuxChl = (CurrentClient as Client9).LookForAuxChls(zwjNuid)
                    .Where(f => f.AuxMapChlID == ChlItem.ChlID).ToList();
                // One slot per auxiliary type reported by ChlRtParam9, or 2 slots when it reports
                // none, matching the T1 and V1 placeholders DrawAux9 draws in that case.
                if (listAuxChl.Count > 0 && ChlItem.ChlRtParam9 != null)
                {
                    int auxTypeCount = ChlItem.ChlRtParam9.GetAllAuxType().Count;
                    if (auxTypeCount == 0)
                    {
                        rows += 2;
                    }
                    else
                    {
                        rows += auxTypeCount;
                    }
                }
            }
            // Round the slot total up to even so a half-filled last row counts as a whole row;
            // example: 7 slots become 8, which halves to 4 rows.
            if (rows % 2 != 0)
            {
                rows++;
            }
            rows /= 2;
            // Full-width entries are added after halving because each one occupies a row of its
            // own (see NextDBCAuxRect).
            rows += DBCAuxRows(ChlItem.ListDbc, ChlItem.CusVarGroup, _systemConfig.ListHideLargeAuxParam);
            return rows + SmbusAuxRows(ChlItem.Smbus, _systemConfig.ListHideLargeAuxParam);
        }
        /// <summary>
        /// Square of CellValueHeight at the bottom-right of the main area, inset BlankWidth from
        /// the right and BulgeHeight from the bottom. Example: main area right 200 and bottom 150,
        /// BlankWidth 4, BulgeHeight 10, CellValueHeight 16 gives a 16×16 square at (180,124).
        /// Returns Empty when the channel has no aux channels, so DrawLock shows no icon.
        /// </summary>
        public Rectangle GetLockRect()
        {
            if (_channel.ListAuxChl.Count == 0)
            {
                return Rectangle.Empty;
            }
            return new Rectangle(_rectMain.Right - _panelChlView.BlankWidth - _panelChlView.CellValueHeight, 
                _rectMain.Bottom - _panelChlView.BulgeHeight - _panelChlView.CellValueHeight, _panelChlView.CellValueHeight, 
                _panelChlView.CellValueHeight);
        }
        private void DrawLock(Graphics g)
        {
            // GetLockRect is mapped to client coordinates; an Empty result means no aux channels
            // and therefore no lock icon.
            Rectangle itemRectangle = _panelChlView.GetCellClientRectangle(GetLockRect());
            if (itemRectangle == Rectangle.Empty)
            {
                return;
            }
            // The image key depends on whether the aux section is locked; when the panel has no
            // image for the key, nothing is drawn.
            string itemName = "UnLock";
            if (_isLockAux)
            {
                itemName = "Lock";
            }
            Image image = _panelChlView.LookForImg(itemName);
            if (image != null)
            {
                g.DrawImage(image, itemRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// When the aux section is shown, draws a 2-pixel line in the 3D shadow colour along the
        /// bottom of the main area, inset BlankWidth on both sides, to separate main rows from aux
        /// rows.
        /// </summary>
        private void DrawAuxSplitLine(Graphics g, Rectangle rtMain)
        {
            if (!_isShowAux)
            {
                return;
            }
            using (Pen pen = new Pen(_panelChlView._color3DShadow, 2f))
            {
                g.DrawLine(pen, rtMain.Left + _panelChlView.BlankWidth, rtMain.Bottom, rtMain.Right - _panelChlView.BlankWidth, rtMain.Bottom);
            }
        }
        /// <summary>
        /// Runs only when the aux section is hidden (the opposite of DrawAuxSplitLine): it draws
        /// one battery icon per aux channel, at most 8, side by side near the bottom-left of the
        /// main area to show that aux data exists. Example: 11 aux channels give 8 icons, each
        /// CellValueHeight wide, placed with no gap.
        /// </summary>
        private void DrawAuxBitmap(Graphics g, Rectangle rtMain)
        {
            if (_isShowAux)
            {
                return;
            }
            int count = _channel.ListAuxChl.Count;
            if (count <= 0)
            {
                return;
            }
            // The first icon sits BlankWidth+8 from the left edge and 6 pixels above the bottom
            // band; the loop then moves it right by one icon width per step.
            Rectangle rect = new Rectangle(rtMain.X + _panelChlView.BlankWidth + 8, 
                rtMain.Bottom - _panelChlView.BlackHeight - _panelChlView.CellValueHeight - 6, 
                _panelChlView.CellValueHeight, _panelChlView.CellValueHeight);
            for (int i = 0; i < Math.Min(count, 8); i++)
            {
                DrawSingleAuxBitmap(g, rect);
                rect.X += _panelChlView.CellValueHeight;
            }
        }
        /// <summary>
        /// Draws the panel's "Battery" image stretched to the given square; when the image list has
        /// no such entry, nothing is drawn.
        /// </summary>
        private void DrawSingleAuxBitmap(Graphics g, Rectangle rect)
        {
            Image image = _panelChlView._imageList.Images["Battery"];
            if (image != null)
            {
                g.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// Main rows always come first. Plus devices are tested before 9S, and any other device
        /// type uses the generic DrawAux; only one aux painter runs per paint.
        /// </summary>
        private void DrawValue(Graphics g, Rectangle rect)
        {
            DrawMain(g, rect);
            if (DevType.IsPlus(_channel.DevType))
            {
                DrawAuxPlus(g, rect);
                return;
            }
            if (DevType.Is9S(_channel.DevType))
            {
                DrawAux9(g, rect);
                return;
            }
            DrawAux(g, rect);
        }
        /// <summary>
        /// Lays out and draws the main value rows. It first sizes the value and unit columns and
        /// centres them in the row, then picks one of three layouts: the supercapacitor result
        /// layout for one fixture mode, the idle layout built from the finish display list, or the
        /// running layout built from the large display list. Each row painter draws at rtStatus,
        /// and NextMainRect then moves it down one row, so the order of the blocks below is the
        /// on-screen order.
        /// </summary>
        private void DrawMain(Graphics g, Rectangle rect)
        {
            // One brush, for aux index 0, colours every main value of the channel.
            SolidBrush brush = _panelChlView.GetBrush(_channel, 0);
            // The status row starts BlackHeight below the cell top, and the cycle/step row is a
            // further BulgeHeight lower; both are CellValueHeight tall.
            Rectangle rtStatus = new Rectangle(rect.X, rect.Y + _panelChlView.BlackHeight, rect.Width, _panelChlView.CellValueHeight);
            Rectangle rtCycleStep = new Rectangle(rect.X, rect.Y + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, rect.Width, _panelChlView.CellValueHeight);
            GetChlRtParam9();
            // The status rectangle loses BlankWidth on each side; the cycle/step rectangle loses
            // only 1 pixel on each side.
            rtStatus.Inflate(-_panelChlView.BlankWidth, 0);
            DrawChlID(g, rtStatus);
            rtCycleStep.Inflate(-1, 0);
            DrawCycleStepID(g, rtCycleStep, brush);
            // The value column is sized from how wide a zero time reading renders in the current
            // time unit (seconds or not), plus 2 pixels.
            bool isTimeUnitSeconds = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time) == Unit.UnitIndex.Time_s;
            _ValueWidth = ValueValidate.GetLength(SystemUnit.SetTimeDispaly(0.0, isTimeUnitSeconds, true), _panelChlView.CellValueHeight) + 2;
            _UnitWidth = GetMaxUnitWidth() + 4;
            // When the row is wider than value plus unit, the pair is centred. Example: row width
            // 200, value 90, unit 30 moves X right by 40 and sets the width to 120. When the row
            // is narrower, the unit width shrinks to what remains; example: width 100 and value 90
            // leave a unit width of 10.
            if (rtStatus.Width > _ValueWidth + _UnitWidth)
            {
                rtStatus.X += (rtStatus.Width - _ValueWidth - _UnitWidth) / 2;
                rtStatus.Width = _ValueWidth + _UnitWidth;
            }
            else if (_ValueWidth + _UnitWidth > rtStatus.Width)
            {
                _UnitWidth = rtStatus.Width - _ValueWidth;
            }
            else if (_ValueWidth > rtStatus.Width)
            {
                _UnitWidth = 0;
                _ValueWidth = rtStatus.Width;
            }
            // The first value row starts one pixel below the status flash area, whatever Y was
            // computed above.
            rtStatus.Y = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(0)).Bottom + 1;
            // Two display lists: the large list drives the running layout and the finish list
            // drives the idle layout; both are filtered through RemoveInvalidType before use.
            List<ChlViewDisplay.type> listDisplay = RemoveInvalidType(_systemConfig.ListLargeChlViewDisplay);
            List<ChlViewDisplay.type> listFinish = RemoveInvalidType(_systemConfig.ListBigFinishViewDisplay);
            // In this start mode, with auto-line test start enabled on a fixture node, the cell
            // shows only the supercapacitance result and, when DCR selection is in use, the DCR
            // result; the method returns afterwards, so none of the normal rows are drawn.
            if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.KB
                && _panelChlView.AutoLineConfig.KbTeststart
                && _panelChlView.NodeType == NodeEx.type.fixture)
            {
                if (!listDisplay.Contains(ChlViewDisplay.type.SupCap))
                {
                    listDisplay.Add(ChlViewDisplay.type.SupCap);
                }
                if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing &&
                    !listDisplay.Contains(ChlViewDisplay.type.Dcr))
                {
                    listDisplay.Add(ChlViewDisplay.type.Dcr);
                }
                // Half of the entries beyond two are skipped as leading rows so the result rows
                // sit lower in the cell. Example: 6 entries skip (6−2)/2 = 2 rows.
                int offsetRows = listDisplay.Count() - 2;
                offsetRows /= 2;
                for (int j = 0; j < offsetRows; j++)
                {
                    NextMainRect(ref rtStatus);
                }
                Common.SysSet.UploadData resModel = new Common.SysSet.UploadData();
                // Results are drawn only when Getchlresult fills resModel; otherwise this layout
                // leaves the rows blank.
                if (this.Getchlresult(ref resModel))
                {
                    if (listDisplay.Contains(ChlViewDisplay.type.SupCap))
                    {
                        // The capacitance result takes two rows, so two advances happen before the
                        // DCR row.
                        DrawSupcap(g, rect, rtStatus, brush, resModel);
                        NextMainRect(ref rtStatus);
                        NextMainRect(ref rtStatus);
                    }
                    if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing
                        && listDisplay.Contains(ChlViewDisplay.type.Dcr))
                    {
                        DrawDcr(g, rect, rtStatus, brush, resModel);
                    }
                }
                return;
            }
            // Idle layout: used for Free, and also for Ready, Pause, Delay, Protect, Recover and
            // PrepareTest when ShowFreeWhenPrt is set. It draws status, then optional voltage, end
            // time, free time and DCR rows from the finish list.
            if (_channel.WorkTypee == WorkType.type.Free || (_systemConfig.ShowFreeWhenPrt &&
                (_channel.WorkTypee == WorkType.type.Ready ||
                _channel.WorkTypee == WorkType.type.Pause ||
                _channel.WorkTypee == WorkType.type.Delay ||
                _channel.WorkTypee == WorkType.type.Protect ||
                _channel.WorkTypee == WorkType.type.Recover ||
                _channel.WorkTypee == WorkType.type.PrepareTest)))
            {
                // Row counts of both layouts. The curve adds one row because it spans two, the end
                // time adds one because it may wrap onto two, and two start modes add one for the
                // DCR row drawn further down.
                int runRows = listDisplay.Count();
                if (listDisplay.Contains(ChlViewDisplay.type.Curve))
                {
                    runRows++;
                }
                int finishRows = listFinish.Count();
                if (listFinish.Contains(ChlViewDisplay.type.EndTimedPoint))
                {
                    finishRows++;
                }
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.CallaVelPatchTyd
                    || _systemConfig.sysSet.StartModee == SystemSet.StartMode.ALBEZOTechToConcentratorCharge)
                {
                    finishRows++;
                }
                // When the running layout is taller, the idle rows are pushed down by half the
                // difference. Example: 8 running rows and 4 idle rows skip 2 rows; if the idle
                // layout is as tall or taller, no rows are skipped.
                int offsetRows = 0;
                if (runRows > finishRows)
                {
                    offsetRows = runRows - finishRows;
                    offsetRows /= 2;
                }
                for (int j = 0; j < offsetRows; j++)
                {
                    NextMainRect(ref rtStatus);
                }
                string statusText = WorkType.Text(_channel.WorkTypee);
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.CallaVelPatchTyd && _channel.WorkTypee == WorkType.type.Delay)
                {
                    statusText = string.Empty;
                }
                int length = ValueValidate.GetLength(statusText, _panelChlView.CellValueHeight);
                // The status row is always the first row drawn.
                DrawStatus(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
                if (listFinish.Contains(ChlViewDisplay.type.Volt))
                {
                    DrawVolt(g, rect, rtStatus, brush);
                    NextMainRect(ref rtStatus);
                }
                if (listFinish.Contains(ChlViewDisplay.type.EndTimedPoint))
                {
                    // The end time may need one or two rows; DrawFinishTime reports the count
                    // through finishTimeRows and the loop advances by that many.
                    int finishTimeRows;
                    DrawFinishTime(g, rect, rtStatus, brush, out finishTimeRows);
                    for (int j = 0; j < finishTimeRows; j++)
                    {
                        NextMainRect(ref rtStatus);
                    }
                }
                if (listFinish.Contains(ChlViewDisplay.type.FreeTimed))
                {
                    DrawFreeTime(g, rect, rtStatus, brush);
                    NextMainRect(ref rtStatus);
                }
                // The DCR row is drawn only in these two start modes, and only when the channel
                // has DCR data; the overload without a result reads _channel.DcrInfo.
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.CallaVelPatchTyd && _channel.DcrInfo != null)
                {
                    DrawDcr(g, rect, rtStatus, brush);
                    NextMainRect(ref rtStatus);
                }
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.ALBEZOTechToConcentratorCharge && _channel.DcrInfo != null)
                {
                    DrawDcr(g, rect, rtStatus, brush);
                    NextMainRect(ref rtStatus);
                }
                return;
            }
            // Drawing the running layout clears the end-time cache, so the next idle paint fetches
            // the end time of the test that just ran.
            _haveEndTime = false;
            _endTime = string.Empty;
            // In the running layout each row below is drawn only when its type is in the large
            // display list; the row order comes from this code, not from the order of the list.
            DrawStatus(g, rect, rtStatus, brush);
            NextMainRect(ref rtStatus);
            if (listDisplay.Contains(ChlViewDisplay.type.Volt))
            {
                DrawVolt(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            if (listDisplay.Contains(ChlViewDisplay.type.Current))
            {
                DrawCurr(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            if (listDisplay.Contains(ChlViewDisplay.type.Capacity))
            {
                DrawCap(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            if (listDisplay.Contains(ChlViewDisplay.type.TotalCapacity))
            {
                DrawTotalCap(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            if (listDisplay.Contains(ChlViewDisplay.type.CapRate))
            {
                DrawCapRate(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            // ALDETOR start modes never show the energy row.
            if (!SystemSet.IsALDETOR(_systemConfig.sysSet.StartModee))
            {
                if (listDisplay.Contains(ChlViewDisplay.type.Energy))
                {
                    DrawEng(g, rect, rtStatus, brush);
                    NextMainRect(ref rtStatus);
                }
            }
            if (listDisplay.Contains(ChlViewDisplay.type.TotalEnergy))
            {
                DrawTotalEng(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            if (listDisplay.Contains(ChlViewDisplay.type.StepTimed))
            {
                DrawStepTime(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            if (listDisplay.Contains(ChlViewDisplay.type.TotalTimed))
            {
                DrawTotalTime(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            if (listDisplay.Contains(ChlViewDisplay.type.OpenCloseState))
            {
                DrawModeOpenClose(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            if (listDisplay.Contains(ChlViewDisplay.type.PharosStat))
            {
                DrawPolarStatus(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            if (listDisplay.Contains(ChlViewDisplay.type.DateTime))
            {
                DrawStartDate(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
            }
            // The curve is drawn two rows tall (see UpdateCurve), so the rectangle is advanced
            // twice.
            if (listDisplay.Contains(ChlViewDisplay.type.Curve))
            {
                DrawCurve(g, rect, rtStatus, brush);
                NextMainRect(ref rtStatus);
                NextMainRect(ref rtStatus);
            }
        }
        /// <summary>
        /// Returns the widest rendered unit label among the large display types, each measured at
        /// CellValueHeight in its currently selected unit. Example: V, mA and mAh give the width of
        /// mAh. When the list is empty or every width is 0, the width of "μAh" is used so the unit
        /// column never collapses. The work runs inside a FuncTime scope.
        /// </summary>
        private int GetMaxUnitWidth()
        {
            int maxWidth = 0;
            using (new FuncTime("获取单位字符宽度", 1.0, false))
            {
                foreach (ChlViewDisplay.type displayType in RemoveInvalidType(_systemConfig.ListLargeChlViewDisplay))
                {
                    Unit.type unitType = ChlViewDisplay.GetUnitType(displayType);
                    int width = ValueValidate.GetLength(Unit.GetUnit(_systemConfig.SysUnit.GetUnitIndex(unitType)), _panelChlView.CellValueHeight);
                    if (width > maxWidth)
                    {
                        maxWidth = width;
                    }
                }
                if (maxWidth == 0)
                {
                    maxWidth = ValueValidate.GetLength("μAh", _panelChlView.CellValueHeight);
                }
            }
            return maxWidth;
        }
        /// <summary>
        /// Draws the status row. Not running: the auto-line status if set, else the beep text for
        /// Delay, Ready or PrepareTest with a non-zero VoiceLightState, else the work-type text.
        /// Running: the step-type text. Suffixes for recording and lock reason follow, and the text
        /// is then placed in one of three ways according to state and width.
        /// </summary>
        private void DrawStatus(Graphics g, Rectangle rtBround, Rectangle rtValue, SolidBrush brush)
        {
            string text = string.Empty;
            if (!_channel.IsRunning)
            {
                if (!string.IsNullOrWhiteSpace(_channel.AutoLineStatus))
                {
                    text = _channel.AutoLineStatus;
                }
                else if ((_channel.WorkTypee == WorkType.type.Delay || _channel.WorkTypee == WorkType.type.Ready ||
                    _channel.WorkTypee == WorkType.type.PrepareTest) && _channel.VoiceLightState > 0U)
                {
                    text = Resource.beep;
                }
                else
                {
                    text = WorkType.Text(_channel.WorkTypee);
                    // In this start mode a paused channel shows the pause resource text in place
                    // of the work-type text.
                    if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.galdanexSidiInnerResistance &&
                        _channel.WorkTypee == WorkType.type.Pause)
                    {
                        text = Resource.pause;
                    }
                }
            }
            else
            {
                // A running channel clears its auto-line status, so stale auto-line text is not
                // shown when the channel stops again.
                _channel.AutoLineStatus = string.Empty;
                text = StepType.Text(_channel.StepType);
            }
            // In idle-type states, "(recording)" is appended when the device has EnableFreeData
            // set and bit 2 of the channel's IR value is set.
            if (_channel.WorkTypee == WorkType.type.Free || _channel.WorkTypee == WorkType.type.Protect ||
                _channel.WorkTypee == WorkType.type.Ready || _channel.WorkTypee == WorkType.type.Pause ||
                _channel.WorkTypee == WorkType.type.Delay || _channel.WorkTypee == WorkType.type.Recover
                || _channel.WorkTypee == WorkType.type.PrepareTest)
            {
                Device device = CurrentClient.LookForDev(_channel.DevType, _channel.DevID);
                if (device != null && device.EnableFreeData && (1 << 2 & _channel.IR) != 0)
                {
                    text = text + "(" + Resource.recording + ")";
                }
            }
            // The lock reason is appended only when the channel is locked and the lock has a
            // non-blank user name.
            if (_channel.Locked && !string.IsNullOrWhiteSpace(_channel.LockInfo.UserName))
            {
                text = text + "(" + _channel.LockInfo.LockReason + ")";
            }
            // A Free channel's status is drawn across the full cell width from X+2 with wrapping,
            // without the value-column alignment.
            if (_channel.WorkTypee == WorkType.type.Free)
            {
                Rectangle rectangle2 = new Rectangle(rtBround.X + 2, rtValue.Y, rtBround.Width, rtValue.Height);
                g.DrawString(text, _panelChlView.CellFont, brush, rectangle2, _panelChlView._stringFormatWrap);
                return;
            }
            Rectangle rectangle3;
            int length = ValueValidate.GetLength(text, _panelChlView.CellValueHeight);
            // Right edge of the value column in cell coordinates: _ValueWidth plus the centring
            // inset. Example: cell width 200 and row width 120 give an inset of 40, so with
            // _ValueWidth 90 the column spans 130 pixels and its edge lines up with the values in
            // the rows below.
            int valueColumnWidth = _ValueWidth + (rtBround.Width - rtValue.Width) / 2;
            // Text too wide for the column, within 2 pixels, is left-aligned across the whole
            // cell; shorter text is right-aligned in the column like a value.
            if (length >= valueColumnWidth - 2)
            {
                rectangle3 = new Rectangle(rtBround.X + 2, rtValue.Y, rtBround.Width, rtValue.Height);
                g.DrawString(text, _panelChlView.CellFont, brush, rectangle3, _panelChlView._stringFormatNear);
                return;
            }
            rectangle3 = new Rectangle(rtBround.X, rtValue.Y, valueColumnWidth, rtValue.Height);
            g.DrawString(text, _panelChlView.CellFont, brush, rectangle3, _panelChlView._stringFormatFar);
        }
        // Total Time
        private void DrawTotalTime(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            string text = string.Empty;
            if (_channel.WorkTypee == WorkType.type.Free)
            {
                // A Free channel shows zero; otherwise the channel total time is used, and 9S
                // devices read it through GetChlTotalTime9.
                text = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time);
            }
            else
            {
                ulong totalTime = (ulong)_channel.TotalTime;
                if (DevType.Is9S(_channel.DevType))
                {
                    totalTime = GetChlTotalTime9();
                }
                text = _systemConfig.SysUnit.ToDisplayValueStr(totalTime, Unit.type.Time);
            }
            // Same value-column geometry as the other rows: it starts at the cell's left edge and
            // ends _ValueWidth past the centred row's start.
            Rectangle rectangle2 = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(text, _panelChlView.CellFont, brush, rectangle2, _panelChlView._stringFormatFar);
            Unit.UnitIndex unitIndex = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time);
            // A separate unit label is drawn only for time units other than seconds and
            // milliseconds; for those two no label is drawn.
            if (unitIndex != Unit.UnitIndex.Time_s && unitIndex != Unit.UnitIndex.Time_ms)
            {
                string unit = Unit.GetUnit(unitIndex);
                // The unit label fills the row width left over after the value column, starting at
                // the value column's right edge.
                Rectangle rectangle = new Rectangle(rectangle2.Right, rectangle2.Y, rect.Width - _ValueWidth, rectangle2.Height);
                g.DrawString(unit, _panelChlView.CellFont, _panelChlView._brushUnit, rectangle, _panelChlView._stringFormatNear);
            }
        }
        // ModeOpenClose
        private void DrawModeOpenClose(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            // Bit 0 of the channel's IR value picks the text: clear shows the close resource text,
            // set shows the open resource text.
            string text;
            if ((_channel.IR & 1) == 0)
            {
                text = Resource.close;
            }
            else
            {
                text = Resource.Open;
            }
            Rectangle rectangle = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(text, _panelChlView.CellFont, brush, rectangle, _panelChlView._stringFormatFar);
        }
        // PolarStatus
        private void DrawPolarStatus(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            // Bit 4 (value 16) of the IR value picks the text: clear shows the positive resource
            // text, set shows the negative one.
            string text;
            if ((_channel.IR & 16) == 0)
            {
                text = Resource.positive;
            }
            else
            {
                text = Resource.negative;
            }
            Rectangle rectangle = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(text, _panelChlView.CellFont, brush, rectangle, _panelChlView._stringFormatFar);
        }
        // StartDate
        private void DrawStartDate(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            // The start date is right-aligned in the value column when it fits; when it is wider
            // than the column, it is drawn left-aligned in the whole row rectangle.
            string startDate = GetStartDate();
            Rectangle rectangle = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            if (ValueValidate.GetLength(startDate, _panelChlView.CellValueHeight) > rectangle.Width)
            {
                g.DrawString(startDate, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatNear);
                return;
            }
            g.DrawString(startDate, _panelChlView.CellFont, brush, rectangle, _panelChlView._stringFormatFar);
        }
        // Curve
        private void DrawCurve(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            try
            {
                // With no samples there is no curve, and the two curve rows stay blank.
                if (_channel.ListRtCurveData.Count <= 0)
                {
                    return;
                }
                List<double> listTime = new List<double>();
                List<double> listVolt = new List<double>();
                List<double> listCurr = new List<double>();
                foreach (RtCurveItem rtCurveItem in _channel.ListRtCurveData)
                {
                    // X values are milliseconds since the first sample's AbsTime, so the first
                    // point is always 0. Example: samples 0.5 s apart give 0, 500, 1000 and so on.
                    listTime.Add((rtCurveItem.AbsTime - _channel.ListRtCurveData[0].AbsTime).TotalMilliseconds);
                    listVolt.Add((double)rtCurveItem.Volt);
                    // Each sample's current is divided by the scale for its own range; when the
                    // recorded range is zero, the channel's charge current range is used instead.
                    float sampleRange = rtCurveItem.Range;
                    if (Common.BTS.IsZero((double)sampleRange))
                    {
                        sampleRange = _channel.ChgCurrRange;
                    }
                    double currScale = Unit.GetCurrScale(sampleRange, _channel.DevType);
                    listCurr.Add((double)rtCurveItem.Curr / currScale);
                }
                UpdateCurve(g, rtBrond, rect, listTime, listVolt, listCurr);
            }
            catch (Exception ex)
            {
                // Curve failures are logged at debug level only, and the rest of the cell still
                // paints.
                LogFile.LogDebug(ex.ToString());
            }
        }
        // UpdateCurve
        private void UpdateCurve(Graphics g, Rectangle rtBrond, Rectangle rect, List<double> xd, List<double> yd1, List<double> yd2)
        {
            // The plot starts BlankWidth+5 from the cell's left edge and leaves CellValueHeight
            // free on the right; its height is two rows.
            int indent = _panelChlView.BlankWidth + 5 + _panelChlView.CellValueHeight;
            int curveWidth = rtBrond.Width - indent;
            int curveHeight = rect.Height * 2;
            Curve.MultiYDemo curverswap;
            Curve.CurverItem curverItem;
            InitCurve(curveWidth, curveHeight, out curverItem, out curverswap);
            // CurveTime is multiplied by 1000 to match the millisecond X values. Example: a
            // CurveTime of 60 gives a 60000 ms window.
            double timeWindow = (double)(_systemConfig.sysSet.CurveTime * 1000U);
            double range = SystemUnit.ToBaseValue((float)_channel.VoltRange, Unit.UnitIndex.V);
            double range2 = SystemUnit.ToBaseValue((float)_channel.VoltRange, Unit.UnitIndex.MA);
            Curve.CurverLineItem curverLineItem = curverItem.YName[0];
            // Each line's old points are removed before its scale is set and its new points added,
            // because the same curve object is reused for every cell.
            curverswap.RemoveCurver(curverLineItem, "");
            curverswap.SetYScale(curverLineItem, yd1, -1, 1, 1.0, true);
            curverswap.AddLineItem(curverLineItem, xd, yd1, 1.0, "", timeWindow, range);
            curverLineItem = curverItem.YName[1];
            curverswap.RemoveCurver(curverLineItem, "");
            curverswap.SetYScale(curverLineItem, yd2, -1, -1, 1.0, true);
            curverswap.AddLineItem(curverLineItem, xd, yd2, 1.0, "", timeWindow, range2);
            // Axes and pane are recalculated after both lines are replaced, before the control is
            // rendered.
            curverswap.ZedGraphControl.AxisChange();
            curverswap.ZedGraphControl.ResizeMasterPane();
            // The control is not on screen; it renders into a bitmap exactly the size of the plot
            // area, which is then drawn 1:1 at the plot position and disposed after the copy.
            using (Bitmap bitmap = new Bitmap(curveWidth, curveHeight))
            {
                curverswap.ZedGraphControl.DrawToBitmap(bitmap, new Rectangle(0, 0, curveWidth, curveHeight));
                Rectangle rectangle = new Rectangle(rtBrond.X + _panelChlView.BlankWidth + 5, rect.Y, curveWidth, curveHeight);
                g.DrawImage(bitmap, rectangle, 0, 0, curveWidth, curveHeight, GraphicsUnit.Pixel);
            }
        }
        // InitCurve
        private void InitCurve(int nWidth, int nHeight, out Curve.CurverItem curverItem, out Curve.MultiYDemo curve)
        {
            if (_panelChlView._curve == null)
            {
                Curve.CurverItem curverItem2 = new Curve.CurverItem();
                curverItem2.XType = Common.Nda.Curve.AxisType.Time;
                curverItem2.UnitIndex = Unit.UnitIndex.Time_s;
                curverItem2.IsShow = true;
                curverItem2.XVisable = false;
                curverItem2.Y1Visable = false;
                curverItem2.Y2Visable = false;
                curverItem2.Y3Visable = false;
                curverItem2.Y4Visable = false;
                curverItem2.TitleVisable = false;
                Curve.CurverLineItem curverLineItem = new Curve.CurverLineItem();
                curverLineItem.YAxisType = "Y1";
                curverLineItem.ParamType = Common.Nda.Curve.AxisType.Volt;
                curverLineItem.UnitIndex = Unit.UnitIndex.V;
                curverLineItem.ForeColor = Color.Blue;
                curverLineItem.IsShow = true;
                curverItem2.YName.Add(curverLineItem);
                curverLineItem = new Curve.CurverLineItem();
                curverLineItem.YAxisType = "Y2";
                curverLineItem.ParamType = Common.Nda.Curve.AxisType.Curr;
                curverLineItem.UnitIndex = Unit.UnitIndex.mA;
                curverLineItem.ForeColor = Color.Red;
                curverLineItem.IsShow = true;
                curverItem2.YName.Add(curverLineItem);
                curve = new Curve.MultiYDemo(curverItem2);
                curve.IsCheckModule = false;
                curve.IsShowLabelTitle = false;
                curve.ClickMode = Curve.MultiYDemo.enumClickMode.None;
                curve.TipMode = Curve.MultiYDemo.enumTipMode.ShowValue;
                curve.ZedGraphControl.Dock = DockStyle.Fill;
                curve.ZedGraphControl.IsDrawBorder = false;
                curve.ZedGraphControl.AllowUserResize = false;
                curve.ZedGraphControl.GraphPane.TopBorderVisiable = false;
                curve.ZedGraphControl.GraphPane.LeftBorderVisiable = false;
                curve.ZedGraphControl.GraphPane.RightBorderVisiable = false;
                curve.ZedGraphControl.GraphPane.BottomBorderVisiable = false;
                _panelChlView._curve = curve;
                _panelChlView._curveItem = curverItem2;
            }
            // The channel's colour from ChlColorInfo is used as background; an empty colour falls
            // back to the panel's cell background colour.
            Color blackColor = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
            if (blackColor.IsEmpty)
            {
                blackColor = _panelChlView._colorCellBackground;
            }
            _panelChlView._curveItem.BackColor = blackColor;
            _panelChlView._curve.GraphPane.Chart.Fill.Color = blackColor;
            _panelChlView._curve.ZedGraphControl.BackColor = blackColor;
            // The control is resized to the plot area each time, since cells can request different
            // sizes from the same control.
            _panelChlView._curve.ZedGraphControl.Width = nWidth;
            _panelChlView._curve.ZedGraphControl.Height = nHeight;
            curverItem = _panelChlView._curveItem;
            curve = _panelChlView._curve;
        }
        private void DrawStepTime(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            // A Free channel shows zero; otherwise TestTime is shown. The unit label follows the
            // same seconds/milliseconds rule as the total-time row.
            string text = string.Empty;
            if (_channel.WorkTypee == WorkType.type.Free)
            {
                text = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time);
            }
            else
            {
                text = _systemConfig.SysUnit.ToDisplayValueStr(_channel.TestTime, Unit.type.Time);
            }
            Rectangle rectangle2 = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(text, _panelChlView.CellFont, brush, rectangle2, _panelChlView._stringFormatFar);
            Unit.UnitIndex unitIndex = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time);
            if (unitIndex != Unit.UnitIndex.Time_s && unitIndex != Unit.UnitIndex.Time_ms)
            {
                string unit = Unit.GetUnit(unitIndex);
                Rectangle rectangle = new Rectangle(rectangle2.Right, rectangle2.Y, rect.Width - _ValueWidth, rectangle2.Height);
                g.DrawString(unit, _panelChlView.CellFont, _panelChlView._brushUnit, rectangle, _panelChlView._stringFormatNear);
            }
        }
        /// <summary>
        /// Shows the latest test's end time, or an all-zero placeholder when none is known. The
        /// text is always drawn wrapped in a two-row box; nRows only tells DrawMain whether to
        /// advance one row, or two when the text is wider than the cell.
        /// </summary>
        private void DrawFinishTime(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush, out int nRows)
        {
            string text = string.Empty;
            text = GetEndTime();
            if (string.IsNullOrWhiteSpace(text))
            {
                text = string.Format("0000-00-00 00:00:00");
            }
            nRows = 1;
            if (ValueValidate.GetLength(text, _panelChlView.CellValueHeight) > rtBrond.Width)
            {
                nRows = 2;
            }
            Rectangle rectangle = new Rectangle(rtBrond.X, rect.Y, rtBrond.Width, rect.Height * 2);
            g.DrawString(text, _panelChlView.CellFont, brush, rectangle, _panelChlView._stringFormatWrap);
        }
        /// <summary>
        /// Shows elapsed time since the end time; GetEndTime is called first when no end time is
        /// cached, so FreeTime has a value to parse.
        /// </summary>
        private void DrawFreeTime(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            if (!_haveEndTime)
            {
                GetEndTime();
            }
            string text = string.Empty;
            text = _systemConfig.SysUnit.ToDisplayValueStr((double)FreeTime, Unit.type.Time, 0f, true, 0);
            Rectangle rectangle2 = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(text, _panelChlView.CellFont, brush, rectangle2, _panelChlView._stringFormatFar);
            Unit.UnitIndex unitIndex = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time);
            if (unitIndex != Unit.UnitIndex.Time_s && unitIndex != Unit.UnitIndex.Time_ms)
            {
                string unit = Unit.GetUnit(unitIndex);
                Rectangle rectangle = new Rectangle(rectangle2.Right, rectangle2.Y, rect.Width - _ValueWidth, rectangle2.Height);
                g.DrawString(unit, _panelChlView.CellFont, _panelChlView._brushUnit, rectangle, _panelChlView._stringFormatNear);
            }
        }
        /// <summary>
        /// Milliseconds from the cached end time to now. Returns 0 when _endTime is empty or does
        /// not parse, and when the end time is in the future. Example: an end time 90 seconds ago
        /// gives 90000.
        /// </summary>
        public ulong FreeTime
        {
            get
            {
                DateTime result;
                if (!DateTime.TryParse(_endTime, out result))
                {
                    return 0UL;
                }
                double totalMilliseconds = (DateTime.Now - result).TotalMilliseconds;
                if (totalMilliseconds < 0.0)
                {
                    return 0UL;
                }
                return (ulong)totalMilliseconds;
            }
        }
        // GetEndTime
        private string GetEndTime()
        {
            try
            {
                if (CurrentClient == null || !CurrentClient.Connected)
                {
                    return string.Empty;
                }
                string text = string.Empty;
                // 9S devices query the end time only while Free or Paused, and on every such call
                // even when a value is cached; a year after 1970 counts as a real time and is
                // cached.
                if (DevType.Is9S(_channel.DevType))
                {
                    if (_channel.WorkTypee == WorkType.type.Free || _channel.WorkTypee == WorkType.type.Pause)
                    {
                        DateTime endTime = MySqlHelper9.GetEndTime(_channel.SvrIP, _channel.Zwj.Nuid, (byte)_channel.RealChlID, _channel.TestID);
                        if (endTime.Year > 1970)
                        {
                            text = _systemConfig.SysUnit.ToAbsTimeStr(endTime);
                            _endTime = text;
                            _haveEndTime = true;
                        }
                    }
                    if (_haveEndTime)
                    {
                        return _endTime;
                    }
                }
                else
                {
                    // From TC500N on, a waiting state (or Free on TC500NEx and later) with
                    // EnableFreeTime on the device and a non-zero ReservePauseTime shows that
                    // field as Unix-epoch seconds. Example: 86400 is shown as one day after the
                    // epoch.
                    if (_channel.DevType >= DevType.type.TC500N)
                    {
                        if (_channel.WorkTypee == WorkType.type.Pause || _channel.WorkTypee == WorkType.type.Ready ||
                            _channel.WorkTypee == WorkType.type.Delay || _channel.WorkTypee == WorkType.type.Protect ||
                            _channel.WorkTypee == WorkType.type.Recover || _channel.WorkTypee == WorkType.type.PrepareTest ||
                            (_channel.DevType >= DevType.type.TC500NEx && _channel.WorkTypee == WorkType.type.Free))
                        {
                            if (_channel.Dev != null && _channel.Dev.EnableFreeTime && _channel.ReservePauseTime != 0U)
                            {
                                DateTime d = new DateTime(1970, 1, 1, 0, 0, 0);
                                DateTime d2 = d.AddSeconds(_channel.ReservePauseTime);
                                text = _systemConfig.SysUnit.ToAbsTimeStr(d2);
                                return text;
                            }
                        }
                    }
                    if (_haveEndTime)
                    {
                        return _endTime;
                    }
                    // The query fetches the latest test row for this device, unit and channel,
                    // ordered by test_id descending.
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        string sql = string.Concat(new string[]
                        {
                            "select * from test where dev_uid = ",
                            ValueValidate.MakeDevUid((byte)_channel.DevType, _channel.DevID).ToString(),
                            " and unit_id = ",
                            _channel.UnitID.ToString(),
                            " and chl_id = ",
                            _channel.ChlID.ToString(),
                            " order by test_id desc limit 1"
                        });
                        DataView dataView = MySqlHelper.Execute(CurrentClient.SvrIP, sql, false);
                        if (dataView.Count > 0)
                        {
                            DateTime dateTime = Sql.ParseDateTime(dataView, 0, "start_time");
                            DateTime dateTime2 = Sql.ParseDateTime(dataView, 0, "end_time");
                            // The end time is accepted only when both times have a year from 1900
                            // on and the end is at least 2 seconds after the start.
                            if (dateTime2.Year >= 1900 && dateTime.Year >= 1900 && (dateTime2 - dateTime).TotalSeconds >= 2.0)
                            {
                                text = _systemConfig.SysUnit.ToAbsTimeStr(dateTime2);
                            }
                            if (string.IsNullOrWhiteSpace(text))
                            {
                                // When the database gives no usable end time and the channel's
                                // server is the local loopback address, the last record time is
                                // read from the test's data file path.
                                if (_channel.SvrIP == "127.0.0.1")
                                {
                                    text = GetEndTimeFromNdc(Sql.ParseStr(dataView, 0, "ndc_path"));
                                }
                            }
                        }
                    }
                }
                // Cached even when empty, so a failed lookup is not repeated until DrawMain's
                // running path clears the cache.
                _endTime = text;
                _haveEndTime = true;
                return text;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "";
            }
        }
        /// <summary>
        /// Called when a test starts; it clears the start-date cache so the next date row reads the
        /// new test's start.
        /// </summary>
        public override void OnStartTest()
        {
            _haveStartDate = false;
            _startDate = string.Empty;
        }
        // GetStartDate
        private string GetStartDate()
        {
            try
            {
                if (_haveStartDate)
                {
                    return _startDate;
                }
                if (DevType.Is9S(_channel.DevType))
                {
                    DateTime startTime = MySqlHelper9.GetStartTime(_channel.SvrIP, _channel.Zwj.Nuid, (byte)_channel.RealChlID, _channel.TestID);
                    _startDate = startTime.ToString("yyyy-MM-dd");
                }
                else
                {
                    string sql = string.Concat(new string[]
                    {
                        "select * from test where dev_uid = ",
                        ValueValidate.MakeDevUid((byte)_channel.DevType, _channel.DevID).ToString(),
                        " and unit_id = ",
                        _channel.UnitID.ToString(),
                        " and chl_id = ",
                        _channel.ChlID.ToString(),
                        " order by test_id desc limit 1"
                    });
                    DataView dataView = MySqlHelper.Execute(CurrentClient.SvrIP, sql, false);
                    if (dataView.Count > 0)
                    {
                        DateTime dateTime = Sql.ParseDateTime(dataView, 0, "start_time");
                        _startDate = dateTime.ToString("yyyy-MM-dd");
                    }
                }
                _haveStartDate = true;
                return _startDate;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "";
            }
        }
        // GetEndTimeFromNdc
        private string GetEndTimeFromNdc(string strMainNdcPath)
        {
            Common.Ndc.NdcFile ndcFile = null;
            try
            {
                ndcFile = new Common.Ndc.NdcFile();
                ndcFile.FilePathMain = strMainNdcPath;
                if (!ndcFile.OpenFile(true))
                {
                    ndcFile.CloseFile();
                    LogFile.LogErr(string.Format("{0}-{1}-{2}打开NDC文件失败", _channel.DevID, _channel.UnitID, _channel.ChlID));
                    return string.Empty;
                }
                if (ndcFile.DataCount(0L, 0U) <= 0U)
                {
                    return string.Empty;
                }
                // Seeks using the record count so that ATime reads the final record's time.
                ndcFile.Seek(0L, ndcFile.DataCount(0L, 0U));
                return _systemConfig.SysUnit.ToAbsTimeStr(ndcFile.ATime());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetEndTimeFromNdc {0}", ex.ToString()));
                return string.Empty;
            }
            finally
            {
                if (ndcFile != null)
                {
                    ndcFile.CloseFile();
                }
            }
        }
        /// <summary>
        /// Common painter for single numeric rows. Current, capacity, energy and PhCapacity values
        /// are first divided by the current-range scale. The formatted value is right-aligned in
        /// the value column, and the unit is drawn after it in the remaining width. Example: a row
        /// 120 wide with _ValueWidth 90 leaves 30 pixels for the unit, and with no width left the
        /// unit is skipped.
        /// </summary>
        private void DrawSingleValue(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush, double dValue, Unit.type unitType)
        {
            switch (unitType)
            {
                case Unit.type.Current:
                case Unit.type.Capacity:
                case Unit.type.Energy:
                case Unit.type.PhCapacity:
                    dValue /= Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
                    break;
                default:
                    break;
            }
            // The radio value for the unit type and current range is passed to the formatter with
            // the value.
            int radio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
            string text = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, radio);
            Rectangle rectangle2 = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(text, _panelChlView.CellFont, brush, rectangle2, _panelChlView._stringFormatFar);
            string unit = _systemConfig.SysUnit.GetUnitStr(unitType);
            Rectangle rectangle = new Rectangle(rectangle2.Right, rectangle2.Y, rect.Width - _ValueWidth, rectangle2.Height);
            if (rectangle.Width > 0)
            {
                g.DrawString(unit, _panelChlView.CellFont, _panelChlView._brushUnit, rectangle, _panelChlView._stringFormatNear);
            }
        }
        // Volt
        private void DrawVolt(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            DrawSingleValue(g, rtBrond, rect, brush, _channel.Volt, Unit.type.Voltage);
        }
        // Curr
        private void DrawCurr(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            DrawSingleValue(g, rtBrond, rect, brush, _channel.Curr, Unit.type.Current);
        }
        // Cap
        private void DrawCap(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            // A Free channel shows zero capacity; otherwise 9S devices read capacity through
            // GetChlCap9 and other devices use _channel.Cap.
            if (_channel.WorkTypee == WorkType.type.Free)
            {
                DrawSingleValue(g, rtBrond, rect, brush, 0.0, Unit.type.Capacity);
                return;
            }
            double cap = _channel.Cap;
            if (DevType.Is9S(_channel.DevType))
            {
                cap = GetChlCap9();
            }
            DrawSingleValue(g, rtBrond, rect, brush, cap, Unit.type.Capacity);
        }
        // TotalCap
        private void DrawTotalCap(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            // Total capacity is shown as is, with no Free-state override.
            DrawSingleValue(g, rtBrond, rect, brush, _channel.TotalCap, Unit.type.Capacity);
        }
        // Energy
        private void DrawEng(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            // Energy is shown as zero in Free and PrepareTest; otherwise 9S devices read it
            // through GetChlEng9.
            if (_channel.WorkTypee == WorkType.type.Free || _channel.WorkTypee == WorkType.type.PrepareTest)
            {
                DrawSingleValue(g, rtBrond, rect, brush, 0.0, Unit.type.Energy);
                return;
            }
            double eng = _channel.Eng;
            if (DevType.Is9S(_channel.DevType))
            {
                eng = GetChlEng9();
            }
            DrawSingleValue(g, rtBrond, rect, brush, eng, Unit.type.Energy);
        }
        // TotalEng
        private void DrawTotalEng(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            DrawSingleValue(g, rtBrond, rect, brush, _channel.TotalEng, Unit.type.Energy);
        }
        // SupCap
        private void DrawSupcap(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush, SysSet.UploadData result)
        {
            Rectangle rectangle = new Rectangle(rtBrond.X, rect.Y, rtBrond.Width, rect.Height);
            if (result.captype == 1)
            {
                string text = result.capacitance.ToString("f3") + "F";
                g.DrawString(text, _panelChlView.CellFont, brush, rectangle, _panelChlView._stringFormatWrap);
                return;
            }
            g.DrawString("fail", _panelChlView.CellFont, brush, rectangle, _panelChlView._stringFormatWrap);
        }
        // Dcr
        private void DrawDcr(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush, SysSet.UploadData result)
        {
            Rectangle rectangle = new Rectangle(rtBrond.X, rect.Y, rtBrond.Width, rect.Height);
            if (result.restype == 1)
            {
                string text = result.resistance.ToString("f3") + "Ω";
                g.DrawString(text, _panelChlView.CellFont, brush, rectangle, _panelChlView._stringFormatWrap);
                return;
            }
            g.DrawString("fail", _panelChlView.CellFont, brush, rectangle, _panelChlView._stringFormatWrap);
        }
        /// <summary>
        /// Draws the channel's DcrInfo value as a resistance row; callers check that DcrInfo is
        /// non-null first.
        /// </summary>
        private void DrawDcr(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            DrawSingleValue(g, rtBrond, rect, brush, _channel.DcrInfo.Dcr, Unit.type.Resistance);
        }
        // CapRate
        private void DrawCapRate(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            // A Free channel shows zero; otherwise the value comes from GetCapRate.
            if (_channel.WorkTypee == WorkType.type.Free)
            {
                DrawSingleValue(g, rtBrond, rect, brush, 0.0, Unit.type.CapRate);
                return;
            }
            DrawSingleValue(g, rtBrond, rect, brush, GetCapRate(), Unit.type.CapRate);
        }
        /// <summary>
        /// Aux section for Plus devices. Each aux channel that is not stale and not hidden gets one
        /// half-width slot showing its type text plus PlusAuxMap and its value, converted from the
        /// Plus default unit. DBC and custom rows follow when virtual aux channels exist.
        /// </summary>
        private void DrawAuxPlus(Graphics g, Rectangle rect)
        {
            if (!_isShowAux)
            {
                return;
            }
            // The aux area starts half an aux row above the main area's bottom and takes the rest
            // of the cell height. Because the first NextAuxRect call moves down one row, the first
            // slot begins half a row below the main area.
            Rectangle rectangle = new Rectangle(rect.X, rect.Y + _rectMain.Height - _panelChlView.CellValueAuxHeight / 2, rect.Width, rect.Height - _rectMain.Height);
            rectangle.Inflate(-_panelChlView.BlankWidth, 0);
            Rectangle rectangle2 = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width / 2, _panelChlView.CellValueAuxHeight);
            int slotIndex = 0;
            foreach (AuxChl item in _channel.ListAuxChl)
            {
                // A Plus aux channel whose last receive time is 2 seconds or more behind the
                // channel's is skipped and takes no slot.
                if (DevType.IsPlus(item.DevType) && (_channel.DtRecTime - item.DtRecTime).TotalSeconds >= 2.0)
                {
                    continue;
                }
                string itemName = string.Format("{0}{1}", ChlType.Text(item.ChlType), item.PlusAuxMap);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(itemName))
                {
                    SolidBrush brush2 = _panelChlView.GetBrush(_channel, item.AuxID);
                    NextAuxRect(rectangle, ref rectangle2, ref slotIndex);
                    Rectangle rectangle3 = new Rectangle(rectangle2.X, rectangle2.Y, rectangle2.Width / 2 - 1, rectangle2.Height);
                    g.DrawString(itemName, _panelChlView.CellFont, _panelChlView._brushAux, rectangle3, _panelChlView._stringFormatFar);
                    Unit.type type = ChlType.UnitType(item.ChlType);
                    Unit.UnitIndex plusDefaultIndex = Unit.GetPlusDefaultIndex(type);
                    double baseValue = SystemUnit.ToBaseValue((float)item.Value, plusDefaultIndex);
                    string text = _systemConfig.SysUnit.ToDisplayValueStr(baseValue, type, GetCurrRange(), false, 0);
                    Rectangle rectangle4 = new Rectangle(rectangle3.Right - 5, rectangle3.Y, rectangle2.Width - rectangle3.Width + 5, rectangle3.Height);
                    g.DrawString(text, _panelChlView.CellFont, brush2, rectangle4, _panelChlView._stringFormatFar);
                }
            }
            // After the half-width slots, the value rectangle is widened to the full width,
            // because DBC rows use the whole width.
            rectangle2.Width = rectangle.Width;
            // Compares the aux area height with AuxRows() before any DBC rows are drawn.
            CellHeightChanged(rectangle);
            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                SolidBrush brush = _panelChlView.GetDBCBrush(_channel, 0);
                DrawAuxDBC(brush, g, ref rectangle, ref rectangle2);
            }
        }
        /// <summary>
        /// Aux section for 9S devices, drawn only when at least one 9S aux channel maps to this
        /// channel. Each reported aux type takes a slot; voltage and temperature types show their
        /// value and any other type leaves its slot empty. With no reported types, T1 and V1
        /// placeholders with 0 are drawn.
        /// </summary>
        private void DrawAux9(Graphics g, Rectangle rect)
        {
            if (!_isShowAux)
            {
                return;
            }
            Rectangle rectangle = new Rectangle(rect.X, rect.Y + _rectMain.Height - _panelChlView.CellValueAuxHeight / 2,
                rect.Width, rect.Height - _rectMain.Height);
            rectangle.Inflate(-_panelChlView.BlankWidth, 0);
            Rectangle rectangle2 = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width / 2, _panelChlView.CellValueAuxHeight);
            int slotIndex = 0;
            List<Tuple<string, RtParam>> listAuxType = new List<Tuple<string, RtParam>>();
            if (ChlItem.ChlRtParam9 != null)
            {
                listAuxType = ChlItem.ChlRtParam9.GetAllAuxType();
            }
            uint zwjNuid = ChlItem.ZwjNuid;
            // The client is used as a Client9 for 9S lookups, with the same filter on AuxMapChlID
            // as in AuxRows.
            List<Channel> listAuxChl = (CurrentClient as Client9).LookForAuxChls(zwjNuid)
                .Where(f => f.AuxMapChlID == ChlItem.ChlID).ToList();
            if (listAuxChl.Count > 0)
            {
                if (listAuxType.Count != 0)
                {
                    for (int i = listAuxType.Count, j = 0; j < i; j++)
                    {
                        Tuple<string, RtParam> tuple = listAuxType[j];
                        SolidBrush brush2 = _panelChlView.GetBrush(_channel, 0);
                        // The slot is taken before the type check, so unhandled types still use a
                        // slot, in line with AuxRows counting every type.
                        NextAuxRect(rectangle, ref rectangle2, ref slotIndex);
                        if (tuple.Item2.VarBuildInType == VarBuildIn.Type.Volt)
                        {
                            DrawSingleAux(g, rectangle2, brush2, tuple.Item1, ChlItem.ChlRtParam9.GetValueFloatBase(_channel.ListRtValue9, tuple.Item2), Unit.type.Voltage, 0);
                        }
                        else if (tuple.Item2.VarBuildInType == VarBuildIn.Type.Temp)
                        {
                            DrawSingleAux(g, rectangle2, brush2, tuple.Item1, ChlItem.ChlRtParam9.GetValueFloatBase(_channel.ListRtValue9, tuple.Item2), Unit.type.Temp, 0);
                        }
                    }
                }
                else
                {
                    for (int k = 0; k < 2; k++)
                    {
                        SolidBrush brush3 = _panelChlView.GetBrush(_channel, 0);
                        NextAuxRect(rectangle, ref rectangle2, ref slotIndex);
                        if (k == 1)
                        {
                            DrawSingleAux(g, rectangle2, brush3, "V1", 0.0, Unit.type.Voltage, 0);
                        }
                        else if (k == 0)
                        {
                            DrawSingleAux(g, rectangle2, brush3, "T1", 0.0, Unit.type.Temp, 0);
                        }
                    }
                }
            }
            rectangle2.Width = rectangle.Width;
            CellHeightChanged(rectangle);
        }

        /// <summary>
        /// Generic aux section. Each aux channel is tested against every category set in turn, so a
        /// type listed in several sets draws several kinds of value. A value is drawn only when its
        /// label is not in the hidden list, and after each channel the slot index is padded so the
        /// next channel starts on a new row.
        /// </summary>
        private void DrawAux(Graphics g, Rectangle rect)
        {
            if (!_isShowAux)
            {
                return;
            }
            Rectangle rectangle = new Rectangle(rect.X, rect.Y + _rectMain.Height - _panelChlView.CellValueAuxHeight / 2, rect.Width, rect.Height - _rectMain.Height);
            rectangle.Inflate(-_panelChlView.BlankWidth, 0);
            Rectangle rtValue = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width / 2, _panelChlView.CellValueAuxHeight);
            int slotIndex = 0;
            foreach (AuxChl auxChl in _channel.ListAuxChl)
            {
                SolidBrush brush = _panelChlView.GetBrush(_channel, auxChl.AuxID);
                if (ChlType.VoltAuxType.Contains(auxChl.ChlType))
                {
                    string voltName = string.Format("V{0}", auxChl.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(voltName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, voltName, (double)auxChl.VoltF, Unit.type.Voltage, 0, 1.0);
                    }
                }
                if (ChlType.CurrAuxType.Contains(auxChl.ChlType))
                {
                    string currName = string.Format("I{0}", auxChl.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(currName))
                    {
                        // Current is divided by the scale of the aux channel's own step range, not
                        // the main channel's range.
                        double currScale = Unit.GetCurrScale((float)auxChl.CurrStepRange, _channel.DevType);
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, currName, auxChl.CurrF, Unit.type.Current, 0, currScale);
                    }
                }
                if (ChlType.TempAuxType.Contains(auxChl.ChlType))
                {
                    string tempName = string.Format("T{0}", auxChl.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(tempName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, tempName, (double)auxChl.Temp, Unit.type.Temp, 0);
                    }
                }
                // Fixed-temperature channels show two readings, from CCap and DEng, each truncated
                // to a signed 16-bit value.
                if (ChlType.FixTempAuxType.Contains(auxChl.ChlType))
                {
                    string fixTempName = string.Format("FT1", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(fixTempName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, fixTempName, (double)((short)auxChl.CCap), Unit.type.Temp, 0);
                    }
                    fixTempName = string.Format("FT2", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(fixTempName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, fixTempName, (double)((short)auxChl.DEng), Unit.type.Temp, 0);
                    }
                }
                if (ChlType.AirPressureAuxType.Contains(auxChl.ChlType))
                {
                    string airPressureName = string.Format("P{0}", auxChl.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(airPressureName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        double curr = 0.0;
                        // Air pressure is read as an int divided by 1000, from CCap for the first
                        // type and DCap for the second; any other type in this set shows 0.
                        if (auxChl.ChlType == ChlType.type.AirPressure1)
                        {
                            curr = (double)((int)auxChl.CCap) / 1000.0;
                        }
                        else if (auxChl.ChlType == ChlType.type.AirPressure2)
                        {
                            curr = (double)((int)auxChl.DCap) / 1000.0;
                        }
                        DrawSingleAux(g, rtValue, brush, airPressureName, curr, Unit.type.Pa, 0, 1.0);
                    }
                }
                // Pressure channels draw label and value directly instead of through
                // DrawSingleAux, using the same half-width label layout; the value is CEng as a
                // signed 16-bit number, except that AirPressure1 uses CCap divided by 1000.
                if (ChlType.PressureAuxType.Contains(auxChl.ChlType))
                {
                    string pressureName = string.Format("FP{0}", auxChl.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(pressureName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        Rectangle rectangle2 = new Rectangle(rtValue.X, rtValue.Y, rtValue.Width / 2 - 1, rtValue.Height);
                        g.DrawString(pressureName, _panelChlView.CellFont, _panelChlView._brushAux, rectangle2, _panelChlView._stringFormatFar);
                        double curr2 = (double)((short)auxChl.CEng);
                        if (auxChl.ChlType == ChlType.type.AirPressure1)
                        {
                            curr2 = (double)((int)auxChl.CCap) / 1000.0;
                        }
                        string pressureText = _systemConfig.SysUnit.ToDisplayValueStr(curr2, Unit.type.Pressure, 1000f, true, 0);
                        Rectangle rectangle3 = new Rectangle(rectangle2.Right - 5, rectangle2.Y, rtValue.Width - rectangle2.Width + 5, rectangle2.Height);
                        g.DrawString(pressureText, _panelChlView.CellFont, brush, rectangle3, _panelChlView._stringFormatFar);
                    }
                }
                // Fire-temperature channels split CEng into its low and high 32-bit halves, each
                // read as a signed int.
                if (ChlType.FireTemAuxType.Contains(auxChl.ChlType))
                {
                    string fireTempName = string.Format("FT1", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(fireTempName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, fireTempName, (double)((int)(uint)auxChl.CEng), Unit.type.Temp, 0);
                    }
                    fireTempName = string.Format("FT2", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(fireTempName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, fireTempName, (double)((int)(uint)(auxChl.CEng >> 32)), Unit.type.Temp, 0);
                    }
                }
                if (auxChl.ChlType == ChlType.type.Tap)
                {
                    // Padding before an odd-sized block: at an even non-zero slot index the extra
                    // call moves to a new row and leaves its left half empty, so the block starts
                    // in the right column and ends on a full row. Example: 5 values fill row 2
                    // right, rows 3 and 4 both columns, ending at index 8.
                    if (slotIndex != 0 && AuxRows(_channel, auxChl, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                    }
                    string tapName = string.Format("T11", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(tapName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        // Tap values: T11 and T12 are the low and high 32 bits of CCap, T21 and
                        // T22 those of DCap, and TP1 and TP2 those of CEng, shown as pressure with
                        // radio 1.
                        DrawSingleAux(g, rtValue, brush, tapName, (double)((int)(auxChl.CCap & 0xFFFFFFFFUL)), Unit.type.Temp, 0);
                    }
                    tapName = string.Format("T12", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(tapName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, tapName, (double)((int)(auxChl.CCap >> 32)), Unit.type.Temp, 0);
                    }
                    tapName = string.Format("T21", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(tapName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, tapName, (double)((int)(auxChl.DCap & 0xFFFFFFFFUL)), Unit.type.Temp, 0);
                    }
                    tapName = string.Format("T22", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(tapName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, tapName, (double)((int)(auxChl.DCap >> 32)), Unit.type.Temp, 0);
                    }
                    tapName = string.Format("TP1", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(tapName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, tapName, (double)((int)(auxChl.CEng & 0xFFFFFFFFUL)), Unit.type.Pressure, 1, 1.0);
                    }
                    tapName = string.Format("TP2", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(tapName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, tapName, (double)((int)(auxChl.CEng >> 32)), Unit.type.Pressure, 1, 1.0);
                    }
                }
                // Two aux types have their own painters, which share the rectangles and slot
                // counter by reference.
                if (auxChl.ChlType == ChlType.type.ELC2Aux)
                {
                    DrawAuxT8F2(_channel, auxChl, brush, g, ref rectangle, ref rtValue, ref slotIndex);
                }
                if (auxChl.ChlType == ChlType.type.AuxCustom)
                {
                    DrawAuxCustom(auxChl, brush, g, ref rectangle, ref rtValue, ref slotIndex);
                }
                if (auxChl.ChlType == ChlType.type.Aux8Temp)
                {
                    if (slotIndex != 0 && AuxRows(_channel, auxChl, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                    }
                    string aux8TempName = string.Empty;
                    // Twelve temperatures are packed four per 64-bit field: T1–T4 in CCap, T5–T8
                    // in DCap, T9–T12 in CEng. Each value is the 16-bit lane (i−1)%4 read as
                    // signed; example: T6 uses DCap shifted right by 16 and masked to 16 bits.
                    for (int i = 1; i <= 12; i++)
                    {
                        ulong packedTemps = auxChl.CCap;
                        if (i > 8)
                        {
                            packedTemps = auxChl.CEng;
                        }
                        else if (i > 4 && i <= 8)
                        {
                            packedTemps = auxChl.DCap;
                        }
                        aux8TempName = string.Format("T{0}", i);
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(aux8TempName))
                        {
                            NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                            DrawSingleAux(g, rtValue, brush, aux8TempName, (double)((short)((packedTemps >> (i - 1) % 4 * 16 & 65535UL))), Unit.type.Temp, 0);
                        }
                    }
                    aux8TempName = string.Format("P1", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(aux8TempName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        // P1 and P2 are the low and high 32-bit halves of DEng, shown as pressure
                        // with radio 1.
                        DrawSingleAux(g, rtValue, brush, aux8TempName, (double)((int)(auxChl.DEng & 0xFFFFFFFFUL)), Unit.type.Pressure, 1, 1.0);
                    }
                    aux8TempName = string.Format("P2", new object[0]);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(aux8TempName))
                    {
                        NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                        DrawSingleAux(g, rtValue, brush, aux8TempName, (double)((int)(auxChl.DEng >> 32 & 0xFFFFFFFFUL)), Unit.type.Pressure, 1, 1.0);
                    }
                }
                // An odd slot index means the channel ended in a left column; this call takes the
                // empty right column so the next aux channel starts on a new row.
                if (slotIndex % 2 != 0)
                {
                    NextAuxRect(rectangle, ref rtValue, ref slotIndex);
                }
            }
            // The value rectangle is widened to the full width for the one-per-row DBC entries.
            rtValue.Width = rectangle.Width;
            CellHeightChanged(rectangle);
            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                SolidBrush brush = _panelChlView.GetDBCBrush(_channel, 0);
                DrawAuxDBC(brush, g, ref rectangle, ref rtValue);
            }
        }
        /// <summary>
        /// Draws a channel of this aux type in one of three layouts chosen by start mode: two
        /// temperatures, two temperatures plus one pressure, or eight temperatures plus two
        /// pressures. Each value comes from a 16-bit or 32-bit lane of CCap, DCap or CEng, and
        /// labels in the hidden list are skipped without taking a slot.
        /// </summary>
        private void DrawAuxT8F2(Channel chl, AuxChl aux, SolidBrush brush, Graphics g, ref Rectangle rtAux, ref Rectangle rtValue, ref int index)
        {
            string text;
            if (SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
            {
                // Same odd-block padding as the Tap type: the block is shifted so it ends on a
                // full row; the second layout below does no such padding.
                if (index != 0 && AuxRows(chl, aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                }
                text = string.Format("TL", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    // TL is the low 16 bits of CCap and TU bits 32–47, each read as signed.
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.CCap & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("TU", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, string.Format("TU", new object[0]), (double)((short)(aux.CCap >> 32 & 65535UL)), Unit.type.Temp, 0, 1.0);
                    return;
                }
            }
            else if (SystemSet.IsM2(_systemConfig.sysSet.StartModee) ||
                _systemConfig.sysSet.StartModee == SystemSet.StartMode.MELVATRAPeacePump ||
                _systemConfig.sysSet.StartModee == SystemSet.StartMode.BraretraCunZhao)
            {
                // T1 and T2 are the low 16 bits of CCap and DCap, and P is the low 32 bits of
                // CEng.
                text = string.Format("T1", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.CCap & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("T2", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.DCap & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("P", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((int)(aux.CEng & 0xFFFFFFFFUL)), Unit.type.Pressure, 1, 1.0);
                    return;
                }
            }
            else
            {
                if (index != 0 && AuxRows(chl, aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                }
                // Eight temperatures, four 16-bit lanes each from CCap (TL1, TR1, TU1, TD1) and
                // DCap (TL2, TR2, TU2, TD2), followed by P1 and P2 from the low and high halves of
                // CEng.
                text = string.Format("TL1", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.CCap & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("TR1", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.CCap >> 16 & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("TU1", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.CCap >> 32 & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("TD1", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.CCap >> 48 & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("TL2", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.DCap & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("TR2", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.DCap >> 16 & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("TU2", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.DCap >> 32 & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("TD2", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((short)(aux.DCap >> 48 & 65535UL)), Unit.type.Temp, 0, 1.0);
                }
                text = string.Format("P1", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((int)(aux.CEng & 0xFFFFFFFFUL)), Unit.type.Pressure, 1, 1.0);
                }
                text = string.Format("P2", new object[0]);
                if (!_systemConfig.ListHideLargeAuxParam.Contains(text))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, text, (double)((int)(aux.CEng >> 32 & 0xFFFFFFFFUL)), Unit.type.Pressure, 1, 1.0);
                }
            }
        }
        /// <summary>
        /// Draws a custom aux channel's values: first the short-valued entries, then the
        /// double-valued ones. Each list stops at the first zero type code, so entries after a zero
        /// are never shown.
        /// </summary>
        private void DrawAuxCustom(AuxChl aux, SolidBrush brush, Graphics g, ref Rectangle rtAux, ref Rectangle rtValue, ref int index)
        {
            for (int i = 0; i < aux.ListCustomDataType.Count; i++)
            {
                if (aux.ListCustomDataType[i] == 0)
                {
                    break;
                }
                int nAuxID = aux.AuxID;
                // Custom IDs start at 1 for short values and at 13 for double values (j+1+12);
                // example: the first double entry is ID 13. The ID picks the label in
                // DataFlag.Text.
                int nCustomID = i + 1;
                Rectangle rtAux2 = rtAux;
                Rectangle rtValue2 = rtValue;
                DrawSingleCustomValue(aux.ListCustomData[i], (DataFlag.Custom)aux.ListCustomDataType[i], nAuxID,
                    nCustomID, rtAux2, ref rtValue2, brush, g, ref index);
                // The callee advances its own copy of the value rectangle; copying it back keeps
                // later slots below the earlier ones.
                rtValue = rtValue2;
            }
            for (int j = 0; j < aux.ListCustomDDataType.Count; j++)
            {
                if (aux.ListCustomDDataType[j] == 0)
                {
                    break;
                }
                int nAuxID2 = aux.AuxID;
                int nCustomID2 = j + 1 + 12;
                Rectangle rtAux3 = rtAux;
                Rectangle rtValue3 = rtValue;
                DrawSingleCustomDValue(aux.ListCustomDData[j], (DataFlag.CustomDUnit)aux.ListCustomDDataType[j], 
                    nAuxID2, nCustomID2, rtAux3, ref rtValue3, brush, g, ref index);
                rtValue = rtValue3;
            }
        }
        /// <summary>
        /// Draws one short custom value. A blank or hidden label is skipped without taking a slot.
        /// The two state types are read as unsigned 16-bit, so −1 is shown as 65535; other types
        /// keep the sign.
        /// </summary>
        private void DrawSingleCustomValue(short sValue, DataFlag.Custom t, int nAuxID, int nCustomID, Rectangle rtAux, ref Rectangle rtValue, SolidBrush brush, Graphics g, ref int index)
        {
            string customName = DataFlag.Text(t, nAuxID, (Common.Ndc.NdcDefine.NDC_DATA_TYPE)nCustomID);
            if (string.IsNullOrWhiteSpace(customName))
            {
                return;
            }
            if (_systemConfig.ListHideLargeAuxParam.Contains(customName))
            {
                return;
            }
            double value = (double)sValue;
            if (t == DataFlag.Custom.State || t == DataFlag.Custom.功能状态)
            {
                value = (double)((ushort)sValue);
            }
            Unit.type unitType = DataFlag.GetUnitType(t);
            NextAuxRect(rtAux, ref rtValue, ref index);
            DrawSingleAux(g, rtValue, brush, customName, value, unitType, 0, 1.0);
        }
        /// <summary>
        /// Draws one double custom value. Types at or below No, or at or above MimUnit, are
        /// skipped, as are hidden labels. The value is multiplied by the scale of the flag's unit
        /// before it is formatted.
        /// </summary>
        private void DrawSingleCustomDValue(double dValue, DataFlag.CustomDUnit t, int nAuxID, int nCustomID, Rectangle rtAux, ref Rectangle rtValue, SolidBrush brush, Graphics g, ref int index)
        {
            if (t <= DataFlag.CustomDUnit.No || t >= DataFlag.CustomDUnit.MimUnit)
            {
                return;
            }
            string customName = DataFlag.Text(t, nAuxID, (Common.Ndc.NdcDefine.NDC_DATA_TYPE)nCustomID);
            if (_systemConfig.ListHideLargeAuxParam.Contains(customName))
            {
                return;
            }
            dValue *= Unit.GetScale(DataFlag.GetUnit(t));
            NextAuxRect(rtAux, ref rtValue, ref index);
            Unit.type unitType = DataFlag.GetUnitType(t);
            DrawSingleAux(g, rtValue, brush, customName, dValue, unitType, 0, 1.0);
        }
        /// <summary>
        /// Moves the slot rectangle through a two-column grid. An even index moves it down one aux
        /// row into the left column; an odd index moves it to the right half of the same row. The
        /// index increases on every call. Example: from index 0 the calls give row 1 left, row 1
        /// right, then row 2 left.
        /// </summary>
        private void NextAuxRect(Rectangle rtAux, ref Rectangle rect, ref int index)
        {
            if (index++ % 2 == 0)
            {
                rect.X = rtAux.X;
                rect.Y += _panelChlView.CellValueAuxHeight;
                return;
            }
            rect.X = rtAux.X + rtAux.Width / 2;
        }
        /// <summary>
        /// Draws one aux slot: the label right-aligned in the left half (1 pixel narrower), then
        /// the value right-aligned in the rest, starting 5 pixels inside the label box. Example: a
        /// slot 100 wide gives a label box 0–49 and a value box from 44, 56 wide. Current-type
        /// values are divided by dScale first.
        /// </summary>
        private void DrawSingleAux(Graphics g, Rectangle rect, SolidBrush brush, string strValueType, double dValue, Unit.type unitType, int nRadio, double dScale = 1.0)
        {
            switch (unitType)
            {
                case Unit.type.Current:
                case Unit.type.Capacity:
                case Unit.type.Energy:
                case Unit.type.PhCapacity:
                    dValue /= dScale;
                    break;
                default:
                    break;
            }
            Rectangle rectangle = new Rectangle(rect.X, rect.Y, rect.Width / 2 - 1, rect.Height);
            g.DrawString(strValueType, _panelChlView.CellFont, _panelChlView._brushAux, rectangle, _panelChlView._stringFormatFar);
            string text = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, nRadio);
            Rectangle rectangle2 = new Rectangle(rectangle.Right - 5, rectangle.Y, rect.Width - rectangle.Width + 5, rectangle.Height);
            g.DrawString(text, _panelChlView.CellFont, brush, rectangle2, _panelChlView._stringFormatFar);
        }
        /// <summary>
        /// Draws full-width rows for DBC signals, SMBus bits and custom variables that have a
        /// matching virtual aux channel. Each row's raw bits come from that channel's ListData at
        /// the item's data position. A pending requery fetches decoded DBC data first and then
        /// checks the cell height again.
        /// </summary>
        private void DrawAuxDBC(SolidBrush brush, Graphics g, ref Rectangle rtAux, ref Rectangle rtValue)
        {
            if (_channel.bRequery)
            {
                // A requery happens when the test ID changed or decoding is still needed; the flag
                // is cleared only once QueryDecodeDbcSmbus reports nothing left to decode, so the
                // fetch repeats on later paints until then.
                if (_channel.bTestIDChange || Grouping.QueryDecodeDbcSmbus(_channel.ListDbc, _channel.Smbus))
                {
                    GARRAVEX.Net.DBCDecode.GetChlDBCdata(CurrentClient.SvrIP, (byte)_channel.DevType, _channel.DevID,
                        _channel.UnitID, _channel.ChlID, _channel.ListDbc, _channel.Smbus, _channel.CusVarGroup, _channel.TestID);
                    CellHeightChanged(rtAux);
                    if (!Grouping.QueryDecodeDbcSmbus(_channel.ListDbc, _channel.Smbus))
                    {
                        _channel.bRequery = false;
                    }
                }
            }
            foreach (Common.DBC dbc in _channel.ListDbc)
            {
                foreach (DBCMessage dbcMessage in dbc.messages)
                {
                    foreach (DBCSignal Sig in dbcMessage.vSignals)
                    {
                        VirtualAuxChl virtualAuxChl = _channel.ListVirtualAuxChl.Find((VirtualAuxChl p) => p.AuxID == (uint)Sig.AuxID);
                        if (virtualAuxChl != null)
                        {
                            string sigName = Sig.strName;
                            // When AuxDBCShowCommentInLarge is set, a non-empty signal comment is
                            // used as the label; the hidden list is checked against that label.
                            if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(Sig.strComment))
                            {
                                sigName = Sig.strComment;
                            }
                            // CAN control signals and write-only signals are never shown.
                            if (Sig.CtrlType != Common.DBC.CtrlSignalType.CAN_CTRL &&
                                Sig.ReadWrite != Common.DBC.ReadWrite.W &&
                                !_systemConfig.ListHideLargeAuxParam.Contains(sigName) && Sig.AuxID == virtualAuxChl.AuxID)
                            {
                                NextDBCAuxRect(rtAux, ref rtValue);
                                // The raw and scaled values are stored back on the signal object,
                                // so the shared DBC definitions hold the latest decoded values.
                                Sig.nRawValue = Common.DBC.GetRawValue(virtualAuxChl.ListData, (int)Sig.DataPos, (int)Sig.GetLength());
                                Sig.dValue = Common.DBC.GetValue(Sig.nRawValue, Sig.dFactor, Sig.dOffset, Sig.IsSigned, (int)Sig.iLength, Sig.DataType, Sig.DataFormat);
                                string strValue = string.Format("{0}{1}", Sig.dValue, Sig.Unit);
                                DrawSingleDBCAux(g, rtValue, brush, sigName, strValue);
                            }
                        }
                    }
                }
            }
            foreach (Chip chip in _channel.Smbus.listChip)
            {
                foreach (Register register in chip.listReg)
                {
                    foreach (BitRegister bit in register.listBit)
                    {
                        VirtualAuxChl bitAuxChl = _channel.ListVirtualAuxChl.Find((VirtualAuxChl p) => p.AuxID == (uint)bit.AuxID);
                        // SMBus bits with format 10 are skipped; the others are decoded from their
                        // data position and length with their own factor and offset.
                        if (bitAuxChl != null && bit.nFormat != 10U)
                        {
                            string bitName = bit.Name;
                            if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(bit.Comment))
                            {
                                bitName = bit.Comment;
                            }
                            if (!_systemConfig.ListHideLargeAuxParam.Contains(bitName) && bit.AuxID == bitAuxChl.AuxID)
                            {
                                NextDBCAuxRect(rtAux, ref rtValue);
                                double value = Common.DBC.GetValue(Common.DBC.GetRawValue(bitAuxChl.ListData, (int)bit.DataPos, (int)bit.Length), 
                                    bit.nFormat, (int)bit.Length, bit.dFactor, bit.dOffset);
                                string bitValue = string.Format("{0}{1}", value, bit.Unit);
                                DrawSingleDBCAux(g, rtValue, brush, bitName, bitValue);
                            }
                        }
                    }
                }
            }
            foreach (CustomVar item in _channel.CusVarGroup.ListCusGroup)
            {
                VirtualAuxChl vaChl = _channel.ListVirtualAuxChl.Find((VirtualAuxChl p) => p.AuxID == item.AuxID);
                if (vaChl != null && !_systemConfig.ListHideLargeAuxParam.Contains(item.Name) && item.AuxID == vaChl.AuxID)
                {
                    NextDBCAuxRect(rtAux, ref rtValue);
                    // Custom variables read 32 raw bits at DataPos, and the first four bytes of
                    // that value's byte form are reinterpreted as a single-precision float.
                    float floatValue = BitConverter.ToSingle(BitConverter.GetBytes(Common.DBC.GetRawValue(vaChl.ListData, (int)item.DataPos, 32)), 0);
                    string strValue3 = string.Format("{0}{1}", floatValue, item.Unit);
                    DrawSingleDBCAux(g, rtValue, brush, item.Name, strValue3);
                }
            }
        }
        /// <summary>
        /// DBC-type rows always start in the left column and take a whole row, unlike the
        /// two-column NextAuxRect.
        /// </summary>
        private void NextDBCAuxRect(Rectangle rtAux, ref Rectangle rect)
        {
            rect.X = rtAux.X;
            rect.Y += _panelChlView.CellValueAuxHeight;
        }
        /// <summary>
        /// Draws the name left-aligned in the first two thirds of the row from X+2, and the value
        /// right-aligned in the rest minus 4 pixels. Example: a row 150 wide gives a name box 100
        /// wide and a value box of 46 from X+102.
        /// </summary>
        private void DrawSingleDBCAux(Graphics g, Rectangle rect, SolidBrush brush, string strValueName, string strValue)
        {
            Rectangle rectangle = new Rectangle(rect.X + 2, rect.Y, rect.Width * 2 / 3, rect.Height);
            g.DrawString(strValueName, _panelChlView.CellFont, _panelChlView._brushAux, rectangle, _panelChlView._stringFormatNear);
            Rectangle rectangle2 = new Rectangle(rectangle.Right, rectangle.Y, rect.Width - rectangle.Width - 4, rectangle.Height);
            g.DrawString(strValue, _panelChlView.CellFont, brush, rectangle2, _panelChlView._stringFormatFar);
        }
        /// <summary>
        /// Expected aux height is one aux row more than AuxRows(), matching the half-row offset and
        /// first step in the aux painters. Example: 3 rows at 18 pixels expect 72. On a mismatch
        /// the panel recomputes every cell's rectangle, which is how a change in aux content
        /// resizes cells.
        /// </summary>
        private void CellHeightChanged(Rectangle rtAux)
        {
            if (_isShowAux && rtAux.Height != (AuxRows() + 1) * _panelChlView.CellValueAuxHeight)
            {
                _panelChlView.ResetAllCellRect();
            }
        }
    }
}
