/*
 * Generates 64-bit IDs that rise within one instance. Milliseconds since a fixed UTC epoch are
 * shifted left 22 bits, the worker number 12 bits, and a 12-bit counter fills the rest. NextID
 * holds a private lock, so _lastMs and _sequence change only under it.
 */
using System;

namespace Common
{
    /// <summary>
    /// 雪花算法的唯一ID: 41位毫秒时间(从2020-01-01起) + 10位机器号 + 12位同一毫秒内的序号
    /// </summary>
    public class SnowFlake
    {
        private const int WORKER_BITS = 10;
        private const int SEQUENCE_BITS = 12;
        /// <summary>
        /// 2^10 − 1 = 1023, so the constructor accepts worker numbers 0 to 1023.
        /// </summary>
        public const long maxWorkerId = (1L << WORKER_BITS) - 1;
        private const long SEQUENCE_MASK = (1L << SEQUENCE_BITS) - 1;
        private static readonly DateTime EPOCH = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly long _workerId;
        private long _lastMs = -1;
        private long _sequence;
        private readonly object _lock = new object();

        public SnowFlake(long workerId)
        {
            if (workerId < 0 || workerId > maxWorkerId)
            {
                throw new ArgumentOutOfRangeException(nameof(workerId), "0~" + maxWorkerId);
            }
            _workerId = workerId;
        }

        public long NextID()
        {
            lock (_lock)
            {
                long ms = NowMs();
                // If the clock moves back, IDs keep the last time and only the counter advances,
                // so values still rise.
                if (ms < _lastMs)
                {
                    // 时钟回拨: 沿用上次的时间继续编号
                    ms = _lastMs;
                }
                if (ms == _lastMs)
                {
                    _sequence = (_sequence + 1) & SEQUENCE_MASK;
                    // The counter wrapped after 4096 IDs in one millisecond. The loop spins until
                    // the clock passes _lastMs, so the next ID has sequence 0 under a later time.
                    if (_sequence == 0)
                    {
                        while ((ms = NowMs()) <= _lastMs) { }
                    }
                }
                else
                {
                    _sequence = 0;
                }
                _lastMs = ms;
                return (ms << (WORKER_BITS + SEQUENCE_BITS)) | (_workerId << SEQUENCE_BITS) | _sequence;
            }
        }

        private static long NowMs()
        {
            return (long)(DateTime.UtcNow - EPOCH).TotalMilliseconds;
        }
    }
}
