/*
 * Runs the customer statement, batch statement and credit memo reports through Program and checks
 * the XML data, report copies and index files they leave in each mode's output folder. Each test
 * clears its mode's output before running, so the File.Exists checks and the files read back
 * reflect that run only. Checks are by row key or on sorted values wherever the tests do not fix
 * row order. Amounts are compared as the strings written in the XML.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>Customer statements (CS, batch CSI and CSB) and credit memos (CRED).</summary>
    public class StatementTests
    {

        [Fact]
        public void A_statement_lists_the_open_invoices_with_their_payments_and_credits()
        {
            // Clearing the viewer output first means the .repx, .xml and .index files checked
            // below must have been written by this run.
            Program.Clean("viewer");
            Assert.Contains("ReportsXML stand-in: mode=viewer", Program.Run("CS", "CSC1", "viewer", "CSStatement.repx"));
            Assert.True(File.Exists(Program.Listening("viewer") + "CSStatement-CSC1.repx"));
            var cs = Program.Written("viewer", "CSStatement-CSC1.xml");
            // CSINV3 is paid in full and CSINV4 is void.
            Assert.Equal(new[] { "CSINV1", "CSINV2" }, Program.Rows(cs, "tblInvoice").Select(r => Program.Field(r, "strInvoiceNumber")).OrderBy(n => n));
            Assert.Equal("CSCLASS/CS-100", Program.Field(Program.Row(cs, "tblInvoice", "strInvoiceNumber", "CSINV1"), "ModelNo"));
            // 100 + 5 + 8 + 2 - 10 = 105, less the payment of 20 and the credit memo of 10 + 0.5 - 0.5.
            var first = Program.Row(cs, "tblStatementDetails", "strInvoiceNumber", "CSINV1");
            // CSINV1 is billed 105 but has a balance of 75, because the payment of 20 and the
            // credit of 10 are taken off.
            Assert.Equal(new[] { "105", "75", "Current" }, new[] { "dblAmount", "dblBalance", "sInterval" }.Select(n => Program.Field(first, n)));
            Assert.StartsWith("  Invoice # CSINV1 Due ", Program.Field(first, "strDescription"));
            var second = Program.Row(cs, "tblStatementDetails", "strInvoiceNumber", "CSINV2");
            // CSINV2 has no payment or credit, so its balance equals its amount of 200, and it
            // falls in the 60 bucket instead of Current.
            Assert.Equal(new[] { "200", "200", "60" }, new[] { "dblAmount", "dblBalance", "sInterval" }.Select(n => Program.Field(second, n)));
            Assert.StartsWith("  Period Billing Invoice # CSINV2 Due ", Program.Field(second, "strDescription"));
            Assert.Equal("  Payment - CS Cheque CHQ 17", Program.Field(Program.Row(cs, "tblStatementDetails", "strType", "Payment"), "strDescription"));
            // The void credit memo CSCM2 does not count.
            Assert.StartsWith("  Credit Memo # CSCM1 on ", Program.Field(Program.Row(cs, "tblStatementDetails", "strType", "Credit Memo"), "strDescription"));
            Assert.Equal(new[] { "CSCM1" }, Program.Rows(cs, "tblCreditMemo").Select(r => Program.Field(r, "strCreditNumber")));
            // Amount due, current, 30, 60, 90, over 90.
            Assert.Equal(new[] { "275", "75", "0", "200", "0", "0" }, Program.Rows(cs, "tblStatementSummary").Single().Elements().Select(e => e.Value));
            Assert.Contains("CS Bill Co", Program.Field(Program.Rows(cs, "tblMiscellaneous").Single(), "BillToAddress"));
            var recipients = Program.Values(XDocument.Load(Program.Listening("viewer") + "CSStatement-CSC1.index"), "email");
            // Assert.All with Contains checks that each address is present, whatever the order and
            // whether or not more addresses are listed.
            Assert.All(new[] { "bill@cs.example", "ann@cs.example", "ship@cs.example" }, e => Assert.Contains(e, recipients));
        }

        [Fact]
        public void The_statement_batch_prints_each_customer_and_with_invoices_also_each_open_invoice()
        {
            // Clears the mode's output, requests the index file, runs the code with "0" as the id,
            // checks that every file named in BatchProcess.index exists, and returns the report
            // ids in index order.
            string[] Batch(string code, string mode)
            {
                Program.Clean(mode);
                Program.RequestFile("cs-statements.index");
                Program.Run(code, "0", mode, "CSStatement.repx");
                var index = Program.Written(mode, "BatchProcess.index");
                // Backslashes become slashes so that Path.GetFileName strips the folder on
                // platforms where only the slash separates paths.
                Assert.All(Program.Values(index, "sfilename"), f => Assert.True(File.Exists(Program.Listening(mode) + Path.GetFileName(f.Replace('\\', '/')))));
                return Program.Values(index, "sreportid");
            }

            Assert.Equal(new[] { "CSC1", "CSC3" }, Batch("CSB", "batch"));
            // A batch statement sends no e-mail index; CSC3's balances are aged by due date.
            Assert.False(File.Exists(Program.Listening("batch") + "CSStatement-CSC1.index"));
            var late = Program.Written("batch", "CSStatement-CSC3.xml");
            // CSC3 has nothing in current or in the 60 column: 180 = 40 + 60 + 80.
            Assert.Equal(new[] { "180", "0", "40", "0", "60", "80" }, Program.Rows(late, "tblStatementSummary").Single().Elements().Select(e => e.Value));
            Assert.StartsWith("  Service Billing Invoice # CSINV5 Due ", Program.Field(Program.Row(late, "tblStatementDetails", "strInvoiceNumber", "CSINV5"), "strDescription"));

            // With invoices, each statement is followed by its customer's open invoices.
            var withInvoices = Batch("CSI", "batchpdf");
            // Ids 0 and 3 are the statements. CSC1's two invoices sit between them and CSC3's
            // three invoices follow, so the batch returns seven ids.
            Assert.Equal(new[] { "CSC1", "CSC3" }, new[] { withInvoices[0], withInvoices[3] });
            // The invoices are sorted before comparing, so only the grouping under each customer
            // is checked, not the order within it.
            Assert.Equal(new[] { "CSINV1", "CSINV2" }, withInvoices.Skip(1).Take(2).OrderBy(n => n));
            Assert.Equal(new[] { "CSINV5", "CSINV6", "CSINV7" }, withInvoices.Skip(4).OrderBy(n => n));
            // The CSI run in batchpdf mode also leaves each statement's XML in the output folder.
            Assert.True(File.Exists(Program.Listening("batchpdf") + "CSStatement-CSC3.xml"));
        }

        [Fact]
        public void A_credit_memo_lists_its_lines_other_charges_discounts_and_taxes()
        {
            Program.Clean("print");
            Program.Run("CRED", "CSCM1", "print", "CSCreditMemo.repx");
            Assert.True(File.Exists(Program.Listening("print") + "CSCreditMemo-CSCM1.repx"));
            var cm = Program.Written("print", "CSCreditMemo-CSCM1.xml");
            var head = Program.Rows(cm, "tblCreditMemo").Single();
            // The bill-to and ship-to ids differ, which lets the discount check below tell which
            // customer it carries.
            Assert.Equal(new[] { "CSC1", "CSC2", "CS Store credit", "CS Sam", "Ann Lee", "CS Main Warehouse" },
                new[] { "sBillToID", "sShipToID", "sName", "Salesman", "Requester", "WarehouseName" }.Select(n => Program.Field(head, n)));
            // Other charges add up their converted prices: 1.875 + 3.125.
            Assert.Equal("5", Program.Field(head, "dblOC"));
            Assert.Equal(new[] { "CSPART1", "CSPART2" }, Program.Rows(cm, "tblCreditMemoLineItem").Select(r => Program.Field(r, "strItemNumber")));
            Assert.Equal(new[] { "CS restocking", "CS freight" }, Program.Rows(cm, "tblOtherCharges").Select(r => Program.Field(r, "strDescription")));
            // Line items and other charges alike carry the currency symbol "$".
            Assert.All(Program.Rows(cm, "tblCreditMemoLineItem").Concat(Program.Rows(cm, "tblOtherCharges")), r => Assert.Equal("$", Program.Field(r, "strCurrencySymbol")));
            // Discounts carry the header's exchange rate and the ship-to customer.
            var discount = Program.Rows(cm, "tblDiscount").Single();
            Assert.Equal(new[] { "CS promo", "0.5", "1.25", "CSC2" }, new[] { "strDescription", "dblAmount", "dblExchangeRate", "CustomerID" }.Select(n => Program.Field(discount, n)));
            // Tax amounts are sorted as strings because the order of the two rows is not fixed.
            Assert.Equal(new[] { "0.1", "0.4" }, Program.Rows(cm, "tblTax").Select(r => Program.Field(r, "dblTax")).OrderBy(t => t));
            var customer = Program.Rows(cm, "tblCustomer").Single();
            // The customer row carries the state name twice, once for its own address and once for
            // the ship-to address, and both read CS North.
            Assert.Equal(new[] { "CS North", "CS North" }, new[] { Program.Field(customer, "sStateLong"), Program.Field(customer, "ShipTosStateLong") });
            Assert.Equal("Lee", Program.Field(Program.Rows(cm, "tblRequester").Single(), "LastName"));
            var misc = Program.Rows(cm, "tblMiscellaneous").Single();
            Assert.Equal(new[] { "Credit Memo", "$" }, new[] { Program.Field(misc, "ReportType"), Program.Field(misc, "CurrencySymbol") });
            Assert.Contains("CS Ship Co", Program.Field(misc, "ShipToAddress"));
            Assert.Contains("sam@cs.example", Program.Values(XDocument.Load(Program.Listening("print") + "CSCreditMemo-CSCM1.index"), "email"));
        }

        [Fact]
        public void An_unknown_credit_number_gives_an_empty_credit_memo()
        {
            Program.Clean("viewer");
            Program.Run("CRED", "CSNONE", "viewer", "CSCreditMemo.repx");
            var cm = Program.Written("viewer", "CSCreditMemo-CSNONE.xml");
            Assert.Empty(Program.Rows(cm, "tblCreditMemo"));
            Assert.Empty(Program.Rows(cm, "tblCreditMemoLineItem"));
            // With no matching credit memo, the header and line tables are empty, but
            // tblMiscellaneous still has its single row and ReportType.
            Assert.Equal("Credit Memo", Program.Field(Program.Rows(cm, "tblMiscellaneous").Single(), "ReportType"));
        }
    }
}
