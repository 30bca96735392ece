/*
 * Count-input dialog for channels per row, using a resource prompt; CountEveryRow just returns the
 * base Value.
 */
using BTS.RigthMenuView;

namespace BTS.ChlMap
{
    /// <summary>
    /// 主通道自定义映射: 每行映射几个通道
    /// </summary>
    public class MapMainCustom : CountInputForm
    {
        public MapMainCustom()
            : base(Common.Resource.Resource.chlCountEachRow, 8, 1024)
        {
        }

        public int CountEveryRow
        {
            get { return Value; }
        }
    }
}
