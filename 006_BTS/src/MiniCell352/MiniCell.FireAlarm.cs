/*
 * Shows a fire-alarm window for level-2 and level-3 alarms and keeps at most one such window in
 * the dalroNoFireAlarm field, replacing it only when a higher-level alarm arrives. Callers on any
 * thread go through ShowDALRONOFire, which moves the work to the form's UI thread before
 * ShowFireAlarm touches any window. The rest handles the channel-check context menu and opens the
 * data reprocessing dialog with this form's settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Regedit;
using static Common.AutoLinePlusConfig;


namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        
        /// <summary>
        /// Its signature matches ShowFireAlarm so that method can be passed to Invoke.
        /// </summary>
        private delegate void DALRONOFireWnd(string strTip, int nLevel);

        /// <summary>
        /// Levels other than 2 and 3 do nothing. For example, a level-3 alarm over an open level-2
        /// window closes it and opens a maximized one, while a second level-3 alarm just returns.
        /// </summary>
        private void ShowFireAlarm(string strTip, int nLevel)
        {
            //非紧急情况下
            if (nLevel == 2)  //二级告警
            {
                // When CanFocus is false, the old window is not treated as open and a new one is
                // created.
                if (dalroNoFireAlarm != null && dalroNoFireAlarm.CanFocus)  //dalroNoFireAlarmShow (鼠标焦点是否能再次设置给窗体) 同时该实例不为null
                {
                    // A level-2 alarm is never above the existing window's level, so here an open
                    // alarm window always suppresses the new level-2 alarm.
                    if (nLevel > dalroNoFireAlarm.nLevel)   //nLevel(告警等级)
                    {
                        dalroNoFireAlarm.Close();
                    }
                    else
                    {
                        return;
                    }
                }
                dalroNoFireAlarm = new DALRONOFireAlarm();
                dalroNoFireAlarm.strTip = strTip;   //告警信息
                dalroNoFireAlarm.nLevel = nLevel;   //告警等级
                dalroNoFireAlarm.Show();
            }
            else if (nLevel == 3) //三级告警
            {
                if (dalroNoFireAlarm != null && dalroNoFireAlarm.CanFocus)
                {
                    if (nLevel > dalroNoFireAlarm.nLevel)
                    {
                        dalroNoFireAlarm.Close();
                    }
                    else
                    {
                        return;
                    }
                }
                dalroNoFireAlarm = new DALRONOFireAlarm();
                dalroNoFireAlarm.nLevel = nLevel;
                // This is set before Show so the level-3 window opens full screen.
                dalroNoFireAlarm.WindowState = FormWindowState.Maximized;
                dalroNoFireAlarm.strTip = strTip;
                dalroNoFireAlarm.Show();
            }
        }

        private void ShowDALRONOFire(string strTip, int nLevel)
        {
            // Invoke waits until ShowFireAlarm has run on the UI thread, so alarm windows are only
            // created on that thread.
            if (this.InvokeRequired)
            {
                DALRONOFireWnd del = new DALRONOFireWnd(ShowFireAlarm);
                this.Invoke(del, new object[] { strTip, nLevel });
                
                return;
            }
            ShowFireAlarm(strTip, nLevel);

        }

        private void contextMenuStripChlCheck_Opening(object sender, CancelEventArgs e)
        {
            // The items are only changed in check-learn mode, and they are not reset when other
            // modes are used.
            if (_sysConfig.sysSet.StartModee == Common.SysConfigParam.CTestWay.TWCheckLearn)
            {
                this.MenuItemChlCheck.Visible = false;
                this.toolStripMenuIDataRePross.Visible = true;
            }
        }

        private void toolStripMenuIDataRePross_Click(object sender, EventArgs e)
        {
            DataRePross frm = new DataRePross();
            frm._config = this.AutoLineConfig;
            frm.SysConfig = _sysConfig;
            frm._DeviceType = DeviceType;
            // ShowDialog is modal and blocks this form until the dialog closes.
            frm.ShowDialog();
        }
    }
}
