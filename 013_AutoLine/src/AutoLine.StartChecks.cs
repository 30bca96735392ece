/*
 * Runs three pre-start checks over the fixture's configured channels (config index FixtureID - 1).
 * Each stops at the first failing channel and goes through StartCheckFailed, which sets the error,
 * sends a failed start result and a tip, and returns false. Only the disconnect check fails a
 * channel it cannot find; the other two skip it.
 */
using Common;
using Resource = Common.Resource.Resource;

namespace AutoLine
{
    /// <summary>
    /// 启动前对夹具各通道的检查: 掉线, 量程为0, 电压极性; 不通过时启动失败并提示
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 通道都在线时为 true; 找不到或掉线的第一个通道使启动失败
        /// </summary>
        private bool CheckChlDisconnected(FixtureStatus fix)
        {
            foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
            {
                Channel chl = LookForChl(fix.FixtureID, cfg);
                if (chl == null || !chl.IsOnline)
                {
                    return StartCheckFailed(fix, string.Format("{0} {1}", cfg.Remark, Resource.disconnect));
                }
            }
            return true;
        }

        /// <summary>
        /// 有通道的充电电流量程为0 (需扫描新条码/重新配置) 时启动失败
        /// </summary>
        private bool RangeIsZero(FixtureStatus fix)
        {
            foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
            {
                Channel chl = LookForChl(fix.FixtureID, cfg);
                if (chl != null && BTS.IsZero(chl.ChgCurrRange))
                {
                    return StartCheckFailed(fix, string.Format("{0} {1}", cfg.Remark, Resource.RangeIsZero));
                }
            }
            return true;
        }

        /// <summary>
        /// 极性判断 (配置打开时): 通道电压低于设定的电压 uEndVolt (V) 视为电池反接, 启动失败
        /// </summary>
        private bool VoltPolarityJudge(FixtureStatus fix)
        {
            if (!_config.bPolaritJudgment)
            {
                return true;
            }
            foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
            {
                Channel chl = LookForChl(fix.FixtureID, cfg);
                // The raw voltage is converted to V before the comparison. For example, with
                // uEndVolt 0.5, a reading of -3.2 V fails as reversed.
                if (chl != null && SystemUnit.ToDisplayValue(chl.Volt, Unit.UnitIndex.V) < _config.uEndVolt)
                {
                    return StartCheckFailed(fix, string.Format("{0} {1}", cfg.Remark, Resource.polarityJudge));
                }
            }
            return true;
        }

        private bool StartCheckFailed(FixtureStatus fix, string strErr)
        {
            fix.Errorr = strErr;
            // The start result goes out before the tip; both carry the same error text.
            SendStartResult(fix.FixtureID, false, fix.Errorr);
            SendTip(fix.FixtureID, Log.Leaver.Excp, fix.Errorr);
            return false;
        }
    }
}
