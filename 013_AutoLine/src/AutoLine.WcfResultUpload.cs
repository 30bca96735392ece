namespace AutoLine
{
    /// <summary>
    /// 各客户的结果主动上抛 (调度 WCF fnGetFinishTest)
    /// </summary>
    public partial class AutoLine
    {
        // These ML customers use the same dispatch WCF result push (TestResult with per-channel ChannelResult via fnGetFinishTest) as PRIRALOR_fnUpdateResultToWCF

        /// <summary>精美ML 结果上抛</summary>
        private bool BRANEMEX_fnUpdateResultToWCF(FixtureStatus fix)
        {
            return PRIRALOR_fnUpdateResultToWCF(fix);
        }

        /// <summary>互力ML 结果上抛</summary>
        private bool LANLANO_fnUpdateResultToWCF(FixtureStatus fix)
        {
            return PRIRALOR_fnUpdateResultToWCF(fix);
        }

        /// <summary>welrinia 结果上抛</summary>
        private bool EVVIVIO_fnUpdateResultToWCF(FixtureStatus fix)
        {
            return PRIRALOR_fnUpdateResultToWCF(fix);
        }

        /// <summary>兴金配方柜 结果上抛</summary>
        private bool UpdateResultToWCFNornenia(FixtureStatus fix)
        {
            return PRIRALOR_fnUpdateResultToWCF(fix);
        }
    }
}
