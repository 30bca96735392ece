// Stand-in for Oracle.ManagedDataAccess (ODP.NET managed client): only the members the code base calls.
namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// Oracle column types named by the callers.
    /// </summary>
    public enum OracleDbType
    {
        Date,
        Int64,
        NVarchar2,
    }
}
