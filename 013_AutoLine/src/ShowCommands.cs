namespace AutoLine
{
    /// <summary>
    /// Win32 ShellExecute 的显示方式 (SW_*)
    /// </summary>
    public enum ShowCommands
    {
        SW_HIDE = 0,
        SW_SHOWNORMAL = 1,
    }
}
