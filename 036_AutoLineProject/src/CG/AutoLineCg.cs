/*
 * Dispatches each fixture's current progress to one StandardProcessApproach handler per scheduler
 * pass. The handler moves the fixture on through the two callbacks wired in the constructor, and
 * the base class persists those changes. The next pass then runs whatever step was saved.
 */
using AutoLineLogistics.Static;
using AutoLineLogistics.Way;
using static Common.AutoLinePlusConfig;

namespace AutoLineProject.CG
{
    /// <summary>
    /// 常规(CG)组合产线: 每个流程交给 AutoLineLogistics 的标准处理方式, 处理完后由它回调保存/切换流程
    /// </summary>
    public class AutoLineCg : AutoExecution
    {
        private readonly StandardProcessApproach _approach;

        public AutoLineCg()
        {
            _approach = new StandardProcessApproach(ConfigVariable.Instance.SysConfig);
            // Wired to the base save methods so every step change the approach makes is written to
            // the ini and survives a restart.
            _approach.actSaveProgress = SaveProgress;
            _approach.actSaveProgress_AutoSwitch = SaveProgress_AutoSwitch;
        }

        public override void ImplementationProcess(FixStatusPlus fix)
        {
            // Only the handler for the fixture's current progress runs in this pass.
            switch (fix.Progres)
            {
                case LineStatusProgress.alStatusProgress.WaitStart:
                    _approach.RunWaitStart(fix);
                    break;
                case LineStatusProgress.alStatusProgress.GetBarcode:
                    _approach.RunGetBarcode(fix);
                    break;
                case LineStatusProgress.alStatusProgress.GetStep:
                    _approach.RunGetStep(fix);
                    break;
                case LineStatusProgress.alStatusProgress.CheckCanStart:
                    _approach.RunCheckCanStart(fix);
                    break;
                case LineStatusProgress.alStatusProgress.Starting:
                    _approach.RunStarting(fix);
                    break;
                case LineStatusProgress.alStatusProgress.CheckRuning:
                    _approach.CheckRuning(fix);
                    break;
                case LineStatusProgress.alStatusProgress.CheckBarcodeFinish:
                    _approach.RunCheckBarcodeFinish(fix);
                    break;
                case LineStatusProgress.alStatusProgress.OpenPress:
                    _approach.RunOpenPress(fix);
                    break;
                // The prediction step uses RunGetBarcode_yu, not RunGetBarcode.
                case LineStatusProgress.alStatusProgress.PredictionGetBarcode:
                    _approach.RunGetBarcode_yu(fix);
                    break;
                case LineStatusProgress.alStatusProgress.LeakRateWnd:
                    _approach.RunLeakRate(fix);
                    break;
                case LineStatusProgress.alStatusProgress.BlockUp:
                    _approach.RunBlockUp(fix);
                    break;
                case LineStatusProgress.alStatusProgress.GetResults:
                    _approach.RunGetResult(fix);
                    break;
                case LineStatusProgress.alStatusProgress.SendResults:
                    _approach.RunSendResult(fix);
                    break;
                case LineStatusProgress.alStatusProgress.ExportFile:
                    _approach.RunExport(fix);
                    break;
                // The UpData step runs RunAnalyticThrow.
                case LineStatusProgress.alStatusProgress.UpData:
                    _approach.RunAnalyticThrow(fix);
                    break;
                case LineStatusProgress.alStatusProgress.MesEnd:
                    _approach.RunTestFinish(fix);
                    break;
                // Any progress not listed, including an unknown value read back from the ini, does
                // nothing on every pass. The fixture stays there until its progress is set another
                // way.
                default:
                    // stopAll: 停止, 不再执行
                    break;
            }
        }
    }
}
