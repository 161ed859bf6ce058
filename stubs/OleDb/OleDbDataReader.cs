// Stand-in for System.Data.OleDb.OleDbDataReader (see OleDbConnection.cs). It holds its rows in
// memory, so several readers can be open on one connection as under SQL Server; names come back
// spelled as the query spells them and lookup by name ignores case.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Npgsql;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly string[] names;
        readonly Type[] types;
        readonly List<object[]> rows = new List<object[]>();
        int position = -1;
        bool closed;

        internal OleDbDataReader(NpgsqlDataReader reader, Dictionary<string, string> spelling)
        {
            names = new string[reader.FieldCount];
            types = new Type[reader.FieldCount];
            for (int i = 0; i < names.Length; i++)
            {
                string name = reader.GetName(i);
                names[i] = name == "?column?" ? "" : spelling.TryGetValue(name, out string spelled) ? spelled : name;
                types[i] = reader.GetFieldType(i);
            }
            while (reader.Read())
            {
                var row = new object[names.Length];
                reader.GetValues(row);
                rows.Add(row);
            }
        }

        public override object this[int ordinal] => GetValue(ordinal);

        public override object this[string name] => GetValue(GetOrdinal(name));

        public override int FieldCount => names.Length;

        public override bool HasRows => rows.Count > 0;

        public override bool IsClosed => closed;

        /// <summary>
        /// Always -1, where OleDbDataReader reports the rows changed by an insert, update or
        /// delete.
        /// </summary>
        public override int RecordsAffected => -1;

        public override int Depth => 0;

        public override bool Read() => ++position < rows.Count;

        /// <summary>
        /// Always false, so a batch of several statements yields only its first result, where
        /// OleDbDataReader moves on to the next.
        /// </summary>
        public override bool NextResult() => false;

        public override void Close() => closed = true;

        public override string GetName(int ordinal) => names[ordinal];

        public override int GetOrdinal(string name)
        {
            int ordinal = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (ordinal < 0) throw new IndexOutOfRangeException(name);
            return ordinal;
        }

        public override object GetValue(int ordinal)
        {
            if (position < 0 || position >= rows.Count) throw new InvalidOperationException("No data exists for the row/column.");
            return rows[position][ordinal];
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, names.Length);
            Array.Copy(rows[position], values, count);
            return count;
        }

        public override bool IsDBNull(int ordinal) => GetValue(ordinal) is DBNull;

        public override Type GetFieldType(int ordinal) => types[ordinal];

        public override string GetDataTypeName(int ordinal) => types[ordinal].Name;

        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));

        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));

        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal));

        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal));

        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));

        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));

        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));

        public override Guid GetGuid(int ordinal) => (Guid)GetValue(ordinal);

        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));

        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));

        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));

        public override string GetString(int ordinal) => Convert.ToString(GetValue(ordinal));

        /// <summary>
        /// Reading a column in chunks is not supported here, unlike OleDbDataReader, which copies
        /// bytes from the given offset.
        /// </summary>
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => throw new NotSupportedException();

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => throw new NotSupportedException();

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
    }
}
