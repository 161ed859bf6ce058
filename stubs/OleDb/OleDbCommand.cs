// Stand-in for System.Data.OleDb.OleDbCommand (see OleDbConnection.cs). The T-SQL text is handed
// to PostgreSQL after the few rewrites that SQL can't teach it: [bracket] names and the names the
// database knows are quoted in its spelling, TOP n becomes LIMIT n, the unit word of
// DATEDIFF/DATEADD/DATENAME becomes a string, ?/@name markers become positional parameters, and
// a Jet #date# literal becomes a quoted one; an explicit ASC/DESC keeps SQL Server's place for NULLs.
using System.Collections.Generic;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        static readonly HashSet<string> keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "and", "or", "not", "null", "is", "in", "as", "on", "join", "inner",
            "left", "right", "outer", "full", "cross", "group", "by", "order", "having", "desc", "asc", "case",
            "when", "then", "else", "end", "top", "distinct", "like", "between", "union", "all", "exists",
            "insert", "into", "values", "update", "set", "delete", "true", "false",
        };

        public OleDbCommand() { }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        /// <summary>
        /// Unlike OleDbCommand, which returns a reader over the live command, this reads every row
        /// into memory before the Npgsql command and reader are disposed.
        /// </summary>
        public OleDbDataReader ExecuteReader()
        {
            using (NpgsqlCommand command = Prepare(out Dictionary<string, string> spelling))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                return new OleDbDataReader(reader, spelling);
            }
        }

        public int ExecuteNonQuery()
        {
            using (NpgsqlCommand command = Prepare(out _))
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (NpgsqlCommand command = Prepare(out _))
            {
                return command.ExecuteScalar();
            }
        }

        public void Dispose() { }

        NpgsqlCommand Prepare(out Dictionary<string, string> spelling)
        {
            spelling = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // A command with no Connection fails here with a NullReferenceException, where
            // OleDbCommand throws an InvalidOperationException.
            var command = new NpgsqlCommand(Translate(CommandText, Connection.Catalog, spelling, out int markers), Connection.Npgsql);
            for (int i = 0; i < markers && i < Parameters.Count; i++)
            {
                // Only the Date type keeps its kind; every other parameter is sent as text,
                // whereas OLE DB binds each value with its declared OleDbType.
                var type = Parameters[i].OleDbType == OleDbType.Date ? NpgsqlDbType.Timestamp : NpgsqlDbType.Text;
                command.Parameters.AddWithValue("p" + (i + 1), type, Parameters[i].Value ?? DBNull.Value);
            }
            return command;
        }

        // Rewrites the T-SQL text; spelling receives each word as the text spells it, so that
        // result names come back as SQL Server gives them.
        static string Translate(string sql, Dictionary<string, string> catalog, Dictionary<string, string> spelling, out int markers)
        {
            var result = new StringBuilder();
            string limit = null;
            string previous = "";
            markers = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = i + 1;
                    while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\'' && ++end > 0))) end++;
                    result.Append(sql, i, Math.Min(end + 1, sql.Length) - i);
                    i = end + 1;
                    continue;
                }
                if (c == '#')
                {
                    // A Jet date literal #...# becomes a string literal that PostgreSQL casts.
                    int end = sql.IndexOf('#', i + 1);
                    result.Append('\'').Append(sql, i + 1, end - i - 1).Append('\'');
                    i = end + 1;
                    continue;
                }
                if (c == '[')
                {
                    int end = sql.IndexOf(']', i);
                    string name = sql.Substring(i + 1, end - i - 1);
                    spelling[name] = name;
                    result.Append('"').Append(catalog.TryGetValue(name, out string known) ? known : name).Append('"');
                    i = end + 1;
                    continue;
                }
                if (c == '?' || (c == '@' && i + 1 < sql.Length && sql[i + 1] != '@' && char.IsLetter(sql[i + 1])))
                {
                    i++;
                    if (c == '@') while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    result.Append("@p").Append(++markers);
                    continue;
                }
                if (char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    string word = sql.Substring(start, i - start);
                    int next = i;
                    while (next < sql.Length && char.IsWhiteSpace(sql[next])) next++;
                    bool call = next < sql.Length && sql[next] == '(';
                    if (word.Equals("TOP", StringComparison.OrdinalIgnoreCase) && previous.Equals("SELECT", StringComparison.OrdinalIgnoreCase))
                    {
                        int digits = next;
                        while (digits < sql.Length && char.IsDigit(sql[digits])) digits++;
                        limit = sql.Substring(next, digits - next);
                        i = digits;
                        continue;
                    }
                    if ((word.Equals("DATEDIFF", StringComparison.OrdinalIgnoreCase) || word.Equals("DATEADD", StringComparison.OrdinalIgnoreCase) || word.Equals("DATENAME", StringComparison.OrdinalIgnoreCase)) && call)
                    {
                        int unitStart = next + 1;
                        while (char.IsWhiteSpace(sql[unitStart])) unitStart++;
                        int unitEnd = unitStart;
                        while (char.IsLetter(sql[unitEnd])) unitEnd++;
                        result.Append(word).Append("('").Append(sql, unitStart, unitEnd - unitStart).Append('\'');
                        i = unitEnd;
                        previous = word;
                        continue;
                    }
                    if (!spelling.ContainsKey(word)) spelling[word] = word;
                    if (!call && !keywords.Contains(word) && catalog.TryGetValue(word, out string known))
                    {
                        result.Append('"').Append(known).Append('"');
                    }
                    else
                    {
                        result.Append(word);
                        // SQL Server sorts NULLs first in ascending order and last in descending.
                        if (word.Equals("DESC", StringComparison.OrdinalIgnoreCase)) result.Append(" NULLS LAST");
                        if (word.Equals("ASC", StringComparison.OrdinalIgnoreCase)) result.Append(" NULLS FIRST");
                    }
                    previous = word;
                    continue;
                }
                if (char.IsDigit(c))
                {
                    int start = i;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '.')) i++;
                    result.Append(sql, start, i - start);
                    continue;
                }
                result.Append(c);
                i++;
            }
            if (limit != null) result.Append(" LIMIT ").Append(limit);
            return result.ToString();
        }
    }
}
