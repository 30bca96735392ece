namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// DBC名称
    /// </summary>
    public class AutoLineConfigDBCName : AutoLineConfigFieldsPage
    {
        /// <summary>
        /// The title comes first, then the six DBC field names handed to the base page.
        /// </summary>
        public AutoLineConfigDBCName()
            : base("DBC名称",
                "DBC_CellVolt_Max",
                "DBC_CellVolt_Min",
                "DBC_CellTemp_Max",
                "DBC_CellTemp_Min",
                "GARDELIX_VolDBCSet",
                "GARDELIX_TempDBCSet")
        {
        }
    }
}
