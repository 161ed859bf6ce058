/*
 * Builds a picking-slip dataset for a single service task. It reads a header row from the service
 * request, the task and any linked sales order, then one or more lines per part needed from the
 * MAIN warehouse, then a row of addresses, the company name and the logo path. doXML writes this
 * dataset to an XML file named by Program.sSharedFileName in the listening folder. doBatchProcess
 * reads entries from PrintFilter.index and sets the shared file name and report name before
 * calling doXML for each entry. For each entry that succeeds, it appends a dtReports element to
 * BatchProcess.index, and at the end it moves that index into the listening folder. The static
 * ysnXMLFailed flag is how doXML reports failure back to the batch loop.
 */
using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using ZenriLia;

namespace ZenriLia
{
    class PickingSlipXML
    {
        /// <summary>
        /// Set by doXML's catch and reset when doXML is entered. doBatchProcess checks it right
        /// after each call, so it only holds the result of the latest call.
        /// </summary>
        private static bool ysnXMLFailed = false;

        /// <summary>
        /// sTransactionNumber must parse as a whole number and is matched against lngServiceTaskID.
        /// sSource "T" lists all parts on the task. Any other source lists only sItemNumber,
        /// reported with quantity dQty. "PO" also copies the sales order's terms, date and shipping
        /// fields.
        /// </summary>
        public static void doXML(string sTransactionNumber, bool ysnIsBatch, bool ysnXMLDataset, string sSource, string sItemNumber, Double dQty)
        {
            string sQuery = "";
            string sBillToID = "";
            string sShipToID = "";
            string sItemNo = "";
            string sSalesOrderNumber = "";
            string sCustomerPO = "";
            string sTaskNumber = "";
            ysnXMLFailed = false;

            // Returns with ysnXMLFailed still false. A batch caller therefore goes on to write an
            // index entry even though no XML was produced.
            if (!ysnXMLDataset)
                return;

            try
            {
                DataSetSalesOrder dsSO = new DataSetSalesOrder();
                OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
                dbConn.Open();
                OleDbCommand cmdTemp = new OleDbCommand();
                cmdTemp.Connection = dbConn;

                // Looks up the function name of the report named in Program.sReportName, so that
                // must be set before the call. The upper-cased name is checked for "SPLITSER"
                // below.
                string sFunctionName = db.getDataField(cmdTemp, string.Format("SELECT FunctionName FROM tblReport WHERE tblReport.sReportPath='{0}'", SqlText(Program.sReportName))).ToUpper();

                // Parsing and reformatting means only a plain number goes into the SQL. "+42"
                // becomes "42", and a non-numeric value throws, which the catch records as a
                // failure.
                string sTaskIDValue = long.Parse(sTransactionNumber, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);

                sQuery = "SELECT tblServiceRequest.strSalesOrderNumber, tblServiceRequest.strShipTo, tblServiceRequest.strBillTo, tblServiceTask.strServiceTaskNumber, tblServiceTask.strCustomerPONumber, tblSalesOrder.strCustomerPO, tblSalesOrder.strOrderSource, tblSalesOrder.strPaymentTerms, tblSalesOrder.strSalesman, tblSalesOrder.strShippedVia, tblSalesOrder.dtmDate ";
                // The RIGHT JOIN keeps the task when no sales order matches. strSalesOrderNumber
                // is then null, and the header shows "N/A".
                sQuery += "FROM tblSalesOrder RIGHT JOIN (tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) ON tblSalesOrder.strSalesOrderNumber = tblServiceRequest.strSalesOrderNumber ";
                sQuery += string.Format("WHERE (((tblServiceTask.lngServiceTaskID)={0}))", sTaskIDValue);

                OleDbDataReader dReader = db.getDataReader(cmdTemp, sQuery);
                // One header row is added per matching record. The bill-to and ship-to IDs used
                // for the address row come from the last record read.
                while (dReader.Read())
                {
                    DataSetSalesOrder.tblSalesRow salesRow = dsSO.tblSales.NewtblSalesRow();
                    sBillToID = dReader["strBillTo"].ToString();
                    sShipToID = dReader["strShipTo"].ToString();

                    if (string.IsNullOrEmpty(dReader["strSalesOrderNumber"].ToString()))
                    {
                        sSalesOrderNumber = "N/A";
                    }
                    else
                    {
                        sSalesOrderNumber = dReader["strSalesOrderNumber"].ToString();
                    }

                    if (string.IsNullOrEmpty(dReader["strCustomerPONumber"].ToString()))
                    {
                        sCustomerPO = "N/A";
                    }
                    else
                    {
                        sCustomerPO = dReader["strCustomerPONumber"].ToString();
                    }

                    sTaskNumber = dReader["strServiceTaskNumber"].ToString();

                    salesRow["SalesNumber"] = sSalesOrderNumber;
                    // These are placeholders that stay unless the "PO" branch below replaces them
                    // with the sales order's own values.
                    salesRow["OrderDate"] = System.DateTime.Now;
                    salesRow["CustomerOrderNumber"] = sCustomerPO;
                    salesRow["PaymentTerms"] = "N/A";
                    salesRow["Salesperson"] = "N/A";
                    salesRow["OrderSource"] = "N/A";
                    salesRow["ShippedVia"] = "N/A";
                    salesRow["sTaskNumber"] = sTaskNumber;

                    salesRow["RegionID"] = db.getDataField2(String.Format("SELECT strRegionID FROM tblCustomers WHERE CustomerID='{0}'", SqlText(sBillToID)));

                    //check for PO data
                    if (sSource == "PO" && sSalesOrderNumber != "N/A")
                    {
                        salesRow["OrderDate"] = Convert.ToDateTime(dReader["dtmDate"]);
                        salesRow["CustomerOrderNumber"] = dReader["strCustomerPO"].ToString();
                        salesRow["PaymentTerms"] = dReader["strPaymentTerms"].ToString();
                        salesRow["Salesperson"] = dReader["strSalesman"].ToString();
                        salesRow["OrderSource"] = dReader["strOrderSource"].ToString();
                        salesRow["ShippedVia"] = dReader["strShippedVia"].ToString();
                    }

                    dsSO.tblSales.AddtblSalesRow(salesRow);

                }
                dReader.Close();


                // Both queries use an inner join to the MAIN warehouse stock profile, so a part
                // with no MAIN profile row produces no line. In the else branch the quantity
                // column is dQty written into the SQL text, not the stored quantity.
                if (sSource == "T")
                {
                    sQuery = "SELECT tblServiceTaskPartsNeeded.strItemNumber, tblServiceTaskPartsNeeded.strDescription, tblServiceTaskPartsNeeded.dblQuantity, tblServiceTaskPartsNeeded.strUnit, tblInventoryStockProf.strBinLocation, tblServiceTaskPartsNeeded.ysnSerialized ";
                    sQuery += string.Format("FROM tblServiceTaskPartsNeeded INNER JOIN tblInventoryStockProf ON tblServiceTaskPartsNeeded.strItemNumber = tblInventoryStockProf.ItemNumber WHERE (((tblServiceTaskPartsNeeded.lngServiceTaskID)={0}) AND ((tblInventoryStockProf.WarehouseID)='MAIN'))", sTaskIDValue);
                }
                else
                {
                    sQuery = "SELECT tblServiceTaskPartsNeeded.strItemNumber, tblServiceTaskPartsNeeded.strDescription, " + dQty + " as dblQuantity, tblServiceTaskPartsNeeded.strUnit, tblInventoryStockProf.strBinLocation, tblServiceTaskPartsNeeded.ysnSerialized ";
                    sQuery += string.Format("FROM tblServiceTaskPartsNeeded INNER JOIN tblInventoryStockProf ON tblServiceTaskPartsNeeded.strItemNumber = tblInventoryStockProf.ItemNumber WHERE (((tblServiceTaskPartsNeeded.strItemNumber)='{0}') AND ((tblServiceTaskPartsNeeded.lngServiceTaskID)={1}) AND ((tblInventoryStockProf.WarehouseID)='MAIN'))", SqlText(sItemNumber), sTaskIDValue);
                }


                dReader = db.getDataReader(cmdTemp, sQuery);
                while (dReader.Read())
                {
                    //for each part
                    if (sFunctionName.Contains("SPLITSER") && Convert.ToBoolean(dReader["ysnSerialized"]) == true && Convert.ToDouble(dReader["dblQuantity"]) > 1)
                    {
                        double dblQty = Convert.ToDouble(dReader["dblQuantity"]);

                        for (int i = 0; i < dblQty; i++)
                        {
                            DataSetSalesOrder.tblSalesLinesRow newLinesRow = dsSO.tblSalesLines.NewtblSalesLinesRow();
                            newLinesRow["SalesNumber"] = sSalesOrderNumber;
                            newLinesRow["ItemNumber"] = dReader["strItemNumber"].ToString();
                            newLinesRow["Description"] = dReader["strDescription"].ToString();
                            newLinesRow["QuantityOrdered"] = 1;
                            newLinesRow["UnitOfMeasure"] = dReader["strUnit"].ToString();
                            newLinesRow["BinLocation"] = dReader["strBinLocation"].ToString();

                            dsSO.tblSalesLines.AddtblSalesLinesRow(newLinesRow);
                        }
                    }
                    else
                    {
                        DataSetSalesOrder.tblSalesLinesRow newLinesRow = dsSO.tblSalesLines.NewtblSalesLinesRow();
                        newLinesRow["SalesNumber"] = sSalesOrderNumber;
                        newLinesRow["ItemNumber"] = dReader["strItemNumber"].ToString();
                        newLinesRow["Description"] = dReader["strDescription"].ToString();
                        // Convert.ToInt32 rounds to the nearest whole number, and halves go to the
                        // even number: 2.5 becomes 2 and 3.5 becomes 4.
                        newLinesRow["QuantityOrdered"] = Convert.ToInt32(dReader["dblQuantity"]);
                        newLinesRow["UnitOfMeasure"] = dReader["strUnit"].ToString();
                        newLinesRow["BinLocation"] = dReader["strBinLocation"].ToString();

                        dsSO.tblSalesLines.AddtblSalesLinesRow(newLinesRow);
                    }
                }
                dReader.Close();

                //for miscellaneous fields
                DataSetSalesOrder.tblMiscellaneousRow newRow = dsSO.tblMiscellaneous.NewtblMiscellaneousRow();
                // Columns are set by position: bill-to address, ship-to address, company address,
                // company name, logo path. The column order must match tblMiscellaneous.
                newRow[0] = AddressBlocks.getCustomerAddress(sBillToID, dbConn, "", "");
                newRow[1] = AddressBlocks.getCustomerAddress(sShipToID, dbConn, "", "");
                newRow[2] = AddressBlocks.getCompanyAddress(cmdTemp);
                newRow[3] = Program.sCompanyName;
                newRow[4] = AddressBlocks.getLogoFilePath(cmdTemp);
                dsSO.tblMiscellaneous.AddtblMiscellaneousRow(newRow);

                // Only for a single, non-batch call. This step runs before the XML is written, so
                // if File.Move throws (for example when the target already exists), no XML file is
                // created and the call is marked failed.
                if (!ysnIsBatch)
                {
                    EmailRecipients.addRecipients(16, "SO", sTransactionNumber, sBillToID, sShipToID, "", true);
                    System.IO.File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
                }

                if (dsSO == null) { return; }

                // FileMode.Create overwrites any earlier file with the same shared name.
                using (System.IO.FileStream XMLFile = new System.IO.FileStream(string.Format("{0}{1}.xml", (Program.sListeningFolder + "\\"), Program.sSharedFileName), System.IO.FileMode.Create))
                {
                    dsSO.WriteXml(XMLFile, System.Data.XmlWriteMode.WriteSchema);
                }

                dbConn.Close();
            }
            catch (Exception ex) { ysnXMLFailed = true; Program.WriteError(String.Format("PickingSlipXML{0}\r\n SQL = {1}", ex.Message, sQuery)); }

        }

        /// <summary>
        /// Produces one XML file and one index entry per filter row that succeeds. Any exception
        /// outside doXML is caught once, which stops the whole batch, and the index is then neither
        /// closed nor moved.
        /// </summary>
        public static void doBatchProcess()
        {
            string sRecord = "";
            string sReportID = "";
            string sReportPath = "";
            string sTaskID = "";
            bool ysnXMLDataset = false;
            double dQty = 0;

            try
            {

                //get reportid list
                DataSetPrintFilter dsReports = new DataSetPrintFilter();
                int x;

                // A missing PrintFilter.index throws here, before anything is written.
                using (FileStream fsReadXml = new FileStream(Program.sInstallDir + "\\PrintFilter.index", FileMode.Open))
                {
                    dsReports.ReadXml(fsReadXml);
                }

                // Clears any earlier index file, then writes the XML declaration and root element.
                // Each report that succeeds adds a dtReports element, and the root is closed after
                // the loop.
                File.Delete(Program.sInstallDir + "BatchProcess.index");
                Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", "BatchProcess.index");
                Program.WriteToFile("<DataSetBatchIndex xmlns=\"http://tempuri.org/DataSetBatchIndex.xsd\">", "BatchProcess.index");

                for (x = 0; x < dsReports.tblFilter.Count; ++x)
                {
                    sRecord = dsReports.tblFilter[x].P1.ToString(); //processID
                    sReportPath = dsReports.tblFilter[x].P3.ToString(); //reportpath
                    sReportID = dsReports.tblFilter[x].P4.ToString(); //reportID
                    sTaskID = dsReports.tblFilter[x].P2.ToString(); //task ID
                    dQty = Convert.ToDouble(dsReports.tblFilter[x].P6.ToString());

                    ysnXMLDataset = Convert.ToBoolean(db.getDataField2("SELECT ysnXMLDataset FROM tblReport WHERE sReportPath = '" + SqlText(sReportPath) + "'"));

                    //select filename per reportname
                    Program.sSharedFileName = String.Format("{0}-{1}", sReportPath.Substring(0, sReportPath.IndexOf(".")), sRecord);
                    // The shared file name set above is the report path up to its first dot, then
                    // "-", then the record, so "Slip.repx" with record "42" gives "Slip-42". A
                    // path with no dot makes Substring throw. These static values are what doXML
                    // reads, so they must be set before the call.
                    Program.sReportName = sReportPath;
                    // P1 is passed as the task number and P2 as the item number. The source is
                    // always "PO", so only P2's part is listed, with quantity P6.
                    PickingSlipXML.doXML(sRecord, true, ysnXMLDataset, "PO", sTaskID, dQty);
                    // A failed XML build leaves this report out of the index.
                    if (ysnXMLFailed)
                        continue;

                    // If the report layout cannot be copied, the error is logged and no index
                    // entry is written, even though the XML file was created.
                    if (Program.copyRepxFile(sReportPath) == false)
                    {
                        //process has error
                        Program.WriteError(string.Format("Program{0}\r\n ", "The .repx file (" + sReportPath + ") cannot be located or copied to local machine."));
                    }
                    else
                    {
                        Program.WriteToFile("<dtReports>", "BatchProcess.index");

                        Program.WriteToFile(String.Format("<sreportid>{0}</sreportid>", db.checkEmpty(sRecord)), "BatchProcess.index");
                        // The layout path is the listening folder joined directly to the shared
                        // file name, with no separator added, plus ".repx".
                        Program.WriteToFile(String.Format("<sfilename>{0}</sfilename>", (Program.sListeningFolder + Program.sSharedFileName + ".repx")), "BatchProcess.index");
                        Program.WriteToFile(String.Format("<saction>{0}</saction>", db.checkEmpty(sReportID)), "BatchProcess.index");

                        // Thirteen empty parameter elements, p01 to p13, complete each dtReports
                        // entry.
                        Program.WriteToFile("<p01></p01>", "BatchProcess.index");
                        Program.WriteToFile("<p02></p02>", "BatchProcess.index");
                        Program.WriteToFile("<p03></p03>", "BatchProcess.index");
                        Program.WriteToFile("<p04></p04>", "BatchProcess.index");
                        Program.WriteToFile("<p05></p05>", "BatchProcess.index");
                        Program.WriteToFile("<p06></p06>", "BatchProcess.index");
                        Program.WriteToFile("<p07></p07>", "BatchProcess.index");
                        Program.WriteToFile("<p08></p08>", "BatchProcess.index");
                        Program.WriteToFile("<p09></p09>", "BatchProcess.index");
                        Program.WriteToFile("<p10></p10>", "BatchProcess.index");
                        Program.WriteToFile("<p11></p11>", "BatchProcess.index");
                        Program.WriteToFile("<p12></p12>", "BatchProcess.index");
                        Program.WriteToFile("<p13></p13>", "BatchProcess.index");


                        Program.WriteToFile("</dtReports>", "BatchProcess.index");
                    }
                }

                Program.WriteToFile("</DataSetBatchIndex>", "BatchProcess.index");
                // Only a finished index is moved into the listening folder. File.Move throws if a
                // BatchProcess.index is already there, and the catch logs that error.
                System.IO.File.Move(Program.sInstallDir + "BatchProcess.index", Program.sListeningFolder + "\\BatchProcess.index");
                dsReports.Dispose();             

            }
            catch (Exception ex) { Program.WriteError(String.Format("PickingSlipXML.doBatchProcess{0}\r\n", ex.Message)); }
        }

        /// <summary>
        /// Doubles each single quote for use inside a quoted SQL literal, so "it's" becomes
        /// "it''s". Null is returned unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }


}
