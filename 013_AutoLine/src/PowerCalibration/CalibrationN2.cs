/*
 * Passes the end of a calibration pipe to the auto line through aL.SetCaliStatus, always with
 * N2CaliStatus.Success as the status, so a failure shows only in the error code and message. An
 * exception from that call is logged and not rethrown.
 */
using Interface.LeakRate;
using System;
using Common;
using Resource = Common.Resource;

namespace AutoLine.PowerCalibration
{
    /// <summary>
    /// N2 线的校准管道: 校准程序的结果 (或管道断开) 以"校准结束"状态交给自动线
    /// </summary>
    class CalibrationN2 : CalibrationPipe
    {
        /// <summary>
        /// 校准管道断开: 错误代码 -1, 无路径
        /// </summary>
        public override void CaliPipeBreak()
        {
            try
            {
                aL.SetCaliStatus(N2Define.N2CaliStatus.Success, -1, string.Empty, Resource.Resource.AutoLineN20Send37);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }

        /// <summary>
        /// 设置校准管道完成状态
        /// </summary>
        /// <param name="result">校准错误代码</param>
        public override void SetCaliPipeFinish(int result, string strCaliPath)
        {
            try
            {
                // The message text comes from casting result to DPL_CALI_ERR_CODE.
                aL.SetCaliStatus(N2Define.N2CaliStatus.Success, result, strCaliPath, N2Define.Text((N2Define.DPL_CALI_ERR_CODE)result));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }
    }
}
