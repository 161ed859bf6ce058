/*
 * Runs the standard reports outside the Service category against fixed February 2001 sample rows
 * and checks the XML data file each one writes. Each test goes through Report. It clears the
 * viewer output and the log folder, writes a request with fixed dates and typed filter IDs, runs
 * the program in STD mode with ID 0, and loads the data file named after the report. Assertions
 * read values through Program.Column, Row and Field, and sort a column first where row order is
 * not under test. The last test calls the dashboard methods directly and reads the files they
 * leave in the install folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>
    /// Standard reports (CODE STD) outside the Service category, on the rows of tests/data/other.sql,
    /// and the inventory dashboard that other programs call.
    /// </summary>
    public class StandardOtherTests
    {
        /// <summary>
        /// InstallDir is joined to the folder name by plain concatenation, so it must already end
        /// in a separator.
        /// </summary>
        static readonly string Log = Program.InstallDir + "Log";

        /// <summary>
        /// Leaves the request the calling application leaves (February 2001, the given filter IDs),
        /// runs the report as a user does and returns its data file; nothing may have been logged.
        /// </summary>
        internal static XDocument Report(string report, string filterType, params string[] ids)
        {
            // The viewer mode's output is cleaned first, before the log folder is removed and the
            // new request is written.
            Program.Clean("viewer");
            // Removing the log folder first means the check below sees only what this run logged.
            if (Directory.Exists(Log)) Directory.Delete(Log, true);
            // The third date is the aging date and "0" is the burden. Each ID gets its type
            // prefix, so ("I", "OT-TONER") becomes "I:OT-TONER". An empty type with no IDs sends
            // no filter at all.
            Program.Request(report, "2001-02-01", "2001-02-28", "2001-02-28", "0", ids.Select(id => filterType + ":" + id).ToArray());
            // The ID "0" given here is the suffix the output file names carry below.
            string output = Program.Run("STD", "0", "viewer", report);
            // The captured output must show that the run reached the viewer step in viewer mode.
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            // The file name is the report name cut at its first dot, plus the run's ID:
            // "OTInventory.repx" gives "OTInventory-0". A report name without a dot makes IndexOf
            // return -1 and Substring throw.
            string name = report.Substring(0, report.IndexOf('.')) + "-0";
            // The layout file must have been copied beside the data file.
            Assert.True(File.Exists(Program.Listening("viewer") + name + ".repx"));
            // If a log folder was created, the failure message is the text of every log file in
            // it.
            Assert.False(Directory.Exists(Log), Directory.Exists(Log) ? string.Concat(Directory.GetFiles(Log).Select(File.ReadAllText)) : "");
            return Program.Written("viewer", name + ".xml");
        }

        /// <summary>The values of one column in every row of one table.</summary>



        [Fact]
        public void Inventory_lists_the_items_with_their_stock_per_warehouse()
        {
            // Two item IDs are sent as inventory filters.
            var doc = Report("OTInventory.repx", "I", "OT-TONER", "OT-DRUM");
            Assert.Equal(new[] { "OT-TONER", "OT-DRUM" }, Program.Column(doc, "tblInventory", "ItemNumber"));
            // Stock rows come in row order: the toner in both warehouses, then the drum in OTW1.
            Assert.Equal(new[] { "OTW1", "OTW2", "OTW1" }, Program.Column(doc, "tblInventoryStockProf", "WarehouseID"));
            // Quantities line up with the three warehouse rows above, so the toner has 10 in OTW1
            // and 2 in OTW2.
            Assert.Equal(new[] { "10", "2", "3" }, Program.Column(doc, "tblStockItemsWarehouse", "QuantityInStock"));
            Assert.Equal(new[] { "OT Toner", "OT Toner", "OT Toner" }, Program.Column(doc, "tblInventoryStockProf", "CategoryName"));
            Assert.Equal(new[] { "OTS1", "OTS2" }, Program.Column(doc, "tblSuppliers", "SupplierID"));
            // The group name joins two values with " \ ".
            Assert.Equal(new[] { "OTCLASS \\ OT-500" }, Program.Column(doc, "Group", "GroupName"));
        }

        [Fact]
        public void A_warehouse_range_keeps_only_that_warehouse_stock()
        {
            // Only warehouse OTW2 is sent, so only the toner's stock row there survives.
            var doc = Report("OTInventoryWH.repx", "W", "OTW2");
            Assert.Equal(new[] { "OT-TONER" }, Program.Column(doc, "tblInventory", "ItemNumber"));
            Assert.Equal(new[] { "OTW2" }, Program.Column(doc, "tblInventoryStockProf", "WarehouseID"));
            // 2 is the same quantity the unfiltered report shows for the toner in OTW2.
            Assert.Equal(new[] { "2" }, Program.Column(doc, "tblInventoryStockProf", "QuantityInStock"));
        }

        [Fact]
        public void Credit_memos_of_the_date_range_carry_their_lines_and_other_charges()
        {
            // No IDs are given, so every credit memo in the date range is expected.
            var doc = Report("OTCreditMemos.repx", "C");
            Assert.Equal(new[] { "OTCM1", "OTCM2" }, Program.Column(doc, "tblCreditMemo", "strCreditNumber").OrderBy(s => s));
            var first = Program.Row(doc, "tblCreditMemo", "strCreditNumber", "OTCM1");
            Assert.Equal("OTC1", Program.Field(first, "sBillToID"));
            Assert.Equal("Olive Ortega", Program.Field(first, "Requester"));
            // Other charge lines are kept out of the lines and summed into each memo's own dblOC.
            Assert.Equal("10", Program.Field(first, "dblOC"));
            Assert.Equal("3", Program.Field(Program.Row(doc, "tblCreditMemo", "strCreditNumber", "OTCM2"), "dblOC"));
            // Three product lines remain once the other charge lines are taken out.
            Assert.Equal(new[] { "OT-DRUM", "OT-TONER", "OT-TONER" }, Program.Column(doc, "tblCreditMemoLineItem", "strItemNumber").OrderBy(s => s));
            Assert.Equal(new[] { "OT freight", "OT restocking fee" }, Program.Column(doc, "tblOtherCharges", "strDescription").OrderBy(s => s));
            Assert.Equal(new[] { "Olive" }, Program.Column(doc, "tblRequester", "FirstName"));
        }

        [Fact]
        public void A_customer_filter_keeps_only_that_customer_credit_memos()
        {
            // Filtering on OTC1 drops OTCM2.
            var doc = Report("OTCreditMemos.repx", "C", "OTC1");
            Assert.Equal(new[] { "OTCM1" }, Program.Column(doc, "tblCreditMemo", "strCreditNumber"));
        }

        [Fact]
        public void Payments_keep_only_those_made_in_the_date_range()
        {
            var doc = Report("OTPayments.repx", "C", "OTC1");
            Assert.Equal(new[] { "OTI1", "OTI2" }, Program.Column(doc, "tblInvoice", "strInvoiceNumber").OrderBy(s => s));
            // OTI1's March payment is outside the payment-date range.
            Assert.Equal(new[] { "OT-CHQ-1", "OT-CHQ-3" }, Program.Column(doc, "tblInvoicePayments", "strReference").OrderBy(s => s));
            Assert.Equal("100", Program.Field(Program.Row(doc, "tblInvoicePayments", "strReference", "OT-CHQ-1"), "dblAmount"));
            Assert.Equal(new[] { "OTC1", "OTC1" }, Program.Column(doc, "tblInvoicePayments", "CustomerID"));
            // OTI2 is billed to the filtered customer OTC1 but shipped to OTC2, and it still
            // appears.
            Assert.Equal("OTC2", Program.Field(Program.Row(doc, "tblCustomer", "strInvoiceNumber", "OTI2"), "ShiptoCustomerID"));
        }

        [Fact]
        public void Sales_tax_lists_the_item_taxes_an_invoice_did_not_charge()
        {
            // Both expected lines carry the same PST at rate 8.
            var doc = Report("OTTax.repx", "C", "OTC1");
            Assert.Equal(new[] { "OTI1", "OTI2" }, Program.Column(doc, "tblInvoiceLines", "strInvoiceNumber"));
            Assert.Equal(new[] { "OT-DRUM", "OT-TONER" }, Program.Column(doc, "tblInvoiceLines", "strItemNumber"));
            Assert.Equal(new[] { "OT PST", "OT PST" }, Program.Column(doc, "tblInvoiceLines", "Description"));
            Assert.Equal(new[] { "8", "8" }, Program.Column(doc, "tblInvoiceLines", "TaxRate"));
            Assert.Equal(new[] { "OTI1", "OTI2" }, Program.Column(doc, "tblCustomer", "strInvoiceNumber"));
        }

        [Fact]
        public void Miscellaneous_tax_reports_take_the_same_builder()
        {
            // Customer OTC2 has the single invoice OTI3, which lists both the GST and the PST.
            var doc = Report("OTMiscTax.repx", "C", "OTC2");
            Assert.Equal(new[] { "OT GST", "OT PST" }, Program.Column(doc, "tblInvoiceLines", "Description"));
            Assert.Equal(new[] { "OTI3" }, Program.Column(doc, "tblInvoice", "strInvoiceNumber"));
        }

        [Fact]
        public void Sales_orders_not_converted_list_their_lines()
        {
            // An empty type with no IDs sends the request without any filter.
            var doc = Report("OTSalesOrders.repx", "");
            Assert.Equal(new[] { "OTSO1", "OTSO2" }, Program.Column(doc, "tblSales", "strSalesOrderNumber"));
            // The second order's name comes back as a single space, not as an empty value.
            Assert.Equal(new[] { "Olive Ortega", " " }, Program.Column(doc, "tblSales", "FirstName"));
            Assert.Equal(new[] { "Osprey Printing", "Osprey Printing" }, Program.Column(doc, "tblSales", "CompanyName"));
            // The first order is billed to a different company than the one it names, while the
            // second is billed to itself.
            Assert.Equal(new[] { "Otter Office Supply", "Osprey Printing" }, Program.Column(doc, "tblSales", "CompanyNameBilling"));
            Assert.Equal(new[] { "OT-TONER", "OT-DRUM", "OT-TONER" }, Program.Column(doc, "tblSalesLines", "ItemNumber"));
        }

        [Fact]
        public void Invoices_carry_their_cost_lines_and_payments()
        {
            // The same customer OTC1 as in the payments test.
            var doc = Report("OTInvoices.repx", "C", "OTC1");
            Assert.Equal(new[] { "OTI1", "OTI2" }, Program.Column(doc, "tblInvoice", "strInvoiceNumber"));
            // Cost of the lines: 45 + 90 and 45.
            Assert.Equal(new[] { "135", "45" }, Program.Column(doc, "tblInvoice", "dblTotalCost"));
            Assert.Equal(new[] { "OT-DRUM", "OT-TONER", "OT-TONER" }, Program.Column(doc, "tblInvoiceLineItem", "strItemNumber").OrderBy(s => s));
            // OT-CHQ-2 is listed here although the payments report leaves it out, so this report
            // applies no payment-date test.
            Assert.Equal(new[] { "OT-CHQ-1", "OT-CHQ-2", "OT-CHQ-3" }, Program.Column(doc, "tblInvoicePayments", "strReference").OrderBy(s => s));
            Assert.Equal(new[] { "OTREP" }, Program.Column(doc, "tblSalesperson", "strSalesperson"));
        }

        [Fact]
        public void Active_customers_with_their_contacts_and_billing_method()
        {
            // OTC3 is requested but is not expected in the result.
            var doc = Report("OTCustomers.repx", "C", "OTC1", "OTC2", "OTC3");
            Assert.Equal(new[] { "OTC1", "OTC2" }, Program.Column(doc, "tblCustomers", "CustomerID"));
            // OTC2 has no billing method, so its value is expected to be null.
            Assert.Equal(new[] { "Print", null }, Program.Column(doc, "tblCustomers", "BillingMethod"));
            Assert.Equal(new[] { "OTGST", "OTGST" }, Program.Column(doc, "tblCustomers", "GroupCode"));
            Assert.Equal(new[] { "Olive", "Oscar" }, Program.Column(doc, "tblRequester", "FirstName"));
        }

        [Fact]
        public void Active_suppliers_with_their_contacts()
        {
            // OTS3 is requested but is not expected, as with OTC3 in the customer report.
            var doc = Report("OTSuppliers.repx", "S", "OTS1", "OTS2", "OTS3");
            Assert.Equal(new[] { "OTS1", "OTS2" }, Program.Column(doc, "tblSuppliers", "SupplierID"));
            Assert.Equal(new[] { "Opal", "Otto" }, Program.Column(doc, "tblRequester", "FirstName"));
        }

        [Fact]
        public void Purchase_orders_received_in_the_range_each_in_its_supplier_currency()
        {
            // OTPO3 is not expected, while OTPO4 is expected even though its currency is empty.
            var doc = Report("OTPurchaseOrders.repx", "");
            Assert.Equal(new[] { "OTPO1", "OTPO2", "OTPO4" }, Program.Column(doc, "tblPO", "strPONumber"));
            Assert.Equal(new[] { "OT€", "OT$", null }, Program.Column(doc, "tblPO", "CurrencySymbol"));
            Assert.Equal(new[] { "0.8", "1.25", null }, Program.Column(doc, "tblPO", "CurrencyRate"));
            Assert.Equal(new[] { "OT-TONER", "OT-DRUM", "OT-TONER", "OT-TONER" }, Program.Column(doc, "tblPOLineItem", "strItemNumber"));
            // Bin locations follow the line order of the items above.
            Assert.Equal(new[] { "A1", "A2", "A1", "A1" }, Program.Column(doc, "tblPOLineItem", "sBinLocation"));
            // The supplier of OTPO4 has no currency: its line keeps rate 1, not the last PO's.
            Assert.Equal(new[] { "0.8", "1.25", "1.25", "1" }, Program.Column(doc, "tblPOLineItem", "CurrencyRate"));
        }

        [Fact]
        public void The_back_end_error_log_lists_the_errors_of_the_date_range()
        {
            var doc = Report("OTBackEndErrors.repx", "");
            // 9003 is missing here but listed by the client error log below.
            Assert.Equal(new[] { "9001", "9002", "9004" }, Program.Column(doc, "ErrorLog", "KeyID"));
            Assert.Equal(new[] { "3021", "94", "91" }, Program.Column(doc, "ErrorLog", "ErrorNumber"));
            Assert.Equal(new[] { "frmInvoice", "modPost", "modClose" }, Program.Column(doc, "ErrorLog", "ObjectName"));
            // The request's start date is carried into tblMiscellaneous.
            Assert.StartsWith("2001-02-01T00:00:00", Program.Column(doc, "tblMiscellaneous", "dtmStartDate")[0]);
        }

        [Fact]
        public void The_client_error_log_lists_every_user_in_the_date_range()
        {
            var doc = Report("OTClientErrors.repx", "");
            Assert.Equal(new[] { "9001", "9002", "9003", "9004" }, Program.Column(doc, "ErrorLog", "KeyID"));
            Assert.Equal(new[] { "OTUSER", "OTUSER", "OTUSER", "OTADMIN" }, Program.Column(doc, "ErrorLog", "UserName"));
            Assert.Equal(new[] { "OT password expired", "OT printer offline", "OT period closed", "OT disk full" }, Program.Column(doc, "ErrorLog", "ObjectName"));
            // The request's end date is carried into tblMiscellaneous.
            Assert.StartsWith("2001-02-28T00:00:00", Program.Column(doc, "tblMiscellaneous", "dtmEndDate")[0]);
        }

        [Fact]
        public void A_request_that_selects_nothing_writes_no_data_found()
        {
            // No customer matches, so the data file holds only the message row.
            var doc = Report("OTCustomers.repx", "C", "OTNOBODY");
            Assert.Equal(new[] { "No data found" }, Program.Values(doc, "sMessage"));
        }

        [Fact]
        public void The_dashboards_write_every_started_task_and_every_item_beside_the_assembly()
        {
            // As another program calls them: only db.ConnectionString can be set from outside. The
            // files go to the assembly's folder, which the code derives as a path relative to the
            // current folder once "file:/" is cut from its location.
            Program.MakeDatabase();
            // The database is rebuilt first, and the static connection string then points at it.
            db.ConnectionString = "Provider=SQLOLEDB;SERVER=localhost;DATABASE=" + Program.Database + ";" + Program.Credentials;
            // Old dashboard files are deleted so the loads below can only read files from this
            // run.
            File.Delete(Program.InstallDir + "dashboardService.xml");
            File.Delete(Program.InstallDir + "dashboardInventory.xml");
            // The current folder is saved so it can be restored whatever the calls throw.
            string current = Environment.CurrentDirectory;
            try
            {
                // With the current folder at the root, the relative path the code derives from its
                // assembly location points at the assembly's real folder.
                Environment.CurrentDirectory = "/";
                Dasboard.getServiceTechDetails();
                Dasboard.getInventoryDetails();
            }
            finally
            {
                // Restoring the folder keeps later tests' relative paths working.
                Environment.CurrentDirectory = current;
            }
            // Contains is used rather than Equal, because the dashboard lists every task and item
            // in the shared database.
            var service = XDocument.Load(Program.InstallDir + "dashboardService.xml");
            Assert.Contains("SV7001-1", Program.Column(service, "tblServiceTask", "strServiceTaskNumber"));
            Assert.Contains("SV7002-1", Program.Column(service, "tblServiceTask", "strServiceTaskNumber"));
            var inventory = XDocument.Load(Program.InstallDir + "dashboardInventory.xml");
            Assert.Contains("OT-TONER", Program.Column(inventory, "tblInventory", "ItemNumber"));
            Assert.Contains("OT-DRUM", Program.Column(inventory, "tblInventory", "ItemNumber"));
        }
    }
}
