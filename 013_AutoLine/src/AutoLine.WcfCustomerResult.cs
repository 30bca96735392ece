namespace AutoLine
{
    /// <summary>
    /// WCF 服务客户 (JMYW, HLNY, HNSS, HZHP, XJTN) 的取测试结果: 这些客户的结果由本机判定, 再在上抛阶段经 WCF 报给调度
    /// </summary>
    public partial class AutoLine
    {
        // These customers' WCF hosts only push start info to us, so the result is judged locally by GetLocalResult (BTS judge items, else channel protection)

        private void JMYW_fnGetResultInfo(FixtureStatus fix)
        {
            GetLocalResult(fix);
        }

        private void HLNY_fnGetResultInfo(FixtureStatus fix)
        {
            GetLocalResult(fix);
        }

        private void HNSS_fnGetResultInfo(FixtureStatus fix)
        {
            GetLocalResult(fix);
        }

        /// <summary>取到结果 (每个配置通道一项) 时 true</summary>
        private bool HZHP_fnGetResultInfo(FixtureStatus fix)
        {
            GetLocalResult(fix);
            return fix.ListTestResult != null && fix.ListTestResult.Count > 0;
        }

        /// <summary>取到结果 (每个配置通道一项) 时 true</summary>
        private bool XJTN_GetResult(FixtureStatus fix)
        {
            GetLocalResult(fix);
            return fix.ListTestResult != null && fix.ListTestResult.Count > 0;
        }
    }
}
