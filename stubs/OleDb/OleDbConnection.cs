// Stand-in for System.Data.OleDb.OleDbConnection: Mono's OLE DB provider is not implemented, so
// this class keeps the OLE DB connection string the code builds and hands on to PostgreSQL
// through Npgsql. SERVER, DATABASE, User ID and Password become Npgsql's; a Jet Data Source maps
// to the database named after its file.
using System.Collections.Generic;
using System.Data.Common;
using Npgsql;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        static readonly Dictionary<string, Dictionary<string, string>> catalogs = new Dictionary<string, Dictionary<string, string>>();

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State => Npgsql?.State ?? ConnectionState.Closed;

        internal NpgsqlConnection Npgsql { get; private set; }

        // Table and column names of the database, lower case to their spelling.
        internal Dictionary<string, string> Catalog { get; private set; }

        public void Open()
        {
            var oleDb = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            var builder = new NpgsqlConnectionStringBuilder();
            string provider = Convert.ToString(oleDb.ContainsKey("Provider") ? oleDb["Provider"] : "");
            if (provider.StartsWith("Microsoft.Jet.OLEDB", StringComparison.OrdinalIgnoreCase))
            {
                string file = Convert.ToString(oleDb["Data Source"]).Replace('\\', '/');
                builder.Host = "localhost";
                builder.Database = IO.Path.GetFileNameWithoutExtension(file);
                // A Jet User ID and Password belong to the Jet workgroup file: the PostgreSQL role
                // comes from the environment, as libpq takes it (PGUSER, PGPASSWORD).
                builder.Username = Environment.GetEnvironmentVariable("PGUSER");
                builder.Password = Environment.GetEnvironmentVariable("PGPASSWORD");
            }
            else
            {
                builder.Host = Convert.ToString(oleDb["SERVER"]);
                builder.Database = Convert.ToString(oleDb["DATABASE"]);
                if (oleDb.ContainsKey("User ID")) builder.Username = Convert.ToString(oleDb["User ID"]);
                if (oleDb.ContainsKey("Password")) builder.Password = Convert.ToString(oleDb["Password"]);
            }
            Npgsql = new NpgsqlConnection(builder.ConnectionString);
            Npgsql.Open();
            lock (catalogs)
            {
                if (!catalogs.TryGetValue(builder.ConnectionString, out Dictionary<string, string> catalog))
                {
                    catalog = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    using (var command = new NpgsqlCommand("SELECT table_name, column_name FROM information_schema.columns WHERE table_schema = 'public'", Npgsql))
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            catalog[reader.GetString(0)] = reader.GetString(0);
                            catalog[reader.GetString(1)] = reader.GetString(1);
                        }
                    }
                    catalogs[builder.ConnectionString] = catalog;
                }
                Catalog = catalog;
            }
        }

        public void Close()
        {
            Npgsql?.Close();
        }

        public void Dispose()
        {
            Npgsql?.Dispose();
            Npgsql = null;
        }
    }
}
