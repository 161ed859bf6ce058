/*
 * Builds a credit-memo report dataset and writes it, with its schema, to an XML file that another
 * process reads. For each credit number in the incoming record set, one method runs a fixed
 * sequence of queries over a single shared connection and command: header, regular lines, other
 * charges, discounts, customer, requester and tax detail. Each result goes into a matching typed
 * table of one accumulating dataset. Report settings are then appended, and the whole dataset is
 * written out once after the loop. Any exception stops the run and is logged together with the
 * last SQL text assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.OleDb;

namespace ZenriLia
{
    class CreditMemoCommon
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL or DataTable filter
        /// literal, for example O'Neil becomes O''Neil; null becomes an empty string instead of
        /// throwing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Gathers every credit memo listed in dsRecords.tblRecords into one
        /// DataSetCreditMemoReport, so a single XML file covers all selected memos. The XML is
        /// written to the listening folder under the shared file name, and failures go to
        /// Program.WriteError rather than to the caller.
        /// </summary>
        public static void doXML_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            // Kept outside the try so the catch block can log the query that was last assigned
            // before the failure.
            string sSQL = "";
            string sCustomerID = "";
            string sShipTo = "";
            string sRequester = "";
            int lngRequester = 0;
            // These header values are declared outside the per-memo loop. If a credit number's
            // header query returns no row, they keep the values from the previous credit number.
            double nCurrencyRate = 0;
            string strSymbol = "";
            string strSalesman = "";
            string strCreditNumber="";
            try
            {
                OleDbConnection Conn = new OleDbConnection(db.ConnectionString);
                Conn.Open();

                OleDbCommand cmdDB = new OleDbCommand();
                cmdDB.Connection = Conn;
                DataSetCreditMemoReport ds = new DataSetCreditMemoReport();

                // Each record's sLinkID is used as the credit number, and every query below
                // filters on its escaped form.
                for (int j = 0; j < dsRecords.tblRecords.Count; j++)
                {
                    strCreditNumber = dsRecords.tblRecords[j].sLinkID.ToString();
                    string sCreditNumberSql = EscapeSql(strCreditNumber);
                    // The header SELECT takes its column list from db.tblCreditMemo_FieldList,
                    // which is read straight after this call.
                    db.getCreditMemo_FieldList();
                    sSQL = string.Format("SELECT {0} FROM tblCreditMemo INNER JOIN tblCustomers AS tblCustomers_1 ON tblCreditMemo.lBillToID = tblCustomers_1.lngCustomerID INNER JOIN tblCustomers ON tblCreditMemo.lShipToID = tblCustomers.lngCustomerID LEFT OUTER JOIN tblRefundTerms ON tblCreditMemo.lngRefundTermID = tblRefundTerms.lngRefundTermID LEFT OUTER JOIN tblWarehouses ON tblCreditMemo.lngWarehouseID = tblWarehouses.lngWarehouseId LEFT OUTER JOIN Salesman ON tblCreditMemo.lngSalesmanKeyID = Salesman.SalesmanKeyID LEFT OUTER JOIN tblCurrency ON tblCreditMemo.lngCurrencyID = tblCurrency.lngCurrencyID LEFT OUTER JOIN tblRequester ON tblCreditMemo.lngRequesterID = tblRequester.RequesterID ",
                        db.tblCreditMemo_FieldList);
                    sSQL += string.Format("WHERE (((tblCreditMemo.strCreditNumber)='{0}'))", sCreditNumberSql);

                    OleDbDataReader OleDbdr;
                    // Every query reuses the same command and connection, so each reader is closed
                    // before the next one is opened.
                    OleDbdr = db.getDataReader(cmdDB, sSQL);
                    // If several header rows match, the values captured here are those of the last
                    // row read. Later tables are stamped with those values.
                    while (OleDbdr.Read())
                    {
                        sCustomerID = OleDbdr["sBillToID"].ToString();
                        sShipTo = OleDbdr["sShipToID"].ToString();
                        nCurrencyRate = Convert.ToDouble(OleDbdr["dblExchangeRate"]);
                        strSymbol = OleDbdr["sSymbol"].ToString();
                        strSalesman = string.IsNullOrEmpty(OleDbdr["Salesman"].ToString()) ? "" : OleDbdr["Salesman"].ToString();
                        sRequester = OleDbdr["Requester"].ToString();
                        // The requester id is read only when a requester name came back. Otherwise
                        // it stays 0, and the requester query further down is skipped.
                        lngRequester = !string.IsNullOrEmpty(sRequester) ? Convert.ToInt32(OleDbdr["lngRequesterID"]) : 0;

                        DataSetCreditMemoReport.tblCreditMemoRow row = ds.tblCreditMemo.NewtblCreditMemoRow();
                        // Columns are copied by position, so the typed table's first columns must
                        // match the SELECT's column order one for one. This applies here and in
                        // the similar loops below.
                        for (int i = 0; i < OleDbdr.FieldCount; i++)
                        {
                            row[i] = OleDbdr.GetValue(i);
                        }
                        ds.tblCreditMemo.AddtblCreditMemoRow(row);
                    }
                    OleDbdr.Close();

                    // Line items are split on ysnOC. Rows with ysnOC = 0 are ordinary lines, and
                    // any nonzero value marks an other charge, handled by the next query.
                    sSQL = "SELECT lngLineNumber, strCreditNumber, strItemNumber, dblQtyReturned, dblQtyInvoice, strUnit, strSerialNumber, strDescription, dblDiscount, dblPrice, dblPriceConverted, dblTax, ysnSerialized, dblDiscountConverted, dblTaxConverted FROM tblCreditMemoLineItem ";
                    sSQL += string.Format("WHERE (tblCreditMemoLineItem.strCreditNumber='{0}' AND ysnOC = 0) ORDER BY tblCreditMemoLineItem.lngLineNumber", sCreditNumberSql);

                    OleDbdr = db.getDataReader(cmdDB, sSQL);
                    while (OleDbdr.Read())
                    {
                        DataSetCreditMemoReport.tblCreditMemoLineItemRow row = ds.tblCreditMemoLineItem.NewtblCreditMemoLineItemRow();
                        for (int i = 0; i < OleDbdr.FieldCount; i++)
                        {
                            row[i] = OleDbdr.GetValue(i);
                        }
                        // The line query has no currency column, so the symbol captured from the
                        // header is added to each line row.
                        row["strCurrencySymbol"] = strSymbol;
                        ds.tblCreditMemoLineItem.AddtblCreditMemoLineItemRow(row);
                    }
                    OleDbdr.Close();

                    // Running total of the converted price of this memo's other-charge lines. It
                    // restarts at 0 for each credit number.
                    double dblOC = 0;
                    sSQL = "SELECT dblPrice, strDescription, dblPriceConverted, lngLineNumber FROM tblCreditMemoLineItem ";
                    sSQL += string.Format("WHERE (tblCreditMemoLineItem.strCreditNumber='{0}' AND ysnOC <> 0) ORDER BY tblCreditMemoLineItem.lngLineNumber", sCreditNumberSql);

                    OleDbdr = db.getDataReader(cmdDB, sSQL);
                    while (OleDbdr.Read())
                    {
                        DataSetCreditMemoReport.tblOtherChargesRow row = ds.tblOtherCharges.NewtblOtherChargesRow();
                        for (int i = 0; i < OleDbdr.FieldCount; i++)
                        {
                            row[i] = OleDbdr.GetValue(i);
                        }
                        dblOC += Convert.ToDouble(OleDbdr["dblPriceConverted"]);
                        row["strCurrencySymbol"] = strSymbol;
                        // The credit number is set explicitly after the positional copy, so each
                        // other-charge row is tagged with the memo it belongs to.
                        row["strCreditNumber"] = strCreditNumber;
                        ds.tblOtherCharges.AddtblOtherChargesRow(row);
                    }

                    OleDbdr.Close();

                    // The total is written back to the header only when it is positive. For
                    // example, charges of 10 and 5.5 give 15.5, which is stored in dblOC. A total
                    // of 0 or below leaves dblOC unset.
                    if (dblOC > 0)
                    {
                        // DataTable filter expressions also escape quotes by doubling them, so the
                        // SQL-escaped credit number works here as well. Rows from earlier memos
                        // are excluded by the match.
                        DataRow[] drRecords = ds.tblCreditMemo.Select(string.Format("strCreditNumber='{0}'", sCreditNumberSql));
                        foreach (DataRow row in drRecords)
                        {
                            row.SetField<double>("dblOC", dblOC);
                        }
                    }

                    sSQL = "SELECT tblCreditMemoLineItemDiscount.strDescription, tblCreditMemoLineItemDiscount.dblRate, tblCreditMemoLineItemDiscount.dblAmount,tblCreditMemoLineItemDiscount.lngLineNumber ";
                    sSQL += string.Format("FROM tblCreditMemoLineItem INNER JOIN tblCreditMemoLineItemDiscount ON tblCreditMemoLineItem.lngLineNumber = tblCreditMemoLineItemDiscount.lngLineNumber WHERE (((tblCreditMemoLineItem.strCreditNumber)='{0}'))", sCreditNumberSql);

                    OleDbdr = db.getDataReader(cmdDB, sSQL);
                    while (OleDbdr.Read())
                    {
                        DataSetCreditMemoReport.tblDiscountRow row = ds.tblDiscount.NewtblDiscountRow();
                        for (int i = 0; i < OleDbdr.FieldCount; i++)
                        {
                            row[i] = OleDbdr.GetValue(i);
                        }
                        // Discount rows get the header's exchange rate, currency symbol and
                        // ship-to id, none of which the discount query returns.
                        row["dblExchangeRate"] = nCurrencyRate;
                        row["strCurrencySymbol"] = strSymbol;
                        row["CustomerID"] = sShipTo;
                        ds.tblDiscount.AddtblDiscountRow(row);
                    }
                    OleDbdr.Close();

                    // Bill-to columns come from the tblCustomers_1 alias and ship-to columns from
                    // tblCustomers with a Shipto prefix. Both customer records therefore land in
                    // one tblCustomer row per memo.
                    sSQL = "SELECT tblCustomers_1.CustomerID, tblCustomers_1.CompanyName, tblCustomers_1.TypeofCustomer, tblCustomers_1.Address1, tblCustomers_1.Address2, tblCustomers_1.City, tblCustomers_1.ZipCode, tblCustomers_1.Country, tblCustomers_1.strRegionID, tblCustomers_1.EMail, tblTaxGroups.GroupCode, tblCustomers_1.DiscountPercent, tblCustomers_1.Active, tblCustomers_1.Comments, tblCustomers_1.ysnCreditHold, tblCustomers_1.strHeldBy, tblCustomers_1.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers_1.Phone, tblCustomers_1.Fax, tblCustomers.OtherPhone, tblCustomers_1.CreditLimit, tblCustomers_1.strAttention, tblCustomers_1.State, tblCustomers_1.strSalesperson, tblPaymentTypes.strMethod, tblCustomers_1.dtmStartDate,tblCustomers_1.strWebsite, tblCustomers.CustomerID AS ShiptoCustomerID, tblCustomers.CompanyName AS ShiptoCompanyName, tblCustomers.TypeofCustomer AS ShiptoTypeofCustomer, tblCustomers.Address1 AS ShiptoAddress1, tblCustomers.Address2 AS ShiptoAddress2, tblCustomers.City AS ShiptoCity, tblCustomers.ZipCode AS ShiptoZipCode, tblCustomers.Country AS ShiptoCountry, tblCustomers.strRegionID AS ShiptostrRegionID, tblCustomers.EMail AS ShiptoEMail, tblTaxGroups.GroupCode AS ShiptoGroupCode, tblCustomers.DiscountPercent AS ShiptoDiscountPercent, tblCustomers.Active AS ShiptoActive, tblCustomers.Comments AS ShiptoComments, tblCustomers.ysnCreditHold AS ShiptoysnCreditHold, tblCustomers.strHeldBy AS ShiptostrHeldBy, tblCustomers.dtmHeldDate AS ShiptodtmHeldDate, tblCustomers.Phone AS ShiptoPhone, tblCustomers.Fax AS ShiptoFax, tblCustomers.OtherPhone AS ShiptoOtherPhone, tblCustomers.CreditLimit AS ShiptoCreditLimit, tblCustomers.strAttention AS ShiptostrAttention, tblCustomers.State AS ShiptoState, tblCustomers.strSalesperson AS ShiptostrSalesperson, tblPaymentTypes.strMethod AS ShiptostrMethod, tblCustomers.intBillingMethod AS ShiptointBillingMethod, tblCustomers.dtmStartDate AS ShiptodtmStartDate, tblCustomers.strWebsite AS ShiptostrWebsite ";
                    sSQL += "FROM tblPaymentTypes AS tblPaymentTypes_1 RIGHT OUTER JOIN tblTaxGroups AS tblTaxGroups_1 RIGHT OUTER JOIN tblCustomers INNER JOIN                      tblCreditMemo ON tblCustomers.lngCustomerID = tblCreditMemo.lShipToID INNER JOIN tblCustomers AS tblCustomers_1 ON tblCreditMemo.lBillToID = tblCustomers_1.lngCustomerID ON tblTaxGroups_1.GroupID = tblCustomers_1.TaxGroupID ON tblPaymentTypes_1.lngPaymentTypeID = tblCustomers_1.lngPaymentTypeID LEFT OUTER JOIN tblPaymentTerms ON tblCustomers.strDefaultPaymentTerm = tblPaymentTerms.PaymentTerm LEFT OUTER JOIN tblTaxGroups ON tblCustomers.TaxGroupID = tblTaxGroups.GroupID LEFT OUTER JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID LEFT OUTER JOIN tblPaymentTerms AS tblPaymentTerms_1 ON tblCustomers_1.strDefaultPaymentTerm = tblPaymentTerms_1.PaymentTerm ";
                    sSQL += string.Format("WHERE (((tblCreditMemo.strCreditNumber)='{0}'))", sCreditNumberSql);

                    OleDbdr = db.getDataReader(cmdDB, sSQL);
                    while (OleDbdr.Read())
                    {
                        DataSetCreditMemoReport.tblCustomerRow row = ds.tblCustomer.NewtblCustomerRow();
                        for (int i = 0; i < OleDbdr.FieldCount; i++)
                        {
                            row[i] = OleDbdr.GetValue(i);
                            sCustomerID = OleDbdr["CustomerID"].ToString();
                            sShipTo = OleDbdr["ShiptoCustomerID"].ToString();
                        }
                        // Each state abbreviation is turned into its full name by a separate
                        // lookup through db.getDataField2. These lookup strings are not stored in
                        // sSQL, so an error here is logged with the customer query's text.
                        row["sStateLong"] = db.getDataField2(string.Format("SELECT SPName FROM tblStateProvince WHERE Abbreviation='{0}'", EscapeSql(OleDbdr["State"].ToString())));
                        row["ShipTosStateLong"] = db.getDataField2(string.Format("SELECT SPName FROM tblStateProvince WHERE Abbreviation='{0}'", EscapeSql(OleDbdr["ShiptoState"].ToString())));
                        ds.tblCustomer.AddtblCustomerRow(row);
                    }
                    OleDbdr.Close();

                    // Skipped when no requester name was found on the header. The id is an int, so
                    // it goes into the SQL unquoted and needs no escaping.
                    if (lngRequester != 0)
                    {
                        sSQL = string.Format("SELECT FirstName, MiddleInitial,LastName,Comments,Phone,IntExtension,RequesterFax, RequesterOtherPhone,strRequesterPager, strRequesterEmail,strRequesterTitle FROM tblRequester WHERE RequesterID={0}", lngRequester);


                        OleDbdr = db.getDataReader(cmdDB, sSQL);
                        while (OleDbdr.Read())
                        {
                            DataSetCreditMemoReport.tblRequesterRow row = ds.tblRequester.NewtblRequesterRow();

                            // Assigned by position with ToString, so a database null becomes an
                            // empty string instead of DBNull.
                            row[0] = OleDbdr["FirstName"].ToString();
                            row[1] = OleDbdr["MiddleInitial"].ToString();
                            row[2] = OleDbdr["LastName"].ToString();
                            row[3] = OleDbdr["Comments"].ToString();
                            row[4] = OleDbdr["Phone"].ToString();
                            row[5] = OleDbdr["IntExtension"].ToString();
                            row[6] = OleDbdr["RequesterFax"].ToString();
                            row[7] = OleDbdr["RequesterOtherPhone"].ToString();
                            row[8] = OleDbdr["strRequesterPager"].ToString();
                            row[9] = OleDbdr["strRequesterEmail"].ToString();
                            row[10] = OleDbdr["strRequesterTitle"].ToString();


                            ds.tblRequester.AddtblRequesterRow(row);
                        }
                        OleDbdr.Close();
                    }

                    // Tax detail per line. Each row is stamped with the header's exchange rate and
                    // currency symbol, like the discount rows.
                    sSQL = "SELECT tblCreditMemoLineItemTaxDetail.strTaxName, tblCreditMemoLineItemTaxDetail.dblTaxRate, tblCreditMemoLineItemTaxDetail.dblTax, tblCreditMemoLineItem.lngLineNumber ";
                    sSQL += "FROM tblCreditMemoLineItem INNER JOIN tblCreditMemoLineItemTaxDetail ON tblCreditMemoLineItem.lngLineNumber = tblCreditMemoLineItemTaxDetail.lngLineNumber ";
                    sSQL += string.Format("WHERE (((tblCreditMemoLineItem.strCreditNumber)='{0}'))", sCreditNumberSql);

                    OleDbdr = db.getDataReader(cmdDB, sSQL);
                    while (OleDbdr.Read())
                    {
                        DataSetCreditMemoReport.tblTaxRow row = ds.tblTax.NewtblTaxRow();
                        for (int i = 0; i < OleDbdr.FieldCount; i++)
                        {
                            row[i] = OleDbdr.GetValue(i);
                        }
                        row["dblExchangeRate"] = nCurrencyRate;
                        row["strCurrencySymbol"] = strSymbol;
                        ds.tblTax.AddtblTaxRow(row);
                    }
                    OleDbdr.Close();
                }


                // Only the first settings row is used. Each field that is null or empty leaves its
                // column unset.
                if (dsRecords.tblSettings.Rows.Count > 0)
                {
                    DataSetCreditMemoReport.tblMiscellaneousRow NewRow = ds.tblMiscellaneous.NewtblMiscellaneousRow();

                    if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                    {
                        NewRow[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                    }

                    if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                    {
                        NewRow[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                    }
                    if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                    {
                        NewRow[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                    }

                    if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                    {
                        // laborburden must be whole-number text. A value such as 1.5 makes
                        // long.Parse throw, which lands in the catch, so no XML file is written.
                        NewRow[3] = long.Parse(dsRecords.tblSettings[0].laborburden);
                    }

                    ds.tblMiscellaneous.AddtblMiscellaneousRow(NewRow);
                }

                if (ds != null)
                {
                    // CodeBase is a URI. After GetDirectoryName, a local path begins with the six
                    // characters "file:\", which the next line removes to leave a plain directory.
                    string _sAssemblyPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(Program)).CodeBase);
                    _sAssemblyPath = _sAssemblyPath.Remove(0, 6);
                    // With no listening folder configured, the output goes next to the assembly,
                    // and that choice is stored back into Program.sListeningFolder.
                    if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                    {
                        Program.sListeningFolder = _sAssemblyPath;
                    }
                    // An empty name, or the inventory dashboard's name, is replaced so this report
                    // always writes to its own service file.
                    if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
                    {
                        Program.sSharedFileName = "dashboardService";
                    }
                    // For example, folder C:\App with name dashboardService gives
                    // C:\App\dashboardService.xml. FileMode.Create overwrites any earlier file,
                    // and WriteSchema embeds the table definitions so the reader can rebuild the
                    // typed tables.
                    using (FileStream writer = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                    { ds.WriteXml(writer, XmlWriteMode.WriteSchema); }
                }

                Conn.Dispose();
                cmdDB.Dispose();
                ds.Dispose();
            }
            catch (Exception ex)
            {
                // The message is prefixed with the class name and followed by the SQL text from
                // the last assignment to sSQL.
                Program.WriteError(string.Format("CreditMemoCommon{0}\r\n SQL = {1}", ex.Message, sSQL));
            }
        }
    }
}
