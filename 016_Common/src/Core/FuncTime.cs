/*
 * Times a using block from construction to disposal with a Stopwatch. If the elapsed time exceeds
 * the limit, it writes one log line, as an error or a hint, with the name, the milliseconds spent
 * and the limit. Within the limit nothing is logged.
 */
using System;
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// 计时: using (new FuncTime("名称", 超时毫秒)) { ... }, 结束时耗时超过限值则写日志
    /// </summary>
    public class FuncTime : IDisposable
    {
        private readonly string _name;
        private readonly double _maxMs;
        private readonly bool _bErr;
        private readonly Stopwatch _watch = Stopwatch.StartNew();
        private bool _disposed;

        /// <param name="strName">日志里的名称</param>
        /// <param name="dMaxMs">耗时限值(毫秒)</param>
        /// <param name="bErr">超时记为错误(否则记为提示)</param>
        public FuncTime(string strName, double dMaxMs = 1000, bool bErr = true)
        {
            _name = strName;
            _maxMs = dMaxMs;
            _bErr = bErr;
        }

        public void Dispose()
        {
            // A second Dispose returns here, so the line is written at most once and the measured
            // time is not extended.
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            _watch.Stop();
            double ms = _watch.Elapsed.TotalMilliseconds;
            if (ms > _maxMs)
            {
                string msg = string.Format("{0} 耗时{1:F0}ms, 超过{2}ms", _name, ms, _maxMs);
                LogFile.GetInstance().WriteLine(_bErr ? Log.Leaver.Error : Log.Leaver.Hit, msg);
            }
        }
    }
}
