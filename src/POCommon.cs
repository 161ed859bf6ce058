/*
 * For each purchase order number in the filter rows, this reads the PO header, the supplier's
 * currency rate and symbol, the PO line items and the supplier record into one
 * DataSetPurchaseOrderReports. It then adds an optional settings row and writes the whole dataset,
 * schema included, to an XML file in the listening folder. Every query runs through one open OleDb
 * connection and the command cmdTemp, so each reader is closed before the next query reuses that
 * command. A failure on one PO is logged, and the loop moves on to the next PO. When the function
 * name is "4PRINT", user-defined inventory fields are copied onto each line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;

namespace ZenriLia
{
    class POCommon
    {
        /// <summary>
        /// Takes each PO number from dsRecords.tblRecords[x].sLinkID. Rows from all POs go into the
        /// same tables, so the output file holds every PO in the filter. sFunctionName picks the
        /// "4PRINT" extra step. dsRecords.tblSettings supplies the values for the miscellaneous
        /// row.
        /// </summary>
        public static void doXML_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string sQuery = "";
            string sLinkID = "";
            string sSupplierID = "";
            string sWarehouseID = "";
            string sCustomerID = "";
            string sRequestID = "";
            string sCustomerPOInfo = "";
            string sDRNumber = "";
            double dCurrencyRate = 1;
            string sCurrencySymbol = "";

            DataSetPurchaseOrderReports dsRequisition = new DataSetPurchaseOrderReports();
            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();
            System.Data.OleDb.OleDbCommand cmdTemp = new OleDbCommand();
            System.Data.OleDb.OleDbCommand cmdSub = new OleDbCommand();
            cmdTemp.Connection = dbConn;
            cmdSub.Connection = dbConn;
            System.Data.OleDb.OleDbDataReader dReader = null;
            System.Data.OleDb.OleDbDataReader dReader1 = null;

            //For each item in filter                
            int x = 0;
            // One pass per filter record. Each pass adds at most its header rows, line rows and
            // supplier rows to the shared dataset.
            while (x < dsRecords.tblRecords.Count)
            {

                // The try covers a single PO. Rows already added for that PO before an exception
                // stay in the dataset, and the loop continues with the next record.
                try
                {
                    sLinkID = dsRecords.tblRecords[x].sLinkID.ToString();
                    // Each PO starts again without the previous PO's supplier, warehouse and
                    // currency.
                    sSupplierID = "";
                    sWarehouseID = "";
                    dCurrencyRate = 1;
                    sCurrencySymbol = "";
                    // Runs before the query because the query below uses db.tblPO_FieldList as its
                    // column list.
                    db.getPO_FieldList();

                    sQuery = string.Format("SELECT {1} FROM tblPO WHERE (((tblPO.strPONumber)='{0}'))", SqlText(sLinkID), db.tblPO_FieldList);
                    dReader = db.getDataReader(cmdTemp, sQuery);

                    // If more than one header row matches, the supplier, warehouse and other IDs
                    // keep the values from the last row read.
                    while (dReader.Read())
                    {
                        sSupplierID = dReader["strSupplierID"].ToString();
                        sWarehouseID = dReader["strWarehouseID"].ToString();
                        sCustomerID = dReader["strCustomerID"].ToString();
                        sRequestID = dReader["lngRequesterID"].ToString();
                        sCustomerPOInfo = dReader["sCustomerPOInfo"].ToString();

                        DataSetPurchaseOrderReports.tblPORow newRow = dsRequisition.tblPO.NewtblPORow();
                        // Copies by column position, so the reader's column order must match the
                        // column order of the typed tblPO table.
                        for (int j = 0; j < dReader.FieldCount; j++)
                        {
                            newRow[j] = dReader.GetValue(j);
                        }                        
                        dsRequisition.tblPO.AddtblPORow(newRow);
                    }

                    dReader.Close();

                    // The exchange rate and symbol come from the supplier's currency.
                    sQuery = string.Format("SELECT tblCurrency.dblExchangeRate, tblCurrency.sSymbol FROM tblCurrency INNER JOIN tblSuppliers ON tblCurrency.lngCurrencyID = tblSuppliers.lngCurrencyID WHERE (((tblSuppliers.SupplierID)='{0}'))", SqlText(sSupplierID));

                    dReader = db.getDataReader(cmdTemp, sQuery);


                    // Only the first currency row is used. If the supplier has no currency match,
                    // the rate stays 1 and the symbol stays empty, from the reset at the start of
                    // the pass.
                    if (dReader.Read())
                    {
                        sCurrencySymbol = dReader["sSymbol"].ToString();
                        dCurrencyRate = Convert.ToDouble(dReader["dblExchangeRate"].ToString());

                        //update PO currency symbol
                        var rowUpdate = dsRequisition.tblPO.Select(string.Format("strPONumber='{0}'", SqlText(sLinkID)));
                        // Select returns rows in table order. If the filter lists the same PO
                        // number twice, both passes update the first header row added for that
                        // number.
                        if (rowUpdate.Length > 0)
                        {
                            rowUpdate[0].SetField("CurrencySymbol", sCurrencySymbol);
                            rowUpdate[0].SetField("CurrencyRate", dCurrencyRate);
                        }
                    }

                    dReader.Close();

                    // The selected columns are copied by position into tblPOLineItem below, so
                    // their order must match that table's column order.
                    sQuery = "SELECT tblPOLineItem.strPONumber, tblPOLineItem.lngLineNumber, tblPOLineItem.strItemNumber, ";
                    sQuery+= "tblPOLineItem.dblQuantityOrdered, tblPOLineItem.strUnitofMeasure, tblPOLineItem.dblCost, tblPOLineItem.ysnTaxable, ";
                    sQuery+= "tblPOLineItem.strSupplierPartNumber, tblPOLineItem.dblTotalQuantityOrdered, tblPOLineItem.dblQOTemp, tblPOLineItem.dblQuantityReceived, tblPOLineItem.dblDiscount, ";
                    sQuery+= "tblPOLineItem.dblTax, tblPOLineItem.strDescription, tblPOLineItem.dblLandedCost, tblPOLineItem.intSortOrder ";
                    sQuery+= string.Format("FROM tblPOLineItem WHERE (((tblPOLineItem.strPONumber)='{0}'))", SqlText(sLinkID));

                    dReader = db.getDataReader(cmdTemp, sQuery);

                    while (dReader.Read())
                    {
                        DataSetPurchaseOrderReports.tblPOLineItemRow newRow = dsRequisition.tblPOLineItem.NewtblPOLineItemRow();
                        for (int j = 0; j < dReader.FieldCount; j++)
                        {
                            newRow[j] = dReader.GetValue(j);
                        }

                        // The bin location is looked up for each line, using the item number and
                        // the warehouse from the PO header. If no header row was read, the lookup
                        // runs with an empty warehouse ID.
                        newRow["sBinLocation"] = db.getDataField2(string.Format("SELECT tblInventoryStockProf.strBinLocation FROM tblInventoryStockProf WHERE (((tblInventoryStockProf.ItemNumber)='{0}') AND ((tblInventoryStockProf.WarehouseID)='{1}'))", SqlText(dReader["strItemNumber"].ToString()), SqlText(sWarehouseID)));

                        // Each line carries the same rate and symbol as its header, so a line can
                        // be converted without joining back to its PO.
                        newRow["CurrencySymbol"] = sCurrencySymbol;
                        newRow["CurrencyRate"] = dCurrencyRate;

                        if(sFunctionName.ToUpper().Equals("4PRINT"))
                        {
                            // Gets the row before AddtblPOLineItemRow, so the UDF columns are
                            // filled while the row is still detached. The lookup's own errors are
                            // logged inside it and do not stop the line from being added.
                            UserScreens_Inventory_4Print(dReader["strItemNumber"].ToString(), dbConn, dsRequisition, newRow);
                        }

                        dsRequisition.tblPOLineItem.AddtblPOLineItemRow(newRow);
                    }

                    dReader.Close();

                    // Fills db.tblSuppliers_FieldList, which the next query uses as its column
                    // list, and must run first.
                    db.getSuppliers_FieldList();
                    sQuery = string.Format("SELECT {1} FROM tblSuppliers WHERE (((tblSuppliers.SupplierID)='{0}'))", SqlText(sSupplierID), db.tblSuppliers_FieldList);
                    dReader = db.getDataReader(cmdTemp, sQuery);

                    while (dReader.Read())
                    {
                        DataSetPurchaseOrderReports.tblSuppliersRow newRow = dsRequisition.tblSuppliers.NewtblSuppliersRow();
                        for (int j = 0; j < dReader.FieldCount; j++)
                        {
                            newRow[j] = dReader.GetValue(j);
                        }
                        dsRequisition.tblSuppliers.AddtblSuppliersRow(newRow);
                    }

                    dReader.Close();

                }
                catch (Exception ex) { Program.WriteError(string.Format("POCommon.doXML {0}", ex.Message)); }

                // The counter is increased outside the try, so a failing record still moves the
                // loop forward.
                x++;
            }


            //for miscellaneous fields, only add if parameters were supplied
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                //for miscellaneous fields
                DataSetPurchaseOrderReports.tblMiscellaneousRow newRowRecords = dsRequisition.tblMiscellaneous.NewtblMiscellaneousRow();

                // Only the first settings row is read. An empty string leaves that column unset.
                // Dates are parsed with the current culture.
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    newRowRecords[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    newRowRecords[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    newRowRecords[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    // A value that is not a whole number, such as "12.5", makes long.Parse throw.
                    // This block is outside the per-record try, so the exception leaves the
                    // method.
                    newRowRecords[3] = long.Parse(dsRecords.tblSettings[0].laborburden);
                }

                dsRequisition.tblMiscellaneous.AddtblMiscellaneousRow(newRowRecords);
            }


            if (dsRequisition == null) { }
            else
            {
                string sExeDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

                //if string is empty add local path
                //all of these reports run locally, special case only
                if (Program.sListeningFolder == String.Empty || Program.sListeningFolder == null)
                {
                    // The fallback is written back into Program's static field, so later calls
                    // also see this folder.
                    Program.sListeningFolder = sExeDirectory;
                }

                //check if shared file name is available
                if (Program.sSharedFileName == String.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
                {
                    // Replaced only when the name is empty or is "dashboardInventory". Any other
                    // name the caller set is kept.
                    Program.sSharedFileName = "dashboardService"; //this is XML, need to rename sharedfile name to be different from standard reports
                }

                // FileMode.Create overwrites an existing file. A folder "C:\Out" with the name
                // "dashboardService" gives "C:\Out\dashboardService.xml".
                using (System.IO.FileStream XMLFile = new System.IO.FileStream(String.Format("{0}{1}.xml", (Program.sListeningFolder + "\\"), Program.sSharedFileName), System.IO.FileMode.Create))
                {
                    // WriteSchema puts the table definitions into the file, so a reader can
                    // rebuild the typed tables and their column types.
                    dsRequisition.WriteXml(XMLFile, System.Data.XmlWriteMode.WriteSchema);
                }

                dbConn.Dispose();
                cmdTemp.Dispose();
                dsRequisition.Dispose();
            }
        }

        /// <summary>
        /// Finds the user table registered under category INVT with description INTRASTAT. It reads
        /// that table's rows whose strPrimaryKey equals the item number, and copies Field1 to
        /// Field5, where present, into UDF1 to UDF5 of the line row. If several rows match, the
        /// last one read wins. If no table is registered, the line is left as it is.
        /// </summary>
        private static void UserScreens_Inventory_4Print(string ItemNumber, OleDbConnection dbConn, DataSetPurchaseOrderReports ds, DataSetPurchaseOrderReports.tblPOLineItemRow pol)
        {
            try
            {
                String sTableName = "";
                String sQuery = "";

                OleDbCommand cmdTemp = new OleDbCommand();
                cmdTemp.Connection = dbConn;

                sTableName = db.getDataField(cmdTemp, "SELECT strTableName FROM tblUserTables WHERE strCategory='INVT' AND strDescription ='INTRASTAT'");

                //For each Records
                if (!string.IsNullOrEmpty(sTableName))
                {
                    // The table name comes from tblUserTables and is placed in the SQL without
                    // quoting. Only the item number goes through SqlText.
                    sQuery = String.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'", sTableName, SqlText(ItemNumber));
                    OleDbDataReader dReader = db.getDataReader(cmdTemp, sQuery);

                    while (dReader.Read())
                    {
                        // The user table may define fewer than five fields, so each column is
                        // checked before it is read.
                        if (Utils.ColumnExists(dReader, "Field1"))
                        {
                            pol["UDF1"] = dReader["Field1"].ToString();
                        }

                        if (Utils.ColumnExists(dReader, "Field2"))
                        {
                            pol["UDF2"] = dReader["Field2"].ToString();
                        }

                        if (Utils.ColumnExists(dReader, "Field3"))
                        {
                            pol["UDF3"] = dReader["Field3"].ToString();
                        }

                        if (Utils.ColumnExists(dReader, "Field4"))
                        {
                            pol["UDF4"] = dReader["Field4"].ToString();
                        }

                        if (Utils.ColumnExists(dReader, "Field5"))
                        {
                            pol["UDF5"] = dReader["Field5"].ToString();
                        }

                    }
                    dReader.Close();
                }
            }
            catch (Exception ex) { Program.WriteError(String.Format("UserScreens_Inventory_4Print{0}", ex.Message)); }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL or DataTable filter
        /// literal: "it's" becomes "it''s". Null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
