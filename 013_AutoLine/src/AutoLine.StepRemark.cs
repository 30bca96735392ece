using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        private const string NoUploadMark = "#NoUpload#";

        /// <summary>
        /// 启动前写工步备注: 调试模式的夹具在工步备注中带 "#NoUpload#" (不上传结果), 生产模式去掉该标识.
        /// 各设备的通道工步 (fix.DicStepList) 同样处理
        /// </summary>
        // GetStepRemark (AutoLineInterface) reads "#NoUpload#" back from the test info to skip the upload, so the
        // mark written at start is the fixture's debug mode.
        private void SetStepRemark(FixtureStatus fix)
        {
            bool bNoUpload = fix.Modee == FixtureStatus.Mode.debug;
            SetStepRemark(fix.Step, bNoUpload);
            if (fix.DicStepList == null)
            {
                return;
            }
            foreach (KeyValuePair<ushort, List<StepDefine>> item in fix.DicStepList)
            {
                foreach (StepDefine stepDef in item.Value)
                {
                    SetStepRemark(stepDef.ChlStep, bNoUpload);
                }
            }
        }

        private static void SetStepRemark(Step step, bool bNoUpload)
        {
            if (step == null)
            {
                return;
            }
            string remark = (step.Remark ?? string.Empty).Replace(NoUploadMark, string.Empty);
            step.Remark = bNoUpload ? remark + NoUploadMark : remark;
        }
    }
}
