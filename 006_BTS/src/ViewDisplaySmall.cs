/*
 * A settings panel for the small view: the user picks which channel view fields, hover-tip kinds
 * and auxiliary parameters appear, and how many auxiliary channels to show, and each choice is
 * written straight into the SysConfigParam held in _sysConfig. The main and tip lists are built
 * from Common enumerations, filtered by start mode and device type, while the aux list is built
 * from a Channel passed to RefreshAuxListBox. While code fills lists or sets check marks it raises
 * _isRefreshing, so the change handlers skip config writes and events for those changes. User
 * edits update the config lists and raise OnDisplayChanged or OnMaxAuxCountChanged. Set SysConfig
 * and DeviceType before refreshing, because filtering and count selection read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BTS
{
    public class ViewDisplaySmall
        : CommonCtrl.RegionControlAboveLeft
    {
        /// <summary>
        /// Header for the hover-tip list next to it; RefreshLanguage sets its text.
        /// </summary>
        private DevComponents.DotNetBar.LabelX lblTip;
        private CheckedListBox checkedListBoxTip;

        /// <summary>
        /// Selects MaxAuxCountInSmall or MaxAuxCountInSmallPlus, and values below CT_5N hide the
        /// Tester and MachineId entries; RefreshAuxListBox also overwrites it from the channel.
        /// </summary>
        private Common.DevType.type _deviceType;
        private DevComponents.DotNetBar.LabelX lblMaxAuxCount;
        /// <summary>
        /// Main channel view fields; each item is the ChlViewDisplay.Text of a type, and the
        /// handler maps it back with ChlViewDisplay.Type.
        /// </summary>
        private CheckedListBox listBoxAdv1;
        /// <summary>
        /// A checked row here means the parameter name is absent from ListHideSmallAuxParam.
        /// </summary>
        private CheckedListBox checkedListBoxAux;
        private DevComponents.DotNetBar.LabelX lblMain;
        private DevComponents.DotNetBar.LabelX lblAux;
        /// <summary>
        /// MaxLength 3 in InitializeComponent limits the count to three characters.
        /// </summary>
        private CommonCtrl.LimitTextBox txtMaxAuxCount;

        /// <summary>
        /// True while code, not the user, changes list checks or the text box.
        /// </summary>
        private bool _isRefreshing = false;

        /// <summary>
        /// The handlers change this object's lists in place, so a caller that hands in its own
        /// instance through SysConfig sees the edits directly.
        /// </summary>
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        public Common.SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// Raised only after the stored count for the current device kind actually changes.
        /// </summary>
        public event EventHandler OnMaxAuxCountChanged;

        /// <summary>
        /// Raised after a user check change in any of the three lists has been applied to the
        /// config.
        /// </summary>
        public event EventHandler OnDisplayChanged;

        public Common.DevType.type DeviceType
        {
            // Only stores the value; the lists are not rebuilt until a refresh method runs.
            set
            {
                _deviceType = value;
            }

            get
            {
                return _deviceType;
            }
        }

        public ViewDisplaySmall()
        {
            InitializeComponent();

            RefreshLanguage();
        }

        /// <summary>
        /// InitListBox clears and re-adds items, which drops every check mark, so check states must
        /// be reapplied afterwards by RefreshChlViewDisplayListBox or by the panel becoming
        /// visible. The aux list is not touched here.
        /// </summary>
        public void RefreshLanguage()
        {
            InitListBox();

            this.lblMaxAuxCount.Text = Common.Resource.Resource.maxAuxCountDisplay;

            this.lblMain.Text = Common.Resource.Resource.mainChl + ":";

            this.lblAux.Text = Common.Resource.Resource.auxChl + ":";

            this.lblTip.Text = Common.Resource.Resource.SuspendedTipMsg;
        }

        /// <summary>
        /// Lays out the labels, the count box and three checked lists, and wires TextChanged, each
        /// list's ItemCheck, Load and VisibleChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewDisplaySmall));
            this.lblMaxAuxCount = new DevComponents.DotNetBar.LabelX();
            this.txtMaxAuxCount = new CommonCtrl.LimitTextBox();
            this.listBoxAdv1 = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxAux = new System.Windows.Forms.CheckedListBox();
            this.lblMain = new DevComponents.DotNetBar.LabelX();
            this.lblAux = new DevComponents.DotNetBar.LabelX();
            this.lblTip = new DevComponents.DotNetBar.LabelX();
            this.checkedListBoxTip = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // lblMaxAuxCount
            this.lblMaxAuxCount.AutoSize = true;
            this.lblMaxAuxCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaxAuxCount.Location = new System.Drawing.Point(21, 17);
            this.lblMaxAuxCount.Name = "lblMaxAuxCount";
            this.lblMaxAuxCount.Size = new System.Drawing.Size(130, 18);
            this.lblMaxAuxCount.TabIndex = 3;
            this.lblMaxAuxCount.Text = "显示最大辅助通道个数";
            // txtMaxAuxCount
            this.txtMaxAuxCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMaxAuxCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxAuxCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMaxAuxCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMaxAuxCount.Location = new System.Drawing.Point(197, 14);
            this.txtMaxAuxCount.MaxLength = 3;
            this.txtMaxAuxCount.Name = "txtMaxAuxCount";
            this.txtMaxAuxCount.Size = new System.Drawing.Size(52, 23);
            this.txtMaxAuxCount.TabIndex = 4;
            this.txtMaxAuxCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMaxAuxCount.TextEncode")));
            this.txtMaxAuxCount.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberOrLetter;
            this.txtMaxAuxCount.TextChanged += new System.EventHandler(this.txtMaxAuxCount_TextChanged);
            // listBoxAdv1
            this.listBoxAdv1.CheckOnClick = true;
            this.listBoxAdv1.FormattingEnabled = true;
            this.listBoxAdv1.Location = new System.Drawing.Point(21, 70);
            this.listBoxAdv1.Name = "listBoxAdv1";
            this.listBoxAdv1.Size = new System.Drawing.Size(156, 180);
            this.listBoxAdv1.TabIndex = 5;
            this.listBoxAdv1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listBoxAdv1_ItemCheck);
            // checkedListBoxAux
            this.checkedListBoxAux.CheckOnClick = true;
            this.checkedListBoxAux.FormattingEnabled = true;
            this.checkedListBoxAux.HorizontalScrollbar = true;
            this.checkedListBoxAux.Location = new System.Drawing.Point(363, 70);
            this.checkedListBoxAux.Name = "checkedListBoxAux";
            this.checkedListBoxAux.Size = new System.Drawing.Size(153, 180);
            this.checkedListBoxAux.TabIndex = 7;
            this.checkedListBoxAux.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxAux_ItemCheck);
            // lblMain
            this.lblMain.AutoSize = true;
            this.lblMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMain.Location = new System.Drawing.Point(21, 41);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(44, 18);
            this.lblMain.TabIndex = 8;
            this.lblMain.Text = "主通道";
            // lblAux
            this.lblAux.AutoSize = true;
            this.lblAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAux.Location = new System.Drawing.Point(363, 41);
            this.lblAux.Name = "lblAux";
            this.lblAux.Size = new System.Drawing.Size(56, 18);
            this.lblAux.TabIndex = 9;
            this.lblAux.Text = "辅助通道";
            // lblTip
            this.lblTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTip.Location = new System.Drawing.Point(194, 41);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(153, 18);
            this.lblTip.TabIndex = 12;
            this.lblTip.Text = "悬浮提示信息";
            this.lblTip.WordWrap = true;
            // checkedListBoxTip
            this.checkedListBoxTip.CheckOnClick = true;
            this.checkedListBoxTip.FormattingEnabled = true;
            this.checkedListBoxTip.Location = new System.Drawing.Point(194, 70);
            this.checkedListBoxTip.Name = "checkedListBoxTip";
            this.checkedListBoxTip.Size = new System.Drawing.Size(153, 180);
            this.checkedListBoxTip.TabIndex = 11;
            this.checkedListBoxTip.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxTip_ItemCheck);
            // ViewDisplaySmall
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.checkedListBoxTip);
            this.Controls.Add(this.lblAux);
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.checkedListBoxAux);
            this.Controls.Add(this.listBoxAdv1);
            this.Controls.Add(this.txtMaxAuxCount);
            this.Controls.Add(this.lblMaxAuxCount);
            this.Name = "ViewDisplaySmall";
            this.Size = new System.Drawing.Size(537, 306);
            this.Load += new System.EventHandler(this.ViewZoom_Load);
            this.VisibleChanged += new System.EventHandler(this.ViewDisplaySmall_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Builds the item texts only, all unchecked; the tip list takes every SuspendedTip type
        /// unfiltered.
        /// </summary>
        private void InitListBox()
        {
            this.listBoxAdv1.Items.Clear();
            foreach (Common.ChlViewDisplay.type type in Common.ChlViewDisplay.AllSmallView)
            {
                // In ALDETOR start mode the EnergyStorage field is never offered.
                if (Common.SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee) &&
                    type == Common.ChlViewDisplay.type.EnergyStorage)
                {
                    continue;
                }

                if (_deviceType < Common.DevType.type.CT_5N && (type == Common.ChlViewDisplay.type.Tester ||
                                                               type == Common.ChlViewDisplay.type.MachineId))
                {
                    continue;
                }

                this.listBoxAdv1.Items.Add(Common.ChlViewDisplay.Text(type));
            }



            this.checkedListBoxTip.Items.Clear();
            foreach (Common.SuspendedTip.type type in Common.SuspendedTip.AllType)
            {
                this.checkedListBoxTip.Items.Add(Common.SuspendedTip.Text(type));
            }
        }


        /// <summary>
        /// Rebuilds the main list with the same filters as InitListBox and sets each check from
        /// ListSmallChlViewDisplay.
        /// </summary>
        public void RefreshChlViewDisplayListBox()
        {
            _isRefreshing = true;

            try
            {
                this.listBoxAdv1.Items.Clear();
                // i counts only added items, so it matches the row position even when types are
                // skipped: if the third type is filtered out, the fourth type goes to row 2.
                int i = 0;
                foreach (Common.ChlViewDisplay.type type in Common.ChlViewDisplay.AllSmallView)
                {
                    if (Common.SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee) &&
                        type == Common.ChlViewDisplay.type.EnergyStorage)
                    {
                        continue;
                    }
                    if (_deviceType < Common.DevType.type.CT_5N && (type == Common.ChlViewDisplay.type.Tester ||
                                                                   type == Common.ChlViewDisplay.type.MachineId))
                    {
                        continue;
                    }

                    this.listBoxAdv1.Items.Add(Common.ChlViewDisplay.Text(type));
                    if (_sysConfig.ListSmallChlViewDisplay.Contains(type))
                    {
                        this.listBoxAdv1.SetItemChecked(i, true);
                    }
                    else
                    {
                        this.listBoxAdv1.SetItemChecked(i, false);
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
                // In finally so a failure part-way still re-enables the user handlers.
                _isRefreshing = false;
            }
        }

        /// <summary>
        /// A null channel leaves the aux list empty. Otherwise the device type is taken from the
        /// channel, which also changes which stored count the text box shows and edits later.
        /// </summary>
        public void RefreshAuxListBox(Common.Channel chl)
        {
            try
            {
                _isRefreshing = true;
                this.checkedListBoxAux.Items.Clear();
                List<string> itemList = new List<string>();
                if (chl != null)
                {
                    _deviceType = chl.DevType;
                    foreach (string str in chl.GetAuxDataList(_sysConfig.sysSet.StartModee,
                        _sysConfig.AuxDBCShowCommentInLarge))
                    {
                        this.checkedListBoxAux.Items.Add(str);
                        itemList.Add(str);
                        // Find returns the first position of str in itemList, which mirrors the
                        // list rows, so for unique names it is the row just added.
                        int index = Find(itemList, str);
                        if (index >= 0)
                        {
                            if (_sysConfig.ListHideSmallAuxParam.Contains(str))
                            {
                                this.checkedListBoxAux.SetItemChecked(index, false);
                            }
                            else
                            {
                                this.checkedListBoxAux.SetItemChecked(index, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            _isRefreshing = false;
        }


        /// <summary>
        /// Returns the index of the first entry equal to item, or -1 when there is none; an empty
        /// list skips the loop and gives -1.
        /// </summary>
        private int Find(List<string> listItems, string item)
        {
            int pos = 0;
            while (pos < listItems.Count)
            {
                int index = listItems.IndexOf(item);
                if (index < 0)
                {
                    return index;
                }

                if (item == listItems[index].ToString())
                {
                    return index;
                }

                pos = index + 1;
            }

            return -1;
        }

        private void ViewZoom_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each time the panel becomes visible, reloads the count box and the main and tip check
        /// marks from the config; hiding does nothing.
        /// </summary>
        private void ViewDisplaySmall_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == false)
            {
                return;
            }
            try
            {
                _isRefreshing = true;

                if (Common.DevType.IsPlus(_deviceType))
                {
                    this.txtMaxAuxCount.Text = _sysConfig.MaxAuxCountInSmallPlus.ToString();
                }
                else
                {
                    this.txtMaxAuxCount.Text = _sysConfig.MaxAuxCountInSmall.ToString();
                }

                foreach (Common.ChlViewDisplay.type type in Common.ChlViewDisplay.AllSmallView)
                {
                    // FindString returns the first row starting with this text, or -1 for a type
                    // filtered out of the list, which is then skipped.
                    int index = this.listBoxAdv1.FindString(Common.ChlViewDisplay.Text(type));
                    if (index >= 0)
                    {
                        if (_sysConfig.ListSmallChlViewDisplay.Contains(type))
                        {
                            this.listBoxAdv1.SetItemChecked(index, true);
                        }
                        else
                        {
                            this.listBoxAdv1.SetItemChecked(index, false);
                        }
                    }
                }

                foreach (Common.SuspendedTip.type type in Common.SuspendedTip.AllType)
                {
                    int index = this.checkedListBoxTip.FindString(Common.SuspendedTip.Text(type));
                    if (index >= 0)
                    {
                        if (_sysConfig.ListSuspendedType.Contains(type))
                        {
                            this.checkedListBoxTip.SetItemChecked(index, true);
                        }
                        else
                        {
                            this.checkedListBoxTip.SetItemChecked(index, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            _isRefreshing = false;
        }

        /// <summary>
        /// User edits only: input that is mid-refresh or fails the box's own validation is ignored.
        /// </summary>
        private void txtMaxAuxCount_TextChanged(object sender, EventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }

            if (!txtMaxAuxCount.IsValid(txtMaxAuxCount.Text))
            {
                return ;
            }

            int param = 0;
            // TryParse yields 0 when the text is not a number, so such text stores a count of 0.
            // Typing the value already stored, such as 12 when 12 is kept, returns without raising
            // the event.
            int.TryParse(this.txtMaxAuxCount.Text, out param);
            if (Common.DevType.IsPlus(_deviceType))
            {
                if (param == _sysConfig.MaxAuxCountInSmallPlus)
                {
                    return;
                }
                _sysConfig.MaxAuxCountInSmallPlus = param;
            }
            else
            {
                if (param == _sysConfig.MaxAuxCountInSmall)
                {
                    return;
                }
                _sysConfig.MaxAuxCountInSmall = param;
            }


            if (OnMaxAuxCountChanged != null)
            {
                EventArgs ea = new EventArgs();
                OnMaxAuxCountChanged(this, ea);
            }

            // Logs the accepted text after the event has run.
            Common.LogFile.LogHit(this.txtMaxAuxCount.Text);
        }


        /// <summary>
        /// Because CheckOnClick toggles on any click on a row, this keeps a toggle only when the
        /// mouse sits in the 15-pixel strip at the row's left edge where the box is drawn.
        /// Elsewhere NewValue is set back to CurrentValue. For a row at X=0, only X 0 to 14 counts.
        /// The test uses the current mouse position for any toggle, and it is skipped while
        /// refreshing.
        /// </summary>
        private void OnItemChecked(object sender, ItemCheckEventArgs e)
        {
            Rectangle itemRectangle = ((CheckedListBox)sender).GetItemRectangle(e.Index);
            itemRectangle = new Rectangle(itemRectangle.X, itemRectangle.Y, 15, itemRectangle.Height);
            Point p = ((CheckedListBox)sender).PointToClient(MousePosition);
            if (!itemRectangle.Contains(p) && !_isRefreshing)
            {
                e.NewValue = e.CurrentValue;
            }
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so the handler reads e.NewValue after
        /// OnItemChecked may have reverted it, not the list's checked items.
        /// </summary>
        private void listBoxAdv1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }

            try
            {
                OnItemChecked(sender, e);
                Common.ChlViewDisplay.type type = Common.ChlViewDisplay.Type(this.listBoxAdv1.GetItemText(this.listBoxAdv1.Items[e.Index]));
                // Text that maps to no known type leaves the config untouched and raises no event.
                if (type == Common.ChlViewDisplay.type.Unknow)
                {
                    return;
                }
                if (e.NewValue == CheckState.Checked)
                {
                    // Contains checks keep the list free of duplicates and make repeated or
                    // reverted toggles harmless.
                    if (!_sysConfig.ListSmallChlViewDisplay.Contains(type))
                    {
                        _sysConfig.ListSmallChlViewDisplay.Add(type);
                    }
                }
                else
                {
                    if (_sysConfig.ListSmallChlViewDisplay.Contains(type))
                    {
                        _sysConfig.ListSmallChlViewDisplay.Remove(type);
                    }
                }

                if (OnDisplayChanged != null)
                {
                    EventArgs ea = new EventArgs();
                    OnDisplayChanged(this, ea);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checking a row removes its name from the hide list and unchecking adds it, the inverse
        /// of the other two lists. It runs even while _isRefreshing is set, so the SetItemChecked
        /// calls in RefreshAuxListBox pass through here too, and OnItemChecked then keeps their
        /// values.
        /// </summary>
        private void checkedListBoxAux_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                OnItemChecked(sender, e);
                string item = this.checkedListBoxAux.GetItemText(this.checkedListBoxAux.Items[e.Index]);
                if (e.NewValue == CheckState.Checked)
                {
                    if (_sysConfig.ListHideSmallAuxParam.Contains(item))
                    {
                        _sysConfig.ListHideSmallAuxParam.Remove(item);
                    }
                }
                else
                {
                    if (!_sysConfig.ListHideSmallAuxParam.Contains(item))
                    {
                        _sysConfig.ListHideSmallAuxParam.Add(item);
                    }
                }

                if (OnDisplayChanged != null)
                {
                    EventArgs ea = new EventArgs();
                    OnDisplayChanged(this, ea);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same pattern as the main list, applied to ListSuspendedType: checked adds the tip type,
        /// unchecked removes it, and unknown text is ignored.
        /// </summary>
        private void checkedListBoxTip_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }

            try
            {
                OnItemChecked(sender, e);
                Common.SuspendedTip.type type = Common.SuspendedTip.Type(this.checkedListBoxTip.GetItemText(this.checkedListBoxTip.Items[e.Index]));
                if (type == Common.SuspendedTip.type.Unknow)
                {
                    return;
                }
                if (e.NewValue == CheckState.Checked)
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
                    EventArgs ea = new EventArgs();
                    OnDisplayChanged(this, ea);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
