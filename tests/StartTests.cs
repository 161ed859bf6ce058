/*
 * Checks the program's start: settings read from the test database, rejection of a short argument
 * line, an unknown mode, the viewer start with its layout copy, logging of a missing layout, and
 * the AUD report built from a QBO.index JSON file. Most tests go through Program.Run with a code,
 * an identifier, a mode and a layout name; one passes a raw argument string to Program.RunRaw
 * instead.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>The program's start: settings, argument line, mode, viewer and layout copy.</summary>
    public class StartTests
    {
        [Fact]
        public void Settings_are_read_from_the_database()
        {
            // In the test host, msclient.xml would be looked for beside the host, not the exe: the
            // exe's own start reads it in the tests below.
            Program.MakeDatabase();
            // The connection string names the test database built just above plus the shared
            // credentials, and it is set before any of the queries below run.
            db.ConnectionString = "Provider=SQLOLEDB;DRIVER=SQL Server;SERVER=localhost;Persist Security Info=True;DATABASE=" + Program.Database + ";" + Program.Credentials;
            Assert.Equal("Blank.repx", db.getDataField2("SELECT sReportPath FROM tblReport WHERE lngID = 1"));
            Assert.Equal("Service you can count on", db.getDataField2("SELECT ServiceSlogan FROM tblOptions"));
            // A query on a missing table throws a plain Exception. Its message starts with the two
            // method names it passed through and contains the database's own "does not exist"
            // text.
            var error = Assert.Throws<Exception>(() => db.getDataField2("SELECT strName FROM tblNoSuchTable"));
            Assert.StartsWith("db.getDataField2(): db.getDataReader(): ", error.Message);
            Assert.Contains("does not exist", error.Message);
        }

        [Fact]
        public void An_argument_of_fewer_than_eight_fields_is_an_error()
        {
            // Four bar-separated fields are fewer than the eight the start reads, so indexing the
            // split array fails and the runtime's message is printed after ERROR:.
            Assert.Contains("ERROR: Index was outside the bounds of the array.", Program.RunRaw("I|||1"));
        }

        [Fact]
        public void An_unknown_mode_starts_no_viewer()
        {
            // The preview mode is not accepted: the run prints an error and never reaches the
            // viewer.
            string output = Program.Run("X", "7", "preview", "Blank.repx");
            Assert.Contains("ERROR: ", output);
            Assert.DoesNotContain("ReportsXML stand-in", output);
        }

        [Fact]
        public void A_configured_report_starts_the_viewer_and_gets_its_layout()
        {
            Program.Clean("viewer");
            // The layout copy is named from the layout file and the identifier, so Blank.repx with
            // 7 gives Blank-7.repx.
            string output = Program.Run("X", "7", "viewer", "Blank.repx");
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            Assert.True(File.Exists(Program.Listening("viewer") + "Blank-7.repx"));
        }

        [Fact]
        public void A_layout_missing_from_the_report_folder_is_logged()
        {
            string log = Program.InstallDir + "Log";
            if (Directory.Exists(log)) Directory.Delete(log, true);
            // Missing.repx is not in the report folder, so the log names that layout file in
            // parentheses.
            Program.Run("X", "7", "print", "Missing.repx");
            Assert.Contains(".repx file (Missing.repx)", string.Concat(Directory.GetFiles(log).Select(File.ReadAllText)));
        }

        [Fact]
        public void The_audit_lists_the_analysis_values()
        {
            Program.Clean("viewer");
            // QBO.index holds one JSON array per category, and each entry becomes an audit row.
            // customerData entries are labelled Customers and taxData entries Tax, with IsMapped
            // written as lowercase true or false.
            File.WriteAllText(Program.InstallDir + "QBO.index",
                "{ \"customerData\": [ { \"Name\": \"ACME\", \"Value\": \"58\", \"Type\": \"Customer\", \"IsMapped\": true } ], " +
                "\"taxData\": [ { \"Name\": \"GST\", \"Value\": \"5\", \"Type\": \"TaxCode\", \"IsMapped\": false } ] }");
            Program.Run("AUD", "1", "viewer", "Audit.repx");
            var audit = Program.Written("viewer", "Audit-1.xml");
            Assert.Equal(new[] { "Customers", "Tax" }, Program.Values(audit, "Category"));
            Assert.Equal(new[] { "ACME", "GST" }, Program.Values(audit, "Name"));
            Assert.Equal(new[] { "true", "false" }, Program.Values(audit, "IsMapped"));
        }
    }
}
