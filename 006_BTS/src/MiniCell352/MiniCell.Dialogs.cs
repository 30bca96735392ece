/*
 * Holds the delegate types that match the window's dialog callbacks, plus the current user name
 * and the output statistics chart. Its helpers check passwords, read the logged-in user, keep one
 * non-modal cylinder pressure window alive and update its text, change a fixture's line state and
 * log the change, and open the manual spray window. The floor temperature handler for the SYD mode
 * reuses the PIEF_2_6_MES handler unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoLine;
using Common;
using BTS.MiniCell352.FireAlarm1230;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 自动线窗口: 从调度线程切到界面线程弹窗用的委托, 以及几个弹窗/状态栏成员
    /// </summary>
    public partial class MiniCell
    {
        /// <summary>
        /// Delegate types whose signatures match the dialog callbacks, for calls posted from non-UI
        /// threads.
        /// </summary>
        private delegate void AbnormalDelegate(FixtureStatus fix);
        private delegate void PreventTypeDelegate(SystemSet.StartMode mode, List<RepeatBarcodeInfo> ReptBarcode, FixtureStatus fix);
        private delegate void AutoLineDevOfflineAlarmDelegate(string strInfo);
        private delegate void AutoLineLoginUserDelegate(FixtureStatus fix);
        private delegate void AutoLineShowCaliWin();
        private delegate void AutoLineTrayCodeWnd(SystemSet.StartMode mode, FixtureStatus fix);
        private delegate void AutoLineCheckWnd(FixtureStatus fix);
        private delegate void AutoLineLockWnd(string strTip, string strTitle);
        private delegate void AutoInitBlockLeakWnd(FixtureStatus fix);

        /// <summary>
        /// 当前登录的用户名(ShowLoginDlg 登录后记下)
        /// </summary>
        private string _user = string.Empty;

        /// <summary>
        /// 产量统计曲线页(bOSDisPlay 时切换状态页会把客户端交给它)
        /// </summary>
        private OutputStatistical.OSChartDisplay OSDiaplay = null;

        /// <summary>
        /// 需要密码的操作: 弹出登录校验
        /// </summary>
        private bool CheckPwd()
        {
            // The check uses the client from the plain AutoLine backend.
            return UserLogin.CheckPwd(_autoLine.Client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.undefine);
        }

        /// <summary>
        /// 状态栏: 显示当前登录的操作员
        /// </summary>
        private void RefreshStatusBar()
        {
            // The name is cleared whenever no user is logged in, so it never shows a previous
            // operator.
            if (Client != null && Client.IsUserLogin)
            {
                _user = Client.UserInfo.UserStr;
            }
            else
            {
                _user = string.Empty;
            }
        }

        /// <summary>
        /// 气瓶压力超出范围: 非模态提示窗口, 已打开时只更新文字
        /// </summary>
        private void CylinderAbnormalDisplayWndShow(string strMsg)
        {
            // The window is created and touched only on the UI thread. It is recreated after it
            // has been closed and disposed; otherwise the existing one gets the new text and is
            // shown only if hidden.
            ControlInvoke(() =>
            {
                if (_CylinderAbnormalDisplayWnd == null || _CylinderAbnormalDisplayWnd.IsDisposed)
                {
                    _CylinderAbnormalDisplayWnd = new CylinderAbnormalDisplayWnd();
                }
                _CylinderAbnormalDisplayWnd.Message = strMsg;
                if (!_CylinderAbnormalDisplayWnd.Visible)
                {
                    _CylinderAbnormalDisplayWnd.Show(this);
                }
            });
        }

        /// <summary>
        /// 产线状态修改: 记下查询的工步名和导出数量, 保存新的流程
        /// </summary>
        private void LineStateChange(FixtureStatus fix, FixtureStatus.Progress progress, string strUser, string strQueryFormationName, bool bRunOnce, string strExportDataNum)
        {
            // The query name and export count are set on the fixture before SaveProgress runs.
            fix.QueryFormationName = strQueryFormationName;
            fix.ExportDataNum = strExportDataNum;
            _autoLine.SaveProgress(fix, progress, true);
            // For example, a change of fixture 5 logs "user: 5 -> progress text (RunOnce)", where
            // the last part appears only when bRunOnce is true.
            OutPut(fix.FixtureID, string.Format("{0}: {1} -> {2}{3}", strUser, fix.FixtureID, FixtureStatus.Text(progress), bRunOnce ? " (RunOnce)" : string.Empty), Log.Leaver.Client);
        }

        /// <summary>
        /// 人工喷淋: 打开指定设备/单元/通道的喷淋确认窗口
        /// </summary>
        private void ShowManualSprayWndNew(int nDev, int nUnit, int nChl, bool bManualSpray)
        {
            // Opened non-modally, owned by this window; each call opens a new instance.
            ManualSprayWndNew wnd = new ManualSprayWndNew();
            wnd.client = Client;
            wnd.SysConfig = _sysConfig;
            wnd.AutoLinee = _autoLine;
            wnd.nDevid = nDev;
            wnd.nUnit = nUnit;
            wnd.nFix = nChl;
            wnd.bManualSpray = bManualSpray;
            wnd.Show(this);
        }

        /// <summary>
        /// 层温度表(MiniCell_SYD): 与 PIEF_2_6_MES 同样的层温度/状态列
        /// </summary>
        private void dataGridViewFloorTemp_XWD112_MESValueNeeded(DataGridViewCellValueEventArgs e)
        {
            dataGridViewFloorTemp_PIEF_2_6_MESValueNeeded(e);
        }
    }
}
