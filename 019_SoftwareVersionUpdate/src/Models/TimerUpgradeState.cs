/*
 * Advances a simulated progress value each time RefreshProcess is called and adjusts the
 * ParentTimer that drives it. Below 0.95, fixed steps sized from the expected total time are
 * added. From 0.95 on, each call adds a tenth of 0.5^index, and GetFloorIndex raises the index as
 * progress passes 0.5, 0.75, 0.875 and so on. Progress stops one minimum step below EndProcess and
 * ParentTimer is then disposed, so it must be assigned for the timer to stop or be rescheduled.
 */
using Common;
using System;
using System.Threading;

namespace SoftwareVersionUpdate.Models
{
    /// <summary>
    /// 计时器状态
    /// </summary>
    public class TimerUpgradeState
    {
        private int _period = 500;
        /// <summary>
        /// 间隔时间
        /// </summary>
        public int Period { get => _period; set => _period = value; }

        /// <summary>
        /// The minimum step is 0.1^(accuracy+2), which is 0.0001 at the default of 2. The
        /// constructor reads this value once, and RefreshProcess reads it on every call.
        /// </summary>
        private byte _percentAccuracy = 2;
        /// <summary>
        /// 进度精度
        /// </summary>
        public byte PercentAccuracy { get => _percentAccuracy; set => _percentAccuracy = value; }

        private double _totalTime;
        public double TotalTime { get => _totalTime; set => _totalTime = value; }


        private Timer _parentTimer;
        public Timer ParentTimer
        {
            get => _parentTimer;
            set => _parentTimer = value;
        }

        private UpdateEnum.SoftwareTypes _softwareType;
        public UpdateEnum.SoftwareTypes SoftwareType { get => _softwareType; set => _softwareType = value; }

        private UpdateEnum.UpgradeProcessTypes _upgradeProcessType;
        public UpdateEnum.UpgradeProcessTypes UpgradeProcessType
        {
            get => _upgradeProcessType;
            set => _upgradeProcessType = value;
        }

        /// <summary>
        /// 进度起始点
        /// </summary>
        private double _startProcess = 0;
        public double StartProcess
        {
            get => _startProcess;
            set => _startProcess = value;
        }

        /// <summary>
        /// 进度结束点
        /// </summary>
        private double _endProcess = 1;
        public double EndProcess
        {
            get => _endProcess;
            set => _endProcess = value;
        }

        /// <summary>
        /// 固定步长
        /// </summary>
        private double _fixedPerProcess = 0.1;

        /// <summary>
        /// 当前轮次数
        /// </summary>
        private int _floorIndex;

        public TimerUpgradeState(
            UpdateEnum.UpgradeProcessTypes processType,
            double dTotalTime, double dStart, double dEnd)
        {
            _upgradeProcessType = processType;
            _startProcess = dStart;
            _endProcess = dEnd;
            _currProcess = _startProcess;
            // For 60000 ms, start 0, end 1 and accuracy 2: the minimum period is max(60000/10000,
            // 100) = 100, giving 600 steps of 1/600 and a period of max(57000/600, 100) = 100, and
            // the index for 0.95 is 4. A total of 100 or less skips this block, leaving _totalTime
            // at 0, so RefreshProcess halves from the start.
            if (dTotalTime > PeriodMin)
            {
                _totalTime = dTotalTime;
                var curr = Math.Pow(10, _percentAccuracy + 2);
                var minPeridod = Math.Max(_totalTime / curr, PeriodMin);
                var nStepCount = (int)Math.Floor(_totalTime / minPeridod);
                _fixedPerProcess = (_endProcess - _startProcess) / nStepCount;

                _period = (int)Math.Max(dTotalTime * InitialStageUpper / nStepCount, PeriodMin);

                double dMinPer = Math.Pow(0.1, _percentAccuracy + 2);
                _floorIndex = GetFloorIndex(_floorIndex, InitialStageUpper, Half, dMinPer);
            }
        }

        /// <summary>
        /// 当前进度
        /// </summary>
        private double _currProcess;
        public double CurrProcess
        {
            get => _currProcess;
            set => _currProcess = value;
        }

        /// <summary>
        /// 前期使用固定步长,之后改用按二分之一递减的步长
        /// </summary>
        public void RefreshProcess()
        {
            try
            {
                var minPeridod = Math.Pow(0.1, _percentAccuracy + 2);
                // In the halving stage the step is 0.5^index/10, never less than the minimum, so
                // an index of 4 gives 0.00625.
                if (_currProcess >= InitialStageUpper || _totalTime < PeriodMin)
                {
                    var NextProcess = Math.Pow(Half, _floorIndex) / 10;
                    if (NextProcess < minPeridod)
                    {
                        NextProcess = minPeridod;
                    }
                    var currProcess = _currProcess + NextProcess;
                    // Progress never reaches _endProcess. It is clamped one minimum step below it
                    // and the timer is disposed.
                    if (currProcess >= _endProcess - minPeridod)
                    {
                        _currProcess = _endProcess - minPeridod;
                        _parentTimer?.Dispose();
                        return;
                    }
                    _currProcess = currProcess;
                    var nFloorIndex = _floorIndex;
                    _floorIndex = GetFloorIndex(nFloorIndex, _currProcess, Half, minPeridod);
                    // When the index rises, the period is scaled by 0.5^index with a floor of 100
                    // ms, and the timer restarts at once.
                    if (_floorIndex != nFloorIndex && _parentTimer != null)
                    {
                        _period = Math.Max((int)(_period * Math.Pow(Half, _floorIndex)), 100);
                        _parentTimer.Change(0, _period);
                    }
                }
                else
                {
                    // The 0.95 threshold is absolute, so when EndProcess is below 0.95 this clamp
                    // ends progress before any halving.
                    var currProcess = _currProcess + _fixedPerProcess;
                    if (currProcess >= _endProcess - minPeridod)
                    {
                        _currProcess = _endProcess - minPeridod;
                        _parentTimer?.Dispose();
                        return;
                    }
                    _currProcess = currProcess;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获得最小值对应的轮次数
        /// </summary>
        /// <param name="nFloorIndex">最小轮次数</param>
        /// <param name="dValue">参照值</param>
        /// <param name="dHalf">半比例</param>
        /// <param name="dMinPer">最小误差</param>
        private int GetFloorIndex(int nFloorIndex, double dValue, double dHalf, double dMinPer)
        {
            try
            {
                // Raises the index while dValue is at least 1 - 0.5^(index+1). For 0.95 it climbs
                // from 0 to 4, since 0.95 ≥ 0.9375 but 0.95 < 0.96875. It also stops once
                // 0.5^index/10 ≤ dMinPer, which for 0.0001 caps the index at 10.
                if (Math.Pow(dHalf, nFloorIndex) / 10 <= dMinPer)
                {
                    return nFloorIndex;
                }
                GetSum(dHalf, dHalf, nFloorIndex + 1, out double dSum);
                if (dValue >= dSum)
                {
                    nFloorIndex++;
                    return GetFloorIndex(nFloorIndex, dValue, dHalf, dMinPer);
                }
                return nFloorIndex;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return nFloorIndex;
            }
        }

        /// <summary>
        /// 计算等比数列求和
        /// </summary>
        /// <param name="dFirst">初值</param>
        /// <param name="dRatio">比值</param>
        /// <param name="number">个数</param>
        /// <param name="dValue">求和</param>
        /// <returns></returns>
        private bool GetSum(double dFirst, double dRatio, int number, out double dValue)
        {
            dValue = 0;
            try
            {
                // Uses a1(1 - q^n)/(1 - q), and a count of 1 or less returns the first term. With
                // first term and ratio 0.5 and n = 3, the sum is 0.875.
                if (number <= 1)
                {
                    dValue = dFirst;
                    return true;
                }
                var a1 = dFirst;
                var q = dRatio;
                var n = number;
                dValue = a1 * (1 - Math.Pow(q, n)) / (1 - q);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        private const double Half = 0.5;
        private const int PeriodMin = 100;
        private const double InitialStageUpper = 0.95;
    }
}
