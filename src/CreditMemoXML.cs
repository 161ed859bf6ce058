/*
 * Builds a typed credit memo dataset for one credit number and writes it, with its schema, as an
 * XML file into the listening folder. All queries run on one open connection in a fixed order:
 * header, regular lines, other charges, discounts, both customers, requester, tax detail, and then
 * a miscellaneous row of address blocks and company settings. Later tables reuse values held in
 * locals from the header, such as exchange rate, currency symbol, customer IDs and requester, so
 * the header query must run first. An exception is logged together with the last SQL text and is
 * not rethrown.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace ZenriLia
{
    class CreditMemoXML
    {
         
        /// <summary>
        /// The method does nothing unless ysnXMLDataset is true. sInvoiceType gets the suffix _B or
        /// _S to choose the bill-to and ship-to address layouts. When ysnIsBatch is true, the email
        /// recipient and index file step is skipped.
        /// </summary>
        public static void doXML(string sCreditNumber, string sInvoiceType, bool ysnIsBatch, bool ysnXMLDataset)
        {
            string sql = "";
            string sBillToID = "";
            string sRequester = "";
            string sShipToID = "";
            int lngRequesterID = 0;
            string functionName = "";
            double dblExchangeRate = 0;
            string vsTitle = "Credit Memo";
            string sCurrencySymbol = "";
            string sSalesman = "";

            // Return if there's no XMLDataset to be built
            if (!ysnXMLDataset)
                return;

            // The credit number is spliced into the string literal of every query, so its single
            // quotes are doubled. For example, AB'1 becomes AB''1. A null number is treated as an
            // empty string.
            string sCreditNumberSql = (sCreditNumber ?? "").Replace("'", "''");

            try
            {
                // Every query below reads through cmdTemp on this one connection. The connection
                // is closed after the XML file has been written.
                OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
                dbConn.Open();
                OleDbCommand cmdTemp = new OleDbCommand();
                cmdTemp.Connection = dbConn;
                OleDbCommand cmdTemp2 = new OleDbCommand();
                cmdTemp2.Connection = dbConn;
                DataSetCreditMemo ds = new DataSetCreditMemo();
                // The report's function name is looked up in tblReport by Program.sReportName,
                // with quotes doubled and null treated as empty, and is then upper-cased.
                functionName = db.getDataField(cmdTemp, string.Format("SELECT FunctionName FROM tblReport WHERE tblReport.sReportPath='{0}'", (Program.sReportName ?? "").Replace("'", "''"))).ToUpper();
                // This call fills db.tblCreditMemo_FieldList, which is spliced into the header
                // query next. It must therefore run before that SQL is built.
                db.getCreditMemo_FieldList();
                // tblCustomers is joined twice. The alias tblCustomers_1 is the bill-to customer,
                // matched on lBillToID, and the unaliased table is the ship-to customer, matched
                // on lShipToID.
                sql = string.Format("SELECT {0} FROM tblCreditMemo INNER JOIN tblCustomers AS tblCustomers_1 ON tblCreditMemo.lBillToID = tblCustomers_1.lngCustomerID ", db.tblCreditMemo_FieldList);
                sql += "INNER JOIN tblCustomers ON tblCreditMemo.lShipToID = tblCustomers.lngCustomerID LEFT OUTER JOIN ";
                sql += "tblRefundTerms ON tblCreditMemo.lngRefundTermID = tblRefundTerms.lngRefundTermID LEFT OUTER JOIN ";
                sql += "tblWarehouses ON tblCreditMemo.lngWarehouseID = tblWarehouses.lngWarehouseId LEFT OUTER JOIN ";
                sql += "Salesman ON tblCreditMemo.lngSalesmanKeyID = Salesman.SalesmanKeyID LEFT OUTER JOIN ";
                sql += "tblCurrency ON tblCreditMemo.lngCurrencyID = tblCurrency.lngCurrencyID LEFT OUTER JOIN ";
                sql += "tblRequester ON tblCreditMemo.lngRequesterID = tblRequester.RequesterID ";
                sql += string.Format("WHERE (((tblCreditMemo.strCreditNumber)='{0}'))", sCreditNumberSql);
                
                // Each header row is copied into tblCreditMemo by ordinal, so the order of the
                // field list must match the column order of the typed table. The locals set inside
                // the loop keep the values from the last row read.
                OleDbDataReader dataReader = db.getDataReader(cmdTemp, sql);
                while (dataReader.Read())
                {
                    sBillToID = dataReader["sBillToID"].ToString();
                    sShipToID = dataReader["sShipToID"].ToString();
                    dblExchangeRate = Convert.ToDouble(dataReader["dblExchangeRate"]);
                    sCurrencySymbol = dataReader["sSymbol"].ToString();
                    // A salesman missing from the LEFT JOIN gives an empty string. This name is
                    // passed to the email recipient step later.
                    sSalesman = string.IsNullOrEmpty(dataReader["Salesman"].ToString()) ? "" : dataReader["Salesman"].ToString();
                    sRequester = dataReader["Requester"].ToString();
                    // The requester ID is read only when a requester name came back. An unmatched
                    // requester leaves the ID at 0, and the requester query below is then skipped.
                    lngRequesterID = !string.IsNullOrEmpty(sRequester) ? Convert.ToInt32(dataReader["lngRequesterID"]) : 0;
                    DataSetCreditMemo.tblCreditMemoRow row = ds.tblCreditMemo.NewtblCreditMemoRow();
                    // The row is filled column by column with the reader's values. DBNull values
                    // are stored as they are.
                    for (int iElement = 0; iElement < dataReader.FieldCount; iElement++)
                    {
                        row[iElement] = dataReader.GetValue(iElement);
                    }
                    ds.tblCreditMemo.AddtblCreditMemoRow(row);

                }
                dataReader.Close();

                //  Line Items
                sql = "SELECT lngLineNumber, strCreditNumber, strItemNumber, dblQtyReturned, dblQtyInvoice, strUnit, strSerialNumber, strDescription, dblDiscount, dblPrice, dblPriceConverted, dblTax, ysnSerialized, dblDiscountConverted, dblTaxConverted FROM tblCreditMemoLineItem ";
                // ysnOC = 0 selects the ordinary line items, ordered by line number. Lines with
                // ysnOC set are other charges and are read in the next query. Each row is stamped
                // with the header's currency symbol.
                sql += string.Format("WHERE (tblCreditMemoLineItem.strCreditNumber='{0}' AND ysnOC = 0) ORDER BY tblCreditMemoLineItem.lngLineNumber", sCreditNumberSql);
                
                dataReader = db.getDataReader(cmdTemp, sql);
                while (dataReader.Read())
                {
                    DataSetCreditMemo.tblCreditMemoLineItemRow row = ds.tblCreditMemoLineItem.NewtblCreditMemoLineItemRow();
                    for (int iElement = 0; iElement < dataReader.FieldCount; iElement++)
                    {
                        row[iElement] = dataReader.GetValue(iElement);
                    }
                    row["strCurrencySymbol"] = sCurrencySymbol;
                    ds.tblCreditMemoLineItem.AddtblCreditMemoLineItemRow(row);
                }
                dataReader.Close();

                // Other Charges
                sql = "SELECT dblPrice, strDescription, dblPriceConverted FROM tblCreditMemoLineItem ";
                // Other-charge lines are copied by position, so the three selected columns must
                // line up with the first three columns of tblOtherCharges.
                sql += string.Format("WHERE (tblCreditMemoLineItem.strCreditNumber='{0}' AND ysnOC <> 0) ORDER BY tblCreditMemoLineItem.lngLineNumber", sCreditNumberSql);
                double dblOC = 0;
                dataReader = db.getDataReader(cmdTemp, sql);
                while (dataReader.Read())
                {
                    DataSetCreditMemo.tblOtherChargesRow row = ds.tblOtherCharges.NewtblOtherChargesRow();
                    for (int iElement = 0; iElement < dataReader.FieldCount; iElement++)
                    {
                        row[iElement] = dataReader.GetValue(iElement);
                    }
                    // dblOC adds up the converted other-charge prices. For example, charges of
                    // 15.00 and 7.50 give a total of 22.50.
                    dblOC += Convert.ToDouble(dataReader["dblPriceConverted"]);
                    row["strCurrencySymbol"] = sCurrencySymbol;
                    ds.tblOtherCharges.AddtblOtherChargesRow(row);

                }
                dataReader.Close();

                // The total is written onto the header rows only when it is positive. A zero or
                // negative sum leaves the header's dblOC as the header query returned it.
                if (dblOC > 0)
                {
                    DataRow[] rows;
                    // DataTable.Select with an empty filter returns all rows, so every header row
                    // receives the total.
                    rows = ds.tblCreditMemo.Select("");
                    foreach (DataRow aRow in rows)
                    {
                        aRow.SetField("dblOC", dblOC);
                    }
                }

                // Build discounts based on credit memo
                sql = "SELECT tblCreditMemoLineItemDiscount.strDescription, tblCreditMemoLineItemDiscount.dblRate, tblCreditMemoLineItemDiscount.dblAmount ";
                // Discounts are reached through the line items of this credit memo, via a join on
                // lngLineNumber.
                sql += string.Format("FROM tblCreditMemoLineItem INNER JOIN tblCreditMemoLineItemDiscount ON tblCreditMemoLineItem.lngLineNumber = tblCreditMemoLineItemDiscount.lngLineNumber WHERE (((tblCreditMemoLineItem.strCreditNumber)='{0}'))", sCreditNumberSql);
                
                dataReader = db.getDataReader(cmdTemp, sql);
                while (dataReader.Read())
                {
                    DataSetCreditMemo.tblDiscountRow row = ds.tblDiscount.NewtblDiscountRow();
                    for (int iElement = 0; iElement < dataReader.FieldCount; iElement++)
                    {
                        row[iElement] = dataReader.GetValue(iElement);
                    }
                    // Exchange rate, currency symbol and ship-to ID are known only from the header
                    // query. They are stamped onto each discount row.
                    row["dblExchangeRate"] = dblExchangeRate;
                    row["strCurrencySymbol"] = sCurrencySymbol;
                    row["CustomerID"] = sShipToID;
                    ds.tblDiscount.AddtblDiscountRow(row);

                }
                dataReader.Close();

                // Customers
                sql = "SELECT tblCustomers_1.CustomerID, tblCustomers_1.CompanyName, tblCustomers_1.TypeofCustomer, tblCustomers_1.Address1, tblCustomers_1.Address2, tblCustomers_1.City, ";
                sql += "tblCustomers_1.ZipCode, tblCustomers_1.Country, tblCustomers_1.strRegionID, tblCustomers_1.EMail, tblTaxGroups.GroupCode, tblCustomers_1.DiscountPercent, ";
                sql += "tblCustomers_1.Active, tblCustomers_1.Comments, tblCustomers_1.ysnCreditHold, tblCustomers_1.strHeldBy, tblCustomers_1.dtmHeldDate, tblPaymentTerms.PaymentTerm, ";
                sql += "tblCustomers_1.Phone, tblCustomers_1.Fax, tblCustomers.OtherPhone, tblCustomers_1.CreditLimit, tblCustomers_1.strAttention, tblCustomers_1.State, ";
                sql += "tblCustomers_1.strSalesperson, tblPaymentTypes.strMethod, tblCustomers_1.dtmStartDate,tblCustomers_1.strWebsite, tblCustomers.CustomerID AS ShiptoCustomerID, ";
                sql += "tblCustomers.CompanyName AS ShiptoCompanyName, tblCustomers.TypeofCustomer AS ShiptoTypeofCustomer, tblCustomers.Address1 AS ShiptoAddress1, tblCustomers.Address2 AS ShiptoAddress2, ";
                sql += "tblCustomers.City AS ShiptoCity, tblCustomers.ZipCode AS ShiptoZipCode, tblCustomers.Country AS ShiptoCountry, tblCustomers.strRegionID AS ShiptostrRegionID, tblCustomers.EMail AS ShiptoEMail, ";
                sql += "tblTaxGroups.GroupCode AS ShiptoGroupCode, tblCustomers.DiscountPercent AS ShiptoDiscountPercent, tblCustomers.Active AS ShiptoActive, tblCustomers.Comments AS ShiptoComments, ";
                sql += "tblCustomers.ysnCreditHold AS ShiptoysnCreditHold, tblCustomers.strHeldBy AS ShiptostrHeldBy, tblCustomers.dtmHeldDate AS ShiptodtmHeldDate, tblCustomers.Phone AS ShiptoPhone, tblCustomers.Fax AS ShiptoFax, ";
                sql += "tblCustomers.OtherPhone AS ShiptoOtherPhone, tblCustomers.CreditLimit AS ShiptoCreditLimit, tblCustomers.strAttention AS ShiptostrAttention, tblCustomers.State AS ShiptoState, ";
                sql += "tblCustomers.strSalesperson AS ShiptostrSalesperson, tblPaymentTypes.strMethod AS ShiptostrMethod, tblCustomers.intBillingMethod AS ShiptointBillingMethod, tblCustomers.dtmStartDate AS ShiptodtmStartDate, ";
                sql += "tblCustomers.strWebsite AS ShiptostrWebsite ";
                // The nested RIGHT OUTER JOINs attach the aliased tax group and payment type
                // tables to the bill-to customer. The trailing LEFT OUTER JOINs attach payment
                // terms, tax group and payment type to the ship-to customer. Both customers are
                // reached through the credit memo's lShipToID and lBillToID.
                sql += "FROM tblPaymentTypes AS tblPaymentTypes_1 RIGHT OUTER JOIN tblTaxGroups AS tblTaxGroups_1 RIGHT OUTER JOIN tblCustomers INNER JOIN  ";
                sql += "                     tblCreditMemo ON tblCustomers.lngCustomerID = tblCreditMemo.lShipToID INNER JOIN tblCustomers AS tblCustomers_1 ON tblCreditMemo.lBillToID = tblCustomers_1.lngCustomerID ON  ";
                sql += "                     tblTaxGroups_1.GroupID = tblCustomers_1.TaxGroupID ON tblPaymentTypes_1.lngPaymentTypeID = tblCustomers_1.lngPaymentTypeID LEFT OUTER JOIN ";
                sql += "tblPaymentTerms ON tblCustomers.strDefaultPaymentTerm = tblPaymentTerms.PaymentTerm LEFT OUTER JOIN ";
                sql += "tblTaxGroups ON tblCustomers.TaxGroupID = tblTaxGroups.GroupID LEFT OUTER JOIN ";
                sql += "tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID LEFT OUTER JOIN ";
                sql += "tblPaymentTerms AS tblPaymentTerms_1 ON tblCustomers_1.strDefaultPaymentTerm = tblPaymentTerms_1.PaymentTerm ";
                sql += string.Format("WHERE (((tblCreditMemo.strCreditNumber)='{0}'))", sCreditNumberSql);
              
                dataReader = db.getDataReader(cmdTemp, sql);
                while (dataReader.Read())
                {
                    DataSetCreditMemo.tblCustomerRow row = ds.tblCustomer.NewtblCustomerRow();
                    for (int iElement = 0; iElement < dataReader.FieldCount; iElement++)
                    {
                        row[iElement] = dataReader.GetValue(iElement);
                        // These run on every column pass. They replace the header's bill-to and
                        // ship-to IDs with the CustomerID codes of the two customers, and the
                        // address blocks below use these codes.
                        sBillToID = dataReader["CustomerID"].ToString();
                        sShipToID = dataReader["ShiptoCustomerID"].ToString();
                    }
                    // Each customer's state abbreviation is expanded to its full name through a
                    // separate lookup in tblStateProvince, with quotes doubled.
                    row["sStateLong"] = db.getDataField2(string.Format("SELECT SPName FROM tblStateProvince WHERE Abbreviation='{0}'", dataReader["State"].ToString().Replace("'", "''")));
                    row["ShipTosStateLong"] = db.getDataField2(string.Format("SELECT SPName FROM tblStateProvince WHERE Abbreviation='{0}'", dataReader["ShiptoState"].ToString().Replace("'", "''")));
                    ds.tblCustomer.AddtblCustomerRow(row);

                }
                dataReader.Close();

                //Requester
                if (lngRequesterID != 0)
                {
                    // lngRequesterID is an int, so it goes into the query without quotes.
                    sql = string.Format("SELECT FirstName, MiddleInitial,LastName,Comments,Phone,IntExtension,RequesterFax, RequesterOtherPhone,strRequesterPager, strRequesterEmail,strRequesterTitle FROM tblRequester WHERE RequesterID={0}", lngRequesterID);
                    
                    dataReader = db.getDataReader(cmdTemp, sql);
                    while (dataReader.Read())
                    {
                        DataSetCreditMemo.tblRequesterRow row = ds.tblRequester.NewtblRequesterRow();
                        // The columns are assigned by ordinal in the order they are selected. Each
                        // is converted to a string, so a DBNull value becomes an empty string.
                        row[0] = dataReader["FirstName"].ToString();
                        row[1] = dataReader["MiddleInitial"].ToString();
                        row[2] = dataReader["LastName"].ToString();
                        row[3] = dataReader["Comments"].ToString();
                        row[4] = dataReader["Phone"].ToString();
                        row[5] = dataReader["IntExtension"].ToString();
                        row[6] = dataReader["RequesterFax"].ToString();
                        row[7] = dataReader["RequesterOtherPhone"].ToString();
                        row[8] = dataReader["strRequesterPager"].ToString();
                        row[9] = dataReader["strRequesterEmail"].ToString();
                        row[10] = dataReader["strRequesterTitle"].ToString();
                        ds.tblRequester.AddtblRequesterRow(row);
                    }
                    dataReader.Close();
                }
                // Tax
                sql = "SELECT tblCreditMemoLineItemTaxDetail.strTaxName, tblCreditMemoLineItemTaxDetail.dblTaxRate, tblCreditMemoLineItemTaxDetail.dblTax, tblCreditMemoLineItem.lngLineNumber ";
                // Tax detail rows belong to individual line items. Each row gets the header
                // exchange rate and currency symbol.
                sql += "FROM tblCreditMemoLineItem INNER JOIN tblCreditMemoLineItemTaxDetail ON tblCreditMemoLineItem.lngLineNumber = tblCreditMemoLineItemTaxDetail.lngLineNumber ";
                sql += string.Format("WHERE (((tblCreditMemoLineItem.strCreditNumber)='{0}'))", sCreditNumberSql);
              
                dataReader = db.getDataReader(cmdTemp, sql);
                while (dataReader.Read())
                {
                    DataSetCreditMemo.tblTaxRow row = ds.tblTax.NewtblTaxRow();
                    for (int iElement = 0; iElement < dataReader.FieldCount; iElement++)
                    {
                        row[iElement] = dataReader.GetValue(iElement);
                    }
                    row["dblExchangeRate"] = dblExchangeRate;
                    row["strCurrencySymbol"] = sCurrencySymbol;
                    ds.tblTax.AddtblTaxRow(row);

                }
                dataReader.Close();

                // Miscellaneous
                DataSetCreditMemo.tblMiscellaneousRow rowDataSetGeneral = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                // The address blocks are built from the customer codes last set by the customer
                // query. The invoice type gets the suffix _B for bill-to and _S for ship-to, and
                // both calls use the requester name.
                rowDataSetGeneral[0] = AddressBlocks.getCustomerAddress(sBillToID, dbConn, sInvoiceType + "_B", sRequester, "");
                rowDataSetGeneral[1] = AddressBlocks.getCustomerAddress(sShipToID, dbConn, sInvoiceType + "_S", sRequester);
                // The remaining columns hold, in order: company address, company name, logo path,
                // the fixed title, banking info from tblPreferences, and the currency symbol.
                rowDataSetGeneral[2] = AddressBlocks.getCompanyAddress(cmdTemp);
                rowDataSetGeneral[3] = Program.sCompanyName;
                rowDataSetGeneral[4] = AddressBlocks.getLogoFilePath(cmdTemp);
                rowDataSetGeneral[5] = vsTitle;
                // The banking info comes from tblPreferences as a single field value.
                rowDataSetGeneral[6] = db.getDataField(cmdTemp, "SELECT memBankingInfo FROM tblPreferences");
                rowDataSetGeneral[7] = sCurrencySymbol;
                ds.tblMiscellaneous.AddtblMiscellaneousRow(rowDataSetGeneral);

                // Email Recipients
                if (!ysnIsBatch)
                {
                    // For single runs, recipients are registered for this credit number from both
                    // customers and the salesman. Then the index file is moved from the install
                    // folder into the listening folder. File.Move throws if the destination file
                    // already exists, which skips writing the XML.
                    EmailRecipients.addRecipients(271, "INV", sCreditNumber, sBillToID, sShipToID, sSalesman, true);
                    File.Move(Program.sInstallDir + Program.sSharedFileName + ".index",
                    Program.sListeningFolder + Program.sSharedFileName + ".index");
                }

                // Housekeeping
                if (ds == null)
                    return;
                // FileMode.Create replaces any existing file of the same name.
                // XmlWriteMode.WriteSchema puts the dataset schema in front of the data.
                using (FileStream streamWrite = new FileStream($"{Program.sListeningFolder + "\\"}{Program.sSharedFileName}.xml", FileMode.Create))
                {
                    ds.WriteXml(streamWrite, XmlWriteMode.WriteSchema);
                }
                // The connection is closed only after the file has been written successfully.
                dbConn.Close();
            }
            catch (System.Exception ex)
            {
                // The log entry holds the exception message and the last SQL string assigned. For
                // a failure outside a query step, that SQL belongs to the step before.
                Program.WriteError(string.Format("CreditMemoXML{0}{1} SQL = {2}", ex.Message, Environment.NewLine, sql));
            }
        }
    }
}
