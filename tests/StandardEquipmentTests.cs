/*
 * Runs standard Service reports on equipment, weight kits, profitability, contracts and meter
 * usage. Report writes the request the calling application would leave: a date range, the fixed 40
 * and the selected ids. It then clears the viewer folder and starts the program with type STD and
 * id 1. It checks that the layout arrived as <name>-1.repx and returns <name>-1.xml. Each test
 * then checks the root name, which shows which DataSet the report filled, and compares its rows
 * through the local Column helper. Some tests rely on the order in which report-name prefixes are
 * tested, such as SEC_PROF before SEC_.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>
    /// Standard reports of the Service category on equipment, weight kits, profitability, contracts
    /// and meter usage (rows in tests/data/equipment.sql).
    /// </summary>
    public class StandardEquipmentTests
    {
        /// <summary>Leaves StandardReport.index as the calling application does and starts the exe.</summary>
        static XDocument Report(string report, params string[] ids)
        {
            // The request file is written before the viewer folder is cleaned and before the
            // program starts, so the run finds it.
            Program.Request(report, "2026-01-01", "2026-12-31", "", "40", ids);
            Program.Clean("viewer");
            string output = Program.Run("STD", "1", "viewer", report);
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            // The base name is the layout file name up to its first dot: EQRead.repx gives EQRead,
            // and the outputs become EQRead-1.repx and EQRead-1.xml.
            string name = report.Substring(0, report.IndexOf('.'));
            Assert.True(File.Exists(Program.Listening("viewer") + name + "-1.repx"));
            return Program.Written("viewer", name + "-1.xml");
        }

        /// <summary>
        /// Finds a child by local name in each row and yields null where a row has none, so missing
        /// cells keep their position in the array.
        /// </summary>
        static string[] Column(XElement[] rows, string name) =>
            rows.Select(r => r.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value).ToArray();

        [Fact]
        public void Meter_reading_report_gives_each_meter_its_first_and_last_reading_in_the_range()
        {
            // SE_READ_: one record per reading, so equipment 8001 comes five times and is listed once.
            var doc = Report("EQRead.repx", "8001", "8002");
            Assert.Equal("DataSetEquipment", doc.Root.Name.LocalName);
            var equipment = Program.Rows(doc, "tblServiceEquipment");
            // Only 8001 is listed, and only once, although its readings give five records.
            Assert.Equal(new[] { "8001" }, Column(equipment, "lngSEID"));
            Assert.Equal(new[] { "true" }, Column(equipment, "UnderContract"));
            Assert.Equal(new[] { "EQ Copier" }, Column(equipment, "strModelClass"));
            var meters = Program.Rows(doc, "tblServiceEquipmentMeter");
            Assert.Equal(new[] { "EQ Black", "EQ Color" }, Column(meters, "strMeterName"));
            Assert.Equal(new[] { "1000", "200" }, Column(meters, "intMeterReading"));
            // First and last readings in the range: Black runs from 1000 to 2600 and Color from
            // 200 to 260.
            Assert.Equal(new[] { "2600", "260" }, Column(meters, "intEndMeterReading"));
            Assert.Equal(new[] { "EQ Alpha Ltd" }, Program.Values(doc, "CompanyName"));
        }

        [Fact]
        public void Mean_report_measures_readings_taken_on_service_calls_only()
        {
            // SE_MEAN: records are the two tasks of 8001; the reading of 2600 has no task.
            var doc = Report("EQMean.repx", "8001", "8002");
            Assert.Equal("DataSetEquipment", doc.Root.Name.LocalName);
            Assert.Equal(new[] { "8001" }, Column(Program.Rows(doc, "tblServiceEquipment"), "lngSEID"));
            var meters = Program.Rows(doc, "tblServiceEquipmentMeter");
            // The difference is taken between the two task readings, so Black gives 500 here,
            // while the whole range 1000 to 2600 gives 1600 in the usage report.
            Assert.Equal(new[] { "500", "60" }, Column(meters, "ReadingDifference"));
            Assert.Equal(new[] { "38", "38" }, Column(meters, "DayDifference"));
            // Both meters count the same two service calls.
            Assert.Equal(new[] { "2", "2" }, Column(meters, "NumberCalls"));
        }

        [Fact]
        public void All_contracts_report_links_a_contract_to_its_accessory_equipment()
        {
            var doc = Report("EQAllSec.repx", "8001", "8002", "8003");
            Assert.Equal("DataSetEquipment", doc.Root.Name.LocalName);
            var equipment = Program.Rows(doc, "tblServiceEquipment");
            Assert.Equal(new[] { "8001", "8002", "8003" }, Column(equipment, "lngSEID"));
            // 8002's only contract is inactive; 8003 is an accessory on active contract 8001.
            Assert.Equal(new[] { "true", "false", "true" }, Column(equipment, "UnderContract"));
            // Only 8001 has a requester; the other rows hold an empty string rather than no
            // element.
            Assert.Equal(new[] { "Ann Eq", "", "" }, Column(equipment, "Requester"));
            Assert.Equal(new[] { "EQ Alpha Ltd", "EQ Beta Inc", "EQ Alpha Ltd" }, Column(equipment, "CompanyName"));
            var contracts = Program.Rows(doc, "tblServiceEquipmentContract");
            // Both contract links point to contract 8001: one for its own equipment and one for
            // accessory 8003.
            Assert.Equal(new[] { "8001", "8001" }, Column(contracts, "lngSECID"));
            Assert.Equal(new[] { "8001", "8003" }, Column(contracts, "lngSEID"));
        }

        [Fact]
        public void Purchase_month_report_takes_contract_equipment_and_accessories_bought_that_month()
        {
            // FILTERBYSEPURCHMONTH goes to the equipment builder before the SE_ prefixes are tested.
            var doc = Report("EQMonth.repx", "March");
            Assert.Equal("DataSetEquipment", doc.Root.Name.LocalName);
            // The month filter picks 8001 and its accessory 8003, both bought in the given month.
            Assert.Equal(new[] { "8001", "8003" }, Column(Program.Rows(doc, "tblServiceEquipment"), "lngSEID"));
            var links = Program.Rows(doc, "tblSESEC");
            Assert.Equal(new[] { "8001", "8001" }, Column(links, "lngSECID"));
            Assert.Equal(new[] { "8001", "8003" }, Column(links, "lngSEID"));
            Assert.Equal(new[] { "8001" }, Column(Program.Rows(doc, "tblServiceEquipmentContract"), "lngSECID"));
            var meters = Program.Rows(doc, "tblServiceEquipmentContractMeter");
            Assert.Equal(new[] { "EQ Black", "EQ Color" }, Column(meters, "strMeterName"));
            // Each contract meter keeps its own overage rate, in the same order as the meter
            // names.
            Assert.Equal(new[] { "0.01", "0.05" }, Column(meters, "dblOverage"));
        }

        [Fact]
        public void Weight_kit_report_lists_active_kits_calibrated_in_the_range()
        {
            // No ids are passed; kits are chosen by the request's date range alone.
            var doc = Report("EQKits.repx");
            Assert.Equal("DataSetWeightKits", doc.Root.Name.LocalName);
            var kits = Program.Rows(doc, "tblWeightKits");
            Assert.Equal(new[] { "EQKIT1", "EQKIT2" }, Column(kits, "strKitNumber"));
            Assert.Equal(new[] { "EQ lb", "EQ kg" }, Column(kits, "sUnitOfMeasure"));
            // The request's end date comes back as midnight with a zero UTC offset.
            Assert.Equal(new[] { "2026-12-31T00:00:00+00:00" }, Column(Program.Rows(doc, "tblMiscellaneous"), "dtmEndDate"));
        }

        [Fact]
        public void Contract_profitability_sums_sales_period_and_service_invoices()
        {
            // SEC_PROF is tested before SEC_. Contract 8002 has no invoices and is left out.
            // The invoice dates of the _INV filter do not depend on the culture.
            XDocument doc;
            // LANG is switched to German for this run only, and the finally block clears it even
            // when Report fails.
            System.Environment.SetEnvironmentVariable("LANG", "de_DE.UTF-8");
            try
            {
                doc = Report("EQSecProf.repx", "8001", "8002");
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("LANG", null);
            }
            Assert.Equal("DataSetProfitabilityReports", doc.Root.Name.LocalName);
            Assert.Equal(new[] { "8001" }, Column(Program.Rows(doc, "tblServiceEquipmentContract"), "lngSECID"));
            Assert.Equal(new[] { "EQSN1" }, Program.Values(doc, "PrimarySerialNumber"));
            var rows = Program.Rows(doc, "tblProfitability");
            // One sales row, one period row and two service rows, one for each task of the service
            // invoice.
            Assert.Equal(new[] { "SI", "PB", "SB", "SB" }, Column(rows, "sType"));
            // (2 x 15 - 1) + (1 x 6 - 0) = 35 sold, 2 x 10 + 1 x 4 = 24 cost.
            Assert.Equal(new[] { "35", "0", "20", "0" }, Column(rows, "dblPartsSold"));
            Assert.Equal(new[] { "24", "0", "12", "0" }, Column(rows, "dblPartsCost"));
            Assert.Equal(new[] { "0", "19", "0", "0" }, Column(rows, "dblMeterCharge"));
            // Each task of the service invoice has its own technicians' hours: 1.5 + 2, then 1;
            // the invoice's discount stands on its first task only.
            Assert.Equal(new[] { "0", "0", "3.5", "1" }, Column(rows, "dblLaborHours"));
            // The discounts 2 (period) and 3 (first task) give the summary's 5 = 0 + 2 + 3 + 0.
            Assert.Equal(new[] { "0", "2", "3", "0" }, Column(rows, "dblDiscount"));
            var summary = Program.Rows(doc, "tblSummary").Single();
            // Summary parts sold 55 = 35 + 20, taken from the rows above.
            Assert.Equal(new[] { "55", "100", "5", "40" }, new[] { "dblPartsSold", "dblPeriodCharge", "dblDiscount", "dblLaborBurden" }
                .Select(c => Column(new[] { summary }, c)[0]).ToArray());
        }

        [Fact]
        public void Equipment_profitability_summarises_every_selected_machine()
        {
            // SE_PROF is tested before SE_. 8002 has no invoices; 8003 has only a sales invoice.
            var doc = Report("EQSeProf.repx", "8001", "8002", "8003");
            Assert.Equal("DataSetProfitabilityReports", doc.Root.Name.LocalName);
            var rows = Program.Rows(doc, "tblProfitability");
            Assert.Equal(new[] { "SI", "PB", "SB", "SI" }, Column(rows, "sType"));
            // Service rows total the hours of every technician and take each task's amounts once.
            Assert.Equal(new[] { "0", "0", "3.5", "0" }, Column(rows, "dblLaborHours"));
            Assert.Equal(new[] { "0", "0", "90", "0" }, Column(rows, "dblLaborCost"));
            var summary = Program.Rows(doc, "tblSummary");
            Assert.Equal(new[] { "8001", "8002", "8003" }, Column(summary, "lngSEID"));
            // 8001's 55 equals the contract profitability total; 8003's 15 comes from its sales
            // invoice alone.
            Assert.Equal(new[] { "55", "0", "15" }, Column(summary, "dblPartsSold"));
            Assert.Equal(new[] { "40", "0", "40" }, Column(summary, "dblLaborBurden"));
        }

        [Fact]
        public void Contract_report_lists_main_and_accessory_equipment_with_the_bill_to_region()
        {
            var doc = Report("EQContract.repx", "8001", "8002");
            Assert.Equal("DataSetContractReports", doc.Root.Name.LocalName);
            var contracts = Program.Rows(doc, "tblServiceEquipmentContract");
            Assert.Equal(new[] { "8001", "8002" }, Column(contracts, "lngSECID"));
            Assert.Equal(new[] { "EQ Gold plan", "EQ Gold plan" }, Column(contracts, "TemplateDescription"));
            Assert.Equal(new[] { "EQN", "EQN" }, Column(contracts, "CustomerRegionID"));
            Assert.Equal(new[] { "EQ North", "EQ North" }, Column(contracts, "CustomerRegionName"));
            var attached = Program.Rows(doc, "tblAttachedEquipment");
            // Attached equipment is grouped by contract: 8001 with accessory 8003, then 8002.
            Assert.Equal(new[] { "8001", "8003", "8002" }, Column(attached, "lngSEID"));
            Assert.Equal(new[] { "1", "0", "1" }, Column(attached, "Primary"));
            Assert.Equal(new[] { "100", "15", "80" }, Column(attached, "dblAccessoryValue"));
            // 8002's row shows false because its only contract is inactive.
            Assert.Equal(new[] { "true", "true", "false" }, Column(attached, "ActiveContract"));
            // The values are sorted descending before comparing, so the meter rows' order in the
            // file does not matter.
            Assert.Equal(new[] { "500", "100" }, Column(Program.Rows(doc, "tblServiceEquipmentContractMeter"), "lngClicksIncluded").OrderByDescending(v => int.Parse(v)).ToArray());
        }

        [Fact]
        public void Extended_contract_report_lists_each_task_once_with_its_billed_hours()
        {
            // Each task has two meter readings, so the task query returns it twice.
            var doc = Report("EQContractTasks.repx", "8001");
            var tasks = Program.Rows(doc, "tblServiceTask");
            // Each task is listed once despite the duplicate rows its readings cause; 8002 is
            // listed even with no billed hours.
            Assert.Equal(new[] { "8001", "8002", "8004" }, Column(tasks, "lngServiceTaskID"));
            Assert.Equal(new[] { "3.5", "0", "2" }, Column(tasks, "dblTaskLaborBilledHrs"));
            Assert.Equal(new[] { "1.5", "0", "0.5" }, Column(tasks, "dblTaskTravelBilledHrs"));
            // Only open task 8004 counts in the contract's open hours.
            var contract = Program.Rows(doc, "tblServiceEquipmentContract");
            // The open hours, 2 labor and 0.5 travel, equal task 8004's billed hours alone.
            Assert.Equal(new[] { "2" }, Column(contract, "dblOpenTaskLaborHrs"));
            Assert.Equal(new[] { "0.5" }, Column(contract, "dblOpenTaskTravelHrs"));
            Assert.Equal(new[] { "EQ Tech One" }, Program.Values(doc, "ProviderName"));
        }

        [Fact]
        public void Incident_check_reports_inactive_equipment_and_meters_of_unattached_equipment()
        {
            var doc = Report("EQIncidents.repx", "8001", "8002");
            Assert.Equal("DataSetContractReports", doc.Root.Name.LocalName);
            var incidents = Program.Rows(doc, "tblIncidents");
            // One incident per contract, both on the equipment with serial EQSN2.
            Assert.Equal(new[] { "8001", "8002" }, Column(incidents, "lngSECID"));
            Assert.Equal(new[] { "EQSN2", "EQSN2" }, Column(incidents, "sSN"));
            // StartsWith is used because the message goes on after its first sentence.
            Assert.StartsWith("The meter 'EQ Black' is attached to the contract but the equipment is not attached.", Column(incidents, "sIncident")[0]);
            // Contract customer EQCUST1 is the bill-to of the equipment's customer: no discrepancy.
            Assert.Equal("The equipment is inactive.  Activate the equipment then remove the equipment from the contract.", Column(incidents, "sIncident")[1]);
        }

        [Fact]
        public void Meter_usage_report_sums_billed_clicks_per_invoice_and_meter()
        {
            // The period charge line is left out; contract 8002 has no usage and gets no row.
            var doc = Report("EQUsage.repx", "8001", "8002");
            Assert.Equal("DataSetMeterUsage", doc.Root.Name.LocalName);
            var usage = Program.Rows(doc, "tblMeterUsage");
            Assert.Equal(new[] { "EQ Black", "EQ Color" }, Column(usage, "strMeterName"));
            // Usage is last minus first reading from the reading report: 2600 − 1000 = 1600 and
            // 260 − 200 = 60.
            Assert.Equal(new[] { "1600", "60" }, Column(usage, "Usage"));
            Assert.Equal(new[] { "2600", "260" }, Column(usage, "Reading"));
            Assert.Equal(new[] { "EQCUST1", "EQCUST1" }, Column(usage, "CustomerID"));
            // Only contract 8001 gets a row in tblContracts.
            Assert.Equal(new[] { "8001" }, Column(Program.Rows(doc, "tblContracts"), "ContractID"));
        }

        [Fact]
        public void A_contract_number_that_does_not_exist_gives_no_data_found()
        {
            // With no rows for the contract, the XML root is DataSetServiceTechDetails with a
            // single miscellaneous row carrying the message.
            var doc = Report("EQContract.repx", "8999");
            Assert.Equal("DataSetServiceTechDetails", doc.Root.Name.LocalName);
            Assert.Contains("No data found", Program.Rows(doc, "tblMiscellaneous").Single().Value);
        }
    }
}
