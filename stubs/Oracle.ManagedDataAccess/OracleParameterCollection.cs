// Stand-in for Oracle.ManagedDataAccess (ODP.NET managed client): only the members the code base calls.
using System.Collections.Generic;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleParameterCollection
    {
        readonly List<OracleParameter> _list = new List<OracleParameter>();

        public int Count
        {
            get { return _list.Count; }
        }

        public OracleParameter Add(OracleParameter parameter)
        {
            _list.Add(parameter);
            return parameter;
        }

        public void Clear()
        {
            _list.Clear();
        }
    }
}
