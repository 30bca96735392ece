// Stand-in for Oracle.ManagedDataAccess (ODP.NET managed client): only the members the code base calls.
namespace Oracle.ManagedDataAccess.Client
{
    public class OracleTransaction
    {
        public void Commit()
        {
        }

        public void Rollback()
        {
        }
    }
}
