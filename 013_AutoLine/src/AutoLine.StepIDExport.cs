using Common.Ndc;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 导出时当前记录的工步号 (index 从 0 数, 记录已 Seek 到 index+1)
        /// </summary>
        // The exporters pass the last readable step (GetLastStepID) and the record count; a record that does not
        // read OK, or one past the last record, takes that last step instead of its own.
        private int GetStepID(FixtureStatus fix, NdcFile ndc, long index, long lastStepID, long dataCount)
        {
            if (index + 1 >= dataCount || !ndc.IsOK())
            {
                return (int)lastStepID;
            }
            return (int)ndc.StepID();
        }
    }
}
