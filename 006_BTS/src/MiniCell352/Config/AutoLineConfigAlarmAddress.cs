namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 报警地址配置
    /// </summary>
    public class AutoLineConfigAlarmAddress : AutoLineConfigFieldsPage
    {
        /// <summary>
        /// The first string is the page title, and the nine after it name the FireAlarm fields
        /// handed to the base page.
        /// </summary>
        public AutoLineConfigAlarmAddress()
            : base("报警地址配置",
                "FireAlarmIP",
                "FireAlarmPort",
                "FireAlarmModbusAddr",
                "FireAlarmLineNo",
                "FireAlarmPCNo",
                "FireAlarmAutoLineRemark",
                "FireAlarmIsUseHeartBeat",
                "FireAlarmHeartBeatCycle",
                "FireAlarmIntervalTime")
        {
        }
    }
}
