// CommonCtrl: the project's own control library, written from its callers.
namespace CommonCtrl.NwCtrlEx
{
    /// <summary>The grid of the newer windows; same switches as DataGridViewNF.</summary>
    public class NwDataGridView : DataGridViewNF
    {
    }
}
