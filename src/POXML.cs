/*
 * Builds a purchase-order report from the database and writes it, with its schema, as an XML file
 * in the listening folder. When the report does not use an XML dataset, it only queues email
 * recipients and moves the shared .index file. doXML reads the PO header first because the
 * supplier, warehouse, customer and requester IDs captured there drive every later query and the
 * address blocks. The supplier's currency is then stamped on the header and on each line,
 * discount, other-charge and tax row. doBatchProcess reads entries from PrintFilter.index, sets
 * Program.sSharedFileName for each before calling doXML in batch mode, and appends one dtReports
 * record per produced report to BatchProcess.index, which it moves to the listening folder at the
 * end.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace ZenriLia
{
    class POXML
    {
        // doubles single quotes so a value can be placed inside a quoted SQL literal
        private static string sqlText(string sValue)
        {
            // A null input comes back as null rather than throwing; for example Joe's becomes
            // Joe''s, which stays one literal inside '...'.
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        // method to write the report xml file
        public static void doXML(string sPONumber, bool ysnIsBatch, bool ysnXMLDataset, string sExtra = null) 
        {
            string strSql = "";
            string sSupplierID = "";
            string sWarehouseID = "";
            string sCustomerID = "";
            string sCustomerPOInfo = "";
            string sCustomerNumber = "";
            string sRequesterID = "";
            string sCurrencySymbol = "";
            // These defaults survive when a lookup finds nothing: with no currency row the symbol
            // stays empty and the rate stays 1, and those values are still copied onto every
            // detail row.
            double dblExchangeRate = 1;
            // method to write record to the recipient queue
            if (!ysnXMLDataset)
            {
                // Non-dataset reports go through doDB instead. This call sits outside the try
                // below, so any exception from doDB reaches doXML's caller unlogged, and in batch
                // mode doDB returns at once without doing anything.
                doDB(sPONumber, ysnIsBatch);
                return;
            }
            // Every failure below is caught and logged together with the SQL last assigned to
            // strSql, which identifies the query that was being built or run when it failed.
            try
            {
                // setup SQL objects
                OleDbConnection cn = new OleDbConnection(db.ConnectionString);
                cn.Open();
                OleDbCommand cm = new OleDbCommand();
                cm.Connection = cn;
                DataSetPurchaseOrder ds = new DataSetPurchaseOrder();
                OleDbDataReader dr;
                // Populate the main table

                db.getPO_FieldList();
                // {0} takes the escaped PO number and {1} the column list; because values are
                // later copied by position, that list must follow the column order of the
                // dataset's tblPO table.
                strSql = String.Format("SELECT {1} FROM tblPO WHERE (((tblPO.strPONumber)='{0}'))", sqlText(sPONumber), db.tblPO_FieldList);
                dr = db.getDataReader(cm, strSql);
                // If several header rows matched, the IDs kept are those of the last row read; if
                // none matched, they stay empty and the header table has no row for the currency
                // step to update.
                while (dr.Read())
                {
                    // get supplierid and warehouseid
                    sSupplierID = dr["strSupplierID"].ToString();
                    sWarehouseID = dr["strWarehouseID"].ToString();
                    sCustomerID = dr["strCustomerID"].ToString();
                    sRequesterID = dr["lngRequesterID"].ToString();
                    sCustomerPOInfo = dr["sCustomerPOInfo"].ToString();
                    DataSetPurchaseOrder.tblPORow row = ds.tblPO.NewtblPORow();
                    // Copies reader column i into dataset column i, so the SELECT order must line
                    // up with the typed table's columns; columns past FieldCount keep their
                    // defaults until set explicitly.
                    for(int i = 0; i < dr.FieldCount; i++)
                    {
                        row[i] = dr.GetValue(i);
                    }
                    ds.tblPO.AddtblPORow(row);
                }
                dr.Close();

                // Get the currency details
                strSql = String.Format("SELECT tblCurrency.dblExchangeRate, tblCurrency.sSymbol FROM tblCurrency INNER JOIN tblSuppliers ON tblCurrency.lngCurrencyID = tblSuppliers.lngCurrencyID WHERE (((tblSuppliers.SupplierID)='{0}'))", sqlText(sSupplierID));
                dr = db.getDataReader(cm, strSql);
                // Only the first currency row is used, and the rate is parsed from its string form
                // into a double.
                if (dr.Read())
                {
                    sCurrencySymbol = dr["sSymbol"].ToString();
                    dblExchangeRate = Convert.ToDouble(dr["dblExchangeRate"].ToString());
                    // Select() with no filter returns all header rows, but only the first one
                    // receives the currency symbol and rate.
                    DataRow[] rows = ds.tblPO.Select();
                    if (rows.Length > 0)
                    {
                        rows[0].SetField<string>("CurrencySymbol", sCurrencySymbol);
                        rows[0].SetField<double>("CurrencyRate", dblExchangeRate);
                    }
                }
                dr.Close();

                // Populate the line items
                strSql =  "SELECT tblPOLineItem.strPONumber, tblPOLineItem.lngLineNumber, tblPOLineItem.strItemNumber, tblPOLineItem.dblQuantityOrdered, tblPOLineItem.strUnitofMeasure, tblPOLineItem.dblCost, tblPOLineItem.ysnTaxable, tblPOLineItem.strSupplierPartNumber, tblPOLineItem.dblTotalQuantityOrdered, tblPOLineItem.dblQOTemp, tblPOLineItem.dblQuantityReceived, tblPOLineItem.dblDiscount, tblPOLineItem.dblTax, tblPOLineItem.strDescription, tblPOLineItem.dblLandedCost, tblPOLineItem.intSortOrder ";
                strSql += String.Format("FROM tblPOLineItem WHERE (((tblPOLineItem.strPONumber)='{0}'))", sqlText(sPONumber));
                dr = db.getDataReader(cm, strSql);
                while (dr.Read())
                {
                    DataSetPurchaseOrder.tblPOLineItemRow row = ds.tblPOLineItem.NewtblPOLineItemRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row[i] = dr.GetValue(i);
                    }
                    // Each line item costs one extra query that looks up its bin location by item
                    // number and the header's warehouse.
                    row["sBinLocation"] = db.getDataField2(String.Format("SELECT tblInventoryStockProf.strBinLocation FROM tblInventoryStockProf WHERE (((tblInventoryStockProf.ItemNumber)='{0}') AND ((tblInventoryStockProf.WarehouseID)='{1}'))", sqlText(dr["strItemNumber"].ToString()), sqlText(sWarehouseID)));
                    // The symbol and rate are copied onto each row so every table carries its own
                    // currency values alongside its amounts.
                    row["CurrencySymbol"] = sCurrencySymbol;
                    row["CurrencyRate"] = dblExchangeRate;
                    ds.tblPOLineItem.AddtblPOLineItemRow(row);
                }
                dr.Close();

                // Populate the Discounts table
                strSql =  "SELECT tblPOLineItemDiscount.strDescription, tblPOLineItemDiscount.dblRate, tblPOLineItemDiscount.dblAmount ";
                // Discounts have no PO number of their own, so they are reached through the PO's
                // line items by joining on the line number.
                strSql += String.Format("FROM tblPOLineItem INNER JOIN tblPOLineItemDiscount ON tblPOLineItem.lngLineNumber = tblPOLineItemDiscount.lngLineNumber WHERE (((tblPOLineItem.strPONumber)='{0}'))", sqlText(sPONumber));
                dr = db.getDataReader(cm, strSql);
                while (dr.Read())
                {
                    DataSetPurchaseOrder.tblDiscountRow row = ds.tblDiscount.NewtblDiscountRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row[i] = dr.GetValue(i);
                    }
                    row["CurrencySymbol"] = sCurrencySymbol;
                    row["CurrencyRate"] = dblExchangeRate;
                    ds.tblDiscount.AddtblDiscountRow(row);
                }
                dr.Close();


                // Populate the Other Charges table
                strSql = String.Format("SELECT tblPOOC.dblAmount, tblPOOC.strDescription FROM tblPOOC WHERE (((tblPOOC.strPONumber)='{0}'))", sqlText(sPONumber));
                dr = db.getDataReader(cm, strSql);
                while (dr.Read())
                {
                    DataSetPurchaseOrder.tblOtherChargesRow row = ds.tblOtherCharges.NewtblOtherChargesRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row[i] = dr.GetValue(i);
                    }
                    row["CurrencySymbol"] = sCurrencySymbol;
                    row["CurrencyRate"] = dblExchangeRate;
                    ds.tblOtherCharges.AddtblOtherChargesRow(row);
                }
                dr.Close();

                // Populate the suppliers table
                db.getSuppliers_FieldList();
                // The supplier comes from the header's strSupplierID; txtCustomerNumber read here
                // later selects the company address block.
                strSql = String.Format("SELECT {1} FROM tblSuppliers WHERE (((tblSuppliers.SupplierID)='{0}'))", sqlText(sSupplierID), db.tblSuppliers_FieldList);
                dr = db.getDataReader(cm, strSql);
                while (dr.Read())
                {
                    sCustomerNumber = dr["txtCustomerNumber"].ToString();
                    DataSetPurchaseOrder.tblSuppliersRow row = ds.tblSuppliers.NewtblSuppliersRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row[i] = dr.GetValue(i);
                    }
                    ds.tblSuppliers.AddtblSuppliersRow(row);
                }
                dr.Close();

                // Populate the Tax table
                // PO Tax
                strSql = String.Format("SELECT tblPOTaxDetail.strTaxName, tblPOTaxDetail.dblTaxRate, tblPOTaxDetail.dblTax FROM tblPOTaxDetail WHERE (((tblPOTaxDetail.strPONumber)='{0}'))", sqlText(sPONumber));
                // tblTax gathers three sources in this order: PO-level tax, line-item tax, then
                // other-charge tax, all appended to the same table.
                dr = db.getDataReader(cm, strSql);
                while (dr.Read())
                {
                    DataSetPurchaseOrder.tblTaxRow row = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row[i] = dr.GetValue(i);
                    }
                    row["CurrencySymbol"] = sCurrencySymbol;
                    row["CurrencyRate"] = dblExchangeRate;
                    ds.tblTax.AddtblTaxRow(row);
                }
                dr.Close();
                // Line Items Tax
                strSql = "SELECT tblPOLineItemTaxDetail.strTaxName, tblPOLineItemTaxDetail.dblTaxRate, tblPOLineItemTaxDetail.dblTax ";
                strSql += "FROM tblPOLineItem INNER JOIN tblPOLineItemTaxDetail ON tblPOLineItem.lngLineNumber = tblPOLineItemTaxDetail.lngLineNumber ";
                strSql += String.Format("WHERE (((tblPOLineItem.strPONumber)='{0}'))", sqlText(sPONumber));
                dr = db.getDataReader(cm, strSql);
                while (dr.Read())
                {
                    DataSetPurchaseOrder.tblTaxRow row = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row[i] = dr.GetValue(i);
                    }
                    row["CurrencySymbol"] = sCurrencySymbol;
                    row["CurrencyRate"] = dblExchangeRate;
                    ds.tblTax.AddtblTaxRow(row);
                }

                dr.Close();
                // Other Charges Tax
                strSql = "SELECT tblPOOCTaxDetail.strTaxName, tblPOOCTaxDetail.dblTaxRate, tblPOOCTaxDetail.dblTax ";
                strSql += "FROM tblPOOC INNER JOIN tblPOOCTaxDetail ON tblPOOC.lngOCID = tblPOOCTaxDetail.lngOCID ";
                strSql += String.Format("WHERE (((tblPOOC.strPONumber)='{0}'))", sqlText(sPONumber));
                dr = db.getDataReader(cm, strSql);
                while (dr.Read())
                {
                    DataSetPurchaseOrder.tblTaxRow row = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row[i] = dr.GetValue(i);
                    }
                    row["CurrencySymbol"] = sCurrencySymbol;
                    row["CurrencyRate"] = dblExchangeRate;
                    ds.tblTax.AddtblTaxRow(row);
                }

                dr.Close();

                // Populate the Miscellaneous table
                DataSetPurchaseOrder.tblMiscellaneousRow miscRow = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                // DROPSHIP is matched case-insensitively through ToUpper, so "dropship" also
                // passes a null customer ID and the warehouse address is built without the
                // customer.
                miscRow[0] = AddressBlocks.getWarehouseAddress(sWarehouseID, ((sExtra != null && sExtra.ToUpper().Equals("DROPSHIP")) ? null : sCustomerID), sRequesterID, sCustomerPOInfo, cn);
                // Values are set by column position 0 to 5, so the order must follow the dataset's
                // tblMiscellaneous columns.
                miscRow[1] = AddressBlocks.getPOCompanyAddress(cm, sCustomerNumber);
                miscRow[2] = Program.sCompanyName;
                miscRow[3] = AddressBlocks.getLogoFilePath(cm);
                miscRow[4] = AddressBlocks.getSupplierAddress(sSupplierID, cn);
                miscRow[5] = sCurrencySymbol;
                ds.tblMiscellaneous.AddtblMiscellaneousRow(miscRow);

                // add recipients to send queue if thisis not batchprocess 
                if (!ysnIsBatch)
                {
                    // Only interactive runs queue recipients and move the .index file here; batch
                    // runs leave both to doBatchProcess. File.Move throws if the source is missing
                    // or the target exists, which skips the XML write and lands in the catch.
                    EmailRecipients.addRecipients(1220, sPONumber, sSupplierID, sCustomerID, "", true, sWarehouseID);
                    // rename the .index (rdlc) file for listening service
                    File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
                }
                                
                // write the XML file to the report repository
                if (ds != null)
                {
                    // FileMode.Create replaces any earlier file of the same name, and WriteSchema
                    // embeds the schema so the typed tables can be reloaded from the file alone.
                    FileStream f1 = new FileStream(String.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create);
                    ds.WriteXml(f1, XmlWriteMode.WriteSchema);
                    f1.Close();
                }

                cn.Close();
            }
            catch (Exception exp)
            {
                // The message is prefixed with POXML and followed by the SQL text, so the log
                // shows which statement was current when the exception was thrown.
                Program.WriteError(String.Format("POXML{0}\r\n SQL = {1}", exp.Message, strSql));
            }


        }

        // method to write record to the recipient queue
        public static void doDB(string sPONumber, bool ysnIsBatch)
        {
            // Batch runs do nothing here: no recipients are queued and no connection is opened.
            if (ysnIsBatch) return;
            string sSupplierID = "";
            string sWarehouseID = "";
            string sSQL = "";

            // setup SQL objects
            OleDbConnection cn = new OleDbConnection(db.ConnectionString);
            cn.Open();
            OleDbCommand cm = new OleDbCommand();
            cm.Connection = cn;
            OleDbDataReader dr = null;


            // determine which email address to send the document to    
            sSQL = String.Format("SELECT tblPO.strSupplierID, tblPO.strWarehouseID FROM tblPO WHERE (((tblPO.strPONumber)='{0}'))", sqlText(sPONumber));
            dr = db.getDataReader(cm, sSQL);
            // The return value of Read is not checked; HasRows decides whether the fields can be
            // read, and only the first matching row is used.
            dr.Read();

            // if rows found
            if (dr.HasRows)
            {
                // get supplierid and warehouseid
                sSupplierID = dr["strSupplierID"].ToString();
                sWarehouseID = dr["strWarehouseID"].ToString();
                // Queues recipients for the PO, then hands the .index file to the listening
                // folder, mirroring the non-batch step in doXML.
                EmailRecipients.addRecipients(196, sPONumber, sSupplierID, sWarehouseID, "", true, sWarehouseID);
                // rename the .index (rdlc) file for listening service
                File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
            }

            // Nothing here catches exceptions, so a failure before these lines propagates to the
            // caller.
            dr.Close();
            dr.Dispose();
            cm.Dispose();
            cn.Dispose();

            return;
                
        }

        public static void doBatchProcess()
        {
            string sFilter = "";
            string sReport = "";
            string sAction = "";
            bool ysnXMLDataset = false;
            try
            {
                DataSetPrintFilter ds = new DataSetPrintFilter();
                // The filter entries are loaded into a typed dataset, and the stream is closed in
                // finally even if ReadXml throws.
                var ff = new FileStream(Program.sInstallDir + "\\PrintFilter.index", FileMode.Open);
                try { ds.ReadXml(ff); }
                finally { ff.Close(); ff.Dispose(); }

                // Any earlier BatchProcess.index is removed, then the XML declaration and root
                // element are written first, so the later WriteToFile calls build the document
                // piece by piece.
                File.Delete(Program.sInstallDir + "BatchProcess.index");
                Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", "BatchProcess.index");
                Program.WriteToFile("<DataSetBatchIndex xmlns=\"http://tempuri.org/DataSetBatchIndex.xsd\">", "BatchProcess.index");

                for (int i = 0; i < ds.tblFilter.Count; i++)
                {
                    sFilter = ds.tblFilter[i].P1.ToString();
                    sReport = ds.tblFilter[i].P2.ToString();
                    sAction = ds.tblFilter[i].P3.ToString();
                    // The report's ysnXMLDataset flag, looked up by report path, decides whether
                    // doXML writes a dataset or only queues recipients.
                    ysnXMLDataset = Convert.ToBoolean(db.getDataField2(String.Format("SELECT ysnXMLDataset FROM tblReport WHERE sReportPath = '{0}'", sqlText(sReport))));                    
                    // For report PurchaseOrder.repx and filter PO1001 the shared name becomes
                    // PurchaseOrder-PO1001. A report path with no dot makes Substring throw, which
                    // ends the whole batch in the catch.
                    Program.sSharedFileName = String.Format("{0}-{1}", sReport.Substring(0, sReport.IndexOf(".")), sFilter);
                    // create xml file output
                    string sXmlFile = String.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName);
                    // Deleting the old XML first means the existence check after doXML reflects
                    // only this run.
                    if (ysnXMLDataset) File.Delete(sXmlFile);
                    doXML(sFilter, true, ysnXMLDataset, null);
                    // doXML logs its own errors; an entry whose XML was not produced gets no index record
                    if (ysnXMLDataset && !File.Exists(sXmlFile)) continue;

                    // If the .repx file cannot be copied, the error is logged and the entry gets
                    // no index record.
                    if (!Program.copyRepxFile(sReport))
                        Program.WriteError(String.Format("Program{0}\r\n ", "The ." + "repx" + " file (" + sReport + ") cannot be located or copied to local machine."));
                    else
                    {
                        // write a record to the file
                        Program.WriteToFile("<dtReports>", "BatchProcess.index");
                        // Each record holds the filter as report id, the .repx path built from the
                        // shared name, the action, and thirteen empty parameter elements.
                        Program.WriteToFile(String.Format("<sreportid>{0}</sreportid>", db.checkEmpty(sFilter)), "BatchProcess.index");
                        Program.WriteToFile(String.Format("<sfilename>{0}</sfilename>", Program.sListeningFolder + Program.sSharedFileName + ".repx"), "BatchProcess.index");
                        Program.WriteToFile(String.Format("<saction>{0}</saction>", db.checkEmpty(sAction)), "BatchProcess.index");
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
                // The root element is closed only after the loop, so an exception inside it leaves
                // an unfinished index in the install directory, and that file is not moved.
                Program.WriteToFile("</DataSetBatchIndex>", "BatchProcess.index");

                // Move the index
                File.Move(Program.sInstallDir + "BatchProcess.index", Program.sListeningFolder + "\\BatchProcess.index");
                // ds is disposed only on the success path.
                ds.Dispose();
            }
            catch (Exception ex)
            {
                // catch the exception
                Program.WriteError(String.Format("POXML.doBatchProcess{0}\r\n", ex.Message));
            }
        }
    }
}
