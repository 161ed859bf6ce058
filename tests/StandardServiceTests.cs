using System.IO;
using System.Linq;
using System.Xml.Linq;
using Npgsql;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>Standard reports (CODE STD) of the Service category: the builder that the
    /// FunctionName chooses, and the date, status and filter steps of Standard.doProcessReport.</summary>
    public class StandardServiceTests
    {
        /// <summary>Leaves StandardReport.index as the application does and runs the report.</summary>
        static string Std(string report, string requested, string start, string end, string aging = "", string burden = "", params string[] filters)
        {
            Program.Clean("viewer");
            Program.Request(requested, start, end, aging, burden, filters);
            return Program.Run("STD", "1", "viewer", report);
        }

        // Every request names its sample customers or technicians, so other areas' rows stay out.
        static readonly string[] Customers = { "C:SV-C1", "C:SV-C2", "C:SV-C3" };

        static XDocument Written(string name)
        {
            Assert.True(File.Exists(Program.Listening("viewer") + name + "-1.repx"), "layout not copied");
            return Program.Written("viewer", name + "-1.xml");
        }

        static string[] Distinct(XDocument doc, string name) => Program.Values(doc, name).Distinct().ToArray();

        [Fact]
        public void The_default_builder_lists_technician_times_and_their_summary()
        {
            string output = Std("SVTech.repx", "SVTech.repx", "2026-03-01", "2026-03-31", "", "", "T:SVT1", "T:SVT2");
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            var doc = Written("SVTech");
            // Created in March: tasks 7001 and 7002; 7003 (April) is outside the range.
            Assert.Equal(new[] { "SV7001-1", "SV7001-2" }, Program.Values(doc, "strServiceTaskNumber"));
            Assert.Equal(new[] { "4.5", "0" }, Program.Values(doc, "dblTaskLaborHrs"));
            Assert.Equal(new[] { "1.5", "0" }, Program.Values(doc, "dblTaskTravelHrs"));
            Assert.Equal(new[] { "SV Tech Two", "SV Tech One" }, Program.Values(doc, "MainProviderName"));
            // Created 09:00 / 12:00 with 4 standard hours, ended the next day 12:00 / two days later 12:00.
            Assert.Equal(new[] { "-23 hrs, 0 mins", "-44 hrs, 0 mins" }, Program.Values(doc, "sSLAToEnd"));
            // Labour rows, then the GETTECHTIMESUMMARY pairing of travel and labour per technician.
            Assert.Equal(new[] { "1.5", "3", "1.5", "3" }, Program.Values(doc, "dblLaborHours"));
            Assert.Equal(new[] { "1.5" }, Program.Values(doc, "dblTravelHours").Distinct().ToArray());
            Assert.Equal(new[] { "SV Tech One", "SV Tech Two" }, Program.Values(doc, "ProviderName"));
            // Tasks without equipment take the mileage rate of tblPreferences.
            Assert.Equal(new[] { "0.55", "0.55", "0.55" }, Program.Values(doc, "dblMileageCharge"));
            Assert.Equal(new[] { "SVP-1", "SVP-2", "SVP-1" }, Program.Values(doc, "strItemNumber"));
            Assert.Equal(new[] { "SVREP" }, Distinct(doc, "TaskType"));
        }

        [Fact]
        public void SER_reports_give_one_row_per_technician_of_each_task()
        {
            Std("SVBasic.repx", "SVBasic.repx", "2026-03-01", "2026-03-31", "", "", Customers);
            var doc = Written("SVBasic");
            Assert.Equal(new[] { "SV7001-1", "SV7001-1", "SV7001-2" }, Program.Values(doc, "TaskNumber"));
            Assert.Equal(new[] { "SV Tech One", "SV Tech Two", "SV Tech One" }, Program.Values(doc, "Technician"));
            Assert.Equal(new[] { "true", "true", "false" }, Program.Values(doc, "ysnCompleted"));
            Assert.Equal(new[] { "1", "1", "0" }, Program.Values(doc, "OriginalCallAssigned"));
            Assert.Equal(new[] { "false", "false", "true" }, Program.Values(doc, "ysnLastTask"));
            Assert.Equal(new[] { "30" }, Distinct(doc, "NumberDays"));
            Assert.Equal(new[] { "2" }, Distinct(doc, "TaskCount"));
        }

        [Fact]
        public void SERINVOICE_reports_carry_the_closed_tasks_invoice_and_lines()
        {
            // Status Task_Closed on the task start date: 7002 is open, 7003 started in April.
            Std("SVInvoice.repx", "SVInvoice.repx", "2026-03-01", "2026-03-31", "", "", Customers);
            var doc = Written("SVInvoice");
            Assert.Equal(new[] { "SV7001-1" }, Program.Values(doc, "strServiceTaskNumber"));
            Assert.Equal(new[] { "SV Tech One", "SV Tech Two" }, Program.Values(doc, "ProviderName").Take(2).ToArray());
            Assert.Equal(new[] { "SVI-1", "SVI-1", "SVI-1", "SVI-1" }, Program.Values(doc, "strInvoiceNumber"));
            Assert.Equal(new[] { "SV$" }, Program.Values(doc, "sSymbol"));
            Assert.Equal(new[] { "SVP-1", "SVP-2" }, Program.Values(doc, "strItemNumber"));
            Assert.Equal(new[] { "2", "2" }, Program.Values(doc, "NumberTechs"));
        }

        [Fact]
        public void CUSTSERVICE_reports_list_active_customers_not_served_since_the_aging_date()
        {
            // SV-C2 was last served after the aging date; SV-C3 is not active.
            Std("SVCustomer.repx", "SVCustomer.repx", "2026-03-01", "2026-03-31", "2026-04-01", "", Customers);
            var doc = Written("SVCustomer");
            Assert.Equal(new[] { "SV-C1" }, Program.Values(doc, "CustomerID"));
            Assert.Equal(new[] { "Email" }, Program.Values(doc, "BillingMethod"));
            Assert.StartsWith("2026-03-12T00:00:00", Program.Values(doc, "LastServiceDate").Single());
        }

        [Fact]
        public void PARTSUSED_reports_list_the_parts_of_tasks_that_drew_from_the_warehouse()
        {
            Std("SVParts.repx", "SVParts.repx", "2026-03-01", "2026-03-31", "", "", "W:SVW1");
            var doc = Written("SVParts");
            Assert.Equal(new[] { "SV7001-1" }, Program.Values(doc, "TaskNumber"));
            Assert.Equal(new[] { "SVP-1", "SVP-2" }, Program.Values(doc, "strItemNumber"));
            Assert.Equal(new[] { "2", "1" }, Program.Values(doc, "dblQuantity"));
            Assert.Equal(new[] { "SV Parts", "Parts" }, Program.Values(doc, "Name"));
            Assert.Equal(new[] { "SVI-1" }, Program.Values(doc, "InvoiceNumber"));
        }

        [Fact]
        public void PARTSUSED_T_T_reports_give_the_use_tax_of_each_category()
        {
            Std("SVUseTax.repx", "SVUseTax.repx", "2026-03-01", "2026-03-31", "", "", "W:SVW1");
            // SV-C1 is in IL. Parts: 1 x 120 x 0.0625; 'SV Parts' is no use-tax category.
            Assert.Equal(new[] { "0", "7.5" }, Program.Values(Written("SVUseTax"), "dblUseTax"));
        }

        [Fact]
        public void SER_PARMETECH_reports_add_each_open_task_of_the_technicians_once()
        {
            // April's task SV7002-1 (SVT2), then the open tasks of SVT1 or SVT2: SV7001-2 (SVT1)
            // and SV7003-1 (both), one row per technician.
            Std("SVParTech.repx", "SVParTech.repx", "2026-04-01", "2026-04-30", "", "", "T:SVT1", "T:SVT2");
            var doc = Written("SVParTech");
            Assert.Equal(new[] { "SV7001-2|SV Tech One", "SV7002-1|SV Tech Two", "SV7003-1|SV Tech One", "SV7003-1|SV Tech Two" },
                Program.Rows(doc, "tblTaskData").Select(r => Program.Field(r, "TaskNumber") + "|" + Program.Field(r, "Technician")).OrderBy(s => s));
        }

        [Fact]
        public void A_request_that_selects_nothing_writes_No_data_found_and_an_unknown_name_is_not_configured()
        {
            Std("SVBasic.repx", "SVBasic.repx", "2025-03-01", "2025-03-31", "", "", Customers);
            Assert.Equal(new[] { "No data found" }, Program.Values(Written("SVBasic"), "sMessage"));

            string output = Std("SVBasic.repx", "SVNone.repx", "2026-03-01", "2026-03-31", "", "", Customers);
            Assert.Contains("Report name 'SVNone.repx' is not configured in your database.", output);
            Assert.False(File.Exists(Program.Listening("viewer") + "SVBasic-1.xml"));
        }

        static string[] Branch(int identifier, int dateRange, int status, string aging = "", string burden = "", string range = "C", params string[] filters)
        {
            // No filters named: the sample customers; one empty name: no filter at all.
            filters = filters.Length == 0 ? Customers : filters.Where(f => f != "").ToArray();
            Program.MakeDatabase();
            using (var conn = Program.Open())
            {
                var update = new NpgsqlCommand("UPDATE \"tblReport\" SET \"lngDateIdentifier\" = @i, \"lngDateRangeField\" = @f, \"lngStatusType\" = @s, \"RangeType\" = @r WHERE \"lngID\" = 7006", conn);
                update.Parameters.AddWithValue("i", identifier);
                update.Parameters.AddWithValue("f", dateRange);
                update.Parameters.AddWithValue("s", status);
                update.Parameters.AddWithValue("r", (object)range ?? System.DBNull.Value);
                update.ExecuteNonQuery();
            }
            // Start and end dates are sent only for the identifiers that test them.
            bool dated = identifier == 6 || identifier == 7 || identifier == 14;
            Std("SVBranch.repx", "SVBranch.repx", dated ? "2026-03-01" : "", dated ? "2026-04-30" : "", aging, burden, filters);
            var doc = Written("SVBranch");
            return Distinct(doc, "TaskNumber").OrderBy(t => t).Concat(Program.Values(doc, "LaborBurden")).Concat(Program.Values(doc, "sMessage")).ToArray();
        }

        [Fact]
        public void Date_identifiers_pick_the_date_test()
        {
            // Between on the created date (March-April), BasicWhere on the end date, LabourBurden
            // without a date test but with the burden.
            Assert.Equal(new[] { "SV7001-1", "SV7001-2", "SV7002-1" }, Branch(6, 3, 7));
            Assert.Equal(new[] { "SV7001-1" }, Branch(2, 6, 7, "2026-03-03"));
            // With neither a date test nor a filter, Task_All selects every task.
            var all = Branch(8, 3, 7, "", "12", "C", "");
            Assert.Subset(all.ToHashSet(), new[] { "SV7001-1", "SV7001-2", "SV7002-1" }.ToHashSet());
            Assert.Equal("12", all.Last());
        }

        [Fact]
        public void Status_types_pick_the_tasks()
        {
            Assert.Equal(new[] { "SV7001-2" }, Branch(6, 3, 1));               // open
            Assert.Equal(new[] { "SV7001-2", "SV7002-1" }, Branch(0, 0, 31));  // unbilled, no date test
            Assert.Equal(new[] { "SV7001-1" }, Branch(6, 3, 3));               // billed
            Assert.Equal(new[] { "SV7001-1", "SV7002-1" }, Branch(6, 3, 30));  // closed or closed on the web
            Assert.Equal(new[] { "SV7002-1" }, Branch(6, 3, 21));              // request closed
            Assert.Equal(new[] { "SV7001-1" }, Branch(2, 6, 0, "2026-03-03")); // any other status keeps the date test
        }

        [Fact]
        public void Filters_limit_the_tasks_by_technician_and_customer()
        {
            Assert.Equal(new[] { "SV7001-1", "SV7002-1" }, Branch(6, 3, 7, "", "", "T", "T:SVT2"));
            Assert.Equal(new[] { "SV7002-1" }, Branch(6, 3, 7, "", "", "C", "C:SV-C2"));
            Assert.Equal(new[] { "SV7001-1", "SV7001-2" }, Branch(6, 3, 7, "", "", "C", "T:SV-C1", "T:SV-C3"));
            // Task_All without a date test keeps the customer filter, as status 0 does.
            Assert.Equal(new[] { "SV7002-1", "12" }, Branch(8, 3, 7, "", "12", "C", "C:SV-C2"));
        }
    }
}
