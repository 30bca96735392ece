/*
 * Numbers thirteen export column kinds from 0 to 12, covering step voltages, times, capacities,
 * energy, current and pressure.
 */
namespace AutoLineLogistics.Process.Export.VIP
{
    public enum ExportCol
    {
        OpenVol = 0,
        AverVol = 1,
        EndVol = 2,
        AbsoluteTime = 3,
        StepWorkTime = 4,
        Capacity = 5,
        Electricity = 6,
        EndCurrent = 7,
        CCChargingCap = 8,
        CVChargingCap = 9,
        CCProportion = 10,
        CVPressure = 11,
        MidVolt = 12,
    }
}
