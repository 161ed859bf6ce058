/*
 * Builds customer statement data from the database and writes it as an XML dataset for a report
 * renderer. It also runs batches that produce one statement per filtered customer, plus optional
 * invoice documents. doXML reads the customer, each open invoice billed to them, and each
 * invoice's payments and credit memos into a typed DataSetCustomerStatement, ages the remaining
 * balances with findInterval, and writes the XML to Program.sListeningFolder under
 * Program.sSharedFileName. doBatchProcess sets that shared name before each doXML call and appends
 * one record per produced file to BatchProcess.index. It finishes by moving the index into the
 * listening folder. The static Program fields sReportName and sSharedFileName carry state between
 * these calls, so the order in which they are set matters.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;

namespace ZenriLia
{
    class CustomerStatementXML
    {
        /// <summary>
        /// Produces one statement XML for sCustomerID; sStatementType is used as the prefix for the
        /// bill-to and ship-to address block keys. When ysnIsBatch is false it also registers email
        /// recipients and moves the per-report index file into the listening folder. Any exception
        /// is logged, and no XML is written.
        /// </summary>
        public static void doXML(string sCustomerID, string sStatementType, bool ysnIsBatch, bool ysnXMLDataset)
        {
            string sShiptoCustomer = "";
            string sCustomer = "";
            string sSQL = "";
            string sAccountNumber = "";
            string sInvoice = "";
            string sDesc = "";
            string sReportName = null;
            string sModuleName = "Statement";
            string sReferenceNumber = "";
            string sModelNo = "";
           
            double dblAmount = 0;
            double dtmPaidAmount;
            double dblCredit;
            double dblTotalDue = 0;
            double dblTotalCredit = 0;
            double dblTotalCreditMemo = 0;
            double current = 0;
            double month30 = 0;
            double month60 = 0;
            double month90 = 0;
            double overmonth90 = 0;
            string sInterval = "";
            int intValue = 0;
            // When the report is not set up for XML datasets, nothing is read or written.
            if (!ysnXMLDataset)
            {
                return;
            }
            try
            {
                // The connection serves both commands. cmd runs the customer and invoice queries,
                // and cmdPayment runs the payment and credit memo queries that execute while the
                // invoice reader on cmd is still open.
                OleDbConnection con = new OleDbConnection(db.ConnectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = con;

                OleDbCommand cmdPayment = new OleDbCommand();
                cmdPayment.Connection = con;
                OleDbDataReader drPayment;
                DataSetCustomerStatement dataset = new DataSetCustomerStatement();

                // Single quotes are doubled before a value is placed inside a SQL string literal,
                // so A'B becomes A''B; every query built here follows that pattern.
                sReportName = db.getDataField(cmd, String.Format("SELECT FunctionName FROM tblReport WHERE tblReport.sReportPath='{0}'", Program.sReportName.Replace("'", "''"))).ToUpper();
            
                // GET CUSTOMER DATA
              
                sSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.CreditLimit, tblCustomers.strAttention, tblCustomers.State, tblCustomers.strSalesperson, tblPaymentTypes.strMethod, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers_1.CustomerID AS ShiptoCustomerID, tblCustomers_1.CompanyName AS ShiptoCompanyName, tblCustomers_1.TypeofCustomer AS ShiptoTypeofCustomer, tblCustomers_1.Address1 AS ShiptoAddress1, tblCustomers_1.Address2 AS ShiptoAddress2, tblCustomers_1.City AS ShiptoCity, tblCustomers_1.ZipCode AS ShiptoZipCode, tblCustomers_1.Country AS ShiptoCountry, tblCustomers_1.strRegionID AS ShiptostrRegionID, tblCustomers_1.EMail AS ShiptoEMail, tblTaxGroups_1.GroupCode AS ShiptoGroupCode, tblCustomers_1.DiscountPercent AS ShiptoDiscountPercent, tblCustomers_1.Active AS ShiptoActive, tblCustomers_1.Comments AS ShiptoComments, tblCustomers_1.ysnCreditHold AS ShiptoysnCreditHold, tblCustomers_1.strHeldBy AS ShiptostrHeldBy, tblCustomers_1.dtmHeldDate AS ShiptodtmHeldDate, tblCustomers_1.Phone AS ShiptoPhone, tblCustomers_1.Fax AS ShiptoFax, tblCustomers_1.OtherPhone AS ShiptoOtherPhone, tblCustomers_1.CreditLimit AS ShiptoCreditLimit, tblCustomers_1.strAttention AS ShiptostrAttention, tblCustomers_1.State AS ShiptoState, tblCustomers_1.strSalesperson AS ShiptostrSalesperson, tblPaymentTypes_1.strMethod AS ShiptostrMethod, tblCustomers_1.intBillingMethod AS ShiptointBillingMethod, tblCustomers_1.dtmStartDate AS ShiptodtmStartDate, tblCustomers_1.strWebsite AS ShiptostrWebsite ";
                // The bill-to customer is inner-joined through tblInvoice to the ship-to customer,
                // so the query returns one row per invoice billed to this customer. If the
                // customer has no invoices, it returns no rows and sCustomer and sShiptoCustomer
                // keep their initial values.
                sSQL += "FROM tblPaymentTerms RIGHT JOIN ((tblTaxGroups RIGHT JOIN (tblCustomers LEFT JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) INNER JOIN (((tblPaymentTerms AS tblPaymentTerms_1 RIGHT JOIN (tblInvoice INNER JOIN tblCustomers AS tblCustomers_1 ON tblInvoice.strShipTo = tblCustomers_1.CustomerID) ON tblPaymentTerms_1.PaymentTerm = tblCustomers_1.strDefaultPaymentTerm) LEFT JOIN tblPaymentTypes AS tblPaymentTypes_1 ON tblCustomers_1.lngPaymentTypeID = tblPaymentTypes_1.lngPaymentTypeID) LEFT JOIN tblTaxGroups AS tblTaxGroups_1 ON tblCustomers_1.TaxGroupID = tblTaxGroups_1.GroupID) ON tblCustomers.CustomerID = tblInvoice.strBillTo) ON tblPaymentTerms.PaymentTerm = tblCustomers.strDefaultPaymentTerm ";
                sSQL += String.Format("WHERE (((tblCustomers.CustomerID)='{0}'))", sCustomerID.Replace("'", "''"));
                OleDbDataReader drCustomer = db.getDataReader(cmd, sSQL);
                while (drCustomer.Read())
                {
                    DataSetCustomerStatement.tblCustomerRow rowCustomer = dataset.tblCustomer.NewtblCustomerRow();
                    for (int i = 0; i < drCustomer.FieldCount; i++)
                    {
                        // Columns are copied by position, so the SELECT column order must match
                        // the column order of the dataset's tblCustomer table.
                        rowCustomer[i] = drCustomer.GetValue(i);
                        // These are reassigned on every row, so the IDs from the last row read are
                        // the ones later passed to the address blocks.
                        sCustomer = drCustomer["CustomerID"].ToString();
                        sShiptoCustomer = drCustomer["ShiptoCustomerID"].ToString();
                    }
                    dataset.tblCustomer.AddtblCustomerRow(rowCustomer);
                }
                drCustomer.Close();


                // GET EQUIPMENT DATA
                if (db.iDatabaseType == 1) //MS Access
                {
                    // MS Access syntax: IIf/IsNull and & concatenation produce "class/number", or
                    // an empty string when there is no model class.
                    sModelNo = ", IIf(IsNull([tblMCMN].[strModelClass]),'',[tblMCMN].[strModelClass] & '/' & [tblMCMN].[strModelNumber]) AS ModelNo ";
                }
                else //SQL
                {
                    // SQL Server syntax for the same ModelNo column: a CASE expression with +
                    // concatenation.
                    sModelNo = ", CASE WHEN ([tblMCMN].[strModelClass] = null) Then '' else ([tblMCMN].[strModelClass] + '/' + [tblMCMN].[strModelNumber]) end AS ModelNo ";
                }
                // Fills db.tblInvoice_FieldList, which is substituted for {0} in the next
                // statement, so this call must come first.
                db.getInvoice_FieldList();
                sSQL = string.Format("SELECT {0}, tblServiceEquipment.strSerialNumber, tblServiceEquipment.strUnitID, tblServiceEquipment.strDescription, tblServiceEquipment.strLocation " + sModelNo + ", tblRequester.FirstName, tblRequester.MiddleInitial, tblRequester.LastName, tblRequester.Comments, tblRequester.Phone, tblRequester.intExtension, tblRequester.RequesterFax, tblRequester.RequesterOtherPhone, tblRequester.strRequesterPager, tblRequester.strRequesterEmail, tblRequester.strRequesterTitle  ", db.tblInvoice_FieldList);
                sSQL += "FROM tblMCMN RIGHT JOIN (tblServiceEquipment RIGHT JOIN (tblRequester RIGHT JOIN (tblCurrency RIGHT JOIN tblInvoice ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID) ON tblRequester.RequesterID = tblInvoice.lngRequesterID) ON tblServiceEquipment.lngSEID = tblInvoice.lngSEID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                // Open invoices only: billed to this customer, status not VOID (or null), and not
                // paid in full. doBatchProcess uses the same filter when it lists invoices to
                // print.
                sSQL += String.Format("WHERE (((tblInvoice.strBillTo)='{0}') AND ((tblInvoice.strStatus)<>'VOID' Or (tblInvoice.strStatus) Is Null) AND ((tblInvoice.ysnPaidInFull)=0))", sCustomerID.Replace("'", "''"));

                drCustomer = db.getDataReader(cmd, sSQL);
                while (drCustomer.Read())
                {
                    sInvoice = drCustomer["strInvoiceNumber"].ToString();
                    sReferenceNumber = drCustomer["sDeptReference"].ToString();
                    dblAmount = 0;
                    dtmPaidAmount = 0;
                    dblCredit = 0;

                    // The due date is the invoice date plus the payment term's sngNumDays. For
                    // example, an invoice dated on the 1st with a 30-day term is due on the 31st,
                    // or on the matching day of the next month.
                    intValue = Convert.ToInt32(db.getDataField2(String.Format("SELECT sngNumDays FROM tblPaymentTerms WHERE PaymentTerm ='{0}'", drCustomer["strPaymentTerms"].ToString().Replace("'", "''"))));
                    DateTime dtmDueDateCalcul = Convert.ToDateTime(drCustomer["dtmDate"]).AddDays(intValue);

                    // The line text depends on the invoice type code: PB, SB, and SI/I each get
                    // their own wording, followed by the invoice number and the computed due date.
                    if (drCustomer["strType"].ToString().Equals("PB"))
                    {
                        sDesc = string.Format("  Period Billing Invoice # {0} Due {1}", sInvoice, dtmDueDateCalcul.ToShortDateString());
                    }

                    if (drCustomer["strType"].ToString().Equals("SB"))
                    {
                        sDesc = String.Format("  Service Billing Invoice # {0} Due {1}", sInvoice, dtmDueDateCalcul.ToShortDateString());
                    }

                    if (drCustomer["strType"].ToString().Equals("SI") || drCustomer["strType"].ToString().Equals("I"))
                    {
                        sDesc = String.Format("  Invoice # {0} Due {1}", sInvoice, dtmDueDateCalcul.ToShortDateString());
                    }
                    // The aging bucket is chosen from the due date, not from the invoice date.
                    sInterval =  findInterval(dtmDueDateCalcul);
                    //Load Invoice...
                    DataSetCustomerStatement.tblInvoiceRow rowInvoice = dataset.tblInvoice.NewtblInvoiceRow();

                    //Load Invoice Details....
                    for (int i = 0; i < drCustomer.FieldCount - 11; i++)
                    {
                        // The final 11 columns, which are the tblRequester fields from the SELECT,
                        // are not copied. The invoice list, the equipment fields and ModelNo are
                        // copied by position into tblInvoice.
                        rowInvoice[i] = drCustomer.GetValue(i);
                    }
                    // Invoice total = subtotal + other charges + tax + expense - discount; for
                    // example 100 + 10 + 8 + 5 - 3 = 120.
                    dblAmount = (Convert.ToDouble(drCustomer["dblSubtotal"]) + Convert.ToDouble(drCustomer["dblOC"]) + Convert.ToDouble(drCustomer["dblTax"]) + Convert.ToDouble(drCustomer["dblExpense"]) - Convert.ToDouble(drCustomer["dblDiscount"]));
                    dataset.tblInvoice.AddtblInvoiceRow(rowInvoice);
                    // Gross invoiced amount for the summary; payments and credit memos are
                    // subtracted separately at the end.
                    dblTotalDue += dblAmount;
                    DataSetCustomerStatement.tblStatementDetailsRow rowStatementDetails = dataset.tblStatementDetails.NewtblStatementDetailsRow();
                    rowStatementDetails["strInvoiceNumber"] = sInvoice;
                    rowStatementDetails["dtmDate"] = Convert.ToDateTime(drCustomer["dtmDate"]);
                    rowStatementDetails["dblAmount"] = dblAmount;
                    rowStatementDetails["strDescription"] = sDesc;
                    rowStatementDetails["strType"] = "Invoice";
                    // The balance starts at the full amount and is reduced further down, once the
                    // invoice's payments and credit memos are known.
                    rowStatementDetails["dblBalance"] = dblAmount;
                    rowStatementDetails["sInterval"] = sInterval;
                    dataset.tblStatementDetails.AddtblStatementDetailsRow(rowStatementDetails);


                    sSQL = "SELECT tblInvoicePayments.dtmPaymentDate, tblInvoicePayments.dblAmount, tblInvoicePayments.strReference, tblPaymentTypes.strMethod ";
                    sSQL += "FROM tblPaymentTypes INNER JOIN tblInvoicePayments ON tblPaymentTypes.lngPaymentTypeID = tblInvoicePayments.lngPaymentTypeID ";
                    // Payments are matched to the invoice by invoice number only.
                    sSQL += String.Format("WHERE (((tblInvoicePayments.strInvoiceNumber)='{0}'))", sInvoice.Replace("'", "''"));

                    drPayment = db.getDataReader(cmdPayment, sSQL);
                    while (drPayment.Read())
                    {
                        DataSetCustomerStatement.tblPaymentsRow rowPayments = dataset.tblPayments.NewtblPaymentsRow();
                        // tblPayments is filled by position: invoice number, date, amount, method,
                        // reference.
                        rowPayments[0] = sInvoice;
                        rowPayments[1] = Convert.ToDateTime(drPayment["dtmPaymentDate"]);
                        rowPayments[2] = Convert.ToDouble(drPayment["dblAmount"]);
                        rowPayments[3] = drPayment["strMethod"].ToString();
                        rowPayments[4] = drPayment["strReference"].ToString();
                        dataset.tblPayments.AddtblPaymentsRow(rowPayments);

                        DataSetCustomerStatement.tblStatementDetailsRow rowStatementDetails1 = dataset.tblStatementDetails.NewtblStatementDetailsRow();
                        // Payment lines carry an empty invoice number, so the balance lookup
                        // further down, which matches on the invoice number, does not pick them
                        // up.
                        rowStatementDetails1["strInvoiceNumber"] = "";
                        rowStatementDetails1["dtmDate"] = Convert.ToDateTime(drPayment["dtmPaymentDate"]);
                        rowStatementDetails1["dblAmount"] = Convert.ToDouble(drPayment["dblAmount"]);
                        rowStatementDetails1["strDescription"] = string.Format("  Payment - {0} {1}", drPayment["strMethod"].ToString(), drPayment["strReference"].ToString());
                        rowStatementDetails1["strType"] = "Payment";
                        rowStatementDetails1["dblBalance"] = 0;
                        rowStatementDetails1["sInterval"] = "";
                        dataset.tblStatementDetails.AddtblStatementDetailsRow(rowStatementDetails1);

                        // Running total of payments on this invoice; it is reset to zero for each
                        // invoice at the top of the loop.
                        dtmPaidAmount += Convert.ToDouble(drPayment["dblAmount"]);
                    }
                    drPayment.Close();
                    dblTotalCredit += dtmPaidAmount;

                    // Fills db.tblCreditMemo_FieldList, which the next query uses as its column
                    // list, so this call must come first.
                    db.getCreditMemo_FieldList();

                    sSQL = String.Format(@"SELECT {0} FROM tblCreditMemo INNER JOIN tblCustomers AS tblCustomers_1 ON tblCreditMemo.lBillToID = tblCustomers_1.lngCustomerID INNER JOIN tblCustomers ON tblCreditMemo.lShipToID = tblCustomers.lngCustomerID LEFT OUTER JOIN tblRefundTerms ON tblCreditMemo.lngRefundTermID = tblRefundTerms.lngRefundTermID LEFT OUTER JOIN tblWarehouses ON tblCreditMemo.lngWarehouseID = tblWarehouses.lngWarehouseId LEFT OUTER JOIN Salesman ON tblCreditMemo.lngSalesmanKeyID = Salesman.SalesmanKeyID LEFT OUTER JOIN tblCurrency ON tblCreditMemo.lngCurrencyID = tblCurrency.lngCurrencyID LEFT OUTER JOIN tblRequester ON tblCreditMemo.lngRequesterID = tblRequester.RequesterID ", db.tblCreditMemo_FieldList);
                    // Only credit memos linked to this invoice whose strStatus is null are
                    // included.
                    sSQL += String.Format("WHERE (tblCreditMemo.strInvoiceNumber='{0}' AND strStatus Is Null)", sInvoice.Replace("'", "''"));
                    drPayment = db.getDataReader(cmdPayment, sSQL);
                    while (drPayment.Read())
                    {
                        DataSetCustomerStatement.tblCreditMemoRow rowCreditMemo = dataset.tblCreditMemo.NewtblCreditMemoRow();

                        for (int i = 0; i < drPayment.FieldCount; i++)
                        {
                            // Credit memo columns are copied by position, so the field list order
                            // must match tblCreditMemo in the dataset.
                            rowCreditMemo[i] = drPayment.GetValue(i);
                        }
                        dataset.tblCreditMemo.AddtblCreditMemoRow(rowCreditMemo);

                        DataSetCustomerStatement.tblStatementDetailsRow rowStatementDetails1 = dataset.tblStatementDetails.NewtblStatementDetailsRow();
                        // Credit memo lines store the credit number in strInvoiceNumber, so they
                        // are kept apart from the invoice line when the balance lookup matches on
                        // the invoice number.
                        rowStatementDetails1["strInvoiceNumber"] = drPayment["strCreditNumber"].ToString();
                        rowStatementDetails1["dtmDate"] = Convert.ToDateTime(drPayment["dtmDate"]);
                        // Credit amount = subtotal + tax - discount, e.g. 50 + 4 - 2 = 52; the
                        // same sum is added to dblCredit below.
                        rowStatementDetails1["dblAmount"] = Convert.ToDouble(drPayment["dblSubtotal"]) + Convert.ToDouble(drPayment["dblTax"]) - Convert.ToDouble(drPayment["dblDiscount"]);
                        rowStatementDetails1["strDescription"] = string.Format("  Credit Memo # {0} on {1} {2}", drPayment["strCreditNumber"].ToString(), Convert.ToDateTime(drPayment["dtmDate"]).ToShortDateString(), drPayment["sName"].ToString());
                        rowStatementDetails1["strType"] = "Credit Memo";
                        rowStatementDetails1["dblBalance"] = 0;
                        rowStatementDetails1["sInterval"] = "";
                        dataset.tblStatementDetails.AddtblStatementDetailsRow(rowStatementDetails1);
                        dblCredit += Convert.ToDouble(drPayment["dblSubtotal"]) + Convert.ToDouble(drPayment["dblTax"]) - Convert.ToDouble(drPayment["dblDiscount"]);
                    }
                    drPayment.Close();
                    dblTotalCreditMemo += dblCredit;



                    // Finds the statement line holding this invoice's number; that is the invoice
                    // line added above, whose balance still equals the invoice total.
                    DataRow[] foundRows = dataset.tblStatementDetails.Select(String.Format("strInvoiceNumber= '{0}'", sInvoice.Replace("'", "''")));
                    if (foundRows.Length != 0)
                    {
                        // The remaining balance goes into the bucket named by sInterval. Any value
                        // other than Current, 30, 60 or 90 falls into the over-90 bucket,
                        // including the "" that findInterval returns on error. Example: total 500,
                        // payments 200, credits 50 in the "60" interval adds 250 to month60.
                        if (sInterval.Equals("Current"))
                        { current += (foundRows[0].Field<double>("dblBalance") - dtmPaidAmount) - dblCredit; }
                        else if (sInterval.Equals("30"))
                        { month30 += (foundRows[0].Field<double>("dblBalance") - dtmPaidAmount) - dblCredit; }
                        else if (sInterval.Equals("60"))
                        { month60 += (foundRows[0].Field<double>("dblBalance") - dtmPaidAmount) - dblCredit; }
                        else if (sInterval.Equals("90"))
                        { month90 += (foundRows[0].Field<double>("dblBalance") - dtmPaidAmount) - dblCredit; }
                        else
                        { overmonth90 += (foundRows[0].Field<double>("dblBalance") - dtmPaidAmount) - dblCredit; }

                        // The invoice line's balance is set to the same remainder (500 - 200 - 50
                        // = 250 in the example), so the report shows what is still owed per
                        // invoice.
                        foundRows[0].SetField<double>("dblBalance", (foundRows[0].Field<double>("dblBalance") - dtmPaidAmount) - dblCredit);
                    }
                
                }
                drCustomer.Close();
                DataSetCustomerStatement.tblStatementSummaryRow rowSummary = dataset.tblStatementSummary.NewtblStatementSummaryRow();
                // Amount due is gross invoiced minus all payments and all credit memos. For
                // example, 1000 - 300 - 100 = 600.
                rowSummary["dblAmountDue"] = dblTotalDue - dblTotalCredit - dblTotalCreditMemo;
                rowSummary["dblCurrentDue"] = current;
                rowSummary["dbl30PastDue"] = month30;
                rowSummary["dbl60PastDue"] = month60;
                rowSummary["dbl90PastDue"] = month90;
                rowSummary["dblOver90PastDue"] = overmonth90;

                dataset.tblStatementSummary.AddtblStatementSummaryRow(rowSummary);


                DataSetCustomerStatement.tblMiscellaneousRow rowMisc = dataset.tblMiscellaneous.NewtblMiscellaneousRow();

                // tblMiscellaneous is filled by position: 0 bill-to address, 1 ship-to address
                // (keys suffixed _B and _S), 2 company address, 3 company name, 4 logo path, 5
                // module name, 6 banking info from tblPreferences.
                rowMisc[0] = AddressBlocks.getCustomerAddress(sCustomer, con, String.Format("{0}_B", sStatementType), sAccountNumber, sReferenceNumber);
                rowMisc[1] = AddressBlocks.getCustomerAddress(sShiptoCustomer, con, String.Format("{0}_S", sStatementType), sAccountNumber);
                rowMisc[2] = AddressBlocks.getCompanyAddress(cmd);
                rowMisc[3] = Program.sCompanyName;
                rowMisc[4] = AddressBlocks.getLogoFilePath(cmd);
                rowMisc[5] = sModuleName;
                rowMisc[6] = db.getDataField(cmd, String.Format("SELECT memBankingInfo FROM tblPreferences"));
                dataset.tblMiscellaneous.AddtblMiscellaneousRow(rowMisc);

                // For a single (non-batch) run, recipients are registered with the last invoice
                // number read, and the .index file is moved from the install directory into the
                // listening folder. doBatchProcess writes its own index instead.
                if (!ysnIsBatch)
                {
                    EmailRecipients.addRecipients(15, "CS", sInvoice, sCustomer, sShiptoCustomer, "", false);
                    //Signal that the file is ready....
                    File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
                }


                if (dataset != null)
                {
                    // FileMode.Create overwrites any existing file with the same name. WriteSchema
                    // embeds the schema, so a reader can load the typed tables without a separate
                    // XSD.
                    FileStream sw = new FileStream(String.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create);
                    dataset.WriteXml(sw, XmlWriteMode.WriteSchema);
                    sw.Close();
                    con.Close();
                }

            }
            catch (Exception ex)
            {
                // sSQL holds the most recent query built, so the log shows which step was running
                // when the failure happened.
                Program.WriteError(String.Format("CustomerStatementXML{0}\r\n SQL = {1}", ex.Message, sSQL));
            }

        }
        /// <summary>
        /// Reads customer IDs from PrintFilter.index and builds one statement per customer. When
        /// bIncludeInvoices is true it also builds each customer's open invoice documents. It
        /// writes a BatchProcess.index record for each output and finally moves the index into the
        /// listening folder.
        /// </summary>
        public static void doBatchProcess(bool bIncludeInvoices)
        {
            string sInvoiceReportPath = "";
            string sQuery = "";
            string sSO = "";
            string sCust = "";
            string sConsolidatedInvoiceList = "";
            string sType = "";
            string sTypeName = "";
            bool ysnXMLDataset = false;
            string sPrevious = "";
            // Captured before the loop because Program.sReportName is overwritten with invoice
            // report paths inside it. Later customers still need the statement report ID.
            string sReportID = Program.sReportName;

            try
            {
                //Get the list of customers to print.....!

                DataSetPrintFilter filterData = new DataSetPrintFilter();
                FileStream fs1 = new FileStream(Program.sInstallDir + "\\PrintFilter.index", System.IO.FileMode.Open);
                try
                {
                    // Each tblFilter row's P1 value is treated as a customer ID.
                    filterData.ReadXml(fs1);
                }
                finally
                {
                    fs1.Close();
                    fs1.Dispose();
                }

                //Create an index filename that will hold our batch instructions...
                File.Delete(Program.sInstallDir + "BatchProcess.index");
                // The index is built by appending lines, which is why the old file is deleted
                // first. Otherwise new records would be appended to the previous batch's content.
                Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", "BatchProcess.index");
                Program.WriteToFile("<DataSetBatchIndex xmlns=\"http://tempuri.org/DataSetBatchIndex.xsd\">", "BatchProcess.index");

                OleDbConnection con = new OleDbConnection(db.ConnectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = con;
                OleDbDataReader drCustomer;
                //Foreach customer in the filter...
                for (int y = 0;y < filterData.tblFilter.Count; y++)
                {
                    sCust = filterData.tblFilter[y].P1.ToString();
                    // The shared file name is the report ID up to its first dot, plus the customer
                    // ID; for example, Statement.repx and C100 give Statement-C100. A report ID
                    // without a dot makes Substring throw, and the outer catch ends the whole
                    // batch.
                    Program.sSharedFileName = string.Format("{0}-{1}", sReportID.Substring(0, sReportID.IndexOf(".")), sCust);


                    string sXmlFile = String.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName);
                    // The old XML is deleted so that File.Exists below reflects only this run of
                    // doXML.
                    File.Delete(sXmlFile);
                    doXML(sCust, "CS", true, true);
                    // doXML logs its own errors; a statement whose XML was not produced gets no index record
                    if (!File.Exists(sXmlFile)) continue;

                    // If the .repx copy fails, the error is logged but the statement's index
                    // record is still written.
                    if (!Program.copyRepxFile(sReportID))
                    {
                        Program.WriteError(String.Format("Program{0}\r\n ", "The .repx file (" + sReportID + ") cannot be located or copied to local machine."));
                    }

                    // Statement record: sreportid is the customer ID, sfilename is the .repx path
                    // under the listening folder, the action is Print, and parameters p01 to p14
                    // are empty.
                    Program.WriteToFile("<dtReports>", "BatchProcess.index");
                    Program.WriteToFile(String.Format("<sreportid>{0}</sreportid>", sCust), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<sfilename>{0}</sfilename>", Program.sListeningFolder + Program.sSharedFileName + ".repx"), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<saction>{0}</saction>", "Print"), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p01>{0}</p01>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p02>{0}</p02>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p03>{0}</p03>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p04>{0}</p04>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p05>{0}</p05>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p06>{0}</p06>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p07>{0}</p07>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p08>{0}</p08>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p09>{0}</p09>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p10>{0}</p10>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p11>{0}</p11>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p12>{0}</p12>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p13>{0}</p13>", ""), "BatchProcess.index");
                    Program.WriteToFile(String.Format("<p14>{0}</p14>", ""), "BatchProcess.index");
                    Program.WriteToFile("</dtReports>", "BatchProcess.index");





                    if (bIncludeInvoices)
                    {
                        sQuery = "SELECT tblInvoice.strInvoiceNumber, tblInvoice.strType, tblInvoice.lngConsolidateID FROM tblInvoice ";
                        // Same open-invoice filter as doXML uses, so the invoices printed match
                        // the lines on the statement.
                        sQuery += String.Format("WHERE (((tblInvoice.strBillTo)='{0}') AND ((tblInvoice.strStatus)<>'VOID' Or (tblInvoice.strStatus) Is Null) AND ((tblInvoice.ysnPaidInFull)=0))", sCust.Replace("'", "''"));

                        drCustomer = db.getDataReader(cmd, sQuery);
                        while (drCustomer.Read())
                        {
                            sSO = drCustomer["strInvoiceNumber"].ToString();
                            sType = drCustomer["strType"].ToString();
                            // Maps the invoice type code to the report type name used to find that
                            // type's default report.
                            switch (sType)
                            {
                                case "SI":
                                    sTypeName = "Text Sales Invoice";
                                    break;
                                case "I":
                                    sTypeName = "Sales Invoice";
                                    break;
                                case "PB":
                                    sTypeName = "Period Billing Invoice";
                                    break;
                                case "SB":
                                    sTypeName = "Service Invoice";
                                    break;
                            }
                            // The default report for the type is looked up and stored in
                            // Program.sReportName, because the invoice XML code reads its report
                            // from there.
                            sInvoiceReportPath = db.getDataField2(string.Format("SELECT tblReport.sReportPath FROM tblReportType INNER JOIN tblReport ON tblReportType.lngDefaultID = tblReport.lngID WHERE (((tblReportType.sType)='{0}'))", sTypeName));
                            Program.sReportName = sInvoiceReportPath;

                            Console.WriteLine(String.Format("{0}", sSO));

                            ysnXMLDataset = Convert.ToBoolean(db.getDataField2(String.Format("SELECT ysnXMLDataset FROM tblReport WHERE sReportPath = '{0}'", sInvoiceReportPath.Replace("'", "''"))));
                            // The invoice's shared file name is its report path up to the first
                            // dot, plus the invoice number; the same dot requirement as for
                            // statements applies.
                            Program.sSharedFileName = string.Format("{0}-{1}", sInvoiceReportPath.Substring(0, sInvoiceReportPath.IndexOf(".")), sSO);

                            if (!string.IsNullOrEmpty(sConsolidatedInvoiceList))
                            {
                                // sPrevious is a pipe-separated list of consolidated lists already
                                // produced. A repeat is skipped with continue, which also skips
                                // its index record.
                                if (sPrevious.Contains(sConsolidatedInvoiceList + "|"))
                                {
                                    continue;
                                }
                                else if (!string.IsNullOrEmpty(sConsolidatedInvoiceList))
                                {
                                    if (sType == "SB")
                                    {
                                        // SB invoices use the service-billing consolidated
                                        // builder; every other type uses the PB builder.
                                        InvoiceXML.doXMLConsolidated_SB(sConsolidatedInvoiceList, true, ysnXMLDataset);
                                    }
                                    else
                                    {
                                        InvoiceXML.doXMLConsolidated_PB(sConsolidatedInvoiceList, true, ysnXMLDataset);
                                    }
                                    sPrevious = sPrevious + sConsolidatedInvoiceList + "|";
                                }
                            }
                            else
                            {
                                // Single invoice: built directly from its number and type code.
                                InvoiceXML.doXML(sSO, sType, true, ysnXMLDataset, 0);
                            }

                            // Unlike the statement record, an invoice record is only written when
                            // its .repx file was copied.
                            if (!Program.copyRepxFile(sInvoiceReportPath))
                            {
                                Program.WriteError(String.Format("Program{0}\r\n ", "The .repx file (" + sInvoiceReportPath + ") cannot be located or copied to local machine."));
                            }
                            else
                            {
                                Program.WriteToFile("<dtReports>", "BatchProcess.index");
                                Program.WriteToFile(String.Format("<sreportid>{0}</sreportid>", db.checkEmpty((sSO))), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<sfilename>{0}</sfilename>", Program.sListeningFolder + Program.sSharedFileName + ".repx"), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<saction>{0}</saction>", "print"), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p01>{0}</p01>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p02>{0}</p02>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p03>{0}</p03>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p04>{0}</p04>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p05>{0}</p05>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p06>{0}</p06>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p07>{0}</p07>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p08>{0}</p08>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p09>{0}</p09>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p10>{0}</p10>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p11>{0}</p11>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p12>{0}</p12>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p13>{0}</p13>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p14>{0}</p14>", ""), "BatchProcess.index");
                                Program.WriteToFile(String.Format("<p15>{0}</p15>", ""), "BatchProcess.index");
                                Program.WriteToFile("</dtReports>", "BatchProcess.index");
                            }
                            
                        }
                        drCustomer.Close();
                    }
                }

                // The root element is closed before the move below, so the file is complete when
                // the listener sees it in the listening folder.
                Program.WriteToFile("</DataSetBatchIndex>", "BatchProcess.index");

                //Signal that the batch.index batch processing is ready!
                File.Move(Program.sInstallDir + "BatchProcess.index", Program.sListeningFolder + "\\BatchProcess.index");



            }
            catch (Exception ex)
            {
                // Any exception ends the batch. The index is then neither closed nor moved, so the
                // listener never receives a partial batch.
                Program.WriteError(String.Format("doBatchProcess{0}\r\n", ex.Message));
            }


        }

        /// <summary>
        /// Maps a due date to an aging bucket by whole days past due compared with today. Zero or
        /// fewer days gives Current; 1 to 30 gives "30"; 31 to 60 gives "60"; 61 to 90 gives "90";
        /// anything later gives "Over 90". For example, 45 days past due returns "60".
        /// </summary>
        public static string findInterval(DateTime dtmDueDate)
        {
            try 
            {
                TimeSpan diff = DateTime.Today.Subtract(dtmDueDate);
                if (diff.Days <= 0)
                {
                    return "Current";
                }
                else if (diff.Days < 31)
                {
                    return "30";
                }
                else if (diff.Days < 61)
                {
                    return "60";
                }
                else if (diff.Days < 91)
                {
                    return "90";
                }
                else
                {
                    return "Over 90";
                }
                    
            }
            catch (Exception e)
            {
                Program.WriteError(String.Format("findInterval{0}\r\n", e.Message));
                // The error is logged and "" is returned; doXML then counts that invoice in the
                // over-90 bucket.
                return "";
            }
        }

    }
}
