/*
 * Reuses the InputTrayCode dialog unchanged, with the same system config, and only sets the window
 * title to mark a forced tray removal.
 */
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 强制出盘: 确认要出盘的托盘条码(打开时填入夹具当前的托盘条码)
    /// </summary>
    public class TrayOut : InputTrayCode
    {
        public TrayOut(SysConfigParam sysConfig)
            : base(sysConfig)
        {
            this.Text = "强制出盘";
        }
    }
}
