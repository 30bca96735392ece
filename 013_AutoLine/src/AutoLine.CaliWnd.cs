/*
 * Setting the calibration window moves the end-of-task handler: it is detached from the previous
 * window first, then attached to the new one, so only the current window, if any, raises it here.
 */
namespace AutoLine
{
    /// <summary>
    /// 校准窗口 (NwCaliUI) 由界面交给自动线: 校准任务建在其中, 任务结束时回到 _nwCaliUIWnd_actAutoLineEnd
    /// </summary>
    public partial class AutoLine
    {
        public NwCaliUI.NwCaliUI nwCaliUIWnd
        {
            set
            {
                if (_nwCaliUIWnd != null)
                {
                    _nwCaliUIWnd.actAutoLineEnd -= _nwCaliUIWnd_actAutoLineEnd;
                }
                _nwCaliUIWnd = value;
                if (_nwCaliUIWnd != null)
                {
                    _nwCaliUIWnd.actAutoLineEnd += _nwCaliUIWnd_actAutoLineEnd;
                }
            }
        }
    }
}
