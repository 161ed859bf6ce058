/*
 * Runs the ERROR code for user OTUSER, with a start time passed in the printer field, and reads
 * the ErrorLog table written to the viewer's listening folder. A real time keeps the two later
 * entries in order. Text that is no date leaves the table empty and logs the failure.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>CODE ERROR: the error log of one user (USER field) after a time (PRINTER field).</summary>
    public class ErrorLogTests
    {
        [Fact]
        public void The_error_log_lists_the_user_entries_after_the_starting_time()
        {
            Program.Clean("viewer");
            string output = Program.Run("ERROR", "1", "viewer", "OTErrors.repx", printer: "2001-02-05 08:00", user: "OTUSER");
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            // The layout lands in the listening folder as OTErrors-1.repx, which is the report
            // name with the document number appended.
            Assert.True(File.Exists(Program.Listening("viewer") + "OTErrors-1.repx"));
            var doc = Program.Written("viewer", "OTErrors-1.xml");
            Assert.Equal(new[] { "9002", "9003" }, Program.Column(doc, "ErrorLog", "KeyID"));
            Assert.Equal(new[] { "Invoice", "Posting" }, Program.Column(doc, "ErrorLog", "ObjectType"));
            Assert.Equal(new[] { "OT printer offline", "OT period closed" }, Program.Column(doc, "ErrorLog", "ObjectName"));
            Assert.StartsWith("2001-02-05T09:00:00", Program.Column(doc, "ErrorLog", "Date")[0]);
        }

        [Fact]
        public void A_starting_time_that_is_no_date_is_logged_and_the_log_is_empty()
        {
            Program.Clean("viewer");
            string log = Program.InstallDir + "Log";
            if (Directory.Exists(log)) Directory.Delete(log, true);
            Program.Run("ERROR", "2", "viewer", "OTErrors.repx", printer: "not a date", user: "OTUSER");
            var doc = Program.Written("viewer", "OTErrors-2.xml");
            Assert.Empty(Program.Column(doc, "ErrorLog", "KeyID"));
            // 22007 is the SQLSTATE for an invalid datetime format. The log folder is deleted
            // first, so this text can only come from this run.
            Assert.Contains("ErrorLogCommon.doXML_WithFiltersdb.getDataReader(): 22007", string.Concat(Directory.GetFiles(log).Select(File.ReadAllText)));
        }
    }
}
