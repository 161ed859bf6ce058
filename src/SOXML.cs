/*
 * Builds a typed sales-order dataset for report printing from an OLE DB database, either for one
 * order or for each entry in a print-filter index file. doXML does the core work on one open
 * connection. It runs a fixed series of queries: header, line items, kits, discounts, other
 * charges and four tax sources. It then adds service-equipment, user-screen, custom-field and
 * address rows, and can write the dataset with its schema as XML into the listening folder.
 * doBatchProcess sets the shared Program.sSharedFileName and Program.sReportName before each doXML
 * call and writes BatchProcess.index by hand. doDataSet returns the dataset in memory, doDB
 * handles reports that take no XML dataset, and sqlText doubles quotes in every value placed into
 * SQL.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Linq;

namespace ZenriLia
{
    /// <summary>
    /// Holds no fields of its own: every method shares settings through the static Program and db
    /// members. doDataSet and doDataSetOLD are instance methods and the rest are static.
    /// </summary>
    public class SOXML
    {        
        /// <summary>
        /// Returns the filled dataset, or null when ysnXMLDataset is false or when any exception
        /// escapes; the exception is logged first. sSOType selects the line-item query ("SOSI" and
        /// "SOP" skip the inventory join) and the address-block type. ysnIsBatch and ysnCreateFile
        /// decide whether email recipients are added, the index file is moved and the XML file is
        /// written.
        /// </summary>
        public static DataSetSalesOrder doXML(string sSONumber, string sSOType, bool ysnIsBatch, bool ysnXMLDataset, bool ysnCreateFile, string CompanyName)
        {
            // Declared outside the try so the catch block can log the query that was running when
            // a step failed.
            string sSQL = "";
            string sBillTo = "";
            string sShipTo = "";
            string sRequester = "";
            string sDeptRefCode = "";
            // Taken from the header row and stamped onto discount and tax rows later. They stay 0
            // and empty when the order has no header row.
            double dblExchRate = 0;
            string sCurrencySymbol = "";
            // Stays "Sales Order" unless at least one line item is flagged as rental. It ends up
            // in column 5 of the miscellaneous row.
            string sReportType = "Sales Order";
            string sSalesrep = "";
            // Zero means the order has no service equipment, and then addSEDetails is never
            // called.
            long   lngSEID = 0;

            // Reports that take no XML dataset only get doDB's recipient and index handling, so
            // the caller always receives null here.
            if (!ysnXMLDataset)
            {
                doDB(sSONumber, ysnIsBatch);
                return null;
            }
            try
            {
                DataSetSalesOrder ds = new DataSetSalesOrder();
                // This one connection serves every query in the method and is handed to the helper
                // methods. It is closed only on the success path at the end.
                OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
                dbConn.Open();
                OleDbCommand cmd2 = new OleDbCommand();
                cmd2.Connection = dbConn;
                OleDbDataReader dr;

                // Reads Program.sReportName, so the caller must set it first; doBatchProcess does
                // this before each call. The result is uppercased so the later Contains checks for
                // "SPLITSER" and "_KITDETAILS" match however the stored name is cased.
                string sFunctionName = db.getDataField(cmd2, string.Format("SELECT FunctionName FROM tblReport WHERE tblReport.sReportPath='{0}'", sqlText(Program.sReportName))).ToUpper();

                // Column order matters because the loop below copies by position into tblSales.
                // There are 36 columns; the last ten, MiddleInitial through strRequesterTitle, are
                // read by name for the requester row and are not copied.
                sSQL = "SELECT tblSalesOrder.strSalesOrderNumber, tblSalesOrder.dtmDate, tblSalesOrder.strCustomerPO, tblPaymentTerms.PaymentTerm, tblSalesOrder.strSalesman, tblSalesOrder.strOrderSource, tblSalesOrder.strShippedVia, tblSalesOrder.memComments, tblSalesOrder.dblSubTotal, tblSalesOrder.dblDiscount, tblSalesOrder.dblOC, tblSalesOrder.dblTax, tblSalesOrder.lngID, tblRequester.FirstName , tblProviders.ProviderName, tblServiceRequestType.strServiceCode, tblSalesOrder.dtmETADate, tblPaymentScheduleTypes.strPaymentSchedule, tblSalesOrder.strBillTo, tblSalesOrder.strShipTo, tblSalesOrder.memTerms, tblSalesOrder.sDeptReference, '', tblSalesOrder.dblExchangeRate, tblCurrency.sSymbol,  tblSalesOrder.lngSEID, tblRequester.MiddleInitial, tblRequester.LastName, tblRequester.Comments, tblRequester.Phone, tblRequester.intExtension, tblRequester.RequesterFax, tblRequester.RequesterOtherPhone, tblRequester.strRequesterPager, tblRequester.strRequesterEmail, tblRequester.strRequesterTitle ";
                // The outer joins keep the order row even when requester, service type, payment
                // term, payment schedule or provider is missing. The inner join to tblCurrency
                // drops an order whose currency ID has no match, which leaves every header-derived
                // value at its default.
                sSQL += "FROM tblRequester RIGHT OUTER JOIN tblServiceRequestType RIGHT OUTER JOIN tblPaymentTerms RIGHT OUTER JOIN                         tblPaymentScheduleTypes RIGHT OUTER JOIN tblSalesOrder INNER JOIN tblCurrency ON tblSalesOrder.lngCurrencyID = tblCurrency.lngCurrencyID ON tblPaymentScheduleTypes.lngPaymentScheduleID = tblSalesOrder.lngPaymentScheduleID ON tblPaymentTerms.PaymentTerm = tblSalesOrder.strPaymentTerms ON tblServiceRequestType.lngServiceRequestTypeID = tblSalesOrder.lngServiceRequestTypeID ON tblRequester.RequesterID = tblSalesOrder.lngRequesterID LEFT OUTER JOIN                         tblProviders ON tblSalesOrder.strProviderID = tblProviders.ProviderID ";
                // sqlText doubles any single quote in the order number before it is placed inside
                // the quoted literal.
                sSQL += string.Format("WHERE (((tblSalesOrder.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                // One row is expected per order number. If several come back, each adds a tblSales
                // row and the last one sets the variables shared with later steps.
                while (dr.Read())
                {
                    DataSetSalesOrder.tblSalesRow row = ds.tblSales.NewtblSalesRow();
                    sBillTo = dr["strBillTo"].ToString();
                    sShipTo = dr["strShipTo"].ToString();
                    sDeptRefCode = dr["sDeptReference"].ToString();
                    dblExchRate = System.Convert.ToDouble(dr["dblExchangeRate"]);
                    sSalesrep = dr["strSalesman"].ToString();
                    // The region comes from the bill-to customer's record, not from the order
                    // itself.
                    string sRegionCode = db.getDataField2(string.Format("SELECT strRegionID FROM tblCustomers WHERE CustomerID='{0}'", sqlText(sBillTo)));
                    sCurrencySymbol = dr["sSymbol"].ToString();

                    // A DBNull column converts to an empty string, so an order without equipment
                    // keeps lngSEID at 0.
                    if (!string.IsNullOrEmpty(dr["lngSEID"].ToString()))
                    {
                        lngSEID = System.Convert.ToInt32(dr["lngSEID"]);
                    }

                    if (string.IsNullOrEmpty(dr["MiddleInitial"].ToString()))
                    {
                        // Builds the display name as first then last name. For example, "Ann" and
                        // "Lee" give "Ann Lee".
                        sRequester = string.Format("{0} {1}", db.checkEmpty(dr["FirstName"].ToString()), db.checkEmpty(dr["LastName"].ToString()));
                    }
                    else
                    {
                        // The middle initial is placed after the last name. For example, "Ann",
                        // "Lee" and "B" give "Ann Lee B".
                        sRequester = string.Format("{0} {1} {2}", db.checkEmpty(dr["FirstName"].ToString()), db.checkEmpty(dr["LastName"].ToString()), db.checkEmpty(dr["MiddleInitial"].ToString()));
                    }

                    // FieldCount is 36, so indices 0 to 25 are copied, ending at lngSEID. This
                    // relies on the ten requester detail columns staying at the end of the select
                    // list.
                    for (int i = 0; i < dr.FieldCount - 10; i++)
                    {
                        row["RegionID"] = sRegionCode;
                        if (dr.GetName(i) == "FirstName")
                        {
                            // The FirstName position in tblSales receives the combined requester
                            // name, not the bare first name.
                            row[i] = sRequester;
                        }
                        else
                        {
                            row[i] = dr.GetValue(i);
                        }
                    }
                    ds.tblSales.AddtblSalesRow(row);

                    // A requester row is added only when the order has a requester with a first
                    // name. Its eleven columns are filled by position from the named reader
                    // fields.
                    if (!string.IsNullOrEmpty(dr["FirstName"].ToString()))
                    {
                        DataSetSalesOrder.tblRequesterRow tblRequesterrow = ds.tblRequester.NewtblRequesterRow();
                        tblRequesterrow[0] = dr["FirstName"].ToString();
                        tblRequesterrow[1] = dr["MiddleInitial"].ToString();
                        tblRequesterrow[2] = dr["LastName"].ToString();
                        tblRequesterrow[3] = dr["Comments"].ToString();
                        tblRequesterrow[4] = dr["Phone"].ToString();
                        tblRequesterrow[5] = dr["IntExtension"].ToString();
                        tblRequesterrow[6] = dr["RequesterFax"].ToString();
                        tblRequesterrow[7] = dr["RequesterOtherPhone"].ToString();
                        tblRequesterrow[8] = dr["strRequesterPager"].ToString();
                        tblRequesterrow[9] = dr["strRequesterEmail"].ToString();
                        tblRequesterrow[10] = dr["strRequesterTitle"].ToString();
                        ds.tblRequester.AddtblRequesterRow(tblRequesterrow);
                    }
                }
                // cmd2 is reused for every query, so each reader is closed before the next one is
                // opened on the same connection.
                dr.Close();

                if (sSOType == "SOSI" || sSOType == "SOP")
                {
                    // This branch skips the inventory and model joins. It returns 9 columns, with
                    // a null bin location and ysnSerialized at position 8.
                    sSQL = "SELECT tblSalesOrderLineItem.strSalesOrderNumber, tblSalesOrderLineItem.strItemNumber, tblSalesOrderLineItem.strDescription, tblSalesOrderLineItem.dblTotalQuantityOrdered, tblSalesOrderLineItem.strUnit, tblSalesOrderLineItem.dblPriceConverted, null as strBinLocation, tblSalesOrderLineItem.ysnRental,tblSalesOrderLineItem.ysnSerialized ";
                    sSQL += string.Format("FROM tblSalesOrderLineItem WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}')) ORDER BY tblSalesOrderLineItem.intSortOrder, tblSalesOrderLineItem.lngLineNumber;", sqlText(sSONumber));
                }
                else
                {
                    // The inner joins to tblInventory and tblMCMN, together with the WarehouseID
                    // filter, return only lines whose item has an inventory record, a model record
                    // and a MAIN stock-profile row. This branch returns 11 columns, with
                    // ysnSerialized at position 10.
                    sSQL = "SELECT tblSalesOrderLineItem.strSalesOrderNumber, tblSalesOrderLineItem.strItemNumber, tblSalesOrderLineItem.strDescription, tblSalesOrderLineItem.dblTotalQuantityOrdered, tblSalesOrderLineItem.strUnit, tblSalesOrderLineItem.dblPriceConverted, tblInventoryStockProf.strBinLocation, tblSalesOrderLineItem.ysnRental, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblSalesOrderLineItem.ysnSerialized ";
                    sSQL += "FROM (tblInventoryStockProf RIGHT JOIN tblSalesOrderLineItem ON tblInventoryStockProf.ItemNumber = tblSalesOrderLineItem.strItemNumber) INNER JOIN (tblMCMN INNER JOIN tblInventory ON tblMCMN.lngMCMNID = tblInventory.lngMCMNID) ON tblSalesOrderLineItem.strItemNumber = tblInventory.ItemNumber ";
                    sSQL += string.Format("WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}') AND ((tblInventoryStockProf.WarehouseID)='MAIN')) ORDER BY tblSalesOrderLineItem.intSortOrder, tblSalesOrderLineItem.lngLineNumber;", sqlText(sSONumber));
                }
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    // One rental line is enough to retitle the whole document as "Rental Order".
                    if (System.Convert.ToBoolean(dr["ysnRental"]))
                    {
                        sReportType = "Rental Order";
                    }

                    // Applies only when the report's function name contains SPLITSER and the line
                    // is serialized with a quantity above 1. Such a line is expanded into one
                    // output row per unit so each unit can print on its own line.
                    if (sFunctionName.Contains("SPLITSER") && System.Convert.ToBoolean(dr["ysnSerialized"]) && System.Convert.ToDouble(dr["dblTotalQuantityOrdered"]) > 1)
                    {
                        double l = System.Convert.ToDouble(dr["dblTotalQuantityOrdered"]);
                        // The loop runs while i is below the quantity. A quantity of 3 gives 3
                        // rows, and a fractional 2.5 also gives 3 rows (i = 0, 1, 2).
                        for (int i = 0; i < l; i++)
                        {
                            DataSetSalesOrder.tblSalesLinesRow row1 = ds.tblSalesLines.NewtblSalesLinesRow();
                            for (int j = 0; j < dr.FieldCount; j++)
                            {
                                // The ysnSerialized position is not copied, so that column of the
                                // new row keeps its default value.
                                if (dr.GetName(j) == "ysnSerialized")
                                {
                                    //skip this
                                }
                                else if (dr.GetName(j) == "dblTotalQuantityOrdered")
                                {
                                    // Each split row carries quantity 1, so the split rows add
                                    // back up to the original quantity.
                                    row1[j] = 1;
                                }
                                else
                                {
                                    row1[j] = dr.GetValue(j);
                                }
                            }
                            // Every line row gets the order's currency symbol and bill-to ID,
                            // which the line query itself does not return.
                            row1["CurrencySymbol"] = sCurrencySymbol;
                            row1["BillToID"] = sBillTo;
                            ds.tblSalesLines.AddtblSalesLinesRow(row1);
                        }
                    }
                    else
                    {
                        // Unsplit lines are copied position by position, with the ysnSerialized
                        // column left at its default just as in the split branch.
                        DataSetSalesOrder.tblSalesLinesRow row1 = ds.tblSalesLines.NewtblSalesLinesRow();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            if (dr.GetName(i) == "ysnSerialized")
                            {
                                //skip this
                            }
                            else
                            {
                                row1[i] = dr.GetValue(i);
                            }
                        }
                        row1["CurrencySymbol"] = sCurrencySymbol;
                        row1["BillToID"] = sBillTo;
                        ds.tblSalesLines.AddtblSalesLinesRow(row1);
                    }
                }
                dr.Close();
        
                // With _KITDETAILS in the function name, each kit is printed as its component
                // items; otherwise a single summary line is printed per kit.
                if (sFunctionName.Contains("_KITDETAILS"))
                {
                    // The component quantity is multiplied by the kit quantity; a kit ordered
                    // twice with a component quantity of 3 prints 6. The Null bin and constant 0
                    // rental columns keep the positions in line with the line-item rows.
                    sSQL = "SELECT tblSalesOrderKits.strSalesOrderNumber, tblSalesOrderKitsDetails.strItemNumber, tblSalesOrderKitsDetails.strDescription,                        (tblSalesOrderKits.dblTotalQuantityOrdered * tblSalesOrderKitsDetails.dblTotalQuantityOrdered) as Qty, tblSalesOrderKitsDetails.strUnit, tblSalesOrderKitsDetails.dblPrice, Null AS bin, 0 AS ysnRental FROM tblSalesOrderKits INNER JOIN  tblSalesOrderKitsDetails ON tblSalesOrderKits.lngLineID = tblSalesOrderKitsDetails.lngLineID ";
                }
                else
                {
                    // Summary form: one row per kit with its own code, description, quantity, unit
                    // and price.
                    sSQL = "SELECT tblSalesOrderKits.strSalesOrderNumber, tblSalesOrderKits.strKit, tblSalesOrderKits.strKitDesc, tblSalesOrderKits.dblTotalQuantityOrdered, tblSalesOrderKits.strUnit, tblSalesOrderKits.dblPrice, Null AS bin, 0 AS ysnRental FROM tblSalesOrderKits ";
                }
                // Both kit queries share this filter and are ordered by kit line ID, so kit rows
                // follow the line items in tblSalesLines in kit order.
                sSQL += string.Format("WHERE (((tblSalesOrderKits.strSalesOrderNumber)='{0}')) ORDER BY tblSalesOrderKits.lngLineID;", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    // Kit rows are appended to the same tblSalesLines table as ordinary line
                    // items, with the same currency and bill-to stamping.
                    DataSetSalesOrder.tblSalesLinesRow row1 = ds.tblSalesLines.NewtblSalesLinesRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    row1["BillToID"] = sBillTo;
                    ds.tblSalesLines.AddtblSalesLinesRow(row1);
                }
                dr.Close();

                // Discounts are found through the order's line items, because the discount table
                // is keyed by line number rather than by order number.
                sSQL = "SELECT tblSalesOrderLineItemDiscount.strDescription, tblSalesOrderLineItemDiscount.dblRate, tblSalesOrderLineItemDiscount.dblAmount ";
                sSQL += string.Format("FROM tblSalesOrderLineItem INNER JOIN tblSalesOrderLineItemDiscount ON tblSalesOrderLineItem.lngLineNumber = tblSalesOrderLineItemDiscount.lngLineNumber WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblDiscountRow row1 = ds.tblDiscount.NewtblDiscountRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    // Each discount row carries the order's exchange rate and currency symbol
                    // taken from the header.
                    row1["dblExchangeRate"] = dblExchRate;
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    ds.tblDiscount.AddtblDiscountRow(row1);
                }
                dr.Close();

                // Kit discounts reach the order through the kit details and kit header. These rows
                // get the exchange rate but no currency symbol.
                sSQL = "SELECT tblSalesOrderKitsDiscount.strDescription, tblSalesOrderKitsDiscount.dblRate, tblSalesOrderKitsDiscount.dblAmount ";
                sSQL += string.Format("FROM (tblSalesOrderKitsDiscount INNER JOIN tblSalesOrderKitsDetails ON tblSalesOrderKitsDiscount.lngLineNumber = tblSalesOrderKitsDetails.lngLineNumber) INNER JOIN tblSalesOrderKits ON tblSalesOrderKitsDetails.lngLineID = tblSalesOrderKits.lngLineID WHERE (((tblSalesOrderKits.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblDiscountRow row1 = ds.tblDiscount.NewtblDiscountRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["dblExchangeRate"] = dblExchRate;
                    ds.tblDiscount.AddtblDiscountRow(row1);
                }
                dr.Close();
            
                // Other charges carry a currency symbol but no exchange rate column value.
                sSQL = string.Format("SELECT tblSalesOrderOC.dblAmount, tblSalesOrderOC.strDescription, tblSalesOrderOC.dblPriceConverted FROM tblSalesOrderOC WHERE (((tblSalesOrderOC.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblOtherChargesRow row1 = ds.tblOtherCharges.NewtblOtherChargesRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    ds.tblOtherCharges.AddtblOtherChargesRow(row1);
                }
                dr.Close();
            
                // Order-level tax lines; the three queries that follow add line-item, kit and
                // other-charge tax lines to the same tblTax table.
                sSQL = string.Format("SELECT tblSalesOrderTaxDetail.strTaxName, tblSalesOrderTaxDetail.dblTaxRate, tblSalesOrderTaxDetail.dblTax FROM tblSalesOrderTaxDetail WHERE (((tblSalesOrderTaxDetail.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblTaxRow row1 = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["dblExchangeRate"] = dblExchRate;
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    ds.tblTax.AddtblTaxRow(row1);
                }
                dr.Close();
            
                // Line-item taxes are matched through line numbers of this order's line items.
                sSQL = "SELECT tblSalesOrderLineItemTaxDetail.strTaxName, tblSalesOrderLineItemTaxDetail.dblTaxRate, tblSalesOrderLineItemTaxDetail.dblTax ";
                sSQL += "FROM tblSalesOrderLineItem INNER JOIN tblSalesOrderLineItemTaxDetail ON tblSalesOrderLineItem.lngLineNumber = tblSalesOrderLineItemTaxDetail.lngLineNumber ";
                sSQL += string.Format("WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblTaxRow row1 = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["dblExchangeRate"] = dblExchRate;
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    ds.tblTax.AddtblTaxRow(row1);
                }
                dr.Close();
            
                // Kit taxes are matched through kit detail line numbers belonging to this order's
                // kits.
                sSQL = "SELECT tblSalesOrderKitsTaxDetail.strTaxName, tblSalesOrderKitsTaxDetail.dblTaxRate, tblSalesOrderKitsTaxDetail.dblTax ";
                sSQL += "FROM (tblSalesOrderKitsDetails INNER JOIN tblSalesOrderKits ON tblSalesOrderKitsDetails.lngLineID = tblSalesOrderKits.lngLineID) INNER JOIN tblSalesOrderKitsTaxDetail ON tblSalesOrderKitsDetails.lngLineNumber = tblSalesOrderKitsTaxDetail.lngLineNumber ";
                sSQL += string.Format("WHERE (((tblSalesOrderKits.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblTaxRow row1 = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["dblExchangeRate"] = dblExchRate;
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    ds.tblTax.AddtblTaxRow(row1);
                }
                dr.Close();
            
                // Other-charge taxes are matched through the charge IDs of this order's other
                // charges.
                sSQL = "SELECT tblSalesOrderOCTaxDetail.strTaxName, tblSalesOrderOCTaxDetail.dblTaxRate, tblSalesOrderOCTaxDetail.dblTax ";
                sSQL += "FROM tblSalesOrderOC INNER JOIN tblSalesOrderOCTaxDetail ON tblSalesOrderOC.lngOCID = tblSalesOrderOCTaxDetail.lngOCID ";
                sSQL += string.Format("WHERE (((tblSalesOrderOC.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblTaxRow row1 = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["dblExchangeRate"] = dblExchRate;
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    ds.tblTax.AddtblTaxRow(row1);
                }
                dr.Close();

                // Service-equipment details are added only when the header named equipment.
                if (lngSEID != 0)
                {
                    addSEDetails(ds, lngSEID, dbConn);
                }
                // These two helpers catch and log their own errors, so a failure in them leaves
                // their table empty without stopping the build.
                UserScreens_Standard(sSONumber, dbConn, ds);
                CRMCustomFields(sSONumber, dbConn, ds);

                // Columns of the miscellaneous row hold, in order: bill-to address, ship-to
                // address, company address, company name, logo path, report title and currency
                // symbol.
                DataSetSalesOrder.tblMiscellaneousRow rowMisc = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                // The bill-to block uses the order type with a "_B" suffix (for example "SOSI_B")
                // plus the department reference. The ship-to block uses the plain type.
                rowMisc[0] = AddressBlocks.getCustomerAddress(sBillTo, dbConn, string.Format("{0}_B", sSOType), "", sDeptRefCode);
                rowMisc[1] = AddressBlocks.getCustomerAddress(sShipTo, dbConn, sSOType, "");
                rowMisc[2] = AddressBlocks.getCompanyAddress(cmd2);
                rowMisc[3] = CompanyName;
                rowMisc[4] = AddressBlocks.getLogoFilePath(cmd2);
                rowMisc[5] = sReportType;
                rowMisc[6] = sCurrencySymbol;
                ds.tblMiscellaneous.AddtblMiscellaneousRow(rowMisc);

                if (ysnCreateFile)
                {
                    // Only single-order runs register email recipients and move the index file
                    // here. Batch runs leave this to doBatchProcess. A failing File.Move, for
                    // example when the destination already exists, sends control to the catch
                    // block and no XML is written.
                    if (!ysnIsBatch)
                    {
                        EmailRecipients.addRecipients(271, "SO", sSONumber, sBillTo, sShipTo, sSalesrep, true);
                        File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
                    }
                    if (ds == null)
                    {
                        return null;
                    }
                    else
                    {
                        // The file goes to the listening folder under the shared name. For
                        // example, "SalesOrder-SO1001" becomes SalesOrder-SO1001.xml, and
                        // FileMode.Create overwrites an existing file of that name.
                        FileStream FileStream = new FileStream(string.Format("{0}{1}.xml", (Program.sListeningFolder + "\\"), Program.sSharedFileName), FileMode.Create);
                        // The schema is written with the data so that the reader of the file gets
                        // the typed columns back.
                        ds.WriteXml(FileStream, XmlWriteMode.WriteSchema);
                        FileStream.Close();
                    }
                }
                dbConn.Close();
                return ds;
            }
            catch (Exception ex)
            {
                // The log line carries the exception message and the last SQL text that was set.
                Program.WriteError(string.Format("SOXML{0}\r\n SQL = {1}", ex.Message, sSQL));
                return null;
            }
        }

        /// <summary>
        /// Processes every entry in PrintFilter.index. For each one it looks up whether the report
        /// uses an XML dataset, builds the shared file name, runs doXML and copies the report
        /// layout. It then writes a BatchProcess.index listing the reports to print and moves that
        /// file to the listening folder. Any exception not caught by doXML aborts the remaining
        /// entries and is logged.
        /// </summary>
        public static void doBatchProcess()
        {
            string sOrderType = "";
            string sRepTempFileName = "";
            string sReportPath = "";
            string sReportAction = "";
            bool ysnUseXML = false;

            try
            {
                DataSetPrintFilter ds = new DataSetPrintFilter();
                // The finally block closes the file even when ReadXml fails, before the error
                // reaches the outer catch.
                FileStream FileStream = new FileStream(Program.sInstallDir + "\\PrintFilter.index", FileMode.Open);
                try
                {
                    ds.ReadXml(FileStream);
                }
                finally
                {
                    FileStream.Close();
                    FileStream.Dispose();
                }

                // Removes any leftover index from an earlier run before the new file is built line
                // by line; File.Delete does nothing when the file is absent.
                File.Delete(Program.sInstallDir + "BatchProcess.index");
                // The XML declaration and the opening root element written here are matched by the
                // closing tag after the loop.
                Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", "BatchProcess.index");
                Program.WriteToFile("<DataSetBatchIndex xmlns=\"http://tempuri.org/DataSetBatchIndex.xsd\">", "BatchProcess.index");
                for (int i = 0; i < ds.tblFilter.Count; i++)
                {
                    // P1 serves both as the sales-order number passed to doXML and as part of the
                    // shared file name. P2 is the report path, P3 the action and P5 the order type
                    // suffix.
                    sRepTempFileName = ds.tblFilter[i].P1.ToString();
                    sReportPath = ds.tblFilter[i].P2.ToString();
                    sReportAction = ds.tblFilter[i].P3.ToString();
                    sOrderType = ds.tblFilter[i].P5.ToString();
                    Console.WriteLine(string.Format("{0}", sRepTempFileName));
                    // Each entry's report decides on its own whether doXML builds a dataset or
                    // only runs doDB.
                    ysnUseXML = System.Convert.ToBoolean(db.getDataField2(string.Format("SELECT ysnXMLDataset FROM tblReport WHERE sReportPath = '{0}'", sqlText(sReportPath))));
                    // Takes the report path up to its first dot and appends the P1 value. For
                    // example, "SalesOrder.repx" with "SO1001" gives "SalesOrder-SO1001". A path
                    // without a dot makes Substring throw, which ends the batch in the outer
                    // catch.
                    Program.sSharedFileName = string.Format("{0}-{1}", sReportPath.Substring(0, sReportPath.IndexOf(".")), sRepTempFileName);
                    // doXML reads this to find the report's function name, so it must be set
                    // before the call.
                    Program.sReportName = sReportPath;
                    // doXML logs its own errors; an entry whose XML was not produced gets no index record
                    if (doXML(sRepTempFileName, "SO" + sOrderType, true, ysnUseXML, true, Program.sCompanyName) == null && ysnUseXML)
                        continue;

                    // For non-XML reports doXML always returns null, which is why the skip above
                    // also tests ysnUseXML. When the layout file cannot be copied, the entry is
                    // logged and left out of the index.
                    if (!Program.copyRepxFile(sReportPath))
                    {
                        Program.WriteError(string.Format("Program{0}\r\n ", "The .repx file (" + sReportPath + ") cannot be located or copied to local machine."));
                    }
                    else
                    {
                        // Each dtReports element lists the report ID, the .repx path in the
                        // listening folder built from the same shared name as the XML file, and
                        // the action.
                        Program.WriteToFile("<dtReports>", "BatchProcess.index");
                        Program.WriteToFile(string.Format("<sreportid>{0}</sreportid>", db.checkEmpty(sRepTempFileName)), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<sfilename>{0}</sfilename>", (Program.sListeningFolder + Program.sSharedFileName + ".repx")), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<saction>{0}</saction>", db.checkEmpty(sReportAction)), "BatchProcess.index");
                        // Filter columns P8 through P20 become parameters p01 through p13, each
                        // passed through checkEmpty and encodeText before being written.
                        Program.WriteToFile(string.Format("<p01>{0}</p01>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P8.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p02>{0}</p02>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P9.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p03>{0}</p03>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P10.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p04>{0}</p04>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P11.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p05>{0}</p05>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P12.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p06>{0}</p06>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P13.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p07>{0}</p07>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P14.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p08>{0}</p08>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P15.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p09>{0}</p09>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P16.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p10>{0}</p10>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P17.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p11>{0}</p11>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P18.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p12>{0}</p12>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P19.ToString()))), "BatchProcess.index");
                        Program.WriteToFile(string.Format("<p13>{0}</p13>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P20.ToString()))), "BatchProcess.index");
                        Program.WriteToFile("</dtReports>", "BatchProcess.index");
                    }
                }
                // The root is closed and the index moved only after every entry has been handled.
                // If an exception occurs, the partly written file stays in the install folder.
                Program.WriteToFile("</DataSetBatchIndex>", "BatchProcess.index");
                // File.Move throws if a BatchProcess.index is already in the listening folder, and
                // that exception is logged by the catch below.
                File.Move(Program.sInstallDir + "BatchProcess.index", Program.sListeningFolder + "\\BatchProcess.index");
                ds.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("doBatchProcess{0}\r\n", ex.Message));
            }
        }

        /// <summary>
        /// Handles reports without an XML dataset. In single-order mode it registers email
        /// recipients from the order's bill-to, ship-to and salesman and moves the index file to
        /// the listening folder. Batch mode does nothing here.
        /// </summary>
        public static void doDB(string sSONumber, bool ysnIsBatch)
        {
            string sBillTo = "";
            string sShipTo = "";
            string sSQL = "";
            string sSalesrep = "";

            if (!ysnIsBatch)
            {
                OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
                dbConn.Open();
                OleDbCommand cmd2 = new OleDbCommand();
                cmd2.Connection = dbConn;
                OleDbDataReader dr = null;
                sSQL = string.Format("SELECT tblSalesOrder.strBillTo, tblSalesOrder.strShipTo, tblSalesOrder.strSalesman FROM tblSalesOrder WHERE (((tblSalesOrder.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                // Reads at most the first row. HasRows then tells whether the order exists, and
                // without a row no recipients are added and the index file is not moved.
                dr.Read();
                if (dr.HasRows)
                {
                    sBillTo = dr["strBillTo"].ToString();
                    sShipTo = dr["strShipTo"].ToString();
                    sSalesrep = dr["strSalesman"].ToString();
                    // Same recipient call and index move as doXML performs for non-batch XML
                    // reports.
                    EmailRecipients.addRecipients(271, "SO", sSONumber, sBillTo, sShipTo, sSalesrep, true);
                    File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
                }
                // The reader, command and connection are released here, but only on the success
                // path.
                dr.Close();
                dr.Dispose();
                cmd2.Dispose();
                dbConn.Dispose();
            }
        }

        /// <summary>
        /// Entry point for callers that want the dataset in memory. It sets the global connection
        /// string, paths and database type, then runs doXML with no file output. Any error is
        /// logged and null is returned.
        /// </summary>
        public DataSetSalesOrder doDataSet(string sSONumber, string sInvoiceType, string ConnectionString, string CompanyName)
        {
            try
            {
                db.ConnectionString = ConnectionString;
                Program.getPaths();
                db.setDatabaseType(ConnectionString);

                DataSetSalesOrder ds = new DataSetSalesOrder();
                // The passed sInvoiceType is replaced by "SO" plus the order's stored type. For
                // example, a type of "SI" gives "SOSI".
                sInvoiceType = string.Format("SO{0}", db.getDataField2(string.Format("SELECT tblSalesOrder.strType FROM tblSalesOrder WHERE (((tblSalesOrder.strSalesOrderNumber)='{0}'))", sqlText(sSONumber))));
                // Called as not batch, XML dataset and no file, so no recipients are added, no
                // index is moved and no XML is written. The function-name lookup inside uses
                // whatever Program.sReportName currently holds.
                ds = doXML(sSONumber, sInvoiceType, false, true, false, CompanyName);
                return ds;
            }
            catch (Exception e)
            {
                // On failure the caller gets null, matching doXML's own failure result.
                Program.WriteError(string.Format("SOXML.doDataSet {0}", e.Message));
                return null;
            }
        }

        /// <summary>
        /// Builds the same tables as doXML, with these differences: no function-name options, no
        /// serial splitting, no kit details, no service equipment, no user-screen row and no
        /// BillToID. It also passes the requester to the address blocks. The dataset is returned
        /// even after an error, possibly partly filled.
        /// </summary>
        public DataSetSalesOrder doDataSetOLD(string sSONumber, string sInvoiceType, string ConnectionString, string CompanyName)
        {
            string sSQL = "";
            string sBillTo = "";
            string sShipTo = "";
            string sRequester = "";
            string sdeptRefCode = "";
            double dblExchRate = 0;
            string sCurrencySymbol = "";
            DataSetSalesOrder ds = new DataSetSalesOrder();
            db.ConnectionString = ConnectionString;
            Program.getPaths();
            
            try
            {
                OleDbConnection dbConn = new OleDbConnection(ConnectionString);
                dbConn.Open();
                OleDbCommand cmd2 = new OleDbCommand();
                cmd2.Connection = dbConn;
                // Derives the order type the same way doDataSet does, overwriting the parameter.
                sInvoiceType = string.Format("SO{0}", db.getDataField2(string.Format("SELECT tblSalesOrder.strType FROM tblSalesOrder WHERE (((tblSalesOrder.strSalesOrderNumber)='{0}'))", sqlText(sSONumber))));
                
                // This list has no lngSEID, so it has 35 columns. FieldCount - 10 then copies
                // indices 0 to 24, ending at sSymbol, and leaves the ten requester detail columns
                // out.
                sSQL = "SELECT tblSalesOrder.strSalesOrderNumber, tblSalesOrder.dtmDate, tblSalesOrder.strCustomerPO, tblPaymentTerms.PaymentTerm, tblSalesOrder.strSalesman, tblSalesOrder.strOrderSource, tblSalesOrder.strShippedVia, tblSalesOrder.memComments, tblSalesOrder.dblSubTotal, tblSalesOrder.dblDiscount, tblSalesOrder.dblOC, tblSalesOrder.dblTax, tblSalesOrder.lngID, tblRequester.FirstName , tblProviders.ProviderName, tblServiceRequestType.strServiceCode, tblSalesOrder.dtmETADate, tblPaymentScheduleTypes.strPaymentSchedule, tblSalesOrder.strBillTo, tblSalesOrder.strShipTo, tblSalesOrder.memTerms, tblSalesOrder.sDeptReference, '', tblSalesOrder.dblExchangeRate, tblCurrency.sSymbol, tblRequester.MiddleInitial, tblRequester.LastName, tblRequester.Comments, tblRequester.Phone, tblRequester.intExtension, tblRequester.RequesterFax, tblRequester.RequesterOtherPhone, tblRequester.strRequesterPager, tblRequester.strRequesterEmail, tblRequester.strRequesterTitle ";
                sSQL += "FROM tblRequester RIGHT OUTER JOIN tblServiceRequestType RIGHT OUTER JOIN tblPaymentTerms RIGHT OUTER JOIN                         tblPaymentScheduleTypes RIGHT OUTER JOIN tblSalesOrder INNER JOIN tblCurrency ON tblSalesOrder.lngCurrencyID = tblCurrency.lngCurrencyID ON tblPaymentScheduleTypes.lngPaymentScheduleID = tblSalesOrder.lngPaymentScheduleID ON tblPaymentTerms.PaymentTerm = tblSalesOrder.strPaymentTerms ON tblServiceRequestType.lngServiceRequestTypeID = tblSalesOrder.lngServiceRequestTypeID ON tblRequester.RequesterID = tblSalesOrder.lngRequesterID LEFT OUTER JOIN                         tblProviders ON tblSalesOrder.strProviderID = tblProviders.ProviderID ";
                sSQL += string.Format("WHERE (((tblSalesOrder.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                OleDbDataReader dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    if (string.IsNullOrEmpty(dr["MiddleInitial"].ToString()))
                    {
                        sRequester = string.Format("{0} {1}", db.checkEmpty(dr["FirstName"].ToString()), db.checkEmpty(dr["LastName"].ToString()));
                    }
                    else
                    {
                        sRequester = string.Format("{0} {1} {2}", db.checkEmpty(dr["FirstName"].ToString()), db.checkEmpty(dr["LastName"].ToString()), db.checkEmpty(dr["MiddleInitial"].ToString()));
                    }

                    DataSetSalesOrder.tblSalesRow row = ds.tblSales.NewtblSalesRow();
                    sBillTo = dr["strBillTo"].ToString();
                    sShipTo = dr["strShipTo"].ToString();
                    sdeptRefCode = dr["sDeptReference"].ToString();
                    dblExchRate = System.Convert.ToDouble(dr["dblExchangeRate"]);
                    string sRegionCode = db.getDataField2(string.Format("SELECT strRegionID FROM tblCustomers WHERE CustomerID='{0}'", sqlText(sBillTo)));
                    sCurrencySymbol = dr["sSymbol"].ToString();

                    // Same positional copy as in doXML, with the combined requester name placed at
                    // the FirstName position.
                    for (int i = 0; i < dr.FieldCount - 10; i++)
                    {
                        row["RegionID"] = sRegionCode;
                        if (dr.GetName(i) == "FirstName")
                        {
                            row[i] = sRequester;
                        }
                        else
                        {
                            row[i] = dr.GetValue(i);
                        }
                    }
                    ds.tblSales.AddtblSalesRow(row);

                    if (!string.IsNullOrEmpty(dr["FirstName"].ToString()))
                    {
                        DataSetSalesOrder.tblRequesterRow tblRequesterrow = ds.tblRequester.NewtblRequesterRow();
                        tblRequesterrow[0] = dr["FirstName"].ToString();
                        tblRequesterrow[1] = dr["MiddleInitial"].ToString();
                        tblRequesterrow[2] = dr["LastName"].ToString();
                        tblRequesterrow[3] = dr["Comments"].ToString();
                        tblRequesterrow[4] = dr["Phone"].ToString();
                        tblRequesterrow[5] = dr["IntExtension"].ToString();
                        tblRequesterrow[6] = dr["RequesterFax"].ToString();
                        tblRequesterrow[7] = dr["RequesterOtherPhone"].ToString();
                        tblRequesterrow[8] = dr["strRequesterPager"].ToString();
                        tblRequesterrow[9] = dr["strRequesterEmail"].ToString();
                        tblRequesterrow[10] = dr["strRequesterTitle"].ToString();
                        ds.tblRequester.AddtblRequesterRow(tblRequesterrow);
                    }
                }
                dr.Close();

                //line items
                if (sInvoiceType == "SOSI" || sInvoiceType == "SOP")
                {
                    // For these types only 7 columns are returned, so the remaining tblSalesLines
                    // positions keep their defaults.
                    sSQL = "SELECT tblSalesOrderLineItem.strSalesOrderNumber, tblSalesOrderLineItem.strItemNumber, tblSalesOrderLineItem.strDescription, tblSalesOrderLineItem.dblTotalQuantityOrdered, tblSalesOrderLineItem.strUnit, tblSalesOrderLineItem.dblPriceConverted, null as strBinLocation ";
                    sSQL += string.Format("FROM tblSalesOrderLineItem WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}'));", sqlText(sSONumber));
                }
                else
                {
                    // Rental is hard-coded to 0 here, so this method never marks lines as rental.
                    sSQL = "SELECT tblSalesOrderLineItem.strSalesOrderNumber, tblSalesOrderLineItem.strItemNumber, tblSalesOrderLineItem.strDescription, tblSalesOrderLineItem.dblTotalQuantityOrdered, tblSalesOrderLineItem.strUnit, tblSalesOrderLineItem.dblPriceConverted, tblInventoryStockProf.strBinLocation, 0 AS ysnRental, tblMCMN.strModelClass, tblMCMN.strModelNumber ";
                    sSQL += "FROM (tblInventoryStockProf RIGHT JOIN tblSalesOrderLineItem ON tblInventoryStockProf.ItemNumber = tblSalesOrderLineItem.strItemNumber) INNER JOIN (tblMCMN INNER JOIN tblInventory ON tblMCMN.lngMCMNID = tblInventory.lngMCMNID) ON tblSalesOrderLineItem.strItemNumber = tblInventory.ItemNumber ";
                    sSQL += string.Format("WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}') AND ((tblInventoryStockProf.WarehouseID)='MAIN'));", sqlText(sSONumber));
                }
                dr = db.getDataReader(cmd2, sSQL);
                // Lines are copied without serial splitting or BillToID, only with the currency
                // symbol.
                while (dr.Read())
                {
                    DataSetSalesOrder.tblSalesLinesRow row1 = ds.tblSalesLines.NewtblSalesLinesRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    ds.tblSalesLines.AddtblSalesLinesRow(row1);
                }
                dr.Close();

                //Kits
                sSQL = "SELECT tblSalesOrderKits.strSalesOrderNumber, tblSalesOrderKits.strKit, tblSalesOrderKits.strKitDesc, tblSalesOrderKits.dblTotalQuantityOrdered, tblSalesOrderKits.strUnit, tblSalesOrderKits.dblPrice, Null AS bin, 0 AS ysnRental ";
                // Kits always appear as summary rows here, ordered by kit line ID after the line
                // items.
                sSQL += string.Format("FROM tblSalesOrderKits WHERE (((tblSalesOrderKits.strSalesOrderNumber)='{0}')) ORDER BY tblSalesOrderKits.lngLineID;", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblSalesLinesRow row1 = ds.tblSalesLines.NewtblSalesLinesRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    ds.tblSalesLines.AddtblSalesLinesRow(row1);
                }
                dr.Close();

                //Discounts
                sSQL = "SELECT tblSalesOrderLineItemDiscount.strDescription, tblSalesOrderLineItemDiscount.dblRate, tblSalesOrderLineItemDiscount.dblAmount ";
                sSQL += string.Format("FROM tblSalesOrderLineItem INNER JOIN tblSalesOrderLineItemDiscount ON tblSalesOrderLineItem.lngLineNumber = tblSalesOrderLineItemDiscount.lngLineNumber WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblDiscountRow row1 = ds.tblDiscount.NewtblDiscountRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    // Unlike doXML, kit discounts here also get the currency symbol.
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    row1["dblExchangeRate"] = dblExchRate;
                    ds.tblDiscount.AddtblDiscountRow(row1);
                }
                dr.Close();

                sSQL = "SELECT tblSalesOrderKitsDiscount.strDescription, tblSalesOrderKitsDiscount.dblRate, tblSalesOrderKitsDiscount.dblAmount ";
                sSQL += string.Format("FROM (tblSalesOrderKitsDiscount INNER JOIN tblSalesOrderKitsDetails ON tblSalesOrderKitsDiscount.lngLineNumber = tblSalesOrderKitsDetails.lngLineNumber) INNER JOIN tblSalesOrderKits ON tblSalesOrderKitsDetails.lngLineID = tblSalesOrderKits.lngLineID WHERE (((tblSalesOrderKits.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblDiscountRow row1 = ds.tblDiscount.NewtblDiscountRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    row1["dblExchangeRate"] = dblExchRate;
                    ds.tblDiscount.AddtblDiscountRow(row1);
                }
                dr.Close();

                //Other Charges
                sSQL = string.Format("SELECT tblSalesOrderOC.dblAmount, tblSalesOrderOC.strDescription, tblSalesOrderOC.dblPriceConverted FROM tblSalesOrderOC WHERE (((tblSalesOrderOC.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblOtherChargesRow row1 = ds.tblOtherCharges.NewtblOtherChargesRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    ds.tblOtherCharges.AddtblOtherChargesRow(row1);
                }
                dr.Close();

                //Taxes
                sSQL = string.Format("SELECT tblSalesOrderTaxDetail.strTaxName, tblSalesOrderTaxDetail.dblTaxRate, tblSalesOrderTaxDetail.dblTax FROM tblSalesOrderTaxDetail WHERE (((tblSalesOrderTaxDetail.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblTaxRow row1 = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    row1["dblExchangeRate"] = dblExchRate;
                    ds.tblTax.AddtblTaxRow(row1);
                }
                dr.Close();

                sSQL = "SELECT tblSalesOrderLineItemTaxDetail.strTaxName, tblSalesOrderLineItemTaxDetail.dblTaxRate, tblSalesOrderLineItemTaxDetail.dblTax ";
                sSQL += "FROM tblSalesOrderLineItem INNER JOIN tblSalesOrderLineItemTaxDetail ON tblSalesOrderLineItem.lngLineNumber = tblSalesOrderLineItemTaxDetail.lngLineNumber ";
                sSQL += string.Format("WHERE (((tblSalesOrderLineItem.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblTaxRow row1 = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    row1["dblExchangeRate"] = dblExchRate;
                    ds.tblTax.AddtblTaxRow(row1);
                }
                dr.Close();

                sSQL = "SELECT tblSalesOrderKitsTaxDetail.strTaxName, tblSalesOrderKitsTaxDetail.dblTaxRate, tblSalesOrderKitsTaxDetail.dblTax ";
                sSQL += "FROM (tblSalesOrderKitsDetails INNER JOIN tblSalesOrderKits ON tblSalesOrderKitsDetails.lngLineID = tblSalesOrderKits.lngLineID) INNER JOIN tblSalesOrderKitsTaxDetail ON tblSalesOrderKitsDetails.lngLineNumber = tblSalesOrderKitsTaxDetail.lngLineNumber ";
                sSQL += string.Format("WHERE (((tblSalesOrderKits.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblTaxRow row1 = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    row1["dblExchangeRate"] = dblExchRate;
                    ds.tblTax.AddtblTaxRow(row1);
                }
                dr.Close();

                sSQL = "SELECT tblSalesOrderOCTaxDetail.strTaxName, tblSalesOrderOCTaxDetail.dblTaxRate, tblSalesOrderOCTaxDetail.dblTax ";
                sSQL += "FROM tblSalesOrderOC INNER JOIN tblSalesOrderOCTaxDetail ON tblSalesOrderOC.lngOCID = tblSalesOrderOCTaxDetail.lngOCID ";
                sSQL += string.Format("WHERE (((tblSalesOrderOC.strSalesOrderNumber)='{0}'))", sqlText(sSONumber));
                dr = db.getDataReader(cmd2, sSQL);
                while (dr.Read())
                {
                    DataSetSalesOrder.tblTaxRow row1 = ds.tblTax.NewtblTaxRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        row1[i] = dr.GetValue(i);
                    }
                    row1["CurrencySymbol"] = sCurrencySymbol;
                    row1["dblExchangeRate"] = dblExchRate;
                    ds.tblTax.AddtblTaxRow(row1);
                }
                dr.Close();

                // Only the custom-field row is added; user-screen and service-equipment rows are
                // not built by this method.
                CRMCustomFields(sSONumber, dbConn, ds);

                DataSetSalesOrder.tblMiscellaneousRow rowMisc = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                // Both address blocks use the same order type and the requester name; there is no
                // "_B" variant and no department reference.
                rowMisc[0] = AddressBlocks.getCustomerAddress(sBillTo, dbConn, sInvoiceType, sRequester);
                rowMisc[1] = AddressBlocks.getCustomerAddress(sShipTo, dbConn, sInvoiceType, sRequester);
                rowMisc[2] = AddressBlocks.getCompanyAddress(cmd2);
                rowMisc[3] = CompanyName;
                rowMisc[4] = AddressBlocks.getLogoFilePath(cmd2);
                // The miscellaneous row gets only its first five columns here, so the report title
                // and currency symbol columns stay empty.
                ds.tblMiscellaneous.AddtblMiscellaneousRow(rowMisc);

                dbConn.Close();
            }
            catch (Exception e)
            {
                // The message carries the last SQL text, and the method still returns the partly
                // filled dataset below.
                Program.WriteError(string.Format("CRM_Reports.doDataSet{0}\r\n SQL = {1}", e.Message, sSQL));
            }
            return ds;
        }

        /// <summary>
        /// Looks up the name of the user table configured for category SO, description Main. If one
        /// exists, the Field1 to Field5 values of the record whose strPrimaryKey equals the order
        /// number are copied into tblUserTables. Errors are logged and not rethrown.
        /// </summary>
        static private void UserScreens_Standard(string sSOID, OleDbConnection dbConn, DataSetSalesOrder ds)
        {
            try
            {
                string sSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = dbConn;
                OleDbDataReader dr;
                string strSQL = "";
                // The table name read here is inserted into the next query as it is, not as a
                // quoted value.
                sSQL = db.getDataField(cmd, "SELECT strTableName FROM tblUserTables WHERE strCategory='SO' AND strDescription ='Main'");
                // With no configured table the method adds nothing.
                if (!string.IsNullOrEmpty(sSQL))
                {
                    strSQL = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'", sSQL, sqlText(sSOID));
                    dr = db.getDataReader(cmd, strSQL);
                    // Only the first matching record is used.
                    if (dr.Read())
                    {
                        DataSetSalesOrder.tblUserTablesRow row = ds.tblUserTables.NewtblUserTablesRow();
                        row["Field1"] = dr["Field1"].ToString();
                        row["Field2"] = dr["Field2"].ToString();
                        row["Field3"] = dr["Field3"].ToString();
                        row["Field4"] = dr["Field4"].ToString();
                        row["Field5"] = dr["Field5"].ToString();
                        ds.tblUserTables.AddtblUserTablesRow(row);
                    }
                    dr.Close();
                }
            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("UserScreens_Standard{0}", e.Message));
            }
        }

        /// <summary>
        /// Copies sFieldValue1 to sFieldValue10 of the first tblUserFields record with system area
        /// 5 that is linked to the order into tblCRMFields Field1 to Field10. Errors are logged and
        /// the dataset is left without that row.
        /// </summary>
        static private void CRMCustomFields(string sSOID, OleDbConnection dbConn, DataSetSalesOrder ds)
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = dbConn;
                OleDbDataReader dr;
                string sSQL = "";
                // The order number is matched as a quoted string in sRecordLinkID.
                sSQL = string.Format("SELECT * FROM tblUserFields WHERE intSystemAreaID=5 AND sRecordLinkID = '{0}'", sqlText(sSOID));
                dr = db.getDataReader(cmd, sSQL);
                if (dr.Read())
                {
                    DataSetSalesOrder.tblCRMFieldsRow row = ds.tblCRMFields.NewtblCRMFieldsRow();
                    row["Field1"] = dr["sFieldValue1"].ToString();
                    row["Field2"] = dr["sFieldValue2"].ToString();
                    row["Field3"] = dr["sFieldValue3"].ToString();
                    row["Field4"] = dr["sFieldValue4"].ToString();
                    row["Field5"] = dr["sFieldValue5"].ToString();
                    row["Field6"] = dr["sFieldValue6"].ToString();
                    row["Field7"] = dr["sFieldValue7"].ToString();
                    row["Field8"] = dr["sFieldValue8"].ToString();
                    row["Field9"] = dr["sFieldValue9"].ToString();
                    row["Field10"] = dr["sFieldValue10"].ToString();
                    ds.tblCRMFields.AddtblCRMFieldsRow(row);
                }
                dr.Close();
            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("CRMCustomFields {0}", e.Message));
            }
        }

        /// <summary>
        /// Adds one tblServiceEquipment row for the given equipment ID, with the model class and
        /// model number appended. It queries only when the dataset does not already hold a row for
        /// that ID.
        /// </summary>
        static private void addSEDetails(DataSetSalesOrder ds, long lngSEID, OleDbConnection dbConn)
        {
            string sSQL = "";
            OleDbCommand cmd2 = new OleDbCommand();
            cmd2.Connection = dbConn;
            OleDbDataReader dr = null;
            try
            {
                //add svc a/c data to dataset
                db.getSE_FieldList();
                // Checks the dataset first, so repeated calls with the same ID add the equipment
                // row at most once.
                DataRow[] drServiceEquipment = ds.tblServiceEquipment.Select(string.Format("lngSEID={0}", lngSEID));
                if (drServiceEquipment.Length == 0)
                {
                    // db.tblSE_FieldList, prepared by the db.getSE_FieldList call above, supplies
                    // the equipment columns. The two model columns follow, and the loop below
                    // copies everything by position.
                    sSQL = string.Format("SELECT {0}, tblMCMN.strModelClass, tblMCMN.strModelNumber ", db.tblSE_FieldList);
                    sSQL += "FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                    // The ID is a number, so it is placed in the SQL without quotes.
                    sSQL += string.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", lngSEID);
                    dr = db.getDataReader(cmd2, sSQL);
                    // Reads once; when no equipment record matches, nothing is added.
                    dr.Read();
                    if (dr.HasRows)
                    {
                        DataSetSalesOrder.tblServiceEquipmentRow row = ds.tblServiceEquipment.NewtblServiceEquipmentRow();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            row[i] = dr.GetValue(i);
                        }
                        ds.tblServiceEquipment.AddtblServiceEquipmentRow(row);
                    }
                    dr.Close();
                }
            }
            catch (ConstraintException)
            {
                // Only a ConstraintException from adding the row is handled here, by closing the
                // reader. Any other exception passes to doXML's catch.
                dr.Close();
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; "O'Neil"
        /// becomes "O''Neil". A null input returns null, which string.Format then inserts as empty
        /// text.
        /// </summary>
        static private string sqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
