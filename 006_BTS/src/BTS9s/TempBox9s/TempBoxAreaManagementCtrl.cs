/*
 * Shows one temperature-box area: its sampled temperature and humidity, run state, per-status
 * counts of its bound channels, and editable manual setpoints. Assigning TempBoxAreaItem pushes
 * the area's setpoints and channel list into the child controls once. A one-second timer started
 * on Load then re-reads the area and refreshes the labels. ShowAreaInfo hides or shows the three
 * sections, and GetManualData lets the caller read back and check the manual setpoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BTS9;
using Common;

namespace BTS.BTS9s.TempBox9s
{
    public partial class TempBoxAreaManagementCtrl : UserControl
    {
        /// <summary>
        /// Stays null until TempBoxAreaItem is set; the timer tick tests it on every pass and shows
        /// zero values and Standby while it is null.
        /// </summary>
        private TempBoxArea _tempBoxArea = null;

        /// <summary>
        /// 箱体区域
        /// </summary>
        public TempBoxArea TempBoxAreaItem
        {
            get { return this._tempBoxArea; }
            // Only this setter calls OnAreaChanged, so the setpoint boxes and channel panel are
            // refilled only when an area is assigned. Sampled values, by contrast, are refreshed
            // every second by the timer.
            set
            {
                _tempBoxArea = value;
                this.OnAreaChanged();
            }
        }

        /// <summary>
        /// 区域Id
        /// </summary>
        public string AreaID
        {
            // Only the caption label's text; it is not linked to TempBoxAreaItem and must be set
            // separately.
            get { return lblTempBoxAreaIndex.Text; }
            set
            {
                lblTempBoxAreaIndex.Text = value;
            }
        }

        /// <summary>
        /// The default false hides nothing by itself, because the sections start visible;
        /// visibility changes only when the setter runs.
        /// </summary>
        private bool _showAreaInfo = false;
        /// <summary>
        /// 显示温箱信息，Top,Chls
        /// </summary>
        public bool ShowAreaInfo
        {
            get { return this._showAreaInfo; }
            set
            {
                _showAreaInfo = value;
                this.OnShowAreaInfoChanged();
            }
        }


        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may write the labels directly.
        /// It is created in Load rather than in the constructor.
        /// </summary>
        private Timer _timer;


        public TempBoxAreaManagementCtrl()
        {
            InitializeComponent();

            // The centre panel auto-scrolls; hiding the horizontal bar leaves only vertical
            // scrolling through the channel list.
            panelCenter.HorizontalScroll.Visible = false;
        }

        #region ==== 事件 ====
        private void TempBoxAreaManagementCtrl_Load(object sender, EventArgs e)
        {
            // Localised captions are applied before the timer starts, so the first tick already
            // shows translated text.
            this.RefreshLanguage();

            _timer = new Timer();
            _timer.Interval = 1000;
            _timer.Tick += _timer_Tick;
            _timer.Start();
        }

        private void TempBoxAreaManagementCtrl_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Polls the area once per second. Any exception is logged, and the labels keep their
        /// previous values until the next tick.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            try
            {
                string temper = "0.00";
                string humidity = "0.00";
                // Default texts with every count at zero, used as-is while no area is assigned.
                string labelChlsStatus = Common.Resource.Resource.chg + ":0," + Common.Resource.Resource.dchg + ":0," + Common.Resource.Resource.Rest + ":0," + Common.Resource.Resource.protect + ":0," + Common.Resource.Resource.free + ":0," + Common.Resource.Resource.pause + ":0",
                    runState = Common.Resource.Resource.Standby;

                if (_tempBoxArea == null)
                {
                    lblSampTempValue.Text = temper;
                    lblSampHumidityValue.Text = humidity;
                    lblChlStatusInfo.Text = labelChlsStatus;
                    lblAreaRunStatus.Text = runState;
                    return;
                }

                runState = TempBoxEnum.Text(_tempBoxArea.RunState);

                #region //---取温度
                // The first enabled sensor flag in the order 1 to 4 selects the reading. If that
                // sensor's index is past the end of the list, "0.00" is shown. Example: flag 1
                // off, flag 2 on, one sample in the list: Count > 1 fails, so "0.00" is shown. If
                // no flag is set, the default "0.00" remains. "N2" rounds to two decimals, so
                // 25.456 shows as 25.46.
                if (_tempBoxArea.ParamEn.CHAMBER_STAT_EN_TEMPERATURE_1)
                {
                    if (_tempBoxArea.SampTemperature.Count > 0)
                    {
                        temper = _tempBoxArea.SampTemperature[0].ToString("N2");
                    }
                    else
                    {
                        temper = "0.00";
                    }
                }
                else if (_tempBoxArea.ParamEn.CHAMBER_STAT_EN_TEMPERATURE_2)
                {
                    if (_tempBoxArea.SampTemperature.Count > 1)
                    {
                        temper = _tempBoxArea.SampTemperature[1].ToString("N2");
                    }
                    else
                    {
                        temper = "0.00";
                    }
                }
                else if (_tempBoxArea.ParamEn.CHAMBER_STAT_EN_TEMPERATURE_3)
                {
                    if (_tempBoxArea.SampTemperature.Count > 2)
                    {
                        temper = _tempBoxArea.SampTemperature[2].ToString("N2");
                    }
                    else
                    {
                        temper = "0.00";
                    }
                }
                else if (_tempBoxArea.ParamEn.CHAMBER_STAT_EN_TEMPERATURE_4)
                {
                    if (_tempBoxArea.SampTemperature.Count > 3)
                    {
                        temper = _tempBoxArea.SampTemperature[3].ToString("N2");
                    }
                    else
                    {
                        temper = "0.00";
                    }
                }

                // Same selection rule as temperature, but only two humidity sensors are checked.
                if (_tempBoxArea.ParamEn.CHAMBER_STAT_EN_HUMIDITY_1)
                {
                    if (_tempBoxArea.SampHumidity.Count > 0)
                    {
                        humidity = _tempBoxArea.SampHumidity[0].ToString("N2");
                    }
                    else
                    {
                        humidity = "0.00";
                    }
                }
                else if (_tempBoxArea.ParamEn.CHAMBER_STAT_EN_HUMIDITY_2)
                {
                    if (_tempBoxArea.SampHumidity.Count > 1)
                    {
                        humidity = _tempBoxArea.SampHumidity[1].ToString("N2");
                    }
                    else
                    {
                        humidity = "0.00";
                    }
                }
                #endregion


                #region //---获取通道统计数据
                // Each count enumerates BindChannels separately. Charge, discharge and rest are
                // counted only for channels in normal work type, split by step type. Protect, free
                // and pause are counted by work type alone, so a normal channel with another step
                // type appears in no count.
                int chg = (from ch in _tempBoxArea.BindChannels
                           where ch.WorkTypee == WorkType.type.WorkTypeNormal && StepType.IsCharge(ch.StepType)
                           select ch).Count();

                int dis = (from ch in _tempBoxArea.BindChannels
                           where ch.WorkTypee == WorkType.type.WorkTypeNormal && StepType.IsDisCharge(ch.StepType)
                           select ch).Count();

                int shelf = (from ch in _tempBoxArea.BindChannels
                             where ch.WorkTypee == WorkType.type.WorkTypeNormal && ch.StepType == StepType.type.shelve
                             select ch).Count();

                int protect = (from ch in _tempBoxArea.BindChannels
                               where ch.WorkTypee == WorkType.type.WorkTypeHaveErr
                               select ch).Count();

                int free = (from ch in _tempBoxArea.BindChannels
                            where ch.WorkTypee == WorkType.type.WorkTypeFree
                            select ch).Count();

                int pause = (from ch in _tempBoxArea.BindChannels
                             where ch.WorkTypee == WorkType.type.WorkTypePause
                             select ch).Count();

                // Placeholder pairs follow the same caption order as the default string: charge,
                // discharge, rest, protect, free, pause.
                labelChlsStatus = string.Format(
                    "{0}:{1},{2}:{3},{4}:{5},{6}:{7},{8}:{9},{10}:{11}",
                    Common.Resource.Resource.chg, chg,
                    Common.Resource.Resource.dchg, dis,
                    Common.Resource.Resource.Rest, shelf,
                    Common.Resource.Resource.protect, protect,
                    Common.Resource.Resource.free, free,
                    Common.Resource.Resource.pause, pause);
                lblChlStatusInfo.Text = labelChlsStatus;
                #endregion

                lblSampTempValue.Text = temper;
                lblSampHumidityValue.Text = humidity;
                lblAreaRunStatus.Text = runState;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region //---多语言
        /// <summary>
        /// The sampled row and the setpoint row share the temperature and humidity captions, with
        /// units appended here.
        /// </summary>
        private void RefreshLanguage()
        {
            lblSampData.Text = Common.Resource.Resource.SamplingData;
            lblSampTemp.Text = lblCtrlTemp.Text = Common.Resource.Resource.temp + "(℃)";
            lblSampHumidity.Text = lblCtrlHumidity.Text = Common.Resource.Resource.Humidity + "(%)";
            cbxManual.Text = Common.Resource.Resource.Manual;
        }
        #endregion

        /// <summary>
        /// With a null area, the channel panel gets an empty list, not null. The checkbox and
        /// setpoint boxes keep whatever they showed before.
        /// </summary>
        void OnAreaChanged()
        {
            if (_tempBoxArea != null)
            {
                // A change in Checked raises cbxManual_CheckedChanged, which enables or disables
                // the setpoint boxes to match.
                cbxManual.Checked = _tempBoxArea.IsEnableCtrlParam;
                txtTemp.Text = _tempBoxArea.CtrlTemperature.ToString("N2");
                txtHumidity.Text = _tempBoxArea.CtrlHumidity.ToString("N2");
                tempBoxBindChlsPanel.ListChl = this._tempBoxArea.BindChannels;
            }
            else
            {
                tempBoxBindChlsPanel.ListChl = new List<Channel>();
            }
        }

        /// <summary>
        /// Toggles the top panel, the centre channel panel and the status line together.
        /// </summary>
        void OnShowAreaInfoChanged()
        {
            if (this._showAreaInfo)
            {
                panelTop.Visible = true;
                lblChlStatusInfo.Visible = true;
                panelCenter.Visible = true;
            }
            else
            {
                panelTop.Visible = false;
                lblChlStatusInfo.Visible = false;
                panelCenter.Visible = false;
            }
        }

        /// <summary>
        /// The setpoint boxes are editable only while manual mode is checked; the designer creates
        /// them disabled.
        /// </summary>
        private void cbxManual_CheckedChanged(object sender, EventArgs e)
        {
            txtHumidity.Enabled = txtTemp.Enabled = cbxManual.Checked;
        }

        private void panelCenter_SizeChanged(object sender, EventArgs e)
        {
            // The visible height must be passed before CheckHeight runs, so the channel panel
            // measures against the current size.
            tempBoxBindChlsPanel.ParentPanelHeight = panelCenter.Height;
            tempBoxBindChlsPanel.CheckHeight();
        }

        private void panelCenter_Scroll(object sender, ScrollEventArgs e)
        {
            // Repaints the channel panel after scrolling so content brought into view is redrawn.
            tempBoxBindChlsPanel.Invalidate();
        }

        #endregion

        /// <summary>
        /// 获取手动参数
        /// </summary>
        public bool GetManualData(ref bool manual,ref float temp, ref float humidity)
        {
            // If manual is off, returns true and leaves temp and humidity as the caller passed
            // them. If manual is on, temperature is parsed first. On the first parse failure an
            // error box is shown and false is returned, and that out value is left at 0. If
            // temperature fails, humidity is not touched at all.
            manual = cbxManual.Checked;

            if (manual)
            {
                if (!float.TryParse(txtTemp.Text, out temp))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.formatError, Common.Resource.Resource.temp), Common.Resource.Resource.error
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!float.TryParse(txtHumidity.Text, out humidity))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.formatError, Common.Resource.Resource.Humidity), Common.Resource.Resource.error
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }
    }
}
