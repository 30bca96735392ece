/*
 * Two flags the line PLC reports for a fixture, set and read freely with no checks.
 */
namespace Interface.LeakRate
{
    /// <summary>
    /// 线体PLC给出的夹具条件: 托盘到位、有料
    /// </summary>
    public class PlcProgressCnd
    {
        public bool bInplace { get; set; }
        public bool bHaveMaterial { get; set; }
    }
}
