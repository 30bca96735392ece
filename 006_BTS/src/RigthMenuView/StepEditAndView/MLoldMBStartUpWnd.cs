/*
 * Start window that only sets its title from the right-menu text; all listing and sending behavior
 * is inherited from ChlStartWndBase.
 */
using Common;

namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// MB 手动启动(原启动，光伏工装 AutoLine_Solar_Fix)：设备节点上可启动的通道扫码后用同一个工步启动
    /// </summary>
    public class MLoldMBStartUpWnd : ChlStartWndBase
    {
        public MLoldMBStartUpWnd()
        {
            Text = SysConfigParam.Text(SysConfigParam.RightMenuType.OldMBStart);
        }
    }
}
