/*
 * Shows a maximized, borderless red prompt carrying ManualSprayTip, and refuses to close while the
 * line's PLC reports a fire-alarm signal for one device position. Load decides once, from the
 * start mode and the PLC setting, whether the signal is checked at all. FormClosing then asks
 * GetfireAlarmSignal and cancels the close while that returns true. SysConfig, AutoLinee and
 * ManualSprayTip must be set before the form is shown, because Load reads all three.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352.FireAlarm1230
{
    public partial class AutoSprayWnd : CommonCtrl.FormPack
    {
        public string ManualSprayTip { get; set; }
        public AutoLine.AutoLine AutoLinee { get { return _autoLine; } set { _autoLine = value; } } 
        public Common.SysConfigParam SysConfig { get { return _sysConfig; } set { _sysConfig = value; } } 
        private bool _checkFireAlarmSignal;
        private AutoLine.AutoLine _autoLine;
        private Common.SysConfigParam _sysConfig;

        /// <summary>
        /// These are the device and unit whose fire-alarm status gates closing. Both default to 1,
        /// and FormClosing passes them to GetfireAlarmSignal.
        /// </summary>
        public int nDevID = 1;
        public int nUnitID = 1;

        /// <summary>
        /// 自动喷淋界面
        /// </summary>
        public AutoSprayWnd()
        {
            InitializeComponent();
            this.IsOpenShadow = true;
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// 刷新界面显示语言
        /// </summary>
        public void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.autoSpray;
            this.btnAutoSprayClose.Text = Common.Resource.Resource.ok;
        }

        private void btnAutoSprayClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AutoSprayWnd_Load(object sender, EventArgs e)
        {
          
            this.lblAutoSprayTip.Text = this.ManualSprayTip;
            // Checking is switched on only in Whole or LastWhole start mode with a PLC connection
            // configured. In every other case the flag stays false, so GetfireAlarmSignal returns
            // false and the window closes on the first request.
            if (this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Whole || this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LastWhole)
            {
                if (!this._autoLine.Config.NoPLCConnect)
                {
                    this._checkFireAlarmSignal = true;
                }
                else
                {
                    this._checkFireAlarmSignal = false;
                }
            }
            else
            {
                this._checkFireAlarmSignal = false;
            }
           
        }

        /// <summary>
        /// 获取火警自动喷淋信号
        /// </summary>
        /// <param name="nDevID"></param>
        /// <param name="nUnit"></param>
        /// <returns></returns>
        private bool GetfireAlarmSignal(int nDevID, int nUnit)
        {
            try
            {
                if(this._checkFireAlarmSignal==false)
                {
                    return false;
                }
                //如果是自动启动的方式 获取信号值
                if (this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Whole || this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LastWhole)
                {
                    Common.Device device = null;
                    Common.Device.PlcStatusshortingM plcStatus = null;
                    // The device is looked up only over a connected client; otherwise device and
                    // plcStatus both stay null.
                    if (this._autoLine.Client != null && this._autoLine.Client.Connected)
                    {
                        device = this._autoLine.Client.LookForDev(this._autoLine.DeviceType, (ushort)nDevID);
                    }
                    if (device != null)
                    {
                        plcStatus = device.PlcStatus_shortingM;
                    }

                    // Maps the fix position to a zero-based slot within its device. For example,
                    // with FixCountEachDev 4 and a fix ID of 6, (6 - 1) % 4 = 1, so status
                    // FireAlarmST1 + 1 is read. The lookup uses the nDevID argument together with
                    // the nUnitID field.
                    int n = (this._autoLine._FactoryFireAlarmTcp.GetFixID((ushort)nDevID, (byte)nUnitID) - 1) % this._autoLine.Config.FixCountEachDev;
                    // Only slots 0 to 2 are read; any higher slot reports no signal.
                    if (n >= 3) { return false; }

                    if (plcStatus.GetStatus((Common.Device.PlcStatusshortingM.StatusType)(int)Common.Device.PlcStatusshortingM.StatusType.FireAlarmST1 + n))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            catch (Exception E)
            {
                // Any exception is logged and reported as no signal, so an error here lets the
                // window close.
                Common.LogFile.LogErr("火警自动喷淋界面GetfireAlarmSignal 异常:" + E.ToString());
                return false;
            }
        }

        private void AutoSprayWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A true signal shows a message and cancels the close, so the window stays up
                // until the signal clears.
                if (this.GetfireAlarmSignal(nDevID, nUnitID))
                {
                    MessageBox.Show(Common.Resource.Resource.autoSprayMsgTip1);
                    e.Cancel = true;
                }
            }
            catch (Exception E)
            {
                Common.LogFile.LogErr("火警自动喷淋界面AutoSprayWnd_FormClosing 异常:" + E.ToString());
            }
        }
    }
}
