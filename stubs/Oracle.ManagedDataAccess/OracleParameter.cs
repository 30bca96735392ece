// Stand-in for Oracle.ManagedDataAccess (ODP.NET managed client): only the members the code base calls.
using System.Data;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleParameter
    {
        public OracleParameter(string parameterName, OracleDbType type, object value, ParameterDirection direction)
        {
            ParameterName = parameterName;
            OracleDbType = type;
            Value = value;
            Direction = direction;
        }

        public string ParameterName { get; set; }

        public OracleDbType OracleDbType { get; set; }

        public object Value { get; set; }

        public ParameterDirection Direction { get; set; }
    }
}
