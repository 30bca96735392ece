/*
 * Base class for multimeter drivers. Each model supplies connect, range configuration, stop and a
 * reading loop, and this base runs that loop on a background thread. The latest reading is kept
 * under a lock together with a count of readings. GetMultValues waits through ReadFreshValue for a
 * reading taken after the call. When the meter reads a shunt voltage, it turns that voltage into a
 * current by dividing by the shunt resistance from GetSplitFlow or from the no-fixture impedance
 * table. The range helpers pick the first meter range that covers a value.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using Common.Cail;

namespace DorveMex.BLL
{
    /// <summary>
    /// 万用表驱动的基类: 连接与量程配置由各型号实现; 测量线程(GetMultValueThread)不停读表,
    /// 最新读数存在 _dActualMultValue; GetMultValues 取测量开始后的一个新读数并换算为校准值(基本单位)
    /// </summary>
    public abstract class MultimeterImp
    {
        protected CaliSystemConfig _configCali;
        protected CaliFunction _caliFunction;
        protected ITipLog _logInfo;

        private Thread _measureThread;
        private double _dValue;
        /// <summary>
        /// Counts every write through _dActualMultValue; ReadFreshValue compares it with a snapshot
        /// to tell whether new readings have arrived since the call.
        /// </summary>
        private long _nValueCount;
        private readonly object _valueLock = new object();

        protected MultimeterImp(CaliSystemConfig configCali, CaliFunction caliFunction, ITipLog logInfo = null)
        {
            _configCali = configCali;
            _caliFunction = caliFunction;
            // A missing logger is replaced by NullTipLog, which discards messages, so subclasses
            // can call SendTip without checking for null.
            _logInfo = logInfo ?? new NullTipLog();
        }

        /// <summary>测量线程读到的最新值(表的读数, V 或 A)</summary>
        protected double _dActualMultValue
        {
            get { lock (_valueLock) return _dValue; }
            // The count goes up on every write, even when the new value equals the old one, so a
            // repeated reading still counts as fresh.
            set { lock (_valueLock) { _dValue = value; _nValueCount++; } }
        }

        public abstract bool Connect(CailBox multiBox);

        /// <summary>有工装时按工装分流配置量程</summary>
        public abstract void Config(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, byte byCaliType, int nToolRangeIndex);

        /// <summary>无工装时的配置</summary>
        public abstract void Config(CaliChannel caliChl, int nRangeIndex, byte byCaliType, bool IsSplitflow = false, double dSplitFlow = 0);

        public abstract void Stop();

        /// <summary>不停读表, 每个读数写入 _dActualMultValue, 直到线程被中止</summary>
        protected abstract void GetMultValueThread();

        public void StartMeasurement()
        {
            // Calling this while the loop thread is alive does nothing, so it is safe to call
            // repeatedly.
            if (_measureThread != null && _measureThread.IsAlive)
            {
                return;
            }
            _measureThread = new Thread(GetMultValueThread);
            // A background thread does not keep the process alive after the foreground threads
            // end.
            _measureThread.IsBackground = true;
            _measureThread.Start();
        }

        public void StopMeasurement()
        {
            Thread t = _measureThread;
            // The field is cleared before aborting, so a later ReadFreshValue or StartMeasurement
            // sees no live thread and starts a new one.
            _measureThread = null;
            if (t != null && t.IsAlive)
            {
                // The reading loop runs until it is aborted; Join then waits at most 2000 ms for
                // it to end.
                t.Abort();
                t.Join(2000);
            }
        }

        /// <summary>
        /// 取一个在调用之后读到的表值: 测量线程未运行时先启动它; 超时返回最后的值
        /// </summary>
        protected double ReadFreshValue()
        {
            if (_measureThread == null || !_measureThread.IsAlive)
            {
                StartMeasurement();
            }
            long nStart;
            // Snapshot of the reading count taken under the same lock the setter uses.
            lock (_valueLock) nStart = _nValueCount;
            DateTime dtStart = DateTime.Now;
            // 跳过调用时正在进行的那次读数, 取其后完整的一次
            while ((DateTime.Now - dtStart).TotalMilliseconds < 15000)
            {
                lock (_valueLock)
                {
                    // For example, if the count is 5 at the call, a read already in progress may
                    // write 6, so the code waits for 7, which must have started after the call.
                    if (_nValueCount >= nStart + 2)
                    {
                        return _dValue;
                    }
                }
                Thread.Sleep(10);
            }
            // After 15 s without two new readings, the last stored value is returned, and it may
            // predate the call.
            return _dActualMultValue;
        }

        /// <summary>
        /// 工装通道的分流电阻: 多量程工装按通道与量程, 检定工装按量程, 否则工装的分流电阻; 万用表箱的优先
        /// </summary>
        public double GetSplitFlow(CailBox toolBox, CailBox multiBox, int nToolRangeIndex, int chlID)
        {
            // multiBox is tried before toolBox, so its settings win. Within a box the order is:
            // channel-and-range table, then range table, then the box-wide value. Values of zero
            // or below are skipped, and 0 means no shunt was found.
            foreach (CailBox box in new[] { multiBox, toolBox })
            {
                if (box == null)
                {
                    continue;
                }
                Dictionary<int, double> dicRange;
                double dValue;
                if (box.DicChlSplitFlowList.TryGetValue(chlID, out dicRange) && dicRange.TryGetValue(nToolRangeIndex, out dValue) && dValue > 0)
                {
                    return dValue;
                }
                if (box.SplitFlowList.TryGetValue(nToolRangeIndex, out dValue) && dValue > 0)
                {
                    return dValue;
                }
                if (box.SplitFlow > 0)
                {
                    return box.SplitFlow;
                }
            }
            return 0;
        }

        /// <summary>有工装时的校准值: 电压直接取读数; 电流由表直接读电流(IsGetDCI), 或读分流电压除以分流电阻</summary>
        public double GetMultValues(CailBox toolBox, CailBox multBox, int nToolRangeIndex, byte byCaliType, int chlID)
        {
            double dValue = ReadFreshValue();
            // A voltage calibration, or a meter set to read current directly (IsGetDCI), returns
            // the reading unchanged.
            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.DV || _configCali.IsGetDCI)
            {
                return dValue;
            }
            double dSplitFlow = GetSplitFlow(toolBox, multBox, nToolRangeIndex, chlID);
            // For example, 0.05 V across 0.01 Ω gives 5 A; with no shunt found, the raw reading is
            // returned.
            return dSplitFlow > 0 ? dValue / dSplitFlow : dValue;
        }

        /// <summary>无工装时的校准值: 自动校准且读分流电压时除以该量程的分流电阻, 否则取读数</summary>
        public double GetMultValues(CailBox box, int nRangeIndex, byte byCaliType)
        {
            double dValue = ReadFreshValue();
            double dShuntImp;
            // The reading is divided only when all of these hold: it is a current calibration, the
            // auto calibration mode is active, the meter reads shunt voltage, and the range has an
            // impedance above zero.
            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.current
                && _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.AUTO_CALIBRATION_MODE && _configCali.MultReadShuntVolt
                && _configCali.DicNoToolImpedance.TryGetValue(nRangeIndex, out dShuntImp) && dShuntImp > 0)
            {
                return dValue / dShuntImp;
            }
            return dValue;
        }

        /// <summary>能覆盖 dMax(V) 的最小电压量程</summary>
        public CailEnum.MeterVolRange GetAppropMeterVoltRange(double dMax)
        {
            // Enum.GetValues yields members ordered by underlying value, and the first one whose
            // range value is at least |dMax| is returned; if none covers it, MVR_1000V is
            // returned.
            foreach (CailEnum.MeterVolRange r in Enum.GetValues(typeof(CailEnum.MeterVolRange)))
            {
                if (CailEnum.GetRangeValue(r) >= Math.Abs(dMax))
                {
                    return r;
                }
            }
            return CailEnum.MeterVolRange.MVR_1000V;
        }

        /// <summary>电流 dCurr(A) 流过分流电阻 dSplitFlow(Ω) 时的电压量程</summary>
        public CailEnum.MeterVolRange GetAppropMeterVoltRange(double dCurr, double dSplitFlow)
        {
            // For example, 2 A through 0.01 Ω needs a range that covers 0.02 V.
            return GetAppropMeterVoltRange(dCurr * dSplitFlow);
        }

        /// <summary>能覆盖 dMax(A) 的最小电流量程</summary>
        public CailEnum.MeterCurrRange GetAppropMeterCurRange(double dMax)
        {
            foreach (CailEnum.MeterCurrRange r in Enum.GetValues(typeof(CailEnum.MeterCurrRange)))
            {
                if (CailEnum.GetRangeValue(r) >= Math.Abs(dMax))
                {
                    return r;
                }
            }
            // If no current range covers |dMax|, this falls back to MCR_10A.
            return CailEnum.MeterCurrRange.MCR_10A;
        }

        class NullTipLog : ITipLog
        {
            public void SendTip(Log.Leaver p0, string p1)
            {
            }
        }
    }
}
