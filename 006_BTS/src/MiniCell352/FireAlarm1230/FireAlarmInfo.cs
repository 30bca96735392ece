namespace BTS.MiniCell352.FireAlarm1230
{
    /// <summary>
    /// 一条火警信息: 人工喷淋窗口持有当前处理的火警, 处理完后作为键交给 listFireAlarmInfoDataClear 从火警列表清除
    /// (调用方只把它当作键传递, 不读写其内容)
    /// </summary>
    public class FireAlarmInfo
    {
    }
}
