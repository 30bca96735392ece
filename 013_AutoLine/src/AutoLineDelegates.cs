using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>弹出提示 (AutoLine.MainThread)</summary>
    public delegate void Delegate_autoLine_PopupTip(object sender, EventPopupTip e);

    /// <summary>让界面选择文件 (AutoLine.SelectFileWnddelegate)</summary>
    public delegate void SelectFileWnd(FixtureStatus fix);

    /// <summary>显示工装的检查窗口 (AutoLine.AutoLineCheckWnd)</summary>
    public delegate void AutoLineCheckWndDelegate(FixtureStatus fix);

    /// <summary>显示工装的托盘码输入窗口 (AutoLine.AutoLineTrayCodeWnd)</summary>
    public delegate void AutoLineTrayCodeWndDelegate(SystemSet.StartMode mode, FixtureStatus fix);

    /// <summary>发现重复条码 (AutoLine.PreventTypeEvent)</summary>
    public delegate void PreventTypeEventDelegate(SystemSet.StartMode mode, List<RepeatBarcodeInfo> listRepeat, FixtureStatus fix);
}
