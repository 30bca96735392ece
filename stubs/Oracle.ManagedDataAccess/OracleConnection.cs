// Stand-in for Oracle.ManagedDataAccess (ODP.NET managed client): only the members the code base calls.
using System;
using System.Data;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// A connection that cannot be opened: this stand-in has no Oracle wire protocol.
    /// </summary>
    public class OracleConnection : IDisposable
    {
        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State { get; private set; } = ConnectionState.Closed;

        public void Open()
        {
            throw new InvalidOperationException("Oracle client stand-in: no Oracle connection can be opened (" + ConnectionString + ")");
        }

        public OracleTransaction BeginTransaction()
        {
            if (State != ConnectionState.Open)
            {
                throw new InvalidOperationException("Connection is not open.");
            }
            return new OracleTransaction();
        }

        public void Close()
        {
            State = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
