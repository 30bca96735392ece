/*
 * Start window for a given channel selection. GetChannels keeps the online, startable channels of
 * listChl and treats a null list as empty; the rest of the start comes from ChlStartWndBase.
 */
using System.Collections.Generic;
using System.Linq;
using Common;

namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// 测内阻扫码启动：选中的可启动通道逐个扫码后用同一个(内阻)工步启动
    /// </summary>
    public class ZENVAREN_DCIRStartUpWnd : ChlStartWndBase
    {
        /// <summary>选中的通道</summary>
        public List<Channel> listChl = new List<Channel>();

        public ZENVAREN_DCIRStartUpWnd()
        {
            Text = SysConfigParam.Text(SysConfigParam.RightMenuType.MBBarcodeStart);
        }

        protected override List<Channel> GetChannels()
        {
            return (listChl ?? new List<Channel>()).Where(c => c.IsOnline && WorkType.AllowStart(c.WorkTypee)).ToList();
        }
    }
}
