using System;
using System.IO;
using System.Threading;
using Common;
using static Common.Log;

namespace AutoLine
{
    /// <summary>
    /// 主线程的取条码、取工步、启动各步: 条码/工步取自本线的设置 (自定义: 本地条码目录/工步目录; 否则 MES), 启动由工步下发线程 SendStartStep 完成
    /// </summary>
    // Each stage is tried once each time the fixture enters it (its Last*Time is cleared by FixtureStatus.Refresh when
    // it leaves); a failure is told on the line and the fixture stays in the stage, as the other stages keep their errors
    public partial class AutoLine
    {
        /// <summary>
        /// 取条码: 自定义时读条码目录的 Fixture{N} 文件 (GetLocalBarcode), 否则从 MES 取 (PIEF2_6GetBabcode); 按通道配置分到各设备 (fix.DicBarcode)
        /// </summary>
        private void RunProGetBarcode(FixtureStatus fix)
        {
            if (fix.LastGetBarcodeTime != DateTime.MinValue)
            {
                return;
            }
            fix.LastGetBarcodeTime = DateTime.Now;
            if (_config.IsBarcodeCustom)
            {
                GetLocalBarcode(fix);
                if (fix.ListBarcode.Count == 0)
                {
                    fix.Errorr = Common.Resource.Resource.TherrPT0Send6;
                    SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                    return;
                }
                SetFixBarcode(fix, fix.ListBarcode);
            }
            else if (!PIEF2_6GetBabcode(fix))
            {
                return;
            }
            fix.GetBarcodeFinished = true;
            SaveProgress(fix, FixtureStatus.Progress.GetStep, true);
        }

        /// <summary>
        /// 取工步: 自定义时取工步目录中唯一的工步文件 (检索条件同 GetStepSearchCnd), 否则工步路径从 MES 取 (GetStepPathFromMes); 载入 fix.Step
        /// </summary>
        private void RunProGetStep(FixtureStatus fix)
        {
            if (fix.LastGetStepTime != DateTime.MinValue)
            {
                return;
            }
            fix.LastGetStepTime = DateTime.Now;
            string strStepPath = string.Empty;
            if (_config.IsStepCustom)
            {
                string[] files = Directory.Exists(_config.StepFolder) ? Directory.GetFiles(_config.StepFolder, GetStepSearchCnd(fix, _config.StepFolder)) : new string[0];
                if (files.Length != 1)
                {
                    fix.Errorr = string.Format(files.Length > 1 ? Common.Resource.Resource2.DirExistMultiXml : Common.Resource.Resource1.DirNotExistXml, _config.StepFolder, string.Join(",", files));
                    SendTip(fix.FixtureID, Leaver.ERROR, fix.Errorr);
                    return;
                }
                strStepPath = files[0];
            }
            else if (!GetStepPathFromMes(fix, ref strStepPath))
            {
                fix.Errorr = Common.Resource.Resource.CanNotGetStepPath;
                SendTip(fix.FixtureID, Leaver.ERROR, fix.Errorr);
                return;
            }
            Step step = GetStepInFolder(fix, strStepPath);
            if (step == null)
            {
                return;
            }
            fix.Step = step;
            fix.StepFilePath = strStepPath;
            // The recipe (配方) SendStartStep checks and names the test by is named as the Plus line names it
            // (CheckCanStart.ResetFormationName: the fixture's start of the day, LastStartDate/LastStartIndex), in a new folder
            // where the start backs up its step and barcodes
            fix.LastStartIndex = fix.LastStartDate.Date == DateTime.Now.Date ? fix.LastStartIndex + 1 : 1;
            fix.LastStartDate = DateTime.Now;
            while (Directory.Exists(DefaultFormPath + (fix.FormationName = string.Format("{0}-{1}{2}-{3}{4:00}{5:00}-{6}{7}", Step.GetFormationByStepName(step.StepFileName),
                ComputerName.GetAtlComID(false), fix.FixtureID, DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day, fix.LastStartIndex, fix.Retest ? "R" : ""))))
            {
                fix.LastStartIndex++;
            }
            Directory.CreateDirectory(DefaultFormPath + fix.FormationName);
            fix.GetStepFinished = true;
            SaveProgress(fix, FixtureStatus.Progress.Starting, true);
        }

        /// <summary>
        /// 启动: 在工步下发线程中 SendStartStep (一次只下发一个工装)
        /// </summary>
        private void RunProStarting(FixtureStatus fix)
        {
            if (fix.LastStartTime != DateTime.MinValue || (_threadSendStartStep != null && _threadSendStartStep.IsAlive))
            {
                return;
            }
            fix.LastStartTime = DateTime.Now;
            _threadSendStartStep = new Thread(new ParameterizedThreadStart(SendStartStep));
            _threadSendStartStep.IsBackground = true;
            _threadSendStartStep.Start(fix);
        }
    }
}
