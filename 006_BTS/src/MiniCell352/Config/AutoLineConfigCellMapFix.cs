namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 电芯映射夹具
    /// </summary>
    public class AutoLineConfigCellMapFix : AutoLineConfigFieldsPage
    {
        /// <summary>
        /// The title comes first, then the two field names handed to the base page.
        /// </summary>
        public AutoLineConfigCellMapFix()
            : base("电芯映射夹具",
                "UseCellMapFixFileName",
                "CellMode")
        {
        }
    }
}
