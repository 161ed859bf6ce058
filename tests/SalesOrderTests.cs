/*
 * Runs the SO, SOI, SOSI and PK codes against the sales order sample data and checks the tables of
 * the written XML, the recipient index and the copied layout; the last test calls
 * CRM_Reports.doDataSet directly. The layout name passed to Run selects the data variant as well
 * as the file name: order SO2001 gives one kit line under SOOrder.repx, the kit's components under
 * SOKit.repx and one line per serialized unit under SOSplit.repx. Line joins one column of every
 * row of a table with commas, so each assertion fixes both the values and their row order. Batch
 * tests read their entries from a request index and also check the BatchProcess.index written
 * beside the data.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>Sales orders and picking slips (SOXML, PickingSlipXML, CRM_Reports) on tests/data/salesorder.sql.</summary>
    public class SalesOrderTests
    {
        /// <summary>
        /// Tables and columns are matched by local name, so a namespace on the written XML does not
        /// change the result. A row that lacks the column yields a null Value, which string.Join
        /// writes as an empty entry, so positions stay aligned, as the trailing comma in the bin
        /// list shows.
        /// </summary>
        static string Line(System.Xml.Linq.XDocument doc, string table, string name) =>
            string.Join(",", doc.Descendants().Where(e => e.Name.LocalName == table)
                .Select(r => r.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value));

        [Fact]
        public void A_sales_order_has_its_header_lines_requester_charges_and_recipients()
        {
            Program.Clean("viewer");
            string output = Program.Run("SOI", "SO2001", "viewer", "SOOrder.repx");
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            var so = Program.Written("viewer", "SOOrder-SO2001.xml");
            Assert.Equal("SO2001", Line(so, "tblSales", "SalesNumber"));
            Assert.Equal("Ann Lee B", Line(so, "tblSales", "FirstName"));
            // Six header fields are joined with bars and compared as one string, so a wrong value
            // in any of them fails the whole assertion.
            Assert.Equal("SO Net 30|SO Provider|SOSVC|SO Monthly|SOR1|SO$", string.Join("|", new[] { "PaymentTerms", "ProviderName", "strServiceCode", "strPaymentSchedule", "RegionID", "sSymbol" }.Select(n => Line(so, "tblSales", n))));
            // Only stock rows of the MAIN warehouse give bins; the kit prints as one line.
            Assert.Equal("SOITEM1,SOITEM2,SOKIT1", Line(so, "tblSalesLines", "ItemNumber"));
            // The kit line has no bin and no model class, so both lists end with an empty entry
            // after the last comma.
            Assert.Equal("SO-A1,SO-B2,", Line(so, "tblSalesLines", "BinLocation"));
            Assert.Equal("SOMC,SOMC,", Line(so, "tblSalesLines", "strModelClass"));
            Assert.Equal("Lee", Line(so, "tblRequester", "LastName"));
            Assert.Equal("SO Promo", Line(so, "tblDiscount", "strDescription"));
            Assert.Equal("15", Line(so, "tblOtherCharges", "dblPriceConverted"));
            // Two tax rows are written and read back in table order.
            Assert.Equal("20.9,0.6", Line(so, "tblTax", "dblTax"));
            Assert.Equal("SO Dock 4", Line(so, "tblCRMFields", "Field1"));
            Assert.Equal("SO Crane", Line(so, "tblUserTables", "Field3"));
            Assert.Equal("Sales Order", Line(so, "tblMiscellaneous", "ReportType"));
            // The recipient index sits beside the XML under the same name with the .index
            // extension.
            Assert.Contains("<email>rep@so.example</email>", File.ReadAllText(Program.Listening("viewer") + "SOOrder-SO2001.index"));
            Assert.True(File.Exists(Program.Listening("viewer") + "SOOrder-SO2001.repx"));
        }

        [Fact]
        public void The_report_function_turns_on_kit_details_and_the_split_of_serialized_lines()
        {
            Program.Clean("print");
            Program.Run("SOI", "SO2001", "print", "SOKit.repx");
            var kit = Program.Written("print", "SOKit-SO2001.xml");
            // Kit components, each times the two kits ordered.
            Assert.Equal("SOITEM1,SOITEM2,SOPART1,SOPART2", Line(kit, "tblSalesLines", "ItemNumber"));
            // Quantities pair by position. The two stock lines keep 2 and 3, and the kit parts
            // show 6 and 2 after multiplying by the two kits ordered, so each kit holds three of
            // the first part and one of the second.
            Assert.Equal("2,3,6,2", Line(kit, "tblSalesLines", "QuantityOrdered"));

            Program.Run("SOI", "SO2001", "print", "SOSplit.repx");
            var split = Program.Written("print", "SOSplit-SO2001.xml");
            // Under the split layout the serialized SOITEM2 line of quantity 3 becomes three lines
            // of 1, while the kit stays a single line.
            Assert.Equal("SOITEM1,SOITEM2,SOITEM2,SOITEM2,SOKIT1", Line(split, "tblSalesLines", "ItemNumber"));
            Assert.Equal("2,1,1,1,2", Line(split, "tblSalesLines", "QuantityOrdered"));
        }

        [Fact]
        public void A_service_order_lists_lines_outside_inventory_turns_rental_and_adds_its_equipment()
        {
            Program.Clean("print");
            Program.Run("SOSI", "SO2002", "print", "SOOrder.repx");
            var so = Program.Written("print", "SOOrder-SO2002.xml");
            // The service order keeps SOITEM3, a line outside inventory, writes no requester rows
            // and reports its type as Rental Order.
            Assert.Equal("SOITEM1,SOITEM3", Line(so, "tblSalesLines", "ItemNumber"));
            Assert.Equal("Rental Order", Line(so, "tblMiscellaneous", "ReportType"));
            Assert.Empty(Program.Values(so, "tblRequester"));
            Assert.Equal("SOSN-1", Line(so, "tblServiceEquipment", "strSerialNumber"));
            Assert.Equal("SOMN", Line(so, "tblServiceEquipment", "strModelNumber"));
        }

        [Fact]
        public void A_picking_slip_with_printer_T_lists_the_task_parts_else_the_order_is_written()
        {
            Program.Clean("viewer");
            // With printer T the identifier 2001 is read as a task number: the header takes the
            // task and purchase order numbers, and payment terms read N/A.
            string output = Program.Run("PK", "2001", "viewer", "SOPick.repx", printer: "T");
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            var pk = Program.Written("viewer", "SOPick-2001.xml");
            Assert.Equal("SO2001", Line(pk, "tblSales", "SalesNumber"));
            Assert.Equal("SOT2001|SOTPO-1|N/A", string.Join("|", new[] { "sTaskNumber", "CustomerOrderNumber", "PaymentTerms" }.Select(n => Line(pk, "tblSales", n))));
            Assert.Equal("SOITEM1,SOITEM2,SOITEM2,SOITEM2", Line(pk, "tblSalesLines", "ItemNumber"));
            Assert.Equal("2,1,1,1", Line(pk, "tblSalesLines", "QuantityOrdered"));
            Assert.True(File.Exists(Program.Listening("viewer") + "SOPick-2001.index"));
            Assert.True(File.Exists(Program.Listening("viewer") + "SOPick-2001.repx"));

            // Any other printer name reads the identifier as the sales order number and writes the
            // whole order, kit line included, with the serialized line still split.
            Program.Run("PK", "SO2001", "viewer", "SOPick.repx", printer: "Printer1");
            var so = Program.Written("viewer", "SOPick-SO2001.xml");
            Assert.Equal("SOR1", Line(so, "tblSales", "RegionID"));
            Assert.Equal("SOITEM1,SOITEM2,SOITEM2,SOITEM2,SOKIT1", Line(so, "tblSalesLines", "ItemNumber"));
        }

        [Fact]
        public void An_order_read_by_the_report_itself_gets_its_recipient_index_but_an_unknown_one_none()
        {
            Program.Clean("viewer");
            // SOMail.repx gets only the recipient index and no XML. For SO9999, an order absent
            // from the data, not even the index is written, though the layout is still copied.
            Program.Run("SOI", "SO2001", "viewer", "SOMail.repx");
            Assert.Contains("<number>SO2001</number>", File.ReadAllText(Program.Listening("viewer") + "SOMail-SO2001.index"));
            Assert.False(File.Exists(Program.Listening("viewer") + "SOMail-SO2001.xml"));

            Program.Run("SOI", "SO9999", "viewer", "SOMail.repx");
            Assert.False(File.Exists(Program.Listening("viewer") + "SOMail-SO9999.index"));
            Assert.True(File.Exists(Program.Listening("viewer") + "SOMail-SO9999.repx"));
        }

        [Fact]
        public void A_sales_order_batch_writes_each_order_and_the_batch_index()
        {
            Program.Clean("batch");
            // The one-argument RequestFile places SOBatch.index. The batch identifier 0 is not an
            // order number; the orders written below, SO2001 and SO2002, come from the entries of
            // that file.
            Program.RequestFile("SOBatch.index");
            string output = Program.Run("SO", "0", "batch", "SOOrder.repx");
            Assert.Contains("ReportsXML stand-in: mode=batch", output);
            Assert.Equal("SO2001", Line(Program.Written("batch", "SOKit-SO2001.xml"), "tblSales", "SalesNumber"));
            // Each entry takes the data variant of its own report: kit parts only for SOKit.
            Assert.Equal("SOITEM1,SOITEM2,SOPART1,SOPART2", Line(Program.Written("batch", "SOKit-SO2001.xml"), "tblSalesLines", "ItemNumber"));
            Assert.Equal("SOITEM1,SOITEM2,SOKIT1", Line(Program.Written("batch", "SOOrder-SO2001.xml"), "tblSalesLines", "ItemNumber"));
            // P5 "SI" makes the second order a service order, which keeps its non-inventory line.
            Assert.Equal("SOITEM1,SOITEM3", Line(Program.Written("batch", "SOOrder-SO2002.xml"), "tblSalesLines", "ItemNumber"));
            var index = System.Xml.Linq.XDocument.Load(Program.Listening("batch") + "BatchProcess.index");
            // Three entries give three index rows in request order. SO2001 appears twice, for its
            // SOKit and SOOrder entries, and SO2002 is the email entry; only the first row carries
            // a p01 note.
            Assert.Equal(new[] { "SO2001", "SO2002", "SO2001" }, Program.Values(index, "sreportid"));
            Assert.Equal(new[] { "Print", "Email", "Print" }, Program.Values(index, "saction"));
            Assert.Equal(new[] { "SO note", "", "" }, Program.Values(index, "p01"));
            Assert.True(File.Exists(Program.Listening("batch") + "SOOrder-SO2002.repx"));
        }

        [Fact]
        public void A_picking_slip_batch_prints_one_item_at_the_requested_quantity_with_order_details()
        {
            Program.Clean("batchpdf");
            Program.RequestFile("SOPickBatch.index");
            // Started with a plain report, the SPLITSER entry still splits its serialized item.
            Program.Run("PK", "0", "batchpdf", "SOOrder.repx");
            var pick = Program.Written("batchpdf", "SOPick-2001.xml");
            // Only the serialized SOITEM2 is printed, split into two lines, and the header carries
            // the order's own payment terms and purchase order number, where the printer T run
            // above gave N/A.
            Assert.Equal("SOITEM2,SOITEM2", Line(pick, "tblSalesLines", "ItemNumber"));
            Assert.Equal("SO Net 30|SOPO-1", Line(pick, "tblSales", "PaymentTerms") + "|" + Line(pick, "tblSales", "CustomerOrderNumber"));
            // The plain entry writes its requested quantity, 4, on a single line.
            Assert.Equal("4", Line(Program.Written("batchpdf", "SOOrder-2001.xml"), "tblSalesLines", "QuantityOrdered"));
            var index = System.Xml.Linq.XDocument.Load(Program.Listening("batchpdf") + "BatchProcess.index");
            // The batch index holds one row per entry: a print followed by an email.
            Assert.Equal(new[] { "Print", "Email" }, Program.Values(index, "saction"));
        }

        [Fact]
        public void Another_program_gets_the_order_data_set_of_the_order_own_type()
        {
            Program.MakeDatabase();
            // doDataSet receives an OLE DB style connection string built from the test database
            // name and the shared credentials.
            string connection = "Provider=SQLOLEDB;SERVER=localhost;DATABASE=" + Program.Database + ";" + Program.Credentials;
            // The type passed in is replaced by the order's own (SI), which keeps the line outside inventory.
            var ds = new CRM_Reports().doDataSet("SO2002", "SOI", connection);
            Assert.Equal("SOITEM3", ds.tblSalesLines[1].ItemNumber);
            // Without the company-name argument, CompanyName in the miscellaneous row is empty;
            // the four-argument call below fills it.
            Assert.Equal("", ds.tblMiscellaneous[0].CompanyName);
            ds = new CRM_Reports().doDataSet("SO2001", "", connection, "Sample Company");
            Assert.Equal("Ann Lee B", ds.tblSales[0].FirstName);
            // With an empty type, SO2001 gives three lines, the same count that SOOrder.repx wrote
            // for that order.
            Assert.Equal(3, ds.tblSalesLines.Count);
            Assert.Equal("Sample Company", ds.tblMiscellaneous[0].CompanyName);
        }
    }
}
