/*
 * Runs the PROF, PBReview and LBL report codes through Program.Run and checks the XML data and
 * copied layout that each run leaves in the listening folder of its mode. Each test first calls
 * Program.Clean for that mode and, where the report reads a request, places one from test data
 * with Program.RequestFile. It then runs the program with a code, an identifier, a mode and a
 * layout name, and reads the written XML back with Program.Written and Program.Values. The
 * missing-request test deletes the index and the Log folder beforehand, so the log text it reads
 * can only come from its own run.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ZenriLia.Tests
{
    /// <summary>Profitability (PROF), period-billing review (PBReview) and part labels (LBL).</summary>
    public class ReviewTests
    {
        [Fact]
        public void Profitability_writes_the_rows_of_its_request()
        {
            Program.Clean("viewer");
            // The request file is copied under the name the PROF code reads, Profitability.index.
            // The written rows follow its items in order, so the item and revenue arrays pair by
            // position: the part row has revenue 80 and the labour row 25.
            Program.RequestFile("cs-profitability.index", "Profitability.index");
            Assert.Contains("ReportsXML stand-in: mode=viewer", Program.Run("PROF", "CSINV1", "viewer", "CSProfitability.repx"));
            var prof = Program.Written("viewer", "CSProfitability-CSINV1.xml");
            Assert.Equal(new[] { "CSPART1", "CS labour" }, Program.Values(prof, "strItem"));
            Assert.Equal(new[] { "80", "25" }, Program.Values(prof, "dblRevenue"));
            // The layout copy is named from the layout file plus a hyphen and the identifier, so
            // CSProfitability.repx run for CSINV1 gives CSProfitability-CSINV1.repx.
            Assert.True(File.Exists(Program.Listening("viewer") + "CSProfitability-CSINV1.repx"));
        }

        [Fact]
        public void Profitability_without_its_request_is_logged_and_still_gets_its_layout()
        {
            Program.Clean("print");
            File.Delete(Program.InstallDir + "Profitability.index");
            string log = Program.InstallDir + "Log";
            // With the Log folder removed first, every file found there afterwards was written by
            // this run.
            if (Directory.Exists(log)) Directory.Delete(log, true);
            Program.Run("PROF", "CSINV9", "print", "CSProfitability.repx");
            // Without the request no XML is written, yet the layout is still copied, and the
            // joined text of all log files names the missing index.
            Assert.False(File.Exists(Program.Listening("print") + "CSProfitability-CSINV9.xml"));
            Assert.True(File.Exists(Program.Listening("print") + "CSProfitability-CSINV9.repx"));
            Assert.Contains("Profitability.index", string.Concat(Directory.GetFiles(log).Select(File.ReadAllText)));
        }

        [Fact]
        public void The_billing_review_writes_the_rows_of_its_request()
        {
            Program.Clean("print");
            Program.RequestFile("cs-pbreview.index", "PBReview.index");
            Program.Run("PBReview", "2026-12", "print", "CSPBReview.repx");
            // The identifier passed to Run becomes the file suffix, so the period given here names
            // both the XML and the layout.
            var review = Program.Written("print", "CSPBReview-2026-12.xml");
            Assert.Equal(new[] { "CSSEC1", "CSSEC2" }, Program.Values(review, "strContractNumber"));
            Assert.Equal(new[] { "120", "80" }, Program.Values(review, "dblBaseCharge"));
            Assert.True(File.Exists(Program.Listening("print") + "CSPBReview-2026-12.repx"));
        }

        [Fact]
        public void Part_labels_get_one_label_per_requested_item()
        {
            Program.Clean("viewer");
            Program.RequestFile("cs-labels.index", "PrintFilter.index");
            Program.Run("LBL", "0", "viewer", "CSPartLabel.repx");
            var labels = Program.Written("viewer", "CSPartLabel-0.xml");
            // The request's third row has no item number and gets no label.
            Assert.Equal(new[] { "CSPART1", "CSPART2" }, Program.Values(labels, "ItemNumber"));
            // Quantity, bin, warehouse and model lists pair by position with the two item numbers;
            // the drop-shipped second label has an empty bin and DropShip as its warehouse.
            Assert.Equal(new[] { "3", "1" }, Program.Values(labels, "Quantity"));
            Assert.Equal(new[] { "CS-BIN-A1", "" }, Program.Values(labels, "BinLocation"));
            Assert.Equal(new[] { "CSW1", "DropShip" }, Program.Values(labels, "WarehouseID"));
            Assert.Equal(new[] { "CS-100", "CS-200" }, Program.Values(labels, "sModelNumber"));
            // A drop-shipped item is addressed to the customer of its purchase order.
            var address = Program.Values(labels, "Address");
            // Address is matched with Contains rather than equality, so the test fixes only the
            // name inside each composed address.
            Assert.Contains("CS Main Warehouse", address[0]);
            Assert.Contains("CS Bill Co", address[1]);
            Assert.True(File.Exists(Program.Listening("viewer") + "CSPartLabel-0.repx"));
        }
    }
}
