/*
 * Loads a step file through XmlStep.LoadStepFile and never returns null: a missing file or a null
 * load result gives an empty Step, with the reason left in the shared static _strErr.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// C-Lab 接口下发的工步文件：按工步文件(XmlStep)加载，失败原因在 _strErr
    /// </summary>
    public static partial class XmlStepCLab
    {
        /// <summary>最近一次加载的错误，空表示成功</summary>
        public static string _strErr = string.Empty;

        /// <summary>
        /// 加载工步文件；文件不存在或读不出时设 _strErr 并返回空工步(调用者先记日志再看 _strErr)。
        /// listStepRange(通道的电流量程)与 sysConfig 加载时不用
        /// </summary>
        public static Step Load(string path, List<float> listStepRange, SysConfigParam sysConfig)
        {
            // Cleared first so that a success after an earlier failure leaves no stale error.
            _strErr = string.Empty;
            if (!System.IO.File.Exists(path))
            {
                _strErr = string.Format("文件{0}不存在", path);
                return new Step();
            }
            Step step = XmlStep.LoadStepFile(path);
            if (step == null)
            {
                _strErr = XmlStep.ErrCode;
                return new Step();
            }
            return step;
        }
    }
}
