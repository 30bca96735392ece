/*
 * Lets the user choose which channel display items, main-channel idle-status items, hover tips and
 * auxiliary parameters are shown, and keeps each choice in the SysConfigParam held by SysConfig.
 * The lists are built from fixed catalogues, filtered by DevType and the configured start mode.
 * Their check marks are copied from the config whenever the control becomes visible or a Refresh
 * method runs. The ItemCheck handlers write edits back into the config lists and raise
 * OnDisplayChanged, while the three check boxes write their flags and raise OnHideAuxChanged or
 * OnAuxDBCShowComment. The _isRefreshing flag marks programmatic updates so that the handlers can
 * tell them apart from user edits.
 */
using System;
using System.Collections.Generic;

namespace BTS
{
    public partial class ViewDisplayLarge : CommonCtrl.RegionControlAboveLeft
    {
        #region 变量
		/// <summary>
		/// Device type used to filter the list contents. It only affects the lists when they are
		/// rebuilt, not at the moment it is assigned.
		/// </summary>
		private Common.DevType.type _devType;
		/// <summary>
		/// Config object that every handler edits in place. Replacing it through SysConfig makes
		/// the lists read and write the new instance, so any other holder of the same object sees
		/// the user's edits directly.
		/// </summary>
		Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        #endregion

        #region 属性
        /// <summary>
        /// Assign this before calling the Refresh methods or showing the control; otherwise the
        /// lists reflect a freshly constructed SysConfigParam.
        /// </summary>
        public Common.SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
		/// <summary>
		/// Setting this does not rebuild anything; call RefreshChlViewDisplayListBox afterwards so
		/// the BTS40-dependent items are added or removed.
		/// </summary>
		public Common.DevType.type DevType
		{
			get
			{
				return _devType;
			}

			set
			{
				_devType = value;
			}
		}
		#endregion

		#region 事件
		/// <summary>
		/// The events carry empty EventArgs, so subscribers must read the new state from SysConfig.
		/// </summary>
		public event EventHandler OnHideAuxChanged;
        public event EventHandler OnDisplayChanged;
        public event EventHandler OnAuxDBCShowComment;
        #endregion

        #region 方法
        /// <summary>
        /// RefreshLanguage runs here, before SysConfig or DevType can be assigned, so the first
        /// lists are built with the default device type and a new config.
        /// </summary>
        public ViewDisplayLarge()
        {
            InitializeComponent();
            RefreshLanguage();
        }
        /// <summary>
        /// Rebuilds the lists because their item texts are localized; the rebuilt items start
        /// unchecked until VisibleChanged or RefreshChlViewDisplayListBox restores the checks from
        /// the config.
        /// </summary>
        public void RefreshLanguage()
        {
            InitListBox();
            checkBoxHideAux.Text = Common.Resource.Resource.hide;
            this.lblMain.Text = Common.Resource.Resource.mainChl + (":");
            this.lblAux.Text = Common.Resource.Resource.auxChl + (":");
            this.lblFinish.Text = Common.Resource.Resource.mainFinishStatus + ":";
            this.checkBoxStopAndPrt.Text = Common.Resource.Resource.StopAndPrt;
            this.checkBoxDBCShowComment.Text = Common.Resource.Resource.DbcTip;
            this.lblTip.Text = Common.Resource.Resource.SuspendedTipMsg;
        }
        /// <summary>
        /// Fills the three lists with unchecked items only. The texts added here are what the
        /// ItemCheck handlers later map back to enum values with Type.
        /// </summary>
        private void InitListBox()
        {
            listBoxAdv1.Items.Clear();
            foreach (Common.ChlViewDisplay.type item in Common.ChlViewDisplay.AllView)
            {
                // In ALDETOR start mode the diticial_dac item is left out of the main list only;
                // the idle-status list has no such filter.
                if (Common.SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee) && item == Common.ChlViewDisplay.type.diticial_dac)
                    continue;
				// The two recapacity items appear only when _devType is at or above BTS40 in enum
				// order.
				if(_devType<Common.DevType.type.BTS40&& (item == Common.ChlViewDisplay.type.cell1_recapacity_show || item == Common.ChlViewDisplay.type.cell2_recapacity_show))
				{
					continue;
				}
				listBoxAdv1.Items.Add(Common.ChlViewDisplay.Text(item));
            }

            checkedListBoxFinish.Items.Clear();
            foreach (Common.ChlViewDisplay.type item in Common.ChlViewDisplay.FinishAllView)
            {
				if (_devType < Common.DevType.type.BTS40 && (item == Common.ChlViewDisplay.type.cell1_recapacity_show || item == Common.ChlViewDisplay.type.cell2_recapacity_show))
				{
					continue;
				}
				checkedListBoxFinish.Items.Add(Common.ChlViewDisplay.Text(item));
            }
            // The hover-tip list is never filtered; every SuspendedTip type gets a row.
            checkedListBoxTip.Items.Clear();
            foreach (Common.SuspendedTip.type item in Common.SuspendedTip.AllType)
            {
                checkedListBoxTip.Items.Add(Common.SuspendedTip.Text(item));
            }
        }
        /// <summary>
        /// Rebuilds the main and idle-status lists and checks the rows whose type is in the
        /// matching config list. Use this after DevType, SysConfig or the start mode changes.
        /// </summary>
        public void RefreshChlViewDisplayListBox()
        {
            // Suppresses the listBoxAdv1 handler while rows are checked. The idle-status handler
            // has no such guard, so each checked row re-applies its own type (no net change) and
            // raises OnDisplayChanged.
            _isRefreshing = true;
            try
            {
                listBoxAdv1.Items.Clear();
                // i counts only rows actually added, so it stays equal to the row index even when
                // catalogue entries are skipped. Example: with five entries and the second
                // skipped, entries 1, 3, 4 and 5 land on rows 0, 1, 2 and 3.
                int i = 0;
                foreach (Common.ChlViewDisplay.type item in Common.ChlViewDisplay.AllView)
                {
                    if (Common.SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee) && item == Common.ChlViewDisplay.type.diticial_dac)
                        continue;
                    if (_devType < Common.DevType.type.BTS40 && (item == Common.ChlViewDisplay.type.cell1_recapacity_show || item == Common.ChlViewDisplay.type.cell2_recapacity_show))
                    {
                        continue;
                    }
                    listBoxAdv1.Items.Add(Common.ChlViewDisplay.Text(item));
                    if (_sysConfig.ListLargeChlViewDisplay.Contains(item))
                    {
                        listBoxAdv1.SetItemChecked(i, true);
                    }
                    i++;
                }

                checkedListBoxFinish.Items.Clear();
                i = 0;
                foreach (Common.ChlViewDisplay.type item in Common.ChlViewDisplay.FinishAllView)
                {
                    if (_devType < Common.DevType.type.BTS40 && (item == Common.ChlViewDisplay.type.cell1_recapacity_show || item == Common.ChlViewDisplay.type.cell2_recapacity_show))
                    {
                        continue;
                    }
                    checkedListBoxFinish.Items.Add(Common.ChlViewDisplay.Text(item));
                    if (_sysConfig.ListBigFinishViewDisplay.Contains(item))
                    {
                        checkedListBoxFinish.SetItemChecked(i, true);
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Cleared in finally so a logged exception cannot leave later user clicks ignored
                // by the guarded handlers.
                _isRefreshing = false;
            }
        }

        /// <summary>
        /// Lists the channel's auxiliary parameters, using the start mode and the DBC-comment flag,
        /// and checks each one unless its text is in ListHideLargeAuxParam. A null channel leaves
        /// the list empty.
        /// </summary>
        public void RefreshAuxListBox(Common.Channel chl)
        {
            try
            {
                _isRefreshing = true;
                checkedListBoxAux.Items.Clear();
                // Mirrors the rows added so far, so Find returns the row index of the text just
                // added.
                List<String> listItems = new List<String>();
                if (chl != null)
                {
                    foreach (var item in chl.GetAuxDataList(_sysConfig.sysSet.StartModee,_sysConfig.AuxDBCShowCommentInLarge))
                    {
                        checkedListBoxAux.Items.Add(item);
                        listItems.Add(item);
                        int index = Find(listItems, item);
                        if (index >= 0)
                        {
                            // Checked means shown: a text in the hide list is unchecked. Each
                            // SetItemChecked fires checkedListBoxAux_ItemCheck, which writes the
                            // same state back and raises OnDisplayChanged.
                            if (_sysConfig.ListHideLargeAuxParam.Contains(item))
                            {
                                checkedListBoxAux.SetItemChecked(index, false);
                            }
                            else
                            {
                                checkedListBoxAux.SetItemChecked(index, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            // Reset after the catch, so the flag is cleared whether or not an exception was
            // logged.
            _isRefreshing = false;
        }
        /// <summary>
        /// Returns the first index whose string equals item, or -1 when it is absent or the list is
        /// empty. A repeated text therefore resolves to its earliest row.
        /// </summary>
        int Find(List<String> listItems, String item)
        {
            for (int i = 0; i < listItems.Count;)
            {
                int n = listItems.IndexOf(item);
                if (n < 0)
                {
                    return n;
                }
                if (item == listItems[n].ToString())
                {
                    return n;
                }
                i = n + 1;
            }
            return -1;
        }
        #endregion

        #region 界面控件事件
        /// <summary>
        /// True while code, not the user, is changing control state. OnItemChecked and the guarded
        /// handlers read it.
        /// </summary>
        bool _isRefreshing = false;
        private void ViewZoom_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each time the control is shown, its controls are re-synced with the config; hiding it
        /// does nothing.
        /// </summary>
        private void ViewDisplayLarge_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            try
            {
                _isRefreshing = true;

                // These assignments raise the CheckedChanged handlers, which return at once
                // because _isRefreshing is set, so nothing is written back.
                checkBoxHideAux.Checked = _sysConfig.HideAuxDefaultInLarge;
                checkBoxDBCShowComment.Checked = _sysConfig.AuxDBCShowCommentInLarge;
                checkBoxStopAndPrt.Checked = _sysConfig.ShowFreeWhenPrt;
                #region 大界面通道显示项
                foreach (Common.ChlViewDisplay.type item in Common.ChlViewDisplay.AllView)
                {
                    // FindString matches the first row that starts with the text, ignoring case.
                    // Items filtered out of the list return -1 and are skipped.
                    int n = listBoxAdv1.FindString(Common.ChlViewDisplay.Text(item));

                    if (n >= 0)
                    {
                        if (_sysConfig.ListLargeChlViewDisplay.Contains(item))
                        {
                            listBoxAdv1.SetItemChecked(n, true);
                        }
                        else
                        {
                            listBoxAdv1.SetItemChecked(n, false);
                        }
                    }
                }
                #endregion
                #region 大界面完成状态显示项
                foreach (Common.ChlViewDisplay.type item in Common.ChlViewDisplay.FinishAllView)
                {
                    int n = checkedListBoxFinish.FindString(Common.ChlViewDisplay.Text(item));

                    if (n >= 0)
                    {
                        if (_sysConfig.ListBigFinishViewDisplay.Contains(item))
                        {
                            checkedListBoxFinish.SetItemChecked(n, true);
                        }
                        else
                        {
                            checkedListBoxFinish.SetItemChecked(n, false);
                        }
                    }
                }
                #endregion
                #region 悬浮提示信息
                foreach (Common.SuspendedTip.type item in Common.SuspendedTip.AllType)
                {
                    int n = checkedListBoxTip.FindString(Common.SuspendedTip.Text(item));

                    if (n >= 0)
                    {
                        if (_sysConfig.ListSuspendedType.Contains(item))
                        {
                            checkedListBoxTip.SetItemChecked(n, true);
                        }
                        else
                        {
                            checkedListBoxTip.SetItemChecked(n, false);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            _isRefreshing = false;
        }

        /// <summary>
        /// Stores the hide-auxiliary default and notifies subscribers; ignored during refreshes.
        /// </summary>
        private void checkBoxHideAux_CheckedChanged(object sender, EventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }
            try
            {
                _sysConfig.HideAuxDefaultInLarge = checkBoxHideAux.Checked;
                if (OnHideAuxChanged != null)
                {
                    EventArgs arg = new EventArgs();
                    OnHideAuxChanged.Invoke(this, arg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Applies a user check change in the main list to ListLargeChlViewDisplay, without adding
        /// the same type twice, then raises OnDisplayChanged.
        /// </summary>
        private void listBoxAdv1_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }
            try
            {
                // This call may reset e.NewValue, so the branch below acts on the value that will
                // actually be applied.
                OnItemChecked(sender, e);
                Common.ChlViewDisplay.type type = Common.ChlViewDisplay.Type(listBoxAdv1.GetItemText(listBoxAdv1.Items[e.Index]));
                // Text that does not map back to a known type is ignored, and no event is raised.
                if (type == Common.ChlViewDisplay.type.non)
                {
                    return;
                }
                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    if (!_sysConfig.ListLargeChlViewDisplay.Contains(type))
                    {
                        _sysConfig.ListLargeChlViewDisplay.Add(type);
                    }
                }
                else
                {
                    if (_sysConfig.ListLargeChlViewDisplay.Contains(type))
                    {
                        _sysConfig.ListLargeChlViewDisplay.Remove(type);
                    }
                }
                if (OnDisplayChanged != null)
                {
                    EventArgs arg = new EventArgs();
                    OnDisplayChanged.Invoke(this, arg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps a user check change only when the mouse is inside a 15-pixel strip at the left of
        /// the row, where the box is drawn. Example: for a row at X=0, Y=30 and height 12, only
        /// points with X 0–14 and Y 30–41 keep the change. Any other toggle, keyboard included, is
        /// reverted, except during refresh.
        /// </summary>
        private void OnItemChecked(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            System.Drawing.Rectangle rectangle = ((System.Windows.Forms.CheckedListBox)sender).GetItemRectangle(e.Index);
            rectangle = new System.Drawing.Rectangle(rectangle.X, rectangle.Y, 15, rectangle.Height);
            System.Drawing.Point point = ((System.Windows.Forms.CheckedListBox)sender).PointToClient(System.Windows.Forms.Control.MousePosition);
            if (!rectangle.Contains(point) && !_isRefreshing)
            {
                e.NewValue = e.CurrentValue;
            }
        }

        /// <summary>
        /// Unguarded by _isRefreshing, so it also runs while RefreshAuxListBox sets checks. Rows
        /// are keyed by their displayed text: unchecking adds the text to the hide list, checking
        /// removes it.
        /// </summary>
        private void checkedListBoxAux_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            try
            {
                OnItemChecked(sender, e);
                string type = checkedListBoxAux.GetItemText(checkedListBoxAux.Items[e.Index]);

                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    if (_sysConfig.ListHideLargeAuxParam.Contains(type))
                    {
                        _sysConfig.ListHideLargeAuxParam.Remove(type);
                    }
                }
                else
                {
                    if (!_sysConfig.ListHideLargeAuxParam.Contains(type))
                    {
                        _sysConfig.ListHideLargeAuxParam.Add(type);
                    }
                }
                if (OnDisplayChanged != null)
                {
                    EventArgs arg = new EventArgs();
                    OnDisplayChanged.Invoke(this, arg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same pattern as the main list, writing to ListBigFinishViewDisplay. It also runs during
        /// refreshes, when OnItemChecked leaves the new value untouched.
        /// </summary>
        private void checkedListBoxFinish_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            try
            {
                OnItemChecked(sender, e);
                Common.ChlViewDisplay.type type = Common.ChlViewDisplay.Type(checkedListBoxFinish.GetItemText(checkedListBoxFinish.Items[e.Index]));
                if (type == Common.ChlViewDisplay.type.non)
                {
                    return;
                }
                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    if (!_sysConfig.ListBigFinishViewDisplay.Contains(type))
                    {
                        _sysConfig.ListBigFinishViewDisplay.Add(type);
                    }
                }
                else
                {
                    if (_sysConfig.ListBigFinishViewDisplay.Contains(type))
                    {
                        _sysConfig.ListBigFinishViewDisplay.Remove(type);
                    }
                }
                if (OnDisplayChanged != null)
                {
                    EventArgs arg = new EventArgs();
                    OnDisplayChanged.Invoke(this, arg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the DBC-comment flag that RefreshAuxListBox passes to GetAuxDataList, then raises
        /// OnAuxDBCShowComment.
        /// </summary>
        private void checkBoxDBCShowComment_CheckedChanged(object sender, EventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }
            try
            {
                _sysConfig.AuxDBCShowCommentInLarge = checkBoxDBCShowComment.Checked;
                if (OnAuxDBCShowComment != null)
                {
                    EventArgs arg = new EventArgs();
                    OnAuxDBCShowComment.Invoke(this, arg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Stores ShowFreeWhenPrt and raises OnAuxDBCShowComment, so that event's subscribers also
        /// run when this option changes.
        /// </summary>
        private void checkBoxStopAndPrt_CheckedChanged(object sender, EventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }
            try
            {
                _sysConfig.ShowFreeWhenPrt = checkBoxStopAndPrt.Checked;
                if (OnAuxDBCShowComment != null)
                {
                    EventArgs arg = new EventArgs();
                    OnAuxDBCShowComment.Invoke(this, arg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Adapts the comment check box to the channel. SMBus chips take precedence over DBC files,
        /// and a channel with neither hides the box. A null channel leaves the box unchanged.
        /// </summary>
        public void checkBoxDBCShowCommentRefresh(Common.Channel chl)
        {
            try
            {
                if (chl != null)
                {
                    checkBoxDBCShowComment.Visible = true;
                    if (chl.Smbus.listChip.Count > 0)
                    {
                        checkBoxDBCShowComment.Text = Common.Resource.Resource.SmbusTip;
                    }
                    else if (chl.ListDbc.Count > 0)
                    {
                        checkBoxDBCShowComment.Text = Common.Resource.Resource.DbcTip;
                    }
                    else
                    {
                        checkBoxDBCShowComment.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Guarded like the main list. Adds or removes the tip type in ListSuspendedType according
        /// to the final check value, then raises OnDisplayChanged.
        /// </summary>
        private void checkedListBoxTip_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }
            try
            {
                OnItemChecked(sender, e);
                Common.SuspendedTip.type type = Common.SuspendedTip.Type(checkedListBoxTip.GetItemText(checkedListBoxTip.Items[e.Index]));
                if (type == Common.SuspendedTip.type.non)
                {
                    return;
                }
                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    if (!_sysConfig.ListSuspendedType.Contains(type))
                    {
                        _sysConfig.ListSuspendedType.Add(type);
                    }
                }
                else
                {
                    if (_sysConfig.ListSuspendedType.Contains(type))
                    {
                        _sysConfig.ListSuspendedType.Remove(type);
                    }
                }
                if (OnDisplayChanged != null)
                {
                    EventArgs arg = new EventArgs();
                    OnDisplayChanged.Invoke(this, arg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
