using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenriLia.Tests
{
    /// <summary>
    /// Makes the database from stubs/sqlserver/*.sql and tests/data/*.sql, and starts ZenriLia.exe
    /// from the test's output folder (its install folder) as the calling application does.
    /// </summary>
    public static class Program
    {
        public const string Credentials = "User ID=zenrilia;Password=zenrilia";
        public static readonly string InstallDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";
        public static readonly string Root = Path.GetFullPath(Path.Combine(InstallDir, "../../../.."));
        public static readonly string Data = Path.Combine(Root, "tests", "data");
        // The database that msclient.xml beside the exe names.
        public static readonly string Database = XDocument.Load(InstallDir + "msclient.xml").Descendants("database").First().Value.Trim();
        static bool made;

        public static void MakeDatabase()
        {
            if (made) return;
            using (var admin = new NpgsqlConnection("Host=localhost;Database=postgres;" + Npgsql(Credentials)))
            {
                admin.Open();
                new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{Database}\"", admin).ExecuteNonQuery();
                new NpgsqlCommand($"CREATE DATABASE \"{Database}\"", admin).ExecuteNonQuery();
            }
            using (var conn = Open())
            {
                foreach (string file in Directory.GetFiles(Path.Combine(Root, "stubs", "sqlserver"), "*.sql").OrderBy(f => f)
                    .Concat(Directory.GetFiles(Data, "*.sql").OrderBy(f => f)))
                {
                    new NpgsqlCommand(File.ReadAllText(file), conn).ExecuteNonQuery();
                }
                var paths = new NpgsqlCommand("UPDATE \"tblPreferencesDefaultReports\" SET \"sCRMReportPath_UNC\" = @reports; UPDATE \"tblOptions\" SET \"strLogFilePath\" = @log", conn);
                paths.Parameters.AddWithValue("reports", Path.Combine(Data, "reports"));
                paths.Parameters.AddWithValue("log", InstallDir + "Log\\");
                paths.ExecuteNonQuery();
            }
            made = true;
        }

        public static NpgsqlConnection Open()
        {
            var conn = new NpgsqlConnection($"Host=localhost;Database={Database};" + Npgsql(Credentials));
            conn.Open();
            return conn;
        }

        static string Npgsql(string oleDb) => oleDb.Replace("User ID", "Username");

        /// <summary>Runs ZenriLia.exe with the one argument line and returns what it printed.</summary>
        public static string Run(string code, string document, string mode, string report, string printer = "", string user = "admin", string company = "Sample Company")
        {
            MakeDatabase();
            string argument = string.Join("|||", code, document, mode, report, company, printer, user, Credentials);
            return RunRaw(argument);
        }

        public static string RunRaw(string argument)
        {
            var start = new ProcessStartInfo("mono", $"\"{InstallDir}ZenriLia.exe\" \"{argument}\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = InstallDir,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(start))
            {
                process.StandardInput.Close();
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output + error.Result;
            }
        }

        public static string Listening(string mode) =>
            InstallDir + (mode == "print" ? "TempReportsPrint" : mode == "batch" ? "TempReportsBatch" : mode == "batchpdf" ? "TempReportsBatchPDF" : "TempReports") + "/";

        /// <summary>Reads a data file that the program wrote into the listening folder.</summary>
        public static XDocument Written(string mode, string fileName)
        {
            string path = Listening(mode) + fileName;
            Assert.True(File.Exists(path), "not written: " + path);
            return XDocument.Load(path);
        }

        /// <summary>The values of every element with this local name, in document order.</summary>
        public static string[] Values(XDocument doc, string name) =>
            doc.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).ToArray();

        /// <summary>
        /// Leaves StandardReport.index as the calling application does: the settings row and one
        /// filter row per ID, written "TYPE:ID" where the request names the filter type.
        /// </summary>
        public static void Request(string report, string start, string end, string aging, string burden, params string[] filters)
        {
            XNamespace ns = "http://tempuri.org/DataSetStandardReport.xsd";
            new XDocument(new XElement(ns + "DataSetStandardReport",
                new XElement(ns + "tblSettings", new XElement(ns + "reportname", report), new XElement(ns + "startdate", start),
                    new XElement(ns + "enddate", end), new XElement(ns + "agingdate", aging), new XElement(ns + "laborburden", burden)),
                filters.Select(f => f.Split(':')).Select(f => new XElement(ns + "tblFilter", new XElement(ns + "sFilterID", f.Last()),
                    f.Length > 1 ? new XElement(ns + "sFilterType", f[0]) : null))))
                .Save(InstallDir + "StandardReport.index");
        }

        /// <summary>
        /// Leaves a request file of tests/data in the install folder under the name the code reads.
        /// </summary>
        public static void RequestFile(string file, string name = "PrintFilter.index")
        {
            File.Copy(Path.Combine(Data, file), InstallDir + name, true);
        }

        /// <summary>The rows of one table of a written DataSet.</summary>
        public static XElement[] Rows(XDocument doc, string table) =>
            doc.Root.Elements().Where(e => e.Name.LocalName == table).ToArray();

        /// <summary>One column of a table: a value per row, null where the row lacks it.</summary>
        public static string[] Column(XDocument doc, string table, string column) =>
            Rows(doc, table).Select(row => Field(row, column)).ToArray();

        /// <summary>The first row of a table whose column holds the value.</summary>
        public static XElement Row(XDocument doc, string table, string column, string value) =>
            Rows(doc, table).First(row => Field(row, column) == value);

        public static string Field(XElement row, string column) =>
            row.Elements().FirstOrDefault(e => e.Name.LocalName == column)?.Value;

        public static void Clean(string mode)
        {
            if (Directory.Exists(Listening(mode))) Directory.Delete(Listening(mode), true);
        }
    }
}
