using System;
using System.IO;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 夹具当前工步文件的工步数 (与结果文件的 STEP 比较, 相等为 0 即步数一致); 读不出时 -1, 与任何结果都不相等
        /// </summary>
        private int GetStepCnt(FixtureStatus fix)
        {
            // The step file is the one the fixture ran (fix.StepFile, read from test_note), kept in _config.StepFolder
            string strStepFile = fix.StepFile;
            if (string.IsNullOrWhiteSpace(strStepFile))
            {
                return -1;
            }
            if (!Path.IsPathRooted(strStepFile))
            {
                strStepFile = Path.Combine(_config.StepFolder ?? string.Empty, strStepFile);
            }
            try
            {
                return StepOperation.GetStepNumbel(strStepFile);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetStepCnt({0}) {1}", strStepFile, ex.Message));
                return -1;
            }
        }
    }
}
