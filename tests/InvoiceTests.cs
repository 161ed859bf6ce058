/*
 * Checks the invoice report types against the invoice test data. Each test clears a mode's output
 * and runs the program with a report type, an invoice or consolidation number, a mode and a
 * layout. It then reads back the copied layout, the written DataSet XML and the .index recipient
 * files. D turns a column into numbers for amount checks, and Index loads an index file from a
 * mode's listening folder. The InvEmail layout takes no XML dataset and leaves only the index. The
 * batch test repeats its checks for two modes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>Invoices I, SI, SB, PB, SBCON, PBCON, batch INV and the e-mail-only (doDB) paths, on tests/data/invoice.sql.</summary>
    public class InvoiceTests
    {
        /// <summary>
        /// Null cells are dropped before parsing, so an empty cell shortens the array instead of
        /// failing. The invariant culture keeps parsing independent of the process culture.
        /// </summary>
        static double[] D(XDocument doc, string table, string column) =>
            Program.Column(doc, table, column).Where(v => v != null).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();

        /// <summary>
        /// XDocument.Load throws when the file is absent, so calling this also asserts that the
        /// index was written.
        /// </summary>
        static XDocument Index(string mode, string file) => XDocument.Load(Program.Listening(mode) + file);

        [Fact]
        public void A_sales_invoice_lists_its_lines_payments_equipment_and_recipients()
        {
            Program.Clean("viewer");
            // Sales invoice in viewer mode with the standard invoice layout.
            string output = Program.Run("I", "INV-1001", "viewer", "InvInvoice.repx");
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            Assert.True(File.Exists(Program.Listening("viewer") + "InvInvoice-INV-1001.repx"));
            var doc = Program.Written("viewer", "InvInvoice-INV-1001.xml");
            Assert.StartsWith("2026-04-01", Program.Column(doc, "tblInvoice", "dtmDueDate").Single());   // date + 30 days of the terms
            // The amount paid is the sum of the invoice's payments.
            Assert.Equal(new[] { 140d }, D(doc, "tblInvoice", "dblAmountPaid"));           // 100 + 40 paid
            Assert.Equal(new[] { "INVMC/X200" }, Program.Column(doc, "tblInvoice", "sSEModel"));
            Assert.Equal(new[] { "INV-TONER", "INV-DRUM" }, Program.Column(doc, "tblInvoiceLineItem", "strItemNumber"));
            Assert.Equal(new[] { 5d, 5d }, D(doc, "tblInvoiceLineItem", "LineTaxRate"));
            // The first tblTax row is the invoice total of the rows after it: 5 + 7.5 + 0.5 = 13.
            Assert.Equal(new[] { 13d, 5d, 7.5d, 0.5d }, D(doc, "tblTax", "dblTax"));        // invoice, two lines, other charge
            Assert.Equal(new[] { "Ina" }, Program.Column(doc, "tblRequester", "FirstName"));
            Assert.Equal(new[] { "INV-SN1" }, Program.Column(doc, "tblServiceEquipment", "strSerialNumber"));
            string billTo = Program.Column(doc, "tblMiscellaneous", "BillToAddress").Single();
            Assert.Contains("INV Acme Ltd", billTo);
            // The billing department line belongs to BillToAddress only; the next check proves
            // ShipToAddress lacks it.
            Assert.Contains("INV Accounts", billTo);                                          // the billing department, bill-to only
            Assert.DoesNotContain("INV Accounts", Program.Column(doc, "tblMiscellaneous", "ShipToAddress").Single());
            // Recipients: the bill-to customer and the salesman; the ship-to customer has no e-mail
            // and its salesman is the invoice's own.
            var index = Index("viewer", "InvInvoice-INV-1001.index");
            // Each dtEmail element adds its first child, the recipient kind, and its last child,
            // the address, so the expected array alternates kind and address.
            Assert.Equal(new[] { "BillTo", "billing@acme.test", "Sales Person", "sam@inv.test" },
                index.Descendants().Where(e => e.Name.LocalName == "dtEmail").SelectMany(e => new[] { e.Elements().First().Value, e.Elements().Last().Value }));
            // The transaction id is the invoice number with INV appended.
            Assert.Equal("INV-1001INV", Program.Values(index, "dtTransaction").Single());

            // SI takes the same path but adds no service equipment.
            Program.Run("SI", "INV-1001", "print", "InvInvoice.repx");
            // The SI run writes to the print folder. It yields the same two line items, but
            // tblServiceEquipment stays empty.
            var si = Program.Written("print", "InvInvoice-INV-1001.xml");
            Assert.Equal(2, Program.Column(si, "tblInvoiceLineItem", "strItemNumber").Length);
            Assert.Empty(Program.Column(si, "tblServiceEquipment", "strSerialNumber"));
        }

        [Fact]
        public void A_service_billing_shows_labor_expenses_and_the_task_with_its_technicians()
        {
            Program.Clean("print");
            Program.Run("SB", "INV-1002", "print", "InvInvoice.repx");
            Assert.True(File.Exists(Program.Listening("print") + "InvInvoice-INV-1002.repx"));
            var doc = Program.Written("print", "InvInvoice-INV-1002.xml");
            // The zero travel line is hidden and the parts heading is dropped (tblOptions).
            Assert.Equal(new[] { "Total Labor : 2 hrs", "Fuser" }, Program.Column(doc, "tblInvoiceLineItem", "strDescription"));
            // LineType pairs by position with the descriptions above: the labor summary line is
            // Labor and the part is Other.
            Assert.Equal(new[] { "Labor", "Other" }, Program.Column(doc, "tblInvoiceLineItem", "LineType"));
            Assert.Equal(new[] { "INV Parking" }, Program.Column(doc, "tblExpenses", "strName"));
            // Expenses and discounts go to their own tables, not to the line items.
            Assert.Equal(new[] { "INV Loyalty" }, Program.Column(doc, "tblDiscount", "strDescription"));
            // Each task has its own technicians.
            Assert.Equal(new[] { "INV-T1|INV Repair--Paper jam|INVP1, INVP2|Ivy Tech, Ned Tech", "INV-T2|INV Repair--Toner|INVP2|Ned Tech" },
                Program.Rows(doc, "tblTask").Select(r => string.Join("|", new[] { "TaskNumber", "TaskDescription", "TechID", "TechName" }.Select(c => Program.Field(r, c)))).OrderBy(s => s));
        }

        [Fact]
        public void A_period_billing_folds_the_period_charge_into_the_first_meter_and_totals_it()
        {
            Program.Clean("viewer");
            Program.Run("PB", "INV-1003", "viewer", "InvInvoice.repx");
            var doc = Program.Written("viewer", "InvInvoice-INV-1003.xml");
            // Contract and billing sequence (the contract query once leaked into the line filter).
            Assert.Equal(new[] { "INV Gold" }, Program.Column(doc, "tblInvoice", "ContractTemplate"));
            Assert.Equal(new[] { "1 of 2" }, Program.Column(doc, "tblInvoice", "sBillingSequence"));
            Assert.Equal(new[] { "March" }, Program.Column(doc, "tblInvoice", "sMeterBillingPeriod"));
            // Base 50 and meter 45 make the taxable total of 95; the 45 is the two detail meter
            // charges, 30 + 15.
            Assert.Equal(new[] { 50d }, D(doc, "tblInvoice", "dblBaseChargeTotal"));
            Assert.Equal(new[] { 45d }, D(doc, "tblInvoice", "dblMeterChargeTotal"));
            Assert.Equal(new[] { 95d }, D(doc, "tblInvoice", "dblPartsTaxableTotal"));
            Assert.Equal(new[] { "1000", "1001" }, Program.Column(doc, "tblPBDetails", "lngSEID"));
            Assert.Equal(new[] { 50d, 0d }, D(doc, "tblPBDetails", "dblPeriodCharge"));
            Assert.Equal(new[] { 80d, 15d }, D(doc, "tblPBDetails", "dblPartsTaxable"));   // 30 + 50 on the first meter
            // Tax at 5% on each detail's taxable amount: 80 gives 4 and 15 gives 0.75.
            Assert.Equal(new[] { 4d, 0.75d }, D(doc, "tblPBDetails", "dblTax"));
            Assert.Equal(new[] { 30d, 15d }, D(doc, "tblPBDetails", "dblMeterCharge"));    // 30.004 rounded
            Assert.Equal(new[] { 0d, 200d }, D(doc, "tblPBDetails", "lngUnusedClicks"));   // included 500 - billed 300
            // Program.Column is used rather than D because the first detail has no term, and its
            // null must stay in place.
            Assert.Equal(new[] { null, "Monthly" }, Program.Column(doc, "tblPBDetails", "ClicksIncludedTerm"));
            Assert.Equal(new[] { "B/W (INV Mono)", "B/W (INV Mono)" }, Program.Column(doc, "tblPBDetails", "strMeterName"));
            // Both detail meters report the same current total of 2100.
            Assert.Equal(new[] { 2100d, 2100d }, D(doc, "tblConsolidatedSummary", "lngTotalCurrent"));
            Assert.Equal(new[] { 50d, 0d }, D(doc, "tblConsolidatedSummary", "dblTotalPeriodCharge"));
            Assert.Equal(new[] { 95d }, D(doc, "tblCharges", "dblTaxable"));
            Assert.Equal(new[] { 4d }, D(doc, "tblCharges", "dblOC"));

            // A layout named INVPB_YOUNG also writes the tax summary to its own file.
            Program.Run("PB", "INV-1003", "viewer", "InvYoung.repx");
            // The tax summary goes to a separate file whose name adds Tax after the invoice
            // number, beside the layout's main XML.
            var tax = Program.Written("viewer", "InvYoung-INV-1003Tax.xml");
            Assert.Equal(new[] { "GST" }, Program.Column(tax, "tblReportTax", "TaxCode"));
            Assert.Equal(new[] { 5d }, D(tax, "tblReportTax", "TaxSum"));
            Assert.Equal(new[] { "0000000" }, Program.Column(Program.Written("viewer", "InvYoung-INV-1003.xml"), "tblCustomerMain", "CustomerID"));
        }

        [Fact]
        public void A_consolidated_service_billing_sums_its_invoices()
        {
            Program.Clean("viewer");
            Program.Run("SBCON", "1000", "viewer", "InvConsolidated.repx");
            Assert.True(File.Exists(Program.Listening("viewer") + "InvConsolidated-1000.repx"));
            var doc = Program.Written("viewer", "InvConsolidated-1000.xml");
            Assert.Equal(new[] { "INV-1002", "INV-1004" }, Program.Column(doc, "tblInvoice", "strInvoiceNumber"));
            Assert.All(Program.Column(doc, "tblInvoice", "strShipTo"), s => Assert.Contains("INV Beta Site", s));   // the ship-to address block
            // tblTax keeps its rows per invoice, each tagged with its invoice number: four for
            // INV-1002 and two for INV-1004.
            Assert.Equal(new[] { "INV-1002", "INV-1002", "INV-1002", "INV-1002", "INV-1004", "INV-1004" }, Program.Column(doc, "tblTax", "strInvoiceNumber"));
            Assert.Equal(new[] { "INV-1002" }, Program.Column(doc, "tblExpenses", "strInvoiceNumber"));
            Assert.Equal(new[] { "INV-1002", "INV-1002" }, Program.Column(doc, "tblTask", "strInvoiceNumber"));
            Assert.Equal(new[] { "INV-C1000" }, Program.Column(doc, "tblConsolidateSummary", "strConsolidateNumber"));
            // iCount counts the consolidation's invoices, not their lines.
            Assert.Equal(new[] { 2d }, D(doc, "tblConsolidateSummary", "iCount"));
            Assert.Equal(new[] { 120d }, D(doc, "tblConsolidateSummary", "dblLaborTotal"));
            Assert.Equal(new[] { 140d }, D(doc, "tblConsolidateSummary", "dblInvoiceQTotal"));  // 80 x 1 + 20 x 3
            Assert.Equal(new[] { 13d }, D(doc, "tblConsolidateSummary", "dblTaxTotal"));
            Assert.StartsWith("2026-04-30", Program.Column(doc, "tblConsolidateSummary", "dtmDueDate").Single());
            // One transaction per invoice, each named by the consolidation number with CON
            // appended.
            Assert.Equal(new[] { "INV-C1000CON", "INV-C1000CON" }, Program.Values(Index("viewer", "InvConsolidated-1000.index"), "dtTransaction"));
        }

        [Fact]
        public void A_consolidated_period_billing_sums_its_charges()
        {
            Program.Clean("print");
            Program.Run("PBCON", "1001", "print", "InvConsolidated.repx");
            Assert.True(File.Exists(Program.Listening("print") + "InvConsolidated-1001.repx"));
            var doc = Program.Written("print", "InvConsolidated-1001.xml");
            Assert.Equal(new[] { "INV-1003", "INV-1005" }, Program.Column(doc, "tblInvoice", "strInvoiceNumber"));
            // Each invoice has a period line with no meter name and a meter line named B/W. D
            // drops the nulls, so the next check sees only the two meter lines' costs.
            Assert.Equal(new[] { null, "B/W", null, "B/W" }, Program.Column(doc, "tblInvoiceLineItem", "sMeterName"));
            Assert.Equal(new[] { 0.05d, 0.05d }, D(doc, "tblInvoiceLineItem", "dblCostPerClick"));
            Assert.Equal(new[] { "INV-1003" }, Program.Column(doc, "tblOtherCharges", "strInvoiceNumber"));
            Assert.Equal(new[] { "INVK", "INVK" }, Program.Column(doc, "tblContract", "strContractID"));
            // The summary meter total is compared unrounded at 65.004, whereas the PB test shows
            // 30 for a detail charge of 30.004.
            Assert.Equal(new[] { 65.004d }, D(doc, "tblConsolidateSummary", "dblMeterChargesTotal"));
            Assert.Equal(new[] { 100d }, D(doc, "tblConsolidateSummary", "dblBaseChargesTotal"));
            Assert.Equal(new[] { 4d }, D(doc, "tblConsolidateSummary", "dblOCTotal"));
            Assert.Equal(new[] { 8.5d }, D(doc, "tblConsolidateSummary", "dblTaxTotal"));
        }

        [Fact]
        public void A_batch_writes_one_data_file_per_invoice_and_the_batch_index()
        {
            // The same print filter and checks run once for each batch mode, each with its own
            // cleaned folder.
            foreach (string mode in new[] { "batch", "batchpdf" })
            {
                Program.Clean(mode);
                // The filter is put in place before every run; with invoice number 0 the INV type
                // reads its invoices from it.
                Program.RequestFile("invoice.PrintFilter.index");
                string output = Program.Run("INV", "0", mode, "Blank.repx");
                Assert.Contains("ReportsXML stand-in: mode=" + mode, output);
                var index = Index(mode, "BatchProcess.index");
                // The second request of consolidation 1000 is skipped; consolidation 11000 before
                // it is another one.
                Assert.Equal(new[] { "INV-1001", "INV-1002", "INV-1006", "INV-1002" }, Program.Values(index, "sreportid"));
                // Actions pair by position with the report ids: INV-1001 is e-mailed and the other
                // three entries are printed.
                Assert.Equal(new[] { "Email", "Print", "Print", "Print" }, Program.Values(index, "saction"));
                Assert.Equal(new[] { "Invoice INV-1001 for INV Acme Ltd" }, Program.Values(index, "p03"));
                // The last entry is the consolidation: it uses the consolidated layout and is
                // named after its invoice INV-1002.
                Assert.EndsWith("InvConsolidated-INV-1002.repx", Program.Values(index, "sfilename").Last());
                Assert.Equal(new[] { "INV-TONER", "INV-DRUM" }, Program.Column(Program.Written(mode, "InvInvoice-INV-1001.xml"), "tblInvoiceLineItem", "strItemNumber"));
                Assert.Equal(new[] { "INV-T1", "INV-T2" }, Program.Column(Program.Written(mode, "InvInvoice-INV-1002.xml"), "tblTask", "TaskNumber").OrderBy(t => t));
                Assert.Equal(new[] { 2d }, D(Program.Written(mode, "InvConsolidated-INV-1002.xml"), "tblConsolidateSummary", "iCount"));
                // A batch writes no per-invoice e-mail index, even for the entry sent by e-mail.
                Assert.False(File.Exists(Program.Listening(mode) + "InvInvoice-INV-1001.index"));   // no e-mail index in a batch
            }
        }

        [Fact]
        public void Without_an_XML_dataset_only_the_recipients_are_written()
        {
            Program.Clean("viewer");
            Program.Run("I", "INV-1001", "viewer", "InvEmail.repx");
            Assert.True(File.Exists(Program.Listening("viewer") + "InvEmail-INV-1001.repx"));
            Assert.False(File.Exists(Program.Listening("viewer") + "InvEmail-INV-1001.xml"));
            // Only the first two addresses are compared, bill-to first and then the salesman, as
            // in the full-dataset test.
            Assert.Equal(new[] { "billing@acme.test", "sam@inv.test" }, Program.Values(Index("viewer", "InvEmail-INV-1001.index"), "email").Take(2));

            // A consolidation lists the recipients of each of its invoices under its id.
            Program.Run("SBCON", "1000", "viewer", "InvEmail.repx");
            // The index is named by the consolidation number. Each invoice's recipients carry the
            // number with CON appended and no INV prefix.
            Assert.Equal(new[] { "1000CON", "1000CON" }, Program.Values(Index("viewer", "InvEmail-1000.index"), "dtTransaction"));
            Assert.False(File.Exists(Program.Listening("viewer") + "InvEmail-1000.xml"));

            // An unknown invoice number writes no index; the layout still arrives.
            Program.Run("I", "INV-9999", "viewer", "InvEmail.repx");
            // An invoice number with no rows leaves no index, but the layout is still copied.
            Assert.False(File.Exists(Program.Listening("viewer") + "InvEmail-INV-9999.index"));
            Assert.True(File.Exists(Program.Listening("viewer") + "InvEmail-INV-9999.repx"));
        }

        [Fact]
        public void Recipient_group_512_adds_the_users_that_have_an_e_mail()
        {
            // The task e-mail (831 = ... + 512) of an estimate without an XML dataset.
            Program.Clean("viewer");
            Program.Run("EST", "1000", "viewer", "InvEmail.repx");
            // Only dtEmail entries whose first child is User are kept, each reduced to its second
            // child and its last child (the address) joined by a space.
            var users = Index("viewer", "InvEmail-1000.index").Descendants().Where(e => e.Name.LocalName == "dtEmail" && e.Elements().First().Value == "User")
                .Select(e => e.Elements().ElementAt(1).Value + " " + e.Elements().Last().Value).ToArray();
            Assert.Contains("INVANN ann@inv.test", users);
            // No entry for INVBOB may appear among the User recipients.
            Assert.DoesNotContain(users, u => u.StartsWith("INVBOB"));
        }
    }
}
