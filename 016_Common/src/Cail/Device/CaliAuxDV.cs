/*
 * Passes the box to Calculate.BoxCalc.DVSupport and returns its answer.
 */
namespace Common.Cail.Device
{
    /// <summary>辅助电压校准: 下位机能否给工装输出电压(余配能力)</summary>
    public static class CaliAuxDV
    {
        public static bool DVSupport(CailBox box)
        {
            return Calculate.BoxCalc.DVSupport(box);
        }
    }
}
