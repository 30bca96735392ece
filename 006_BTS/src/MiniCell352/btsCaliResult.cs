/*
 * Holds one calibration result read from a JSON file and converts it into the CaliResult object
 * sent upward. fnCaliResultDeserialize does not use the instance it is called on and returns a new
 * object or null. BTS2WCF_CaliStepResult copies the fields one to one and refuses results that
 * have no steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bramedor.BTS.Service.RALLEDOR;
using Common;
using Newtonsoft.Json;
using static Common.Log;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 校准结果文件 (JSON, 调用方也用 JsonConvert 把它写进日志) 的对象; 可转换成上抛调度用的 CaliResult
    /// </summary>
    public class btsCaliResult
    {
        public string Cell { get; set; }
        /// <summary>工装编码</summary>
        public string TrayCode { get; set; }
        /// <summary>工步结果 (字段与 CaliStepResult 相同)</summary>
        public List<CaliStepResult> StepResult { get; set; } = new List<CaliStepResult>();
        public DateTime StartTime { get; set; }
        public DateTime OverTime { get; set; }

        /// <summary>
        /// 读校准文件; 读不到或内容不是校准结果时返回 null
        /// </summary>
        public btsCaliResult fnCaliResultDeserialize(string path)
        {
            try
            {
                // A missing file, unreadable text or malformed JSON all end up in the catch. A
                // file that holds only the JSON literal null gives back null with nothing logged.
                return JsonConvert.DeserializeObject<btsCaliResult>(File.ReadAllText(path));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 转换成 CaliResult; 没有工步结果时返回 null (调用方提示转换失败)
        /// </summary>
        public CaliResult BTS2WCF_CaliStepResult()
        {
            // A null list and an empty list are treated the same. Either gives null rather than a
            // CaliResult with no steps.
            if (StepResult == null || StepResult.Count == 0)
            {
                return null;
            }
            // ToList gives CaliResult its own list, so later adding or removing steps here does
            // not change the converted result.
            return new CaliResult
            {
                Cell = Cell,
                TrayCode = TrayCode,
                StepResult = StepResult.ToList(),
                StartTime = StartTime,
                OverTime = OverTime,
            };
        }
    }
}
