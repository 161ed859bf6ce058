/*
 * Builds a profitability report for a list of record IDs and writes it, with its schema, to an XML
 * file in the listening folder. doXML_SEC_withFilter reads each record's sLinkID as a contract ID,
 * and doXML_SE_withFilter reads it as an equipment ID. Each method opens one OleDb connection and
 * reads the contract or equipment row and the related customer rows. It then loads invoice-line,
 * periodic-billing and service-task totals into tblProfitability rows tagged SI, PB or SB, totals
 * them per ID into tblSummary, and records the date and labour-burden settings in
 * tblMiscellaneous. Tokens in sFunctionName turn on date filtering (_INV), periodic-billing-only
 * output (_INVPB) and, for contracts, forced output (_MECHA). Both methods depend on shared static
 * state in db and Program.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;

namespace ZenriLia
{
    /// <summary>
    /// Holds only static methods with no state of their own. The connection string, database type,
    /// field lists, output folder and file name all come from the db and Program statics.
    /// </summary>
    class ProfitabilityCommon
    {
        // V10.2.1 Centralized Profitability Method - now using ConnectionString
        public static void doXML_SEC_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            // Each record's contract goes into dsXML only once one of its invoices produces a
            // profitability row, or when the run is a _MECHA run. The contract's bill-to customer
            // and its own customer go in with it, and the summary then totals the rows per
            // contract. sSQL always holds the last query built, so the error log at the bottom of
            // the loop can show the statement that failed.
            string sSQL = "";
            // Set from the current contract's strBillToID_PB. It becomes the first customer looked
            // up and is stamped as sBillToID on every profitability row of that contract.
            string sServiceCompanyRepID = "";
            string sDateRange = "";
            string invoiceDate = "";

            // Reassigned from each record's sLinkID at the top of every loop pass.
            long SEC = 0;
            string sCustomerID = string.Empty;

            // Parsed once, before the connection opens, with the current culture. If the settings
            // table is empty or the burden text is not a number, this throws out of the method
            // before any query runs. Every profitability row then carries this same value.
            double laborBurden = double.Parse(dsRecords.tblSettings[0].laborburden);

            // Access wraps date literals in #, and the other database types take quoted strings.
            // Both filter strings below use this delimiter on each side of the date.
            if (db.iDatabaseType == (int)DatabaseType.Access2007){sDateRange = "#";}
            else{sDateRange = "'";}

            // Collects every output table in memory until the single WriteXml call near the end.
            DataSetProfitabilityReports dsXML = new DataSetProfitabilityReports();

            // This one connection and command serve every query in the method, which is why each
            // reader is closed before the next query is issued.
            OleDbConnection objConn = new OleDbConnection(db.ConnectionString);
            objConn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = objConn;

            // Starts as null, so a failure before the first query reaches the general catch with
            // no reader; that is why the general catch uses ?. on it.
            OleDbDataReader objRst = null;

            // internal invoices

            if (sFunctionName.Contains("_INV"))
            {
                // Because "_INVPB" also contains "_INV", a periodic-billing-only run still gets
                // this date filter. The dates are sent as yyyy-MM-dd so they do not depend on the
                // culture. With the same filter text, Between includes both end dates.
                invoiceDate = string.Format(" AND (tblInvoice.dtmDate Between {0}{1}{0} And {0}{2}{0})",
                                                                 sDateRange,
                                                                System.Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToString("yyyy-MM-dd"),
                                                                System.Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToString("yyyy-MM-dd"));
            }

            // Each record is handled in its own try. A failure on one contract is logged, and the
            // loop goes on to the next record.
            for (int i = 0; i < dsRecords.tblRecords.Count; i++)
            {
                try
                {
                    // A sLinkID that is not an integer throws FormatException here. The general
                    // catch logs it, and that record adds nothing.
                    SEC = Int64.Parse(dsRecords.tblRecords[i].sLinkID.ToString());

                    // Decides whether the contract row built below is added at the end of this
                    // pass. It is set by _MECHA runs or by any SI, PB or SB row being added.
                    Boolean writeSEC = false;
                    //v3.8.0.2 bug fix - check if the invoice includes a mecha check - if so always display it'
                    if (sFunctionName.Contains("_MECHA"))
                    {
                        writeSEC = true;
                    }

                    // Only a contract already added to dsXML is skipped. If a contract was read
                    // but not added because it had no invoices, and its ID repeats, it is queried
                    // again.
                    DataRow[] foundPTRowscheckdup = dsXML.tblServiceEquipmentContract.Select(string.Format("lngSECID={0}", SEC));

                    if (foundPTRowscheckdup.Length == 0) // check that it is not a ducplicate row
                    {
                        // constructing the filter
                        db.getSEC_FieldList();
                        // db.getSEC_FieldList must run first so that tblSEC_FieldList is filled.
                        // The columns are copied into the typed row by ordinal further down, so
                        // this list's order must match the typed table's column order.
                        sSQL = string.Format("SELECT {0} FROM tblServiceEquipmentContract ", db.tblSEC_FieldList);
                        sSQL += string.Format("WHERE (((tblServiceEquipmentContract.lngSECID)={0}))", SEC);

                        // A single Read is enough because lngSECID selects at most the one
                        // contract. HasRows then tells whether the contract exists at all.
                        objRst = db.getDataReader(cmd, sSQL);
                        objRst.Read();

                        if (objRst.HasRows)
                        {
                            // The contract's bill-to and its own customer can differ, so both are
                            // kept and both are looked up below.
                            sServiceCompanyRepID = objRst["strBillToID_PB"].ToString();//CustomerID
                            sCustomerID = objRst["strCustomerID"].ToString();
                            //added for reports 8.1.1 - allows for tooltip PrimarySerial and Missing Hours in the hte grid
                            string strSerialNumber = db.getDataField2(string.Format("SELECT strSerialNumber FROM tblServiceEquipment WHERE lngSEID={0}", objRst["lngSEID"]));
                            // Single quotes are doubled so that a customer ID containing an
                            // apostrophe stays inside the SQL string literal.
                            string cName = db.getDataField2(string.Format("SELECT CompanyName FROM tblCustomers WHERE CustomerID='{0}'", sCustomerID.Replace("'", "''")));

                            // serial number reading

                            DataSetProfitabilityReports.tblServiceEquipmentContractRow newRowContract = dsXML.tblServiceEquipmentContract.NewtblServiceEquipmentContractRow();
                            // Copies each reader column into the same ordinal of the typed row.
                            // The serial and company name are set by column name, not by position.
                            for (int j = 0; j < objRst.FieldCount; j++)
                            {
                                newRowContract[j] = objRst.GetValue(j);
                                newRowContract["PrimarySerialNumber"] = strSerialNumber;//Primary Serial Number
                                newRowContract["CompanyName"] = cName;
                            }
                            // The reader is closed now, but the contract row is added only at the
                            // end of the pass, and only when writeSEC is true.
                            objRst.Close();

                            // the following checks if the RepID is already listed in the dataset before a new REPID is being added. If it exists, it will not add and let
                            // the constraint exception to just ignore it.
                            try
                            {
                                // The DataTable filter doubles quotes the same way as the SQL
                                // does. A customer already in dsXML, for example from an earlier
                                // contract with the same bill-to, is not read again.
                                DataRow[] checkR1 = dsXML.tblCustomers.Select(string.Format("CustomerID= '{0}'", sServiceCompanyRepID.Replace("'", "''")));
                                if (checkR1.Length == 0)
                                {
                                    // The column list is copied into tblCustomersRow by ordinal,
                                    // so its order must match the typed customers table.
                                    sSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblCustomers.TaxGroupID, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.QtyPricing, tblCustomers.PriceID, ";
                                    sSQL += "tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblCustomers.strDefaultPaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.ysnModified, tblCustomers.CreditLimit, tblCustomers.ysnSometimesBillto, tblCustomers.strAttention, tblCustomers.intLabourSurchargeFlag, tblCustomers.intTravelSurchargeFlag, tblCustomers.dblLabourSurcharge, ";
                                    sSQL += "tblCustomers.dblTravelSurcharge, tblCustomers.strPhoneNumber, tblCustomers.strFaxNumber, tblCustomers.ysnExported, tblCustomers.State, tblCustomers.strSalesperson, tblCustomers.sCustomerPassword, tblCustomers.ysnWebActive, tblCustomers.lngPaymentTypeID, tblCustomers.intBillingMethod, tblCustomers.intLongDistance, tblCustomers.ysnProspect, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers.lngCurrencyID, tblCustomers.ysnVIP FROM tblCustomers ";
                                    sSQL += String.Format("WHERE (((tblCustomers.CustomerID)='{0}'))", sServiceCompanyRepID.Replace("'", "''"));

                                    // The reader was already closed above, and this guard keeps
                                    // the close from depending on the path taken.
                                    if (!objRst.IsClosed){objRst.Close();}

                                    objRst = db.getDataReader(cmd, sSQL);
                                    objRst.Read();
                                    if (objRst.HasRows)
                                    {
                                        DataSetProfitabilityReports.tblCustomersRow newRowCustomer = dsXML.tblCustomers.NewtblCustomersRow();
                                        for (int j = 0; j < objRst.FieldCount; j++)
                                        {
                                            newRowCustomer[j] = objRst.GetValue(j);
                                        }
                                        // If the typed table rejects a duplicate key here, the
                                        // ConstraintException below ends the customer step. The
                                        // invoice queries still run.
                                        dsXML.tblCustomers.AddtblCustomersRow(newRowCustomer);
                                    }
                                    objRst.Close();
                                }

                                // When the contract's customer is the same as its bill-to, this
                                // lookup finds the row just added and skips the second query.
                                DataRow[] checkR2 = dsXML.tblCustomers.Select(string.Format("CustomerID= '{0}'", sCustomerID.Replace("'", "''")));
                                if (checkR2.Length == 0)
                                {
                                    sSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblCustomers.TaxGroupID, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.QtyPricing, tblCustomers.PriceID, ";
                                    sSQL += "tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblCustomers.strDefaultPaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.ysnModified, tblCustomers.CreditLimit, tblCustomers.ysnSometimesBillto, tblCustomers.strAttention, tblCustomers.intLabourSurchargeFlag, tblCustomers.intTravelSurchargeFlag, tblCustomers.dblLabourSurcharge, ";
                                    sSQL += "tblCustomers.dblTravelSurcharge, tblCustomers.strPhoneNumber, tblCustomers.strFaxNumber, tblCustomers.ysnExported, tblCustomers.State, tblCustomers.strSalesperson, tblCustomers.sCustomerPassword, tblCustomers.ysnWebActive, tblCustomers.lngPaymentTypeID, tblCustomers.intBillingMethod, tblCustomers.intLongDistance, tblCustomers.ysnProspect, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers.lngCurrencyID, tblCustomers.ysnVIP FROM tblCustomers ";
                                    sSQL += String.Format("WHERE (((tblCustomers.CustomerID)='{0}'))", sCustomerID.Replace("'", "''"));

                                    if (!objRst.IsClosed){objRst.Close();}

                                    objRst = db.getDataReader(cmd, sSQL);
                                    objRst.Read();
                                    if (objRst.HasRows)
                                    {
                                        DataSetProfitabilityReports.tblCustomersRow newRowCustomer = dsXML.tblCustomers.NewtblCustomersRow();
                                        for (int j = 0; j < objRst.FieldCount; j++)
                                        {
                                            newRowCustomer[j] = objRst.GetValue(j);
                                        }
                                        dsXML.tblCustomers.AddtblCustomersRow(newRowCustomer);
                                    }
                                    objRst.Close();
                                }
                            }
                            catch (ConstraintException)
                            {
                                // Only closes the reader. The contract is still processed, so a
                                // constraint clash on a customer drops nothing but that customer
                                // row.
                                objRst.Close();
                            }

                            // invoices for SEC
                            if (!sFunctionName.Contains("_INVPB"))
                            {
                                try
                                {
                                    // Totals come from one row per line detail. With detail rows
                                    // of 2×cost 5/price 8 and 1×cost 3/price 4 on a line with
                                    // discount 1, TotalCost = 10+3 = 13 and TotalPrice =
                                    // (16−1)+(4−1) = 18. The line discount is subtracted once per
                                    // detail row. Min is used for dblOC because that per-invoice
                                    // value repeats on every joined row.
                                    sSQL = "SELECT tblInvoice.strInvoiceNumber AS InvoiceNumber, Sum([tblInvoiceLineItemDetail].[dblQuantity]*[tblInvoiceLineItemDetail].[dblCost]) AS TotalCost, Sum([tblInvoiceLineItemDetail].[dblQuantity]*[tblInvoiceLineItemDetail].[dblPrice]-[tblInvoiceLineItem].[dblDiscount]) AS TotalPrice,  Min(tblInvoice.dblOC) AS OtherCharges FROM (tblInvoice INNER JOIN tblInvoiceLineItem ON tblInvoice.strInvoiceNumber = tblInvoiceLineItem.strInvoiceNumber) INNER JOIN tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber ";
                                    sSQL += String.Format("WHERE ((tblInvoice.lngSECID={0}) AND (tblInvoice.strType='I' Or tblInvoice.strType='SI') AND (tblInvoice.strStatus Is Null) AND (tblInvoice.lngSECID Is Not Null){1}) GROUP BY tblInvoice.strInvoiceNumber", SEC, invoiceDate);

                                    if (!objRst.IsClosed){objRst.Close();}

                                    objRst = db.getDataReader(cmd, sSQL);

                                    while (objRst.Read())
                                    {
                                        DataSetProfitabilityReports.tblProfitabilityRow newRow = dsXML.tblProfitability.NewtblProfitabilityRow();
                                        newRow["sType"] = "SI";
                                        newRow["sInvoiceNumber"] = objRst["InvoiceNumber"].ToString();
                                        newRow["lngSECID"] = SEC;
                                        newRow["dblPartsCost"] = Convert.ToDouble(objRst["TotalCost"]);
                                        newRow["dblPartsSold"] = Convert.ToDouble(objRst["TotalPrice"]);
                                        newRow["dblOtherCharge"] = Convert.ToDouble(objRst["OtherCharges"]);
                                        newRow["sBillToID"] = sServiceCompanyRepID;
                                        //R 8.1.2 adding amount to total due for charts to use Total Due Formula
                                        newRow["dblLaborBurden"] = laborBurden;
                                        dsXML.tblProfitability.AddtblProfitabilityRow(newRow);
                                        // A single invoice row is enough for the contract to be
                                        // written out.
                                        writeSEC = true;
                                    }
                                    objRst.Close();
                                }
                                catch (ConstraintException)
                                {
                                    // A constraint clash ends only the SI rows of this contract.
                                    // The PB and SB queries below still run.
                                    objRst.Close();
                                }
                            }

                            // periodic invoices for SEC

                            try
                            { 
                                // Period and meter charges are summed over the billing-detail rows
                                // of each invoice. dblOC and dblDiscount belong to the invoice
                                // itself and repeat on each joined row, so Min takes them once.
                                sSQL = "SELECT Sum(tblInvoicePeriodBillingDetails.dblPeriodCharge) AS dblPeriod, Sum(tblInvoicePeriodBillingDetails.dblMeterCharge) AS dblMeter, tblInvoice.strInvoiceNumber, Min(tblInvoice.dblOC) AS dblOtherCharge, Min(tblInvoice.dblDiscount) AS dblDiscount FROM tblInvoice INNER JOIN tblInvoicePeriodBillingDetails ON tblInvoice.strInvoiceNumber = tblInvoicePeriodBillingDetails.strInvoiceNumber ";
                                // This query has no type or status filter, and it runs on every
                                // path, including _INVPB runs. Grouping by lngSECID as well as
                                // invoice number keeps one row per invoice for this contract.
                                sSQL += String.Format("WHERE ((tblInvoicePeriodBillingDetails.lngSECID={0}){1}) GROUP BY tblInvoicePeriodBillingDetails.lngSECID, tblInvoice.strInvoiceNumber", SEC, invoiceDate);

                                if (!objRst.IsClosed){objRst.Close();}

                                objRst = db.getDataReader(cmd, sSQL);
                                while (objRst.Read())
                                {
                                    DataSetProfitabilityReports.tblProfitabilityRow newRow = dsXML.tblProfitability.NewtblProfitabilityRow();
                                    // PB rows set the period, meter, discount and other-charge
                                    // columns but none of the labour, travel or parts columns.
                                    newRow["sType"] = "PB";
                                    newRow["sInvoiceNumber"] = objRst["strInvoiceNumber"].ToString();
                                    newRow["lngSECID"] = SEC;
                                    newRow["dblPeriodCharge"] = Convert.ToDouble(objRst["dblPeriod"]);
                                    newRow["dblMeterCharge"] = Convert.ToDouble(objRst["dblMeter"]);
                                    newRow["dblDiscount"] = Convert.ToDouble(objRst["dblDiscount"]);
                                    newRow["dblOtherCharge"] = Convert.ToDouble(objRst["dblOtherCharge"]);
                                    newRow["sBillToID"] = sServiceCompanyRepID;
                                    newRow["dblLaborBurden"] = laborBurden;
                                    dsXML.tblProfitability.AddtblProfitabilityRow(newRow);
                                    // Periodic billing by itself is enough to put the contract in
                                    // the output.
                                    writeSEC = true;
                                }
                                objRst.Close();
                            }
                            catch (ConstraintException)
                            {
                                // Closes the reader only. The service-task query that follows
                                // still runs.
                                objRst.Close();
                            }

                            //service invoices for SEC
                            if (!sFunctionName.Contains("_INVPB"))
                            {
                                try
                                {
                                    // Produces one row per service task, not per invoice. The
                                    // subqueries total the billed labour and travel hours of the
                                    // row's own task.
                                    sSQL = "SELECT TASK.lngSECID, tblInvoice.strInvoiceNumber AS InvoiceNumber, TASK.dblBilledLabour AS Labour, TASK.dblBilledTravel AS Travel, TASK.dblPartsCost AS PartsCost, TASK.dblBilledParts AS PartsPrice, TASK.dblExpenseCost, tblInvoice.dblDiscount, tblInvoice.dblOC, tblInvoice.dblExpense AS dblExpenseAmount,(SELECT SUM(tblServiceTaskTech.dblBilledLabourHours) " +
                                                 "FROM tblServiceTaskTech INNER JOIN tblServiceTask ON tblServiceTaskTech.lngServiceTaskID = tblServiceTask.lngServiceTaskID " +
                                                 "WHERE (tblServiceTask.lngServiceTaskID = TASK.lngServiceTaskID)) as LaborHours," +
                                               "(SELECT SUM(tblServiceTaskTech.dblBilledTravelHours) " +
                                                 "FROM tblServiceTaskTech INNER JOIN tblServiceTask ON tblServiceTaskTech.lngServiceTaskID = tblServiceTask.lngServiceTaskID " +
                                                 "WHERE (tblServiceTask.lngServiceTaskID = TASK.lngServiceTaskID)) as TravelHours " +
                                              "FROM tblInvoice  " +
                                                 "INNER JOIN tblServiceTask TASK ON tblInvoice.strInvoiceNumber = TASK.strInvoiceNumber ";
                                    // The contract filter is on the invoice's lngSECID, and the
                                    // task rows are reached through the invoice number. There is
                                    // no type or status filter.
                                    sSQL += String.Format("WHERE tblInvoice.lngSECID={0}{1}", SEC, invoiceDate);

                                    if (!objRst.IsClosed){objRst.Close();}

                                    objRst = db.getDataReader(cmd, sSQL);

                                    while (objRst.Read())
                                    {
                                        // The invoice's own discount, other charge and expense go
                                        // on the row of its first task only.
                                        bool firstTask = dsXML.tblProfitability.Select(string.Format("sType='SB' AND sInvoiceNumber='{0}'", objRst["InvoiceNumber"].ToString().Replace("'", "''"))).Length == 0;
                                        DataSetProfitabilityReports.tblProfitabilityRow newRow = dsXML.tblProfitability.NewtblProfitabilityRow();
                                        newRow["sType"] = "SB";
                                        newRow["sInvoiceNumber"] = objRst["InvoiceNumber"].ToString();
                                        newRow["lngSECID"] = SEC;
                                        newRow["dblPartsCost"] = Convert.ToDouble(objRst["PartsCost"]);
                                        newRow["dblPartsSold"] = Convert.ToDouble(objRst["PartsPrice"]);
                                        // For an invoice with discount 10 and two tasks, the first
                                        // row gets 10 and the second gets 0, so the summary totals
                                        // 10 rather than 20. The first-task check looks at SB rows
                                        // from every contract processed so far, matched by invoice
                                        // number alone.
                                        newRow["dblDiscount"] = firstTask ? Convert.ToDouble(objRst["dblDiscount"]) : 0;
                                        newRow["dblOtherCharge"] = firstTask ? Convert.ToDouble(objRst["dblOC"]) : 0;
                                        // The expense cost belongs to the task, so every task row
                                        // keeps its own value.
                                        newRow["dblExpenseCost"] = Convert.ToDouble(objRst["dblExpenseCost"]);
                                        newRow["dblExpensePrice"] = firstTask ? Convert.ToDouble(objRst["dblExpenseAmount"]) : 0;
                                        // The task's billed labour and travel amounts are what
                                        // fill the labour and travel cost columns.
                                        newRow["dblLaborCost"] = Convert.ToDouble(objRst["Labour"]);
                                        newRow["dblTravelCost"] = Convert.ToDouble(objRst["Travel"]);
                                        // A task with no technician rows has NULL subquery sums.
                                        // The conversion then throws, and the outer catch logs it
                                        // and ends this contract.
                                        newRow["dblLaborHours"] = Convert.ToDouble(objRst["LaborHours"]);
                                        newRow["dblTravelHours"] = Convert.ToDouble(objRst["TravelHours"]);
                                        newRow["sBillToID"] = sServiceCompanyRepID;
                                        newRow["dblLaborBurden"] = laborBurden;
                                        dsXML.tblProfitability.AddtblProfitabilityRow(newRow);
                                        writeSEC = true;
                                    }
                                    objRst.Close();
                                }
                                catch (ConstraintException)
                                {
                                    objRst.Close();
                                }
                            }

                            // A contract with no invoice rows, outside a _MECHA run, is left out.
                            // Any customer rows added for it above stay in dsXML.
                            if (writeSEC)
                            {
                                dsXML.tblServiceEquipmentContract.AddtblServiceEquipmentContractRow(newRowContract);
                            }
                        }
                        else
                        {
                            // No contract row exists for this ID, so only the reader is closed.
                            // Nothing is added for the record.
                            objRst.Close();
                        }
                    }
                }
                catch (ConstraintException)
                {
                    // Closes the open reader so that the next record can run its queries on the
                    // shared connection.
                    objRst.Close();
                }
                catch (Exception e)
                {
                    // The message text follows the method name directly, and the SQL goes on the
                    // next line. The loop then moves on to the next record.
                    Program.WriteError(string.Format("ProfitabilityCommon.doXML_SEC_withFilter{0}\r\n SQL = {1}", e.Message, sSQL));
                    objRst?.Close();
                }
            }
            // summarizing from AddSummaryInfo()
            for (int k = 0; k < dsXML.tblServiceEquipmentContract.Count; k++)
            {
                int secID = dsXML.tblServiceEquipmentContract[k].lngSECID;

                DataSetProfitabilityReports.tblSummaryRow newRow = dsXML.tblSummary.NewtblSummaryRow();

                // A _MECHA contract can be added with no profitability rows. It then gets no
                // summary row, unlike the equipment method, which writes a row of zeros.
                DataRow[] foundPTRows = dsXML.tblProfitability.Select(string.Format("lngSECID={0}", secID));
                if (foundPTRows.Length != 0)
                {
                    newRow.lngSECID = secID;
                    // Each Compute totals only this contract's rows. For example, two SB rows with
                    // labour 100 and 50 give a dblLaborCost of 150.
                    newRow.dblDiscount = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblDiscount)", string.Format("lngSECID={0}", secID)));
                    newRow.dblExpenseCost = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblExpenseCost)", string.Format("lngSECID={0}", secID)));
                    newRow.dblExpensePrice = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblExpensePrice)", string.Format("lngSECID={0}", secID)));
                    // Every row carries the same burden value from settings, so MIN returns that
                    // value.
                    newRow.dblLaborBurden = System.Convert.ToDouble(dsXML.tblProfitability.Compute("MIN(dblLaborBurden)", string.Format("lngSECID={0}", secID)));
                    newRow.dblLaborCost = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblLaborCost)", string.Format("lngSECID={0}", secID)));
                    newRow.dblLaborHours = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblLaborHours)", string.Format("lngSECID={0}", secID)));
                    newRow.dblMeterCharge = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblMeterCharge)", string.Format("lngSECID={0}", secID)));
                    newRow.dblOtherCharge = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblOtherCharge)", string.Format("lngSECID={0}", secID)));
                    newRow.dblPartsCost = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblPartsCost)", string.Format("lngSECID={0}", secID)));
                    newRow.dblPartsSold = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblPartsSold)", string.Format("lngSECID={0}", secID)));
                    newRow.dblPeriodCharge = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblPeriodCharge)", string.Format("lngSECID={0}", secID)));
                    newRow.dblTravelCost = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblTravelCost)", string.Format("lngSECID={0}", secID)));
                    newRow.dblTravelHours = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblTravelHours)", string.Format("lngSECID={0}", secID)));
                    dsXML.tblSummary.AddtblSummaryRow(newRow);
                }
            }

            #region write filter list (if any)
            // Writes one row that records the settings used. Ordinals 0, 1 and 2 hold the start
            // date, the end date and the labour burden.
            if (dsRecords.tblSettings.Rows.Count>0)
            {
                DataSetProfitabilityReports.tblMiscellaneousRow newRow = dsXML.tblMiscellaneous.NewtblMiscellaneousRow();
            
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    // Convert.ToDateTime reads the setting text with the current culture, the same
                    // way the date filter did above.
                    newRow[0] = System.Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    newRow[1] = System.Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    // laborBurden is already a double, so the burden written here is the value
                    // every profitability row got.
                    newRow[2] = Convert.ToDouble(laborBurden);
                }
                dsXML.tblMiscellaneous.AddtblMiscellaneousRow(newRow);
            }

            #endregion

            if (dsXML == null)
                return;

            #region save filename

            string strExePath = null;

            // l'emplacement du .exe
            strExePath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);
            // Only an empty or null folder is replaced. The exe folder is written back to the
            // shared static, so later runs keep using it.
            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                Program.sListeningFolder = strExePath;

            #endregion

            // FileMode.Create replaces any file of the same name, so each run overwrites the
            // previous report.
            using (FileStream xmlFileStream =
                    new FileStream(string.Format("{0}{1}.xml",Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
            {
                // WriteSchema puts the typed table layout into the file, so a reader can rebuild
                // the tables with their column types.
                dsXML.WriteXml(xmlFileStream, XmlWriteMode.WriteSchema);
            }
            // The connection, command and dataset are released only once the XML has been written.
            objConn.Dispose();
            cmd.Dispose();
            dsXML.Dispose();
        }

        //---------
        // V10.2.1 Centralized Profitability Method - now using ConnectionString
        //---------
        public static void doXML_SE_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            // Works like the contract method but is keyed on equipment IDs. The equipment row is
            // added as soon as it is found, with no dependence on invoices, and its own customer
            // is the only customer read and the bill-to on every row. The SE method checks only
            // _INV, not _INVPB or _MECHA. It writes a summary row for every numeric record ID,
            // with zeros where nothing was found.
            string sSQL = "";
            string sDateRange = string.Empty;

            long SE = 0;
            string sCustomerID = string.Empty;
            string invoiceDate = string.Empty;

            // Access takes # around date literals, and the other database types take quotes.
            if (db.iDatabaseType == (int)DatabaseType.Access2007)
            {sDateRange = "#";}
            else
            {sDateRange = "'";}

            // internal invoices

            if (sFunctionName.Contains("_INV"))
            {
                // This is the same inclusive filter as in the contract method. It is built only
                // for _INV runs and appended to all three invoice queries.
                invoiceDate = string.Format(" AND (tblInvoice.dtmDate Between {0}{1}{0} And {0}{2}{0})",
                                                                 sDateRange,
                                                                System.Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToString("yyyy-MM-dd"),
                                                                System.Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToString("yyyy-MM-dd"));
            }

            // Holds every output table until the single write at the end.
            DataSetProfitabilityReports dsXML = new DataSetProfitabilityReports();

            // One connection and command serve every query, so each reader is closed before the
            // next query is issued.
            OleDbConnection objConn = new OleDbConnection(db.ConnectionString);
            objConn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = objConn;

            // Stays null until the first query, which is why the general catch closes it with ?.
            OleDbDataReader objRst = null;

            // we start serching for SE
            for (int i = 0; i < dsRecords.tblRecords.Count; i++)
            {
                try
                {
                    // A non-numeric sLinkID throws here. The general catch logs it, and that
                    // record adds no rows.
                    SE = Int64.Parse(dsRecords.tblRecords[i].sLinkID.ToString());

                    // constructing the filter
                    db.getSE_FieldList();
                    // db.getSE_FieldList must run first. The model class and number are appended
                    // after the equipment columns. Because of the inner join to tblMCMN, equipment
                    // without a matching model row is not found.
                    sSQL = string.Format("SELECT {0}, tblMCMN.strModelClass, tblMCMN.strModelNumber ", db.tblSE_FieldList);
                    sSQL += "FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                    sSQL += String.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", SE);

                    // lngSEID picks at most one equipment row, so one Read is enough, and HasRows
                    // says whether it exists.
                    objRst = db.getDataReader(cmd, sSQL);
                    objRst.Read();

                    if (objRst.HasRows)
                    {
                        // This customer ID is the one customer looked up, and it is stamped as
                        // sBillToID on every row for this equipment.
                        sCustomerID = objRst["strCustomerID"].ToString();

                        // Service Equipment reading
                        DataSetProfitabilityReports.tblServiceEquipmentRow newRowEquipment = dsXML.tblServiceEquipment.NewtblServiceEquipmentRow();
                        // The equipment columns and the two model columns are copied by ordinal.
                        // The typed table's column order must therefore follow the SELECT list.
                        for (int j = 0; j < objRst.FieldCount; j++)
                        {
                            newRowEquipment[j] = objRst.GetValue(j);
                        }
                        dsXML.tblServiceEquipment.AddtblServiceEquipmentRow(newRowEquipment);
                        objRst.Close();

                        // the following checks if the CustomerID is already listed in the dataset before a new CustomerID is being added. If it exists, it will not add and let
                        // the constraint exception to just ignore it.
                        try
                        {
                            // A customer already in dsXML, for example shared by two pieces of
                            // equipment, is not queried again.
                            DataRow[] checkR1 = dsXML.tblCustomers.Select(string.Format("CustomerID= '{0}'", sCustomerID.Replace("'", "''")));
                            if (checkR1.Length == 0)
                            {
                                // This is the same customer column list as in the contract method,
                                // copied by ordinal into tblCustomersRow.
                                sSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblCustomers.TaxGroupID, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.QtyPricing, tblCustomers.PriceID, ";
                                sSQL += "tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblCustomers.strDefaultPaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.ysnModified, tblCustomers.CreditLimit, tblCustomers.ysnSometimesBillto, tblCustomers.strAttention, tblCustomers.intLabourSurchargeFlag, tblCustomers.intTravelSurchargeFlag, tblCustomers.dblLabourSurcharge, ";
                                sSQL += "tblCustomers.dblTravelSurcharge, tblCustomers.strPhoneNumber, tblCustomers.strFaxNumber, tblCustomers.ysnExported, tblCustomers.State, tblCustomers.strSalesperson, tblCustomers.sCustomerPassword, tblCustomers.ysnWebActive, tblCustomers.lngPaymentTypeID, tblCustomers.intBillingMethod, tblCustomers.intLongDistance, tblCustomers.ysnProspect, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers.lngCurrencyID, tblCustomers.ysnVIP FROM tblCustomers ";
                                sSQL += String.Format("WHERE (((tblCustomers.CustomerID)='{0}'))", sCustomerID.Replace("'", "''"));

                                if (!objRst.IsClosed){objRst.Close();}

                                objRst = db.getDataReader(cmd, sSQL);
                                objRst.Read();
                                if (objRst.HasRows)
                                {
                                    DataSetProfitabilityReports.tblCustomersRow newRowCustomer = dsXML.tblCustomers.NewtblCustomersRow();
                                    for (int j = 0; j < objRst.FieldCount; j++)
                                    {
                                        newRowCustomer[j] = objRst.GetValue(j);
                                    }
                                    dsXML.tblCustomers.AddtblCustomersRow(newRowCustomer);
                                }
                                objRst.Close();
                            }
                        }
                        catch (ConstraintException)
                        {
                            // A constraint clash drops only the customer row, and the invoice
                            // queries still run.
                            objRst.Close();
                        }
                        
                        // invoices for SE
                        try
                        {
                            // The totals work as in the contract method: quantity×cost, and
                            // quantity×price minus the line discount per detail row. The invoice's
                            // other charge is taken once with Min.
                            sSQL = "SELECT tblInvoice.strInvoiceNumber AS InvoiceNumber, Sum([tblInvoiceLineItemDetail].[dblQuantity]*[tblInvoiceLineItemDetail].[dblCost]) AS TotalCost, Sum([tblInvoiceLineItemDetail].[dblQuantity]*[tblInvoiceLineItemDetail].[dblPrice]-[tblInvoiceLineItem].[dblDiscount]) AS TotalPrice, Min(tblInvoice.dtmDate) AS dtmDate, Min(tblInvoice.dblOC) AS OtherCharges FROM (tblInvoice INNER JOIN tblInvoiceLineItem ON tblInvoice.strInvoiceNumber = tblInvoiceLineItem.strInvoiceNumber) INNER JOIN tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber ";
                            sSQL += String.Format("WHERE (((tblInvoice.lngSEID)={0} And (tblInvoice.lngSEID) Is Not Null) AND ((tblInvoice.strType)='I' Or (tblInvoice.strType)='SI') AND ((tblInvoice.strStatus) Is Null) {1})GROUP BY tblInvoice.strInvoiceNumber", SE, invoiceDate);

                            if (!objRst.IsClosed){objRst.Close();}

                            objRst = db.getDataReader(cmd, sSQL);
                            while (objRst.Read())
                            {
                                DataSetProfitabilityReports.tblProfitabilityRow newRow = dsXML.tblProfitability.NewtblProfitabilityRow();
                                newRow["sType"] = "SI";
                                newRow["sInvoiceNumber"] = objRst["InvoiceNumber"].ToString();
                                newRow["lngSEID"] = SE;
                                newRow["dblPartsCost"] = Convert.ToDouble(objRst["TotalCost"]);
                                newRow["dblPartsSold"] = Convert.ToDouble(objRst["TotalPrice"]);
                                newRow["dblOtherCharge"] = Convert.ToDouble(objRst["OtherCharges"]);
                                newRow["sBillToID"] = sCustomerID;
                                // The burden text is parsed again for each row. An empty or
                                // non-numeric setting throws here, and the outer catch logs it.
                                newRow["dblLaborBurden"] = double.Parse(dsRecords.tblSettings[0].laborburden);
                                dsXML.tblProfitability.AddtblProfitabilityRow(newRow);

                            }
                            objRst.Close();
                        }
                        catch (ConstraintException)
                        {
                            // Closes the reader only. The periodic and service queries still run
                            // for this equipment.
                            objRst.Close();
                        }
                        
                        // periodic invoices for SE

                        try
                        {
                            sSQL =
                            "SELECT Min(tblInvoice.dtmDate) AS DateOfBill, Sum(tblInvoicePeriodBillingDetails.dblPeriodCharge) AS dblPeriod, Sum(tblInvoicePeriodBillingDetails.dblMeterCharge) AS dblMeter, tblInvoice.strInvoiceNumber, Min(tblInvoice.dblOC) AS dblOtherCharge, Min(tblInvoice.dblDiscount) AS dblDiscount " +
                            "FROM tblInvoice INNER JOIN tblInvoicePeriodBillingDetails ON tblInvoice.strInvoiceNumber = tblInvoicePeriodBillingDetails.strInvoiceNumber ";
                            // The filter is on the billing detail's equipment, but the grouping is
                            // by contract and invoice. An invoice that bills this equipment under
                            // two contracts therefore gives two PB rows with the same invoice
                            // number.
                            sSQL += String.Format("WHERE (((tblInvoicePeriodBillingDetails.lngSEID)={0}) {1}) GROUP BY tblInvoicePeriodBillingDetails.lngSECID, tblInvoice.strInvoiceNumber ", SE, invoiceDate);

                            if (!objRst.IsClosed){objRst.Close();}

                            objRst = db.getDataReader(cmd, sSQL);
                            while (objRst.Read())
                            {
                                DataSetProfitabilityReports.tblProfitabilityRow newRow = dsXML.tblProfitability.NewtblProfitabilityRow();
                                // PB rows set only the period, meter, discount and other-charge
                                // values, plus the bill-to and burden.
                                newRow["sType"] = "PB";
                                newRow["sInvoiceNumber"] = objRst["strInvoiceNumber"].ToString();
                                newRow["lngSEID"] = SE;
                                newRow["dblPeriodCharge"] = Convert.ToDouble(objRst["dblPeriod"]);
                                newRow["dblMeterCharge"] = Convert.ToDouble(objRst["dblMeter"]);
                                newRow["dblDiscount"] = Convert.ToDouble(objRst["dblDiscount"]);
                                newRow["dblOtherCharge"] = Convert.ToDouble(objRst["dblOtherCharge"]);
                                newRow["sBillToID"] = sCustomerID;
                                newRow["dblLaborBurden"] = double.Parse(dsRecords.tblSettings[0].laborburden);
                                dsXML.tblProfitability.AddtblProfitabilityRow(newRow);
                            }
                            objRst.Close();
                        }
                        catch (ConstraintException)
                        {
                            // A constraint clash ends the PB rows for this equipment, and the
                            // service-task query still runs.
                            objRst.Close();
                        }
                       
                        //service invoices for SE
                       
                        try
                        {
                            // Groups per contract and invoice. The technicians' hours are first
                            // totalled per task, so the task amounts are summed once per task and
                            // Min takes the invoice amounts once.
                            sSQL = "SELECT tblServiceTask.lngSECID, tblInvoice.strInvoiceNumber AS InvoiceNumber, Sum(TECH.dblBilledLabourHours) AS LaborHours, Sum(tblServiceTask.dblBilledLabour) AS Labour, Sum(tblServiceTask.dblBilledTravel) AS Travel, Sum(TECH.dblBilledTravelHours) AS TravelHours, " +
                                "                           Sum(tblServiceTask.dblPartsCost) AS PartsCost, Sum(tblServiceTask.dblBilledParts) AS PartsPrice, Sum(tblServiceTask.dblExpenseCost) AS dblExpenseCost, Min(tblInvoice.dblDiscount) AS dblDiscount, Min(tblInvoice.dblOC) AS dblOC, Min(tblInvoice.dblExpense) AS dblExpenseAmount FROM (tblInvoice INNER JOIN tblServiceTask ON tblInvoice.strInvoiceNumber = tblServiceTask.strInvoiceNumber) INNER JOIN (SELECT lngServiceTaskID, Sum(dblBilledLabourHours) AS dblBilledLabourHours, Sum(dblBilledTravelHours) AS dblBilledTravelHours FROM tblServiceTaskTech GROUP BY lngServiceTaskID) AS TECH ON tblServiceTask.lngServiceTaskID = TECH.lngServiceTaskID ";
                                // The equipment filter is on the task, not the invoice. Tasks with
                                // no technician rows drop out of the inner join to TECH. For a
                                // task with labour 100 and technicians at 2h and 3h, TECH yields
                                // 5h, and Labour stays 100.
                                sSQL += String.Format("WHERE (((tblServiceTask.lngSEID)={0}){1}) GROUP BY tblServiceTask.lngSECID, tblInvoice.strInvoiceNumber", SE, invoiceDate);

                                if (!objRst.IsClosed){objRst.Close();}

                                objRst = db.getDataReader(cmd, sSQL);
                                while (objRst.Read())
                                {
                                    DataSetProfitabilityReports.tblProfitabilityRow newRow = dsXML.tblProfitability.NewtblProfitabilityRow();
                                    newRow["sType"] = "SB";
                                    newRow["sInvoiceNumber"] = objRst["InvoiceNumber"].ToString();
                                    newRow["lngSEID"] = SE;
                                    newRow["dblPartsCost"] = Convert.ToDouble(objRst["PartsCost"]);
                                    newRow["dblPartsSold"] = Convert.ToDouble(objRst["PartsPrice"]);
                                    // Each contract–invoice pair gets its own row, so these
                                    // invoice-level amounts are counted once per pair rather than
                                    // once per task.
                                    newRow["dblDiscount"] = Convert.ToDouble(objRst["dblDiscount"]);
                                    newRow["dblOtherCharge"] = Convert.ToDouble(objRst["dblOC"]);
                                    newRow["dblExpenseCost"] = Convert.ToDouble(objRst["dblExpenseCost"]);
                                    newRow["dblExpensePrice"] = Convert.ToDouble(objRst["dblExpenseAmount"]);
                                    newRow["dblLaborCost"] = Convert.ToDouble(objRst["Labour"]);
                                    newRow["dblTravelCost"] = Convert.ToDouble(objRst["Travel"]);
                                    newRow["dblLaborHours"] = Convert.ToDouble(objRst["LaborHours"]);
                                    newRow["dblTravelHours"] = Convert.ToDouble(objRst["TravelHours"]);
                                    newRow["sBillToID"] = sCustomerID;
                                    newRow["dblLaborBurden"] = double.Parse(dsRecords.tblSettings[0].laborburden);
                                    dsXML.tblProfitability.AddtblProfitabilityRow(newRow);

                                }
                                objRst.Close();
                            }
                            catch (ConstraintException)
                            {
                                objRst.Close();
                            }
                      
                        }
                        else
                        {
                            // Equipment that is not found adds no rows here. The summary loop
                            // still writes a zero row for its ID.
                            objRst.Close();
                        }

                    }
                catch (ConstraintException)
                {
                    // Closes the reader so that the next record can use the shared connection.
                    objRst.Close();
                }
                catch (Exception e)
                {
                    // Logs the message with the last SQL built. The loop then continues with the
                    // next record.
                    Program.WriteError(string.Format("ProfitabilityCommon.doXML_SE_withFilter{0}\r\n SQL = {1}", e.Message, sSQL));
                    objRst?.Close();
                }
                ;
            }//main for


            // summarizing from AddSummaryInfo()
            for (int i = 0; i < dsRecords.tblRecords.Count; i++)
            {
                // An ID that did not parse above was logged and skipped there, and is skipped here.
                if (!int.TryParse(dsRecords.tblRecords[i].sLinkID.ToString(), out int seID)) continue;

                // int.TryParse is narrower than the Int64.Parse above, so an ID beyond Int32 range
                // gets no summary row.
                DataSetProfitabilityReports.tblSummaryRow newRow = dsXML.tblSummary.NewtblSummaryRow();

                // The ID is matched against lngSEID, which only the SI, PB and SB rows of this
                // method set.
                DataRow[] foundPTRows = dsXML.tblProfitability.Select(string.Format("lngSEID={0}", seID));
                if (foundPTRows.Length != 0)
                {
                    newRow.lngSEID = seID;
                    // Totals only this equipment's rows. For example, a PB row with discount 5 and
                    // an SB row with discount 3 give 8.
                    newRow.dblDiscount = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblDiscount)", string.Format("lngSEID={0}", seID)));
                    newRow.dblExpenseCost = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblExpenseCost)", string.Format("lngSEID={0}", seID)));
                    newRow.dblExpensePrice = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblExpensePrice)", string.Format("lngSEID={0}", seID)));
                    // Every row carries the same labour burden value, so MIN returns that value.
                    newRow.dblLaborBurden = System.Convert.ToDouble(dsXML.tblProfitability.Compute("MIN(dblLaborBurden)", string.Format("lngSEID={0}", seID)));
                    newRow.dblLaborCost = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblLaborCost)", string.Format("lngSEID={0}", seID)));
                    newRow.dblLaborHours = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblLaborHours)", string.Format("lngSEID={0}", seID)));
                    newRow.dblMeterCharge = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblMeterCharge)", string.Format("lngSEID={0}", seID)));
                    newRow.dblOtherCharge = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblOtherCharge)", string.Format("lngSEID={0}", seID)));
                    newRow.dblPartsCost = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblPartsCost)", string.Format("lngSEID={0}", seID)));
                    newRow.dblPartsSold = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblPartsSold)", string.Format("lngSEID={0}", seID)));
                    newRow.dblPeriodCharge = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblPeriodCharge)", string.Format("lngSEID={0}", seID)));
                    newRow.dblTravelCost = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblTravelCost)", string.Format("lngSEID={0}", seID)));
                    newRow.dblTravelHours = System.Convert.ToDouble(dsXML.tblProfitability.Compute("SUM(dblTravelHours)", string.Format("lngSEID={0}", seID)));
                }
                else
                {
                    // Equipment with no profitability rows, whether because it had no invoices or
                    // was not found, gets a row with every amount and the burden set to 0.
                    newRow.lngSEID = seID;
                    newRow.dblDiscount = 0;
                    newRow.dblExpenseCost = 0;
                    newRow.dblExpensePrice = 0;
                    newRow.dblLaborBurden = 0;
                    newRow.dblLaborCost = 0;
                    newRow.dblLaborHours = 0;
                    newRow.dblMeterCharge = 0;
                    newRow.dblOtherCharge = 0;
                    newRow.dblPartsCost = 0;
                    newRow.dblPartsSold = 0;
                    newRow.dblPeriodCharge = 0;
                    newRow.dblTravelCost = 0;
                    newRow.dblTravelHours = 0;
                }
                // The row is added on both branches, so the summary has one row per numeric
                // record, including a repeated ID.
                dsXML.tblSummary.AddtblSummaryRow(newRow);
               
            }

            #region write filter list (if any)
           
            // Writes the settings used. Ordinals 0, 1 and 2 hold the start date, the end date and
            // the labour burden, each only when the setting text is not empty.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetProfitabilityReports.tblMiscellaneousRow newRow = dsXML.tblMiscellaneous.NewtblMiscellaneousRow();

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    newRow[0] = System.Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    newRow[1] = System.Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    // Parsed with the current culture, as in the per-row parses above.
                    newRow[2] = double.Parse(dsRecords.tblSettings[0].laborburden);
                }
                dsXML.tblMiscellaneous.AddtblMiscellaneousRow(newRow);
            }
            #endregion


            if (dsXML == null)
                return;

            string strExePath = null;

            // l'emplacement du .exe
            strExePath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);
            // The exe folder replaces only an empty or null listening folder, and the change stays
            // in the shared static.
            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                Program.sListeningFolder = strExePath;

            // FileMode.Create overwrites any previous report with the same shared name.
            using (FileStream xmlFileStream =
                    new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
            {
                // The schema is written with the data, so the typed tables can be rebuilt from the
                // file.
                dsXML.WriteXml(xmlFileStream, XmlWriteMode.WriteSchema);
            }
            // These are released only after a successful write.
            objConn.Dispose();
            cmd.Dispose();
            dsXML.Dispose();
        }
    }
}
