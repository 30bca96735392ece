/*
 * Start window that only sets its title; channel listing, checks and sending all come from
 * ChlStartWndBase.
 */
using Resource = Common.Resource;

namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// MB 启动(光伏工装 AutoLine_Solar_Fix)：设备节点上可启动的通道扫码后用同一个工步启动
    /// </summary>
    public class MBStartUpWnd : ChlStartWndBase
    {
        public MBStartUpWnd()
        {
            Text = Resource.Resource.MBStartUp;
        }
    }
}
