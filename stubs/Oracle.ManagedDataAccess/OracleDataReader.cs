// Stand-in for Oracle.ManagedDataAccess (ODP.NET managed client): only the members the code base calls.
using System;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleDataReader : IDisposable
    {
        public bool Read()
        {
            return false;
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
