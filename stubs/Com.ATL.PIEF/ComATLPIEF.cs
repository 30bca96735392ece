// Stand-in for Com.ATL.PIEF.ComATLPIEF (customer PIEF/BIS interface library): the PIEF client object.
namespace Com.ATL.PIEF
{
    /// <summary>
    /// PIEF/BIS client. The callers only create it and hand it on; no member is called.
    /// </summary>
    public class ComATLPIEF
    {
    }
}
