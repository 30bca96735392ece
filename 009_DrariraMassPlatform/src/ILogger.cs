namespace Drarira.Mass.Platform
{
    /// <summary>
    /// 平台日志输出 (由使用平台的程序实现, Init 时传入)
    /// </summary>
    public interface ILogger
    {
        void Debug(string message);
        void Info(string message);
        void Warn(string message);
        void Error(string message);
        void Fatal(string message);
    }
}
