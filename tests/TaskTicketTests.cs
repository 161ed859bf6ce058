/*
 * Runs task tickets and related reports for sample tasks 4001 and 4002 and checks the files each
 * mode leaves in its listening folder. Most tests clean one mode's folder and run the program in
 * TASK mode with a task ID and a layout name. They then compare rows flattened by the local Rows
 * helper, which joins the chosen columns with "|", cuts ISO timestamps to the date and sorts the
 * rows ordinally. Other tests cover a batch driven by a filter file, a direct call through
 * CRM_Reports and a task ID that is not a number.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>Task tickets (TASK): tests/data/task.sql holds open task 4001 and closed task 4002.</summary>
    public class TaskTicketTests
    {
        // One row of a written table as "col|col|…", dates cut to the day; rows sorted.
        static string[] Rows(XDocument doc, string table, params string[] columns) =>
            doc.Descendants().Where(e => e.Name.LocalName == table)
                .Select(r => string.Join("|", columns.Select(c => r.Elements().FirstOrDefault(e => e.Name.LocalName == c)?.Value ?? "")
                    .Select(v => v.Length > 10 && v[4] == '-' && v[10] == 'T' ? v.Substring(0, 10) : v)))
                .OrderBy(s => s, StringComparer.Ordinal).ToArray();

        /// <summary>
        /// Hours are added to the earliest DateTime and formatted with the long time pattern of the
        /// current culture, so 7.5 gives the culture's form of 7:30:00.
        /// </summary>
        static string Time(double hours) => string.Format("{0:T}", DateTime.MinValue.AddHours(hours));

        [Fact]
        public void An_open_task_ticket_is_written_with_charges_tax_and_times()
        {
            Program.Clean("viewer");
            // The task ID becomes the suffix of every output file name, as in TaskTicket-4001.
            string output = Program.Run("TASK", "4001", "viewer", "TaskTicket.repx");
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            Assert.True(File.Exists(Program.Listening("viewer") + "TaskTicket-4001.repx"));
            // The index file must carry the ticket's task number.
            Assert.Contains("<number>TK-4001</number>", File.ReadAllText(Program.Listening("viewer") + "TaskTicket-4001.index"));
            var ticket = Program.Written("viewer", "TaskTicket-4001.xml");
            // Service types and technicians are each joined into one string with ", ".
            Assert.Equal(new[] { "TK-4001|TKREPAIR, TKPM|Tom Kay, Tara King|TKSHIP|25" },
                Rows(ticket, "tblTask", "strServiceTaskNumber", "ServiceType", "Technicians", "ShipToID", "intTotalMileage"));
            // Travel 7:30-8:30, labour from 8:15, completed 9:45; the request at 9:00.
            Assert.Equal(new[] { $"{Time(7.5)}|{Time(8.5)}|{Time(8.25)}|{Time(9.75)}|{Time(9)}" },
                Rows(ticket, "tblTask", "dblServiceTaskStartTime", "dblServiceTaskEndTime", "LaborStartTime", "CompletedTime", "dblServiceRequestStartTime"));
            // Parts 2×10 + 1×5.5; labour 1.5 h = Min60 100 + Next30 30, + surcharge 10; travel
            // 0.5 h = Min30 30, + 5; expenses 12 + 2×4 + service charges 30 + 15.
            // Tax 13%: parts at retail 26, travel 35, labour 140, expenses 20, equipment 45.
            Assert.Equal(new[] { "25.5|140|35|65|34.58|false|false" },
                Rows(ticket, "tblTask", "dblBilledParts", "dblBilledLabour", "dblBilledTravel", "dblExpenseAmount", "TotalTax", "yShowCharges", "yBilled"));
            Assert.Equal(new[] { "TKP1|2|true", "TKP2|1|true" }, Rows(ticket, "tblParts", "strItemNumber", "dblQuantity", "ysnUsed"));
            Assert.Equal(new[] { "TKK1", "TKK2" }, Rows(ticket, "tblTaskWeightKits", "strKitNumber"));
            // Only custom fields whose label starts with "TK " are compared, and the expected list
            // is sorted the same ordinal way as Rows. The gate code row has an empty task ID and
            // value.
            Assert.Equal(new[] { "4001|TK Dock|Bay 3", "|TK Gate code|" }.OrderBy(s => s, StringComparer.Ordinal),
                Rows(ticket, "tblCustomFields", "lngTaskID", "strLabel", "strValue").Where(r => r.Contains("|TK ")));
            // Minutes summed per start date with dbo.GetDateTime: travel 45 + 30; labour 135 plus
            // 23:00 to 0:30 the next day on 2 March, 45 on 3 March.
            Assert.Equal(new[] { "2026-03-02|1.25|0.5|Travel", "2026-03-02|3.75|0.4|Labor", "2026-03-03|0.75|0|Labor" }.OrderBy(s => s, StringComparer.Ordinal),
                Rows(ticket, "tblSummarizedTime", "dtmDate", "dblHours", "dblHoursOT", "sType"));
            // The company name comes from the sample database here, unlike the CRM_Reports call
            // below.
            Assert.Equal(new[] { "Sample Company" }, Rows(ticket, "tblMiscellaneous", "CompanyName"));
        }

        [Fact]
        public void A_closed_task_shows_its_stored_charges_and_its_invoice_tax()
        {
            Program.Clean("print");
            Program.Run("TASK", "4002", "print", "TaskTicket.repx");
            var ticket = Program.Written("print", "TaskTicket-4002.xml");
            // 9.5 is the same tax the batch test expects for task 4002.
            Assert.Equal(new[] { "100|80|20|7|9.5|true|true" },
                Rows(ticket, "tblTask", "dblBilledParts", "dblBilledLabour", "dblBilledTravel", "dblExpenseAmount", "TotalTax", "yShowCharges", "yBilled"));
        }

        [Fact]
        public void The_last_task_readings_variant_adds_the_earlier_task_and_rounds_hours_up_to_halves()
        {
            Program.Clean("viewer");
            Program.Run("TASK", "4001", "viewer", "TaskTicketLast.repx");
            var ticket = Program.Written("viewer", "TaskTicketLast-4001.xml");
            // The earlier task TK-4002 supplies the previous readings 1100 and 280.
            Assert.Equal(new[] { "TK-4002|Counts|1100|Hours|280|Tom Kay|4001" },
                Rows(ticket, "tblLastTask", "LastTaskNumber", "strMeterName1", "lngMeterReading1", "strMeterName2", "lngMeterReading2", "Technician", "TaskID"));
            // The current readings 1200 and 300 sit beside the previous ones.
            Assert.Equal(new[] { "Counts|1200", "Hours|300" }, Rows(ticket, "tblMeterReadings", "strMeterName", "Expr1"));
            // Each total from the standard ticket is rounded up to a half hour: 1.25 to 1.5, 3.75
            // to 4, 0.75 to 1, and overtime 0.4 to 0.5.
            Assert.Equal(new[] { "2026-03-02|1.5|0.5|Travel", "2026-03-02|4|0.5|Labor", "2026-03-03|1|0|Labor" }.OrderBy(s => s, StringComparer.Ordinal),
                Rows(ticket, "tblSummarizedTime", "dtmDate", "dblHours", "dblHoursOT", "sType"));
        }

        [Fact]
        public void The_bonus_report_shares_the_capped_bonus_by_days_worked()
        {
            Program.Clean("print");
            Program.Run("TASK", "4002", "print", "TaskBonus.repx");
            var bonus = Program.Written("print", "TaskBonus-4002.xml");
            // The bonus report writes a different dataset, so the root element is checked.
            Assert.Equal("DataSetServiceGeneral", bonus.Root.Name.LocalName);
            // Invoice 1000 + 50 + 25 - 75; on PRESSURE GEAR ONLY, general operator Tom's rate 0.2
            // counts twice and Tara's half, 0.4 + 0.1 capped to the pool 0.3; Tom works the three
            // days, Tara half of the 3rd and the 4th of February.
            Assert.Equal(new[] { "Tara King|1.5|0.5|30|3", "Tom Kay|3|1|240|3" },
                Rows(bonus, "tblTaskSummary", "sProviderName", "dblNumDays", "dblShare", "dblBonusAmount", "iNumDays"));
            // An index file is also written in print mode.
            Assert.True(File.Exists(Program.Listening("print") + "TaskBonus-4002.index"));
        }

        [Fact]
        public void A_report_without_an_xml_dataset_only_moves_the_mail_index()
        {
            Program.Clean("viewer");
            Program.Run("TASK", "4001", "viewer", "TaskMail.repx");
            // The mail index is read and must carry the recipient's address.
            string index = File.ReadAllText(Program.Listening("viewer") + "TaskMail-4001.index");
            Assert.Contains("<email>tina@example.com</email>", index);
            // Without an XML dataset, no data file is written and only the layout and the index
            // are moved.
            Assert.False(File.Exists(Program.Listening("viewer") + "TaskMail-4001.xml"));
            Assert.True(File.Exists(Program.Listening("viewer") + "TaskMail-4001.repx"));
        }

        [Fact]
        public void A_batch_writes_each_listed_ticket_and_the_batch_index()
        {
            Program.Clean("batch");
            // The filter file lists the tasks of the batch, and the run itself passes ID 0.
            Program.RequestFile("task-PrintFilter.index");
            try
            {
                Assert.Contains("ReportsXML stand-in: mode=batch", Program.Run("TASK", "0", "batch", "TaskTicket.repx"));
            }
            finally
            {
                // The filter file is deleted even if the run throws, so it is not left in the
                // install folder.
                File.Delete(Program.InstallDir + "PrintFilter.index");
            }
            var index = XDocument.Load(Program.Listening("batch") + "BatchProcess.index");
            // The batch index lists the report IDs in the order 4001, 4002.
            Assert.Equal(new[] { "4001", "4002" }, Program.Values(index, "sreportid"));
            Assert.Equal(new[] { "TK-4001" }, Program.Values(Program.Written("batch", "TaskTicket-4001.xml"), "strServiceTaskNumber"));
            Assert.Equal(new[] { "9.5" }, Program.Values(Program.Written("batch", "TaskTicket-4002.xml"), "TotalTax"));
            Assert.True(File.Exists(Program.Listening("batch") + "TaskTicket-4002.repx"));
        }

        [Fact]
        public void CRM_Reports_returns_the_ticket_to_a_calling_program()
        {
            Program.MakeDatabase();
            // The ticket is built in memory from a connection string and a company name, with no
            // run of the program.
            var ticket = new CRM_Reports().doTaskDataSet("4001",
                "Provider=SQLOLEDB;SERVER=localhost;DATABASE=" + Program.Database + ";" + Program.Credentials, "Other Company");
            Assert.Equal("TK-4001", ticket.tblTask[0].strServiceTaskNumber);
            // The tax is compared as a double to six decimal places.
            Assert.Equal(34.58, ticket.tblTask[0].TotalTax, 6);
            // The company name passed in replaces the one read from the database.
            Assert.Equal("Other Company", ticket.tblMiscellaneous[0].CompanyName);
        }

        [Fact]
        public void A_task_number_that_is_not_a_number_is_logged_and_writes_no_ticket()
        {
            Program.Clean("viewer");
            string log = Program.InstallDir + "Log";
            // The log folder is removed first, so the log read below holds only this run's
            // messages. Directory.GetFiles throws if the run never creates the folder again.
            if (Directory.Exists(log)) Directory.Delete(log, true);
            Program.Run("TASK", "TK1", "viewer", "TaskTicket.repx");
            Assert.Contains("Invalid task ID: TK1", string.Concat(Directory.GetFiles(log).Select(File.ReadAllText)));
            Assert.False(File.Exists(Program.Listening("viewer") + "TaskTicket-TK1.xml"));
        }
    }
}
