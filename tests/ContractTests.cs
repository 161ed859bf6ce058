/*
 * Runs the contract report paths against the test database and checks what each run leaves behind.
 * A test first adjusts tblPreferences through Preference and clears a mode's output with Clean. It
 * then runs the program with a report type, a contract number, a mode and a layout. Finally it
 * reads back the copied layout, the written DataSet XML or the .index files. The period billing
 * tax group decides how contract tax is computed, so tests that depend on it set it first, and the
 * test that changes it puts group 1 back in a finally block. The last test calls SECAnalyzer in
 * process through a registry key kept under MONO_REGISTRY_PATH.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Npgsql;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>Service contracts (tests/data/contract.sql): SEC, batch SEC, doDB and SECAnalyzer.</summary>
    public class ContractTests
    {
        /// <summary>The values of one column in every row of one table of a written DataSet.</summary>

        /// <summary>Sets one integer column of tblPreferences and returns its value before.</summary>
        static int Preference(string column, int value)
        {
            Program.MakeDatabase();
            using (var conn = Program.Open())
            using (var update = new NpgsqlCommand($"UPDATE \"tblPreferences\" p SET \"{column}\" = @value FROM \"tblPreferences\" old RETURNING old.\"{column}\"", conn))
            {
                update.Parameters.AddWithValue("value", value);
                // ExecuteScalar takes the first value returned. A null or non-integer result
                // becomes 0, so a caller that restores this value would then write 0.
                return update.ExecuteScalar() as int? ?? 0;
            }
        }

        /// <summary>
        /// The previous group is thrown away here; tests that need group 1 set it again themselves.
        /// </summary>
        static void PeriodBillingTaxGroup(int group) => Preference("intPeriodBillingTaxGroup", group);

        /// <summary>
        /// The four report tests in this class call this helper rather than Program.Clean directly.
        /// </summary>
        static void Clean(string mode)
        {
            Program.Clean(mode);
            // Index files a run leaves in the install folder are appended to by the next run.
            foreach (string file in Directory.GetFiles(Program.InstallDir, "Contract*.index")) File.Delete(file);
        }

        /// <summary>
        /// Viewer mode under group 1 checks the copied layout and the contract, location,
        /// equipment, meter, summary-meter and miscellaneous tables of Contract-3001.xml.
        /// </summary>
        [Fact]
        public void A_contract_is_written_for_the_viewer()
        {
            // Group 1: each line is taxed at its customer's rate (category 3001 of the contract):
            // 100 at 12% and the accessory 25 at 5%; the contract adds its own charges.
            PeriodBillingTaxGroup(1);
            Clean("viewer");
            string output = Program.Run("SEC", "3001", "viewer", "Contract.repx");
            // The run's standard output must name the mode it was started in.
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            Assert.True(File.Exists(Program.Listening("viewer") + "Contract-3001.repx"));
            var doc = Program.Written("viewer", "Contract-3001.xml");
            // Assert.Equal compares the arrays element by element, so every check of this kind
            // also checks row order.
            Assert.Equal(new[] { "Parts,Labour" }, Program.Column(doc, "tblContract", "strParts"));
            Assert.Equal(new[] { "30" }, Program.Column(doc, "tblContract", "dblOtherCharge"));
            Assert.Equal(new[] { "90" }, Program.Column(doc, "tblContract", "dblOneTimeCharge"));
            Assert.Equal(new[] { "2" }, Program.Column(doc, "tblContract", "NumberOfBillings"));
            Assert.Equal(new[] { "10/Term" }, Program.Column(doc, "tblContract", "LabourHoursIncludedText"));
            Assert.Equal(new[] { "4/Interval" }, Program.Column(doc, "tblContract", "TravelHoursIncludedText"));
            // ((15 + 5 + 0 + 30) * 2 billings + 90) * 12% + (12 + 1.25) * 2 billings
            Assert.Equal(49.3, double.Parse(Program.Column(doc, "tblContract", "dblTax")[0]), 6);
            Assert.Equal(new[] { "SEC-C1", "SEC-C2" }, Program.Column(doc, "tblLocation", "strCustomerID"));
            // Addresses span several lines, so only the text before the first CR or LF is
            // compared.
            Assert.Equal(new[] { "SEC Head Office", "SEC Branch" }, Program.Column(doc, "tblLocation", "strAddress").Select(a => a.Split('\r', '\n')[0]));
            Assert.Equal(new[] { "100", "25" }, Program.Column(doc, "tblEquipment", "dblEquipmentValue"));
            Assert.Equal(new[] { "Every 90 days", "None" }, Program.Column(doc, "tblEquipment", "strPMAttach"));
            // Per-line tax under group 1 is 100 at 12% = 12 and 25 at 5% = 1.25. Times 2 billings
            // that makes 26.5 of the contract tax 49.3; the other 22.8 is 190 at 12%.
            Assert.Equal(new[] { "12", "1.25" }, Program.Column(doc, "tblEquipment", "dblTax"));
            Assert.Equal(new[] { "12000", "0" }, Program.Column(doc, "tblMeter", "lngClicksIncludedTerm"));
            Assert.Equal(new[] { "Included", "Band 1", "Band 2", "Overage", "Overage" }, Program.Column(doc, "tblSummaryMeter", "strLevelName"));
            // Each value pairs by position with the level name in the list above, so both arrays
            // must keep the same order.
            Assert.Equal(new[] { "0", "1001", "0", "5001", "2001" }, Program.Column(doc, "tblSummaryMeter", "strFrom"));
            Assert.Equal(new[] { "SEC North" }, Program.Column(doc, "tblMiscellaneous", "strRegionName"));
        }

        /// <summary>
        /// Groups 2 and 0 tax the contract's whole value at one rate instead of per line: 60 is 5%
        /// and 144 is 12% of the same 1200.
        /// </summary>
        [Fact]
        public void The_period_billing_tax_group_taxes_the_whole_contract_value()
        {
            // Points the service department's tax group at 3001 and keeps the old value for the
            // finally block.
            int serviceDeptGroup = Preference("lngServiceDeptTaxGroup", 3001);
            try
            {
                // Group 2: the bill-to customer's rate (5%); group 0: the service department's (12%).
                PeriodBillingTaxGroup(2);
                Clean("print");
                Program.Run("SEC", "3001", "print", "Contract.repx");
                var doc = Program.Written("print", "Contract-3001.xml");
                Assert.Equal(60, double.Parse(Program.Column(doc, "tblContract", "dblTax")[0]), 6);
                // Under a whole-contract group the equipment rows carry no tax of their own, so
                // both dblTax cells are empty.
                Assert.Equal(new string[] { null, null }, Program.Column(doc, "tblEquipment", "dblTax"));
                PeriodBillingTaxGroup(0);
                Clean("print");
                Program.Run("SEC", "3001", "print", "Contract.repx");
                doc = Program.Written("print", "Contract-3001.xml");
                Assert.Equal(144, double.Parse(Program.Column(doc, "tblContract", "dblTax")[0]), 6);
            }
            finally
            {
                // Runs even when an assertion failed. It puts back group 1, which the other
                // contract tests expect, and then the service-department group read at the start.
                PeriodBillingTaxGroup(1);
                Preference("lngServiceDeptTaxGroup", serviceDeptGroup);
            }
        }

        [Fact]
        public void A_batch_writes_each_contract_of_the_print_filter()
        {
            PeriodBillingTaxGroup(1);
            Clean("batch");
            // The print filter index is put in place before the run. With contract number 0 the
            // contracts come from this filter, one BatchProcess.index entry each.
            Program.RequestFile("PrintFilter-SEC.index");
            string output = Program.Run("SEC", "0", "batch", "Contract.repx");
            Assert.Contains("ReportsXML stand-in: mode=batch", output);
            var index = XDocument.Load(Program.Listening("batch") + "BatchProcess.index");
            Assert.Equal(new[] { "3001", "3002" }, Program.Values(index, "sreportid"));
            Assert.Equal(new[] { "Print", "Email" }, Program.Values(index, "saction"));
            // p01 pairs by position with saction: it is empty for the Print entry and holds the
            // recipient address for the Email entry.
            Assert.Equal(new[] { "", "sec-billing@example.com" }, Program.Values(index, "p01"));
            Assert.True(File.Exists(Program.Listening("batch") + "Contract-3002.repx"));
            Assert.Equal(new[] { "3001" }, Program.Column(Program.Written("batch", "Contract-3001.xml"), "tblContract", "lngSECID"));
            // Contract 3002: not metered, never billed, zone surcharge, no other charges.
            var doc = Program.Written("batch", "Contract-3002.xml");
            // Contract 3002 has no meter or billing, so both intervals read N/A, the billing count
            // is 0, and the hours texts fall back to NONE and ALL.
            Assert.Equal(new[] { "N/A" }, Program.Column(doc, "tblContract", "strBillingIntervalMeter"));
            Assert.Equal(new[] { "N/A" }, Program.Column(doc, "tblContract", "strBillingIntervalPeriod"));
            Assert.Equal(new[] { "0" }, Program.Column(doc, "tblContract", "NumberOfBillings"));
            Assert.Equal(new[] { "NONE" }, Program.Column(doc, "tblContract", "LabourHoursIncludedText"));
            Assert.Equal(new[] { "ALL" }, Program.Column(doc, "tblContract", "TravelHoursIncludedText"));
            // Any non-digit text, such as a currency sign, may stand between the zone label and
            // 8.00, so the check holds whatever currency format the culture writes.
            Assert.Matches(@"^Zone -: \D*8\.00$", Program.Column(doc, "tblContract", "TravelSurchargeText")[0]);
            Assert.Equal(new[] { "SEC-SN3" }, Program.Column(doc, "tblEquipment", "strSerialNumber"));
        }

        [Fact]
        public void Without_the_xml_dataset_only_the_mail_index_is_moved()
        {
            Clean("viewer");
            Program.Run("SEC", "3001", "viewer", "ContractMail.repx");
            // This layout takes no XML dataset, so no data file is written; only the index with
            // recipients and contract number reaches the folder.
            Assert.False(File.Exists(Program.Listening("viewer") + "ContractMail-3001.xml"));
            var index = XDocument.Load(Program.Listening("viewer") + "ContractMail-3001.index");
            // Empty email entries are dropped first, so only the single non-empty address is
            // required.
            Assert.Equal(new[] { "sec-billing@example.com" }, Program.Values(index, "email").Where(e => e != "").ToArray());
            Assert.Equal(new[] { "3001" }, Program.Values(index, "number"));
            // An unknown contract number: no recipients, no index, but the layout still arrives.
            Program.Run("SEC", "3999", "viewer", "ContractMail.repx");
            // An unknown contract yields no recipients, and then no index file is written at all.
            Assert.False(File.Exists(Program.Listening("viewer") + "ContractMail-3999.index"));
            Assert.True(File.Exists(Program.Listening("viewer") + "ContractMail-3999.repx"));
        }

        [Fact]
        public void The_analyzer_reads_the_database_named_in_the_registry()
        {
            // Mono keeps LocalMachine under MONO_REGISTRY_PATH: a folder of this test's own. The key
            // is the one getUserConnectionString names; BEPATH's file name is the database's name.
            // The Jet User ID is the workgroup's: the PostgreSQL role comes from PGUSER/PGPASSWORD.
            Program.MakeDatabase();
            string registry = Program.InstallDir + "registry";
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            // Program.Credentials is a semicolon-separated list of key=value pairs. Its User ID
            // and Password become PGUSER and PGPASSWORD for the PostgreSQL connection.
            var credentials = Program.Credentials.Split(';').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
            Environment.SetEnvironmentVariable("PGUSER", credentials["User ID"]);
            Environment.SetEnvironmentVariable("PGPASSWORD", credentials["Password"]);
            string source = File.ReadAllText(Path.Combine(Program.Root, "src", "SECAnalyzer.cs"));
            // The key path is read out of the analyzer's own OpenSubKey(@"...") call, so the test
            // writes exactly the key the analyzer opens even if that path changes.
            string key = Regex.Match(source, "LocalMachine\\.OpenSubKey\\(@\"([^\"]+)\"\\)").Groups[1].Value;
            using (var startup = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key))
            {
                startup.SetValue("BEPATH", @"C:\Data\" + Program.Database + ".mdb");
            }

            // Runs in this process against the registry folder set above; the third argument is
            // the cut-off date.
            var ds = new SECAnalyzer().doDataSet("", "Sample Company", new DateTime(2026, 1, 1));

            // The void invoice and the one dated before the date are left out.
            var currency = ds.tblSECAnalyzeCurrency.Cast<DataSetSECAnalyzer.tblSECAnalyzeCurrencyRow>().Where(r => r.InvoiceNumber.StartsWith("SEC")).OrderBy(r => r.InvoiceNumber).ToArray();
            // Only invoices whose number starts with SEC are kept, and they are sorted by number,
            // so rows from other test data do not disturb the check.
            Assert.Equal(new[] { "SEC-PB1", "SEC-PB2" }, currency.Select(r => r.InvoiceNumber));
            Assert.Equal(new[] { 100.0, 100.0 }, currency.Select(r => r.TotalPeriodCharge));
            Assert.Equal(new[] { 12.5, 20.0 }, currency.Select(r => r.TotalMeterCharge));
            // Black: 12000 included over the last billed reading (1200, then 1800); Colour: no
            // included record and no earlier reading, so its start reading 500 is the base.
            var meters = ds.tblSECAnalyzeMeters.Cast<DataSetSECAnalyzer.tblSECAnalyzeMetersRow>().Where(r => r.InvoiceNumber.StartsWith("SEC"))
                .OrderBy(r => r.InvoiceNumber).ThenBy(r => r.MeterName)
                .Select(r => $"{r.InvoiceNumber} {r.MeterName} {r.ClicksIncluded} {r.ClicksIncludedLimit} {r.InvoiceUsageClicks} {r.TotalMeterCharge}");
            // Each limit is included clicks plus base reading: 12000 + 1200 = 13200 and 12000 +
            // 1800 = 13800. Colour includes 0, so its limit is its start reading of 500.
            Assert.Equal(new[] { "SEC-PB1 Black 12000 13200 600 12.5", "SEC-PB1 Colour 0 500 200 12.5", "SEC-PB2 Black 12000 13800 800 20" }, meters);

            // A database that cannot be opened is an error for the caller, not an empty dataset.
            using (var startup = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key))
            {
                startup.SetValue("BEPATH", @"C:\Data\missing.mdb");
            }
            // BEPATH now names a database that does not exist, so doDataSet has to throw;
            // ThrowsAny accepts any exception type.
            Assert.ThrowsAny<Exception>(() => new SECAnalyzer().doDataSet("", "Sample Company", new DateTime(2026, 1, 1)));
        }
    }
}
