/*
 * Runs ZenriLia.exe for purchase orders (PO), estimates (EST) and return orders (RO) against the
 * seeded database, then checks the XML dataset and the .index file left in the listening folder.
 * Both files are named after the report with the document appended. Most tests first delete that
 * folder, so only files from this run are found. A batch run takes its orders from
 * PrintFilter.index rather than from the document argument. The Mail reports write no XML at all,
 * only an index of recipients.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>Purchase orders, estimates and return orders (tests/data/order.sql).</summary>
    public class OrderTests
    {
        [Fact]
        public void A_purchase_order_lists_its_lines_with_bins_currency_and_addresses()
        {
            Program.Clean("viewer");
            string output = Program.Run("PO", "PO5001", "viewer", "PurchaseOrder.repx", printer: "HP LaserJet");
            Assert.Contains("ReportsXML stand-in: mode=viewer", output);
            Assert.True(File.Exists(Program.Listening("viewer") + "PurchaseOrder-PO5001.repx"));
            var po = Program.Written("viewer", "PurchaseOrder-PO5001.xml");
            Assert.Equal(new[] { "PO-TONER", "PO-DRUM" }, Program.Values(po, "strItemNumber"));
            // Values gathers elements in document order, so the two bins are checked in the order
            // of the lines PO-TONER and PO-DRUM.
            Assert.Equal(new[] { "A-01", "B-07" }, Program.Values(po, "sBinLocation"));
            // The order's tax, its lines' tax, then one tax row per taxed line.
            Assert.Equal(new[] { "32.5", "26", "6.5", "26", "6.5" }, Program.Values(po, "dblTax"));
            Assert.All(Program.Values(po, "CurrencyRate"), rate => Assert.Equal("1.25", rate));
            Assert.StartsWith("Main Warehouse", Program.Values(po, "WarehouseAddress").Single());
            Assert.StartsWith("Parts Supply Ltd", Program.Values(po, "SupplierAddress").Single());
            // The supplier's address in the .index shows that a viewer run also queues recipients
            // when it writes the dataset.
            Assert.Contains("orders@parts.example", File.ReadAllText(Program.Listening("viewer") + "PurchaseOrder-PO5001.index"));
        }

        [Fact]
        public void A_purchase_order_batch_writes_each_order_and_the_batch_index()
        {
            Program.Clean("batch");
            // Each tblFilter row names one document (P1), the report to use (P2) and the action to
            // take (P3).
            File.WriteAllText(Program.InstallDir + "PrintFilter.index",
                "<DataSetPrintFilter xmlns=\"http://tempuri.org/DataSetPrintFilter.xsd\">" +
                "<tblFilter><P1>PO5001</P1><P2>PurchaseOrder.repx</P2><P3>Print</P3></tblFilter>" +
                "<tblFilter><P1>PO5002</P1><P2>PurchaseOrder.repx</P2><P3>Email</P3></tblFilter></DataSetPrintFilter>");
            // An earlier batch that failed left its index unfinished; the new batch starts its own.
            File.WriteAllText(Program.InstallDir + "BatchProcess.index", "<?xml version=\"1.0\" standalone=\"yes\"?>\r\n<DataSetBatchIndex>\r\n");
            // The document argument is empty because in batch mode the orders come from
            // PrintFilter.index.
            Program.Run("PO", "", "batch", "PurchaseOrder.repx");
            var index = Program.Written("batch", "BatchProcess.index");
            // The batch index keeps the order of the filter rows and carries each row's action
            // through unchanged.
            Assert.Equal(new[] { "PO5001", "PO5002" }, Program.Values(index, "sreportid"));
            Assert.Equal(new[] { "Print", "Email" }, Program.Values(index, "saction"));
            // PO5002 has a single line, so its own XML file holds only PO-TONER; each order in the
            // batch is written to a separate file.
            Assert.Equal(new[] { "PO-TONER" }, Program.Values(Program.Written("batch", "PurchaseOrder-PO5002.xml"), "strItemNumber"));
            Assert.True(File.Exists(Program.Listening("batch") + "PurchaseOrder-PO5001.repx"));
        }

        [Fact]
        public void An_estimate_prices_labour_by_rate_tranches_and_taxes_each_line()
        {
            Program.Clean("viewer");
            Program.Run("EST", "5001", "viewer", "Estimate.repx");
            var estimate = Program.Written("viewer", "Estimate-5001.xml");
            Assert.Equal(new[] { "ES-ROLLER", "Parking", "Labor", "Labor Surcharge" }, Program.Values(estimate, "strItemNumber"));
            // 1.5 hours: the first 60 minutes at Min60 (100), the remaining 30 at Next30 (40).
            Assert.Equal(new[] { "100", "25", "140", "20" }, Program.Values(estimate, "total"));
            // 13% of each line; an expense is taxed on its price, not price x quantity.
            Assert.Equal(new[] { "13", "3.25", "18.2", "2.6" }, Program.Values(estimate, "lngTaxCategoryID"));
        }

        [Fact]
        public void A_return_order_holds_the_returned_unit_its_meters_and_linked_tasks()
        {
            Program.Clean("viewer");
            Program.Run("RO", "RO5001", "viewer", "ReturnOrder.repx");
            var ro = Program.Written("viewer", "ReturnOrder-RO5001.xml");
            Assert.Equal("Defective", Program.Values(ro, "ReasonDesc").Single());
            // The two readings pair with the two meter names checked next, in the same document
            // order.
            Assert.Equal(new[] { "120500", "40250" }, Program.Values(ro, "lngReading"));
            Assert.Equal(new[] { "Black", "Colour" }, Program.Values(ro, "strMeterName"));
            Assert.Equal("RO-SN-1", Program.Values(ro, "strSerialNumber").Single());
            Assert.Equal(new[] { "Repair--Fuser failure", "Repair--Second visit" }, Program.Values(ro, "TaskDescription"));
            Assert.Equal("RO-INV1", Program.Values(ro, "strInvoiceNumber").Single());
            Assert.StartsWith("Harbour Printing", Program.Values(ro, "BillToAddress").Single());
        }

        [Fact]
        public void Reports_without_the_xml_dataset_only_queue_recipients()
        {
            Program.Clean("viewer");
            // All four runs share one Clean, so the final check on *.xml covers every one of them.
            Program.Run("PO", "PO5001", "viewer", "PurchaseOrderMail.repx");
            Program.Run("EST", "5001", "viewer", "EstimateMail.repx");
            Program.Run("RO", "RO5001", "viewer", "ReturnOrderMail.repx");
            // An order number with no row in the seeded data.
            Program.Run("PO", "PO9999", "viewer", "PurchaseOrderMail.repx");
            string folder = Program.Listening("viewer");
            // Mask 196 lists the supplier and the order's warehouse.
            Assert.Contains("orders@parts.example", File.ReadAllText(folder + "PurchaseOrderMail-PO5001.index"));
            Assert.Contains("stock@example.com", File.ReadAllText(folder + "PurchaseOrderMail-PO5001.index"));
            Assert.Contains("desk@lakeside.example", File.ReadAllText(folder + "EstimateMail-5001.index"));
            Assert.Contains("ap@harbour.example", File.ReadAllText(folder + "ReturnOrderMail-RO5001.index"));
            // An unknown order has no supplier to queue, so no index reaches the viewer.
            Assert.False(File.Exists(folder + "PurchaseOrderMail-PO9999.index"));
            // None of the four Mail reports writes an XML dataset.
            Assert.Empty(Directory.GetFiles(folder, "*.xml"));
        }
    }
}
