namespace AutoLine.PowerCalibration
{
    /// <summary>
    /// 三尖顶线的校准管道: 结果与管道断开的上报同 N2 线
    /// </summary>
    class Calibration3PT : CalibrationN2
    {
    }
}
