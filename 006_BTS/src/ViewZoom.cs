/*
 * Shows two sliders that edit a shared SysConfigParam, one for battery icon size and one for cell
 * font size. Assign SysConfig before the control loads, because ViewZoom_Load copies that object's
 * values into the sliders and only then clears _isLoading. While loading, the ValueChanged
 * handlers only refresh slider text. After that, each change writes back into the config object
 * and raises OnBatteryZoom or OnFontZoom so subscribers can redraw from it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;
using CommonCtrl;

namespace BTS
{
    public partial class ViewZoom : RegionControlAboveLeft
    {
        #region 变量

        /// <summary>
        /// 系统参数
        /// </summary>
        SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// 是否正在加载
        /// </summary>
        bool _isLoading = true;

        /// <summary>
        /// 电池图标缩放事件
        /// </summary>
        public event EventHandler OnBatteryZoom;

        /// <summary>
        /// 文字缩放事件
        /// </summary>
        public event EventHandler OnFontZoom;
        #endregion

        public ViewZoom()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            lblBattery.Text = global::Common.Resource.Resource.IconSize;
            lblFont.Text = global::Common.Resource.Resource.fontSize;
            // Uses 9 to match the designer's initial slider value; the real size replaces it once
            // Load sets Value and ValueChanged reformats the text.
            sliderFont.Text = string.Format(global::Common.Resource.Resource1.fontSize , 9);//"9号";
        }

        #region 事件

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewZoom_Load(object sender, EventArgs e)
        {
            // Setting Value raises ValueChanged, but _isLoading is still true here, so the
            // handlers only update text and neither write to the config nor raise events.
            sliderBattery.Value = _sysConfig.BatterySize;
            // The cast drops any fraction, so a 10.5 pt font shows as 10.
            sliderFont.Value = (int)_sysConfig.CellFont.Size;

            _isLoading = false;
        }

        /// <summary>
        /// 滑块修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sliderBattery_ValueChanged(object sender, EventArgs e)
        {
            // The text is refreshed even during load, for example a value of 150 shows as "150%".
            this.sliderBattery.Text = this.sliderBattery.Value.ToString() + "%";

            // Skipped during load so reading the config back into the slider does not count as a
            // user change.
            if (_isLoading == false)
            {
                //更改电池大小
                _sysConfig.BatterySize = sliderBattery.Value;

                //通知事件
                if (OnBatteryZoom != null)
                {
                    EventArgs ev = new EventArgs();
                    OnBatteryZoom(this, ev);
                }
            }
        }

        /// <summary>
        /// 滑块修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sliderFont_ValueChanged(object sender, EventArgs e)
        {
            this.sliderFont.Text = string.Format(global::Common.Resource.Resource1.fontSize, sliderFont.Value);//"9号"

            if (_isLoading == false)
            {
                //字体修改
                _sysConfig.CellFont = new Font("宋体", sliderFont.Value);
                // Kept in step with the new font's line height.
                _sysConfig.CellValueHeight = _sysConfig.CellFont.Height;

                //通知事件
                if (OnFontZoom != null)
                {
                    EventArgs ev = new EventArgs();
                    OnFontZoom(this, ev);
                }
            }
        }
        #endregion
    }
}
