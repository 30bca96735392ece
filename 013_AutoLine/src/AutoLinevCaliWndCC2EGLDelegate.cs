namespace AutoLine
{
    /// <summary>让界面打开 CC2_EGL 校准窗口 (AutoLine.AutoLineCaliWndCC2EGLWnd); 返回窗口是否已就绪</summary>
    public delegate bool AutoLinevCaliWndCC2EGLDelegate(FixtureStatus fix);
}
