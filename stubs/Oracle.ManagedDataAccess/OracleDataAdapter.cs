// Stand-in for Oracle.ManagedDataAccess (ODP.NET managed client): only the members the code base calls.
using System.Data;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleDataAdapter
    {
        public OracleCommand SelectCommand { get; set; }

        /// <summary>
        /// Fails like the command would: the stand-in never has an open connection.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            SelectCommand.CheckOpen();
            return 0;
        }
    }
}
