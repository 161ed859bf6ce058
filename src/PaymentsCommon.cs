/*
 * Builds a payments report from a list of invoice numbers and writes it, with its schema, as XML
 * to a shared folder. For each invoice, doXML_withFilter runs three queries on one shared command
 * in a fixed order: the invoice, its bill-to and ship-to customers, and its payments filtered by
 * sDateWhere. The salesman from the invoice query and the bill-to customer ID from the customer
 * query are stamped on every payment row, so those two steps must run before the payment step. The
 * first settings row then fills tblMiscellaneous before the file is written.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace ZenriLia
{
    class PaymentsCommon
    {
        /// <summary>
        /// sDateWhere is appended verbatim after the invoice-number test in the payments query, so
        /// it must be empty or begin with a SQL operator such as AND.
        /// </summary>
        public static void doXML_withFilter(DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName, string sDateWhere)
        {
            string sSQL = "";
            string sID = "";
            string sSaleman = "";
            string sCustomerID = "";

            DataSetPayments ds = new DataSetPayments();
            OleDbConnection conn= new OleDbConnection(db.ConnectionString);
            conn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            OleDbDataReader dr = null;

            for (int h = 0; h < dsRecords.tblRecords.Count; h++)
            {
                try
                {
                    // The link ID is taken as an invoice number and quoted in every query, with
                    // its single quotes doubled.
                    sID = dsRecords.tblRecords[h].sLinkID.ToString();
                    // Cleared for each invoice so values from the previous invoice do not carry
                    // into this one's payment rows.
                    sSaleman = "";
                    sCustomerID = "";

                    #region tblInvoice
                    db.getInvoice_FieldList();
                    // db.tblInvoice_FieldList supplies the SELECT list, and the columns it returns
                    // are copied by position into tblInvoice, so its order must match that
                    // table's.
                    sSQL = string.Format("SELECT {1} FROM tblCurrency RIGHT JOIN tblInvoice ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID " +
                                          "WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sID.Replace("'", "''"), db.tblInvoice_FieldList);

                    dr = db.getDataReader(cmd, sSQL);
                    while (dr.Read())
                    {
                        // If more than one row matches the invoice number, the last row's salesman
                        // is kept.
                        sSaleman = dr["strSalesman"].ToString();

                        DataSetPayments.tblInvoiceRow nr = ds.tblInvoice.NewtblInvoiceRow();

                        for (int f = 0; f < dr.FieldCount; f++)
                        {
                            nr[f] = dr.GetValue(f);
                        }
                        ds.tblInvoice.AddtblInvoiceRow(nr);
                    }
                    dr.Close();
                    #endregion

                    #region tblCustomer
                    // The invoice is joined to tblCustomers twice: on strBillTo for the plain
                    // columns, and as tblCustomers_1 on strShipTo for the Shipto-prefixed columns.
                    sSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, " +
                           "tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, " +
                           "tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.Comments, " +
                           "tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers.Phone, " +
                           "tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.CreditLimit, tblCustomers.strAttention, tblCustomers.State, " +
                           "tblCustomers.strSalesperson, tblPaymentTypes.strMethod, tblCustomers.dtmStartDate, tblCustomers.strWebsite, " +
                           "tblCustomers_1.CustomerID AS ShiptoCustomerID, tblCustomers_1.CompanyName AS ShiptoCompanyName, " +
                           "tblCustomers_1.TypeofCustomer AS ShiptoTypeofCustomer, tblCustomers_1.Address1 AS ShiptoAddress1, " +
                           "tblCustomers_1.Address2 AS ShiptoAddress2, tblCustomers_1.City AS ShiptoCity, tblCustomers_1.ZipCode AS ShiptoZipCode, " +
                           "tblCustomers_1.Country AS ShiptoCountry, tblCustomers_1.strRegionID AS ShiptostrRegionID, tblCustomers_1.EMail AS ShiptoEMail, " +
                           "tblTaxGroups_1.GroupCode AS ShiptoGroupCode, tblCustomers_1.DiscountPercent AS ShiptoDiscountPercent, " +
                           "tblCustomers_1.Active AS ShiptoActive, tblCustomers_1.Comments AS ShiptoComments, " +
                           "tblCustomers_1.ysnCreditHold AS ShiptoysnCreditHold, tblCustomers_1.strHeldBy AS ShiptostrHeldBy, " +
                           "tblCustomers_1.dtmHeldDate AS ShiptodtmHeldDate, tblCustomers_1.Phone AS ShiptoPhone, tblCustomers_1.Fax AS ShiptoFax, " +
                           "tblCustomers_1.OtherPhone AS ShiptoOtherPhone, tblCustomers_1.CreditLimit AS ShiptoCreditLimit, " +
                           "tblCustomers_1.strAttention AS ShiptostrAttention, tblCustomers_1.State AS ShiptoState, tblCustomers_1.strSalesperson" +
                           " AS ShiptostrSalesperson, tblPaymentTypes_1.strMethod AS ShiptostrMethod, tblCustomers_1.intBillingMethod " +
                           "AS ShiptointBillingMethod, tblCustomers_1.dtmStartDate AS ShiptodtmStartDate, tblCustomers_1.strWebsite AS ShiptostrWebsite ";
                    // The inner joins drop the row when the invoice's ship-to or bill-to customer
                    // is missing, which leaves sCustomerID empty; payment terms, payment types and
                    // tax groups are outer-joined, so missing ones only leave nulls.
                    sSQL += "FROM tblPaymentTerms RIGHT JOIN ((tblTaxGroups RIGHT JOIN (tblCustomers LEFT JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID " +
                            "= tblPaymentTypes.lngPaymentTypeID) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) INNER JOIN (((tblPaymentTerms " +
                            "AS tblPaymentTerms_1 RIGHT JOIN (tblInvoice INNER JOIN tblCustomers AS tblCustomers_1 ON tblInvoice.strShipTo = " +
                            "tblCustomers_1.CustomerID) ON tblPaymentTerms_1.PaymentTerm = tblCustomers_1.strDefaultPaymentTerm) LEFT JOIN tblPaymentTypes " +
                            "AS tblPaymentTypes_1 ON tblCustomers_1.lngPaymentTypeID = tblPaymentTypes_1.lngPaymentTypeID) LEFT JOIN tblTaxGroups " +
                            "AS tblTaxGroups_1 ON tblCustomers_1.TaxGroupID = tblTaxGroups_1.GroupID) ON tblCustomers.CustomerID = " +
                            "tblInvoice.strBillTo) ON tblPaymentTerms.PaymentTerm = tblCustomers.strDefaultPaymentTerm ";
                    sSQL += string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sID.Replace("'", "''"));

                    dr = db.getDataReader(cmd, sSQL);
                    while (dr.Read())
                    {
                        // sCustomerID is the bill-to customer's ID, later stamped on each payment
                        // row.
                        sCustomerID = dr["CustomerID"].ToString();

                        DataSetPayments.tblCustomerRow nr = ds.tblCustomer.NewtblCustomerRow();

                        for (int f = 0; f < dr.FieldCount; f++)
                        {
                            nr[f] = dr.GetValue(f);
                        }
                        // The invoice number is set after the positional copy, so it need not be
                        // one of the query's columns.
                        nr["strInvoiceNumber"] = sID;
                        ds.tblCustomer.AddtblCustomerRow(nr);
                    }
                    dr.Close();
                    #endregion

                    #region tblInvoicePayment
                    sSQL = "SELECT tblInvoicePayments.strInvoiceNumber, tblInvoicePayments.dtmPaymentDate, tblInvoicePayments.dblAmount, " +
                           "tblPaymentTypes.strMethod, tblInvoicePayments.strReference ";
                    // The inner join returns only payments whose payment type exists in
                    // tblPaymentTypes.
                    sSQL += "FROM tblPaymentTypes INNER JOIN tblInvoicePayments ON tblPaymentTypes.lngPaymentTypeID = tblInvoicePayments.lngPaymentTypeID ";
                    sSQL += string.Format("WHERE (tblInvoicePayments.strInvoiceNumber='{0}') {1}", sID.Replace("'", "''"), sDateWhere);


                    dr = db.getDataReader(cmd, sSQL);
                    while (dr.Read())
                    {
                        DataSetPayments.tblInvoicePaymentsRow nr = ds.tblInvoicePayments.NewtblInvoicePaymentsRow();
                        for (int f = 0; f < dr.FieldCount; f++)
                        {
                            nr[f] = dr.GetValue(f);
                            // The salesman and customer come from earlier in the same record; if
                            // those queries return nothing they are empty.
                            nr["strSalesman"] = sSaleman;
                            nr["CustomerID"] = sCustomerID;
                        }
                        ds.tblInvoicePayments.AddtblInvoicePaymentsRow(nr);
                    }
                    dr.Close();
                    #endregion
                }
                catch (Exception ex)
                {
                    if (dr != null && !dr.IsClosed)
                    {
                        dr.Close();
                    }
                    Program.WriteError(string.Format("PaymentsCommon.doXML {0}", ex.Message));
                }
            }

            // Only the first settings row is read, and each blank value leaves its column null; an
            // unparsable date or a non-integer labor burden throws outside the per-invoice try, so
            // no file is written.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetPayments.tblMiscellaneousRow nr = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    nr[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    nr[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    nr[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    nr[3] = Int64.Parse(dsRecords.tblSettings[0].laborburden);
                }
                ds.tblMiscellaneous.AddtblMiscellaneousRow(nr);
            }

            if (ds == null)
            {
                return;
            }



            /*** Options for XML file delivery ***/

            //DEFAULT DELIVERY
            string sAssemblyLocation2 = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

            // An empty listening folder defaults to the directory of the program's assembly, with
            // the six-character URI prefix of CodeBase removed.
            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
            {
                Program.sListeningFolder = sAssemblyLocation2;
            }

            // dashboardInventory is swapped for dashboardService as well as an empty name, and
            // Program keeps the change for later calls.
            if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
            {
                Program.sSharedFileName = "dashboardService";
            }

            // FileMode.Create replaces any existing file of that name, so each run overwrites the
            // previous report.
            using (var fileStream = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
            {
                ds.WriteXml(fileStream, XmlWriteMode.WriteSchema);
            }

            conn.Dispose();
            cmd.Dispose();
            ds.Dispose();
        }
    }
}
