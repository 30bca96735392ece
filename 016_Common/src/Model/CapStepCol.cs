/*
 * Holds the names of the eight cap_step table columns as constants, and each constant's value is
 * identical to its identifier.
 */
namespace Common
{
    /// <summary>
    /// 服务器数据库 cap_step 表(工步容量)的列名
    /// </summary>
    public static class CapStepCol
    {
        public const string seq_id = "seq_id";
        public const string cycle = "cycle";
        public const string step_id = "step_id";
        public const string step_type = "step_type";
        public const string cur_step_range = "cur_step_range";
        public const string test_time = "test_time";
        public const string test_capchg = "test_capchg";
        public const string test_capdchg = "test_capdchg";
    }
}
