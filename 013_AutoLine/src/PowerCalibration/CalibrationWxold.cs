/*
 * Reports the base pipe's outcomes to the owning AutoLine: a broken pipe and a finished
 * calibration both become SetCaliStatus calls with status 除湿完成, passing -1 and no path for a
 * break, or the received code, the received value and that code's text for a result. Exceptions,
 * including a null aL, are only logged.
 */
using Interface.LeakRate;
using System;
using Common; 
using Resource = Common.Resource;

namespace AutoLine.PowerCalibration
{
    class CalibrationWxold : CalibrationPipe
    {
        /// <summary>
        /// 校准管道断开
        /// </summary>
        public override void CaliPipeBreak()
        {
            try
            {
                aL.SetCaliStatus(N2Define.N2CaliStatus.除湿完成, -1, string.Empty, Resource.Resource.AutoLineN20Send37);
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
                aL.SetCaliStatus(N2Define.N2CaliStatus.除湿完成, result, strCaliPath, N2Define.Text((N2Define.DPL_CALI_ERR_CODE)result));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }
    }
}
