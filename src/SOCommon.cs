/*
 * Builds a sales-order report data set from the database for a list of order numbers and writes
 * it, schema included, to an XML file. For each order it reads the header row, adds customer
 * region and company names and a composed requester name, then adds line items (splitting
 * serialized ones when asked) and kit rows. Substrings in the function name turn on serialized
 * splitting, kit component detail and stock figures. After the loop it can add one stock row per
 * distinct item and one row of report settings, then writes the file to a folder and file name
 * held in `Program` statics, filling in defaults when they are unset.
 */
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;

namespace ZenriLia
{
    /// <summary>
    /// Holds the sales-order report export; its two members are static, and `EscapeSql` is only a
    /// helper for the queries built here.
    /// </summary>
    class SOCommon
    {
        /// <summary>
        /// Each `tblRecords` row's `sLinkID` is taken as a sales order number. `sFunctionName` is
        /// checked for "SPLITSER", "_KITDETAILS" and "_ONORDER". Output goes to disk rather than
        /// being returned.
        /// </summary>
        public static void doXML_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string sSQLStatement = "";
            string sNumber = "";
            string sTransNumber = "";
            string sDepartment = "";
            string sSalesman = "";           
            string sOrderType = "";
            double dblExchangeRate = 0;
            string sShipTo = "";
            string sShippedViaDescription = "";
            string sRegionID = "";

            // Collects every order's rows in one data set, so one file holds all requested orders.
            DataSetSalesOrderReports DS = new DataSetSalesOrderReports();

            // One open connection serves every query, and `command1` is reused for each reader, so
            // each reader is closed before the next query runs.
            OleDbConnection conn = new OleDbConnection(db.ConnectionString);
            conn.Open();
            OleDbCommand command1 = new OleDbCommand();
            OleDbCommand command2 = new OleDbCommand();
            command1.Connection = conn;
            command2.Connection = conn;
            OleDbDataReader reader1 = null;
            OleDbDataReader reader2 = null;
            string sFileName;

            for (int iCounter = 0; iCounter < dsRecords.tblRecords.Count; iCounter++)
            {
                // The try is per order: a failure logs that order and the loop goes on to the next
                // one.
                try
                {

                    DataSetSalesOrderReports.tblSalesRow newSalesRow;

                    sNumber = dsRecords.tblRecords[iCounter].sLinkID.ToString();

                    sSQLStatement = "SELECT tblSalesOrder.strSalesOrderNumber, tblSalesOrder.dtmDate, tblSalesOrder.strType, tblSalesOrder.strCustomerPO, tblPaymentTerms.PaymentTerm, tblSalesOrder.strSalesman, tblSalesOrder.strOrderSource, tblSalesOrder.strShippedVia, tblSalesOrder.memComments, tblSalesOrder.dblSubTotal, tblSalesOrder.dblDiscount, tblSalesOrder.dblOC, tblSalesOrder.dblTax, tblSalesOrder.lngID, tblRequester.FirstName , tblProviders.ProviderName, tblServiceRequestType.strServiceCode, tblSalesOrder.dtmETADate, tblPaymentScheduleTypes.strPaymentSchedule, tblSalesOrder.strBillTo, tblSalesOrder.strShipTo, tblSalesOrder.memTerms, tblSalesOrder.sDeptReference, tblSalesOrder.dblExchangeRate, tblRequester.MiddleInitial, tblRequester.LastName, tblRequester.Comments, tblRequester.Phone, tblRequester.intExtension, tblRequester.RequesterFax, tblRequester.RequesterOtherPhone, tblRequester.strRequesterPager, tblRequester.strRequesterEmail, tblRequester.strRequesterTitle ";
                    sSQLStatement += "FROM tblProviders RIGHT JOIN (tblRequester RIGHT JOIN (tblServiceRequestType RIGHT JOIN (tblPaymentTerms RIGHT JOIN (tblSalesOrder LEFT JOIN tblPaymentScheduleTypes ON tblSalesOrder.lngPaymentScheduleID = tblPaymentScheduleTypes.lngPaymentScheduleID) ON tblPaymentTerms.PaymentTerm = tblSalesOrder.strPaymentTerms) ON tblServiceRequestType.lngServiceRequestTypeID = tblSalesOrder.lngServiceRequestTypeID) ON tblRequester.RequesterID = tblSalesOrder.lngRequesterID) ON tblProviders.ProviderID = tblSalesOrder.strProviderID ";
                    // The header query returns 34 columns in a fixed order, and the copy loop
                    // below depends on that order.
                    sSQLStatement += string.Format("WHERE (((tblSalesOrder.strSalesOrderNumber)='{0}'))", EscapeSql(sNumber));

                    reader1 = (OleDbDataReader)db.getDataReader(command1, sSQLStatement);
                    while (reader1.Read())
                    {
                        newSalesRow = DS.tblSales.NewtblSalesRow();

                        // `sTransNumber` first holds the bill-to customer ID for the two lookups
                        // below. It is overwritten with the requester name afterwards, so those
                        // lookups must stay before the overwrite.
                        sTransNumber = reader1["strBillTo"].ToString();
                        sShipTo = reader1["strShipTo"].ToString();
                        sDepartment = reader1["sDeptReference"].ToString();
                        // A null exchange rate becomes 0 instead of making `Convert` throw.
                        dblExchangeRate = reader1["dblExchangeRate"] == System.DBNull.Value ? 0 : System.Convert.ToDouble(reader1["dblExchangeRate"]);
                        sSalesman = reader1["strSalesman"].ToString();

                        // The order type picks which line-item query runs after the header rows
                        // are read.
                        sOrderType = reader1["strType"].ToString();

                        sRegionID = db.getDataField2(string.Format("SELECT strRegionID FROM tblCustomers WHERE CustomerID='{0}'", EscapeSql(sTransNumber)));

                        // `CompanyName` is filled from the ship-to customer and
                        // `CompanyNameBilling` from the bill-to customer.
                        sShippedViaDescription = db.getDataField2(string.Format("SELECT CompanyName FROM tblCustomers WHERE CustomerID='{0}'", EscapeSql(sShipTo)));
                        string CompanyName = db.getDataField2(string.Format("SELECT CompanyName FROM tblCustomers WHERE CustomerID='{0}'", EscapeSql(sTransNumber)));

                        // The name is formatted as "First Last", with the middle initial appended
                        // last only when present, for example "Ann Lee K".
                        if (string.IsNullOrEmpty(reader1["MiddleInitial"].ToString()))
                        {
                            sTransNumber = string.Format("{0} {1}", db.checkEmpty(reader1["FirstName"].ToString()), db.checkEmpty(reader1["LastName"].ToString()));
                        }
                        else
                        {
                            sTransNumber = string.Format("{0} {1} {2}", db.checkEmpty(reader1["FirstName"].ToString()), db.checkEmpty(reader1["LastName"].ToString()), db.checkEmpty(reader1["MiddleInitial"].ToString()));
                        }

                        // With 34 header columns this copies indexes 0 through 23, ending at
                        // `dblExchangeRate`. The ten requester columns from `MiddleInitial` on are
                        // not copied by position, and each copied value lands in the `tblSales`
                        // column at the same index.
                        for (int iFieldCounter = 0; iFieldCounter < reader1.FieldCount-10; iFieldCounter++)
                        {
                            newSalesRow["RegionID"] = sRegionID;
                            newSalesRow["CompanyName"] = sShippedViaDescription;
                            newSalesRow["CompanyNameBilling"] = CompanyName;
                            // The `FirstName` slot receives the composed full name in place of the
                            // raw first name.
                            if (reader1.GetName(iFieldCounter) == "FirstName")
                            {
                                newSalesRow[iFieldCounter] = sTransNumber;
                            }
                            else
                            {
                                newSalesRow[iFieldCounter] = reader1.GetValue(iFieldCounter);
                            }
                        }

                        // Rows added here stay in the data set even if a later step for this order
                        // throws.
                        DS.tblSales.AddtblSalesRow(newSalesRow);
                    }
                    reader1.Close();

                    // Type "P" reads plain line items with a null bin location.
                    if (sOrderType == "P")
                    {
                        // Nine columns are copied into `tblSalesLines` by position;
                        // `ysnSerialized` is read for the split check but never copied.
                        sSQLStatement = "SELECT tblSalesOrderLineItem.strSalesOrderNumber, tblSalesOrderLineItem.strItemNumber, tblSalesOrderLineItem.strDescription, tblSalesOrderLineItem.dblTotalQuantityOrdered, tblSalesOrderLineItem.strUnit, tblSalesOrderLineItem.dblPriceConverted, null as strBinLocation, tblSalesOrderLineItem.ysnRental,tblSalesOrderLineItem.ysnSerialized ";
                        sSQLStatement += string.Format("FROM tblSalesOrderLineItem WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}')) ORDER BY tblSalesOrderLineItem.intSortOrder, tblSalesOrderLineItem.lngLineNumber;", EscapeSql(sNumber));
                    }
                    else if (sOrderType == "I")
                    {
                        // Type "I" adds the MAIN-warehouse bin location and the model class and
                        // number. Because of the inner joins to `tblInventory` and `tblMCMN`,
                        // lines whose item has no inventory or model row are left out, while a
                        // missing bin just gives null.
                        sSQLStatement = "SELECT tblSalesOrderLineItem.strSalesOrderNumber, tblSalesOrderLineItem.strItemNumber, tblSalesOrderLineItem.strDescription, tblSalesOrderLineItem.dblTotalQuantityOrdered, tblSalesOrderLineItem.strUnit, tblSalesOrderLineItem.dblPriceConverted, tblInventoryStockProf.strBinLocation, tblSalesOrderLineItem.ysnRental, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblSalesOrderLineItem.ysnSerialized ";
                        sSQLStatement += "FROM ((SELECT ItemNumber, strBinLocation FROM tblInventoryStockProf WHERE WarehouseID='MAIN') AS tblInventoryStockProf RIGHT JOIN tblSalesOrderLineItem ON tblInventoryStockProf.ItemNumber = tblSalesOrderLineItem.strItemNumber) INNER JOIN (tblMCMN INNER JOIN tblInventory ON tblMCMN.lngMCMNID = tblInventory.lngMCMNID) ON tblSalesOrderLineItem.strItemNumber = tblInventory.ItemNumber ";
                        sSQLStatement += string.Format("WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}')) ORDER BY tblSalesOrderLineItem.intSortOrder, tblSalesOrderLineItem.lngLineNumber;", EscapeSql(sNumber));
                    }
                    else if (sOrderType == "SI")//Sales items don't have line items like the rest
                    {
                        // This `continue` skips both the line-item and the kit queries for type
                        // "SI" orders.
                        continue;
                    }

                    reader1 = (OleDbDataReader)db.getDataReader(command1, sSQLStatement);
                    while (reader1.Read())
                    {
                        // #3868 split out serialized items on a separate line if quantity is greater than 1
                        if (sFunctionName.Contains("SPLITSER") && System.Convert.ToBoolean(reader1["ysnSerialized"]) && System.Convert.ToDouble(reader1["dblTotalQuantityOrdered"]) > 1)
                        {
                            // The loop runs while `i` is less than the quantity. A quantity of 3
                            // gives three rows of quantity 1, and 2.5 also gives three rows (i =
                            // 0, 1, 2).
                            double dblQtyAdd = System.Convert.ToDouble(reader1["dblTotalQuantityOrdered"]);
                            for (int i = 0; i < dblQtyAdd; i++)
                            {
                                DataSetSalesOrderReports.tblSalesLinesRow newSalesLinesRow1;
                                newSalesLinesRow1 = DS.tblSalesLines.NewtblSalesLinesRow();

                                for (int iFieldCounter = 0; iFieldCounter < reader1.FieldCount; iFieldCounter++)
                                {
                                    // Skipping `ysnSerialized` by name leaves the other columns at
                                    // their own indexes, so the positional copy stays aligned.
                                    if (reader1.GetName(iFieldCounter) == "ysnSerialized")
                                    {
                                        continue;
                                    }
                                    else if (reader1.GetName(iFieldCounter) == "dblTotalQuantityOrdered")
                                    {
                                        // Each split row carries quantity 1 in place of the
                                        // ordered total.
                                        newSalesLinesRow1[iFieldCounter] = 1;
                                    }
                                    else
                                    {
                                        newSalesLinesRow1[iFieldCounter] = reader1.GetValue(iFieldCounter);
                                    }
                                }
                                DS.tblSalesLines.AddtblSalesLinesRow(newSalesLinesRow1);
                            }
                        }
                        else
                        {
                            // Non-serialized lines, and every line when "SPLITSER" is absent, are
                            // copied as one row with the full quantity.
                            DataSetSalesOrderReports.tblSalesLinesRow newSalesLinesRow;
                            newSalesLinesRow = DS.tblSalesLines.NewtblSalesLinesRow();

                            for (int iFieldCounter = 0; iFieldCounter < reader1.FieldCount; iFieldCounter++)
                            {
                                if (reader1.GetName(iFieldCounter) == "ysnSerialized")
                                {
                                    continue;
                                }
                                else
                                {
                                    newSalesLinesRow[iFieldCounter] = reader1.GetValue(iFieldCounter);
                                }
                            }
                            DS.tblSalesLines.AddtblSalesLinesRow(newSalesLinesRow);
                        }
                    }
                    reader1.Close();

                    // With "_KITDETAILS" each kit's components become rows. Their quantity is the
                    // kit quantity times the component quantity, so 2 kits of 3 each give 6.
                    if (sFunctionName.Contains("_KITDETAILS"))
                    {
                        sSQLStatement = "SELECT tblSalesOrderKits.strSalesOrderNumber, tblSalesOrderKitsDetails.strItemNumber, tblSalesOrderKitsDetails.strDescription, " +
                           "(tblSalesOrderKits.dblTotalQuantityOrdered * tblSalesOrderKitsDetails.dblTotalQuantityOrdered) as Qty, tblSalesOrderKitsDetails.strUnit, " +
                           "tblSalesOrderKitsDetails.dblPrice, Null AS bin, 0 AS ysnRental FROM tblSalesOrderKits INNER JOIN  tblSalesOrderKitsDetails ON " +
                           "tblSalesOrderKits.lngLineID = tblSalesOrderKitsDetails.lngLineID ";
                    }
                    else
                    {
                        // Otherwise each kit is one row with its own number, description and
                        // quantity.
                        sSQLStatement = "SELECT tblSalesOrderKits.strSalesOrderNumber, tblSalesOrderKits.strKit, tblSalesOrderKits.strKitDesc, tblSalesOrderKits.dblTotalQuantityOrdered, tblSalesOrderKits.strUnit, tblSalesOrderKits.dblPrice, Null AS bin, 0 AS ysnRental FROM tblSalesOrderKits ";
                    }

                    // Both query texts end in a space, so the WHERE clause can be appended
                    // directly.
                    sSQLStatement = string.Format("{0}WHERE (((tblSalesOrderKits.strSalesOrderNumber)='{1}')) ORDER BY tblSalesOrderKits.lngLineID;", sSQLStatement, EscapeSql(sNumber));

                    reader1 = (OleDbDataReader)db.getDataReader(command1, sSQLStatement);
                    while (reader1.Read())
                    {
                        DataSetSalesOrderReports.tblSalesLinesRow newSalesLinesRow;
                        newSalesLinesRow = DS.tblSalesLines.NewtblSalesLinesRow();

                        for (int iFieldCounter = 0; iFieldCounter < reader1.FieldCount; iFieldCounter++)
                        {
                            // Kit queries return eight columns, copied by index just like the line
                            // items.
                            newSalesLinesRow[iFieldCounter] = reader1.GetValue(iFieldCounter);
                        }

                        // `bKitItem` marks kit rows, so the stock step below can pick out the
                        // plain line items.
                        newSalesLinesRow["bKitItem"] = true;
                        DS.tblSalesLines.AddtblSalesLinesRow(newSalesLinesRow);
                    }
                    reader1.Close();

                }
                catch (System.Exception ex)
                {
                    // A reader left open by the failure is closed here so the next order's query
                    // can use `command1`.
                    if (reader1 != null && !reader1.IsClosed)
                    {
                        reader1.Close();
                    }
                    // Only the order number and message are logged; rows already added for this
                    // order remain.
                    Program.WriteError(string.Format("SOCommon.doXML {0} {1}", sNumber, ex.Message));
                }
            }// for loop

            // The check upper-cases the function name first, so "_onorder" also matches.
            if (sFunctionName.ToUpper().Contains("_ONORDER"))
            {
                // Only non-kit lines get stock figures.
                DataRow[] rows = DS.tblSalesLines.Select("bKitItem=0");
                foreach (DataRow dr in rows)
                {
                    string sItemNumber = System.Data.DataRowExtensions.Field<string>(dr, "ItemNumber");
                    // Looking the item up in `tblItemDetails` first means each item gets one
                    // details row, however many lines or orders contain it.
                    DataRow[] existingRows = DS.tblItemDetails.Select(string.Format("ItemNumber='{0}'", EscapeSql(sItemNumber)));
                    if (existingRows.Length == 0)
                    {
                        double dblQtyOnOrder = 0;
                        double dblQIS = System.Convert.ToDouble(db.getDataField2(string.Format("SELECT dblQIS FROM tblInventory WHERE ItemNumber='{0}'", EscapeSql(sItemNumber))));
                        // Quantity on order is the sum over purchase orders that are printed, not
                        // received and not voided. An empty result means no such order, and the
                        // quantity stays 0.
                        string sQtyOnOrder = db.getDataField2(string.Format("SELECT SUM(tblPOLineItem.dblQuantityOrdered) AS Expr1 FROM tblPOLineItem INNER JOIN " +
                                                                            "tblPO ON tblPOLineItem.strPONumber = tblPO.strPONumber WHERE (tblPOLineItem.strItemNumber = '{0}') AND " +
                                                                            "(tblPO.ysnReceived = 0) AND (tblPO.ysnPrinted <> 0) AND (tblPO.strStatus Is Null or tblPO.strStatus <> 'VOID') GROUP BY tblPOLineItem.strItemNumber", EscapeSql(sItemNumber)));
                        if (!string.IsNullOrEmpty(sQtyOnOrder))
                        {
                            dblQtyOnOrder = System.Convert.ToDouble(sQtyOnOrder);
                        }

                        DataSetSalesOrderReports.tblItemDetailsRow newItemDetailsRow;
                        newItemDetailsRow = DS.tblItemDetails.NewtblItemDetailsRow();
                        newItemDetailsRow["ItemNumber"] = sItemNumber;
                        newItemDetailsRow["QIS"] = dblQIS;
                        newItemDetailsRow["QtyOnOrder"] = dblQtyOnOrder;
                        DS.tblItemDetails.AddtblItemDetailsRow(newItemDetailsRow);
                    }
                }
            }

            // Only the first settings row is used, and it fills the first four columns of one
            // miscellaneous row.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetSalesOrderReports.tblMiscellaneousRow newMiscRow;
                newMiscRow = DS.tblMiscellaneous.NewtblMiscellaneousRow();

                // A blank setting leaves its column unset rather than failing a parse.
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    newMiscRow[0] = System.Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    newMiscRow[1] = System.Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    newMiscRow[2] = System.Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    // Labor burden is parsed as a whole number.
                    newMiscRow[3] = long.Parse(dsRecords.tblSettings[0].laborburden);
                }
                DS.tblMiscellaneous.AddtblMiscellaneousRow(newMiscRow);
            }

            if (DS == null)
                return;

            //If a shared file path is being loaded from parameter data we need to output this file to that folder.
            sFileName = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);
            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
            {
                Program.sListeningFolder = sFileName;
            }

            // "dashboardInventory" is replaced as well, so this export never writes under that
            // name.
            if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
            {
                Program.sSharedFileName = "dashboardService";
            }

            // `FileMode.Create` overwrites any earlier file of the same name.
            using (FileStream fs = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
            {
                // The schema is written along with the data so a reader can rebuild the typed
                // tables from the file alone.
                DS.WriteXml(fs, System.Data.XmlWriteMode.WriteSchema);
            }

            // The connection stays open through the whole export and is released only after the
            // file is written.
            conn.Dispose();
            command1.Dispose();
            DS.Dispose();
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL or `DataTable` filter
        /// literal; for example, O'Brien becomes O''Brien. Null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
