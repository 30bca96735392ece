/*
 * Holds min and max bounds for one step number: capacity in mAh, voltage in V, time in minutes;
 * nothing checks min ≤ max.
 */
namespace BTS.RigthMenuView.StepEditAndView
{
    class SortingContent
    {
        public int StepNumbel { get; set; }
        public double CapMax_mAh { get; set; }
        public double CapMin_mAh { get; set; }
        public double VolMax_V { get; set; }
        public double VolMin_V { get; set; }
        public double TimeMax_min { get; set; }
        public double TimeMin_min { get; set; }
    }
}
