// CommonCtrl: the project's own control library (namespace CommonCtrlEx), written from its callers.
namespace CommonCtrlEx
{
    /// <summary>Kinds of MES data analysis (013 MesAnalyAndPostBase).</summary>
    public enum AnalyType
    {
        IC,
        AG,
        BG,
        DG,
    }

    /// <summary>What a MES post answered: whether an answer came back, and its code and message.</summary>
    public class postResponseValue
    {
        public bool IsPostResponseReturn { get; set; }
        public int postResponseCode { get; set; }
        public string postResponseMessage { get; set; }
    }

    public class OneLayer
    {
        /// <summary>Cycle kind of a data curve.</summary>
        public enum EDataCurveCycleType : byte
        {
            DataCurveCycleType_Chg,
        }
    }
}
