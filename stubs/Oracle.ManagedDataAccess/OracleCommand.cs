// Stand-in for Oracle.ManagedDataAccess (ODP.NET managed client): only the members the code base calls.
using System;
using System.Data;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleCommand : IDisposable
    {
        public string CommandText { get; set; }

        public int CommandTimeout { get; set; }

        public CommandType CommandType { get; set; } = CommandType.Text;

        public OracleConnection Connection { get; set; }

        public OracleTransaction Transaction { get; set; }

        public int ArrayBindCount { get; set; }

        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        public int ExecuteNonQuery()
        {
            CheckOpen();
            // Returns 0 without running CommandText, whereas ODP.NET runs the command and returns
            // the number of rows affected.
            return 0;
        }

        public OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            CheckOpen();
            return new OracleDataReader();
        }

        internal void CheckOpen()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("Connection is not open.");
            }
        }

        public void Dispose()
        {
        }
    }
}
