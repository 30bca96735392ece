/*
 * Fire-alarm popup with a flashing background that lists one alarm row and makes the operator pass
 * a series of confirmation dialogs before it closes. bManualSpray picks the flow. In
 * acknowledgement mode, three confirmed dialogs send the fire-alarm message and close the form. In
 * manual spray mode, a fire check, a start confirmation and a repeated start confirmation lead to
 * sending the message. Until the relevant counter reaches 3, closing requires a password check.
 * Every close that goes ahead is logged and hands fireAlarmInfo to the clear delegate. The caller
 * sets the row texts, mode, client, SysConfig, AutoLinee and nFix before showing the form.
 */
using Common;
using CommonCtrl;
using Common.Resource;
using Network;
using System;
using System.Drawing;
using System.Windows.Forms;
using static Common.Log;
using AutoLine;

namespace BTS.MiniCell352.FireAlarm1230
{
    public partial class ManualSprayWndNew : Form
    {
        /// <summary>
        /// Invoked with the alarm's device and unit once the confirmation sequence finishes; both
        /// call sites in this form pass false for isAutoSpray.
        /// </summary>
        public delegate void SendFireAlarmMsg(int nDevID, int nUnitID, bool isAutoSpray);
        /// <summary>
        /// Invoked from FormClosing with fireAlarmInfo, only when the window actually closes.
        /// </summary>
        public delegate void listFireAlarmInfoDataClear(FireAlarmInfo strKey);

        public Client client
        {
            get
            {
                return this._client;
            }

            set
            {
                this._client = value;
            }
        }

        public SysConfigParam SysConfig
        {
            get
            {
                return this._sysConfig;
            }

            set
            {
                this._sysConfig = value;
            }
        }

        public string strResource = string.Empty;
        public string strLocation = string.Empty;
        public string strDtTime = string.Empty;

        /// <summary>
        /// Passed unchanged to the clear delegate on close; nothing else in this form reads it.
        /// </summary>
        public FireAlarmInfo fireAlarmInfo = new FireAlarmInfo();
        /// <summary>
        /// Counts confirmed acknowledgements in alarm mode; three are needed before the form closes
        /// itself without a password.
        /// </summary>
        private int nTipOK;

        public ManualSprayWndNew.SendFireAlarmMsg SendFireAlarmMsgDelegate;
        public ManualSprayWndNew.listFireAlarmInfoDataClear listFireAlarmInfoDataClearlegate;

        /// <summary>
        /// nDevid and nUnit are forwarded to SendFireAlarmMsgDelegate, and bManualSpray picks the
        /// acknowledgement flow or the manual spray flow.
        /// </summary>
        public int nDevid;
        public int nUnit;
        public bool bManualSpray;
        private Client _client;
        private SysConfigParam _sysConfig;
        /// <summary>
        /// bWran records that the on-site fire check was confirmed. nSpray counts confirmed dialogs
        /// in manual spray mode and reaches 3 only after the final start confirmation.
        /// </summary>
        private bool bWran;
        private int nSpray;

        public AutoLine.AutoLine AutoLinee;
        /// <summary>
        /// Fix ID written into every log entry made through AutoLinee.
        /// </summary>
        public int nFix;

        /// <summary>
        /// 火警的显示界面
        /// </summary>
        public ManualSprayWndNew()
        {
            InitializeComponent();
            RefreshLanguage();
        }
        /// <summary>
        /// 刷新界面显示语言
        /// </summary>
        public void RefreshLanguage()
        {
            lblFireTip.Text = Resource.fireOooops;
            button1.Text = Resource.ok;
            this.Text = Resource.fire;

            ColTIme.HeaderText = Resource.time;
            Column2.HeaderText = Resource.Location;
            Column3.HeaderText = Resource.LogisticsLocation;
            Column4.HeaderText = Resource.remark;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A fresh confirmation dialog is built on each click, so the prompt text and the
            // logged user name belong to this click only.
            ManualSprayOK FormManualSprayOK = new ManualSprayOK(_client, _sysConfig);
            if (!this.bManualSpray)
            {
                // For example, with nTipOK 0 the prompt asks for 3 more confirmations. A Yes
                // raises the count to 1; a No only logs the cancel.
                if (this.nTipOK < 3)
                {
                    FormManualSprayOK.strTip = string.Format("火警请立即处理，确认{0}次后退出",3 - this.nTipOK);
                    FormManualSprayOK.bPicShow = false;
                    if (FormManualSprayOK.ShowDialog() == DialogResult.Yes)
                    {
                        AutoLinee.LogFireAlarmTipHit(nFix, Leaver.FireAlarmPage, string.Format("用户: {0}确认火警 - {1}", FormManualSprayOK.UserName, FormManualSprayOK.strTip), true);
                        this.nTipOK++;
                    }
                    else
                    {
                        AutoLinee.LogFireAlarmTipHit(nFix, Leaver.FireAlarmPage, string.Format("用户: {0}取消火警 - {1}", FormManualSprayOK.UserName, FormManualSprayOK.strTip), true);
                    }
                }
                // Checked right after the dialog, so the third Yes sends the message and closes in
                // the same click. FormClosing then skips the password because nTipOK is 3.
                if (this.nTipOK >= 3)
                {
                    this.SendFireAlarmMsgDelegate?.Invoke(this.nDevid, this.nUnit, false);
                    this.Close();
                    return;
                }
            }
            else
            {
                // First manual spray step, the on-site fire check: a Yes sets bWran and moves
                // nSpray from 0 to 1.
                if (!bWran && nSpray < 2)
                {
                    FormManualSprayOK.strTip = "请确认现场是否存在火情？";
                    FormManualSprayOK.strWarn = "(警告：请务必确认后再操作，否则灭火系统会被误释放)";
                    FormManualSprayOK.bPicShow = true;
                    if (FormManualSprayOK.ShowDialog() == DialogResult.Yes)
                    {
                        AutoLinee.LogFireAlarmTipHit(nFix, Leaver.FireAlarmPage, string.Format("用户: {0}确认火警 - {1}", FormManualSprayOK.UserName, FormManualSprayOK.strTip), true);
                        nSpray++;
                        bWran = true;
                    }
                    else
                    {
                        AutoLinee.LogFireAlarmTipHit(nFix, Leaver.FireAlarmPage, string.Format("用户: {0}取消火警 - {1}", FormManualSprayOK.UserName, FormManualSprayOK.strTip), true);
                    }
                }
                else if(bWran && nSpray <2)
                {
                    // Second step: a Yes moves nSpray from 1 to 2, which selects the final step on
                    // the next click.
                    FormManualSprayOK.strTip = "请确认是否启动灭火系统？";
                    FormManualSprayOK.bPicShow = true;
                    if (FormManualSprayOK.ShowDialog() == DialogResult.Yes)
                    {
                        AutoLinee.LogFireAlarmTipHit(nFix, Leaver.FireAlarmPage, string.Format("用户: {0}确认火警 - {1}", FormManualSprayOK.UserName, FormManualSprayOK.strTip), true);
                        nSpray++;
                    }
                    else
                    {
                        AutoLinee.LogFireAlarmTipHit(nFix, Leaver.FireAlarmPage, string.Format("用户: {0}取消火警 - {1}", FormManualSprayOK.UserName, FormManualSprayOK.strTip), true);
                    }
                }
                else if (bWran && nSpray >=2)
                {
                    // This final step closes the window whatever the answer. Only a Yes sends the
                    // message and brings nSpray to 3; after a No, nSpray stays at 2, so the close
                    // still demands a password.
                    FormManualSprayOK.strTip = "请再次确认是否启动灭火系统？";
                    FormManualSprayOK.bPicShow = true;
                    if (FormManualSprayOK.ShowDialog() == DialogResult.Yes)
                    {
                        AutoLinee.LogFireAlarmTipHit(nFix, Leaver.FireAlarmPage, string.Format("用户: {0}确认火警 - {1}", FormManualSprayOK.UserName, FormManualSprayOK.strTip), true);
                        nSpray++;
                        SendFireAlarmMsgDelegate?.Invoke(nDevid, nUnit, false);
                    }
                    else
                    {
                        AutoLinee.LogFireAlarmTipHit(nFix, Leaver.FireAlarmPage, string.Format("用户: {0}取消火警 - {1}", FormManualSprayOK.UserName, FormManualSprayOK.strTip), true);
                    }
                    this.Close();
                }
            }
        }

        private void timeBackColor_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms from the moment the form is created, alternating the background
            // between red and white; any colour other than red becomes red.
            if (this.BackColor == Color.Red)
            {
                this.BackColor = Color.White;
            }
            else
            {
                this.BackColor = Color.Red;
            }
        }

        private void ManualSprayWndNew_Load(object sender, EventArgs e)
        {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            // The default style is cloned so the red text applies only to this row's cells, not to
            // the grid default.
            cellStyle = this.dataGridViewFireAlarm.DefaultCellStyle.Clone();
            cellStyle.ForeColor = Color.Red;
            cellStyle.SelectionForeColor = Color.Red;
            // Exactly one row is added, so row index 0 is always this alarm.
            dataGridViewFireAlarm.Rows.Add();
            dataGridViewFireAlarm.Rows[0].Cells[0].Value = this.strDtTime;
            dataGridViewFireAlarm.Rows[0].Cells[0].Style = cellStyle;
            dataGridViewFireAlarm.Rows[0].Cells[1].Value = this.strResource;
            dataGridViewFireAlarm.Rows[0].Cells[1].Style = cellStyle;
            dataGridViewFireAlarm.Rows[0].Cells[2].Value = this.strLocation;
            dataGridViewFireAlarm.Rows[0].Cells[2].Style = cellStyle;

            // The remark column shows a first-alarm note in acknowledgement mode and a
            // manual-spray note otherwise.
            if (!this.bManualSpray)
            {

                dataGridViewFireAlarm.Rows[0].Cells[3].Value = Common.Resource.Resource.firstAlarm;

            }
            else
            { //如果火警的键, 改成手动开启喷淋那么就将当前的界面显示成 手动开启喷淋
                dataGridViewFireAlarm.Rows[0].Cells[3].Value = Common.Resource.Resource.OpenFireManually;
            }
            dataGridViewFireAlarm.Rows[0].Cells[3].Style = cellStyle;

            // The bottom label fills the Resource2.smokeAlarm format with the location and
            // logistics location.
            this.lblErrTip.Text = string.Format(Common.Resource.Resource2.smokeAlarm, this.strResource, this.strLocation);
        }

        private void ManualSprayWndNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            string currentUser = string.Empty;

            // && binds tighter than ||, so the password is required in alarm mode before three
            // acknowledgements, or in spray mode before nSpray reaches 3. A failed check cancels
            // the close and skips both the log entry and the clear delegate.
            if (!bManualSpray && nTipOK < 3 || bManualSpray && nSpray < 3)
            {
                if (!UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.SendFire))
                {
                    e.Cancel = true;
                    return;
                }
                currentUser = _client.CurrUserName;
            }
            // When no password check ran, currentUser stays empty in this log line.
            AutoLinee.LogFireAlarmTipHit(nFix, Leaver.FireAlarmPage, string.Format("用户: {0}关闭火警弹窗", currentUser), true);
            if (this.listFireAlarmInfoDataClearlegate != null)
            {
                this.listFireAlarmInfoDataClearlegate.Invoke(fireAlarmInfo);
            }
        }
    }
}
