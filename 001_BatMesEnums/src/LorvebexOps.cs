namespace BatMes.Enums
{
    /// <summary>
    /// Explicit values from 1 keep stored numbers stable if entries move; default 0 matches no
    /// process step.
    /// </summary>
    public enum LorvebexOps
    {
        AGEING_STANDBY = 1,    // 陈化待机 
        CAP_STANDBY_1 = 2,    // 1次化成待机 
        CAP_STANDBY_2 = 3,    // 2次化成待机 
        HOT_STANDBY = 4,    // 高温化成 
        CAP = 5,    // 化成测试 
        CAP_OCV_1 = 6,    // 1次分容测试 
        CAP_OCV_2 = 7,    // 2次分容测试 
        FORMATION = 8     // 静置 
    }
}
