// Stand-in for System.Data.OleDb parameters (see OleDbConnection.cs): OLE DB binds them by
// position, in the order they were added.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Date = 7,
        VarWChar = 202,
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType dbType)
        {
            ParameterName = name;
            OleDbType = dbType;
        }

        public string ParameterName { get; set; }

        public OleDbType OleDbType { get; set; }

        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public new OleDbParameter Add(OleDbParameter parameter)
        {
            base.Add(parameter);
            return parameter;
        }
    }
}
